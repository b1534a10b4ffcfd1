/*
 * Serves as the base control for one settings page, moving values between a PageDataDS and the
 * page's controls. Assigning a non-null PageDataDS calls the virtual SetPageData, which a derived
 * page overrides to fill its controls, using the Set*Data helpers to copy one row into one
 * control. GetPageData is the reverse path; by default it hands back the stored dataset unchanged
 * and reports the input as valid. Derived pages raise PageBaseViewEvent through
 * OnPageBaseViewEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// 設定ページの基底ビュー。PageDataDS を受け取って画面に並べ（SetPageData）、
    /// 画面の値を PageDataDS に書き戻す（GetPageData）。
    /// </summary>
    public class PageBaseView : UserControl
    {
        private PageDataDS _pageDataDS;

        /// <summary>ページからの通知</summary>
        public event PropEditorNXEventHandler PageBaseViewEvent;

        /// <summary>ページの項目データ。設定すると画面に反映する。</summary>
        public PageDataDS PageDataDS
        {
            get { return _pageDataDS; }
            set
            {
                // The field is stored before SetPageData runs, so an override can read the new
                // data through the property. Assigning null clears the data without touching the
                // controls.
                _pageDataDS = value;
                if (_pageDataDS != null)
                {
                    SetPageData();
                }
            }
        }

        /// <summary>PageDataDS の内容を画面に並べる</summary>
        protected virtual void SetPageData()
        {
        }

        /// <summary>画面の値を PageDataDS に書き戻す。入力が不正なら false。</summary>
        public virtual bool GetPageData(ref PageDataDS pageDataDS)
        {
            // The base version writes nothing back from the screen: the caller gets the same
            // dataset reference and true.
            pageDataDS = _pageDataDS;
            return true;
        }

        /// <summary>項目にフォーカスを移す</summary>
        public virtual void SetFocus(int itemID)
        {
        }

        protected virtual void OnPageBaseViewEvent(PropEditorNXEventArgs e)
        {
            PageBaseViewEvent?.Invoke(this, e);
        }

        /// <summary>ページの子コントロールにページの配色を設定する</summary>
        protected void SetCtrlColors(Control.ControlCollection controls)
        {
            foreach (Control ctrl in controls)
            {
                // Only labels, panels and check boxes take the page's back and fore colors; every
                // other control keeps its own.
                if (ctrl is Label || ctrl is Panel || ctrl is CheckBox)
                {
                    ctrl.BackColor = BackColor;
                    ctrl.ForeColor = ForeColor;
                }
                // Recursion covers every child, recolored or not, so a label nested inside a
                // control that is skipped still gets the page colors.
                SetCtrlColors(ctrl.Controls);
            }
        }

        /// <summary>行の選択候補（List&lt;ComboItemInfo&gt;）をコンボに入れ、行の値を選ぶ</summary>
        protected void SetComboData(ref ComboBoxExt combo, PageDataDS.PageDataDTRow row)
        {
            // The combo is cleared first, so a repeated call replaces the items instead of adding
            // to them.
            combo.Clear();
            // Any SelectedRange that is null or not a List<ComboItemInfo> leaves the combo with no
            // items.
            List<ComboItemInfo> items = row.SelectedRange as List<ComboItemInfo>;
            if (items != null)
            {
                foreach (ComboItemInfo item in items)
                {
                    combo.Add(item.Value, item.ValueString);
                }
            }
            // A value is selected only when Value holds an int; DBNull or any other type leaves
            // the selection to the combo.
            if (row.Value is int)
            {
                combo.SetInternalVal((int)row.Value);
            }
        }

        /// <summary>行のテキスト属性（TextProperty）を入力欄に設定する</summary>
        protected void SetTextProcData(ref TextBoxExt textBox, PageDataDS.PageDataDTRow row)
        {
            TextProperty prop = row.TextProp as TextProperty;
            if (prop == null)
            {
                // A row without a TextProperty leaves the text box settings unchanged.
                return;
            }
            textBox.LimitedMode = prop.LimitedMode;
            textBox.MaxLength = (int)prop.MaxLen;
            // A null or empty PattenChar uses the overload that takes the mode alone.
            if (string.IsNullOrEmpty(prop.PattenChar))
            {
                textBox.SetInputMode((TextBoxExt.InputMode)prop.PattenMode);
            }
            else
            {
                textBox.SetInputMode((TextBoxExt.InputMode)prop.PattenMode, prop.PattenChar);
            }
            textBox.UseSystemPasswordChar = prop.UseSystemPassChar;
            textBox.EnableCopyPaste = prop.PermitCopyPaste;
        }

        /// <summary>行の値を入力欄に表示する（DBNull は空）</summary>
        protected void SetTextData(ref TextBoxExt textBox, PageDataDS.PageDataDTRow row)
        {
            // Unset values are stored as DBNull by the row, so DBNull is tested rather than null.
            textBox.Text = row.Value.Equals(DBNull.Value) ? string.Empty : row.Value.ToString();
        }

        /// <summary>行の値（bool または 0/1）をチェックボックスに表示する</summary>
        protected void SetCheckBoxData(ref CheckBox checkBox, PageDataDS.PageDataDTRow row)
        {
            // A bool is used directly. Any other value that is not DBNull goes through
            // Convert.ToInt32, so 1 or "1" checks the box and 0 clears it. DBNull leaves the box
            // as it was.
            if (row.Value is bool)
            {
                checkBox.Checked = (bool)row.Value;
            }
            else if (!row.Value.Equals(DBNull.Value))
            {
                checkBox.Checked = Convert.ToInt32(row.Value) != 0;
            }
        }
    }
}
