using System;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// Vシリーズ（ライブ画像ソースのモードを持つ機種）の判定。機種名は定数 VSeriesCatalogNames（カンマ区切り）。
    /// </summary>
    public sealed class VSeriesLiveImageSourceModeManager
    {
        private static volatile VSeriesLiveImageSourceModeManager _instance;
        private static readonly object _syncRoot = new object();
        private readonly string[] _catalogNames;

        private VSeriesLiveImageSourceModeManager()
        {
            _catalogNames = ConstantManager.Instance.GetAsString("VSeriesCatalogNames")
                .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(n => n.Trim()).ToArray();
        }

        /// <summary>インスタンス</summary>
        public static VSeriesLiveImageSourceModeManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null) _instance = new VSeriesLiveImageSourceModeManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>Vシリーズの機種名か</summary>
        public bool ContainsVSeries(string catalogName)
        {
            return catalogName != null && _catalogNames.Contains(catalogName);
        }
    }
}
