/*
 * Wraps a WPF DatePicker named CalendarDatePicker behind WinForms-style properties for the
 * selected date, date range, text, colors and font. A non-empty CustomFormat drives the Text
 * property's formatting and parsing and, through SetDateFormat, the current thread culture's short
 * date pattern. The constructor selects today's date. After that, ValueChanged is raised only when
 * the drop-down calendar closes on a date other than the snapshot taken when it opened. A text box
 * the user empties is refilled with the text recorded at the last selected-date change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Markup;
using System.Threading;
using System.Reflection;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.DatePickerControl
{
    public partial class DatePickerControl : UserControl, IDisposable
    {

        /// <summary>
        /// Snapshot of SelectedDate taken when the drop-down opens; CalendarClosed compares against
        /// it.
        /// </summary>
        private DateTime? _prevCalendarDate;
        /// <summary>
        /// Text the picker held at the last selected-date change; TextChanged writes it back when
        /// the box is emptied.
        /// </summary>
        private string _preTextBox = string.Empty;
        /// <summary>
        /// Stays empty until CustomFormat is set; while it is empty, SetDateFormat leaves the
        /// thread culture alone.
        /// </summary>
        private string _dateFormat = string.Empty;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Setting a non-empty format also rewrites the thread culture's short date pattern, so it
        /// affects every later date formatting on this thread.
        /// </summary>
        public string CustomFormat
        {
            get { return this._dateFormat; }
            set
            {
                this._dateFormat = value;
                this.SetDateFormat();
            }
        }

        public DateTime Value
        {
            // Nullable.Value throws InvalidOperationException if the selection has been cleared.
            get { return this.CalendarDatePicker.SelectedDate.Value.Date; }
            set
            {
                // Only the date part is stored, and SetPlayTimeLabel then stores the same date
                // again and logs the call. ValueChanged is not raised from here.
                this.CalendarDatePicker.SelectedDate = value.Date;
                this.SetPlayTimeLabel(value);
            }
        }

        public DateTime MinDate
        {
            // .Value throws InvalidOperationException while DisplayDateStart is unset.
            get { return this.CalendarDatePicker.DisplayDateStart.Value.Date; }
            set { this.CalendarDatePicker.DisplayDateStart = value; }
        }

        public DateTime MaxDate
        {
            // .Value throws InvalidOperationException while DisplayDateEnd is unset.
            get { return this.CalendarDatePicker.DisplayDateEnd.Value.Date; }
            set { this.CalendarDatePicker.DisplayDateEnd = value; }
        }

        public System.Drawing.Color CalendarMonthBackground
        {
            get
            {
                SolidColorBrush CalendarMonthBackgroundLocal = new SolidColorBrush();
                // This is a direct cast, so a background that is not a SolidColorBrush throws
                // InvalidCastException.
                CalendarMonthBackgroundLocal = (SolidColorBrush)this.CalendarDatePicker.Background;
                return System.Drawing.Color.FromArgb(CalendarMonthBackgroundLocal.Color.A,
                    CalendarMonthBackgroundLocal.Color.R, CalendarMonthBackgroundLocal.Color.G, CalendarMonthBackgroundLocal.Color.B);
            }
            set
            {
                SolidColorBrush CalendarMonthBackgroundLocal = new SolidColorBrush();
                CalendarMonthBackgroundLocal.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
                this.CalendarDatePicker.Background = CalendarMonthBackgroundLocal;
            }
        }

        public Boolean Enabled
        {
            get { return CalendarDatePicker.IsEnabled; }
            set { CalendarDatePicker.IsEnabled = value; }
        }

        public string Text
        {
            get
            {
                // With no CustomFormat, the empty format makes ToString use the general pattern,
                // which gives the date plus a midnight time. Once CustomFormat is set, only the
                // date appears, in that pattern.
                return this.CalendarDatePicker.SelectedDate.Value.Date.ToString(this._dateFormat, Thread.CurrentThread.CurrentCulture);
            }

            // Needs a non-empty CustomFormat, because ParseExact throws FormatException on an
            // empty format. It also throws when the text does not match the format exactly.
            set { this.CalendarDatePicker.SelectedDate = DateTime.ParseExact(value, this._dateFormat, Thread.CurrentThread.CurrentCulture); }
        }

        public double Width
        {
            get { return CalendarDatePicker.Width; }
            // Sizes the inner picker, not the UserControl itself.
            set { CalendarDatePicker.Width = value; }
        }

        public double Height
        {
            get { return CalendarDatePicker.Height; }
            set { CalendarDatePicker.Height = value; }
        }

        public System.Drawing.Font Font
        {
            get
            {
                System.Drawing.FontStyle setFontStyle;
                //太字の場合は大半が bold を含んでることがわかったので、それで判別する
                if (this.CalendarDatePicker.FontWeight == FontWeights.Bold
                    || this.CalendarDatePicker.FontWeight == FontWeights.ExtraBold
                    || this.CalendarDatePicker.FontWeight == FontWeights.UltraBold
                    || this.CalendarDatePicker.FontWeight == FontWeights.Black
                    || this.CalendarDatePicker.FontWeight == FontWeights.Heavy
                    || this.CalendarDatePicker.FontWeight == FontWeights.ExtraBlack
                    || this.CalendarDatePicker.FontWeight == FontWeights.UltraBlack)
                {
                    setFontStyle = System.Drawing.FontStyle.Bold;
                }
                //イタリック体の場合
                else if (this.CalendarDatePicker.FontStyle == FontStyles.Italic
                      || this.CalendarDatePicker.FontStyle == FontStyles.Oblique)
                {
                    setFontStyle = System.Drawing.FontStyle.Italic;
                }
                //それ以外の場合
                else
                {
                    setFontStyle = System.Drawing.FontStyle.Regular;
                }
                // The size passes through unscaled, and Bold wins over Italic when both apply.
                return new System.Drawing.Font(this.CalendarDatePicker.FontFamily.ToString(),
                                               (float)this.CalendarDatePicker.FontSize,
                                               setFontStyle);
            }
            set
            {
                //太字の場合
                if (value.Style == System.Drawing.FontStyle.Bold)
                {
                    // Style is compared as a whole flag value, so Bold|Italic gives Normal weight
                    // and Normal style.
                    this.CalendarDatePicker.FontWeight = FontWeights.Bold;
                }
                //それ以外の場合
                else
                {
                    this.CalendarDatePicker.FontWeight = FontWeights.Normal;
                }
                //イタリック体の場合（ボールド体オブリーク体という組み合わせはないと判断）
                if (value.Style == System.Drawing.FontStyle.Italic)
                {
                    this.CalendarDatePicker.FontStyle = FontStyles.Italic;
                }
                //それ以外の場合
                else
                {
                    this.CalendarDatePicker.FontStyle = FontStyles.Normal;
                }
                this.CalendarDatePicker.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                this.CalendarDatePicker.FontSize = (double)value.Size;
            }
        }

        public event OutputLogEventHandler ControlOutputLog;

        // インスタンス生成時に呼び出される
        public DatePickerControl()
        {
            InitializeComponent();

            // Runs with the empty initial format, which leaves the language's short date pattern.
            SetDateFormat();
            // Selects today's date so that Value and Text have a date to read from the start.
            this.SetPlayTimeLabel(DateTime.Now);
        }

        /* サンプルにあった Dispose */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Drops the snapshot, the only state this method clears.
                if (_prevCalendarDate != null)
                {
                    _prevCalendarDate = null;
                }
            }
        }

        // 言語設定に合わせた表示に変換
        private void SetDateFormat()
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);

            // No custom format yet: the language's own short date pattern stays.
            if (string.IsNullOrEmpty(this._dateFormat))
            {
                return;
            }

            // Clone gives a writable copy, since the current culture object may be read-only. The
            // copy then replaces the thread's culture for all later formatting on this thread.
            CultureInfo newCi = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            newCi.DateTimeFormat.ShortDatePattern = this._dateFormat;
            Thread.CurrentThread.CurrentCulture = newCi;
        }

        private void SetPlayTimeLabel(DateTime localTime)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);

            // The time of day is dropped, so DateTime.Now at any hour selects that day at
            // midnight.
            this.CalendarDatePicker.SelectedDate = localTime.Date;
        }

        private void CalendarDatePicker_CalendarOpened(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);

            // Taken before the user picks, so that CalendarClosed can tell a real change from an
            // open-and-close with no change.
            _prevCalendarDate = CalendarDatePicker.SelectedDate;
        }

        private void CalendarDatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);

            // The lifted != treats null and a date as different, so opening with no date and
            // picking one counts as a change. Picking the same date again, or closing with the
            // selection cleared, raises nothing.
            if (CalendarDatePicker.SelectedDate != null && CalendarDatePicker.SelectedDate != _prevCalendarDate)
            {
                // Reapplies the date with its time dropped before listeners hear about it.
                this.SetPlayTimeLabel(this.CalendarDatePicker.SelectedDate.Value.Date);
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(sender, e);
                }
            }
        }

        private void CalendarDatePicker_TextChanged(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);

            // Only an emptied box is refilled. FindName returns null if the template has no
            // PART_TextBox, and the next line then throws NullReferenceException.
            if (((DatePickerTextBox)sender).Text.Length == 0)
            {
                var dptextBox = CalendarDatePicker.Template.FindName("PART_TextBox", CalendarDatePicker) as DatePickerTextBox;
                dptextBox.Text = this._preTextBox;
            }
        }

        private void CalendarDatePicker_SelectedDateChanged(object sender, RoutedEventArgs e)
        {
            this.OutputLogEvent(System.Reflection.MethodBase.GetCurrentMethod().Name, null);
            // Read from the sender DatePicker at each selected-date change, this is the text
            // restored when the box is cleared.
            this._preTextBox = ((DatePicker)sender).Text;
        }

        private void OutputLogEvent(string method, string message)
        {
            //ログ出力メソッドがある場合だけ実行
            if (ControlOutputLog != null)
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
