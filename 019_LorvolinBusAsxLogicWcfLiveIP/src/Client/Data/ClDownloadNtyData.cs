using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClDownloadNty送信データ
    /// </summary>
    [DataContract]
    public class ClDownloadNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート。
        /// </summary>
        public delegate void DelegateClDownloadNtyEvent(ClDownloadNtyData data);
        /// <summary>
        /// DLタイプ列挙体
        /// </summary>
        public enum DownloadType { NormalDownload, QuickDownload, DownloadAll = NormalDownload };
        /// <summary>
        /// 選択エリアの時刻
        /// </summary>
        [DataMember]
        public DateTime selectAreaTime;
        /// <summary>
        /// サマータイム反転
        /// </summary>
        [DataMember]
        public bool summertime = false;
        /// <summary>
        /// ダウンロードタイプ
        /// </summary>
        [DataMember]
        public DownloadType downloadType;
        /// <summary>
        /// 機器インデックス
        /// </summary>
        [DataMember]
        public int equipmentID = -1;
        /// <summary>
        /// カメラインデックス
        /// </summary>
        [DataMember]
        public int cameraID = -1;
        /// <summary>
        /// カメラチャンネル
        /// </summary>       
        [DataMember]
        public int cameraCH = -1;
        /// <summary>
        /// VIEWWeb処理
        /// </summary>       
        [DataMember]
        public int playState = -1;

        /// <summary>
        /// タイムゾーン
        /// </summary>
        [DataMember]
        public int timeZone = -1;
    }
}
