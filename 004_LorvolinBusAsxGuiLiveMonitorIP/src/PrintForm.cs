/*
 * Shows a still image under a caption made from the equipment name, camera name and time. Print
 * sends the caption and the image as one page to the default printer and then closes the form.
 * Layout sizes are multiplied by scale, so a scale of 1.5 gives a 960x780 client area.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 静止画の印刷画面：画像と機器名・カメラ名・日時を表示し、印刷ボタンで既定のプリンタに出す。
    /// </summary>
    public class PrintForm : Form
    {
        private readonly Image _image;
        private readonly string _caption;

        public PrintForm(Image image, string equipmentName, string cameraName, string dateTime, int equipmentId, int cameraId, double scale)
        {
            _image = image;
            _caption = equipmentName + " / " + cameraName + "  " + dateTime;
            Text = _caption;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size((int)(640 * scale), (int)(520 * scale));

            PictureBox picture = new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Dock = DockStyle.Fill };
            Label label = new Label { Text = _caption, Dock = DockStyle.Top, Height = (int)(20 * scale) };
            // With right-to-left flow, the first button added (Close) sits at the right edge and
            // Print sits to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = (int)(36 * scale), FlowDirection = FlowDirection.RightToLeft };
            Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            Button print = new Button { Text = "Print" };
            print.Click += (s, e) => Print();
            buttons.Controls.Add(close);
            buttons.Controls.Add(print);
            // The Fill picture is added before the docked label and button bar. WinForms docks
            // controls in reverse order of addition, so the top and bottom edges are claimed first
            // and the picture takes the space that remains.
            Controls.Add(picture);
            Controls.Add(label);
            Controls.Add(buttons);
            CancelButton = close;
        }

        private void Print()
        {
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += (s, e) =>
                {
                    e.Graphics.DrawString(_caption, Font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
                    if (_image != null)
                    {
                        Rectangle area = e.MarginBounds;
                        // The image starts two font heights below the caption so the text is not
                        // drawn over.
                        area.Y += Font.Height * 2;
                        area.Height -= Font.Height * 2;
                        // The smaller ratio fits both width and height while keeping the aspect
                        // ratio. For example, a 1920x1080 image in a 700x900 area gives a rate of
                        // 0.3646 and a 700x393 drawing.
                        double rate = Math.Min((double)area.Width / _image.Width, (double)area.Height / _image.Height);
                        e.Graphics.DrawImage(_image, area.X, area.Y, (int)(_image.Width * rate), (int)(_image.Height * rate));
                    }
                };
                document.Print();
            }
            // Close is reached only when Print returns without throwing.
            Close();
        }
    }
}
