using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Focus request; the direction travels beside BaseData's area fields.
    /// </summary>
    [DataContract]
    public class SvCamFocusNtyData : BaseData
    {
        /// <summary>
        /// AUTO 0, NEAR 1, FAR 2, END 3.
        /// </summary>
        public enum FocusType
        {
            AUTO,
            NEAR,
            FAR,
            END
        }

        public delegate void DelegateSvCamFocusNtyEvent(FocusType type, SvCamFocusNtyData data);

    }
}
