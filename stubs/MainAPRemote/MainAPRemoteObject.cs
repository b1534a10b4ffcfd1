// Stand-in for the main application's notice object. The main application (which serves this
// object over Remoting) is not part of this code, so nobody serves it here:
// RemoteObjectManager.CheckRemoteObjectClient("MainAPRemoteObject") answers false and callers skip
// their notices. This class only gives the callers' type and the members they call; a notice
// that does reach it is written to the application log.
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.MainAPRemote
{
    /// <summary>
    /// メインアプリケーションへの通知オブジェクト
    /// </summary>
    public partial class MainAPRemoteObject : MarshalByRefObject
    {
        /// <summary>ライブモニタを表示中か</summary>
        public bool DisplayLiveMonitorState { get; set; }

        /// <summary>
        /// アラーム発生を通知する
        /// </summary>
        public void NotifyAlarm(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message,
            bool popup, bool map, bool picout, bool isFourStreamMatch, object fmAlarmData, int messageId, bool upload)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifyAlarm equipment " + equipmentId + " camera " + cameraId + ": " + message);
        }

        /// <summary>
        /// ハードウェアエラーを通知する
        /// </summary>
        public void NotifyHardwareError(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message,
            int messageId, int categoryDiv, string itemName, bool popup, bool useArguments, string[] arguments)
        {
            APLog.Print("MainAPRemoteObject", APLog.LogLevel.Info, "NotifyHardwareError equipment " + equipmentId + " " + itemName + ": " + message);
        }
    }
}
