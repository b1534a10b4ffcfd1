/*
 * Zoom notification: BaseData plus a ZoomType of MINUS, PLUS, END or RESET, 0 to 3; RESET comes
 * after END, so END is not the last value.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamZoomNtyData : BaseData
    {
        public enum ZoomType
        {
	        MINUS,
	        PLUS,
	        END,
            RESET,
	        // 004 (LiveMonitorIP) spells these members so
	        SV_CAM_ZOOM_MINUS = MINUS,
	        SV_CAM_ZOOM_PLUS = PLUS,
	        SV_CAM_ZOOM_END = END,
	        SV_CAM_ZOOM_RESET = RESET,
        }


        public delegate void DelegateSvCamZoomNtyEvent(ZoomType type, SvCamZoomNtyData data);

    }
}
