using System;
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機能情報ファイル（CapabilityInfoItem配列のXML）の１項目：機種ごとの機能情報
    /// </summary>
    [Serializable]
    public class CapabilityInfoItem
    {
        /// <summary>表示用機種名称</summary>
        public string CatalogName { get; set; }
        /// <summary>カタログのバージョン情報</summary>
        public string VersionNo { get; set; }
    }
}
