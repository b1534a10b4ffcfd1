namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 機器テーブルの機器種別（EquipmentModel.EquipmentType の値、EquipmentSettingType と同じ番号）
    /// </summary>
    public enum EquipmentTypeParam
    {
        /// <summary>レコーダ</summary>
        RECORDER = 0,
        /// <summary>カメラ</summary>
        CAMERA = 1,
    }
}
