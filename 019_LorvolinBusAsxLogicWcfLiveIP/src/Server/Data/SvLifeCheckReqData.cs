/*
 * Delegate for IServer.SvLifeCheckReq, a two-way call that takes no input and returns a plain int.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 生存確認要求 (入力なし)
    /// </summary>
    [DataContract]
    public class SvLifeCheckReqData
    {
        public delegate int DelegateSvLifeCheckReqEvent();
    }
}
