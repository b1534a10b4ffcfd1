/*
 * Runs a TCP listener that accepts device connections and hands each one to a thread-pool worker.
 * The worker reads UTF-8 lines, parses each into a ReceivedDataInfo and passes it to the first
 * alarm processor that accepts it. Initialize reloads the message definitions and creates the
 * listener; Execute starts it and blocks accepting connections until Stop sets the shared end flag
 * and closes the listener. A malformed line is logged and skipped while its connection stays open,
 * and any other error ends only that connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Services;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Service.ASServices
{
    /// <summary>
    /// アラーム受信サービス
    /// </summary>
    /// <remarks>
    /// Listens on TCP port "AlarmReceivePort" (constants.xml). A device sends one notification a
    /// line (UTF-8) of key=value fields separated by ';', with message last:
    /// kind=alarm|emergency|debug|diagnostic;category=N;msgid=N;reason=N;mac=MAC;equipment=ID;
    /// channels=1,2;cameras=11,12;time=yyyyMMddHHmmss (camera time, GMT);message=text
    /// Each line becomes a ReceivedDataInfo handed to the first alarm processor that can process it.
    /// </remarks>
    public class LorvolinAlarmReceiver : IServiceExecutor
    {
        private string _name;

        /// <summary>
        /// Volatile because Stop and IsEnd run on threads other than the one running the accept
        /// loop in Execute.
        /// </summary>
        private volatile bool _isEnd;

        private TcpListener _listener;

        /// <summary>アラームプロセッサ</summary>
        private IAlarmProcessor[] _processors = new IAlarmProcessor[]
        {
            new AlarmNotificationProcessor(),
            new DebugResultProcessor(),
            new DiagnosticResultProcessor(),
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">サービス名</param>
        public LorvolinAlarmReceiver(string name)
        {
            _name = name;
        }

        /// <summary>サービス名</summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize(string[] executeArgs)
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "LorvolinAlarmReceiver.Initialize()");
            _isEnd = false;
            InitializeWhileStarting();
            // The listener is only created here, bound to all interfaces; Execute is what starts
            // it, so Initialize must run before Execute.
            _listener = new TcpListener(IPAddress.Any, ConstantManager.Instance.GetAsInt("AlarmReceivePort"));
        }

        /// <summary>
        /// 起動中の再初期化 (メッセージ定義の再読込)
        /// </summary>
        public void InitializeWhileStarting()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "LorvolinAlarmReceiver.InitializeWhileStarting()");
            // Reloads the process-wide AlarmLogMessageManager table, and every user of the
            // singleton then sees the new definitions.
            AlarmLogMessageManager.Instance.Load();
        }

        /// <summary>
        /// 受信処理 (Stop まで戻らない)
        /// </summary>
        public void Execute()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "LorvolinAlarmReceiver.Execute()");
            try
            {
                _listener.Start();
                while (!_isEnd)
                {
                    // Blocks until a device connects; each connection is then read on a pool
                    // thread, so several devices can send at once while this loop returns to
                    // accepting.
                    TcpClient client = _listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(state => Receive((TcpClient)state), client);
                }
            }
            catch (Exception ex)
            {
                // Stop closes the listener, which ends a waiting Accept with an exception.
                if (!_isEnd)
                {
                    APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.ERROR, ex.ToString());
                }
            }
            finally
            {
                // Set on every exit, including a listener error, so that IsEnd reports the service
                // as finished.
                _isEnd = true;
            }
        }

        /// <summary>
        /// 1接続分の通知を受信して処理する
        /// </summary>
        private void Receive(TcpClient client)
        {
            // Disposing the client closes the connection when the device stops sending or an error
            // ends the reading.
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8))
            {
                try
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Blank or whitespace-only lines are skipped rather than rejected as
                        // malformed.
                        if (line.Trim().Length == 0)
                        {
                            continue;
                        }
                        try
                        {
                            // The receive time is taken per line in UTC, before parsing, so it
                            // records when the server read the line and not the camera time
                            // carried in the data.
                            Dispatch(Parse(line, DateTime.UtcNow));
                        }
                        catch (InvalidReceivedDataException ex)
                        {
                            // Only malformed data is caught here, so reading continues with the
                            // next line; other exceptions, including any thrown by a processor,
                            // fall to the outer catch and close this connection.
                            APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.ERROR, "Invalid received data (" + ex.Reason + ", equipment " + ex.EquipmentId + ", camera " + ex.CameraId + "): " + ex.Message);
                        }
                    }
                }
                catch (Exception ex)
                {
                    APLog.Print("LorvolinAlarmReceiver", APLog.LogLevel.ERROR, ex.ToString());
                }
            }
        }

        /// <summary>
        /// 処理可能なアラームプロセッサに渡す
        /// </summary>
        private void Dispatch(ReceivedDataInfo receivedDataInfo)
        {
            // Processors are tried in array order and only the first whose CanProcess accepts the
            // data handles it; data that no processor accepts is dropped without a log entry.
            foreach (IAlarmProcessor processor in _processors)
            {
                if (processor.CanProcess(receivedDataInfo))
                {
                    processor.Process(receivedDataInfo, true);
                    return;
                }
            }
        }

        /// <summary>
        /// 受信した1行を受信データ情報にする
        /// </summary>
        /// <param name="line">受信した行</param>
        /// <param name="receivedTime">受信時刻 (GMT)</param>
        private static ReceivedDataInfo Parse(string line, DateTime receivedTime)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            string rest = line;
            while (rest.Length > 0)
            {
                int equal = rest.IndexOf('=');
                // Zero means the text starts with '=' (an empty key) and -1 means there is no '='
                // at all; both reject the whole line.
                if (equal <= 0)
                {
                    throw new InvalidReceivedDataException("Field without '=': " + rest, InvalidReceivedDataReason.InvalidFormat, 0, 0);
                }
                // Keys are trimmed and lower-cased, so " Kind" and "kind" are the same field; a
                // repeated key keeps its last value.
                string key = rest.Substring(0, equal).Trim().ToLowerInvariant();
                rest = rest.Substring(equal + 1);
                // The message is the last field and may itself hold ';'.
                int end = key == "message" ? rest.Length : rest.IndexOf(';');
                if (end < 0)
                {
                    end = rest.Length;
                }
                fields[key] = rest.Substring(0, end);
                // Skips the ';' after the value, and a trailing ';' leaves rest empty and ends the
                // loop. For example, "kind=alarm;message=a;b" yields kind "alarm" and message
                // "a;b".
                rest = end < rest.Length ? rest.Substring(end + 1) : "";
            }

            ReceivedDataInfo info = new ReceivedDataInfo();
            // The equipment ID is parsed first so that every later error can report it.
            info.EquipmentId = ParseInt(fields, "equipment", 0);
            PanapKind kind;
            string kindText = Field(fields, "kind", info.EquipmentId);
            // Enum.TryParse with ignoreCase accepts "ALARM" but also numeric text such as "7";
            // IsDefined then rejects a number that names no PanapKind member.
            if (!Enum.TryParse(kindText, true, out kind) || !Enum.IsDefined(typeof(PanapKind), kind))
            {
                throw new InvalidReceivedDataException("Unknown kind: " + kindText, InvalidReceivedDataReason.UnknownKind, info.EquipmentId, 0);
            }
            info.AlarmData.Kind = kind;
            info.AlarmData.Category = ParseInt(fields, "category", info.EquipmentId);
            info.AlarmData.MsgId = ParseInt(fields, "msgid", info.EquipmentId);
            info.AlarmData.AlarmReason = ParseInt(fields, "reason", info.EquipmentId);
            info.AlarmData.MacAddress = Field(fields, "mac", info.EquipmentId);
            info.AlarmData.Channels = ParseIntList(fields, "channels", info.EquipmentId);
            info.CameraIdList = ParseIntList(fields, "cameras", info.EquipmentId);
            // Channels and cameras are paired by position, so their counts must match; two empty
            // lists pass this check.
            if (info.AlarmData.Channels.Count != info.CameraIdList.Count)
            {
                throw new InvalidReceivedDataException("Channels and cameras differ in number", InvalidReceivedDataReason.ChannelMismatch,
                    info.EquipmentId, info.CameraIdList.Count > 0 ? info.CameraIdList[0] : 0);
            }
            DateTime cameraTime;
            // AssumeUniversal together with AdjustToUniversal reads the 14-digit camera time as
            // GMT and keeps it in UTC, with no shift to local time.
            if (!DateTime.TryParseExact(Field(fields, "time", info.EquipmentId), "yyyyMMddHHmmss", CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out cameraTime))
            {
                // fields["time"] is present here, because Field would already have thrown if the
                // key were missing.
                throw new InvalidReceivedDataException("Invalid time: " + fields["time"], InvalidReceivedDataReason.InvalidFormat, info.EquipmentId, 0);
            }
            info.AlarmData.BaseMsg.Gmt = cameraTime;
            info.AlarmData.Message = Field(fields, "message", info.EquipmentId);
            info.Gmt = receivedTime;
            // Daylight saving is judged at the receive time in local terms; for a zone at UTC+9,
            // TimeZone becomes 540, the standard offset without any daylight shift.
            info.Summertime = TimeZoneInfo.Local.IsDaylightSavingTime(receivedTime.ToLocalTime());
            info.TimeZone = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;
            return info;
        }

        /// <summary>
        /// Values keep their surrounding spaces in the dictionary and are trimmed only here; a
        /// missing key throws with reason InvalidFormat.
        /// </summary>
        private static string Field(Dictionary<string, string> fields, string key, int equipmentId)
        {
            string value;
            if (!fields.TryGetValue(key, out value))
            {
                throw new InvalidReceivedDataException("Missing field: " + key, InvalidReceivedDataReason.InvalidFormat, equipmentId, 0);
            }
            return value.Trim();
        }

        private static int ParseInt(Dictionary<string, string> fields, string key, int equipmentId)
        {
            int value;
            // NumberStyles.Integer allows surrounding white space and a leading sign, so "-3"
            // parses but "3.0" or "0x3" does not.
            if (!int.TryParse(Field(fields, key, equipmentId), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                throw new InvalidReceivedDataException("Not a number: " + key + "=" + fields[key], InvalidReceivedDataReason.InvalidFormat, equipmentId, 0);
            }
            return value;
        }

        private static List<int> ParseIntList(Dictionary<string, string> fields, string key, int equipmentId)
        {
            List<int> values = new List<int>();
            // Empty items are dropped, so "1,,2" gives [1, 2] and an empty value gives an empty
            // list; the error message shows the whole raw field.
            foreach (string item in Field(fields, key, equipmentId).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int value;
                if (!int.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    throw new InvalidReceivedDataException("Not a number: " + key + "=" + fields[key], InvalidReceivedDataReason.InvalidFormat, equipmentId, 0);
                }
                values.Add(value);
            }
            return values;
        }

        /// <summary>
        /// サービス停止処理
        /// </summary>
        public void Stop()
        {
            APLog.Print(APLog.AP_LOG_TYPE_TRACE, APLog.LogLevel.INFORM_L3, "LorvolinAlarmReceiver.Stop()");
            // The flag is set before the listener closes, so the exception that ends a blocking
            // Accept in Execute is recognised as a stop and not logged.
            _isEnd = true;
            // _listener is null if Initialize never ran.
            if (_listener != null)
            {
                _listener.Stop();
            }
        }

        /// <summary>
        /// 終了しているか
        /// </summary>
        public bool IsEnd()
        {
            return _isEnd;
        }
    }
}
