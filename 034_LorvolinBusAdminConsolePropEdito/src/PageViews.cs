/*
 * Declares twenty-one page classes that add nothing to PageBaseView. Each inherits the base
 * behaviour: the page data it receives is handed back unchanged, no rebuild is requested on a tab
 * change, and input is never rejected.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    // Pages that CreateTabPage names whose screens are not in this code (the menus hold only the
    // pages that are): blank pages.
    public class PageTimeDispView : PageBaseView { }
    public class PageTimeSummerView : PageBaseView { }
    public class PageLanguageView : PageBaseView { }
    public class PageCameraRegistListView : PageBaseView { }
    /// <summary>
    /// ScheduleCtrl follows the same pattern despite its name, so it can be hosted wherever a
    /// PageBaseView is expected.
    /// </summary>
    public class ScheduleCtrl : PageBaseView { }
    public class PageEventSetupView : PageBaseView { }
    public class PageEventTrmAlmView : PageBaseView { }
    public class PageEventSiteAlmView : PageBaseView { }
    public class PageEventCmdAlmView : PageBaseView { }
    public class PageEventFaceAlmView : PageBaseView { }
    public class PageEventFaceAlmNV2View : PageBaseView { }
    public class PageEventAdvancedView : PageBaseView { }
    public class PageMonitorMainMonitorView : PageBaseView { }
    public class PageNetworkBaseView : PageBaseView { }
    public class PageNetworkMailView : PageBaseView { }
    public class PageNetworkAlmView : PageBaseView { }
    public class PageNetworkNTPView : PageBaseView { }
    public class PageUserBaseView : PageBaseView { }
    public class PageUserEntryView : PageBaseView { }
    public class PageUserAdminSetupView : PageBaseView { }
    public class PageSystemManageView : PageBaseView { }
}
