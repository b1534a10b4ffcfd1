using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MasterCommon
{
    /// <summary>
    /// 顔照合サーバのインタフェースURL（aplxml\FMServerCGIInfo.xml：キー → パス）を持つ。
    /// </summary>
    public sealed class FMServerDataManager
    {
        /// <summary>インタフェースURL定義ファイル名</summary>
        public const string FILE_NAME = "FMServerCGIInfo.xml";

        private static volatile FMServerDataManager _instance;
        private static readonly object _syncRoot = new object();

        private readonly Dictionary<string, string> _paths = new Dictionary<string, string>();

        private FMServerDataManager()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(typeof(FMServerDataManager).Assembly.Location), "aplxml", FILE_NAME));
            foreach (XmlElement element in doc.GetElementsByTagName("Url"))
            {
                _paths[element.GetAttribute("Key")] = element.GetAttribute("Path");
            }
        }

        /// <summary>インスタンス</summary>
        public static FMServerDataManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null) _instance = new FMServerDataManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// サーバのインタフェースURLを取得する（未定義のキーはnull）
        /// </summary>
        public string GetFMServerCGIInfo(string hostName, int port, string key)
        {
            string path;
            return _paths.TryGetValue(key, out path) ? "http://" + hostName + ":" + port + path : null;
        }
    }
}
