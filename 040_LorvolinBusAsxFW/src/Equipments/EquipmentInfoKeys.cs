/*
 * String keys and values for looking up information about equipment types and single devices.
 */
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>機器種別表（EquipmentType.GetInfo）のキー</summary>
    public static class EquipmentTypeInfoKeyType
    {
        /// <summary>能力情報（CapabilityInfo）を持つか</summary>
        public const string EQUIPMENT_TYPE_INFO_KEY_TYPE_CAPABILITY_FLAG = "CapabilityFlag";
    }

    /// <summary>機器ごとの情報（EquipmentManager.GetInfo）のキー</summary>
    public static class EquipmentInfoKeyType
    {
        /// <summary>アイコン種別</summary>
        public const string EQUIPMENT_INFO_KEY_TYPE_ICON_TYPE = "IconType";
    }

    /// <summary>情報値の文字列</summary>
    public static class STRING_VALUE
    {
        /// <summary>
        /// Matches the text bool.ToString produces, so string information values can be compared
        /// with these literals.
        /// </summary>
        public const string TRUE = "True";
        public const string FALSE = "False";
    }
}
