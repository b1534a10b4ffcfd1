/*
 * Reads FishEyeCamera.xml from the aplxml folder beside the framework assembly and answers
 * questions about camera catalog names: mic linkage, dewarp support, restricted pan-tilt-zoom
 * control, named constants, and membership in two fixed model groups. Instance creates the single
 * manager under a lock, and its constructor calls Load, which resets and refills the collections
 * from the XML. Every query after that reads only those collections or lists fixed in code. Most
 * camera checks match by substring: a query name matches a configured entry when it contains that
 * entry. Two small holder classes each carry a catalog name and an integer type, one for the
 * camera list and one for the mic-linkage list.
 */
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// -------------------------------------------------------------
    /// <summary>
    ///     魚眼カメラ情報クラス</summary>
    /// -------------------------------------------------------------
    public class FishEyeCameraInfomation
    {
        private string _dispCatalog;
        private int _type;

        ///  -----------------------------------------------------------
        /// <summary>
        ///     魚眼カメラのディスプレイカタログ名</summary>
        /// <value>
        ///     ディスプレイカタログ名</value>
        ///  -----------------------------------------------------------
        public string DispCatalog
        {
            get { return _dispCatalog; }
            set { _dispCatalog = value; }
        }

        ///  -----------------------------------------------------------
        /// <summary>
        ///     魚眼カメラのタイプ</summary>
        /// <value>
        ///     タイプ</value>
        ///  -----------------------------------------------------------
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }

        ///  -----------------------------------------------------------
        /// <summary>
        ///     コンストラクタ</summary>
        /// <param name="dispCatalogName">
        ///     ディスプレイカタログ名</param>
        /// <param name="type">
        ///     タイプ</param>
        ///  -----------------------------------------------------------
        public FishEyeCameraInfomation(string dispCatalogName, int type)
        {
            _dispCatalog = dispCatalogName;
            _type = type;
        }
    }

    /// -------------------------------------------------------------
    /// <summary>
    ///     魚眼カメラマイク連動情報クラス</summary>
    /// -------------------------------------------------------------
    public class FishEyeCameraMicLinkageInformation
    {
        private string _dispCatalog;
        private int _type;

        ///  -----------------------------------------------------------
        /// <summary>
        ///     魚眼カメラのディスプレイカタログ名</summary>
        /// <value>
        ///     ディスプレイカタログ名</value>
        ///  -----------------------------------------------------------
        public string DispCatalog
        {
            get { return _dispCatalog; }
            set { _dispCatalog = value; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     魚眼カメラのタイプ</summary>
        /// <value>
        ///     タイプ</value>
        ///  -----------------------------------------------------------
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     コンストラクタ</summary>
        /// <param name="dispCatalogName">
        ///     ディスプレイカタログ名</param>
        /// <param name="type">
        ///     タイプ</param>
        ///  -----------------------------------------------------------
        public FishEyeCameraMicLinkageInformation(string dispCatalogName, int type)
        {
            _dispCatalog = dispCatalogName;
            _type = type;
        }
    }
    /// -------------------------------------------------------------
    /// <summary>
    ///     魚眼・全周カメラ管理クラス</summary>
    /// -------------------------------------------------------------
    public class FishEyeCameraManager
    {
        #region メンバ宣言

        private static object _syncRoot = new object();
        /// <summary>
        /// Computed at type initialisation, but XmlPathName can replace it. Load reads it on each
        /// call, so a path set before the first Instance read, or before calling Load again,
        /// decides which file is read.
        /// </summary>
        private static string _fileName = (GetApplicationXmlPath() + @"\FishEyeCamera.xml");
        private System.Xml.XmlDocument _reader;
        private List<string> _singlePTZRestrictedCameraList = new List<string>();
        /// <summary>
        /// Name-to-value pairs from constant elements, read by CheckKey and the GetAs methods.
        /// </summary>
        private Dictionary<string, string> _constants;
        /// <summary>
        /// Catalog names from DewarpEnableCamera elements, matched by CheckDewarpEnableCamera.
        /// </summary>
        private List<string> _dewarpEnableCameraList;

        #endregion

        #region Singletonパターンによる作成

        private static FishEyeCameraManager _instance;
        /// <summary>
        /// The camera list, the default mic-linkage type and the mic-linkage list are static, so
        /// they belong to the type rather than the instance. Each Load call replaces them.
        /// </summary>
        private static List<FishEyeCameraInfomation> _fCamList;
        private static int _defMicLink;
        private static List<FishEyeCameraMicLinkageInformation> _fCamMicLinkList;
        ///  -----------------------------------------------------------
        /// <summary>
        ///     FishEyeCameraManager</summary>
        /// <value>
        ///     FishEyeCameraManager</value>
        ///  -----------------------------------------------------------
        public static FishEyeCameraManager Instance
        {
            get
            {
                // Double-checked: the unlocked test skips the lock once the manager exists, and
                // the test inside the lock stops two threads that both saw null from each building
                // one. If the constructor throws, _instance stays null and the next read retries.
                if(_instance == null)
                {
                    lock(_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new FishEyeCameraManager();
                        }
                    }
                }
                return _instance;
            }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     XMLファイルパス</summary>
        /// <value>
        ///     XMLファイルパス</value>
        ///  -----------------------------------------------------------
        public static string XmlPathName
        {
            // Setting the path does not reload anything; call Load afterwards, or set it before
            // the first Instance read.
            set { _fileName = value; }
            get { return _fileName; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     FishEyeInfoList</summary>
        /// <value>
        ///     List[FishEyeCameraInfomation]</value>
        ///  -----------------------------------------------------------
        public List<FishEyeCameraInfomation> FishEyeInfoList
        {
            get { return _fCamList; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     DefaultMicLink</summary>
        /// <value>
        ///     タイプ</value>
        ///  -----------------------------------------------------------
        public int DefaultMicLinkage
        {
            // Stays 1 unless the file has a DefaultMicLinkage element. Any non-zero value makes
            // cameras without a matching MicLinkageInfo entry count as linked.
            get { return _defMicLink; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     MicLinkageInfoList</summary>
        /// <value>
        ///     魚眼カメラマイク連動情報クラス</value>
        ///  -----------------------------------------------------------
        public List<FishEyeCameraMicLinkageInformation> MicLinkageInfoList
        {
            get { return _fCamMicLinkList; }
        }
        ///  -----------------------------------------------------------
        /// <summary>
        ///     マイク連動があるなら取得する</summary>
        /// <param name="dispCatalogName">
        ///     DispCatalogName</param>
        /// <returns>
        ///     True - マイク連動設定あり</returns>
        ///  -----------------------------------------------------------
        public bool IsMicLinkableCamera(string dispCatalogName)
        {
            // The result starts from the default. Only the first MicLinkageInfo entry whose name
            // is contained in dispCatalogName can override it: a non-zero type gives true, zero
            // gives false, and later matches are ignored. For example, with entries A (type 0)
            // then AB (type 1), a name containing AB also contains A, so it returns false.
            bool isMicLink = false;
            /* switch文禁止の為以下の処理内にはswitch文を使用しない */
            if(Instance.DefaultMicLinkage != 0)
            {
                isMicLink = true;
            }
            foreach (var info in Instance.MicLinkageInfoList)
            {
                // An entry whose DispCatalogName is empty matches every name, since any string
                // contains the empty string. A null dispCatalogName throws here as soon as the
                // list has an entry.
                if(dispCatalogName.Contains(info.DispCatalog))
                {
                    if(info.Type != 0)
                    {
                        isMicLink = true;
                        break;
                    }
                    else
                    {
                        isMicLink = false;
                        break;
                    }
                }
            }
            return isMicLink;
        }

        public bool Is5mFisheyeCamera(string dispCatalogName)
        {
            // True when the name contains any listed entry as a substring, so text around the
            // entry still matches, and so does a longer entry that shares a shorter one's stem.
            // This list is fixed in code, not read from the XML.
            var fisheyeCameras = new List<string>() { "S4150", "S4550", "S4550L", "S4550LM", "S4151", "S4551", "S4551L" };
            return fisheyeCameras.Where(data => dispCatalogName.Contains(data)).Count() > 0;
        }

        public bool Is9mXSeriesFisheyeCamera(string dispCatalogName)
        {
            // The same substring test against a second fixed list; a name matching no entry gives
            // false.
            var fisheyeCameras = new List<string>() { "X4171", "X4170", "X4571", "X4571L", "X4571LM", "X4172", "X4173", "X4573", "X4573L" };
            return fisheyeCameras.Where(data => dispCatalogName.Contains(data)).Count() > 0;
        }

        /// -------------------------------------------------------------
        /// <summary>
        /// 一部のパン・チルト・ズーム制御を禁止するカメラであれば取得する
        /// </summary>
        /// <param name="dispCatalogName">DispCatalogName</param>
        /// <returns>True - 制御禁止対象カメラ</returns>
        public bool IsSinglePTZRestrictedCamera(string dispCatalogName)
        {
            // True if any configured restricted name is a substring of dispCatalogName; an empty
            // list gives false.
            return _singlePTZRestrictedCameraList.Any(name => dispCatalogName.Contains(name));
        }

        #endregion

        #region コンストラクタ

        ///  -----------------------------------------------------------
        /// <summary>
        ///     魚眼・全周カメラ管理クラスコンストラクタ</summary>
        ///  -----------------------------------------------------------
        private FishEyeCameraManager()
        {
            Load();
        }

        #endregion

        #region メソッド
        ///  -----------------------------------------------------------
        /// <summary>
        ///     XMLデータの読み込み</summary>
        ///  -----------------------------------------------------------
        public void Load()
        {
            // The collections created here are replaced, and _defMicLink is reset to 1, before the
            // file is read. If reading then fails, they are left empty rather than holding data
            // from an earlier load.
            _reader = new System.Xml.XmlDocument();
            _fCamList = new List<FishEyeCameraInfomation>();
            _defMicLink = 1;
            _fCamMicLinkList = new List<FishEyeCameraMicLinkageInformation>();
            _constants = new Dictionary<string, string>();
            _dewarpEnableCameraList = new List<string>();
            _reader.Load(_fileName);

            // Elements are taken from a clone; _reader keeps the loaded original.
            var xmlDoc = (System.Xml.XmlDocument)_reader.Clone();

            //魚眼カメラ情報の読み込み
            var nodeList = xmlDoc.GetElementsByTagName("FishEyeCameraInfo");
            // GetElementsByTagName finds matching elements at any depth and is case-sensitive.
            // int.Parse throws FormatException for a missing or non-numeric Type, which aborts the
            // rest of the load.
            for (int i = 0; i < nodeList.Count; i++)
            {
                //該当ノードの取得
                var elem = (System.Xml.XmlElement)nodeList.Item(i);

                //魚眼カメラ情報の作成
                var infomation
                    = new FishEyeCameraInfomation(
                        elem.GetAttribute("DispCatalogName"),
                        int.Parse(elem.GetAttribute("Type"))
                    );
                //魚眼カメラ情報の設定
                _fCamList.Add(infomation);
            }
            //デフォルトマイク連動情報の読み込み
            nodeList = xmlDoc.GetElementsByTagName("DefaultMicLinkage");
            // Each DefaultMicLinkage element overwrites the one before, so with several elements
            // the last in document order wins. With none, the 1 set above stays.
            for (int i = 0; i < nodeList.Count; i++)
            {
                //デフォルトマイク連動情報の設定
                _defMicLink = int.Parse(((System.Xml.XmlElement)(nodeList.Item(i))).GetAttribute("Type"));
            }
            //魚眼カメラマイク連動情報の読み込み
            nodeList = xmlDoc.GetElementsByTagName("MicLinkageInfo");
            // Entries keep document order, which decides precedence in IsMicLinkableCamera when
            // several names match.
            for (int i = 0; i < nodeList.Count; i++)
            {
                //該当ノードの取得
                var elem = (System.Xml.XmlElement)nodeList.Item(i);

                //魚眼カメラマイク連動情報の作成
                var infomation
                    = new FishEyeCameraMicLinkageInformation(
                        elem.GetAttribute("DispCatalogName"),
                        int.Parse(elem.GetAttribute("Type"))
                    );
                //魚眼カメラマイク連動情報の設定
                _fCamMicLinkList.Add(infomation);
            }

            // 定数の読み込み
            nodeList = xmlDoc.GetElementsByTagName("constant");
            // The tag name is the lowercase constant. Add throws ArgumentException on a repeated
            // name, and a missing value attribute stores an empty string.
            for (int i = 0; i < nodeList.Count; i++)
            {
                System.Xml.XmlElement elem = (System.Xml.XmlElement)nodeList.Item(i);
                string name = elem.GetAttribute("name");
                string value = elem.GetAttribute("value");
                _constants.Add(name, value);
            }
            //歪補正制御対象カメラの読み込み
            nodeList = xmlDoc.GetElementsByTagName("DewarpEnableCamera");
            // A missing DispCatalogName attribute adds an empty string, which
            // CheckDewarpEnableCamera then matches against every key.
            for (var i = 0; i < nodeList.Count; i++)
            {
                var dewarpCameraName = ((System.Xml.XmlElement)nodeList.Item(i)).GetAttribute("DispCatalogName");
                _dewarpEnableCameraList.Add(dewarpCameraName);
            }

            // 一部の操作を禁止する設定にてカタログ名を読み込む
            foreach (XmlElement sprc in xmlDoc.GetElementsByTagName("SinglePTZRestrictedCamera"))
            {
                _singlePTZRestrictedCameraList.Add(sprc.GetAttribute("DispCatalogName"));
            }
        }

        #endregion

        #region 定数取得メソッド
        /// <summary>
        /// キー有無確認
        /// </summary>
        public bool CheckKey(string key)
        {
            // True only for exact, case-sensitive names read from constant elements. Calling it
            // first lets callers avoid the exception GetAsString throws.
            return _constants.ContainsKey(key);
        }
        /// <summary>
        /// 文字列取得
        /// </summary>
        public string GetAsString(string key)
        {
            // An unknown key throws ArgumentException rather than returning null.
            if (_constants.ContainsKey(key))
            {
                return _constants[key];
            }
            else
            {
                throw new System.ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }
        /// <summary>
        /// 整数取得
        /// </summary>
        public int GetAsInt(string key)
        {
            // A missing key throws from GetAsString. A present value must parse as an int: 42
            // gives 42, while 4.2 throws ArgumentException.
            string s = GetAsString(key);
            int i;
            if (int.TryParse(s, out i))
            {
                return i;
            }
            else
            {
                throw new System.ArgumentException("キー名:" + key + " 値:" + s + "はint型へ変換できない");
            }
        }
        /// <summary>
        /// 実数取得
        /// </summary>
        public float GetAsFloat(string key)
        {
            string s = GetAsString(key);
            float f;
            // float.TryParse uses the current culture, so a value such as 1.5 fails where the
            // decimal separator is a comma, and the method throws ArgumentException.
            if (float.TryParse(s, out f))
            {
                return f;
            }
            else
            {
                throw new System.ArgumentException("キー名:" + key + " 値:" + s + "はfloat型へ変換できない");
            }
        }
        /// <summary>
        /// 歪補正制御対象カメラ（真）取得
        /// </summary>
        public bool CheckDewarpEnableCamera(string key)
        {
            // Becomes true at the first configured name contained in key, and stays false for an
            // empty list. key must not be null when the list has entries.
            var result = false;

            foreach (var dewarpCameraName in _dewarpEnableCameraList)
            {
                if (key.Contains(dewarpCameraName))
                {
                    result = true;
                    break;
                }
            }

            return result;
        }
        #endregion

        #region ユーティリティ
        ///  -----------------------------------------------------------
        /// <summary>
        /// FwのDLLがあるディレクトリのパスを返す。    
        /// </summary>
        ///  -----------------------------------------------------------
        public static string GetAssemblyPath()
        {
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            // Cut at the host's separator: under Mono on Linux the path holds no backslash.
            int lastSplit = assemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Keeps the text before the last separator, e.g. C:\app\Fw.dll gives C:\app.
            return assemblyPath.Substring(0, lastSplit);
        }
        ///  -----------------------------------------------------------
        /// <summary>
        /// Smart-A XMLファイルのあるディレクトリのパスを返す。    
        ///  （FwのDLLがあるディレクトリ配下のaplxml）
        /// </summary>
        ///  -----------------------------------------------------------
        public static string GetApplicationXmlPath()
        {
            // Adds the folder with a literal backslash; _fileName appends the file name the same
            // way.
            return GetAssemblyPath() + @"\aplxml";
        }
        #endregion

    }
}
