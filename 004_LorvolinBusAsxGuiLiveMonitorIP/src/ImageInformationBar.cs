/*
 * Shows a one-line bar of three transparent labels with white text: left text filling the free
 * width, a 40-pixel status label, and right text sized to its own content. The bar's font starts
 * from 9 points and can follow a display scale, and the labels inherit it, so the right text is
 * measured in that font. The status label shows the enum member name in upper case, in red for
 * RecOn and Alarm. Tooltips copy the texts only when InitializeToolTip is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画像エリアの情報バー：左にテキストA（カメラ名）、右にテキストB（日時）、その間に状態アイコン（録画・アラームなど）。
    /// </summary>
    public class ImageInformationBar : UserControl
    {
        /// <summary>状態アイコン</summary>
        public enum IconImageType
        {
            /// <summary>
            /// Nothing clears the status label; every other member is shown as its name in upper
            /// case, e.g. BuffOn as "BUFFON".
            /// </summary>
            Nothing,
            RecOn,
            RecOff,
            Alarm,
            BuffOn,
            Sleep,
        }

        /// <summary>映像上の文字表示（タイトル番号）の優先順</summary>
        public enum PriorityOrder
        {
            CameraTitle = 1,
            InitialLearningStat = 5,
        }

        private const int BASE_FONT_SIZE = 9;
        /// <summary>
        /// Fixed at construction; when false, SetScale ignores its argument and keeps 9 points.
        /// </summary>
        private readonly bool _useDisplaySize;
        private readonly Label _textA = new Label();
        private readonly Label _textB = new Label();
        private readonly Label _icon = new Label();
        private readonly ToolTip _toolTip = new ToolTip();
        private IconImageType _iconImage = IconImageType.Nothing;

        /// <param name="useDisplaySize">1: 表示倍率に合わせる</param>
        public ImageInformationBar(int useDisplaySize, double scale)
        {
            _useDisplaySize = useDisplaySize != 0;
            foreach (Label label in new[] { _textA, _icon, _textB })
            {
                label.AutoSize = false;
                label.BackColor = Color.Transparent;
                label.ForeColor = Color.White;
                label.TextAlign = ContentAlignment.MiddleLeft;
            }
            _textA.Dock = DockStyle.Fill;
            _icon.Dock = DockStyle.Right;
            _icon.Width = 40;
            _textB.Dock = DockStyle.Right;
            _textB.TextAlign = ContentAlignment.MiddleRight;
            // Add order matters: docked controls are laid out from the last one added, so _textB
            // takes the right edge, _icon sits left of it and _textA fills the rest.
            Controls.Add(_textA);
            Controls.Add(_icon);
            Controls.Add(_textB);
            SetScale(scale);
        }

        /// <summary>左側のテキスト（カメラ名）</summary>
        public string TextAreaA
        {
            get { return _textA.Text; }
            set { _textA.Text = value; }
        }

        /// <summary>右側のテキスト（日時）</summary>
        public string TextAreaB
        {
            get { return _textB.Text; }
            set
            {
                _textB.Text = value;
                // Null or empty text collapses the column to 0 so the icon moves to the right
                // edge; otherwise the width is the measured text width plus 4 pixels of padding.
                _textB.Width = string.IsNullOrEmpty(value) ? 0 : TextRenderer.MeasureText(value, _textB.Font).Width + 4;
            }
        }

        /// <summary>状態アイコン</summary>
        public IconImageType IconImage
        {
            get { return _iconImage; }
            set
            {
                _iconImage = value;
                _icon.Text = value == IconImageType.Nothing ? string.Empty : value.ToString().ToUpperInvariant();
                _icon.ForeColor = (value == IconImageType.RecOn || value == IconImageType.Alarm) ? Color.Red : Color.White;
            }
        }

        /// <summary>文字色</summary>
        public Color FontColor
        {
            get { return _textA.ForeColor; }
            set { _textA.ForeColor = value; _textB.ForeColor = value; }
        }

        /// <summary>表示倍率に合わせて文字の大きさを変える</summary>
        public void SetScale(double scale)
        {
            // E.g. scale 1.5 with display size on gives 13.5 points; a scale of 0 or below, or
            // display size off, gives 9; Math.Max keeps the size at 1 point or more.
            float size = (float)(BASE_FONT_SIZE * (_useDisplaySize && scale > 0 ? scale : 1.0));
            Font = new Font(Font.FontFamily, Math.Max(size, 1f));
        }

        /// <summary>テキストが欄に収まらないときに全文を出すツールチップ</summary>
        public void InitializeToolTip()
        {
            // Takes a snapshot of the current texts; a later text change keeps the old tooltip
            // until this is called again.
            _toolTip.SetToolTip(_textA, _textA.Text);
            _toolTip.SetToolTip(_textB, _textB.Text);
        }
    }
}
