/*
 * Adds no fields to BaseData; the SdRecordingType passed beside it through
 * IServer.SvSdRecordingCtlNty chooses Rec or Stop.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// SD録画制御要求データ
    /// </summary>
    [DataContract]
    public class SvSdRecordingCtlNtyData : BaseData
    {
        public enum SdRecordingType
        {
            Rec,
            Stop
        }

        public delegate void DelegateSvSdRecordingCtlNtyEvent(SdRecordingType type, SvSdRecordingCtlNtyData data);
    }
}
