namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 装置設定の設備の種別。UserControlで使用する
    /// </summary>
    public enum EquipmentSettingType : byte
    {
        /// <summary>
        /// レコーダ
        /// </summary>
        Recorder = 0,

        /// <summary>
        /// カメラ
        /// </summary>
        Camera = 1,

        /// <summary>
        /// エンコーダ
        /// </summary>
        Encoder = 2,

        /// <summary>
        /// デコーダ
        /// </summary>
        Decoder = 3,

        /// <summary>
        /// FMサーバ
        /// </summary>
        FMServer = 4,

        /// <summary>
        /// ネットワークマイク
        /// </summary>
        NetworkMic = 5,

        /// <summary>
        /// POS
        /// </summary>
        POS = 6,

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 7
    }
}
