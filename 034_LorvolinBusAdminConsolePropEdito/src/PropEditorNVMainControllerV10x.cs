/*
 * Builds the main-screen menu for recorders below 1.20 from one ordered table that pairs menu word
 * IDs with page IDs. Initialize registers the pages of every group. GetDispMenuWord turns the
 * table's keys into captions in the same order. MakeOneMenuPage fills the tabs from one entry, so
 * a menu position is also an index into the table. Subclasses change the menu by overriding
 * GetMenuPages.
 */
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// バージョン 1.20 未満のメイン画面コントローラ：メニューの文言と、各メニューグループのページ
    /// （このコードにある画面：モニターのライブシーケンス・サブモニター・詳細、DDNS）。録画設定一覧の
    /// 画面もあるが、その項目のキー（PropDef_NV）の値がこのコードにないので、メニューに載せない。
    /// </summary>
    public class PropEditorNVMainControllerV10x : PropEditorNVMainController
    {
        public PropEditorNVMainControllerV10x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode, int colorMode)
            : base(recType, recVersion, actionMode)
        {
            // ColorMode is not declared in this class, so this sets the inherited property after
            // the base constructor has run.
            this.ColorMode = colorMode;
        }

        /// <summary>メニューの文言とそのページ（表示順）</summary>
        protected virtual List<KeyValuePair<WordIds, TabPageID[]>> GetMenuPages()
        {
            // A new list is built on each call. Its order is the order of the menu captions and
            // the meaning of pageIndex.
            return new List<KeyValuePair<WordIds, TabPageID[]>>
            {
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Monitor, new[] { TabPageID.PageMonitorLiveSequenceView,
                    TabPageID.PageMonitorSubMonitorView, TabPageID.PageMonitorAdvancedView }),
                new KeyValuePair<WordIds, TabPageID[]>(WordIds.Menu_Network, new[] { TabPageID.PageNetworkDDNSView }),
            };
        }

        /// <summary>共通の初期化の後、メニューに載るページを登録する</summary>
        public override void Initialize()
        {
            base.Initialize();
            // Passes the page IDs of every group to CreateTabPage after the base setup, flattened
            // into one list in menu order.
            this.CreateTabPage(this.GetMenuPages().SelectMany(m => m.Value).Select(p => (int)p).ToList());
        }

        protected override List<string> GetDispMenuWord()
        {
            return this.GetMenuPages().Select(m => this._recorderSetMainModel.GetWord((int)m.Key)).ToList();
        }

        /// <summary>メニューグループのページをタブに並べ直す</summary>
        protected override void MakeOneMenuPage(int pageIndex)
        {
            // Clearing first keeps the previous group's tabs from staying. A pageIndex outside the
            // table makes the indexer throw ArgumentOutOfRangeException.
            this._setupMainView.ClearSettingTab();
            foreach (TabPageID page in this.GetMenuPages()[pageIndex].Value)
            {
                this.MakeTabPage((int)page);
            }
        }
    }
}
