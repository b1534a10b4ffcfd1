namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アラーム装置情報 (AlarmInfo.EquipmentTypeList の要素)
    /// </summary>
    public class AlarmEquipmentInfo
    {
    }
}
