/*
 * Holds a parameterless delegate for the two-way IServer.SvJudgePcMorModeReq, whose reply carries
 * judgePcMor.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画面選択状態判定要求 (入力なし)
    /// </summary>
    [DataContract]
    public class SvJudgePcMorModeReqData
    {
        public delegate SvJudgePcMorModeReqDataRes DelegateSvJudgePcMorModeReqEvent();
    }
}
