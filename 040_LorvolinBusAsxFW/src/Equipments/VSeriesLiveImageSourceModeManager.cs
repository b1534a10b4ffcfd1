/*
 * Reads the display catalog names listed as VSeriesCamera elements in an XML file in the aplxml
 * folder beside this assembly, and answers whether a name is in that set. The file is read once,
 * inside the singleton lock, on first access to Instance; nothing reloads it later. If the file is
 * missing, an error is logged and the set stays empty, so ContainsVSeries returns false for every
 * name.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Vシリーズカメラのライブ映像ソースモード情報（aplxml\VSeriesLiveImageSourceMode.xml の
    /// &lt;VSeriesCamera DispCatalogName="…"/&gt;）
    /// </summary>
    public sealed class VSeriesLiveImageSourceModeManager
    {
        private const string TRACE_FILE_NAME = "VSeriesLiveImageSourceModeManager";

        /// <summary>ファイル名</summary>
        public const string FILE_NAME = "VSeriesLiveImageSourceMode.xml";

        private static readonly object _syncRoot = new object();
        private static VSeriesLiveImageSourceModeManager _instance;

        private readonly HashSet<string> _dispCatalogNames = new HashSet<string>();

        private VSeriesLiveImageSourceModeManager()
        {
            // The path starts from the assembly's own folder, so the current working directory
            // does not matter.
            string fileName = Path.Combine(Path.GetDirectoryName(typeof(VSeriesLiveImageSourceModeManager).Assembly.Location), "aplxml", FILE_NAME);
            if (!File.Exists(fileName))
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "VSeriesLiveImageSourceModeManager() not found " + fileName);
                return;
            }
            var doc = new XmlDocument();
            // A load or parse exception escapes the constructor through Instance. _instance then
            // stays null, so the next access tries to read the file again.
            doc.Load(fileName);
            foreach (XmlElement element in doc.GetElementsByTagName("VSeriesCamera"))
            {
                // An element without the attribute adds "". Duplicate names collapse into one
                // entry in the HashSet.
                _dispCatalogNames.Add(element.GetAttribute("DispCatalogName"));
            }
        }

        /// <summary>インスタンス</summary>
        public static VSeriesLiveImageSourceModeManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new VSeriesLiveImageSourceModeManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// Vシリーズの機種か（表示機種名が一覧にあるか）
        /// </summary>
        public bool ContainsVSeries(string dispCatalogName)
        {
            // Uses the default ordinal, case-sensitive comparer, so "AB-1" and "ab-1" are
            // different names.
            return dispCatalogName != null && _dispCatalogNames.Contains(dispCatalogName);
        }
    }
}
