/*
 * Payload of IServer.SvSelectCamIdNty carrying only the cameraId of the selected camera.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 選択状態のカメラID通知データ
    /// </summary>
    [DataContract]
    public class SvSelectCamIdNtyData
    {
        public delegate void DelegateSvSelectCamIdNtyEvent(SvSelectCamIdNtyData data);

        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraId;
    }
}
