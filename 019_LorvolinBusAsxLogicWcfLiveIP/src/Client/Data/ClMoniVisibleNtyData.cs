using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// ClMoniVisibleNty送信データ
    /// </summary>
    [DataContract]
    public class ClMoniVisibleNtyData
    {
        /// <summary>
        /// サーバイベント送信デリゲート
        /// </summary>
        public delegate void DelegateClMoniVisibleNtyEvent(ClMoniVisibleNtyData data, ClMoniVisibleNtyData.VisibleType Type);

        /// <summary>
        /// 表示種別の列挙型
        /// </summary>
        public enum VisibleType { GROUP, CAMERA, AVMDTRACE, MENUPANEL, FACEFLAME, EVMODE, Information = GROUP, Camera = CAMERA, TraceLine = AVMDTRACE, MenuPanel = MENUPANEL, FaceFrame = FACEFLAME, EvMode = EVMODE };

        /// <summary>
        /// 表示有無フラグ
        /// </summary>
        [DataMember]
        public bool visibleFlg;
    }
}
