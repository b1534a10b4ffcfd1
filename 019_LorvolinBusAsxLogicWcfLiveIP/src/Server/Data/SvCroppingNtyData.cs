/*
 * Cropping notification: BaseData plus a msgdata string, empty by default, paired with a
 * CroppingAreaType of five values, 0 to 4. The alias names map one to one, e.g. CROPPINGRESOLUTION
 * is SAVE, value 4.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCroppingNtyData : BaseData
    {
        public enum CroppingAreaType
        {
            AREA,
            MODE_CHECK,
            RECT_DISPLAY_MODE,
            GROUP_ID,
            SAVE,
            // 004 (LiveMonitorIP) spells these members so
            WINDOW = AREA,
            FRAME = MODE_CHECK,
            DISPLAY = RECT_DISPLAY_MODE,
            GROUP = GROUP_ID,
            CROPPINGRESOLUTION = SAVE,
        }

        [DataMember]
        public string msgdata = string.Empty;
        public delegate void DelegateSvCroppingNtyEvent(CroppingAreaType type, SvCroppingNtyData data);

    }
}
