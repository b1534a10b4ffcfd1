/*
 * Keeps one shared set of display settings for the live monitor, loaded from and saved to registry
 * keys through RegistryLib. ReadMaintenanceData picks the key by monitor number. Numbers 10 and 11
 * load the fisheye window position, image size and installation method from the
 * "ASM300_LiveMonitorIP" key. Numbers 1 to 3 load four live display values from per-monitor keys,
 * and any other number loads them from a default key. Callers read the values through getters or
 * change the fisheye values through setters. WriteMaintenanceData then writes only the fisheye
 * values back and saves the key, so a read for 10 or 11 should come before any write.
 */
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using RegistryLib = Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// Reached only through Instance, so every caller reads and changes the same fields.
    /// </summary>
    class MaintenanceData
    {
        /// <summary>
        /// メンテナンスデータクラスのインスタンス
        /// </summary>
        private static MaintenanceData instance;


        /// <summary>
        /// Private, so no code outside the class can create a second copy that holds its own
        /// settings.
        /// </summary>
        private MaintenanceData()
        {
        }

        /// <summary>
        /// メンテナンスデータクラスのインスタンス
        /// </summary>
        /// <returns>メンテナンスデータクラスのインスタンス</returns>
        public static MaintenanceData Instance
        {
            get
            {
                // The first access creates the object and every later access returns that same
                // object. Values loaded by one caller are therefore seen by all the others.
                if (instance == null)
                {
                    instance = new MaintenanceData();
                }

                return instance;
            }
        }

        /// <summary>
        /// 通知軸情報表示
        /// </summary>
        public int LiveFrameDisplay
        {
            // Holds whatever the last ReadMaintenanceData call stored for monitors 1 to 3 or the
            // default key. Before any read it is 0, the default for an int field.
            get { return _liveFrameDisplay; }
        }

        /// <summary>
        /// 「ドライブレコーダーTRCゾーン表示」
        /// </summary>
        public int LiveTraceDisplay
        {
            get { return _liveTraceDisplay; }
        }

        /// <summary>
        /// 「操作軸情報表示」
        /// </summary>
        public int OpeFrameDisplay
        {
            get { return _opeFrameDisplay; }
        }

        /// <summary>
        /// 「ドライブレコーダーTRCゾーン表示」
        /// </summary>
        public int OpeTraceDisplay
        {
            get { return _opeTraceDisplay; }
        }

        /// <summary>
        /// 「通知顔認識枠表示」
        /// </summary>
        public int LiveFaceFrameDisplay
        {
            get { return _liveFaceFrameDisplay; }
        }

        /// <summary>
        /// 「操作顔認識枠表示」
        /// </summary>
        public int OpeFaceFrameDisplay
        {
            get { return _opeFaceFrameDisplay; }
        }

        /// <summary>
        /// 「通知EVモード表示」
        /// </summary>
        public int LiveEvModeDisplay
        {
            get { return _liveEvModeDisplay; }
        }

        /// <summary>
        /// 「操作EVモード表示」
        /// </summary>
        public int OpeEvModeDisplay
        {
            get { return _opeEvModeDisplay; }
        }

        /// <summary>
        /// 指定した番号のモニタからメンテナンスデータを読み込む
        /// </summary>
        /// <param name="monitorNo">
        /// 読み込みモニタ番号
        /// </param>
        public void ReadMaintenanceData(int monitorNo)
        {
            // The monitor number is appended to the text with no separator, so monitor 3 logs as
            // "MaintenanceData.ReadMaintenanceData()3".
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MaintenanceData.ReadMaintenanceData()" + monitorNo);

            //  フィッシュアイのとき
            if (monitorNo == 10 ||
                monitorNo == 11)
            {
                //  レジストリからデータを読み込む
                _fishEyeFormPointX = RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").GetIntValue("FishEyeControlDisplayX");
                // Each value is looked up with its own GetKey call on the same key name. The
                // fisheye values are filled in one by one from the registry.
                _fishEyeFormPointY = RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").GetIntValue("FishEyeControlDisplayY");
                _fishEyeFormImageSize = RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").GetIntValue("FishEyeControlImageSize");
                _installationMethodDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").GetIntValue("InstallationMethodDisplay");

            }
            else
            {
                //  レジストリからデータを読み込む
                switch (monitorNo)
                {
                    // Monitors 1 to 3 use a key whose name ends in the monitor number, and each
                    // value name carries the same number. For example, monitor 2 reads
                    // "LiveFrameDisplay2" from "ASM300_LiveMonitor2".
                    case 1: // Live Monitor 1
                        _liveFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor1").GetIntValue("LiveFrameDisplay1");
                        _liveTraceDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor1").GetIntValue("LiveTraceDisplay1");
                        _liveFaceFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor1").GetIntValue("LiveFaceFrameDisplay1");
                        _liveEvModeDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor1").GetIntValue("LiveEvModeDisplay1");
                        break;

                    case 2: // Live Monitor 2
                        _liveFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor2").GetIntValue("LiveFrameDisplay2");
                        _liveTraceDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor2").GetIntValue("LiveTraceDisplay2");
                        _liveFaceFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor2").GetIntValue("LiveFaceFrameDisplay2");
                        _liveEvModeDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor2").GetIntValue("LiveEvModeDisplay2");
                        break;
                    case 3: // Live Monitor 3
                        _liveFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor3").GetIntValue("LiveFrameDisplay3");
                        _liveTraceDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor3").GetIntValue("LiveTraceDisplay3");
                        _liveFaceFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor3").GetIntValue("LiveFaceFrameDisplay3");
                        _liveEvModeDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor3").GetIntValue("LiveEvModeDisplay3");
                        break;
                    // Catches every number not matched above, including 0, negative numbers and 12
                    // or more. These read value names without a number suffix from
                    // "ASM300_LiveMonitor". Numbers 10 and 11 never reach here because the earlier
                    // branch handles them.
                    default:  //   通常のライブ
                        _liveFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor").GetIntValue("LiveFrameDisplay");
                        _liveTraceDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor").GetIntValue("LiveTraceDisplay");
                        _liveFaceFrameDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor").GetIntValue("LiveFaceFrameDisplay");
                        _liveEvModeDisplay = RegistryLib.RegistryFolder.Instance.GetKey(
                            "ASM300_LiveMonitor").GetIntValue("LiveEvModeDisplay");
                        break;
                }
            }
        }

        /// <summary>
        /// 指定した番号のモニタにメンテナンスデータを書き込む
        /// </summary>
        /// <param name="monitorNo">
        /// 書き込みモニタ番号
        /// </param>
        public void WriteMaintenanceData(int monitorNo)
        {
            // Unlike the read, this log line does not include the monitor number.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "MaintenanceData.WriteMaintenanceData()");

            // Only monitor numbers 10 and 11 write anything. For any other number the method only
            // logs. All four values are set before Save is called, so the saved key holds the
            // complete set.
            if ((monitorNo == 10) ||
                (monitorNo == 11))
            {
                //  レジストリをアップデートする
                RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").SetIntValue("FishEyeControlDisplayX", _fishEyeFormPointX);
                RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").SetIntValue("FishEyeControlDisplayY", _fishEyeFormPointY);
                RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").SetIntValue("FishEyeControlImageSize", _fishEyeFormImageSize);
                RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").SetIntValue("InstallationMethodDisplay", _installationMethodDisplay);
                //  ファイルに書き出す
                RegistryLib.RegistryFolder.Instance.GetKey(
                    "ASM300_LiveMonitorIP").Save();
            }
        }

        /// <summary>
        /// 「通知軸情報表示」
        /// </summary>
        private int _liveFrameDisplay;

        /// <summary>
        /// 「ドライブレコーダーTRCゾーン表示」
        /// </summary>
        private int _liveTraceDisplay;

        /// <summary>
        /// 「操作軸情報表示」
        /// </summary>
        private int _opeFrameDisplay;

        /// <summary>
        /// 「ドライブレコーダーTRCゾーン表示」
        /// </summary>
        private int _opeTraceDisplay;

        /// <summary>
        /// 「通知顔認識枠表示」
        /// </summary>
        private int _liveFaceFrameDisplay;

        /// <summary>
        /// 「操作顔認識枠表示」
        /// </summary>
        private int _opeFaceFrameDisplay;

        /// <summary>
        /// 「通知EVモード表示」
        /// </summary>
        private int _liveEvModeDisplay;

        /// <summary>
        /// 「操作EVモード表示」
        /// </summary>
        private int _opeEvModeDisplay;

        /// <summary>
        /// 「FishEye大画面窓表示位置」
        /// </summary>
        public Point FishEyeFormWindowPoint
        {
            // Builds the Point from the two separately stored coordinates, so X and Y map one to
            // one to the two registry values.
            get
            {
                return new Point(_fishEyeFormPointX, _fishEyeFormPointY);
            }

            set
            {
                // Splits the Point into two ints. For example, Point(120, 80) stores 120 and 80,
                // which the next WriteMaintenanceData call for 10 or 11 saves as
                // FishEyeControlDisplayX and FishEyeControlDisplayY.
                _fishEyeFormPointX = value.X;
                _fishEyeFormPointY = value.Y;
            }
        }

        /// <summary>
        /// 「FishEye大画面窓表示位置 X座標」
        /// </summary>
        private int _fishEyeFormPointX;

        /// <summary>
        /// 「FishEye大画面窓表示位置 Y座標」
        /// </summary>
        private int _fishEyeFormPointY;

        /// <summary>
        /// 現在の360画面の大きさ
        /// </summary>
        public int FishEyeFormImageSize
        {
            // Holds the value last loaded from "FishEyeControlImageSize" or last set by a caller,
            // whichever came later.
            get
            {
                return _fishEyeFormImageSize;
            }

            // Changes only the value in memory. It reaches the registry only when
            // WriteMaintenanceData runs for monitor 10 or 11.
            set
            {
                _fishEyeFormImageSize = value;
            }
        }

        /// <summary>
        /// 現在の360画面の大きさ
        /// </summary>
        private int _fishEyeFormImageSize;

        /// <summary>
        /// FishEye設置方法（天井か床設置）
        /// </summary>
        public int InstallationMethodDisplay
        {
            // Returns the stored int exactly as it was read or set. No conversion to a named mode
            // happens here.
            get
            {
                return _installationMethodDisplay;
            }

            // Any int is accepted without a range check and is written as it stands to
            // "InstallationMethodDisplay" on the next fisheye write.
            set
            {
                _installationMethodDisplay = value;
            }
        }

        /// <summary>
        /// FishEye設置方法（天井か床設置）
        /// </summary>
        private int _installationMethodDisplay;
    }
}
