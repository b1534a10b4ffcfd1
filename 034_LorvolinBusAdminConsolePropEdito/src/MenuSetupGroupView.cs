/*
 * Builds a vertical stack of flat menu buttons from a list of captions, one 32-pixel row per
 * caption, and keeps them in a private list. One index at a time is highlighted with colours from
 * the settings. Each button's Click is passed on through ClickMenuEvent, with the button itself as
 * sender. Each button takes the control's width when it is created and then follows resizes
 * through its anchors, so the control should already have its width when SetMenuWord runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メニュー枠：メニューグループのボタンを縦に並べる。ボタンの Tag がメニュー番号。
    /// </summary>
    public class MenuSetupGroupView : UserControl
    {
        private const int ButtonHeight = 32;
        private readonly List<Button> _buttons = new List<Button>();

        /// <summary>メニューボタンが押された（sender はボタン）</summary>
        public event EventHandler ClickMenuEvent;

        public MenuSetupGroupView()
        {
            this.BackColor = Properties.Settings.Default.ConfigArea_Menu_BackColor;
        }

        /// <summary>メニューの文言でボタンを作る。最初のメニューが選ばれた状態になる。</summary>
        public void SetMenuWord(List<string> menuWords)
        {
            // The previous buttons are removed and disposed before the rebuild, so repeated calls
            // replace the menu instead of stacking new buttons over the old ones.
            foreach (Button button in this._buttons)
            {
                this.Controls.Remove(button);
                button.Dispose();
            }
            this._buttons.Clear();
            for (int i = 0; i < menuWords.Count; i++)
            {
                Button button = new Button();
                button.Text = menuWords[i];
                // Tag holds the zero-based position, so a subscriber can cast the sender's Tag to
                // int to learn which menu was pressed; for example, the third caption gets Tag 2
                // and its top edge at 2 × 32 = 64.
                button.Tag = i;
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = Color.White;
                button.TextAlign = ContentAlignment.MiddleLeft;
                button.Location = new Point(0, i * ButtonHeight);
                button.Size = new Size(this.Width, ButtonHeight);
                button.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                button.Click += this.MenuButton_Click;
                this._buttons.Add(button);
                this.Controls.Add(button);
            }
            // Selects the first menu; with an empty list no buttons exist and nothing is coloured.
            this.ChangeMenuBtnColor(0);
        }

        /// <summary>選んだメニューのボタンの色を変える</summary>
        public void ChangeMenuBtnColor(int menuIndex)
        {
            for (int i = 0; i < this._buttons.Count; i++)
            {
                // An index outside 0..Count-1, such as -1, leaves every button in the not-selected
                // colour.
                this._buttons[i].BackColor = (i == menuIndex)
                    ? Properties.Settings.Default.ConfigArea_Menu_Sel_BackColor
                    : Properties.Settings.Default.ConfigArea_Menu_NotSel_BackColor;
            }
        }

        private void MenuButton_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click is ignored.
            if (this.ClickMenuEvent != null)
            {
                this.ClickMenuEvent(sender, e);
            }
        }
    }
}
