/*
 * Implements the alarm processor contract for self-diagnosis results with no handling of its own:
 * Process ignores the received data and the map flag, and only writes a TRACE entry under the
 * module name from Common.ModuleName.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム告知プロセッサクラスです。
    /// </summary>
    internal class DiagnosticResultProcessor : IAlarmProcessor
    {
        #region IAlarmProcessor メンバ
        /// <summary>
        /// アラーム情報（自己診断結果）の受信処理
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <param name="map">通知マップ利用時はfalse、それ以外はtrue</param>
        public void Process(ReceivedDataInfo receivedDataInfo , bool map)
        {
            APLog.Print(Common.ModuleName, APLog.LogLevel.TRACE, "DiagnosticResultProcessor.Process()");
        }

        /// <summary>
        /// 処理可能状態かを判定する
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <returns>常にfalse</returns>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print(Common.ModuleName, APLog.LogLevel.TRACE, "DiagnosticResultProcessor.CanProcess()");
            // Returning false unconditionally, even for null, means no received data of any kind
            // is accepted by this processor.
            return false;
        }
        #endregion
    }
}
