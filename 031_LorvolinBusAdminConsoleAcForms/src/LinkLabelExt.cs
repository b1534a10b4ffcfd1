/*
 * A LinkLabel subclass whose only addition is Clone, which builds a fresh instance with the same
 * layout, color, text and tab settings.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class LinkLabelExt : LinkLabel
    {
        #region コンストラクタ
        public LinkLabelExt()
        {
        }
        #endregion
        /// <summary>
        /// Font, Margin and Name are not copied and stay at the new instance's defaults.
        /// </summary>
        public LinkLabelExt Clone()
        {
            LinkLabelExt ext = new LinkLabelExt();
            ext.Dock = this.Dock;
            ext.Size = this.Size;
            ext.AutoSize = this.AutoSize;
            ext.BackColor = this.BackColor;
            ext.ForeColor = this.ForeColor;
            ext.TextAlign = this.TextAlign;
            ext.Padding = this.Padding;
            ext.Location = this.Location;
            ext.Text = this.Text;
            ext.TabIndex = this.TabIndex;

            return ext;
        }
    }
}
