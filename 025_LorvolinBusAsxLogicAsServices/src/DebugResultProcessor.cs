/*
 * Implements the alarm processor contract for self-check results from an alarm source without
 * handling them: CanProcess always returns false whatever it is given, so a caller that checks it
 * first never routes data here. Process ignores both of its arguments and only writes a TRACE
 * entry under Common.ModuleName.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsServices;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム告知プロセッサクラスです。
    /// </summary>
    internal class DebugResultProcessor : IAlarmProcessor
    {
        #region IAlarmProcessor メンバ
        /// <summary>
        /// アラーム情報（アラーム発信元セルフチェック結果）の受信処理
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <param name="map">通知マップ利用時はfalse、それ以外はtrue</param>
        public void Process(ReceivedDataInfo receivedDataInfo , bool map)
        {
            APLog.Print(Common.ModuleName, APLog.LogLevel.TRACE, "DebugResultProcessor.Process()");
        }

        /// <summary>
        /// 処理可能状態かを判定する
        /// </summary>
        /// <param name="receivedDataInfo">受信データ情報</param>
        /// <returns>常にfalse</returns>
        public bool CanProcess(ReceivedDataInfo receivedDataInfo)
        {
            APLog.Print(Common.ModuleName, APLog.LogLevel.TRACE, "DebugResultProcessor.CanProcess()");
            return false;
        }
        #endregion
    }
}
