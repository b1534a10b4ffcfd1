/*
 * Has no DataContract attribute and no data: the handler receives a ContextMenuType of MAIN, FULL
 * or LIVE (0 to 2) directly.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    public class SvSetContextMenuNtyData
    {
        public enum ContextMenuType
        {
            MAIN,
            FULL,
            LIVE,
            // 004 (LiveMonitorIP) spells these members so
            Control = MAIN,
            ControlCheckClear = FULL,
            Normal = LIVE,
        }
        public delegate void DelegateSvSetContextMenuNtyEvent(ContextMenuType type);

    }
}
