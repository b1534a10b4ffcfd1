/*
 * A Label subclass that, when FixedDraw is on, fills its own background and draws its text from a
 * Paint handler. The text is placed by TextAlign, Margin and the measured text size. With
 * FixedDraw off it draws like a plain Label. Clone builds a new instance carrying the main layout,
 * color and text settings.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class LabelExt : Label
    {
        /// <summary>
        /// Off by default. Only the Paint handler reads it, so a change takes effect on the next
        /// repaint.
        /// </summary>
        private bool m_fixedDraw = false;
        public bool FixedDraw
        {
            get { return m_fixedDraw; }
            set { m_fixedDraw = value; }
        }
        public LabelExt()
        {
            this.Paint += new PaintEventHandler(OnPaint);
        }
        /// <summary>
        /// Copies only the properties listed below. FixedDraw, Font, Margin and Name stay at the
        /// new instance's defaults, so a clone of a FixedDraw label draws as a plain label until
        /// FixedDraw is set.
        /// </summary>
        public LabelExt Clone()
        {

            LabelExt ext = new LabelExt();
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
        private void OnPaint(object sender, PaintEventArgs e)
        {
            if (m_fixedDraw == false)
            {
                return;
            }

            // Filling the whole client area first means only this background and the text drawn
            // below show on top.
            e.Graphics.FillRectangle(new SolidBrush(this.BackColor), this.ClientRectangle);
            
            Size size = TextRenderer.MeasureText(this.Text, this.Font);
            int posX = 0;
            Point p = this.ClientRectangle.Location;
            // For example, with MiddleCenter, Width 200, measured width 80, Height 32 and
            // Font.Height 14, posX = (200-80)/2 = 60 and y = 16-7 = 9. The Top and Bottom Center
            // cases also add Margin.Left, and the Right cases subtract Margin.Right.
            switch (TextAlign)
            {
                case ContentAlignment.MiddleLeft:
                    p = new Point(this.Margin.Left, (this.Height / 2) - (this.Font.Height / 2));
                    break;
                case ContentAlignment.MiddleCenter:
                    posX = (this.Width - size.Width) / 2;
                    p = new Point(posX, (this.Height / 2) - (this.Font.Height / 2));
                    break;
                case ContentAlignment.MiddleRight:
                    posX = this.Width - size.Width - this.Margin.Right;
                    p = new Point(posX, (this.Height / 2) - (this.Font.Height / 2));
                    break;
                case ContentAlignment.TopLeft:
                    p = new Point(this.Margin.Left, this.Margin.Top);
                    break;
                case ContentAlignment.TopCenter:
                    posX = (this.Width - size.Width) / 2 + this.Margin.Left;
                    p = new Point(posX, this.Margin.Top);
                    break;
                case ContentAlignment.TopRight:
                    posX = this.Width - size.Width - this.Margin.Right;
                    p = new Point(posX, this.Margin.Top);
                    break;
                case ContentAlignment.BottomLeft:
                    p = new Point(this.Margin.Left, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
                case ContentAlignment.BottomCenter:
                    posX = (this.Width - size.Width) / 2 + this.Margin.Left;
                    p = new Point(posX, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
                case ContentAlignment.BottomRight:
                    posX = this.Width - size.Width - this.Margin.Right;
                    p = new Point(posX, this.Height - this.Margin.Bottom - this.Font.Height);
                    break;
                // Any other alignment keeps p at the client rectangle's origin.
                default:
                    //左寄せ
                    break;
            }

            // The box keeps the full client size but starts at p, so text wraps or clips against a
            // box shifted by that offset.
            Rectangle rc = new Rectangle(p, this.ClientRectangle.Size);
            e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), rc);
        }
    }
}
