/*
 * Shows a model name and a version string as two white, auto-sized labels placed at (4,4) and
 * (4,24) on a panel coloured from the application settings. Callers set each text on its own with
 * SetModelName and SetVersion; neither depends on the other.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 型番・バージョン表示枠
    /// </summary>
    public class MenuDispVerView : UserControl
    {
        private readonly Label lblModel;
        private readonly Label lblVersion;

        public MenuDispVerView()
        {
            this.BackColor = Properties.Settings.Default.ConfigArea_Menu_DispModelColor;
            this.lblModel = new Label { Location = new Point(4, 4), AutoSize = true, ForeColor = Color.White };
            this.lblVersion = new Label { Location = new Point(4, 24), AutoSize = true, ForeColor = Color.White };
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblVersion);
        }

        public void SetModelName(string modelName)
        {
            this.lblModel.Text = modelName;
        }

        public void SetVersion(string version)
        {
            this.lblVersion.Text = version;
        }
    }
}
