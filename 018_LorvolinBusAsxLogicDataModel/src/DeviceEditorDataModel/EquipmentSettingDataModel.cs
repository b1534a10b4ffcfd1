using System;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 機器編集中の機器情報（カメラの親機器として参照される）
    /// </summary>
    [Serializable]
    public class EquipmentSettingDataModel
    {
        /// <summary>機器種別</summary>
        public EquipmentSettingType SettingType { get; set; }
        /// <summary>機器情報</summary>
        public EquipmentModel EquipmentInfo { get; set; }
    }
}
