/*
 * Base class for settings pages that a controller fills and later reads back. SetPageData stores
 * the page data, applies the standard look, then calls the per-page virtual SetPageData to fill
 * the controls. GetPageData returns the page data and reports false when input is rejected. The
 * base virtual hooks do nothing, return the stored data unchanged, or report that no rebuild is
 * needed. Protected helpers walk control trees recursively to set fonts, combo box behaviour and
 * colours by Tag, and copy one page data row's value, choices or text limits into a single
 * control.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 設定ページの基底。コントローラがページデータを渡し（SetPageData）、ページを離れるときに
    /// 入力値を書き戻したページデータを受け取る（GetPageData）。
    /// </summary>
    public class PageBaseView : UserControl
    {
        /// <summary>ページからコントローラへの通知</summary>
        public event PropEditorNVMainView.PropEditorNVMainViewEventHandler PageBaseViewEvent;

        /// <summary>
        /// Starting with an empty PageDataDS and an empty message means the base GetPageData and
        /// readers of ErrMessage_GetPageData never see null, even before the first SetPageData.
        /// </summary>
        public PageBaseView()
        {
            this.PageDataDS = new PageDataDS();
            this.ErrMessage_GetPageData = string.Empty;
        }

        /// <summary>表示中のページデータ</summary>
        public PageDataDS PageDataDS { get; protected set; }

        /// <summary>GetPageData が失敗したときに出す文言（空ならコントローラの既定の文言）</summary>
        public string ErrMessage_GetPageData { get; protected set; }

        /// <summary>ページデータを受け取り、画面に表示する</summary>
        public void SetPageData(PageDataDS pageDataDS)
        {
            this.PageDataDS = pageDataDS;
            // The standard font and colours are applied before the page's own SetPageData runs, so
            // the override works on the new PageDataDS and on controls that already carry the
            // standard look.
            this.ApplyStandardFormProperty();
            this.SetPageData();
        }

        /// <summary>PageDataDS を画面に表示する（ページごとに実装）</summary>
        protected virtual void SetPageData()
        {
        }

        /// <summary>画面の入力値を書き戻したページデータを返す。入力が不正なら false。</summary>
        public virtual bool GetPageData(ref PageDataDS pageDataDS)
        {
            // The base ignores the incoming argument and hands back the very object the page
            // holds, so the caller and the page share one reference.
            pageDataDS = this.PageDataDS;
            return true;
        }

        /// <summary>タブが切り替わったときにページデータを作り直すか</summary>
        public virtual bool RemakePageData()
        {
            // The base answer is false: the page data is kept as it is when the tab changes.
            return false;
        }

        /// <summary>チェックで誤りとなった項目にフォーカスを移す</summary>
        public virtual void SetFocus(int itemID)
        {
        }

        protected void OnPageBaseViewEvent(PropEditorNVEventArgs e)
        {
            // With no subscriber, the notification is dropped.
            if (this.PageBaseViewEvent != null)
            {
                this.PageBaseViewEvent(this, e);
            }
        }

        /// <summary>標準フォント・配色を反映する</summary>
        protected virtual void ApplyStandardFormProperty()
        {
        }

        /// <summary>コントロールとその子のフォントを変える（フォント名が空なら今の名前のまま）</summary>
        protected void UpdateFontAll(Control control, string fontName, float fontSize)
        {
            // A null or empty fontName keeps each control's own font name; because the original
            // fontName is passed down, children also keep their own names rather than the
            // parent's. The style is kept, and the size is in pixels, so 12 means 12 pixels, not
            // points.
            string name = string.IsNullOrEmpty(fontName) ? control.Font.Name : fontName;
            control.Font = new Font(name, fontSize, control.Font.Style, GraphicsUnit.Pixel);
            foreach (Control child in control.Controls)
            {
                this.UpdateFontAll(child, fontName, fontSize);
            }
        }

        /// <summary>コンボボックスのドロップダウンの幅をそろえる</summary>
        protected void SetComboboxProperties(Control control, int dropDownWidth)
        {
            foreach (Control child in control.Controls)
            {
                // Every child is visited, combo boxes included. DropDownList limits each combo box
                // to picking from its list, without typed text.
                ComboBox combo = child as ComboBox;
                if (combo != null)
                {
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.DropDownWidth = dropDownWidth;
                }
                this.SetComboboxProperties(child, dropDownWidth);
            }
        }

        /// <summary>Tag（LABEL=見出し、PANEL=設定枠）に応じてコントロールの配色を変える</summary>
        protected void SetCtrlColors(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // A Tag that is not a string, or is another string, leaves the colours alone, but
                // the children are still visited.
                switch (control.Tag as string)
                {
                    case "LABEL":
                        control.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
                        control.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
                        break;
                    case "PANEL":
                        control.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
                        control.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;
                        break;
                }
                this.SetCtrlColors(control.Controls);
            }
        }

        /// <summary>行の選択肢（SelectedRange）をコンボボックスに入れ、行の値を選ぶ</summary>
        protected void SetComboData(ref ComboBoxExt combo, PageDataDS.PageDataDTRow row)
        {
            // Clearing first keeps repeated calls from appending duplicates. Choices are loaded
            // only when SelectedRange is a List<ComboItemInfo>; any other type leaves the combo
            // box empty. A Value that is not an int, such as DBNull, selects nothing.
            combo.Clear();
            List<ComboItemInfo> items = row.SelectedRange as List<ComboItemInfo>;
            if (items != null)
            {
                foreach (ComboItemInfo item in items)
                {
                    combo.Add(item.Value, item.ValueString);
                }
            }
            if (row.Value is int)
            {
                combo.SetInternalVal((int)row.Value);
            }
        }

        /// <summary>行の値（bool または 0/1）をチェックボックスに映す</summary>
        protected void SetCheckBoxData(ref CheckBox checkBox, PageDataDS.PageDataDTRow row)
        {
            // A bool is used as is; an int is checked when nonzero, so 2 checks the box. Any other
            // value, such as DBNull, leaves the box as it was.
            if (row.Value is bool)
            {
                checkBox.Checked = (bool)row.Value;
            }
            else if (row.Value is int)
            {
                checkBox.Checked = (int)row.Value != 0;
            }
        }

        /// <summary>行の入力制限（TextProp）をテキストボックスに反映する</summary>
        protected void SetTextProcData(ref TextBoxExt textBox, PageDataDS.PageDataDTRow row)
        {
            // A null TextProp leaves the text box unchanged.
            if (row.TextProp != null)
            {
                new CommonMethodsClass().SetTextProcData(ref textBox, row.TextProp);
            }
        }
    }
}
