using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows;
using System.Reflection;
using System.IO;
using System.Management;
using Microsoft.VisualBasic.Devices;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 定数管理クラス(Singleton)
    /// </summary>
    public class ConstantManager
    {
        #region 定義　LINEUP_INFO
        /// <summary>
        /// 機種定義 Lineup
        /// </summary>
        public enum LineupValue
        {
            None = 0,

            /// <summary>
            /// ASM30
            /// </summary>
            ASM30 = 290,

            /// <summary>
            /// ASM300
            /// </summary>
            ASM300 = 300
        }
        //定数定義　コードで使用

        public const string LINEUP_ASM20_VALUE = "190";

        public const string LINEUP_ASM20_STRING = "ASM20";

        public const string LINEUP_ASM200_VALUE = "200";

        public const string LINEUP_ASM200_STRING = "ASM200";

        public const string LINEUP_ASM300LITE_VALUE = "280";

        public const string LINEUP_ASM300LITE_STRING = "ASM300Lite";

        public const string LINEUP_ASM30_VALUE = "290";

        public const string LINEUP_ASM30_STRING = "ASM30";

        public const string LINEUP_ASM300_VALUE = "300";

        public const string LINEUP_ASM300_STRING = "ASM300";

        public const string LINEUP_ASM100_L1_VALUE = "1";

        public const string LINEUP_ASM100_L2_VALUE = "2";

        public const string LINEUP_ASM100_L3_VALUE = "3";

        public const string LINEUP_ASM100_L4_VALUE = "4";

        public const string LINEUP_ASM100_E1_VALUE = "10";

        public const string LINEUP_ASM100_E2_VALUE = "20";

        public const string LINEUP_ASM10_E101_VALUE = "110";

        public const string LINEUP_ASM10_L103_VALUE = "103";

        public const string LINEUP_ASM10_L103A_VALUE = "1031";

        #endregion 定義　LINEUP_INFO



        #region 定義　EDITION_INFO

        // カメラ、デコーダ　パンチルト種別
        public enum PanTiltType : byte
        {
            None = 0,
            /// <summary>
            /// PanTiltOk
            /// </summary>
            PanTiltOk = 1,
            /// <summary>
            /// 固定カメラ
            /// </summary>
            Fixed = 2,
            /// <summary>
            /// BOXカメラ2(WV-QP151など)
            /// </summary>
            Box2 = 4,
            /// <summary>
            /// BOXカメラ3(WV-S1510など)
            /// </summary>
            Box3 = 5,
            /// <summary>
            /// ドームカメラ5(WV-QS158などのSD)
            /// </summary>
            Dome5 = 6,
            Dome6 = 8,
            Dome2 = 9,
            Dome3 = 10,
            Dome4 = 11,
            Dome8 = 12,
            Dome7 = 13,
            Dome9 = 17,
            Dome10 = 18,
            Box4 = 19,
            FishEye1 = 20,
            NetworkMic = 23,
            Dome11 = 24,
            AeroPTZ = 25,
            Dome12_FIX = 30,//ドームカメラ12 固定
            Dome12_PTZ = 31,//ドームカメラ12 PTZ
            Dome13 = 32,
            FishEye2 = 200,
            FishEye3 = 201,
        }

        public enum CallControls
        {
            Non = 0,
            External = 1,
            Gui = 2,
            Event = 3,
            // Sources named by 019 (first set-up of a new client) and 004 (sequence stop, context menu, device check)
            START = 4,
            Stop = 5,
            ContextMenu = 6,
            DEVICE = 7,
        }

        public enum DestinationType
        {
            None = 0,
            Japan = 1,
            Foreign = 2
        }

        public enum ForeignType
        {
            None = 0,
            China = 1,
        }

        public enum EditionType
        {
            None = 0,
            Demo = 1,
            ProductDemo = 2,
            Product = 3,
            ProductASR500Demo = 4,
            ProductASR500 = 5,
            ProductLiteDemo = 6,
            ProductLite = 7,
            ProductCAL = 8,
            DEMO = Demo,
            VPM = 9,
            VPM_SF = 10,
            VPMPLUS = 11,
        }

        public enum ReportingSubset
        {
            Off = 0,
            On = 1
        }

        #endregion 定義　EDITION_INFO



        #region 定数定義 変数･定数

        #region 定数定義 アラームログ数

        /// <summary>
        /// ひとつのアラームログ上限数。
        /// </summary>
        private const string MaxSequenceKey = "MaxSequence";

        /// <summary>
        /// ディスク上のアラームログ数。
        /// </summary>
        private const string MaxAlarmLogKey = "MaxAlarmLog";

        /// <summary>
        /// アラームログの削除する数。
        /// </summary>
        private const string AfterDelAlarmLogKey = "AfterDelAlarmLog";

        /// <summary>
        /// ひとつのアラームログ上限数(通常の値)。
        /// </summary>
        private const string maxSequenceNormalString = "10";

        /// <summary>
        /// ディスク上のアラームログ上限数(通常の値)。
        /// </summary>
        private const string maxAlarmLog = "30300";

        /// <summary>
        /// アラームログの削除する数(通常の値)。
        /// </summary>
        private const string afterDelAlarmLog = "30000";

        /// <summary>
        /// ひとつのアラームログ上限数(Reporting有効の値)。
        /// </summary>
        private const string maxSequenceReportingString = "20";

        /// <summary>
        /// ディスク上のアラームログ上限数(Reporting有効の値)。
        /// </summary>
        private const string maxAlarmLogReporting = "60600";

        /// <summary>
        /// アラームログの削除する数(Reporting有効の値)。
        /// </summary>
        private const string afterDelAlarmLogReporting = "60000";

        #endregion 定数定義 アラームログ数

        #endregion 定数定義 変数･定数


        //quipmentUrlをキーにカメラIDに対するカメラタイトルの情報を保持
        private Dictionary<string, Dictionary<int, CameraTitleInfo>>
            _cameraTitleList = new Dictionary<string, Dictionary<int, CameraTitleInfo>>();
        /// <summary>
        /// Copied by value into the dictionaries, so entries are fixed once stored.
        /// </summary>
        private struct CameraTitleInfo
        {
            public string title1;
            public string title2;
        }

        private int[] _osVersion = new int[3];
        private XmlDocument _reader;
        private Dictionary<string, string> _constants;
        private static ConstantManager _constantManager;
        private ulong _totalVisibleMemorySize;
        private ConstantManager()
        {
            // Load must come first. A failure in it leaves the object unbuilt, and the OS and
            // memory values are read only after the constants succeed.
            Load();
            GetOSVersion();
            GetTotalVisibleMemorySize();
        }

        /// <summary>
        /// 定数定義XMLファイルのパス(static field)
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\constants.xml";
        /// <summary>
        /// MasterXML定数定義XMLファイルのパス(static field)
        /// </summary>
        private static string _fileNameEx = GetApplicationXmlPath() + "\\constantsex.xml";


        private static object _syncRoot = new object();

        #region 変数･定数定義　エディション　コードで使用
        /// <summary>
        /// 定義　エディション
        /// </summary>
        private static EditionType _editionType = EditionType.None; //  エディション
        #endregion 変数･定数定義　エディション　コードで使用

        #region 変数･定数定義　機種　コードで使用
        /// <summary>
        /// 定義 全ラインアップ
        /// </summary>
        private static LineupValue  _lineup = LineupValue.None;
        
        #endregion 変数･定数定義　機種　コードで使用


        #region 変数･定数定義　OptionList　コードで使用
        /// <summary>
        /// リストでオプション機能を保持する
        /// </summary>
        private static List<LicenceKeyManage.OptionFunction> _optionList = new List<LicenceKeyManage.OptionFunction>();
        #endregion 変数･定数定義　OptionList　コードで使用


        #region 変数･定数定義　PluginList　コードで使用
        /// <summary>
        /// リストでプラグイン名称を保持する
        /// </summary>
        private static List<string> _pluginList = new List<string>();
        #endregion 変数･定数定義　PluginList　コードで使用

        #region 定数定義　配布先種別
        /// <summary>
        /// 定義　配布先種別
        /// </summary>
        private static DestinationType _destination = DestinationType.None; //配布先
        #endregion 定数定義　配布先種別



        #region 定数定義　配布先特殊仕様
        /// <summary>
        /// 定義　配布先特殊仕様
        /// </summary>
        private static ForeignType _foreign = ConstantManager.ForeignType.None; // 配布先特殊仕様
        #endregion 定数定義　配布先



        /// <summary>
        /// サーバー設定の「カメラタイトル」名称設定ファイル名
        /// </summary>
        private static string _CameraTitlefileName = GetCameraTitlePath() + "\\CameraTitle.csv";

        #region プロパティ領域　定数参照／設定(static method)
        public static string XmlPathName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        
        /// <summary>
        /// ラインアップを取得/設定する
        /// </summary>
        public static LineupValue Lineup
        {
            get
            {
                return _lineup;
            }
            set
            {
                _lineup = value;
            }
        }

        /// <summary>
        /// エディションを取得/設定する
        /// </summary>
        public static EditionType Edition
        {
            get
            {
                return _editionType;
            }
            set
            {
                _editionType = value;
            }
        }

        /// <summary>
        /// オプション機能リストを取得/設定する
        /// </summary>
        public static List<LicenceKeyManage.OptionFunction> OptionList
        {
            get
            {
                return _optionList;
            }
            set
            {
                _optionList = value;
                // The setter stores the caller's list itself and adds to it. FishEye is always
                // added, and MapMultiMonitor is added unless the edition is Lite or Lite demo. The
                // edition must therefore be set before this list for the exclusion to apply.
                if (!_optionList.Contains(LicenceKeyManage.OptionFunction.FishEye))
                {
                    _optionList.Add(LicenceKeyManage.OptionFunction.FishEye);
                }
                if (!_optionList.Contains(LicenceKeyManage.OptionFunction.MapMultiMonitor)
                    && _editionType != EditionType.ProductLite
                    && _editionType != EditionType.ProductLiteDemo)
                {
                    _optionList.Add(LicenceKeyManage.OptionFunction.MapMultiMonitor);
                }
            }
        }

        /// <summary>
        /// プラグイン機能リストを取得/設定する
        /// </summary>
        public static List<string> PluginList
        {
            get
            {
                return _pluginList;
            }
            set
            {
                _pluginList = value;
            }
        }

        /// <summary>
        /// 配布先種別を取得/設定する
        /// </summary>
        public static DestinationType Destination
        {
            get
            {
                return _destination;
            }
            set
            {
                _destination = value;
            }
        }

        /// <summary>
        /// 配布先特殊仕様種別を取得/設定する
        /// </summary>
        public static ForeignType Foreign
        {
            get
            {
                return _foreign;
            }
            set
            {
                _foreign = value;
            }
        }
        /// <summary>
        /// (singleton) Constantへのアクセスは、ConstantManagerのインスタンスを経由する。
        /// (singleton)）なので全体で排他制御する必要があり、そのためにロックオブジェクトを用意した。 
        /// </summary>
        public static ConstantManager Instance
        {
            get
            {
                // Double-checked creation. The second test inside the lock stops two threads that
                // both saw null from each building an instance.
                if (_constantManager == null)
                {
                    lock (_syncRoot)
                    {
                        // lock内でチェックしないとインスタンス生成時にぶつかる可能性がある
                        if (_constantManager == null)
                        {
                            _constantManager = new ConstantManager();
                        }
                    }
                }
                return _constantManager;
            }
        }

        #endregion プロパティ領域

        #region メソッド領域
        /// <summary>
        /// XMLを読み出し、Dictionaryへ格納する。
        /// XMLの構造が不正だとExceptionが上がるので、上位へ上げること。
        /// </summary>
        public void Load()
        {
            //定数リスト生成
            this._constants = new System.Collections.Generic.Dictionary<string, string>();

            //定義ファイルの読み込み
            this._reader = new System.Xml.XmlDocument();
            // Any read or parse failure of constants.xml propagates to the caller. When this
            // happens inside the constructor, Instance stays null and the next access tries again.
            this._reader.Load(ConstantManager._fileName);

            // Load前の状態に
            XmlNodeList constantNodes =
                ((XmlDocument)this._reader.Clone()).GetElementsByTagName("constant");

            // 定数定義 取り出し
            for (int i = 0; i < constantNodes.Count; i++)
            {
                //属性：nameの値を取得
                XmlElement elm = ((XmlElement)constantNodes.Item(i));

                string name = elm.GetAttribute("name");
                string value = elm.GetAttribute("value");

                // Add throws on a duplicate name, so constants.xml must not repeat a name.
                // Duplicates are only tolerated in constantsex.xml.
                _constants.Add(name, value);
            }

            // デフォルト値など設定
            // マップ登録台数デフォルト値はレコーダと同じにする。
            int maxRecorderDef = 100;              // MaxRecorderデフォルト
            int maxIndependenceEncoderDef = 64;    // MaxIndependenceEncoderデフォルト
            int maxIndependenceCameraDef = 256;    // MaxIndependenceCameraデフォルト
            int maxIndependenceDecoderDef = 10;    // MaxIndependenceDecoderデフォルト
            int maxIndependenceNetworkMicDef = 256;// MaxIndependenceNetworkMicデフォルト
            int maxCameraGroupDef = 2000;          // MaxCameraGroupデフォルト
            int maxFaceServerDef = 10;             // MaxFaceServerデフォルト
            int maxAlarmLinkageDef = 512;          // MaxAlarmLinkageデフォルト
            int maxExDeviceLinkageDef = 65535;     // MaxExDeviceLinkageデフォルト
            int maxCategoryDef = 10;               // MaxCategoryデフォルト
            int maxPOSDef = 1;                     // MaxPOSデフォルト

            // MaxRecorder is always forced to 100, whatever the base file says. The same override
            // applies to the encoder, camera, network mic and POS limits below. Only
            // constantsex.xml, read last, can change these values.
            string maxRecorderDefStr = maxRecorderDef.ToString();
            if (this._constants.ContainsKey("MaxRecorder"))
            {
                this._constants["MaxRecorder"] = maxRecorderDefStr;
            }
            else
            {
                this._constants.Add("MaxRecorder", maxRecorderDefStr);
            }

            string maxIndependenceEncoderDefStr = maxIndependenceEncoderDef.ToString();
            if (this._constants.ContainsKey("MaxIndependenceEncoder"))
            {
                this._constants["MaxIndependenceEncoder"] = maxIndependenceEncoderDefStr;
            }
            else
            {
                this._constants.Add("MaxIndependenceEncoder", maxIndependenceEncoderDefStr);
            }

            string maxIndependenceCameraDefStr = maxIndependenceCameraDef.ToString();
            if (this._constants.ContainsKey("MaxIndependenceCamera"))
            {
                this._constants["MaxIndependenceCamera"] = maxIndependenceCameraDefStr;
            }
            else
            {
                this._constants.Add("MaxIndependenceCamera", maxIndependenceCameraDefStr);
            }

            string maxIndependenceNetworkMicDefStr = maxIndependenceNetworkMicDef.ToString();
            if (this._constants.ContainsKey("MaxIndependenceNetworkMic"))
            {
                this._constants["MaxIndependenceNetworkMic"] = maxIndependenceNetworkMicDefStr;
            }
            else
            {
                this._constants.Add("MaxIndependenceNetworkMic", maxIndependenceNetworkMicDefStr);
            }

            // Unlike the forced limits, a file value is kept for the decoder limit when it parses
            // and lies within 1..100. Anything else, including 0 or text, falls back to 10.
            string maxIndependenceDecoderDefStr = maxIndependenceDecoderDef.ToString();
            if (this._constants.ContainsKey("MaxIndependenceDecoder"))
            {
                int nMaxDecoderNumber;
                if (int.TryParse(_constants["MaxIndependenceDecoder"], out nMaxDecoderNumber))
                {
                    if (nMaxDecoderNumber < 1 || nMaxDecoderNumber > 100)
                    {
                        _constants["MaxIndependenceDecoder"] = maxIndependenceDecoderDefStr;
                    }
                }
                else
                {
                    _constants["MaxIndependenceDecoder"] = maxIndependenceDecoderDefStr;
                }
            }
            else
            {
                this._constants.Add("MaxIndependenceDecoder", maxIndependenceDecoderDefStr);
            }

            string maxCameraGroupDefStr = maxCameraGroupDef.ToString();
            string groupSearch;
            // TryGetValue leaves null when the key is absent, and null never equals "1". So the
            // group limit is forced to 2000 only when GroupSearch is exactly "1". Otherwise
            // MaxCameraGroup is left as the file had it, and may be absent.
            this._constants.TryGetValue("GroupSearch", out groupSearch); // GroupSearchキーが無い場合はgroupSearchにnullが入る
            if (groupSearch == "1")
            {
                this._constants["MaxCameraGroup"] = maxCameraGroupDefStr;
            }

            // These limits only fill a gap. A value already present in the file is kept unchecked.
            string maxFaceServerDefStr = maxFaceServerDef.ToString();
            if (!this._constants.ContainsKey("MaxFaceServer"))
            {
                this._constants.Add("MaxFaceServer", maxFaceServerDefStr);
            }

            string maxAlarmLinkageDefStr = maxAlarmLinkageDef.ToString();
            if (!this._constants.ContainsKey("MaxAlarmLinkage"))
            {
                this._constants.Add("MaxAlarmLinkage", maxAlarmLinkageDefStr);
            }

            string maxExDeviceLinkageDefStr = maxExDeviceLinkageDef.ToString();
            if (!this._constants.ContainsKey("MaxExDeviceLinkage"))
            {
                this._constants.Add("MaxExDeviceLinkage", maxExDeviceLinkageDefStr);
            }

            string maxCategoryDefStr = maxCategoryDef.ToString();
            if (!this._constants.ContainsKey("MaxCategory"))
            {
                this._constants.Add("MaxCategory", maxCategoryDefStr);
            }

            string maxPOSDefStr = maxPOSDef.ToString();
            if (this._constants.ContainsKey("MaxPOS"))
            {
                this._constants["MaxPOS"] = maxPOSDefStr;
            }
            else
            {
                this._constants.Add("MaxPOS", maxPOSDefStr);
            }

            //CameraTitle.csv読み込み
            string equipmentUrl = "";
            int ch = 0;
            string title1= "";
            string title2 = "";
            try
            {
                // Each CSV line must have exactly four comma-separated fields: URL, channel, title
                // 1, title 2. Lines with another count are skipped, so a title containing a comma
                // drops its line.
                using (StreamReader csvFile = new StreamReader(_CameraTitlefileName))
                {
                    while (csvFile.EndOfStream == false)
                    {
                        string[] line = csvFile.ReadLine().Split(',');
                        if (line.Length == 4)
                        {
                            equipmentUrl = line[0];
                            // A channel that is not an integer throws. The empty catch below then
                            // abandons the rest of the file, but rows already stored stay.
                            ch = int.Parse(line[1]);
                            // Channel 0 is stored as channel 1, so a file using 0 and 1 for the
                            // same device keeps whichever row comes first.
                            if (ch == 0)
                            {
                                ch = 1;
                            }
                            title1 = line[2];
                            title2 = line[3];

                            if (!_cameraTitleList.ContainsKey(equipmentUrl))
                            {
                                Dictionary<int, CameraTitleInfo> chList = new Dictionary<int, CameraTitleInfo>();
                                _cameraTitleList.Add(equipmentUrl, chList);
                            }
                            // The first row for a URL and channel wins. Later duplicates are
                            // ignored, not merged.
                            if (!_cameraTitleList[equipmentUrl].ContainsKey(ch))
                            {
                                CameraTitleInfo info;
                                info.title1 = title1;
                                info.title2 = title2;
                                _cameraTitleList[equipmentUrl].Add(ch, info);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Must run after the defaults and overrides above, so values in constantsex.xml
            // replace them, including the forced limits. If constantsex.xml is absent, nothing
            // changes.
            LoadEx();
            return;
        }

        /// <summary>
        /// MasterXMLのXMLを読み出し、Dictionaryへ格納する。
        /// XMLの構造が不正だとExceptionが上がるので、上位へ上げること。
        /// </summary>
        public void LoadEx()
        {
            // The extension file is optional. Unlike constants.xml, its absence is not an error.
            if (!File.Exists(_fileNameEx))
            {
                return;
            }

            XmlDocument readerEx = new XmlDocument();

            //定義ファイルの読み込み
            readerEx.Load(ConstantManager._fileNameEx);
            // 定数定義 取り出し
            foreach (XmlElement elm in readerEx.GetElementsByTagName("constant"))
            {
                //属性：nameの値を取得
                string name = elm.GetAttribute("name");
                string value = elm.GetAttribute("value");

                // Entries here overwrite existing names, and a duplicate name inside this file
                // leaves the last one in effect.
                if (_constants.ContainsKey(name))
                {
                    _constants[name] = value;
                }
                else
                {
                    _constants.Add(name, value);
                }
            }
        }


        /// <summary>
        /// 指定のキーで値が取れるかを確認する。
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>値が存在する場合はTrue
        /// 値が存在しない場合はFalse</returns>
        public bool CheckKey(string key)
        {
            return _constants.ContainsKey(key);
        }

        /// <summary>
        /// 指定のキーで値を文字列として取得する
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>Xmlに記載されている値</returns>
        public string GetAsString(string key)
        {
            if (_constants.ContainsKey(key))
            {
                return _constants[key];
            }
            else
            {
                //指定したキーが見つからない場合は例外をあげる
                throw new System.ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }

        /// <summary>
        /// 指定のキーで値をIntとして取得する。
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>Xmlに記載されている値</returns>
        public int GetAsInt(string key)
        {
            string valueString = GetAsString(key);
            int value;
            if (int.TryParse(valueString, out value))
            {
                //Intへ変換できたら、その値を返す
                return value;
            }
            else
            {
                //Intへ変換できない場合は例外をあげる
                throw new System.ArgumentException("キー名:" + key + " 値:" + valueString + "はint型へ変換できない");
            }
        }

        /// <summary>
        /// 指定のキーで値をDateTimeとして取得する。
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>Xmlに記載されている値</returns>
        public DateTime GetAsDateTime(string key)
        {
            string valueString = GetAsString(key);
            DateTime value;
            if (DateTime.TryParse(valueString, out value))
            {
                //DateTimeへ変換できたら、その値を返す
                return value;                
            }
            else
            {
                //DateTimeへ変換できない場合は例外をあげる
                throw new System.ArgumentException("キー名:" + key + " 値:" + valueString + "はDateTime型へ変換できない");
            }
        }

        /// <summary>
        /// 指定のキーで値をTimeSpanとして取得する。
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>Xmlに記載されている値</returns>
        public TimeSpan GetAsTimeSpan(string key)
        {
            string valueString = GetAsString(key);
            TimeSpan value;
            if (TimeSpan.TryParse(valueString, out value))
            {
                //TimeSpanへ変換できたら、その値を返す
                return value;
            }
            else
            {
                //TimeSpanへ変換できない場合は例外をあげる
                throw new System.ArgumentException("キー名:" + key + " 値:" + valueString + "はTimeSpan型へ変換できない");
            }
        }

        /// <summary>
        /// 指定のキーで値をfloatとして取得する。
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>Xmlに記載されている値</returns>
        public float GetAsFloat(string key)
        {
            string valueString = GetAsString(key);
            float value;
            if (float.TryParse(valueString, out value))
            {
                //floatへ変換できたら、その値を返す
                return value;
            }
            else
            {
                //floatへ変換できない場合は例外をあげる
                throw new System.ArgumentException("キー名:" + key + " 値:" + valueString + "はfloat型へ変換できない");
            }
        }

        #region GetFileName
        /// <summary>
        /// Builds the full icon path as assembly folder + IconBmpDir + the file name stored under a
        /// per-type key. Every key used must exist in the constants, or GetAsString throws.
        /// </summary>
        public string GetFileNameOfCameraIconOnMapNew(int pantilttype, int state, int aiPrivacyGuard)
        {
            // Only the value 2 counts as on, and it is used directly as an offset into each
            // four-entry icon array. Any other value becomes 0, so the index can never pass 3.
            int i = aiPrivacyGuard;

            // aiPrivacyGuardが2以外はOFFに補正
            if (aiPrivacyGuard != 2)
            {
                i = 0;
            }

            // Only states 0, 1 and 2 are accepted. 2 returns the shared error icon before any type
            // lookup, so its index is never used with the per-type arrays.
            if (0 > state || 2 < state)
            {
                throw new System.ArgumentException("state不正:" + state);
            }
            // Accepts 1..20 plus the listed values outside that range (200, 201, 24, 25, 30, 31,
            // 32). A value that passes but has no branch below, such as 1 (PanTiltOk) or 17 in
            // range gaps like 3 or 7, falls through to the domecam01 icons.
            if ((1 > pantilttype || 20 < pantilttype) &&
                !(200 == pantilttype || 
                201 == pantilttype || 
                PanTiltType.Dome11 == (PanTiltType)pantilttype ||
                PanTiltType.AeroPTZ == (PanTiltType)pantilttype ||
                PanTiltType.Dome12_FIX == (PanTiltType)pantilttype ||
                PanTiltType.Dome12_PTZ == (PanTiltType)pantilttype ||
                PanTiltType.Dome13 == (PanTiltType)pantilttype))
                {
                throw new System.ArgumentException("pantilttype不正:" + pantilttype);
            }

            if (state == 2)
            {
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString("ErrorIcon");
            }
            if (pantilttype == (int)PanTiltType.Dome2)
            {
                string[] kindOfIcon = { "domecam02IconNormal", "domecam02IconAlarm", "domecam02IconNormalAipg", "domecam02IconAlarmAipg" };
                // The array index is state plus the corrected flag. State 0 gives Normal and state
                // 1 gives Alarm. With the flag at 2, state 0 gives index 2 (NormalAipg) and state
                // 1 gives index 3 (AlarmAipg). State 2 has already returned, so the index stays
                // within 0..3.
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome3)
            {
                string[] kindOfIcon = { "domecam03IconNormal", "domecam03IconAlarm", "domecam03IconNormalAipg", "domecam03IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome4)
            {
                string[] kindOfIcon = { "domecam04IconNormal", "domecam04IconAlarm", "domecam04IconNormalAipg", "domecam04IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome5)
            {
                string[] kindOfIcon = { "domecam05IconNormal", "domecam05IconAlarm", "domecam05IconNormalAipg", "domecam05IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome6)
            {
                string[] kindOfIcon = { "domecam06IconNormal", "domecam06IconAlarm", "domecam06IconNormalAipg", "domecam06IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome7)
            {
                string[] kindOfIcon = { "domecam07IconNormal", "domecam07IconAlarm", "domecam07IconNormalAipg", "domecam07IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome8)
            {
                string[] kindOfIcon = { "domecam08IconNormal", "domecam08IconAlarm", "domecam08IconNormalAipg", "domecam08IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome9)
            {
                string[] kindOfIcon = { "domecam09IconNormal", "domecam09IconAlarm", "domecam09IconNormalAipg", "domecam09IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome10)
            {
                string[] kindOfIcon = { "domecam10IconNormal", "domecam10IconAlarm", "domecam10IconNormalAipg", "domecam10IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome11)
            {
                string[] kindOfIcon = { "domecam11IconNormal", "domecam11IconAlarm", "domecam11IconNormalAipg", "domecam11IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome12_FIX)
            {
                string[] kindOfIcon = { "domecam12FixIconNormal", "domecam12FixIconAlarm", "domecam12FixIconNormalAipg", "domecam12FixIconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome12_PTZ)
            {
                string[] kindOfIcon = { "domecam12PtzIconNormal", "domecam12PtzIconAlarm", "domecam12PtzIconNormalAipg", "domecam12PtzIconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Dome13)
            {
                string[] kindOfIcon = { "domecam13IconNormal", "domecam13IconAlarm", "domecam13IconNormalAipg", "domecam13IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Fixed)
            {
                string[] kindOfIcon = { "boxcam01IconNormal", "boxcam01IconAlarm", "boxcam01IconNormalAipg", "boxcam01IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Box2)
            {
                string[] kindOfIcon = { "boxcam02IconNormal", "boxcam02IconAlarm", "boxcam02IconNormalAipg", "boxcam02IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Box3)
            {
                string[] kindOfIcon = { "boxcam03IconNormal", "boxcam03IconAlarm", "boxcam03IconNormalAipg", "boxcam03IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.Box4)
            {
                string[] kindOfIcon = { "boxcam04IconNormal", "boxcam04IconAlarm", "boxcam04IconNormalAipg", "boxcam04IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.FishEye1)
            {
                string[] kindOfIcon = { "fisheyecam01IconNormal", "fisheyecam01IconAlarm", "fisheyecam01IconNormalAipg", "fisheyecam01IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.AeroPTZ)
            {
                string[] kindOfIcon = { "aeroptzcamIconNormal", "aeroptzcamIconAlarm", "aeroptzcamIconNormalAipg", "aeroptzcamIconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.FishEye2)
            {
                string[] kindOfIcon = { "fisheyecam02IconNormal", "fisheyecam02IconAlarm", "fisheyecam02IconNormalAipg", "fisheyecam02IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }
            if (pantilttype == (int)PanTiltType.FishEye3)
            {
                string[] kindOfIcon = { "fisheyecam03IconNormal", "fisheyecam03IconAlarm", "fisheyecam03IconNormalAipg", "fisheyecam03IconAlarmAipg" };
                return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIcon[state + i]);
            }

            // Fallback for every accepted type without its own branch, including PanTiltOk.
            string[] kindOfIconDefault = { "domecam01IconNormal", "domecam01IconAlarm", "domecam01IconNormalAipg", "domecam01IconAlarmAipg" };
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString(kindOfIconDefault[state + i]);
        }
        #endregion

        public string GetFileNameOfMapIconOnMap()
        {
            return GetAssemblyPath() + this.GetAsString("IconBmpDir") + this.GetAsString("MapIcon");
        }

        public string GetFileNameOfMainFormSplash(int type)
        {
            string fielname = "";
            string filepath = "";
            // Types 6 and above throw. Zero and negative values reach default and yield an empty
            // path instead of an exception.
            if (6 <= type)
            {
                throw new System.ArgumentException("type不正:" + type);
            }
            switch (type)
            {
                case 1:
                    // Demo artwork is chosen when DemoLicenceLogoVisible is absent or equal to 1.
                    // Only an explicit other value switches to the normal image. A non-integer
                    // value throws.
                    if(!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("MainFormSplashDemo");
                    }
                    else
                    {
                        fielname = this.GetAsString("MainFormSplash");
                    }
                    break;
                case 2:
                    if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("MainFormSplashDemoOption");
                    }
                    else
                    {
                        fielname = this.GetAsString("MainFormSplash");
                    }
                    break;
                case 3:
                    fielname = this.GetAsString("MainFormSplash");
                    break;
                case 4:
                    if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("MainFormASR500SplashDemoOption");
                    }
                    else
                    {
                        fielname = this.GetAsString("MainFormASR500Splash");
                    }
                    break;
                case 5:
                    fielname = this.GetAsString("MainFormASR500Splash");
                    break;
                default:
                    fielname = "";
                    break;
            }

            // An empty name means no image for this type, and the caller gets an empty string
            // instead of a directory path.
            if (fielname == "")
            {
                filepath = "";
            }
            else
            {
                filepath = GetAssemblyPath() + this.GetAsString("IconBmpDir") + fielname;
            }
            return filepath;
        }

        public string GetFileNameOfMainFormTitle(int type,int logo)
        {
            string fielname = "";
            string filepath = "";
            if (6 <= type)
            {
                throw new System.ArgumentException("type不正:" + type);
            }
            if (logo == 1)
            {
                switch (type)
                {
                    case 1:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormTitleDemoLogo");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormTitleLogo");
                        }
                        break;
                    case 2:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormTitleDemoOptionLogo");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormTitleLogo");
                        }
                        break;
                    case 3:
                        fielname = this.GetAsString("MainFormTitleLogo");
                        break;
                    case 4:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormASR500TitleDemoOptionLogo");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormASR500TitleLogo");
                        }
                        break;
                    case 5:
                        fielname = this.GetAsString("MainFormASR500TitleLogo");
                        break;
                    default:
                        fielname = "";
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case 1:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormTitleDemo");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormTitle");
                        }
                        break;
                    case 2:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormTitleDemoOption");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormTitle");
                        }
                        break;
                    case 3:
                        fielname = this.GetAsString("MainFormTitle");
                        break;
                    case 4:
                        if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                        {
                            fielname = this.GetAsString("MainFormASR500TitleDemoOption");
                        }
                        else
                        {
                            fielname = this.GetAsString("MainFormASR500Title");
                        }
                        break;
                    case 5:
                        fielname = this.GetAsString("MainFormASR500Title");
                        break;
                    default:
                        fielname = "";
                        break;
                }
            }

            if (fielname == "")
            {
                filepath = "";
            }
            else
            {
                filepath = GetAssemblyPath() + this.GetAsString("IconBmpDir") + fielname;
            }
            return filepath;
        }

        /// <summary>
        /// 設定画面タイトル文取得
        /// </summary>
        /// <param name="type">種別</param>
        /// <returns></returns>
        public string GetFileNameOfSetupFormTitle(int type)
        {
            string fielname = "";
            string filepath = "";

            if (6 <= type)
            {
                throw new System.ArgumentException("type不正:" + type);
            }

            switch (type)
            {
                case 1:
                    if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("SetupFormTitleDemo");
                    }
                    else
                    {
                        fielname = this.GetAsString("SetupFormTitle");
                    }
                    break;
                case 2:
                    if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("SetupFormTitleDemoOption");
                    }
                    else
                    {
                        fielname = this.GetAsString("SetupFormTitle");
                    }
                    break;
                case 3:
                    fielname = this.GetAsString("SetupFormTitle");
                    break;
                case 4:
                    if (!CheckKey("DemoLicenceLogoVisible") || Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                    {
                        fielname = this.GetAsString("SetupFormASR500TitleDemoOption");
                    }
                    else
                    {
                        fielname = this.GetAsString("SetupFormASR500Title");
                    }
                    break;
                case 5:
                    fielname = this.GetAsString("SetupFormASR500Title");
                    break;
                default:
                    fielname = "";
                    break;
            }

            if (fielname == "")
            {
                filepath = "";
            }
            else
            {
                filepath = GetAssemblyPath() + this.GetAsString("IconBmpDir") + fielname;
            }
            return filepath;
        }

        /// <summary>
        /// FMフォームタイトル文取得
        /// </summary>
        /// <param name="type">種別</param>
        /// <returns></returns>
        public string GetFileNameOfFMFormTitle(int type, int logo)
        {
            string fielname = "";
            string filepath = "";

            if (6 <= type)
            {
                throw new System.ArgumentException("type不正:" + type);
            }
            // Only type 3 has an FM form title. Types 1, 2, 4 and 5 return an empty path without
            // error.
            if (logo == 1)
            {
                switch (type)
                {
                    case 3:
                        fielname = this.GetAsString("FMFormTitleLogo");
                        break;
                    default:
                        fielname = "";
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case 3:
                        fielname = this.GetAsString("FMFormTitle");
                        break;
                    default:
                        fielname = "";
                        break;
                }
            }

            if (fielname == "")
            {
                filepath = "";
            }
            else
            {
                filepath = GetAssemblyPath() + this.GetAsString("IconBmpDir") + fielname;
            }
            return filepath;
        }

        #region ChangeMaxAlarmLog
        public void ChangeMaxAlarmLog()
        {
            // Only fills in the limits when at least one of them is missing. If both keys come
            // from the XML files, those values stand and the option list is not consulted.
            if (_constants.ContainsKey(MaxAlarmLogKey) == false
                || _constants.ContainsKey(AfterDelAlarmLogKey) == false)
            {
                // Both keys are dropped and re-added as a pair, so a file that supplies only one
                // of them never keeps a mismatched limit next to a default. Remove on a missing
                // key simply returns false, so no check is needed first.
                _constants.Remove(MaxAlarmLogKey);
                _constants.Remove(AfterDelAlarmLogKey);
                // Any one of the two Reporting options, or the constant Reporting equal to 1,
                // selects the larger pair: 60600 kept on disk and 60000 after deletion, against
                // 30300 and 30000 otherwise. GetAsInt throws if the Reporting key is absent or not
                // an integer, but it is only reached when neither option is in the list.
                if ((_optionList.Contains(LicenceKeyManage.OptionFunction.Reporting)
                    || _optionList.Contains(LicenceKeyManage.OptionFunction.Reporting2)
                    || Instance.GetAsInt("Reporting") == 1))
                {
                    _constants.Add(MaxAlarmLogKey, maxAlarmLogReporting);
                    _constants.Add(AfterDelAlarmLogKey, afterDelAlarmLogReporting);
                }
                else
                {
                    _constants.Add(MaxAlarmLogKey, maxAlarmLog);
                    _constants.Add(AfterDelAlarmLogKey, afterDelAlarmLog);
                }
            }
        }
        #endregion //ChangeMaxAlarmLog


        #region 取得　アセンブリ
        /// <summary>
        /// アセンブリの場所を返す
        /// </summary>
        public static String GetAssemblyPath()
        {
            // アセンブリの場所取得
            string path = Assembly.GetExecutingAssembly().Location;

            // ファイル名取り除く
            int pos1 = path.LastIndexOfAny(new[] { '\\', '/' }); // Mono on Linux: the path's separator is '/'
            // Cuts the path at the last backslash, leaving the folder without a trailing
            // separator. That is why every caller adds its own leading backslash.
            path = path.Substring(0, pos1);

            return path;
        }
        #endregion

        #region 取得　アセンブリ
        /// <summary>
        /// アプリケーションで使用するXMLのパス名
        /// </summary>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + "\\aplxml";
        }

        /// <summary>
        /// ユーザにより変更があったXMLのパス名
        /// </summary>
        public static string GetUserXmlPath()
        {
            return GetAssemblyPath() + "\\usrxml";
        }

        /// <summary>
        /// バックアップファイルを格納するディレクトリのパス名
        /// </summary>
        public static string GetBackupPath()
        {
            return GetAssemblyPath() + "\\backup";
        }

        /// <summary>
        /// CameraTitle.csvファイルを格納するディレクトリのパス名
        /// </summary>
        public static string GetCameraTitlePath()
        {
            return GetAssemblyPath() + "\\aplxml";
        }

        /// <summary>
        /// cameraTitleを返す
        /// </summary>
        /// <param name="equipmentUrl">機器のURL</param>
        /// <param name="ch">カメラのID</param>
        /// <param name="titleIdx">1 or 2　1の場合は１行目</param>
        public string GetCameraTitle(string equipmentUrl,int ch,int titleIdx)
        {
            string title = "";
            if(_cameraTitleList.ContainsKey(equipmentUrl))
            {
                Dictionary<int, CameraTitleInfo> chList = _cameraTitleList[equipmentUrl];
                if (chList.ContainsKey(ch))
                {
                    CameraTitleInfo info = chList[ch];
                    // Unknown URL, unknown channel, or an index other than 1 or 2 all give an
                    // empty string, never an exception. Pass 1 for channel 0, since loading stored
                    // it as 1.
                    switch (titleIdx)
                    {
                        case 1:
                            title = info.title1;
                            break;
                        case 2:
                            title = info.title2;
                            break;
                        default:
                            title = "";
                            break;
                    }
                }

            }
            return title;

        }
        #endregion



        #region OSバージョン情報管理
        /// <summary>
        /// Reads the Version property of the last Win32_OperatingSystem instance returned. A value
        /// like "10.0.19045" splits into three parts and is stored as 10, 0, 19045.
        /// </summary>
        private void GetOSVersion()
        {
            int[] osInfomation = new int[3];
            // Mono has no WMI (NotImplementedException): there the host's version stands for Win32_OperatingSystem.Version.
            if (Type.GetType("Mono.Runtime") != null) { Version v = Environment.OSVersion.Version; _osVersion = new[] { v.Major, v.Minor, v.Build }; return; }
            ManagementClass managementClass = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
            try
            {
                string[] strVersion = new string[] { "0", "0", "0", "0" };
                foreach (ManagementObject managementObject in managementObjectCollection)
                {
                    if (null != managementObject["Version"])
                    {
                        strVersion = managementObject["Version"].ToString().Split('.');
                    }
                }
                // A version without exactly three parts leaves all three numbers at 0, so every
                // check against it reports the required version as higher.
                if (3 == strVersion.Length)
                {
                    int i = 0;
                    foreach (string strVer in strVersion)
                    {
                        osInfomation[i] = int.Parse(strVer);
                        i++;
                        if (3 <= i)
                        {
                            break;
                        }
                    }
                }

                _osVersion = osInfomation;
            }
            finally
            {
                // The WMI objects are released even if a version part fails to parse. In that case
                // the exception still escapes the constructor.
                managementObjectCollection.Dispose();
                managementClass.Dispose();
            }
        }

        /// <summary>
        /// Returns 0 when the required version is higher than this OS, 1 when equal, 2 when lower,
        /// and -1 when the argument does not have three parts. For example, "6.2.9200" against
        /// 10.0.19045 gives 2 at the first part. Non-numeric parts throw.
        /// </summary>
        public int CheckOSVersion(string osVersion)
        {
            string[] checkVersion = osVersion.Split('.');
            int[] checkOsVersion = new int[3];
            if (3 == checkVersion.Length)
            {
                int i = 0;
                foreach (string strCheckVer in checkVersion)
                {
                    checkOsVersion[i] = int.Parse(strCheckVer);
                    i++;
                    if (3 <= i)
                    {
                        break;
                    }
                }
            }
            else
            {
                //不正な値
                return -1;
            }

            //一応3回比較するようにしてやる.
            for (int i = 0; i < 3; i++)
            {
                // Parts are compared in order and the first difference decides, so 6.3.0 against
                // 6.2.9600 returns 0 without looking at the build.
                if (checkOsVersion[i] > _osVersion[i])
                {
                    return 0;
                }
                else if (checkOsVersion[i] == _osVersion[i])
                {
                    if (2 == i)
                    {
                        return 1;
                    }
                    continue;
                }
                else if (checkOsVersion[i] < _osVersion[i])
                {
                    return 2;
                }
            }
            //一応最後は空でいいでしょう.
            return -1;
        }
        #endregion

        #region 物理メモリーサイズ確認
        /// <summary>
        /// Total physical memory in bytes, read once at construction.
        /// </summary>
        private void GetTotalVisibleMemorySize()
        {
            ComputerInfo computerInfo = new ComputerInfo();

            _totalVisibleMemorySize = computerInfo.TotalPhysicalMemory;
        }

        /// <summary>
        /// Same result codes as CheckOSVersion: 0 means the required size exceeds installed memory,
        /// 1 means equal, and 2 means below it. The argument is in bytes and must parse as an
        /// unsigned integer, or Parse throws.
        /// </summary>
        public int CheckTotalVisibleMemorySize(string totalVisibleMemorySize)
        {
            ulong checkTotalVisibleMemorySize = ulong.Parse(totalVisibleMemorySize);
            if (checkTotalVisibleMemorySize > _totalVisibleMemorySize)
            {
                return 0;
            }
            else if (checkTotalVisibleMemorySize == _totalVisibleMemorySize)
            {
                return 1;
            }
            else if (checkTotalVisibleMemorySize < _totalVisibleMemorySize)
            {
                return 2;
            }

            //一応最後は空でいいでしょう.
            return -1;
        }

        #endregion
        #endregion メソッド領域
    }
}
