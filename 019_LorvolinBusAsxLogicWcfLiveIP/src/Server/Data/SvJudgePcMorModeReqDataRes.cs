using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画面選択状態判定要求の応答
    /// </summary>
    [DataContract]
    public class SvJudgePcMorModeReqDataRes : BaseResData
    {
        /// <summary>PCMOR可能判定</summary>
        [DataMember]
        public bool judgePcMor;
    }
}
