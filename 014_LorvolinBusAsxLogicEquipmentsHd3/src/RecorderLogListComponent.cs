/*
 * Exposes the recorder's access, error, event and network log lists by mapping each one to a CGI
 * command name and running it through the base class. Callers wrap the list calls between
 * BeginGetLogList, which logs on and returns 0 or -1, and EndGetLogList, which logs off. A list
 * call made while the equipment has no UID returns -1 without sending anything.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System.Collections.ObjectModel;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;

    /// <summary>マスクログ一覧情報取得コンポーネント</summary>
    public class RecorderLogListComponent : LogAcquisitionBase, IRecorderLogList, ICommand {

        /// <summary>コンストラクタ</summary>
        public RecorderLogListComponent(IEquipment equipment) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.RecorderLogListComponent()");
            // Must hold an ExistingRecorder, since the base setter casts to that type.
            this.Equipment = equipment;
        }

        /// <summary>アクセスログ一覧情報取得</summary>
        public int GetAccessLogList(out Collection<RecorderLog> logList) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.getAccessLogList()");
            return this.ExecuteControl("LogList_Access_Cgi", out logList);
        }

        /// <summary>エラーログ一覧情報取得</summary>
        public int GetErrorLogList(out Collection<RecorderLog> logList) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.getErrLogList()");
            return this.ExecuteControl("LogList_Err_Cgi", out logList);
        }

        /// <summary>イベントログ一覧情報取得</summary>
        public int GetEventLogList(out Collection<RecorderLog> logList) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.getEventLogList()");
            return this.ExecuteControl("LogList_Event_Cgi", out logList);
        }

        /// <summary>ネットワークログ一覧情報取得</summary>
        public int GetNetworkLogList(out Collection<RecorderLog> logList) {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.getNwLogList()");
            // Only this command uses the six-field layout, whose protocol and message codes are
            // looked up from LogNoList.xml.
            return this.ExecuteControl("LogList_Nw_Cgi", out logList);
        }

        /// <summary>通信開始処理</summary>
        public int BeginGetLogList() {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.BeginGetLogList()");

            return this.ExecuteRecorderLogOn();
        }

        /// <summary>通信終了処理</summary>
        public void EndGetLogList() {
            APLog.Print("Hd300", APLog.LogLevel.Trace, "RecorderLogListComponent.EndGetLogList()");

            this.ExecuteRecorderLogOff();
        }
	}
}
