using System;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ダウンロード設定
    /// </summary>
    [Serializable]
    public class DownLoadSettingModel
    {
        /// <summary>ダウンロード先フォルダ</summary>
        public string DownLoadFolder { get; set; }
        /// <summary>同時ダウンロード数</summary>
        public int DownLoadCount { get; set; }
    }
}
