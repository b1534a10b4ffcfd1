/*
 * Has no data members; VideoOffType alone tells IServer.SvVideoOffNty whether video goes off for a
 * group or for all cameras.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ビデオオフ通知データ
    /// </summary>
    [DataContract]
    public class SvVideoOffNtyData
    {
        public enum VideoOffType
        {
            VideoOffGroup,
            VideoOffAllCamera
        }

        public delegate void DelegateSvVideoOffNtyEvent(VideoOffType type, SvVideoOffNtyData data);
    }
}
