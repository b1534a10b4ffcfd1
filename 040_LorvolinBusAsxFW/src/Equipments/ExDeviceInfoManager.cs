/*
 * Loads the external-device table from ExternalDevice.xml in the aplxml folder beside the
 * framework assembly, then answers lookups by device type or by catalog name. The first read of
 * Instance builds the single manager, and its constructor runs Load once. Load fills the sorted
 * list that both lookup methods read. Each ExDevice element becomes an ExDeviceInfo keyed by its
 * DeviceType attribute, so entries are kept in ascending type order. The file location is fixed by
 * the static path helpers when the type is first initialised.
 */
using System.Collections.Generic;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// -------------------------------------------------------------
    /// <summary>
    ///     外部機器情報クラス</summary>
    /// -------------------------------------------------------------
    public class ExDeviceInfoManager
    {
    	#region　メンバ宣言

        private static object _syncRoot = new object();
        /// <summary>
        /// Built once during type initialisation, e.g. C:\app\Fw.dll gives
        /// C:\app\aplxml\ExternalDevice.xml. Being readonly, it cannot be changed afterwards, so
        /// Load always reads this file.
        /// </summary>
        private static readonly string _fileName = (GetApplicationXmlPath() + @"\ExternalDevice.xml");
    	private	System.Xml.XmlDocument	_reader;

        /// <summary>
        /// A value type: the copy returned from the list or from GetAsExDeviceInfo is independent,
        /// so setting its properties does not change the stored entry. Its default has type 0, a
        /// null CatalogName and level Non.
        /// </summary>
        public struct ExDeviceInfo
        {
            private int _exDeviceID;
            private string _catalogName;
            private ExDeviceLevel _level;

            public int ExDeviceType
            {
                get { return _exDeviceID; }
                set { _exDeviceID = value; }
            }
            public string CatalogName
            {
                get { return _catalogName; }
                set { _catalogName = value; }
            }
            public ExDeviceLevel Level
            {
                get { return _level; }
                set { _level = value; }
            }
        }

        /// <summary>
        /// Non is 0, the level a default ExDeviceInfo carries. Load casts the XML number without a
        /// range check, so a Level such as 9 is kept as an unnamed value rather than rejected.
        /// </summary>
        public enum ExDeviceLevel
        {
            Non = 0,
            One,
            Two,
            Three,
            Four,
            Five,
        }
        #endregion

        #region　Singletonパターンによる作成

        private static ExDeviceInfoManager _instance;
        private SortedList<int, ExDeviceInfo> _exDeviceInfoList;
        ///  -----------------------------------------------------------
        /// <summary>
        ///     ExDeviceInfoManager</summary>
        /// <value>
        ///     ExDeviceInfoManager</value>
        ///  -----------------------------------------------------------
        public static ExDeviceInfoManager Instance
    	{
    		// Creates the instance on first read. If the constructor throws (for example the file
    		// is missing or an attribute is not a number), _instance stays null and the next read
    		// tries the load again.
    		get
    		{
    			if ( _instance == null )
    			{
    				_instance = new ExDeviceInfoManager();
    			}
    			return _instance;
    		}
    	}
        ///  -----------------------------------------------------------
        /// <summary>
        ///     ExDeviceInfoList</summary>
        /// <value>
        ///     SortedList[ExDeviceType, ExDeviceInfo]</value>
        ///  -----------------------------------------------------------
        public SortedList<int, ExDeviceInfo> ExDeviceInfoList
        {
            // Returns the live list, so a caller that adds or removes entries changes what both
            // lookup methods see.
            get { return _exDeviceInfoList; }
        }

	    #endregion

        #region　コンストラクタ

        ///  -----------------------------------------------------------
        /// <summary>
        ///     外部機器管理クラスコンストラクタ</summary>
        ///  -----------------------------------------------------------
        private ExDeviceInfoManager()
        {
            Load();
        }

        #endregion

        #region　Statement

        /// -------------------------------------------------------------
        /// <summary>
        ///     外部機器情報取得</summary>
        /// <param name="key">
        ///     ExDeviceType</param>
        /// <returns>
        ///     外部機器情報</returns>
        ///  -----------------------------------------------------------
        public ExDeviceInfoManager.ExDeviceInfo GetAsExDeviceInfo(int key)
        {
            // An unknown key gives the default value (type 0, null name, level Non) instead of
            // throwing an exception.
            if (_exDeviceInfoList.ContainsKey(key))
            {
                return _exDeviceInfoList[key];
            }
            return default(ExDeviceInfoManager.ExDeviceInfo);
        }



        /// -------------------------------------------------------------
        /// <summary>
        ///     外部機器情報取得</summary>
        /// <param name="catalogName">
        ///     対象機器のカタログ名</param>
        /// <returns>
        ///     外部機器タイプ（該当なしの場合は-1）</returns>
        ///  -----------------------------------------------------------
        public int GetAsExDeviceType(string catalogName)
        {
            // Scans in ascending key order and returns the key of the first exact, case-sensitive
            // match, so if two devices share a catalog name the lower type wins. For example, a
            // name stored under types 3 and 7 gives 3. No match gives -1.
            foreach (var exDeviceInfo in _exDeviceInfoList)
            {
                if (exDeviceInfo.Value.CatalogName == catalogName)
                {
                    return exDeviceInfo.Key;
                }
            }

            return -1;
        }

        #endregion

        #region　メソッド

        /// -------------------------------------------------------------
        /// <summary>
        ///     XMLデータの読み込み</summary>
        ///  -----------------------------------------------------------
        private void Load()
        {
            APLog.Print("Fw", APLog.LogLevel.Debug, "ExDeviceInfoManager.Load()");

            // The list is created before the file is read, so even when the read throws, the field
            // already holds an empty, non-null list. The exception itself escapes to the
            // constructor.
            _exDeviceInfoList = new SortedList<int, ExDeviceInfo>();

            _reader = new System.Xml.XmlDocument();
            _reader.Load(_fileName);
            // Elements are read from a clone of the loaded document; _reader keeps the original.
            var xmlDoc = (System.Xml.XmlDocument)_reader.Clone();

            var nodeList = xmlDoc.GetElementsByTagName("ExDevice");
            for (int i = 0; i < nodeList.Count; i++)
            {
                var elem = (System.Xml.XmlElement)nodeList.Item(i);

                // GetAttribute returns an empty string for a missing attribute, so a missing or
                // non-numeric DeviceType makes Convert.ToInt32 throw FormatException and aborts
                // the whole load.
                int exDeviceType = System.Convert.ToInt32(elem.GetAttribute("DeviceType"));
                string CatalogName = elem.GetAttribute("CatalogName");
                ExDeviceLevel level = (ExDeviceLevel)System.Convert.ToInt32(System.Convert.ToInt32(elem.GetAttribute("Level")));

                var exDeviceInfo = new ExDeviceInfo();
                exDeviceInfo.ExDeviceType = exDeviceType;
                exDeviceInfo.CatalogName = CatalogName;
                exDeviceInfo.Level = level;

                // SortedList.Add throws ArgumentException when a DeviceType repeats, so each type
                // may appear only once in the file.
                _exDeviceInfoList.Add(exDeviceType, exDeviceInfo);
            }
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
            // Everything after the last separator is dropped, e.g. C:\app\Fw.dll gives C:\app (the host's separator: Mono on Linux uses '/').
            int lastSplit = assemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Keeps the text before the last separator, so the result has no trailing separator.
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
