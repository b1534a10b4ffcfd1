/*
 * Keeps fisheye crop positions per camera ID in memory and saves them under the current user's
 * registry key. FishEyeCropPosManager is one lazily created instance holding three dictionaries:
 * live positions, playback positions, and 3D view parameters, the last kept in memory only.
 * GetRegistry loads the live key and its Backup subkey into the live and playback dictionaries and
 * reads the control display values. SetRegistry deletes the live key tree and rewrites everything
 * from memory, so stored entries not loaded first are lost. Each position is saved as one
 * underscore-separated string per camera, the live and playback dictionaries are capped at 256
 * entries by oldest SaveTime, and positions are copied on every store and fetch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Globalization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 魚眼切り出し座標データクラス
    /// </summary>
    public partial class FishEyeCropPosData
    {
        /// <summary>
        /// 保存時間
        /// </summary>
        public DateTime SaveTime;
        /// <summary>
        /// 再生状態
        /// </summary>
        public int playState;
        /// <summary>
        /// 切り出しタイプ
        /// </summary>
        public int Type;
        /// <summary>
        /// ダブルパノラマ切り出し位置
        /// </summary>
        public double DP;
        /// <summary>
        /// 1画切り出し位置
        /// </summary>
        public double[] X1 = new double[1];
        /// <summary>
        /// X1, Y1 and Z1 each hold one value at index 0, and together they form the single crop
        /// point; SplitData, JoinData and the logging read only index 0.
        /// </summary>
        public double[] Y1 = new double[1];
        public double[] Z1 = new double[1];
        /// <summary>
        /// 4画切り出し位置
        /// </summary>
        public double[] X4 = new double[4];
        /// <summary>
        /// Index i of X4, Y4 and Z4 together form crop point i+1 of four; SplitData, JoinData and
        /// the logging address indexes 0 to 3.
        /// </summary>
        public double[] Y4 = new double[4];
        public double[] Z4 = new double[4];

        /// <summary>
        /// Leaves SaveTime at DateTime.MinValue, Type, DP and playState at 0, and the arrays
        /// zero-filled at their default sizes; SplitData and the copy helpers fill the fields in
        /// afterwards.
        /// </summary>
        public FishEyeCropPosData()
        {
        }

        /// <summary>
        /// Each array is copied with Clone, so later changes to the caller's arrays do not reach
        /// this object. playState is not a parameter and stays 0, and a null array throws at its
        /// Clone call.
        /// </summary>
        public FishEyeCropPosData(
            DateTime saveTime,
            int type,
            double[] x1,
            double[] y1,
            double[] z1,
            double[] x4,
            double[] y4,
            double[] z4,
            double dp
            )
        {
            SaveTime = saveTime;
            Type = type;
            X1 = (double[])x1.Clone();
            Y1 = (double[])y1.Clone();
            Z1 = (double[])z1.Clone();
            X4 = (double[])x4.Clone();
            Y4 = (double[])y4.Clone();
            Z4 = (double[])z4.Clone();
            DP = dp;
        }
    }

    /// <summary>
    /// PSC-1625特殊画角表示用の切り出し位置データクラス
    /// </summary>
    public class FishEyeCropPosDataFor3d
    {
        /// <summary>
        /// 回転角
        /// </summary>
        public double HorizontalTransform { get; set; }

        /// <summary>
        /// 仰角
        /// </summary>
        public double VerticalTransform { get; set; }

        /// <summary>
        /// 回転角(壁面)
        /// </summary>
        public double HorizontalTransformWall { get; set; }

        /// <summary>
        /// 仰角(壁面)
        /// </summary>
        public double VerticalTransformWall { get; set; }

        /// <summary>
        /// 視野角
        /// </summary>
        public double FieldOfView { get; set; }

        /// <summary>
        /// ビューモード
        /// </summary>
        public int ViewMode { get; set; }

        /// <summary>
        /// カメラモデル
        /// </summary>
        public int CameraModel { get; set; }

        /// <summary>
        /// 本体の取付方法
        /// </summary>
        public int CameraMountingPosition { get; set; }
    }

    /// <summary>
    /// 魚眼切り出し座標データの管理クラス
    /// </summary>
    public class FishEyeCropPosManager
    {
        #region 定数

        /// <summary>
        /// ソフトウェアパス 32bit
        /// </summary>
        private const string SOFTWARE_PASS_32BIT = "SOFTWARE";

        /// <summary>
        /// ソフトウェアパス 64bit
        /// </summary>
        private const string SOFTWARE_PASS_64BIT = @"SOFTWARE\Wow6432Node";

        /// <summary>
        /// サブパス ライブ座標取得パス
        /// </summary>
        private const string MPRD_INFO_USE_PASS = @"\Lorvolin\ASM300\FishEyeCropPos";

        /// <summary>
        /// サブパス 再生座標取得パス
        /// </summary>
        private const string MPRD_INFO_USE_PASS_BACKUP = @"\Lorvolin\ASM300\FishEyeCropPos\Backup";

        /// <summary>
        /// Named values kept in the same key as the live positions; they are not numeric, so
        /// GetRegistryCommon's int.TryParse skips them.
        /// </summary>
        private const string FISHEYE_CONTROL_DISPLAY = "FishEyeControlDisplay";

        /// <summary>
        /// Written by SetRegistryFishEyeControl only when the display value is 1, and read back by
        /// GetRegistryFishEyeControl only when present.
        /// </summary>
        private const string FISHEYE_CONTROL_X = "FishEyeControl_X";
        private const string FISHEYE_CONTROL_Y = "FishEyeControl_Y";
        private const string FISHEYE_CONTROL_SIZE = "FishEyeControl_SIZE";
        private const string PLAY_STATE = "PlayState";

        /// <summary>
        /// 最大保存数
        /// </summary>
        private const int MAX_NUMBER = 256;

        /// <summary>
        /// A 14-digit stamp with a 24-hour clock; JoinData writes it as the first field, and
        /// SplitData parses it with the invariant culture.
        /// </summary>
        private const string DATETIME_FORMAT = "yyyyMMddHHmmss";

        #endregion

        #region レジストリ定義

        /// <summary>
        /// Display value persisted to the live key; SetRegistryFishEyeControl always writes it and
        /// also writes position and size only when it equals 1.
        /// </summary>
        private int _fishEyeControlDisplay = 0;
        public int FishEyeControlDisplay
        {
            get
            {
                return _fishEyeControlDisplay;
            }
            set
            {
                _fishEyeControlDisplay = value;
            }
        }

        /// <summary>
        /// Position and size are plain storage. Because SetRegistry deletes the key tree first,
        /// their stored values vanish whenever FishEyeControlDisplay is not 1 at save time.
        /// </summary>
        private int _fishEyeControlX = 0;
        public int FishEyeControlX
        {
            get
            {
                return _fishEyeControlX;
            }
            set
            {
                _fishEyeControlX = value;
            }
        }

        private int _fishEyeControlY = 0;
        public int FishEyeControlY
        {
            get
            {
                return _fishEyeControlY;
            }
            set
            {
                _fishEyeControlY = value;
            }
        }

        private int _fishEyeControlSize = 0;
        public int FishEyeControlSize
        {
            get
            {
                return _fishEyeControlSize;
            }
            set
            {
                _fishEyeControlSize = value;
            }
        }

        /// <summary>
        /// Dictionaryリスト
        /// （ライブ座標取得）
        /// </summary>
        Dictionary<int, FishEyeCropPosData> _dicCropPosListLive = new Dictionary<int, FishEyeCropPosData>();

        /// <summary>
        /// Dictionaryリスト
        /// （再生座標取得）
        /// </summary>
        Dictionary<int, FishEyeCropPosData> _dicCropPosListPlay = new Dictionary<int, FishEyeCropPosData>();
        /// <summary>
        /// Dictionaryリスト
        /// （再生座標取得、PSC-1625特殊画角用）
        /// </summary>
        Dictionary<int, FishEyeCropPosDataFor3d> _dicCropPosListPlayFor3d = new Dictionary<int, FishEyeCropPosDataFor3d>();
        #endregion

        /// <summary>
        /// Created lazily by Instance and kept for the process lifetime, so every caller shares the
        /// same dictionaries and control values.
        /// </summary>
        private static FishEyeCropPosManager instance = null;

        /// <summary>
        /// Registry root prefix chosen once in the constructor; every key path is this prefix plus
        /// a sub path, for example SOFTWARE\Wow6432Node followed by MPRD_INFO_USE_PASS on a 64-bit
        /// machine.
        /// </summary>
        string _SoftwarePass = string.Empty;

        /// <summary>
        /// Private, so the manager is obtained only through Instance; the 64-bit prefix is chosen
        /// when Check64bitOs returns true, and SOFTWARE otherwise.
        /// </summary>
        private FishEyeCropPosManager()
        {
            if (Check64bitOs())
            {
                _SoftwarePass = SOFTWARE_PASS_64BIT;
            }
            else
            {
                _SoftwarePass = SOFTWARE_PASS_32BIT;
            }
        }

        /// <summary>
        /// Creates the manager on first access and returns that same object on every later access.
        /// </summary>
        public static FishEyeCropPosManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FishEyeCropPosManager();
                }
                return instance;
            }
        }

        #region 外部向け処理メソッド
        /// <summary>
        /// レジストリ取得
        /// </summary>
        public void GetRegistry()
        {
            // Reads live first, then backup, then the control values. Each GetRegistryCommon call
            // clears its dictionary before reading, so unsaved in-memory positions are replaced,
            // and a missing key leaves that dictionary empty; the 3D dictionary is not touched.
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "GetRegistry()");

            //ライブ座標取得
            GetRegistryCommon(_dicCropPosListLive, MPRD_INFO_USE_PASS);
            //再生座標取得
            GetRegistryCommon(_dicCropPosListPlay, MPRD_INFO_USE_PASS_BACKUP);
            // The control values are read from the same key as the live positions, using their
            // fixed value names.
            GetRegistryFishEyeControl(MPRD_INFO_USE_PASS);
        }

        /// <summary>
        /// レジストリセット
        /// </summary>
        public void SetRegistry()
        {
            // The live key tree includes its Backup subkey, so after this delete both sets are
            // rewritten only from memory. A camera dropped from a dictionary, for example by the
            // 256-entry cap, therefore also disappears from the registry.
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "SetRegistry()");

            //ライブ座標キーの削除
            try
            {
                // DeleteSubKeyTree throws when the key does not exist yet, as on the first save;
                // the empty catch lets the save continue.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(_SoftwarePass + MPRD_INFO_USE_PASS);
            }
            catch
            {

            }

            //ライブ座標保存
            SetRegistryCommon(_dicCropPosListLive, MPRD_INFO_USE_PASS);

            //再生座標保存
            SetRegistryCommon(_dicCropPosListPlay, MPRD_INFO_USE_PASS_BACKUP);
            // Writes into the key that SetRegistryCommon has just recreated; CreateSubKey simply
            // opens it when it already exists.
            SetRegistryFishEyeControl(MPRD_INFO_USE_PASS);
        }

        /// <summary>
        /// レジストリ削除
        /// </summary>
        public void DeleteRegistry()
        {
            // Removes the live key together with its Backup subkey and control values, but leaves
            // the dictionaries and properties as they are, so a later SetRegistry writes them all
            // back.
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "DeleteRegistry()");
            //ライブ座標キーの削除
            try
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(_SoftwarePass + MPRD_INFO_USE_PASS);
            }
            catch
            {

            }
        }

        /// <summary>
        /// 座標のセット
        /// </summary>
        /// <param name="playState">0：ライブ 1：再生</param>
        public void SetCropPos(int playState, int cameraId, FishEyeCropPosData data)
        {
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                "SetCropPos() state=" + playState + ", id=" + cameraId);

            // The Type branches only choose what is logged: 1 logs the single point, 2 logs the
            // four points, and 4 logs DP. Any other Type logs nothing here and is stored the same
            // way.
            if (data.Type == 0)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "SetCropPos() 魚眼");
            }
            else if (data.Type == 1)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() 1画PTZ cropNo=1" +
                    ", xyz=(" + data.X1[0] + ", " + data.Y1[0] + ", " + data.Z1[0] + ")");
            }
            else if (data.Type == 2)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() 4画PTZ cropNo=1" +
                    ", xyz=(" + data.X4[0] + ", " + data.Y4[0] + ", " + data.Z4[0] + ")");
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() 4画PTZ cropNo=2" +
                    ", xyz=(" + data.X4[1] + ", " + data.Y4[1] + ", " + data.Z4[1] + ")");
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() 4画PTZ cropNo=3" +
                    ", xyz=(" + data.X4[2] + ", " + data.Y4[2] + ", " + data.Z4[2] + ")");
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() 4画PTZ cropNo=4" +
                    ", xyz=(" + data.X4[3] + ", " + data.Y4[3] + ", " + data.Z4[3] + ")");
            }
            else if (data.Type == 4)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetCropPos() ダブルパノラマ dp=(" + data.DP + ")");
            }

            // In live state (0) the position goes into both dictionaries, so a later playback
            // lookup also sees it; any non-zero state changes only the playback dictionary. For
            // example, SetCropPos(0, 5, d) followed by GetCropPos(1, 5) returns a copy of d with
            // playState 1.
            if (playState == 0)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "SetCropPos() ライブ状態");
                // SetCommon stores its own copy, so the caller can keep changing data without
                // affecting the stored entry.
                SetCommon(_dicCropPosListLive, cameraId, data);
                SetCommon(_dicCropPosListPlay, cameraId, data);
            }
            else
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "SetCropPos() 再生状態");
                SetCommon(_dicCropPosListPlay, cameraId, data);
            }
        }
        /// <summary>
        /// 座標のセット(PSC-1625特殊画角表示用)
        /// </summary>
        public void SetCropPosFor3d(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition)
        {
            // A new object is built on each call. This dictionary has no count cap and no SaveTime
            // and is never written to the registry, so its entries last only until
            // DleteCropPosListPlay or process exit.
            FishEyeCropPosDataFor3d data = new FishEyeCropPosDataFor3d();
            data.HorizontalTransform = horizontalTransform;
            data.VerticalTransform = verticalTransform;
            data.HorizontalTransformWall = horizontalTransformWall;
            data.VerticalTransformWall = verticalTransformWall;
            data.FieldOfView = fieldOfView;
            data.ViewMode = viewMode;
            data.CameraModel = cameraModel;
            data.CameraMountingPosition = cameraMountingPosition;

            // Remove followed by Add replaces an earlier entry for the same camera; Add alone
            // would throw on a duplicate key.
            if (_dicCropPosListPlayFor3d.ContainsKey(cameraId))
            {
                _dicCropPosListPlayFor3d.Remove(cameraId);
            }
            _dicCropPosListPlayFor3d.Add(cameraId, data);
        }

        /// <summary>
        /// 座標の取得
        /// </summary>
        /// <param name="playState">0：ライブ 1：再生</param>
        public FishEyeCropPosData GetCropPos(int playState, int cameraId)
        {
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                "GetCropPos() state=" + playState + ", id=" + cameraId);

            FishEyeCropPosData ret = null;

            // State 0 reads only the live dictionary. Any other value tries playback first and
            // falls back to live, and playState on the returned copy records which dictionary
            // answered: 1 for playback, 0 for live.
            if (playState == 0)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "GetCropPos() ライブ状態");
                ret = GetCommon(_dicCropPosListLive, cameraId);
                if (ret != null)
                {
                    ret.playState = 0;
                }
            }
            else
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "GetCropPos() 再生状態");
                ret = GetCommon(_dicCropPosListPlay, cameraId);
                if (ret != null)
                {
                    ret.playState = 1;
                }

                // For example, right after DleteCropPosListPlay, a playback request for camera 3
                // is answered from its live entry with playState 0.
                if (ret == null)
                {
                    //ライブ取得
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "GetCropPos() ライブリストから取得");
                    ret = GetCommon(_dicCropPosListLive, cameraId);
                    if (ret != null)
                    {
                        ret.playState = 0;
                    }
                }
            }

            // Logging only. The returned object is a fresh copy made by GetCommon, so changing it
            // leaves the dictionaries unchanged.
            if (ret != null)
            {
                if (ret.Type == 0)
                {
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "GetCropPos() 魚眼");
                }
                else if (ret.Type == 1)
                {
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() 1画PTZ cropNo=1" +
                        ", xyz=(" + ret.X1[0] + ", " + ret.Y1[0] + ", " + ret.Z1[0] + ")");
                }
                else if (ret.Type == 2)
                {
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() 4画PTZ cropNo=1" +
                        ", xyz=(" + ret.X4[0] + ", " + ret.Y4[0] + ", " + ret.Z4[0] + ")");
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() 4画PTZ cropNo=2" +
                        ", xyz=(" + ret.X4[1] + ", " + ret.Y4[1] + ", " + ret.Z4[1] + ")");
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() 4画PTZ cropNo=3" +
                        ", xyz=(" + ret.X4[2] + ", " + ret.Y4[2] + ", " + ret.Z4[2] + ")");
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() 4画PTZ cropNo=4" +
                        ", xyz=(" + ret.X4[3] + ", " + ret.Y4[3] + ", " + ret.Z4[3] + ")");
                }
                else if (ret.Type == 4)
                {
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "GetCropPos() ダブルパノラマ dp=(" + ret.DP + ")");
                }
            }
            // Null when none of the dictionaries consulted holds the camera.
            return ret;
        }
        /// <summary>
        /// 座標の取得(PSC-1625特殊画角表示用)
        /// </summary>
        public FishEyeCropPosDataFor3d GetCropPosFor3d(int cameraId)
        {
            // Returns the stored object itself rather than a copy, so changes made by the caller
            // alter the kept entry.
            if (_dicCropPosListPlayFor3d.ContainsKey(cameraId))
            {
                return _dicCropPosListPlayFor3d[cameraId];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 再生リストの削除
        /// </summary>
        public void DleteCropPosListPlay()
        {
            // Clears the playback and 3D data but keeps live positions, so GetCropPos in playback
            // state then falls back to live entries. The registry changes only at the next
            // SetRegistry, which writes an empty Backup key.
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, "DleteCropPosListPlay()");
            _dicCropPosListPlay.Clear();
            _dicCropPosListPlayFor3d.Clear();
        }

        #endregion

        #region 内部処理

        #region 64bitOSチェック
        /// <summary>
        /// OSが64bitか確認
        /// </summary>
        /// <returns>true：64bitOS false：32bitOS または不明</returns>
        private bool Check64bitOs()
        {
            // Reads the machine-level PROCESSOR_ARCHITECTURE variable on NT platforms. Only a
            // missing value or "x86" counts as 32-bit, so values such as AMD64 select the
            // Wow6432Node prefix; non-NT platforms return false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string archStr = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE",
                                                         EnvironmentVariableTarget.Machine);
                if (archStr == null || archStr == "x86")
                {
                    // 32bit OS

                    return false;
                }
                else
                {
                    // 64bit OS

                    return true;
                }
            }
            else
            {
                // unknown

                return false;
            }
        }
        #endregion

        #region data文字列分解
        /// <summary>
        /// data文字列を分解
        /// </summary>
        /// <param name="data">待受け一時文字列</param>
        /// <returns>data情報</returns>
        private FishEyeCropPosData SplitData(String data)
        {
            // Expected layout after splitting on '_': field 0 is the time and field 1 is Type.
            // Then come either 12 numbers (four XYZ triples, 14 fields in all) or 3 + 12 + 1
            // numbers (single point, four points and DP, 18 fields in all), the latter as JoinData
            // produces.
            FishEyeCropPosData posData = new FishEyeCropPosData();
            try
            {
                String[] dataBuf = data.Split('_');

                posData.SaveTime = DateTime.ParseExact(dataBuf[0], DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);

                posData.Type = int.Parse(dataBuf[1]);


                // In the 14-field layout the four triples start at index 2; for example, point 2
                // (i = 1) reads fields 5, 6 and 7. The single point is copied from the first of
                // the four, and DP stays 0.
                if (dataBuf.Length == 14)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        posData.X4[i] = double.Parse(dataBuf[2 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                        posData.Y4[i] = double.Parse(dataBuf[3 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                        posData.Z4[i] = double.Parse(dataBuf[4 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                    }
                    posData.X1[0] = posData.X4[0];
                    posData.Y1[0] = posData.Y4[0];
                    posData.Z1[0] = posData.Z4[0];
                }
                else if (dataBuf.Length == 18)
                {
                    // The 18-field layout mirrors JoinData: fields 2 to 4 hold the single point, 5
                    // to 16 hold the four triples (point i starts at 5 + 3i), and 17 holds DP.
                    posData.X1[0] = double.Parse(dataBuf[2], NumberStyles.Any, CultureInfo.InvariantCulture);
                    posData.Y1[0] = double.Parse(dataBuf[3], NumberStyles.Any, CultureInfo.InvariantCulture);
                    posData.Z1[0] = double.Parse(dataBuf[4], NumberStyles.Any, CultureInfo.InvariantCulture);

                    for (int i = 0; i < 4; i++)
                    {
                        posData.X4[i] = double.Parse(dataBuf[5 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                        posData.Y4[i] = double.Parse(dataBuf[6 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                        posData.Z4[i] = double.Parse(dataBuf[7 + i * 3], NumberStyles.Any, CultureInfo.InvariantCulture);
                    }

                    posData.DP = double.Parse(dataBuf[17], NumberStyles.Any, CultureInfo.InvariantCulture);
                }
                else
                {
                    // Any other field count discards the whole entry by returning null, so
                    // GetRegistryCommon skips that camera.
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "SplitData() 切り出し座標数NG");
                    posData = null;
                }
            }
            catch(Exception ex)
            {
                // A bad date or number, too few fields (for example no underscore at all, so
                // dataBuf[1] is out of range) or a null string also ends here and returns null.
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug, 
                    "SplitData() 切り出しデータNG ex=" + ex.ToString());
                posData = null;
            }
            return posData;
        }
        #endregion

        #region data文字列結合
        /// <summary>
        /// data文字列を結合
        /// </summary>
        /// <param name="info">data情報</param>
        /// <returns>data文字列</returns>
        private String JoinData(FishEyeCropPosData info)
        {
            // Always writes the 18-field layout. X, Y and DP get 15 decimals but Z only one, so a
            // Z of 2.46 is stored as "2.5" and reads back as 2.5. The invariant culture keeps '.'
            // as the decimal separator, so the '_' split in SplitData is unaffected.
            String data = String.Format("{0}_{1}", info.SaveTime.ToString(DATETIME_FORMAT), info.Type);
            data += String.Format("_{0}_{1}_{2}", info.X1[0].ToString("F15", CultureInfo.InvariantCulture), info.Y1[0].ToString("F15", CultureInfo.InvariantCulture),
                info.Z1[0].ToString("F1", CultureInfo.InvariantCulture));
            // Appends four triples in index order, which SplitData reads back starting at field 5.
            for (int i = 0; i < 4; i++)
            {
                data += String.Format("_{0}_{1}_{2}", info.X4[i].ToString("F15", CultureInfo.InvariantCulture), info.Y4[i].ToString("F15", CultureInfo.InvariantCulture), 
                    info.Z4[i].ToString("F1", CultureInfo.InvariantCulture));
            }
            data += String.Format("_{0}", info.DP.ToString("F15", CultureInfo.InvariantCulture));

            return data;
        }
        #endregion

        #region 最大保存数チェック
        /// <summary>
        /// 最大保存数チェック
        /// </summary>
        private void CheckNumber(Dictionary<int, FishEyeCropPosData> list)
        {
            // removeNo is how many entries exceed MAX_NUMBER; for example, 258 entries gives 2,
            // and the two with the earliest SaveTime are removed. List.Sort is not stable, so
            // among equal SaveTimes it is not defined which entry goes.
            int removeNo = list.Count - MAX_NUMBER;
            if (removeNo > 0)
            {
                List<KeyValuePair<int, FishEyeCropPosData>> sortList = new List<KeyValuePair<int, FishEyeCropPosData>
                    >(list);
                // The keys to drop are chosen from a sorted copy, so the dictionary is changed
                // only after the choice is made and not while it is being enumerated.
                sortList.Sort(hikaku);

                for (int i = 0; i < removeNo; i++)
                {
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "CheckNumber() × id="  + sortList[i].Key + ", time=" + sortList[i].Value.SaveTime);
                    list.Remove(sortList[i].Key);
                }
            }
        }

        //保存時間で比較する
        private int hikaku(
            KeyValuePair<int, FishEyeCropPosData> kvp1,
            KeyValuePair<int, FishEyeCropPosData> kvp2)
        {
            // Ascending SaveTime, so the oldest entries come first in sortList and are the ones
            // removed.
            return kvp1.Value.SaveTime.CompareTo(kvp2.Value.SaveTime);
        }
        #endregion

        #region レジストリ取得メソッド
        private void GetRegistryCommon(Dictionary<int, FishEyeCropPosData> list, String getType)
        {
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                "GetRegistryCommon() type=" + getType);

            RegistryKey regkey = null;
            try
            {
                // Opened read-only. When the key is missing, OpenSubKey returns null and
                // GetValueNames below throws; that exception is caught after the Clear, leaving
                // list empty.
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_SoftwarePass + getType, false);
                list.Clear();

                foreach (String valueName in regkey.GetValueNames())
                {
                    int id = 0;
                    // Only value names that parse as integers become camera IDs, which skips the
                    // named control values. ContainsKey handles two names that parse to the same
                    // ID, such as "7" and "07": the first one read is kept.
                    if (int.TryParse(valueName, out id) && !list.ContainsKey(id))
                    {
                        // A value that is not a string throws InvalidCastException here. The outer
                        // catch then ends the whole loop, keeping the entries read so far without
                        // applying the count cap.
                        String data = (String)regkey.GetValue(valueName);
                        APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                            "GetRegistryCommon() data=" + data);

                        //data分解
                        FishEyeCropPosData sp = SplitData(data);
                        if (sp != null)
                        {
                            list.Add(id, sp);
                        }
                    }
                }

                //最大数チェック
                CheckNumber(list);
            }
            catch (Exception ex)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "GetRegistryCommon() ★ex=" + ex.ToString());
            }
            finally
            {
                // Closed in finally so the handle is released on every path, including after
                // exceptions.
                if (regkey != null)
                    regkey.Close();
            }
        }

        /// <summary>
        /// レジストリ取得（当該レジストリを取得して、全てのプロパティに対して、値をセットする）
        /// </summary>
        private void GetRegistryFishEyeControl(String getType)
        {
            RegistryKey regkey = null;
            try
            {
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_SoftwarePass + getType, false);

                // A field changes only when its value name is present; missing names leave the
                // current value. The (int) cast needs a DWORD, and any other kind throws and stops
                // reading the remaining names.
                foreach (String valueName in regkey.GetValueNames())
                {
                    if (valueName == FISHEYE_CONTROL_DISPLAY)
                    {
                        _fishEyeControlDisplay = (int)regkey.GetValue(valueName);
                        APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                            "GetRegistryFishEyeControl() _fishEyeControlDisplay=" + _fishEyeControlDisplay);
                    }
                    if (valueName == FISHEYE_CONTROL_X)
                    {
                        _fishEyeControlX = (int)regkey.GetValue(valueName);
                        APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                            "GetRegistryFishEyeControl() _fishEyeControlX=" + _fishEyeControlX);
                    }
                    if (valueName == FISHEYE_CONTROL_Y)
                    {
                        _fishEyeControlY = (int)regkey.GetValue(valueName);
                        APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                            "GetRegistryFishEyeControl() _fishEyeControlY=" + _fishEyeControlY);
                    }
                    if (valueName == FISHEYE_CONTROL_SIZE)
                    {
                        _fishEyeControlSize = (int)regkey.GetValue(valueName);
                        APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                            "GetRegistryFishEyeControl() _fishEyeControlSize=" + _fishEyeControlSize);
                    }
                }
            }
            catch (Exception ex)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "GetRegistryFishEyeControl() ★ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                    regkey.Close();
            }
        }
        #endregion

        #region レジストリセットメソッド
        private void SetRegistryCommon(Dictionary<int, FishEyeCropPosData> list, String setType)
        {
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                "SetRegistryCommon() type=" + setType);

            RegistryKey regkey = null;
            try
            {
                // CreateSubKey opens the key or creates it together with missing parents. Values
                // are then overwritten per camera, and since SetRegistry deleted the tree
                // beforehand, only the entries in list remain.
                regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_SoftwarePass + setType);

                foreach (KeyValuePair<int, FishEyeCropPosData> kvp in list)
                {
                    String data = JoinData(kvp.Value);
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "SetRegistryCommon() data=" + data);
                    // The value name is the camera ID in decimal, matching the int.TryParse in
                    // GetRegistryCommon.
                    regkey.SetValue(kvp.Key.ToString(), data, RegistryValueKind.String);
                }
            }
            catch (Exception ex)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetRegistryCommon() ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                    regkey.Close();
            }
        }

        /// <summary>
        /// レジストリセット
        /// FishEyeCropPosManagerにセットされている魚眼パラメータに使用しているプロパティをセット
        /// </summary>
        private void SetRegistryFishEyeControl(String setType)
        {
            APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                "SetRegistryFishEyeControl()");

            RegistryKey regkey = null;
            try
            {
                // The display value is written as a DWORD, the kind the (int) cast in
                // GetRegistryFishEyeControl expects.
                regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_SoftwarePass + setType);

                regkey.SetValue(FISHEYE_CONTROL_DISPLAY, _fishEyeControlDisplay, RegistryValueKind.DWord);
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetRegistryFishEyeControl() _fishEyeControlDisplay=" + _fishEyeControlDisplay);

                // Position and size are saved only when the display value is 1. Otherwise they are
                // absent after SetRegistry's delete, and a fresh process keeps their default of 0
                // after GetRegistry.
                if (_fishEyeControlDisplay == 1)
                {
                    regkey.SetValue(FISHEYE_CONTROL_X, _fishEyeControlX, RegistryValueKind.DWord);
                    regkey.SetValue(FISHEYE_CONTROL_Y, _fishEyeControlY, RegistryValueKind.DWord);
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "SetRegistryFishEyeControl() _fishEyeControlX=" + _fishEyeControlX);
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "SetRegistryFishEyeControl() _fishEyeControlY=" + _fishEyeControlY);

                    regkey.SetValue(FISHEYE_CONTROL_SIZE, _fishEyeControlSize, RegistryValueKind.DWord);
                    APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                        "SetRegistryFishEyeControl() _fishEyeControlSize=" + _fishEyeControlSize);
                }
            }
            catch (Exception ex)
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "SetRegistryFishEyeControl() ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                    regkey.Close();
            }
        }

        #endregion

        /// <summary>
        /// Stores a field-by-field copy with cloned arrays; playState is not copied and stays 0.
        /// CheckNumber then trims to 256 entries, and because the new entry keeps the caller's
        /// SaveTime, an old SaveTime can make it the entry that is removed.
        /// </summary>
        private void SetCommon(Dictionary<int, FishEyeCropPosData> list, int cameraId, FishEyeCropPosData data)
        {
            FishEyeCropPosData add = new FishEyeCropPosData();
            add.SaveTime = data.SaveTime;
            add.Type = data.Type;
            add.X1 = (double[])data.X1.Clone();
            add.Y1 = (double[])data.Y1.Clone();
            add.Z1 = (double[])data.Z1.Clone();
            add.X4 = (double[])data.X4.Clone();
            add.Y4 = (double[])data.Y4.Clone();
            add.Z4 = (double[])data.Z4.Clone();
            add.DP = data.DP;

            // Remove followed by Add replaces the camera's earlier entry; Add alone would throw on
            // a duplicate key.
            if (list.ContainsKey(cameraId))
            {
                list.Remove(cameraId);
            }
            list.Add(cameraId, add);

            CheckNumber(list);
        }

        /// <summary>
        /// Returns a new copy with cloned arrays, or null when the camera is absent; playState is
        /// left at 0 for GetCropPos to set.
        /// </summary>
        private FishEyeCropPosData GetCommon(Dictionary<int, FishEyeCropPosData> list, int cameraId)
        {
            FishEyeCropPosData ret = null;

            if (list.ContainsKey(cameraId))
            {
                ret = new FishEyeCropPosData();
                ret.SaveTime = list[cameraId].SaveTime;
                ret.Type = list[cameraId].Type;
                ret.X1 = (double[])list[cameraId].X1.Clone();
                ret.Y1 = (double[])list[cameraId].Y1.Clone();
                ret.Z1 = (double[])list[cameraId].Z1.Clone();
                ret.X4 = (double[])list[cameraId].X4.Clone();
                ret.Y4 = (double[])list[cameraId].Y4.Clone();
                ret.Z4 = (double[])list[cameraId].Z4.Clone();
                ret.DP = list[cameraId].DP;
            }
            else
            {
                APLogLib.APLog.Print("FishEyeCropPosManager", APLogLib.APLog.LogLevel.Debug,
                    "GetCommon() データなし");
            }
            return ret;
        }

        #endregion
    }
}
