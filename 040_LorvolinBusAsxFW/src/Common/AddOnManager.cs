/*
 * Finds add-on plugins and exposes their details, and defines XML-serializable classes for camera
 * bitrate settings. AddOnManager is a lazily created singleton whose constructor scans the
 * application base directory once. Each DLL found there is loaded through a Proxy created in a
 * separate AppDomain. A plugin is kept only if two things hold: its "vendor_name" key appears in
 * the installed-programs uninstall registry, and it appears in the plugin registry the application
 * keeps. Kept plugins are exposed as parallel lists in the order of that application registry. The
 * camera classes below it only map XML elements and attributes onto properties for XmlSerializer.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Only one instance exists per process, reached through Instance; every list and dictionary
    /// below is filled by GetPlugins during construction.
    /// </summary>
    public class AddOnManager
    {
        public const string VENDOR_PIPS = "PIPS";
        /// <summary>
        /// Registry key where Plugin1, Plugin2, … values are read; the WOW6432Node form is picked
        /// when Check64bitOs returns true.
        /// </summary>
        private const string PASS64 = @"SOFTWARE\WOW6432Node\Lorvolin\ASM300\PluginsInfo";
        private const string PASS32 = @"SOFTWARE\Lorvolin\ASM300\PluginsInfo";
        /// <summary>
        /// Installed-programs key whose subkeys supply the GUID, publisher and version that
        /// GetRegistryInstallList collects.
        /// </summary>
        private const string PASS64_UNINSTALLPATH = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string PASS32_UNINSTALLPATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        private static AddOnManager _addOnManager = null;
        /// <summary>
        /// The lists _name through _productCode are parallel: index k in each describes the same
        /// plugin, so any change must add or remove at the same index in all of them.
        /// </summary>
        private List<string> _name;
        private List<string> _displayName;
        private List<string> _pathData;
        /// <summary>
        /// Holds decoded strings from GetRegistryPluginInstaller.
        /// </summary>
        private List<string> _installInfoByInstaller = new List<string>();
        /// <summary>
        /// _guids, _vendors and _versions share the same keys, "Publisher_DisplayName" from the
        /// uninstall registry, and are filled together.
        /// </summary>
        private Dictionary<string, string> _guids = new Dictionary<string, string>();
        private Dictionary<string, string> _vendors = new Dictionary<string, string>();
        private Dictionary<string, string> _versions = new Dictionary<string, string>();
        /// <summary>
        /// Plugin key mapped to its registered value; the position of a key in this dictionary's
        /// enumeration sets the final plugin order.
        /// </summary>
        private Dictionary<string, string> _installInfoByApp = new Dictionary<string, string>();

        private List<string> _dll ;
        private List<string> _mainClassName ;
        /// <summary>
        /// One string array per plugin, taken as-is from Proxy.ExternalCGIs.
        /// </summary>
        private List<string[]> _externalCGIs;


        private List<string> _productName;
        private List<string> _productCode;


#region プロパティ
        /// <summary>
        /// アドオン 名称 リスト
        /// </summary>
        public List<string> Name 
        { 
            // Each getter returns the stored list itself, so a change made by one caller is seen
            // by every other user of Instance.
            get{ return _name; } 
        }
        /// <summary>
        /// アドオン 表示名 リスト
        /// </summary>
        public List<string> DisplayName
        { 
            get{ return _displayName; } 
        }
        /// <summary>
        /// アドオン 配置用パスデータ リスト
        /// </summary>
        public List<string> PathData
        { 
            get{ return _pathData; } 
        }
        /// <summary>
        /// アドオン dllファイル名 リスト
        /// </summary>
        public List<string> Dll
        {
            get { return _dll; }
        }
        /// <summary>
        /// アドオンメインクラス名 リスト
        /// </summary>
        public List<string> MainClassName
        {
            get { return _mainClassName; }
        }
        /// <summary>
        /// CGI群
        /// </summary>
        public List<string[]> ExternalCGIs
        {
            get { return _externalCGIs; }
        }
        /// <summary>
        /// プロダクト名群
        /// </summary>
        public List<string> ProductName
        {
            get { return _productName; }
        }
        /// <summary>
        /// プロダクトコード群
        /// </summary>
        public List<string> ProductCode
        {
            get { return _productCode; }
        }

        #endregion

        #region インスタンス
        public static AddOnManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops a
                // thread that waited on the lock from building a second instance, which would
                // rescan every DLL.
                if (_addOnManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_addOnManager == null)
                         _addOnManager = new AddOnManager();
                    }
                }
                // The first access runs the constructor and with it the full DLL and registry
                // scan, so this call can be slow the first time.
                return _addOnManager;
            }
        }
        #endregion

        /// <summary>
        /// Static lock object for Instance; it is initialized before any static member is used.
        /// </summary>
        private static object _syncRoot = new Object();

        #region コンストラクタ
        /// <summary>
        /// Private so that only Instance can construct; construction immediately runs Load.
        /// </summary>
        private AddOnManager()
        {
            Load();
        }

        #endregion

        /// <summary>
        /// Domain that hosts the Proxy objects; GetPlugins creates it and UnLoadAppDomain releases
        /// it.
        /// </summary>
        AppDomain appDomain;
        /// <summary>
        /// Holds the Proxy created for the most recently scanned DLL.
        /// </summary>
        Proxy proxy;
        /// <summary>
        /// AppDomain解放
        /// </summary>
        public void UnLoadAppDomain()
        {
            // The null check makes repeated calls harmless; after unloading, the proxies created
            // in that domain can no longer be called.
            if (appDomain != null)
            {
                AppDomain.Unload(appDomain);
                appDomain = null;
            }
        }

        /// <summary>
        /// アドオン情報の取得
        /// </summary>
        public void Load()
        {
            // Only DLLs directly inside the application's base directory are examined.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "Load() path=" + path);
           GetPlugins(path);
        }

        #region バージョンガイドベンダー情報取得
        /// <summary>
        /// アドオン ガイド情報取得
        /// </summary>
        /// <param name="name">アドオン名(ベンダー名_アドオン名)</param>
        public string GetGuid(string name)
        {
            // The name must be built as "Publisher_DisplayName", as registered in the uninstall
            // key; an unknown name returns null rather than throwing.
            if (_guids.ContainsKey(name))
            {
                return _guids[name];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// アドオン ベンダー情報取得
        /// </summary>
        /// <param name="name">アドオン名(ベンダー名_アドオン名)</param>
        public string GetVendor(string name)
        {
            if (_vendors.ContainsKey(name))
            {
                return _vendors[name];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// アドオン バージョン情報取得
        /// </summary>
        /// <param name="name">アドオン名(ベンダー名_アドオン名)</param>
        public string GetVersion(string name)
        {
            if (_versions.ContainsKey(name))
            {
                return _versions[name];
            }
            else
            {
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Strips everything from the last backslash, so "C:\App\x.dll" becomes "C:\App"; a
        /// location without a backslash gives index -1 and Substring throws.
        /// </summary>
        public static string GetAssemblyPath()
        {
            string fpath = Assembly.GetExecutingAssembly().Location;
            int index = fpath.LastIndexOf('\\');
            return fpath.Substring(0, index);
        }

        /// <summary>
        /// Works in two passes. The first pass collects every loadable plugin into local lists and
        /// records, for each installed one, its registry position. The second pass copies only
        /// those recorded entries into the fields, sorted by that position. Returns true once the
        /// scan ends; per-file failures are swallowed.
        /// </summary>
        private bool GetPlugins(string path)
        {
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetPlugins() Start");

            // Pluginのインストール順を保持
            Dictionary<int, int> indexOrder = new Dictionary<int, int>();
            // Counts accepted proxies only, so it is always the index of the next entry in the
            // local lists.
            int plistIndex = 0;
            string temp;

            List<string> name = new List<string>();
            List<string> displayName = new List<string>();
            List<string> pathData = new List<string>();
            List<string> dll = new List<string>();
            List<string> mainClassName = new List<string>();

            List<string[]> externalCGIs = new List<string[]>();

            List<string> productName = new List<string>();
            List<string> productCode = new List<string>();


            // These three calls must come before the DLL loop, because CheckedPluginNumber reads
            // _guids and _installInfoByApp.
            _installInfoByInstaller = GetRegistryPluginInstaller();//インストーラーにより登録されたプラグインのインストール情報
            _installInfoByApp = GetRegistryPluginApp();//App(本体のASM300)にが管理するレジストリから登録されたプラグインのインストール情報
            GetRegistryInstallList(out _guids, out _vendors, out _versions);//レジストリからインストールされているアプリケーションのGUID一覧取得

            //AppDomain作製
            this.appDomain = AppDomain.CreateDomain("ASM300PluginDomain");

            #region 通常版

            Type dp = typeof(Proxy);

            // TopDirectoryOnly: plugins in subfolders are not found.
            IList<string> file_path_dll = Directory.GetFiles(path, "*.dll", SearchOption.TopDirectoryOnly);
            for (int i = 0; i < file_path_dll.Count; i++ )
            {
                string file = file_path_dll[i];

                try
                {
                    // Builds a Proxy inside the plugin domain, resolving the type by name from
                    // this assembly (ignoreCase true) and passing the file path as its only
                    // constructor argument; any exception, such as from a non-.NET DLL, drops the
                    // file in the catch below.
                    proxy = (Proxy)appDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, dp.FullName, true, BindingFlags.Default, null, new object[] { file }, null, null);


                    // A proxy reporting isNullProxy adds nothing and does not advance plistIndex,
                    // keeping the local lists aligned.
                    if (!proxy.isNullProxy())
                    {
                        // This "vendor_name" form must match the keys of _guids and
                        // _installInfoByApp for the plugin to be kept.
                        name.Add(proxy.VendorName + "_" + proxy.Name);
                        displayName.Add(proxy.DisplayName);
                        pathData.Add(proxy.Data);
                        mainClassName.Add(proxy.MainClassName);
                        externalCGIs.Add(proxy.ExternalCGIs);

                        productName.Add(proxy.ProductName);
                        productCode.Add(proxy.ProductCode);

                        dll.Add(file);

                        // A result of -1 (not installed, or absent from the application registry)
                        // leaves the entry in the local lists but out of indexOrder, so it never
                        // reaches the public lists.
                        int checkedPluginNumber = CheckedPluginNumber(proxy.VendorName + "_" + proxy.Name);
                        if (checkedPluginNumber >= 0)
                        {
                            temp = "GetPlugins() 仮追加 " + proxy.VendorName + "_" + proxy.Name;
                            APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                            indexOrder.Add(plistIndex, checkedPluginNumber);
                        }

                        plistIndex += 1;

                    }
                }
                catch (Exception)
                {
                    //アセンブリではないのでMPインストールファイルとして扱わない
                }
            }
            #endregion

            // Sorts local indexes by registry position. Example: registry order [A_x, B_y]; scan
            // finds B_y at 0, C_z at 1 (not installed), A_x at 2. That gives indexOrder {0→1,
            // 2→0}, so the output is A_x then B_y. Two DLLs with the same name both share a
            // position and stay in scan order.
            var para = indexOrder.OrderBy(x => x.Value);

            // Fresh lists replace the old ones, so a repeated Load rebuilds the result rather than
            // appending.
            _name = new List<string>();
            _displayName = new List<string>();
            _pathData = new List<string>();
            _dll = new List<string>();
            _mainClassName = new List<string>();
            _externalCGIs = new List<string[]>();
            _productName = new List<string>();
            _productCode = new List<string>();

            foreach (var p in para)
            {
                if (p.Value >= 0 )//インストールされている場合
                {
                    // p.Key indexes the local lists filled in the first pass; every list is
                    // appended at the same step to keep the parallel alignment.
                    _name.Add(name[p.Key]);
                    _displayName.Add(displayName[p.Key]);
                    _pathData.Add(pathData[p.Key]);
                    _mainClassName.Add(mainClassName[p.Key]);
                    _externalCGIs.Add(externalCGIs[p.Key]);
                    _productName.Add(productName[p.Key]);
                    _productCode.Add(productCode[p.Key]);
                    _dll.Add(dll[p.Key]);
                    temp = "GetPlugins() 追加 " + name[p.Key];
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                    temp = "GetPlugins()       displayName=" + displayName[p.Key];
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                    temp = "GetPlugins()       productName=" + productName[p.Key];
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                    temp = "GetPlugins()       productCode=" + productCode[p.Key];
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                    temp = "GetPlugins()       dll=" + dll[p.Key];
                    APLog.Print("AddOnManager", APLog.LogLevel.Debug, temp);
                }
            }

            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetPlugins() End");
            return true;//プラグイン検索完了
        }

        /// <summary>
        /// Returns the zero-based position of name while enumerating _installInfoByApp, or -1. Both
        /// conditions must hold: name is a key in _guids, and it is present in _installInfoByApp.
        /// </summary>
        private int CheckedPluginNumber(string name)
        {
            int pluginNumber = -1;
            if (_guids.ContainsKey(name))
            {
                //インストール中
                APLog.Print("AddOnManager", APLog.LogLevel.Debug, "CheckedPluginNumber() インストール有り " + name);

                //プラグインにより登録されたプラグインのインストール情報同士の照合
                int i = 0;
                foreach (KeyValuePair<string, string> pair in _installInfoByApp)
                {
                    if (name == pair.Key)
                    {
                        // Stops at the first match; keys are unique in the dictionary, so there is
                        // at most one.
                        pluginNumber = i;
                        break;
                    }
                    i++;
                }
            }
            else
            {
                //インストールされていない
                APLog.Print("AddOnManager", APLog.LogLevel.Debug, "CheckedPluginNumber() インストール無し " + name);
            }
            return pluginNumber;
        }

        /// <summary>
        /// アドオンインストール データ取得(インストーラから)
        /// </summary>
        /// <returns></returns>
        private List<string> GetRegistryPluginInstaller()
        {
            List<string> installInfoList = new List<string>();

            string path;
            // Chooses the registry path by OS bitness, not by the bitness of the running process.
            if (Check64bitOs())
            {
                path = PASS64;
            }
            else
            {
                path = PASS32;
            }

            //レジストリを開く
            RegistryKey regKey_10 = Registry.LocalMachine.OpenSubKey(path, false);
            if (regKey_10 != null)
            {
                // The key for decoding is fetched once per call and reused for every value.
                string aesEK = new AsEKManager().getAsEK();

                // Values are read from Plugin1 upward and the loop ends at the first missing
                // number; if Plugin2 is absent, Plugin3 and later are never read.
                int i = 1;
                while(true)
                {
                    string valueName = "Plugin" + i.ToString();
                    string pluginInfo = (string)regKey_10.GetValue(valueName, null);
                    if (pluginInfo == null)
                    {
                        break;
                    }
                    else
                    {
                        try
                        {
                            // A null decode result and a thrown exception both just skip this
                            // value; the loop still moves on to the next number.
                            string strDecrypted = AESConverter.Decode(aesEK,pluginInfo);
                            if(strDecrypted != null)
                            {
                                installInfoList.Add(strDecrypted);
                            }
                        }
                        catch(Exception)
                        {
                        }
                    }
                    i++;
                }
            }

            return installInfoList;
        }

        /// <summary>
        /// アドオンインストール データ取得(ベンダーアドオンが情報を登録したものから)
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetRegistryPluginApp()
        {
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryPluginApp() Start");

            //ベンダーアドオンが情報を登録したものから取得（インストールに関係なく登録したプラグイン情報）
            Dictionary<string, string> pathData = new Dictionary<string, string>();//プラグイン登録情報帳
            Dictionary<string,string> installInfoList = new Dictionary<string, string>();//インストールされたプラグイン情報帳

            Process currentProcess = Process.GetCurrentProcess();
            // Processes whose name contains either substring read the plugin registry through the
            // remote ASDB object; all other processes read it directly via RegistryPlugin.
            if (currentProcess.ProcessName.Contains("asm300ope") || currentProcess.ProcessName.Contains("asm300liveIP"))
            {
                //オペレート画面、LiveIP画面でのプロセス名
                RegistryRemoteObjectManager.Instance.ASDB.GetPluginRegistry(out pathData);
            }
            else
            {
                //それ以外のプロセス名
                RegistryPlugin.GetPluginInfo(ref pathData);
            }

            //アドオン名でソート

            foreach (KeyValuePair<string, string> previousPluginInfo in pathData.OrderBy(c => c.Value))//以前取得したプラグイン情報をアドオンの名前順に並べ替えたものをKeyValuePairに格納しforeachで回す
            {
                // Entries arrive sorted by value, not by key, and are inserted in that order; this
                // order is what CheckedPluginNumber counts as a plugin's position.
                APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryPluginApp() " + previousPluginInfo.Key + ", " + previousPluginInfo.Value );
                installInfoList.Add(previousPluginInfo.Key, previousPluginInfo.Value);
            }

            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryPluginApp() End");
            return installInfoList;
        }

        /// <summary>
        /// インストールされているアプリケーションのGUIDをレジストリから取得
        /// </summary>
        /// <param name="guid,vendor,version"></param>
        /// <returns>データ数</returns>
        private int GetRegistryInstallList(
                out Dictionary<string, string> guids
           ,out Dictionary<string, string> vendors
           ,out Dictionary<string, string> versions)
        {
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryInstallList() Start");

            // The out dictionaries are always assigned new, so callers get empty dictionaries
            // rather than null when the key is missing.
            guids = new Dictionary<string, string>();
            vendors = new Dictionary<string, string>();
            versions = new Dictionary<string, string>();

            string path;
            if (Check64bitOs())
            {
                path = PASS64_UNINSTALLPATH;
            }
            else
            {
                path = PASS32_UNINSTALLPATH;
            }

            //アンインストール情報がある場所を指定
            RegistryKey parentRegKey =
                Registry.LocalMachine.OpenSubKey(path, false);
            // A missing uninstall key leaves all three dictionaries empty, and the method returns
            // 0.
            if (parentRegKey != null)
            {
                //すべてのサブキーの名前を取得
                foreach (string guid in parentRegKey.GetSubKeyNames())
                {
                    //サブキーを開く
                    RegistryKey childRegKey =
                        Registry.LocalMachine.OpenSubKey(path + @"\" + guid, false);
                    if (childRegKey != null)
                    {
                        object o1 = childRegKey.GetValue("DisplayName");
                        object o2 = childRegKey.GetValue("Publisher");
                        object o3 = childRegKey.GetValue("DisplayVersion");

                        // A subkey is used only when DisplayName, Publisher and DisplayVersion all
                        // exist.
                        if (o1 != null && o2 != null && o3 != null)
                        {
                            //インストールされているアプリケーション名(表示名)
                            string name = o1 as string;
                            //ベンダー名
                            string vendor = o2 as string;
                            //バージョン名
                            string versionName = o3 as string;

                            // The first subkey seen for a "vendor_name" key wins and later
                            // duplicates are ignored; entries with an empty publisher or version
                            // are skipped.
                            if (!guids.ContainsKey(vendor + "_" + name)
                              && !string.IsNullOrEmpty(vendor) && !string.IsNullOrEmpty(versionName))
                            {
                                guids.Add(vendor + "_" + name, guid);
                                vendors.Add(vendor + "_" + name, vendor);
                                versions.Add(vendor + "_" + name, versionName);
                            }
                        }
                    }
                }
            }
            APLog.Print("AddOnManager", APLog.LogLevel.Debug, "GetRegistryInstallList() End");
            // Returns the number of programs recorded.
            return guids.Count;
        }

        #region OSの判別処理 (32bitOS or 64bitOS)

        /// <summary>
        /// OSが64bitか判別する
        /// </summary>
        /// <returns></returns>
        private bool Check64bitOs()
        {
            //OSのプラットフォーム情報を取得
            if (System.Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                //OSが64Bitモードか確認
                string str = Environment.GetEnvironmentVariable
                                        ("PROCESSOR_ARCHITECTURE",
                                         EnvironmentVariableTarget.Machine);
                // A missing variable or "x86" means 32-bit; any other value, such as "AMD64",
                // counts as 64-bit.
                if (str == null || str == "x86")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            // Non-NT platforms are treated as 32-bit.
            return false;
        }
        #endregion
    }
    #region カメラごとに定義できる解像度ごとのビットレート設定
    /// <summary>
    /// カメラごとに定義できる解像度ごとのビットレート設定
    /// </summary>
    [XmlRoot("root")]
    public class CameraSetting
    {
        /// <summary>
        /// XmlSerializer maps this class to the &lt;root&gt; element and this property to its
        /// version attribute.
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// カテゴリーデータ
        /// </summary>
        [XmlElement("categorylist")]
        public categorylist categorylist { get; set; }

        /// <summary>
        /// カメラ設定データ
        /// </summary>
        [XmlElement("camsettinglist")]
        public List<camsettinglist> camsettinglist { get; set; }

        /// <summary>
        /// XMLファイル名の定義
        /// </summary>
        public const string XML_FILENAME = @"\CameraSetting.xml";
    }

    /// <summary>
    /// Each &lt;category&gt; element directly inside &lt;categorylist&gt; becomes one list item.
    /// </summary>
    public class categorylist
    {
        /// <summary>
        /// カテゴリーデータ（リスト）
        /// </summary>
        [XmlElement("category")]
        public List<category> category { get; set; }
    }

    /// <summary>
    /// id is parsed as an int; a non-numeric id attribute makes deserialization fail, and a missing
    /// one leaves 0.
    /// </summary>
    public class category
    {
        /// <summary>
        /// IDデータ
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 名称データ
        /// </summary>
        [XmlAttribute("name")]
        public string name{ get; set; }
    }

    /// <summary>
    /// category is read as an int attribute; the &lt;camsetting&gt; children fill settinglist.
    /// </summary>
    public class camsettinglist
    {
        /// <summary>
        /// カテゴリーデータ
        /// </summary>
        [XmlAttribute("category")]
        public int category { get; set; }

        /// <summary>
        /// カメラ設定データ（リスト）
        /// </summary>
        [XmlElement("camsetting")]
        public List<camsetting> settinglist { get; set; }
    }

    /// <summary>
    /// Missing int attributes leave 0, which is itself one of the listed codes, so an absent value
    /// cannot be told apart from code 0.
    /// </summary>
    public class camsetting
    {
        /// <summary>
        /// 解像度条件(0:QVGA/QQVGAのみ選択可能×, 1:VGAのみ選択可能×)
        /// </summary>
        [XmlAttribute("resolutioncondition")]
        public int resolutioncondition { get; set; }

        /// <summary>
        /// ビットレート設定可能コーデック(0:H264/JPEG, 1:H264, 2:JPEG)
        /// </summary>
        [XmlAttribute("defaultcomp")]
        public int defaultcomp { get; set; }

        /// <summary>
        /// モデルリスト
        /// </summary>
        [XmlElement("modellist")]
        public modellist modellist { get; set; }

        /// <summary>
        /// ビットレート設定データ（リスト）
        /// </summary>
        [XmlElement("configuration")]
        public List<configration> configrationlist { get; set; }

    }

    /// <summary>
    /// Wraps the &lt;model&gt; elements of one camsetting.
    /// </summary>
    public class modellist
    {
        /// <summary>
        /// モデルリスト
        /// </summary>
        [XmlElement("model")]
        public List<model> model { get; set; }
    }
    /// <summary>
    /// maxstream is parsed as an int; a missing attribute leaves 0.
    /// </summary>
    public class model
    {
        /// <summary>
        /// モデル名
        /// </summary>
        [XmlAttribute("name")]
        public string name { get; set; }
        /// <summary>
        /// 最大ストリーム数
        /// </summary>
        [XmlAttribute("maxstream")]
        public int maxstream { get; set; }
    }

    /// <summary>
    /// Its elements are named &lt;configuration&gt; in the XML through the XmlElement attribute on
    /// camsetting, whatever this class is called.
    /// </summary>
    public class configration
    {
        /// <summary>
        /// ビットレート設定(0:H264, 1:JPEG, 2:MJPEG)
        /// </summary>
        [XmlAttribute("comp")]
        public int comp { get; set; }

        /// <summary>
        /// ストリーム(1～4)
        /// </summary>
        [XmlAttribute("stream")]
        public int stream { get; set; }


        /// <summary>
        /// 解像度(0:720, 1:480)
        /// </summary>
        [XmlAttribute("resolution")]
        public int resolution { get; set; }

        /// <summary>
        /// スキャン方式(0:プログレッシブ[P], 1:インターレース[i], 2:H264パススルー[H])
        /// </summary>
        [XmlAttribute("resolutiontype")]
        public int resolutiontype { get; set; }

        /// <summary>
        /// フレームレート(0:5fps, 1:15fps, 2:30fps, 3:60fps, 4:120fps)
        /// </summary>
        [XmlAttribute("rate")]
        public int rate { get; set; }

        /// <summary>
        /// 画質(0:98%, 1:95%, 2:バランス, 3:90%, 4:85%)
        /// </summary>
        [XmlAttribute("quality")]
        public int quality { get; set; }

        /// <summary>
        /// 録画画質(0:98%, 1:95%, 2:バランス, 3:90%, 4:85%)
        /// </summary>
        [XmlAttribute("recording")]
        public int recording { get; set; }

        /// <summary>
        /// ビットレート
        /// </summary>
        [XmlAttribute("bitrate")]
        public int bitrate { get; set; }
    }

    #endregion

    #region カメラごとに定義できる解像度ごとのビットレート設定
    /// <summary>
    /// カメラごとに定義できる解像度ごとのビットレート設定
    /// </summary>
    [XmlRoot("root")]
    public class CameraSettingBitrate
    {
        /// <summary>
        /// Also maps to a &lt;root&gt; element, so the root name alone does not tell this document
        /// from CameraSetting; XML_FILENAME names its file.
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// ビットレートリストデータ
        /// </summary>
        [XmlElement("bitratelist")]
        public bitratelist bitratelist { get; set; }

        /// <summary>
        /// テーブルデータ
        /// </summary>
        [XmlElement("tablelist")]
        public bitratetablelist bitratetablelist { get; set; }

        /// <summary>
        /// XMLファイル名の定義
        /// </summary>
        public const string XML_FILENAME = @"\CameraSettingBitrate.xml";
    }

    /// <summary>
    /// Lists the selectable bitrates; each &lt;bitrate&gt; here becomes a bitratelistitem, not the
    /// bitrate class.
    /// </summary>
    public class bitratelist
    {
        /// <summary>
        /// ビットレートデータ(リスト)
        /// </summary>
        [XmlElement("bitrate")]
        public List<bitratelistitem> bitrate { get; set; }
    }

    /// <summary>
    /// value is the number stored, while display is the text shown for it.
    /// </summary>
    public class bitratelistitem
    {
        /// <summary>
        /// IDデータ
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// ビットレート(DB登録値)データ
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

        /// <summary>
        /// 表示用文字データ
        /// </summary>
        [XmlAttribute("display")]
        public string display { get; set; }
    }

    /// <summary>
    /// The XML element is &lt;tablelist&gt;, set on CameraSettingBitrate, while this class and its
    /// property use other names.
    /// </summary>
    public class bitratetablelist
    {
        /// <summary>
        /// ビットレートテーブルデータ
        /// </summary>
        [XmlElement("table")]
        public List<bitratetable> bitratetable { get; set; }
    }
    /// <summary>
    /// Each &lt;comp&gt; child of a &lt;table&gt; element becomes one comp entry.
    /// </summary>
    public class bitratetable
    {
        /// <summary>
        /// IDデータ
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 圧縮データ(リスト)
        /// </summary>
        [XmlElement("comp")]
        public List<comp> complist { get; set; }
    }

    /// <summary>
    /// resolutionid is an int attribute; its &lt;bitrate&gt; children fill bitratelist.
    /// </summary>
    public class comp
    {
        /// <summary>
        /// IDデータ
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 解像度に対応するデータ
        /// </summary>
        [XmlAttribute("resolutionid")]
        public int resolutionid { get; set; }

        /// <summary>
        /// ビットレートデータ(リスト)
        /// </summary>
        [XmlElement("bitrate")]
        public List<bitrate> bitratelist { get; set; }
    }

    /// <summary>
    /// Each attribute is parsed as an int; smartCoding is also stored as an int rather than a bool,
    /// and a missing attribute leaves 0.
    /// </summary>
    public class bitrate
    {
        /// <summary>
        /// 画質
        /// </summary>
        [XmlAttribute("quality")]
        public int quality { get; set; }

        /// <summary>
        /// フレームレート
        /// </summary>
        [XmlAttribute("rate")]
        public int rate { get; set; }

        /// <summary>
        /// ビットレート
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

        /// <summary>
        /// スマートコーディング利用有
        /// </summary>
        [XmlAttribute("smartCoding")]
        public int smartCoding { get; set; }
    }
    #endregion
}
