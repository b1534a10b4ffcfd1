using System;
namespace Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel
{
    /// <summary>
    /// 外部デバイス設定（外部デバイス設定テーブルの１レコード）
    /// </summary>
    [Serializable]
    public class ExDeviceSetting
    {
        /// <summary>外部デバイス使用</summary>
        public bool ExDeviceUsed { get; set; }
        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; }
        /// <summary>ポート番号</summary>
        public int PortNo { get; set; }
        /// <summary>外部デバイス種別</summary>
        public int ExDeviceType { get; set; }
    }
}
