using System;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// タイムラインサーバ接続設定
    /// </summary>
    [Serializable]
    public class TimelineServerSettingModel
    {
        /// <summary>タイムラインサーバを使用する</summary>
        public bool TimelineServerUse { get; set; }
        /// <summary>サーバアドレス</summary>
        public string IPAddress { get; set; }
        /// <summary>ポート番号</summary>
        public int PortNo { get; set; }
    }
}
