using System.Collections;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// このコードに画面のないページの表示：ページデータの見出しと値を一覧で見せる（読み取りのみ）。
    /// GetPageData は受け取ったページデータをそのまま返す。
    /// </summary>
    public class PagePlainView : PageBaseView
    {
        private readonly ListView lvItems;

        public PagePlainView()
        {
            this.Size = new System.Drawing.Size(700, 400);
            this.lvItems = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
            this.lvItems.Columns.Add(string.Empty, 320);
            this.lvItems.Columns.Add(string.Empty, 340);
            this.Controls.Add(this.lvItems);
        }

        protected override void SetPageData()
        {
            this.lvItems.Items.Clear();
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                this.lvItems.Items.Add(new ListViewItem(new[] { row.Title, ValueText(row.Value) }));
            }
        }

        private static string ValueText(object value)
        {
            if (value is string || !(value is IEnumerable))
            {
                return value == null ? string.Empty : value.ToString();
            }
            ArrayList items = new ArrayList();
            foreach (object item in (IEnumerable)value)
            {
                items.Add(item);
            }
            return string.Join(", ", items.ToArray());
        }
    }

    // Pages the menus name whose screens are not in this code: each shows its page data as a list.
    public class PageTimeDispView : PagePlainView { }
    public class PageTimeSummerView : PagePlainView { }
    public class PageLanguageView : PagePlainView { }
    public class PageCameraRegistListView : PagePlainView { }
    public class ScheduleCtrl : PagePlainView { }
    public class PageEventSetupView : PagePlainView { }
    public class PageEventTrmAlmView : PagePlainView { }
    public class PageEventSiteAlmView : PagePlainView { }
    public class PageEventCmdAlmView : PagePlainView { }
    public class PageEventFaceAlmView : PagePlainView { }
    public class PageEventFaceAlmNV2View : PagePlainView { }
    public class PageEventAdvancedView : PagePlainView { }
    public class PageMonitorMainMonitorView : PagePlainView { }
    public class PageNetworkBaseView : PagePlainView { }
    public class PageNetworkMailView : PagePlainView { }
    public class PageNetworkAlmView : PagePlainView { }
    public class PageNetworkNTPView : PagePlainView { }
    public class PageUserBaseView : PagePlainView { }
    public class PageUserEntryView : PagePlainView { }
    public class PageUserAdminSetupView : PagePlainView { }
    public class PageSystemManageView : PagePlainView { }
}
