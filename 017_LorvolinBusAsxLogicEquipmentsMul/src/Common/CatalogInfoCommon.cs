/*
 * Reads a model's selectable streams from the comma-separated "StreamTypes" info of its
 * EquipmentType. A model with no type or no value falls back to CH1 alone.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機種のカタログ情報（機器種別表 aplxml/EquipmentTypes.xml の情報値）から読む値。
    /// 能力情報（CapabilityInfoCommon）を持たない機種に使う。
    /// </summary>
    public static class CatalogInfoCommon
    {
        /// <summary>機種が選べるストリーム（情報値 "StreamTypes"、カンマ区切り。なければ CH1 のみ）</summary>
        public static Collection<StreamType> GetStreamTypes(string catalogName, string version)
        {
            var result = new Collection<StreamType>();
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType(catalogName, version);
            // A model with no matching equipment type is treated the same as one with no
            // StreamTypes entry.
            string value = type == null ? null : type.GetInfo("StreamTypes");
            if (string.IsNullOrEmpty(value))
            {
                result.Add(StreamType.CH1);
                return result;
            }
            // Empty entries are dropped and each name is trimmed, so "CH1, ,CH2" gives CH1 and
            // CH2. An unknown name makes Enum.Parse throw.
            foreach (string name in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                result.Add((StreamType)Enum.Parse(typeof(StreamType), name.Trim()));
            }
            return result;
        }
    }
}
