/*
 * Focus notification: BaseData with a FocusType passed beside it; AUTO, NEAR, FAR and END take 0
 * to 3, and the SV_CAM_FOCUS_ names below are aliases of those same values.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamFocusNtyData : BaseData
    {
        public enum FocusType
        {
            AUTO,
            NEAR,
            FAR,
            END,
            // 004 (LiveMonitorIP) spells these members so
            SV_CAM_FOCUS_AUTO = AUTO,
            SV_CAM_FOCUS_NEAR_STRAT = NEAR,
            SV_CAM_FOCUS_FAR_START = FAR,
            SV_CAM_FOCUS_FAR_NEAR_STOP = END,
        }

        public delegate void DelegateSvCamFocusNtyEvent(FocusType type, SvCamFocusNtyData data);

    }
}
