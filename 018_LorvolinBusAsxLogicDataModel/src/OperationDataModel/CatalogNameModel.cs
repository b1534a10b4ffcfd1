using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 登録済み機器の機種名称
    /// </summary>
    [Serializable]
    public class CatalogNameModel
    {
        /// <summary>Catalog.iniに記述されている機種名称</summary>
        public string CatalogName { get; set; }
        /// <summary>表示用機種名称</summary>
        public string DispCatalogName { get; set; }
        /// <summary>カタログのバージョン情報</summary>
        public string VersionNo { get; set; }
    }
}
