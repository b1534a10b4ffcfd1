/*
 * Wraps a WPF CheckBox (Checkbox) and a separate TextBlock label (Textblock) behind WinForms-style
 * properties such as Checked, CheckState, Text and a System.Drawing Font. Font sizes are
 * multiplied by 1.25 on the way in and divided back on the way out.
 * Textblock_PreviewMouseLeftButtonDown toggles IsChecked as a click on the box does. HandleCheck
 * and HandleUnchecked then either raise CheckedChanged and StandardCheckedChanged or, when
 * AutoCheck is false, immediately revert the toggle. Both check handlers report their names to
 * ControlOutputLog when it has subscribers.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Markup;
using System.Reflection;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl
{
    public partial class CheckBoxControl : UserControl, IDisposable
    {
        public System.Drawing.Color BackColor
        {
            get
            {
                SolidColorBrush BackColorLocal = new SolidColorBrush();
                // This is a direct cast, so a background that is not a SolidColorBrush throws
                // InvalidCastException.
                BackColorLocal = (SolidColorBrush)this.Checkbox.Background;
                return System.Drawing.Color.FromArgb(BackColorLocal.Color.A, BackColorLocal.Color.R, BackColorLocal.Color.G, BackColorLocal.Color.B);
            }
            set 
            {
                SolidColorBrush BackColorLocal = new SolidColorBrush();
                BackColorLocal.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
                this.Checkbox.Background = BackColorLocal;
            }
        }

        public System.Drawing.Color ForeColor
        {
            get
            {
                SolidColorBrush ForeColorLocal = new SolidColorBrush();
                // The same direct cast applies to the foreground.
                ForeColorLocal = (SolidColorBrush)this.Checkbox.Foreground;
                return System.Drawing.Color.FromArgb(ForeColorLocal.Color.A, ForeColorLocal.Color.R, ForeColorLocal.Color.G, ForeColorLocal.Color.B);
            }
            set
            {
                SolidColorBrush ForeColorLocal = new SolidColorBrush();
                ForeColorLocal.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
                this.Checkbox.Foreground = ForeColorLocal;
            }
        }

        public Boolean Checked
        {
            // Reports false when the box is indeterminate, because IsChecked is null.
            get {return this.Checkbox.IsChecked == true;}
            set {this.Checkbox.IsChecked = value;}
        }

        public System.Windows.Forms.CheckState CheckState
        {
            get
            {
                //IsChecked が true でデフォルト値の false を値が混同しないようにする。
                if (this.Checkbox.IsChecked == true
                    && this.Checkbox.IsChecked != false)
                {
                    return System.Windows.Forms.CheckState.Checked; 
                }
                else if (this.Checkbox.IsChecked == false
                    && this.Checkbox.IsChecked != true)
                {
                    return System.Windows.Forms.CheckState.Unchecked; 
                }
                // Reached only when IsChecked is null, because a null bool? fails both the == true
                // and the == false tests.
                return System.Windows.Forms.CheckState.Indeterminate;
            }
            set
            {
                //System.Windows.Forms.CheckState と互換性をもたせるため、変換して設定します。
                if (value == System.Windows.Forms.CheckState.Checked)
                {
                    this.Checkbox.IsChecked = true;
                }
                else if (value == System.Windows.Forms.CheckState.Unchecked)
                {
                    this.Checkbox.IsChecked = false;
                }
                else
                {
                    // Indeterminate, and any value outside the three enum members, becomes null.
                    this.Checkbox.IsChecked = null;
                }
            }
        }

        public string Text
        {
            get { return this.Textblock.Text; }
            set { this.Textblock.Text = value; }

        }

        public double Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        public double Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        public System.Drawing.Font Font
        {
            get
            {
                System.Drawing.FontStyle setFontStyle;
                //太字の場合は大半が Bold を含んでることがわかったので、それで判別する
                if (this.Textblock.FontWeight == FontWeights.Bold
                    || this.Textblock.FontWeight == FontWeights.ExtraBold
                    || this.Textblock.FontWeight == FontWeights.UltraBold
                    || this.Textblock.FontWeight == FontWeights.Black
                    || this.Textblock.FontWeight == FontWeights.Heavy
                    || this.Textblock.FontWeight == FontWeights.ExtraBlack
                    || this.Textblock.FontWeight == FontWeights.UltraBlack)
                {
                    setFontStyle = System.Drawing.FontStyle.Bold;
                }
                //イタリック体の場合
                else if (this.Textblock.FontStyle == FontStyles.Italic
                      || this.Textblock.FontStyle == FontStyles.Oblique)
                {
                    setFontStyle = System.Drawing.FontStyle.Italic;
                }
                //それ以外の場合
                else
                {
                    setFontStyle = System.Drawing.FontStyle.Regular;
                }
                // Divides by the 1.25 the setter applies, so the round trip keeps the size: a
                // 9-point Font is stored as FontSize 11.25 and read back as 9. Bold wins over
                // Italic when both apply.
                return new System.Drawing.Font(this.Textblock.FontFamily.ToString(),
                                               (float)(this.Textblock.FontSize / 1.25),
                                               setFontStyle);
            }
            set 
            {
                //太字の場合
                if (value.Style == System.Drawing.FontStyle.Bold)
                {
                    // Style is compared as a whole flag value, so Bold|Italic matches neither
                    // branch and gives Normal weight and Normal style.
                    this.Textblock.FontWeight = FontWeights.Bold;
                }
                //それ以外の場合
                else
                {
                    this.Textblock.FontWeight = FontWeights.Normal;
                }
                //イタリック体の場合（ボールド体オブリーク体という組み合わせはないと判断）
                if (value.Style == System.Drawing.FontStyle.Italic)
                {
                    this.Textblock.FontStyle = FontStyles.Italic;
                }
                //それ以外の場合
                else
                {
                    this.Textblock.FontStyle = FontStyles.Normal;
                }
                //フォントの名前
                this.Textblock.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                //文字のサイズ。WinFormの標準値12pからWPFの標準値9.75pという大きさ変更比を設定
                this.Textblock.FontSize = (double)value.Size * 1.25;
            }
        }

        public bool AutoCheck
        {
            get { return this._autoCheck; }
            set { this._autoCheck = value; }
        }

        public event OutputLogEventHandler ControlOutputLog;

        /// <summary>
        /// Defaults to true, so the box toggles and raises its events until a caller turns
        /// AutoCheck off.
        /// </summary>
        private bool _autoCheck = true;
        /// <summary>
        /// Starting each event with an empty delegate lets the handlers invoke them without a null
        /// check, even when there are no subscribers.
        /// </summary>
        public event CheckBoxControlEventHandler CheckedChanged = delegate { };
        public event EventHandler StandardCheckedChanged = delegate { };

        // インスタンス生成時に呼び出される
        public CheckBoxControl()
        {
            InitializeComponent();
        }

        /* サンプルにあった Dispose */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {

        }

        private void HandleCheck(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
            // With AutoCheck on, the change stands and both events fire. The args receive this
            // control's Tag through a string cast, so a Tag of any other non-null type throws
            // InvalidCastException.
            if (true == this._autoCheck)
            {
                this.CheckedChanged(sender, new CheckBoxControlEventArgs(e, (string)this.Tag));
                this.StandardCheckedChanged(sender, e);
                return;
            }
            // With AutoCheck off, the toggle is undone. The sender is now checked, so IsChecked
            // becomes false, which raises Unchecked. HandleUnchecked is detached for that moment
            // so it does not revert the revert, and it is then reattached.
            this.Checkbox.Unchecked -= HandleUnchecked;
            this.Checkbox.IsChecked = !((CheckBox)sender).IsChecked;
            this.Checkbox.Unchecked += HandleUnchecked;
        }

        private void HandleUnchecked(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
            if (true == this._autoCheck)
            {
                this.CheckedChanged(sender, new CheckBoxControlEventArgs(e, (string)this.Tag));
                this.StandardCheckedChanged(sender, e);
                return;
            }
            // This is the mirror case: the box was just unchecked and is set back to true with
            // HandleCheck detached. Neither CheckedChanged nor StandardCheckedChanged fires for a
            // blocked click.
            this.Checkbox.Checked -= HandleCheck;
            this.Checkbox.IsChecked = !((CheckBox)sender).IsChecked;
            this.Checkbox.Checked += HandleCheck;
        }

        private void Textblock_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Negating a bool? flips true and false, but null stays null, so a label click leaves
            // an indeterminate box indeterminate. Any change made here goes through the same
            // Checked or Unchecked handlers, including the AutoCheck revert.
            this.Checkbox.IsChecked = !this.Checkbox.IsChecked;
        }
        private void OutputLogEvent(string method, string message)
        {
            //ログ出力メソッドがある場合だけ実行
            if (this.ControlOutputLog != null)
            {
                // The runtime type name is sent, so a derived control logs under its own class
                // name.
                ControlOutputLog(this, new OutputLogEventArgs_SL(this.GetType().ToString(), //プロジェクト内のクラス名　
                                                              method,
                                                              message));
            }
        }
    }
}
