/*
 * Shows the pages of the chosen menu group as tabs and forwards tab events to the controller
 * through SetupMainViewEvent. Before a tab is left, it asks the controller and cancels the switch
 * when ResultBool comes back false. The controller fills the tabs with SetSettingTab and empties
 * them with ClearSettingTab when the menu group changes.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定エリア：選んだメニューのページをタブで並べる。タブを離れる前（Deselecting）と
    /// 切り替わった後（Changed）をコントローラに通知し、入力チェックが通らなければ離れない。
    /// </summary>
    public class SetupMainView : UserControl
    {
        private readonly TabControl tabSetting;

        public event PropEditorNVMainView.PropEditorNVMainViewEventHandler SetupMainViewEvent;

        public SetupMainView()
        {
            this.tabSetting = new TabControl();
            this.tabSetting.Dock = DockStyle.Fill;
            this.tabSetting.Deselecting += this.TabSetting_Deselecting;
            this.tabSetting.SelectedIndexChanged += this.TabSetting_SelectedIndexChanged;
            this.Controls.Add(this.tabSetting);
            // The color is read once here, so a later change to Settings.Default does not repaint
            // an existing view.
            this.BackColor = Properties.Settings.Default.ConfigArea_BackgroundColor;
        }

        /// <summary>タブを 1 枚足してページを載せる</summary>
        public void SetSettingTab(string tabText, PageBaseView pageView)
        {
            TabPage tabPage = new TabPage(tabText);
            tabPage.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            // AutoScroll lets a page larger than the tab scroll instead of being clipped. The page
            // is placed at 0,0 for that reason.
            tabPage.AutoScroll = true;
            pageView.Location = new System.Drawing.Point(0, 0);
            tabPage.Controls.Add(pageView);
            this.tabSetting.TabPages.Add(tabPage);
        }

        /// <summary>タブをすべて外す（メニューを切り替えるとき）</summary>
        public void ClearSettingTab()
        {
            // The handlers are detached while tabs are removed so no tab-leave or tab-change
            // notice reaches the controller for pages being discarded. They are attached again so
            // the next group's tabs report as usual.
            this.tabSetting.Deselecting -= this.TabSetting_Deselecting;
            this.tabSetting.SelectedIndexChanged -= this.TabSetting_SelectedIndexChanged;
            foreach (TabPage tabPage in this.tabSetting.TabPages)
            {
                foreach (Control control in tabPage.Controls)
                {
                    control.Dispose();
                }
            }
            this.tabSetting.TabPages.Clear();
            this.tabSetting.Deselecting += this.TabSetting_Deselecting;
            this.tabSetting.SelectedIndexChanged += this.TabSetting_SelectedIndexChanged;
        }

        /// <summary>表示中のタブのページ。タブがなければ null。</summary>
        public PageBaseView GetCurrentTabpage()
        {
            TabPage tabPage = this.tabSetting.SelectedTab;
            if (tabPage == null || tabPage.Controls.Count == 0)
            {
                return null;
            }
            // Only the first control counts. If it is not a PageBaseView, the result is null as
            // well.
            return tabPage.Controls[0] as PageBaseView;
        }

        /// <summary>表示中のタブの番号</summary>
        public int SelectedIndex
        {
            get { return this.tabSetting.SelectedIndex; }
            // Setting this changes the TabControl's selection, and a changed index raises
            // SelectedIndexChanged, which is forwarded to the controller.
            set { this.tabSetting.SelectedIndex = value; }
        }

        private void TabSetting_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            PropEditorNVEventArgs args = new PropEditorNVEventArgs((int)PropEditorNVMainModel.EventIds.Event_TabPageDeselecting);
            this.Raise(args);
            // ResultBool starts as true, so with no subscriber, or a handler that writes nothing,
            // the tab switch goes ahead. Only an explicit false keeps the current tab.
            e.Cancel = !args.ResultBool;
        }

        private void TabSetting_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.Raise(new PropEditorNVEventArgs((int)PropEditorNVMainModel.EventIds.Event_TabPageChanged));
        }

        private void Raise(PropEditorNVEventArgs args)
        {
            // The null check lets the view raise events before any controller has subscribed.
            if (this.SetupMainViewEvent != null)
            {
                this.SetupMainViewEvent(this, args);
            }
        }
    }
}
