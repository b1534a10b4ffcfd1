using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生状態取得要求の応答
    /// </summary>
    [DataContract]
    public class SvPlayStatusReqDataRes : BaseResData
    {
    }
}
