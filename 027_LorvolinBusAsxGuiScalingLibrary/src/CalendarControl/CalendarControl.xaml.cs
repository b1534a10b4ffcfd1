/*
 * Wraps a WPF Calendar named MonthCalendar behind WinForms-style properties, so callers read and
 * set dates, colors and fonts with System.Drawing types. The selection properties branch on the
 * calendar's SelectionMode, which MaxSelectionCount chooses and the constructor starts at
 * SingleDate. In that mode SelectionStart and SelectionEnd both map to SelectedDate; otherwise
 * they map to the first and last entries of SelectedDates. Width and Height also size
 * CalendarViewbox, so the calendar is scaled to the control's size. Log messages go to
 * ControlOutputLog subscribers when there are any.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Markup;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CalendarControl
{
    public partial class CalendarControl : UserControl, IDisposable
    {
        /// <summary>
        /// Only MaxSelectionCount reads this field; the rest of the control uses just the
        /// SelectionMode it picked.
        /// </summary>
        private int _maxSelectionCount = 1;

        public DateTime MinDate
        {
            // An unset start (null) reads as DateTime.MinValue, and any time of day is dropped.
            get { return (this.MonthCalendar.DisplayDateStart ?? DateTime.MinValue).Date; }
            set { this.MonthCalendar.DisplayDateStart = value; }
        }

        public DateTime MaxDate
        {
            // An unset end (null) reads as DateTime.MaxValue, with the time of day dropped.
            get { return (this.MonthCalendar.DisplayDateEnd ?? DateTime.MaxValue).Date; }
            set { this.MonthCalendar.DisplayDateEnd = value; }
        }

        public System.Drawing.Color BackColor
        {
            get
            {
                SolidColorBrush BackColorLocal = new SolidColorBrush();
                // The as-cast yields null for any brush other than a SolidColorBrush, such as a
                // gradient, so the getter returns Color.Empty instead of throwing.
                BackColorLocal = this.MonthCalendar.Background as SolidColorBrush;
                if (BackColorLocal == null) { return System.Drawing.Color.Empty; }
                return System.Drawing.Color.FromArgb(BackColorLocal.Color.A, BackColorLocal.Color.R, BackColorLocal.Color.G, BackColorLocal.Color.B);
            }
            set 
            {
                SolidColorBrush BackColorLocal = new SolidColorBrush();
                // Channels copy one to one, alpha included, so a translucent System.Drawing color
                // stays translucent.
                BackColorLocal.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
                this.MonthCalendar.Background = BackColorLocal;
            }
        }

        public System.Drawing.Color ForeColor
        {
            get
            {
                SolidColorBrush ForeColorLocal = new SolidColorBrush();
                // This is a direct cast, unlike the one in BackColor, so a foreground that is not
                // a SolidColorBrush throws InvalidCastException here.
                ForeColorLocal = (SolidColorBrush)this.MonthCalendar.Foreground;
                return System.Drawing.Color.FromArgb(ForeColorLocal.Color.A, ForeColorLocal.Color.R, ForeColorLocal.Color.G, ForeColorLocal.Color.B);
            }
            set
            {
                SolidColorBrush ForeColorLocal = new SolidColorBrush();
                ForeColorLocal.Color = System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B);
                this.MonthCalendar.Foreground = ForeColorLocal;
            }
        }

        public int MaxSelectionCount
        {
            get
            {
                // SingleDate mode always reports 1, whatever was last stored.
                if (CalendarSelectionMode.SingleDate == this.MonthCalendar.SelectionMode)
                {
                    return 1;
                }
                return this._maxSelectionCount;
            }
            set 
            {
                this._maxSelectionCount = value;
                // Only exactly 1 picks SingleDate; 0, negative values and anything above 1 all
                // give SingleRange. For example, setting 7 gives SingleRange, and the getter then
                // returns 7.
                if (1 == this._maxSelectionCount)
                {
                    this.MonthCalendar.SelectionMode = CalendarSelectionMode.SingleDate;
                    return;
                }
                this.MonthCalendar.SelectionMode = CalendarSelectionMode.SingleRange;
            }
        }
        public DateTime SelectionStart
        {
            get
            {
                if (CalendarSelectionMode.SingleDate == this.MonthCalendar.SelectionMode)
                {
                    // Nullable.Value throws InvalidOperationException when no date is selected.
                    return this.MonthCalendar.SelectedDate.Value.Date;
                }
                // Range mode reads the first collected date; an empty selection makes the indexer
                // throw ArgumentOutOfRangeException.
                return this.MonthCalendar.SelectedDates[0];
            }
            set 
            {
                if (CalendarSelectionMode.SingleDate == this.MonthCalendar.SelectionMode)
                {
                    this.MonthCalendar.SelectedDate = value;
                    return;
                }
                // Keeps the current last date as the range end, or uses the new value when nothing
                // is selected, which gives a one-day range. For example, days 3 to 9 selected and
                // day 5 set gives days 5 to 9.
                DateTime rangeEnd = this.MonthCalendar.SelectedDates.Count > 0 ? this.MonthCalendar.SelectedDates[this.MonthCalendar.SelectedDates.Count - 1] : value;
                // Cleared first so that AddRange replaces the old selection instead of adding to
                // it.
                this.MonthCalendar.SelectedDates.Clear();
                this.MonthCalendar.SelectedDates.AddRange(value, rangeEnd);
            }
        }

        public DateTime SelectionEnd
        {
            get
            {
                if (CalendarSelectionMode.SingleDate == this.MonthCalendar.SelectionMode)
                {
                    return this.MonthCalendar.SelectedDate.Value.Date;
                }
                // Reads the last entry of the collection; with nothing selected, Count - 1 is -1
                // and the indexer throws.
                return this.MonthCalendar.SelectedDates[this.MonthCalendar.SelectedDates.Count - 1];
            }
            set 
            {
                if (CalendarSelectionMode.SingleDate == this.MonthCalendar.SelectionMode)
                {
                    this.MonthCalendar.SelectedDate = value;
                    return;
                }
                // Mirrors SelectionStart by keeping the current first date as the range start. For
                // example, days 3 to 9 selected and day 12 set gives days 3 to 12.
                DateTime rangeStart = this.MonthCalendar.SelectedDates.Count > 0 ? this.MonthCalendar.SelectedDates[0] : value;
                this.MonthCalendar.SelectedDates.Clear();
                this.MonthCalendar.SelectedDates.AddRange(rangeStart, value);
            }
        }

        public double Width
        {
            get { return base.Width; }
            set { 
                base.Width = value;
                // The viewbox gets the same size, so the calendar inside is scaled to fill the
                // control. These members hide the inherited Width and Height, so only calls made
                // through a CalendarControl reference keep the two in step.
                this.CalendarViewbox.Width = value;
            }
        }

        public double Height
        {
            get { return base.Height; }
            set { 
                base.Height = value;
                // Same pairing as Width: the viewbox follows the control's height.
                this.CalendarViewbox.Height = value;
            }
        }

        public System.Drawing.Font Font
        {
            get
            {
                System.Drawing.FontStyle setFontStyle;
                //太字の場合は大半が bold を含んでることがわかったので、それで判別する
                if (this.MonthCalendar.FontWeight == FontWeights.Bold
                    || this.MonthCalendar.FontWeight == FontWeights.ExtraBold
                    || this.MonthCalendar.FontWeight == FontWeights.UltraBold
                    || this.MonthCalendar.FontWeight == FontWeights.Black
                    || this.MonthCalendar.FontWeight == FontWeights.Heavy
                    || this.MonthCalendar.FontWeight == FontWeights.ExtraBlack
                    || this.MonthCalendar.FontWeight == FontWeights.UltraBlack)
                {
                    setFontStyle = System.Drawing.FontStyle.Bold;
                }
                //イタリック体の場合
                else if (this.MonthCalendar.FontStyle == FontStyles.Italic
                      || this.MonthCalendar.FontStyle == FontStyles.Oblique)
                {
                    setFontStyle = System.Drawing.FontStyle.Italic;
                }
                //それ以外の場合
                else
                {
                    setFontStyle = System.Drawing.FontStyle.Regular;
                }
                // FontFamily.ToString gives the family source name, and the size passes through
                // unscaled. Only one of Bold, Italic or Regular is reported, and Bold wins when
                // the calendar is both heavy and italic.
                return new System.Drawing.Font(this.MonthCalendar.FontFamily.ToString(),
                                               (float)this.MonthCalendar.FontSize,
                                               setFontStyle);
            }
            set
            {
                //太字の場合
                if (value.Style == System.Drawing.FontStyle.Bold)
                {
                    // Style is compared as a whole flag value, so Bold|Italic matches neither test
                    // and ends up with Normal weight and Normal style. Bold combined with
                    // Underline likewise loses the bold.
                    this.MonthCalendar.FontWeight = FontWeights.Bold;
                }
                //それ以外の場合
                else
                {
                    this.MonthCalendar.FontWeight = FontWeights.Normal;
                }
                //イタリック体の場合（ボールド体オブリーク体という組み合わせはないと判断）
                if (value.Style == System.Drawing.FontStyle.Italic)
                {
                    this.MonthCalendar.FontStyle = FontStyles.Italic;
                }
                //それ以外の場合
                else
                {
                    this.MonthCalendar.FontStyle = FontStyles.Normal;
                }
                this.MonthCalendar.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                // value.Size is in the Font's own unit (points by default) and becomes the WPF
                // FontSize, which WPF reads as device-independent pixels.
                this.MonthCalendar.FontSize = (double)value.Size;
            }
        }

        public event OutputLogEventHandler ControlOutputLog;

        // インスタンス生成時に呼び出される
        public CalendarControl()
        {
            InitializeComponent();
            // Starts in single-date mode, matching the initial 1 in _maxSelectionCount.
            this.MonthCalendar.SelectionMode = CalendarSelectionMode.SingleDate;
        }

        /* サンプルにあった Dispose */
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Empty here; a derived class can override it, and Dispose() reaches it with true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        private void OutputLogEvent(string method, string message)
        {
            //ログ出力メソッドがある場合だけ実行
            if (this.ControlOutputLog != null)
            {
                // The sender's runtime type name is passed, so a derived control logs under its
                // own class name.
                ControlOutputLog(this, new OutputLogEventArgs_SL(this.GetType().ToString(), //プロジェクト内のクラス名　
                                                              method,
                                                              message));
            }
        }
    }
}
