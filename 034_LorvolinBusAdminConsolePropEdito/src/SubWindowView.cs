/*
 * A fixed-size modal dialog that shows one edit page in a panel above its OK and Cancel buttons.
 * SetView sets the title and page before the dialog is shown. The buttons' DialogResult values end
 * a modal ShowDialog call and report which button was used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 編集ページ（カメラ登録・録画設定）を載せるダイアログ。OK で閉じると入力を採る。
    /// </summary>
    public class SubWindowView : Form
    {
        private readonly Panel panelView;

        public SubWindowView(int actionMode)
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(720, 460);
            // The panel is 420 high, which leaves the bottom 40 pixels of the 460 client height
            // for the buttons placed at y 428.
            this.panelView = new Panel { Location = new Point(0, 0), Size = new Size(720, 420) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(530, 428) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(620, 428) };
            this.Controls.Add(this.panelView);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            // AcceptButton and CancelButton make Enter act as OK and Esc act as Cancel.
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>タイトルとページを設定する</summary>
        public void SetView(string title, PageBaseView pageView)
        {
            this.Text = title;
            // Controls.Clear removes the previous page without disposing it, so only one page is
            // shown at a time.
            this.panelView.Controls.Clear();
            this.panelView.Controls.Add(pageView);
        }
    }
}
