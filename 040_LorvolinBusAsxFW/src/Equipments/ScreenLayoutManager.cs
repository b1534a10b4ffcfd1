/*
 * Reads name and value pairs from ScreenLayout.xml in the aplxml folder beside the framework
 * assembly and looks values up by name. Instance builds the single manager under a lock. Its
 * constructor calls Load, which replaces the list and fills it from every constant element, and
 * GetAsStringList then searches that list. The file path sits in a static field set at type
 * initialisation, which XmlPathName can replace before a load. ScreenInformation holds one name
 * and value pair.
 */
using System.Reflection;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// -------------------------------------------------------------
    /// <summary>
    ///     画面レイアウト情報クラス</summary>
    /// -------------------------------------------------------------
    public class ScreenInformation
    {
        private string _name;
        private string _value;

        ///  -----------------------------------------------------------
        /// <summary>
        ///     画面レイアウト情報名称</summary>
        /// <value>
        ///     名称</value>
        ///  -----------------------------------------------------------
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        ///  -----------------------------------------------------------
        /// <summary>
        ///     画面レイアウト情報値</summary>
        /// <value>
        ///     値</value>
        ///  -----------------------------------------------------------
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        ///  -----------------------------------------------------------
        /// <summary>
        ///     コンストラクタ</summary>
        /// <param name="name">
        ///     名称</param>
        /// <param name="value">
        ///     値</param>
        ///  -----------------------------------------------------------
        public ScreenInformation(string name, string value)
        {
            _name = name;
            _value = value;
        }
    }

    /// -------------------------------------------------------------
    /// <summary>
    ///     画面レイアウト情報管理クラス</summary>
    /// -------------------------------------------------------------
    public class ScreenLayoutManager
    {
        #region メンバ宣言

        private static object _syncRoot = new object();
        /// <summary>
        /// Evaluated when the type is initialised. Load reads it on every call, so a path set
        /// through XmlPathName takes effect at the next Load.
        /// </summary>
        private static string _fileName = (GetApplicationXmlPath() + @"\ScreenLayout.xml");
        private System.Xml.XmlDocument _reader;

        #endregion

        #region Singletonパターンによる作成

        private static ScreenLayoutManager _instance;
        /// <summary>
        /// Static, so it belongs to the type; each Load replaces it with a new list.
        /// </summary>
        private static List<ScreenInformation> _screenList;
        ///  -----------------------------------------------------------
        /// <summary>
        ///     ScreenLayoutManager</summary>
        /// <value>
        ///     ScreenLayoutManager</value>
        ///  -----------------------------------------------------------
        public static ScreenLayoutManager Instance
        {
            get
            {
                // Double-checked: the unlocked test avoids the lock once the manager exists, and
                // the second test inside the lock keeps two racing threads from each constructing
                // one. A throwing constructor leaves _instance null, so the next read retries.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ScreenLayoutManager();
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
            // Setting the path triggers no reload; call Load afterwards, or set it before the
            // first Instance read.
            set { _fileName = value; }
            get { return _fileName; }
        }

        #endregion

        #region コンストラクタ

        ///  -----------------------------------------------------------
        /// <summary>
        ///     画面レイアウト情報管理クラスコンストラクタ</summary>
        ///  -----------------------------------------------------------
        private ScreenLayoutManager()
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
            _reader = new System.Xml.XmlDocument();
            // The new list is assigned before the read, so if the file cannot be loaded the list
            // stays empty and every lookup returns null.
            _screenList = new List<ScreenInformation>();
            _reader.Load(_fileName);

            var xmlDoc = (System.Xml.XmlDocument)_reader.Clone();

            //情報の読み込み
            var nodeList = xmlDoc.GetElementsByTagName("constant");
            // Every constant element at any depth becomes one entry, in document order. A missing
            // attribute gives an empty string, and repeated names are all kept.
            for (int i = 0; i < nodeList.Count; i++)
            {
                //該当ノードの取得
                var elem = (System.Xml.XmlElement)nodeList.Item(i);

                //情報の作成
                var infomation
                    = new ScreenInformation(
                        elem.GetAttribute("name"),
                        elem.GetAttribute("value")
                    );
                //情報の設定
                _screenList.Add(infomation);
            }
        }

        #endregion

        #region 定数取得メソッド
        /// <summary>
        /// 文字列リスト取得
        /// </summary>
        public string GetAsStringList(string key)
        {
            // A linear search for the first entry with exactly this name, so with duplicates the
            // earliest in the file wins. An unknown key returns null, while a present name with no
            // value attribute returns an empty string.
            string value = null;

            foreach (ScreenInformation info in _screenList)
            {
                if (info.Name == key)
                {
                    value = info.Value;
                    break;
                }
            }
            return value;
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
            // Keeps the text before the last separator, with no trailing separator, e.g.
            // C:\app\Fw.dll gives C:\app.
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
            // Appends the subfolder with a literal backslash, e.g. C:\app gives C:\app\aplxml.
            return GetAssemblyPath() + @"\aplxml";
        }
        #endregion

    }
}
