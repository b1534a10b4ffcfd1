/*
 * Payload of the one-way IServer.SvLiveStartNty, which sends a LiveType alongside this object;
 * alarmMessage starts as an empty string rather than null when built with new.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// LIVE映像調整開始要求データ
    /// </summary>
    [DataContract]
    public class SvLiveStartNtyData : BaseData
    {
        /// <summary>
        /// Enum values go over the wire by member name, so renaming a member breaks the match with
        /// the other end.
        /// </summary>
        public enum LiveType
        {
            SingleType,
            PlaySingleType,
            PlaySingularRightClickType
        }

        public delegate void DelegateSvLiveStartNtyEvent(LiveType type, SvLiveStartNtyData data);

        /// <summary>機器ID</summary>
        [DataMember]
        public int equipmentID;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraID;
        /// <summary>アラームメッセージ</summary>
        [DataMember]
        public string alarmMessage = "";
    }
}
