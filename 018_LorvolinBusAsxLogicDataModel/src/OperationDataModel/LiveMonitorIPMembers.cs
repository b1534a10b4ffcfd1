namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    public sealed partial class CameraModel
    {
        /// <summary>カメラの機器種別（EquipmentTypeParam.CAMERA）</summary>
        public const int Type = (int)EquipmentTypeParam.CAMERA;
    }

    public partial class SystemSettingModel
    {
        /// <summary>アラーム時のライブ自動表示の画面数（103: 個別設定）</summary>
        public int AutoLiveScreenCount { get; set; }
    }
}
