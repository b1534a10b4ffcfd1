/*
 * Request for the two-way IServer.SvJudgeImaegReq call; the delegate returns the
 * SvJudgeImaegReqDataRes reply that carries judgeImage.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画像判別要求データ
    /// </summary>
    [DataContract]
    public class SvJudgeImaegReqData : BaseData
    {
        public delegate SvJudgeImaegReqDataRes DelegateSvJudgeImaegReqEvent(SvJudgeImaegReqData data);
    }
}
