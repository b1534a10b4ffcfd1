/*
 * Holds the parameterless delegate for the two-way IServer.SvPlayStatusReq, whose reply type adds
 * no fields.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生状態取得要求 (入力なし)
    /// </summary>
    [DataContract]
    public class SvPlayStatusReqData
    {
        public delegate SvPlayStatusReqDataRes DelegateSvPlayStatusReqEvent();
    }
}
