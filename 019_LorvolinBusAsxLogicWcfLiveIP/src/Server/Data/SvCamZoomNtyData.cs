using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Zoom request for the area in BaseData.
    /// </summary>
    [DataContract]
    public class SvCamZoomNtyData : BaseData
    {
        /// <summary>
        /// MINUS 0, PLUS 1, END 2, RESET 3; RESET comes after END.
        /// </summary>
        public enum ZoomType
        {
	        MINUS,
	        PLUS,
	        END,
            RESET
        }


        public delegate void DelegateSvCamZoomNtyEvent(ZoomType type, SvCamZoomNtyData data);

    }
}
