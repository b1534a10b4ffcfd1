/*
 * Payload of IServer.SvStillPictureNty: PicutureType chooses Picture or Record, and saveType gives
 * the save kind as a plain int.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 静止画抽出・顔監視通知データ
    /// </summary>
    [DataContract]
    public class SvStillPictureNtyData
    {
        public enum PicutureType
        {
            Picture,
            Record
        }

        public delegate void DelegateSvStillPictureNtyEvent(PicutureType type, SvStillPictureNtyData data);

        /// <summary>保存種別</summary>
        [DataMember]
        public int saveType;
    }
}
