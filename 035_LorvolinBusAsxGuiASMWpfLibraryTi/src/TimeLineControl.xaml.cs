namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// TimeLineControl.xaml の相互作用ロジック
    /// </summary>
    public partial class TimeLineControl : UserControl, IDisposable
    {
        /// <summary>
        /// Mutable struct held in the _pageInfo field and always changed through that field, so
        /// each assignment updates the live state; changes made to a local copy would not show
        /// anywhere.
        /// </summary>
        private struct TimeLinePageInfo
        {
            /// <summary>
            /// Index i in each of these three collections is display row i (0 at the top), not a
            /// camera index; SetInitializePageInfo fills them once.
            /// </summary>
            public Collection<Canvas> colCanvas                 ;    // タイムライン用Canvas
            public Collection<TextBlock> colCameraName          ;    // カメラ名用Text
            public Collection<Grid> colCameraImage              ;    // カメライメージ用Image
            /// <summary>
            /// StartDate and EndDate are a snapshot of the page window taken just before a scale
            /// change (ScaleValueChanged, SliderScale_MouseWheel, TimeFormat setter);
            /// CheckSeekBarDisplay2 reads them to judge whether the seek bar lay inside the old
            /// window.
            /// </summary>
            public DateTime StartDate                           ;
            public DateTime EndDate                             ;
            public DateTime pageStartDate                       ;    // 表示開始日時
            public DateTime pageEndDate                         ;    // 表示終了日時
            /// <summary>
            /// Row being filled, set only while SetCameraTimeLine walks the camera list.
            /// </summary>
            public int lineNo                                   ;    // ラインNo（上から0,1,2,3）
            /// <summary>
            /// Zoom index 0-5 into _pageTime and _sectionTime; 0 is the widest page.
            /// </summary>
            public int scale                                    ;    // 時間スケール
            /// <summary>
            /// Index in _timeLineDataList of the camera drawn in row 0; the camera up and down
            /// buttons move it by one.
            /// </summary>
            public int topLine                                  ;    // 先頭ライン（初期状態：０）
        }

        #region Constant Parameter
        /// <summary>
        /// Width in pixels of each timeline canvas and of the seek bar's travel. A time maps to x =
        /// 400 * (time - pageStartDate) / page seconds, so at scale 0 with the page starting at
        /// 00:00, 06:00 lands at 400 * 21600 / 86400 = 100.
        /// </summary>
        private const int TIME_LINE_LENGTH = 400;
        /// <summary>
        /// Number of camera rows; longer camera lists scroll vertically through topLine.
        /// </summary>
        private const int TIME_LINE_MAX = 4;
        /// <summary>
        /// Zoom levels by index; a higher index shows a shorter page, from 24 hours at 0 down to 40
        /// minutes at 5.
        /// </summary>
        private const int TIME_LINE_SCALE1 = 0;
        private const int TIME_LINE_SCALE2 = 1;
        private const int TIME_LINE_SCALE3 = 2;
        private const int TIME_LINE_SCALE4 = 3;
        private const int TIME_LINE_SCALE5 = 4;
        private const int TIME_LINE_SCALE6 = 5;
        /// <summary>
        /// Left edge of the timeline canvases inside TimeLineGrid; the mouse wheel zooms only while
        /// the pointer is between 20 and 420 in that grid.
        /// </summary>
        private const double TIME_LINE_OFFSET = 20.0;
        /// <summary>
        /// Second-of-day marks used by DrawTimeScale: 0 and 86400 are midnights and 43200 is noon.
        /// They decide the am/pm suffixes and when a label has crossed into the next day.
        /// </summary>
        private const int TIME_LINE_OFFSET_TIME1 = 0;
        private const int TIME_LINE_OFFSET_TIME2 = 43200;
        private const int TIME_LINE_OFFSET_TIME3 = 86400;
        #endregion

        #region Variable
        /// <summary>
        /// Bounds of the page window; CheckBeginningEdgeTerminal and the paging buttons keep the
        /// window from moving past them.
        /// </summary>
        private readonly DateTime MIN_DATE = new DateTime(2005, 1, 1, 0, 0, 0);
        private readonly DateTime MAX_DATE = new DateTime(2035, 1, 1, 0, 0, 0);
        private readonly GridLength SIZE_AUTO = new GridLength(1.0, GridUnitType.Auto);
        private readonly GridLength SIZE_STAR = new GridLength(1.0, GridUnitType.Star);
        /// <summary>
        /// Camera rows in display order. SetCameraTimeLine stores the caller's collection reference
        /// here, and every redraw walks it from topLine.
        /// </summary>
        private Collection<TimeLineDataModel> _timeLineDataList = new Collection<TimeLineDataModel>();
        /// <summary>
        /// Zoom anchor kept by ChangeScale: the time under the pointer, the pointer x it was taken
        /// at (-1 means none) and how many old-scale sections lay left of it. Paging and the reset
        /// button set the x back to -1, so the next zoom takes a fresh anchor.
        /// </summary>
        private DateTime _scrollStartdt;
        private double _scrollStartPos = -1;
        private double _section;
        /// <summary>
        /// Date picker value when the calendar opened; closing with the same value changes nothing.
        /// </summary>
        private DateTime? _prevCalendarDate = null;
        /// <summary>
        /// Latch that stops ControlGoToUnknownRecEvent from firing again until a seek-bar update
        /// finds the time inside every camera's recorded span.
        /// </summary>
        private bool _unknownEventFlg = false;
        /// <summary>
        /// Selects the order of month and day in date labels: 1 MM/dd, 2 MMM/dd, 3 dd/MM, 4 dd/MMM.
        /// Any other value takes the default branch of SetDateLabel and SetPlayTimeLabel.
        /// </summary>
        private int _dateFormat = 0;
        /// <summary>
        /// false gives 12-hour labels and tooltips with am/pm, true gives 24-hour ones.
        /// </summary>
        private bool _timeFormat = false;
        /// <summary>
        /// Minimum width in pixels for a drawn recording bar, so that very short records stay
        /// visible.
        /// </summary>
        private int _recEventMinSize = 0;
        /// <summary>
        /// _isDraging is true from mouse-down on the seek bar until release or capture loss.
        /// _isDragged records that the bar actually moved, so a press and release without movement
        /// raises no ControlGoToDate.
        /// </summary>
        private bool _isDraging = false;
        private bool _isDragged = false;
        /// <summary>
        /// Nine date labels and nine time labels in left-to-right order, one per section boundary;
        /// DrawTimeScale and DispDateLabel index them by position.
        /// </summary>
        private Collection<Grid> _colDateLabel = new Collection<Grid>();
        private Collection<TextBlock> _colTimeLabel = new Collection<TextBlock>();
        /// <summary>
        /// Visibility the host asked for. The actual SeekBar.Visibility is forced to Collapsed
        /// while the bar's time lies outside the page, and set back to this value when the time
        /// returns to it.
        /// </summary>
        private Visibility _seekBarVisibility = Visibility.Collapsed;
        /// <summary>
        /// Point of the last single click; a double click acts only when it lands on exactly the
        /// same point.
        /// </summary>
        private Point _prevClickPos;
        private SolidColorBrush _unFocusBrush;
        private SolidColorBrush _unFocusForegroundBrush;
        private SolidColorBrush _focusBackgroundBrush;
        private SolidColorBrush _focusBorderBrush;
        private SolidColorBrush _focusForegroundBrush;
        private ToolTip _ctrlSeelBarToolTip = new ToolTip();
        /// <summary>
        /// Per CameraID, the earliest record start and the latest record end over the whole list,
        /// using raw record times. Rebuilt on each redraw and read by CheckSeekBarGoToUnknownDate.
        /// </summary>
        private Dictionary<int, DateTime> _dicMostStartDate = new Dictionary<int, DateTime>();
        private Dictionary<int, DateTime> _dicMostEndDate = new Dictionary<int, DateTime>();
        /// <summary>
        /// -1 means no camera is selected; SelectCamera and Camera_MouseLeftButtonDown raise
        /// ControlSelectedCameraChange only when the new ID differs from this one.
        /// </summary>
        private int _selectCameraID = -1;   // 初期値に負の値をセットしないと、最初のLineだけ正常に動かない
        /// <summary>
        /// Page length in seconds per scale: 86400, 28800, 14400, 7200, 4800 and 2400, that is 24
        /// h, 8 h, 4 h, 2 h, 80 min and 40 min.
        /// </summary>
        private int[] _pageTime = new int[] { 60 * 60 * 24, 60 * 60 * 8, 60 * 60 * 4, 60 * 60 * 2, 60 * 60 * 80 / 60, 60 * 60 * 40 / 60 };
        /// <summary>
        /// Label spacing in seconds per scale: 10800, 3600, 1800, 900, 600 and 300. Each page is
        /// exactly eight sections (86400 / 10800 = 8, 2400 / 300 = 8), which is why nine time
        /// labels cover both page edges.
        /// </summary>
        private int[] _sectionTime = new int[] { 60 * 60 * 3, 60 * 60, 60 * 30, 60 * 15, 60 * 10, 60 * 5 };
        private TimeLinePageInfo _pageInfo;
        /// <summary>
        /// WinForms timers created disabled; the constructor gives them a 10 ms interval and wires
        /// their Tick events.
        /// </summary>
        private System.Windows.Forms.Timer _btnRecUpTimer = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer _btnRecDownTimer = new System.Windows.Forms.Timer();
        #endregion

        #region Properly
        /// <summary>
        /// Changing the format redraws the first date label and the play date label at once; the
        /// other date labels pick it up on the next DrawTimeScale.
        /// </summary>
        public int DateFormat
        {
            get
            {
                return _dateFormat;
            }

            set
            {
                _dateFormat = value;
                SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                DispDateLabel(0);
                // SeekBar.Tag must hold a DateTime here; the constructor sets one before any
                // caller can reach this setter.
                SetPlayTimeLabel((DateTime)SeekBar.Tag);
                // Focuses the date picker, moves focus to its first inner element and re-applies
                // the Short date format.
                TimeLineDatePicker.Focus();
                TimeLineDatePicker.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
                TimeLineDatePicker.SelectedDateFormat = DatePickerFormat.Short;
            }
        }

        public bool TimeFormat
        {
            get
            {
                return _timeFormat;
            }
            set
            {
                _timeFormat = value;
                // The window is snapshotted first because ChangeTimeScale checks the seek bar
                // against StartDate/EndDate. Running it again at the unchanged slider scale
                // redraws every time label in the new format.
                _pageInfo.StartDate = _pageInfo.pageStartDate;
                _pageInfo.EndDate = _pageInfo.pageEndDate;
                ChangeTimeScale((int)SliderScale.Value, true);
            }
        }

        public DateTime DisplayDate
        {
            get
            {
                // Midnight of the day the page starts on, even when the page begins later in that
                // day.
                return _pageInfo.pageStartDate.Date;
            }
        }

        public int RecordingEventMinimumSize
        {
            get
            {
                return _recEventMinSize;
            }

            set
            {
                // Read only when bars are drawn, so a new value shows after the next redraw.
                _recEventMinSize = value;
            }
        }

        /// <summary>
        /// 表示開始日時
        /// </summary>
        public DateTime DisplayStartDateTime
        {
            get
            {
                return _pageInfo.pageStartDate;
            }
        }

        /// <summary>
        /// 表示終了日時
        /// </summary>
        public DateTime DisplayEndDateTime
        {
            get
            {
                return _pageInfo.pageEndDate;
            }
        }

        /// <summary>
        /// ジャンプ間隔の選択インデックス
        /// </summary>
        public int JumpIntervalIndex
        {
            get
            {
                return CboJumpInterval.SelectedIndex;
            }
        }
        #endregion

        /// <summary>
        /// TimeLineControl
        /// </summary>
        public TimeLineControl()
        {
            // Named elements exist only after InitializeComponent, and SetInitializePageInfo must
            // run before anything indexes the row collections.
            InitializeComponent();
            SetInitializePageInfo();
            SetTimeLineDateTimeLabelList();
            DispDateLabel(0);
            SliderScale.Value = 0;
            // The seek bar starts at today's noon so that later (DateTime)SeekBar.Tag casts
            // succeed; it stays collapsed until SetSeekBarVisible asks otherwise.
            SeekBar.Tag = DateTime.Now.Date.AddHours(12);
            this._ctrlSeelBarToolTip.FontFamily = this.FontFamily;
            ToolTipService.SetToolTip(SeekBar, _ctrlSeelBarToolTip);
            SetInitializeSelectColor();

            // 画面に初期値として、本日の年月日のみを反映させる
            SetDateLabel(DateTime.Now, DateLabel01A, DateLabel01B);
            DispDateLabel(0);

            // 再生(DataPickerの下の日時）に初期値として本日の年月日を反映させる
            SetPlayTimeLabel(DateTime.Now);
            
            // Clears the four rows and draws scale 0 labels for today's page, from 00:00 to the
            // next midnight.
            TimeLineInitialize();
            DrawTimeScale(_pageInfo.scale);

            // UI
            Canvas.SetTop(RecGrid1, 110);
            Canvas.SetTop(RecGrid2, 90);
            _btnRecUpTimer.Enabled = false;
            _btnRecUpTimer.Interval = 10;
            _btnRecUpTimer.Tick += new EventHandler(UpTimer_Tick);
            _btnRecDownTimer.Enabled = false;
            _btnRecDownTimer.Interval = 10;
            _btnRecDownTimer.Tick += new EventHandler(DownTimer_Tick);
            HddRecScroller1.ScrollToBottom();
            HddRecScroller2.ScrollToBottom();
        }

        #region Public Method
        public void SetPlayControlGridVisible(bool visible)
        {
            // Hidden keeps the play controls' layout space; SetSettingGridVisible uses Collapsed
            // instead, which frees it.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            if (visible)
            {
                PlayControlGrid.Visibility = Visibility.Visible;
            }
            else
            {
                PlayControlGrid.Visibility = Visibility.Hidden;
            }
        }

        public void SetSettingGridVisible(int no, bool visible)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            // 0 selects settings grid A; any other number selects grid B.
            if (no == 0)
            {
                if (visible)
                {
                    SettingGridA.Visibility = Visibility.Visible;
                }
                else
                {
                    SettingGridA.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                if (visible)
                {
                    SettingGridB.Visibility = Visibility.Visible;
                }
                else
                {
                    SettingGridB.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void SetBtnSetupGridAVisible(bool visible)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            if (visible)
            {
                BtnSetupA.Visibility = Visibility.Visible;
                BtnSetupA2.Visibility = Visibility.Visible;
            }
            else
            {
                BtnSetupA.Visibility = Visibility.Hidden;
                BtnSetupA2.Visibility = Visibility.Hidden;
            }
        }

        public void SetBtnSetupGridBVisible(bool visible)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            if (visible)
            {
                BtnSetupB.Visibility = Visibility.Visible;
            }
            else
            {
                BtnSetupB.Visibility = Visibility.Hidden;
            }
        }

        public void SetRecordingGridVisible(bool visible)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            if (visible)
            {
                RecordingGridA.Visibility = Visibility.Visible;
                RecordingGridB.Visibility = Visibility.Visible;
            }
            else
            {
                RecordingGridA.Visibility = Visibility.Hidden;
                RecordingGridB.Visibility = Visibility.Hidden;
            }
        }

        /// <param name="visible">true=表示, false=非表示</param>
        /// <param name="immediate">true=表示値を変更する, false=次回表示時に判定する</param>
        public void SetSeekBarVisible(bool visible, bool immediate)
        {
            // With immediate false only the preference is stored. It takes effect when
            // SetSeekBarPositionFromDateTime, paging, zoom or the date picker next set the bar's
            // visibility.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "visible = " + visible.ToString());
            if (visible == true)
            {
                _seekBarVisibility = Visibility.Visible;
                if (immediate == true)
                {
                    SeekBar.Visibility = Visibility.Visible;
                }
            }
            else
            {
                _seekBarVisibility = Visibility.Collapsed;
                if (immediate == true)
                {
                    SeekBar.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void ControlEnable_SeekBar(bool enable)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "enable = " + enable.ToString());
            // Each true call adds one more subscription of each handler and each false call
            // removes one, so calls should come in pairs; removing a handler that is not
            // subscribed does nothing.
            if (enable)
            {
                SeekBar.MouseLeftButtonDown += new MouseButtonEventHandler(SeekBar_MouseLeftButtonDown);
                SeekBar.MouseMove += new MouseEventHandler(SeekBar_MouseMove);
                SeekBar.MouseLeftButtonUp += new MouseButtonEventHandler(SeekBar_MouseLeftButtonUp);
            }
            else
            {
                SeekBar.MouseLeftButtonDown -= new MouseButtonEventHandler(SeekBar_MouseLeftButtonDown);
                SeekBar.MouseMove -= new MouseEventHandler(SeekBar_MouseMove);
                SeekBar.MouseLeftButtonUp -= new MouseButtonEventHandler(SeekBar_MouseLeftButtonUp);
            }
        }

        public void SetSeekBarColor(Color color)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "color = " + color.ToString());
            // Frozen brushes become read-only, and WPF can then render them without tracking
            // changes.
            SeekBar_Front.Fill = new SolidColorBrush(color);
            if(SeekBar_Front.Fill.CanFreeze)
            {
                SeekBar_Front.Fill.Freeze();
            }
            SeekBar_Front.Stroke = new SolidColorBrush(color);
            if (SeekBar_Front.Stroke.CanFreeze)
            {
                SeekBar_Front.Stroke.Freeze();
            }

            // 影はシークバーの色をカンストしないように少し濃くする
            Color SeekBarShadowColor = new Color();
            // The shadow is opaque and takes each scRGB channel of the colour divided by 128, so a
            // channel of 1.0 becomes about 0.0078.
            SeekBarShadowColor.ScA = 1.0f;
            SeekBarShadowColor.ScR = color.ScR / 128;
            SeekBarShadowColor.ScG = color.ScG / 128;
            SeekBarShadowColor.ScB = color.ScB / 128;
            SeekBar_Shadow.Fill = new SolidColorBrush(SeekBarShadowColor);
            if (SeekBar_Shadow.Fill.CanFreeze)
            {
                SeekBar_Shadow.Fill.Freeze();
            }
            SeekBar_Shadow.Stroke = new SolidColorBrush(SeekBarShadowColor);
            if (SeekBar_Shadow.Fill.CanFreeze)
            {
                SeekBar_Shadow.Fill.Freeze();
            }
        }

        public void SetToolTipText_Play(string text)
        {
            // text must not be null, because the log line calls ToString on it before the tooltip
            // is set; the other tooltip setters below share this rule.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnPlay.ToolTip = text;
        }

        public void SetToolTipText_RevPlay(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnRevPlay.ToolTip = text;
        }

        public void SetToolTipText_HighPlay(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnHigh.ToolTip = text;
        }

        public void SetToolTipText_RevHigh(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnRevHigh.ToolTip = text;
        }

        public void SetToolTipText_Skip(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnSkip.ToolTip = text;
        }

        public void SetToolTipText_RevSkip(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnRevSkip.ToolTip = text;
        }

        public void SetToolTipText_NextFrame(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnNextFrame.ToolTip = text;
        }

        public void SetToolTipText_PrevFrame(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnPrevFrame.ToolTip = text;
        }

        public void SetToolTipText_TemporaryStop(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnTempStop.ToolTip = text;
        }

        public void SetToolTipText_Stop(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnStop.ToolTip = text;
        }

        public void SetToolTipText_PrevJump(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnPrevJump.ToolTip = text;
        }

        public void SetToolTipText_Jump(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnJump.ToolTip = text;
        }

        public void SetToolTipText_SetupA(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnSetupA.ToolTip = text;
            BtnSetupA2.ToolTip = text;
        }

        public void SetToolTipText_SetupB(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnSetupB.ToolTip = text;
        }

        public void SetToolTipText_RecStart(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnRecStartA.ToolTip = text;
            BtnRecStartB.ToolTip = text;
        }

        public void SetToolTipText_RecStop(string text)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "text = " + text.ToString());
            BtnRecStopA.ToolTip = text;
            BtnRecStopB.ToolTip = text;
        }

        public void SetTimeLineData(Collection<TimeLineDataModel> tlList)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Clears the rows and the per-camera date spans before the new list is drawn.
            TimeLineInitialize();

            // Keeps topLine valid for the new list. With more than four cameras it is pulled back
            // so the last row is filled: 6 cameras with topLine 3 gives 6 <= 7, so topLine becomes
            // 2 and the rows show cameras 2 to 5. With four or fewer it resets to 0.
            if (tlList.Count > TIME_LINE_MAX)
            {
                if (tlList.Count <= _pageInfo.topLine + TIME_LINE_MAX)
                {
                    _pageInfo.topLine = tlList.Count - TIME_LINE_MAX;
                }
            }
            else
            {
                _pageInfo.topLine = 0;
            }
            SetCameraTimeLine(tlList);
        }

        public void SetSeekBarPositionFromDateTime(DateTime gmtTime, int timeZone, bool summerTime, bool forceSyncMove)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "GMT = " + gmtTime + ", TimeZone = " + timeZone + ", SummerTime = " + summerTime + ", ForceSyncMove = " + forceSyncMove.ToString());
            // カメラのタイムゾーン、サマータイム情報でシークバーの位置も補正する
            DateTime timeWithTimeZone = gmtTime.AddMinutes(Convert.ToInt32(timeZone));
            // The GMT time above is shifted by timeZone minutes and one more hour for summer time,
            // so 03:00 GMT with 540 and summer time gives 13:00; everything below works on this
            // local time.
            if (summerTime == true)
            {
                timeWithTimeZone = timeWithTimeZone.AddHours(1);
            }

            // CheckSeekBarDisplay tests the previous Tag, before it is overwritten below. Once the
            // bar has left the page it therefore only stores new times and stays collapsed, until
            // the page is moved back over it or forceSyncMove is true.
            if ((CheckSeekBarDisplay() == false) && (forceSyncMove == false))
            {
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, "SeekBar Out Of Range");
                SeekBar.Visibility = Visibility.Collapsed;
                SeekBar.Tag = timeWithTimeZone;
            }
            else if (_isDraging == false)
            {
                // Updates are ignored while the user drags the bar, so the drag position is not
                // overwritten.
                SeekBar.Visibility = _seekBarVisibility;

                // ToolTip表示用
                string toolTipText = "";
                // A leading '*' in the tooltip marks summer time.
                if (summerTime == true)
                {
                    toolTipText = "* ";
                }

                // 12H表示か24H表示か
                if (_timeFormat == false)
                {
                    // 12-hour tooltip: hour 0 shows as 12 AM, 12 stays 12 PM, and hours 13-23 lose
                    // twelve hours, so 15:04:05 becomes '03:04:05 PM'.
                    if (timeWithTimeZone.Hour < 12)
                    {
                        if (timeWithTimeZone.Hour == 0)
                        {
                            toolTipText += timeWithTimeZone.AddHours(12).ToString("HH:mm:ss") + " AM";
                        }
                        else
                        {
                            toolTipText += timeWithTimeZone.ToString("HH:mm:ss") + " AM";
                        }
                    }
                    else
                    {
                        if (timeWithTimeZone.Hour == 12)
                        {
                            toolTipText += timeWithTimeZone.ToString("HH:mm:ss") + " PM";
                        }
                        else
                        {
                            toolTipText += timeWithTimeZone.AddHours(-12).ToString("HH:mm:ss") + " PM";
                        }
                    }
                }
                else
                {
                    toolTipText += timeWithTimeZone.ToString("HH:mm:ss");
                }

                _ctrlSeelBarToolTip.Content = toolTipText;
                SetPlayTimeLabel(timeWithTimeZone);
                
                // シークバーが表示領域を超えて移動した時は、表示領域を移動する
                double subPageStartSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, timeWithTimeZone);
                // A negative start difference means the time is before the page, and a positive
                // end difference means it is after it; both page edges count as inside.
                double subPageEndSec = ConvDateTimeToTotalSec(_pageInfo.pageEndDate, timeWithTimeZone);
                // Moves the page when the time has left it or a centred sync is forced, then
                // redraws and may ask for another day's data.
                if (((subPageStartSec < 0) || (subPageEndSec > 0)) || (forceSyncMove == true))
                {
                    OutputLogEvent(MethodBase.GetCurrentMethod().Name, "SeekBar Page Change");
                    DateTime beforedate = _pageInfo.pageStartDate.Date;
                    // Rounds the time to the nearest section boundary by its second of day. At
                    // scale 1 (3600 s sections) 10:40:00 gives mod 2400, which is over 1800, so
                    // the target becomes 11:00; 10:20:00 gives 1200 and a target of 10:00.
                    double mod = ConvDateTimeToTotalSec(timeWithTimeZone) % _sectionTime[_pageInfo.scale];
                    DateTime targetSectionStartTime = timeWithTimeZone.AddSeconds(mod * -1);

                    // 四捨五入相当にする
                    if (mod > (_sectionTime[_pageInfo.scale] / 2))
                    {
                        targetSectionStartTime = targetSectionStartTime.AddSeconds(_sectionTime[_pageInfo.scale]);
                    }

                    // 表示ページを決定する
                    if (forceSyncMove == true)
                    {
                        // シークバーが任意の位置にある場合は、そのバーを中央に表示させる
                        _pageInfo.pageStartDate = targetSectionStartTime.AddSeconds(_pageTime[_pageInfo.scale] / 2 * -1);
                        // A forced move centres the target: the start was set half a page earlier,
                        // so scale 1 with target 11:00 gives 07:00 to 15:00.
                        _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[_pageInfo.scale]);
                    }
                    else if (_pageInfo.pageStartDate > timeWithTimeZone)
                    {
                        // Moving back: the page ends at the first boundary after the time, so the
                        // time sits near the right edge; a target at or before the time is pushed
                        // one section later.
                        if (targetSectionStartTime <= timeWithTimeZone)
                        {
                            targetSectionStartTime = targetSectionStartTime.AddSeconds(_sectionTime[_pageInfo.scale]);
                        }
                        _pageInfo.pageStartDate = targetSectionStartTime.AddSeconds(_pageTime[_pageInfo.scale] * -1);
                        _pageInfo.pageEndDate = targetSectionStartTime;
                    }
                    else if (_pageInfo.pageEndDate < timeWithTimeZone)
                    {
                        // Moving forward: the page starts at a boundary before the time, so the
                        // time sits near the left edge; a target at or after the time is pulled
                        // one section earlier.
                        if (targetSectionStartTime >= timeWithTimeZone)
                        {
                            targetSectionStartTime = targetSectionStartTime.AddSeconds(_sectionTime[_pageInfo.scale] * -1);
                        }
                        _pageInfo.pageStartDate = targetSectionStartTime;
                        _pageInfo.pageEndDate = targetSectionStartTime.AddSeconds(_pageTime[_pageInfo.scale]);
                    }
                    
                    // Redraw order: date label text, date label visibility, time labels, then the
                    // camera bars for the new window.
                    SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                    DispDateLabel(0);
                    DrawTimeScale(_pageInfo.scale);
                    SetCameraTimeLine(_timeLineDataList);

                    // ページ取得の要求
                    if (_pageInfo.pageStartDate.Date != beforedate.Date)
                    {
                        // Raised only when the page start has moved to another calendar day,
                        // carrying the new start as the date.
                        if (this.ControlDateChange != null)
                        {
                            this.ControlDateChange(this.SeekBar, new TimeLineControlEventArgs(null, new TimeLineDataModel(),  _pageInfo.pageStartDate, 0, false, -1));
                        }
                    }
                }

                SeekBar.Tag = timeWithTimeZone;

                // Pixel position from the page start, clamped to 0-400. At scale 2 (14400 s) with
                // a page from 08:00, 09:00 gives 400 * 3600 / 14400 = 100.
                double position = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, timeWithTimeZone) / _pageTime[_pageInfo.scale];
                double xpos = TIME_LINE_LENGTH * position;
                if (xpos < 0)
                {
                    xpos = 0;
                }

                if (xpos > TIME_LINE_LENGTH)
                {
                    xpos = TIME_LINE_LENGTH;
                }
                Canvas.SetLeft(SeekBar, xpos);

                // Checked with the raw GMT time, matching the raw record times held in the
                // date-span dictionaries.
                CheckSeekBarGoToUnknownDate(gmtTime, timeZone, summerTime);
            }
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "PageStartDate = " + _pageInfo.pageStartDate + "PageEndDate = " + _pageInfo.pageEndDate);
        }

        /// <summary>
        /// Highlights the row showing cameraID, returns whether the ID is in the list, and raises
        /// ControlSelectedCameraChange when the selection changes. Entries above topLine are
        /// counted in eclipse; a match among them clears every highlight, because that camera is
        /// scrolled out of view.
        /// </summary>
        public bool SelectCamera(int cameraID)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "cameraID = " + cameraID);
            bool IsExist = false;
            int eclipse = 0;    // 表示しているライン以外で見つけた数
            int line = 0;       // 縦に何番目にあるラインか
            TimeLineDataModel tlData = new TimeLineDataModel();

            // カメラ名からタイムラインの上下座標を取得
            foreach (TimeLineDataModel tlDataModel in _timeLineDataList)
            {
                // While eclipse is below topLine, both eclipse and line advance, so after topLine
                // entries they are equal.
                if (eclipse < _pageInfo.topLine)
                {
                    eclipse++;

                    // もしも、表示していないカメラの場所に該当するカメラを見つけたら
                    // 背景を元の色に戻す
                    if (tlDataModel.CameraID == cameraID)
                    {
                        SetSelectedCameraColor(-1);
                        tlData = tlDataModel;
                        IsExist = true;
                        break;
                    }
                }

                if (tlDataModel.CameraID == cameraID)
                {
                    // line counts list positions, so line minus topLine is the row: with topLine
                    // 2, a camera at index 3 lands in row 1. A camera below the fourth row gives a
                    // row above 3, which SetSelectedCameraColor treats as no row.
                    line -= eclipse;
                    SetSelectedCameraColor(line);
                    tlData = tlDataModel;
                    IsExist = true;
                    break;
                }
                line++;
            }

            // An unknown ID leaves no row highlighted and clears the remembered selection.
            if (IsExist == false)
            {
                SetSelectedCameraColor(-1);
                _selectCameraID = -1;   // こうしないと、2回目以降の同じCameraNoクリックで動かなくなる
            }
            else
            {
                // Selecting the same camera again raises nothing.
                if (_selectCameraID != cameraID)
                {
                    _selectCameraID = cameraID;
                    if (this.ControlSelectedCameraChange != null)
                    {
                        this.ControlSelectedCameraChange(this, new TimeLineControlEventArgs(null, tlData, new DateTime(), 0, false, -1));
                    }
                }
            }

            return IsExist;
        }

        /// <summary>
        /// Applies the same zone and summer-time shift as the seek bar and returns whether the time
        /// falls inside the page, edges included; the page itself is not changed.
        /// </summary>
        public bool CheckDateTimeDisplay(DateTime dTime, int timeZone, bool summerTime)
        {
            bool IsDisplay = true;
            DateTime timeWithTimeZone = dTime.AddMinutes(Convert.ToInt32(timeZone));
            if (summerTime == true)
            {
                timeWithTimeZone = timeWithTimeZone.AddHours(1);
            }

            // 該当日付の表示位置を取得
            double subPageStartSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, timeWithTimeZone);
            double subPageEndSec = ConvDateTimeToTotalSec(_pageInfo.pageEndDate, timeWithTimeZone);

            if ((subPageStartSec < 0) || (subPageEndSec > 0))
            {
                IsDisplay = false;
            }

            return IsDisplay;
        }

        public void SetPlayDateDefault()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // DateTime.MinValue is before any page, so CheckSeekBarDisplay reports the bar as
            // outside until a new time arrives.
            SeekBar.Tag = DateTime.MinValue;
            SetPlayTimeLabel(_pageInfo.pageStartDate.Date);
        }

        /// <summary>
        /// タイムラインの表示内容を初期化する
        /// </summary>
        public void TimeLineInitialize()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Replaces the list with a new empty one, so the caller's collection is no longer
            // referenced; topLine and the row highlight are left as they are.
            _timeLineDataList = new Collection<TimeLineDataModel>();
            _dicMostStartDate.Clear();
            _dicMostEndDate.Clear();
            Camera1_Image.Background = null;
            Camera1_Name.Text = "";
            Camera1_TimeLineCanvas.Children.Clear();
            Camera2_Image.Background = null;
            Camera2_Name.Text = "";
            Camera2_TimeLineCanvas.Children.Clear();
            Camera3_Image.Background = null;
            Camera3_Name.Text = "";
            Camera3_TimeLineCanvas.Children.Clear();
            Camera4_Image.Background = null;
            Camera4_Name.Text = "";
            Camera4_TimeLineCanvas.Children.Clear();
        }
        #endregion

        #region Private Method
        // wpf dispose pattern.
        public void Dispose()
        {
            // Clears the rows and date spans and disposes both timers.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose( bool disposing )
        {
            _timeLineDataList.Clear();
            _dicMostStartDate.Clear();
            _dicMostEndDate.Clear();
            Camera1_Image.Background = (ImageBrush)null;
            Camera1_Name.Text = "";
            Camera1_TimeLineCanvas.Children.Clear();
            Camera2_Image.Background = (ImageBrush)null;
            Camera2_Name.Text = "";
            Camera2_TimeLineCanvas.Children.Clear();
            Camera3_Image.Background = (ImageBrush)null;
            Camera3_Name.Text = "";
            Camera3_TimeLineCanvas.Children.Clear();
            Camera4_Image.Background = (ImageBrush)null;
            Camera4_Name.Text = "";
            Camera4_TimeLineCanvas.Children.Clear();

            if (_btnRecUpTimer != null)
            {
                _btnRecUpTimer.Dispose();
            }
            if (_btnRecDownTimer != null)
            {
                _btnRecDownTimer.Dispose();
            }
        }

        /// <summary>
        /// Initialize PageInfo
        /// </summary>
        private void SetInitializePageInfo()
        {
            // Row i maps to the Camera(i+1) controls, and the first page runs from today 00:00 to
            // the next midnight, the 24-hour page of scale 0.
            _pageInfo.colCanvas = new Collection<Canvas>();
            _pageInfo.colCanvas.Add(Camera1_TimeLineCanvas);
            _pageInfo.colCanvas.Add(Camera2_TimeLineCanvas);
            _pageInfo.colCanvas.Add(Camera3_TimeLineCanvas);
            _pageInfo.colCanvas.Add(Camera4_TimeLineCanvas);

            _pageInfo.colCameraName = new Collection<TextBlock>();
            _pageInfo.colCameraName.Add(Camera1_Name);
            _pageInfo.colCameraName.Add(Camera2_Name);
            _pageInfo.colCameraName.Add(Camera3_Name);
            _pageInfo.colCameraName.Add(Camera4_Name);

            _pageInfo.colCameraImage = new Collection<Grid>();
            _pageInfo.colCameraImage.Add(Camera1_Image);
            _pageInfo.colCameraImage.Add(Camera2_Image);
            _pageInfo.colCameraImage.Add(Camera3_Image);
            _pageInfo.colCameraImage.Add(Camera4_Image);

            _pageInfo.pageStartDate = DateTime.Now.Date;
            _pageInfo.pageEndDate = _pageInfo.pageStartDate + new TimeSpan(1, 0, 00, 00);

            _pageInfo.topLine = 0;
        }

        /// <summary>
        /// Order matters: index n is the label at the nth section boundary from the left.
        /// </summary>
        private void SetTimeLineDateTimeLabelList()
        {
            _colTimeLabel.Clear();
            _colTimeLabel.Add(Time01);
            _colTimeLabel.Add(Time02);
            _colTimeLabel.Add(Time03);
            _colTimeLabel.Add(Time04);
            _colTimeLabel.Add(Time05);
            _colTimeLabel.Add(Time06);
            _colTimeLabel.Add(Time07);
            _colTimeLabel.Add(Time08);
            _colTimeLabel.Add(Time09);

            _colDateLabel.Clear();
            _colDateLabel.Add(DateLabel01);
            _colDateLabel.Add(DateLabel02);
            _colDateLabel.Add(DateLabel03);
            _colDateLabel.Add(DateLabel04);
            _colDateLabel.Add(DateLabel05);
            _colDateLabel.Add(DateLabel06);
            _colDateLabel.Add(DateLabel07);
            _colDateLabel.Add(DateLabel08);
            _colDateLabel.Add(DateLabel09);
        }

        /// <summary>
        /// Builds the frozen brushes that SetSelectedCameraColor assigns to row backgrounds,
        /// borders and camera name text.
        /// </summary>
        private void SetInitializeSelectColor()
        {
            // フォーカスが合っていない時の設定
            Color bg = Color.FromArgb(0xFF, 0x15, 0x18, 0x1f);
            _unFocusBrush = new SolidColorBrush(bg); 
            if (_unFocusBrush.CanFreeze)
            {
                _unFocusBrush.Freeze();
            }

            bg = Color.FromArgb(0xFF, 0xFF, 0xFF, 0xFF);
            _unFocusForegroundBrush = new SolidColorBrush(bg); 
            if (_unFocusForegroundBrush.CanFreeze)
            {
                _unFocusForegroundBrush.Freeze();
            }

            // フォーカスが合っている時の設定
            bg = Color.FromArgb(0xFF, 0x1E, 0x37, 0x4D);
            _focusBackgroundBrush = new SolidColorBrush(bg); 
            if (_focusBackgroundBrush.CanFreeze)
            {
                _focusBackgroundBrush.Freeze();
            }

            // フォーカスが合っている時の設定
            bg = Color.FromArgb(0xFF, 0x8A, 0xC2, 0xFF);
            _focusBorderBrush = new SolidColorBrush(bg);
            if (_focusBorderBrush.CanFreeze)
            {
                _focusBorderBrush.Freeze();
            }

            // フォーカスが合っている時の設定
            bg = Color.FromArgb(0xFF, 0x8A, 0xC2, 0xFF);
            _focusForegroundBrush = new SolidColorBrush(bg); 
            if (_focusForegroundBrush.CanFreeze)
            {
                _focusForegroundBrush.Freeze();
            }
        }

        /// <summary>
        /// lineNo is the display row and CameraNo the index in _timeLineDataList; every record of
        /// that camera goes to SetTimeLine, which skips those outside the page.
        /// </summary>
        private void DispTimeLine(int lineNo, int CameraNo)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            foreach (RecordTimeLineDataModel tlEvent in _timeLineDataList[CameraNo].TimeLineDataList)
            {
                SetTimeLine(tlEvent, _pageInfo.colCanvas[lineNo]);
            }
        }

        /// <summary>
        /// Stores the list, clears all four rows, then fills rows from topLine with name, tooltip,
        /// icon, bars and the camera model in the canvas Tag, which clicks and double-clicks read
        /// back. The scale is read from the slider, and the date spans are rebuilt from the whole
        /// list at the end.
        /// </summary>
        private void SetCameraTimeLine(Collection<TimeLineDataModel> tlList)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            _timeLineDataList = tlList;
            try
            {
                TimeLinePageInfoClear();
                _pageInfo.scale = (int)SliderScale.Value;
                int line = 0;
                foreach (TimeLineDataModel tlModel in tlList)
                {
                    // Cameras above topLine are skipped, and drawing stops after the fourth
                    // visible row.
                    if (line < _pageInfo.topLine)
                    {
                        line++;
                        continue;
                    }

                    _pageInfo.lineNo = line - _pageInfo.topLine;
                    if (_pageInfo.lineNo >= TIME_LINE_MAX)
                    {
                        break;
                    }

                    _pageInfo.colCameraName[_pageInfo.lineNo].Text = tlModel.CameraName;
                    _pageInfo.colCameraName[_pageInfo.lineNo].ToolTip = tlModel.CameraName;

                    if (tlModel.CameraIcon != null)
                    {
                        _pageInfo.colCameraImage[_pageInfo.lineNo].Background = tlModel.CameraIcon;
                        if (_pageInfo.colCameraImage[_pageInfo.lineNo].Background.CanFreeze)
                        {
                            _pageInfo.colCameraImage[_pageInfo.lineNo].Background.Freeze();
                        }
                    }

                    _pageInfo.colCanvas[_pageInfo.lineNo].Tag = tlModel;

                    DispTimeLine(_pageInfo.lineNo, line);
                    line++;
                }
                SetMostStartDateAndMostEndDate();
            }
            catch (Exception ex)
            {
                // A failure is logged and swallowed: rows filled before it stay drawn, later rows
                // stay empty, and the date spans are not rebuilt.
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, "Error:StackTrace = " + ex.StackTrace + ", Message = " + ex.Message);
            }
        }

        /// <summary>
        /// Converts a record to local time with its own zone and summer flag, drops it when it lies
        /// wholly outside the page, clamps the rest to the page and turns seconds into whole pixels
        /// by truncation.
        /// </summary>
        private void SetTimeLine(RecordTimeLineDataModel rtlData, Canvas timeLineCanvas)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            DateTime loctStart = rtlData.StartDate.AddMinutes((double)rtlData.TimeZone);
            if (rtlData.SummerTime == true)
            {
                loctStart = loctStart.AddHours(1);
            }
            double startSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, loctStart);

            DateTime loctEnd = rtlData.EndDate.AddMinutes((double)rtlData.TimeZone);
            if (rtlData.SummerTime == true)
            {
                loctEnd = loctEnd.AddHours(1);
            }
            double endSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, loctEnd);

            // A record that only touches a page edge is still drawn, because both comparisons are
            // strict.
            if ((loctStart > _pageInfo.pageEndDate) || (loctEnd < _pageInfo.pageStartDate))
            {
                return;
            }

            if (startSec < 0)
            {
                startSec = 0;
            }
            if (endSec > ConvDateTimeToTotalSec(_pageInfo.pageStartDate, _pageInfo.pageEndDate))
            {
                endSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, _pageInfo.pageEndDate);
            }

            // For scale 0 with the page from 00:00, a record from 01:30 to 03:00 local gives 5400
            // s and 10800 s, so x runs from 25 to 50.
            double position = (double)startSec / _pageTime[_pageInfo.scale];
            int sPos = (int)(TIME_LINE_LENGTH * position);

            position = (double)endSec / _pageTime[_pageInfo.scale];
            int ePos = (int)(TIME_LINE_LENGTH * position);

            DrawRecEvent(timeLineCanvas, sPos, ePos, rtlData);
        }

        private void DrawRecEvent(Canvas timeLeneCanvas, int sPos, int ePos, RecordTimeLineDataModel rtlData)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "sPos = " + sPos + ", ePos = " + ePos);
            Rectangle recEvent = new Rectangle();
            Canvas.SetTop(recEvent, 0);
            Canvas.SetLeft(recEvent, (double)sPos);
            // Priority becomes the Z-index, so higher-priority bars are drawn on top where bars
            // overlap.
            Canvas.SetZIndex(recEvent, rtlData.Priority);

            int width = (ePos - sPos);
            // Short bars are widened to the minimum but cut at the right edge: a minimum of 3 with
            // sPos 399 gives 402, so the width becomes 1.
            if (width < _recEventMinSize)
            {
                width = _recEventMinSize;
                if (sPos + width > TIME_LINE_LENGTH)
                {
                    width = TIME_LINE_LENGTH - sPos;
                }
            }
            recEvent.Width = (double)width;
            recEvent.Height = 25;
            recEvent.StrokeThickness = 1;
            recEvent.Stroke = new SolidColorBrush(rtlData.TimeLineColor);
            if(recEvent.Stroke.CanFreeze)
            {
                recEvent.Stroke.Freeze();
            }
            recEvent.Fill = new SolidColorBrush(rtlData.TimeLineColor);
            if (recEvent.Fill.CanFreeze)
            {
                recEvent.Fill.Freeze();
            }

            // The record in Tag lets a double-click on the bar recover its zone, summer flag and
            // event type.
            recEvent.Tag = rtlData;
            timeLeneCanvas.Children.Add(recEvent);
        }

        /// <summary>
        /// Rebuilds both dictionaries over every camera, not just the visible rows. A camera with
        /// no records gets DateTime's default value as its start and no end entry. Add throws if
        /// that camera's ID is already present, as with duplicate IDs, and SetCameraTimeLine's
        /// catch then logs it.
        /// </summary>
        private void SetMostStartDateAndMostEndDate()
        {
            _dicMostStartDate.Clear();
            _dicMostEndDate.Clear();
            foreach(TimeLineDataModel model in _timeLineDataList)
            {
                if(model.TimeLineDataList.Count <= 0)
                {
                    _dicMostStartDate.Add(model.CameraID, new DateTime());
                    continue;
                }

                
                foreach(RecordTimeLineDataModel rtlModel in model.TimeLineDataList)
                {
                    // Keeps the smallest start and the largest end per camera across its records.
                    if(_dicMostStartDate.ContainsKey(model.CameraID))
                    {
                        if (_dicMostStartDate[model.CameraID] > rtlModel.StartDate)
                        {
                            _dicMostStartDate[model.CameraID] = rtlModel.StartDate;
                        }
                    }
                    else
                    {
                        _dicMostStartDate.Add(model.CameraID, rtlModel.StartDate);
                    }
                    
                    if(_dicMostEndDate.ContainsKey(model.CameraID))
                    {
                        if (_dicMostEndDate[model.CameraID] < rtlModel.EndDate)
                        {
                            _dicMostEndDate[model.CameraID] = rtlModel.EndDate;
                        }
                    }
                    else
                    {
                        _dicMostEndDate.Add(model.CameraID, rtlModel.EndDate);
                    }
                }
            }
        }

        /// <summary>
        /// Looks for a camera whose earliest record starts after gmtTime, or else one whose latest
        /// record ends before it, taking the first entry met in dictionary enumeration. A camera
        /// with no records has the default start and no end entry, so it never matches. The event
        /// fires once, and the latch clears only when a call finds no match.
        /// </summary>
        private bool CheckSeekBarGoToUnknownDate(DateTime gmtTime, int timeZone, bool summerTime)
        {
            bool IsDateUnknown = false;
            int key = 0;
            if (IsDateUnknown == false)
            {
                foreach (KeyValuePair<int, DateTime> item in _dicMostStartDate)
                {
                    if (item.Value > gmtTime)
                    {
                        key = item.Key;
                        IsDateUnknown = true;
                        break;
                    }
                }
            }

            if (IsDateUnknown == false)
            {
                foreach (KeyValuePair<int, DateTime> item in _dicMostEndDate)
                {
                    if (item.Value < gmtTime)
                    {
                        key = item.Key;
                        IsDateUnknown = true;
                        break;
                    }
                }
            }

            if (IsDateUnknown == true)
            {
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, "UnknownDateTime = " + gmtTime + ", TimeZone = " + timeZone + ", SummerTime = " + summerTime.ToString());
                if (_unknownEventFlg == false)
                {
                    if (this.ControlGoToUnknownRecEvent != null)
                    {
                        TimeLineDataModel tlDataModel = new TimeLineDataModel();
                        tlDataModel.CameraID = key;
                        this.ControlGoToUnknownRecEvent(this, new TimeLineControlEventArgs(null, tlDataModel ,gmtTime, timeZone, summerTime, -1));
                        _unknownEventFlg = true;    // ２度無限ループにならないように
                    }
                }
            }
            else
            {
                _unknownEventFlg = false;
            }
            return IsDateUnknown;
        }

        private void SetDateLabel(DateTime localTime, TextBlock DataLabelA, TextBlock DataLabelB)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Fills the two parts of one date label in the order chosen by _dateFormat, using the
            // current thread culture, so MMM gives that culture's abbreviated month name.
            switch (_dateFormat)
            {
                case 1:
                    DataLabelA.Text = localTime.ToString("MM", System.Threading.Thread.CurrentThread.CurrentCulture);
                    DataLabelB.Text = localTime.ToString("dd", System.Threading.Thread.CurrentThread.CurrentCulture);
                    break;
                case 2:
                    DataLabelA.Text = localTime.ToString("MMM", System.Threading.Thread.CurrentThread.CurrentCulture);
                    DataLabelB.Text = localTime.ToString("dd", System.Threading.Thread.CurrentThread.CurrentCulture);
                    break;
                case 3:
                    DataLabelA.Text = localTime.ToString("dd", System.Threading.Thread.CurrentThread.CurrentCulture);
                    DataLabelB.Text = localTime.ToString("MM", System.Threading.Thread.CurrentThread.CurrentCulture);
                    break;
                case 4:
                    DataLabelA.Text = localTime.ToString("dd", System.Threading.Thread.CurrentThread.CurrentCulture);
                    DataLabelB.Text = localTime.ToString("MMM", System.Threading.Thread.CurrentThread.CurrentCulture);
                    break;
                default:
                    DataLabelA.Text = localTime.ToString("MM", System.Threading.Thread.CurrentThread.CurrentCulture);
                    DataLabelB.Text = localTime.ToString("dd", System.Threading.Thread.CurrentThread.CurrentCulture);
                    break;
            }
        }

        private void SetPlayTimeLabel(DateTime localTime)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // In custom .NET date formats '/' stands for the culture's date separator, so the
            // printed separator follows CurrentCulture.
            string dataFormat = "yyyy/MM/dd";
            switch (_dateFormat)
            {
                case 1:
                    dataFormat = "MM/dd/yyyy";
                    break;
                case 2:
                    dataFormat = "MMM/dd/yyyy";
                    break;
                case 3:
                    dataFormat = "dd/MM/yyyy";
                    break;
                case 4:
                    dataFormat = "dd/MMM/yyyy";
                    break;
                default:
                    dataFormat = "yyyy/MM/dd";
                    break;
            }
            PlayTimeLabel.Text = localTime.ToString(dataFormat, System.Threading.Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>
        /// Writes the nine time labels for the page and shows a date label where the day changes.
        /// labelSec walks from the page start's second of day in section steps; when it reaches
        /// 86400, that label is the next midnight, its date label gets the following day and is
        /// shown, and labelSec wraps to 0.
        /// </summary>
        private void DrawTimeScale(int scale)
        {
            // 表示する時間軸の一番左の時間を基準にする
            int labelSec;
            bool midNightChange1 = false;
            bool midNightChange2 = false;
            int timeLabelcnt = 0;

            // Only the time of day of the page start matters here.
            labelSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate);

            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "scale = " + scale + ", standardTime = " + labelSec);

            // Setting _pageInfo.scale before the slider means the ValueChanged handler sees no
            // difference and does nothing.
            _pageInfo.scale = scale;
            SliderScale.Value = scale;

            foreach(TextBlock label in _colTimeLabel)
            {
                // Label 1's date is reset to the page start on each pass; a day crossing never
                // reaches label 0, because the page start's second of day is below 86400.
                SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                if (labelSec >= TIME_LINE_OFFSET_TIME3)
                {
                    DateTime date = new DateTime();
                    date = _pageInfo.pageStartDate + new TimeSpan(1, 0, 0, 0);

                    switch (timeLabelcnt)
                    {
                        case 0:
                            SetDateLabel(date, DateLabel01A, DateLabel01B);
                            break;
                        case 1:
                            SetDateLabel(date, DateLabel02A, DateLabel02B);
                            break;
                        case 2:
                            SetDateLabel(date, DateLabel03A, DateLabel03B);
                            break;
                        case 3:
                            SetDateLabel(date, DateLabel04A, DateLabel04B);
                            break;
                        case 4:
                            SetDateLabel(date, DateLabel05A, DateLabel05B);
                            break;
                        case 5:
                            SetDateLabel(date, DateLabel06A, DateLabel06B);
                            break;
                        case 6:
                            SetDateLabel(date, DateLabel07A, DateLabel07B);
                            break;
                        case 7:
                            SetDateLabel(date, DateLabel08A, DateLabel08B);
                            break;
                        case 8:
                            SetDateLabel(date, DateLabel09A, DateLabel09B);
                            break;
                    }
                    // Shows this crossing's date label and hides the other date labels except
                    // label 0.
                    DispDateLabel(timeLabelcnt);
                    labelSec -= TIME_LINE_OFFSET_TIME3;
                    midNightChange1 = true;
                    midNightChange2 = false;
                }

                TimeSpan subLabelTime = new TimeSpan(0, 0, labelSec);
                string timeLabelstr = "";

                // For 12-hour labels, times after noon lose 43200 s: 54000 (15:00) becomes 10800
                // and prints '03:00', while exactly 43200 is kept and prints '12:00'.
                if ((_timeFormat == false) && (labelSec > TIME_LINE_OFFSET_TIME2))
                {
                    subLabelTime = new TimeSpan(0, 0, labelSec - TIME_LINE_OFFSET_TIME2);
                }
                // A TimeSpan under one day prints as hh:mm:ss, so the first five characters are
                // hours and minutes.
                timeLabelstr = subLabelTime.ToString().Substring(0, 5);

                if (_timeFormat == false)
                {
                    // Hour 00 prints as 12, which covers midnight and the hour after noon: 45000 s
                    // becomes 1800, and '00:30' turns into '12:30'.
                    if (timeLabelstr.Substring(0, 2) == "00")
                    {
                        string labelstr = timeLabelstr;
                        timeLabelstr = labelstr.Substring(0, 2).Replace("00", "12") + labelstr.Substring(2, 3);
                    }

                    // Only some labels get a suffix: the first label always, the label at midnight
                    // 'am', and the first label at or after noon 'pm'. Scale 1 from 20:00 prints
                    // 08:00pm, 09:00, 10:00, 11:00, 12:00am, then 01:00 to 04:00.
                    if (timeLabelcnt == 0)
                    {
                        if (labelSec < TIME_LINE_OFFSET_TIME2)
                        {
                            label.Text = timeLabelstr + "am";
                        }
                        else
                        {
                            label.Text = timeLabelstr + "pm";
                            midNightChange2 = true;
                        }
                    }
                    else if (midNightChange1)
                    {
                        label.Text = timeLabelstr + "am";
                        midNightChange1 = false;
                    }
                    else if ((labelSec >= TIME_LINE_OFFSET_TIME2) && (!midNightChange2))
                    {
                        label.Text = timeLabelstr + "pm";
                        midNightChange2 = true;
                    }
                    else
                    {
                        label.Text = timeLabelstr;
                    }
                }
                else
                {
                    label.Text = timeLabelstr;
                }

                // Steps to the next boundary; eight steps between nine labels cover exactly one
                // page.
                labelSec += _sectionTime[scale];
                timeLabelcnt++;
            }
        }


        /// <summary>
        /// Switches to scale val. When the seek bar was visible inside the window snapshot, the
        /// zoom is anchored on the bar's pixel position at the old scale through ChangeScale;
        /// otherwise the page keeps its start. The labels and bars are then redrawn and the seek
        /// bar is placed again.
        /// </summary>
        private void ChangeTimeScale(int val, bool direction)
        {
            // Clamps the window using the new scale's page length before anything reads it.
            CheckBeginningEdgeTerminal(val);

            // シークバーの位置はsc時間基準に算出しておく
            if ((SeekBar.Tag != null) && (CheckSeekBarDisplay2() == true) && (_seekBarVisibility == Visibility.Visible))
            {
                // The bar's x in the old window, using the old scale that _pageInfo.scale still
                // holds: old scale 0 from 00:00 with the bar at 18:00 gives 400 * 64800 / 86400 =
                // 300.
                TimeSpan seekBarForScaleStartTime = (DateTime)SeekBar.Tag - _pageInfo.pageStartDate;
                double tempPosition = seekBarForScaleStartTime.TotalSeconds / _pageTime[_pageInfo.scale];
                double seekBarAbsolutePos = TIME_LINE_LENGTH * tempPosition;

                ChangeScale(val, seekBarAbsolutePos, direction, _pageInfo.scale);
                
                SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                DispDateLabel(0);
            }

            SliderScale.Value = (double)val;
            _pageInfo.scale = val;
            DispDateLabel(0);
            DrawTimeScale(val);
            SetCameraTimeLine(_timeLineDataList);

            if (CheckSeekBarDisplay() == true)
            {
                // Zone 0 and no summer time are passed because Tag already holds local time.
                SetSeekBarPositionFromDateTime((DateTime)SeekBar.Tag, 0, false, false);
            }
        }

        private delegate void SetSelectedCameraColorDelegate(int no);
        /// <summary>
        /// Highlights row no (0-3) and resets the others; any other value, such as -1, resets all
        /// four. Calls from other threads are queued to the UI dispatcher and return before the
        /// colours change.
        /// </summary>
        private void SetSelectedCameraColor(int no)
        {
            // 別のスレッドからのアクセスの場合、Dispatcherに処理を転送する
            if (this.Dispatcher.CheckAccess() == false)
            {
                this.Dispatcher.BeginInvoke(new SetSelectedCameraColorDelegate(SetSelectedCameraColor), new object[] { no });
                return;
            }

            switch(no)
            {
                case 0:
                    GridCamera1.Background = _focusBackgroundBrush;
                    GridCamera2.Background = _unFocusBrush;
                    GridCamera3.Background = _unFocusBrush;
                    GridCamera4.Background = _unFocusBrush;

                    BorderCamera1.BorderBrush = _focusBorderBrush;
                    BorderCamera2.BorderBrush = _unFocusBrush;
                    BorderCamera3.BorderBrush = _unFocusBrush;
                    BorderCamera4.BorderBrush = _unFocusBrush;

                    Camera1_Name.Foreground = _focusForegroundBrush;
                    Camera2_Name.Foreground = _unFocusForegroundBrush;
                    Camera3_Name.Foreground = _unFocusForegroundBrush;
                    Camera4_Name.Foreground = _unFocusForegroundBrush;
                    break;
                case 1:
                    GridCamera1.Background = _unFocusBrush;
                    GridCamera2.Background = _focusBackgroundBrush;
                    GridCamera3.Background = _unFocusBrush;
                    GridCamera4.Background = _unFocusBrush;

                    BorderCamera1.BorderBrush = _unFocusBrush;
                    BorderCamera2.BorderBrush = _focusBorderBrush;
                    BorderCamera3.BorderBrush = _unFocusBrush;
                    BorderCamera4.BorderBrush = _unFocusBrush;

                    Camera1_Name.Foreground = _unFocusForegroundBrush;
                    Camera2_Name.Foreground = _focusForegroundBrush;
                    Camera3_Name.Foreground = _unFocusForegroundBrush;
                    Camera4_Name.Foreground = _unFocusForegroundBrush;
                    break;
                case 2:
                    GridCamera1.Background = _unFocusBrush;
                    GridCamera2.Background = _unFocusBrush;
                    GridCamera3.Background = _focusBackgroundBrush;
                    GridCamera4.Background = _unFocusBrush;

                    BorderCamera1.BorderBrush = _unFocusBrush;
                    BorderCamera2.BorderBrush = _unFocusBrush;
                    BorderCamera3.BorderBrush = _focusBorderBrush;
                    BorderCamera4.BorderBrush = _unFocusBrush;

                    Camera1_Name.Foreground = _unFocusForegroundBrush;
                    Camera2_Name.Foreground = _unFocusForegroundBrush;
                    Camera3_Name.Foreground = _focusForegroundBrush;
                    Camera4_Name.Foreground = _unFocusForegroundBrush;
                    break;
                case 3:
                    GridCamera1.Background = _unFocusBrush;
                    GridCamera2.Background = _unFocusBrush;
                    GridCamera3.Background = _unFocusBrush;
                    GridCamera4.Background = _focusBackgroundBrush;

                    BorderCamera1.BorderBrush = _unFocusBrush;
                    BorderCamera2.BorderBrush = _unFocusBrush;
                    BorderCamera3.BorderBrush = _unFocusBrush;
                    BorderCamera4.BorderBrush = _focusBorderBrush;

                    Camera1_Name.Foreground = _unFocusForegroundBrush;
                    Camera2_Name.Foreground = _unFocusForegroundBrush;
                    Camera3_Name.Foreground = _unFocusForegroundBrush;
                    Camera4_Name.Foreground = _focusForegroundBrush;
                    break;
                default:
                    GridCamera1.Background = _unFocusBrush;
                    GridCamera2.Background = _unFocusBrush;
                    GridCamera3.Background = _unFocusBrush;
                    GridCamera4.Background = _unFocusBrush;

                    BorderCamera1.BorderBrush = _unFocusBrush;
                    BorderCamera2.BorderBrush = _unFocusBrush;
                    BorderCamera3.BorderBrush = _unFocusBrush;
                    BorderCamera4.BorderBrush = _unFocusBrush;

                    Camera1_Name.Foreground = _unFocusForegroundBrush;
                    Camera2_Name.Foreground = _unFocusForegroundBrush;
                    Camera3_Name.Foreground = _unFocusForegroundBrush;
                    Camera4_Name.Foreground = _unFocusForegroundBrush;
                    break;
            }
        }

        /// <summary>
        /// Zooms to scale while keeping one point steady; xpos is a timeline pixel and sc the old
        /// scale. The time under xpos and the count of old sections to its left are taken once per
        /// pointer position. The new page starts that many new sections before the anchor, snapped
        /// down to a new-section boundary.
        /// </summary>
        private void ChangeScale(int scale, double xpos, bool direction, int sc)
        {
            SliderScale.Value = (double)scale;
            _pageInfo.scale = scale;
            double position = xpos / TIME_LINE_LENGTH;

            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "xpos：" + xpos + ", sc:" + sc + ", scale:" + scale + ", direction" + direction);
            // A repeated zoom at the same x reuses the stored anchor, so the time under the
            // pointer does not drift with each snap.
            if (xpos != _scrollStartPos)
            {
                // 選択した基準座標を元に、元設定値から新しい設定値でのスクロール位置を求める
                double pos2 = _pageTime[sc] * position;
                // With scale 0, page 00:00-24:00 and the pointer at x 200, pos2 is 43200, the
                // anchor 12:00 and _section 4. Scale 1 then starts at 12:00 - 4 * 3600 = 08:00 and
                // ends at 16:00, with 12:00 again at x 200; a second notch gives 10:00 to 14:00.
                _scrollStartdt = _pageInfo.pageStartDate.AddSeconds(pos2);
                double pos3 = pos2 / _pageTime[sc];
                double pos4 = pos2;
                // Beyond the right edge pos4 works out to zero, so the new page is snapped from
                // the anchor time itself.
                if (pos3 > 1.0)
                {
                    pos4 = pos2 - pos3 * _pageTime[sc];
                }
                _section = pos4 / _sectionTime[sc];
            }

            // seckBarPosのポジションを求める
            DateTime tempZoomStartTime = _scrollStartdt.AddSeconds(-(_sectionTime[scale] * Math.Floor(_section)));

            // 求めた実位置を元に区切り位置が被る新しい開始時刻と終了時刻を求める
            int subStartSec = ConvDateTimeToTotalSec(tempZoomStartTime);
            // Snaps down by second of day: at new scale 2 a raw start of 10:20 gives mod 1200 and
            // a start of 10:00.
            _pageInfo.pageStartDate = tempZoomStartTime.AddSeconds(-(subStartSec % _sectionTime[scale]));
            _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[scale]);

            // 下限・上限リミット処理
            CheckBeginningEdgeTerminal(scale);

            OutputLogEvent(MethodBase.GetCurrentMethod().Name, "pageStartDate：" + _pageInfo.pageStartDate + ", pageEndDate:" + _pageInfo.pageEndDate);
            _pageInfo.scale = scale;
            DispDateLabel(0);
            DrawTimeScale(scale);
            SetCameraTimeLine(_timeLineDataList);

            if (CheckSeekBarDisplay() == true)
            {
                SetSeekBarPositionFromDateTime((DateTime)SeekBar.Tag, 0, false, false);
            }
            // Remembers this pointer position so the next call can reuse the anchor.
            _scrollStartPos = xpos;
        }
        
        private void ScaleValueChanged()
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            try
            {
                // Handles a settled slider value: it snapshots the window, sets a provisional end
                // for the new page length and calls ChangeTimeScale; an unchanged or out-of-range
                // value only writes the integer back to the slider.
                int colVal = (int)SliderScale.Value;
                _pageInfo.StartDate = _pageInfo.pageStartDate;
                _pageInfo.EndDate = _pageInfo.pageEndDate;
                if ((colVal != _pageInfo.scale) && (colVal >= 0) && (colVal <= TIME_LINE_SCALE6))
                {
                    _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[colVal]);
                    if(colVal > _pageInfo.scale)
                    {
                        ChangeTimeScale(colVal, true);
                    }
                    else
                    {
                        ChangeTimeScale(colVal, false);
                    }
                } 
                else
                {
                    SliderScale.Value = colVal;
                }
            }
            catch (Exception ex)
            {
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, ex.ToString());
            }
        }

        private void CheckBeginningEdgeTerminal(int val)
        {
            // Keeps the window within MIN_DATE and MAX_DATE by sliding it inward with scale val's
            // page length, so a scale 0 page before MIN_DATE becomes MIN_DATE to one day later.
            if (_pageInfo.pageStartDate < MIN_DATE)
            {
                _pageInfo.pageStartDate = MIN_DATE;
                _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[val]);
            }

            if (_pageInfo.pageEndDate > MAX_DATE)
            {
                _pageInfo.pageEndDate = MAX_DATE;
                _pageInfo.pageStartDate = _pageInfo.pageEndDate.AddSeconds(-_pageTime[val]);
            }
        }

        private void TimeLinePageInfoClear()
        {
            // Resets text, tooltip, canvas Tag and bars of all four rows; icon backgrounds are
            // left unchanged.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            for (int i = 0; i < TIME_LINE_MAX; i++)
            {
                if (_pageInfo.colCameraName != null)
                {
                    _pageInfo.colCameraName[i].Text = "";
                    _pageInfo.colCameraName[i].ToolTip = "";
                }
                if (_pageInfo.colCanvas != null)
                {
                    _pageInfo.colCanvas[i].Tag = null;
                    _pageInfo.colCanvas[i].Children.Clear();
                }
            }
        }

        /// <summary>
        /// Turns the double-clicked pixel into a page time and back to GMT with the clicked
        /// record's zone and summer flag. It then raises ControlGoToDate with that record's zone,
        /// summer flag and event type.
        /// </summary>
        private void GoToDate_TimeLineData(Rectangle sender, MouseButtonEventArgs e, TimeLineDataModel tlData)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            Canvas tlCanvas = (Canvas)sender.Parent;
            Point p = e.GetPosition(tlCanvas);
            if (this.ControlGoToDate != null)
            {
                RecordTimeLineDataModel temp = (RecordTimeLineDataModel)sender.Tag;
                int xpos = (int)p.X;
                if (xpos < 0)
                {
                    xpos = 0;
                }
                if (xpos > TIME_LINE_LENGTH)
                {
                    xpos = TIME_LINE_LENGTH;
                }
                double position = (double)xpos / tlCanvas.Width;
                double subSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, _pageInfo.pageEndDate) * position;
                // With a 400-pixel canvas, scale 0 from 00:00 and x 100 give 21600 s, that is
                // 06:00 local; with zone 540 the event carries 21:00 of the previous day.
                DateTime revised = _pageInfo.pageStartDate.AddMinutes(-1 * temp.TimeZone).AddSeconds(subSec);
                if (temp.SummerTime == true)
                {
                    revised = revised.AddHours(-1);
                }
                this.ControlGoToDate(sender, new TimeLineControlEventArgs(null, tlData, revised, temp.TimeZone, temp.SummerTime, temp.EventType));
            }
        }

        /// <summary>
        /// Same pixel-to-time conversion without any zone shift, reporting zone 0. It serves
        /// double-clicks on empty timeline and seek-bar drag releases, where tlData may be a
        /// placeholder or null.
        /// </summary>
        private void GoToDate_TimeLineCanvas(Canvas sender, MouseButtonEventArgs e, TimeLineDataModel tlData)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            Point p = e.GetPosition(sender);

            if (this.ControlGoToDate != null)
            {
                int xpos = (int)p.X;
                if (xpos < 0)
                {
                    xpos = 0;
                }
                if (xpos > TIME_LINE_LENGTH)
                {
                    xpos = TIME_LINE_LENGTH;
                }
                double position = (double)xpos / sender.Width;
                double subSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, _pageInfo.pageEndDate) * position;
                DateTime revised = _pageInfo.pageStartDate.AddSeconds(subSec);
                this.ControlGoToDate(sender, new TimeLineControlEventArgs(null, tlData, revised , 0, false, -1));
            }
        }

        /// <summary>
        /// 対象日時が画像表示領域内にあるかをチェックし判定する
        /// </summary>
        private bool CheckSeekBarDisplay()
        {
            // Inside means between pageStartDate and pageEndDate, edges included; a null Tag
            // counts as outside.
            bool IsExist = true;

            if (SeekBar.Tag != null)
            {
                // 該当日付の表示位置を取得
                double subPageStartSec = ConvDateTimeToTotalSec(_pageInfo.pageStartDate, (DateTime)SeekBar.Tag);
                double subPageEndSec = ConvDateTimeToTotalSec(_pageInfo.pageEndDate, (DateTime)SeekBar.Tag);

                if ((subPageStartSec < 0) || (subPageEndSec > 0))
                {
                    IsExist = false;
                }
            }
            else
            {
                IsExist = false;
            }


            return IsExist;
        }


        /// <summary>
        /// 対象日時が画像表示領域内にあるかをチェックし判定する
        /// </summary>
        private bool CheckSeekBarDisplay2()
        {
            // Same test, but against the StartDate/EndDate snapshot taken before a scale change
            // rather than the current window.
            bool IsExist = true;

            if (SeekBar.Tag != null)
            {
                // 該当日付の表示位置を取得
                double subPageStartSec = ConvDateTimeToTotalSec(_pageInfo.StartDate, (DateTime)SeekBar.Tag);
                double subPageEndSec = ConvDateTimeToTotalSec(_pageInfo.EndDate, (DateTime)SeekBar.Tag);

                if ((subPageStartSec < 0) || (subPageEndSec > 0))
                {
                    IsExist = false;
                }
            }
            else
            {
                IsExist = false;
            }


            return IsExist;
        }

        /// <summary>
        /// datetimeのintに変換
        /// </summary>
        private int ConvDateTimeToTotalSec(DateTime dt)
        {
            // Seconds since midnight, ignoring the date and any milliseconds: 13:05:30 gives
            // 47130, and the result is always 0 to 86399.
            TimeSpan totalTime = new TimeSpan(dt.Hour, dt.Minute, dt.Second);
            return (int)totalTime.TotalSeconds;
        }

        /// <summary>
        /// Signed seconds from startDate to endDate; negative when endDate is earlier.
        /// </summary>
        private double ConvDateTimeToTotalSec(DateTime startDate, DateTime endDate)
        {
            return (endDate - startDate).TotalSeconds;
        }

        private void DispDateLabel(int pos)
        {
            // Label 0 is always visible; of the others only index pos is shown, so pos 0 hides
            // every other date label.
            int elem = 0;
            foreach(Grid dataLabel in _colDateLabel)
            {
                if(elem > 0)
                {
                    if(elem == pos)
                    {
                        dataLabel.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        dataLabel.Visibility = Visibility.Hidden;
                    }
                }
                else
                {
                    dataLabel.Visibility = Visibility.Visible;
                }
                elem++;
            }
        }

        private void SeekBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            UIElement element = sender as UIElement;
            if (element != null)
            {
                // Capturing the mouse keeps move and up events arriving after the pointer leaves
                // the thin bar.
                _isDraging = true;
                element.CaptureMouse();
                element.Focus();
            }
        }

        private void SeekBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isDraging)
            {
                // Moves the bar with the pointer, clamped to 0-400, without touching Tag or the
                // tooltip; the time is reported only on release.
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
                Point pos = Mouse.GetPosition(SeekBarCanvas);
                double myPosition = pos.X;
                if (myPosition <= 0)
                {
                    myPosition = 0;
                }
                if (myPosition >= TIME_LINE_LENGTH)
                {
                    myPosition = TIME_LINE_LENGTH;
                }
                Canvas.SetLeft(sender as UIElement, myPosition);

                _isDragged = true;
            }
        }
        
        private void SeekBar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (_isDraging)
            {
                UIElement element = sender as UIElement;
                _isDraging = false;

                // A drag with movement reports the release point through GoToDate_TimeLineCanvas,
                // measured against Camera1's canvas, with CameraID -1. Tag changes only when the
                // host next calls SetSeekBarPositionFromDateTime.
                if (_isDragged)
                {
                    TimeLineDataModel tlData = new TimeLineDataModel();
                    tlData.CameraID = -1;
                    GoToDate_TimeLineCanvas(Camera1_TimeLineCanvas, e, tlData);
                    _isDragged = false;
                }
                // Releasing capture also raises LostMouseCapture, which clears both drag flags
                // again.
                element.ReleaseMouseCapture();
            }
        }

        private void SeekBar_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // A wheel turn over the seek bar zooms just as it does over the grid.
            TimeLineGrid_MouseWheel(sender, e);
        }

        private void SeekBar_LostMouseCapture(object sender, MouseEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // A drag interrupted by capture loss ends without raising ControlGoToDate.
            _isDraging = false;
            _isDragged = false;
        }

        private void TimeLineGrid_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The handler is detached while ChangeScale writes SliderScale.Value. ChangeScale sets
            // the slider before _pageInfo.scale, so the handler would otherwise see a whole-step
            // difference and start a second scale change. If ChangeScale throws, the handler is
            // not re-attached.
            SliderScale.ValueChanged -= SliderScale_ValueChanged; // 意図した動作をさせた時点で外す　2016/12/29
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            //タイムラインスクロールバーの上だけ実行
            Point position = e.GetPosition(TimeLineGrid);

            // Acts only over the timeline span (x 20 to 420) and not during a seek-bar drag; pos
            // becomes a canvas x.
            if ((position.X >= TIME_LINE_OFFSET) && (position.X <= (TIME_LINE_OFFSET + TIME_LINE_LENGTH)) && (_isDraging == false))
            {
                double pos = position.X;
                pos = pos - TIME_LINE_OFFSET;

                double scaleVal = SliderScale.Value;

                // Wheel forward zooms in one step toward scale 5, backward zooms out toward scale
                // 0, anchored at the pointer.
                if (e.Delta > 0)
                {
                    if (scaleVal < TIME_LINE_SCALE6)
                    {
                        scaleVal += 1;
                        ChangeScale((int)scaleVal, pos, true, _pageInfo.scale);
                    }
                }
                else
                {
                    if (scaleVal > TIME_LINE_SCALE1)
                    {
                        scaleVal -= 1;
                        ChangeScale((int)scaleVal, pos, false, _pageInfo.scale);
                    }
                }

                // After the zoom the bar shows only if its time is on the new page.
                if (CheckSeekBarDisplay() == false)
                {
                    SeekBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    SeekBar.Visibility = _seekBarVisibility;
                }
            }
            SliderScale.ValueChanged += SliderScale_ValueChanged; // 意図した動作をさせた時点で付ける　2016/12/29
        }

        /// <summary>
        /// TimeLineGridMouse down
        /// </summary>
        private void TimeLineGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A single click stores its point; a double click at the same point hit-tests the
            // timeline canvases. A Canvas hit means empty timeline and a Rectangle hit means a
            // recording bar; any other element is ignored.
            Point point = e.GetPosition((Grid)sender);
            if (e.ClickCount == 1)
            {
                OutputLogEvent(MethodBase.GetCurrentMethod().Name, "[SingleClick]");

                // 次回ダブルクリック用
                _prevClickPos = point;
            }
            else if (e.ClickCount == 2)
            {
                if ((point.X == _prevClickPos.X) && (point.Y == _prevClickPos.Y))
                {
                    OutputLogEvent(MethodBase.GetCurrentMethod().Name, "[DoubleClick]");

                    // ダブルクリックした位置のオブジェクトを見つける
                    HitTestResult result = VisualTreeHelper.HitTest(TimeLineCanvasGrid, point);

                    // クリックした位置にたまたま何もない場合は、Nullが返ってきて、
                    // Null.GetType()とか、Null.ParentとかでExceptionを起こす。
                    // もしも、クリックした場所が開始と終了のCanvasの間の場合は（Canvasが何もない場合）は、
                    // なにもせず、捨てる
                    try
                    {
                        // Canvas（タイムライン用）を取得
                        if (result.VisualHit.GetType() == typeof(Canvas))
                        {
                            Canvas tlCanvas = (Canvas)result.VisualHit;
                            // Tag holds the row's camera model, or null for an empty row, and is
                            // passed on as it is.
                            TimeLineDataModel tlData = (TimeLineDataModel)tlCanvas.Tag;
                            GoToDate_TimeLineCanvas(tlCanvas, e, tlData);
                        }
                        // Rectangle（録画イベント用）を取得
                        else if (result.VisualHit.GetType() == typeof(Rectangle))
                        {
                            Rectangle tlRect = (Rectangle)result.VisualHit;
                            Canvas tlCanvas = (Canvas)tlRect.Parent;
                            // The bar's parent canvas supplies the camera model, while the bar's
                            // own Tag supplies zone and event type.
                            TimeLineDataModel tlData = (TimeLineDataModel)tlCanvas.Tag;
                            GoToDate_TimeLineData(tlRect, e, tlData);
                        }
                    }
                    catch(Exception ex)
                    {
                        OutputLogEvent(MethodBase.GetCurrentMethod().Name, "Exception:StackTrace = " + ex.StackTrace + ", Message = " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// TimeLineGrid MouseMove
        /// </summary>
        private void TimeLineGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering makes the grid focusable and gives it keyboard focus; leaving only turns
            // focusability off.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            TimeLineGrid.Focusable = true;
            TimeLineGrid.Focus();
        }

        /// <summary>
        /// TimeLineGrid MouseLeave
        /// </summary>
        private void TimeLineGrid_MouseLeave(object sender, MouseEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            TimeLineGrid.Focusable = false;
        }

        /// <summary>
        /// Camera MouseDown
        /// </summary>
        private void Camera_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Selects the clicked camera row by matching the sender's Name against the four row
            // grids; rows whose canvas Tag is null have no camera and are ignored. The highlight
            // changes on every click, but the event fires only when the camera ID changes.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            Grid grid = sender as Grid;
            VisualTreeHelper.HitTest(grid, e.GetPosition(grid));
            if (grid != null)
            {
                TimeLineDataModel tlData = new TimeLineDataModel();
                if (grid.Name == GridCamera1.Name)
                {
                    tlData = (TimeLineDataModel)_pageInfo.colCanvas[0].Tag;
                    if (tlData == null) { return; }
                    SetSelectedCameraColor(0);
                }
                else if(grid.Name == GridCamera2.Name)
                {
                    tlData = (TimeLineDataModel)_pageInfo.colCanvas[1].Tag;
                    if (tlData == null) { return; }
                    SetSelectedCameraColor(1);
                }
                else if (grid.Name == GridCamera3.Name)
                {
                    tlData = (TimeLineDataModel)_pageInfo.colCanvas[2].Tag;
                    if (tlData == null) { return; }
                    SetSelectedCameraColor(2);
                }
                else if (grid.Name == GridCamera4.Name)
                {
                    tlData = (TimeLineDataModel)_pageInfo.colCanvas[3].Tag;
                    if (tlData == null) { return; }
                    SetSelectedCameraColor(3);
                }

                if (_selectCameraID != tlData.CameraID)
                {
                    _selectCameraID = tlData.CameraID;
                    if (this.ControlSelectedCameraChange != null)
                    {
                        this.ControlSelectedCameraChange(sender, new TimeLineControlEventArgs(e.RoutedEvent, tlData, new DateTime(), 0, false, -1));
                    }
                }
            }
        }

        /// <summary>
        /// BtnPlay click
        /// </summary>
        private void BtnPlay_Click(object sender, RoutedEventArgs e)
        {
            // Play starts from the seek bar's time when the bar is visible, otherwise from the
            // page start, with event type 0.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            DateTime dt = new DateTime();

            if (SeekBar.Visibility == Visibility.Visible)
            {
                dt = (DateTime)SeekBar.Tag;
            }
            else
            {
                dt = _pageInfo.pageStartDate;
            }

            if (this.ControlPlay != null)
            {
                this.ControlPlay(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), dt, 0, false, 0));
            }
        }

        /// <summary>
        /// BtnRevPlay click
        /// </summary>
        private void BtnRevPlay_Click(object sender, RoutedEventArgs e)
        {
            // Like the other transport, jump, recording and setup buttons, this only forwards the
            // click with an empty model and a default date; the sender identifies the button.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlReversePlay != null)
            {
                this.ControlReversePlay(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnHigh click
        /// </summary>
        private void BtnHigh_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlHighSpeedPlay != null)
            {
                this.ControlHighSpeedPlay(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnRevHigh click
        /// </summary>
        private void BtnRevHigh_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlReverseHighSpeedPlay != null)
            {
                this.ControlReverseHighSpeedPlay(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnSkip click
        /// </summary>
        private void BtnSkip_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlSkip != null)
            {
                this.ControlSkip(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnRevSkip click
        /// </summary>
        private void BtnRevSkip_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlReverseSkip != null)
            {
                this.ControlReverseSkip(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnNextFrame click
        /// </summary>
        private void BtnNextFrame_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlNextFrame != null)
            {
                this.ControlNextFrame(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnPrevFrame click
        /// </summary>
        private void BtnPrevFrame_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlPrevFrame != null)
            {
                this.ControlPrevFrame(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnTempStop click
        /// </summary>
        private void BtnTempStop_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlTemporaryStop != null)
            {
                this.ControlTemporaryStop(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnStop click
        /// </summary>
        private void BtnStop_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlStop != null)
            {
                this.ControlStop(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        private void BtnJump_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlJump != null)
            {
                this.ControlJump(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        private void BtnPrevJump_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlReverseJump != null)
            {
                this.ControlReverseJump(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnRecStart click
        /// </summary>
        private void BtnRecStart_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlRecStart != null)
            {
                this.ControlRecStart(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnRecStop click
        /// </summary>
        private void BtnRecStop_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlRecStop != null)
            {
                this.ControlRecStop(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        private void RecordingScrollBar_TimerStart(object sender, MouseButtonEventArgs e)
        {
        }

        private void UpTimer_Tick(object sender, EventArgs e)
        {
        }

        private void DownTimer_Tick(object sender, EventArgs e)
        {
        }

        private void RecordingScrollBar_TimerStop(object sender, MouseButtonEventArgs e)
        {
        }

        private void RecordingScrollBar_TimerStop(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// BtnSetup click
        /// </summary>
        private void BtnSetupA_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlSetupA != null)
            {
                this.ControlSetupA(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// BtnSetup click
        /// </summary>
        private void BtnSetupB_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (this.ControlSetupB != null)
            {
                this.ControlSetupB(sender, new TimeLineControlEventArgs(e.RoutedEvent, new TimeLineDataModel(), new DateTime(), 0, false, 0));
            }
        }

        /// <summary>
        /// TimeLineDatePicker CalendarOpen
        /// </summary>
        private void   TimeLineDatePicker_CalendarOpened(object sender, RoutedEventArgs e)
        {
            // Preselects the seek bar's date, or nothing when the bar is not wanted, and records
            // it for the close handler.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (_seekBarVisibility == Visibility.Visible)
            {
                TimeLineDatePicker.SelectedDate = (DateTime)SeekBar.Tag;
            }
            else
            {
                TimeLineDatePicker.SelectedDate = null;
            }
            _prevCalendarDate = TimeLineDatePicker.SelectedDate;
        }

        /// <summary>
        /// TimeLineDatePicker CalendarClose
        /// </summary>
        private void TimeLineDatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            // Applies a newly picked date while keeping the page's time of day and scale, so a
            // page of 08:00-16:00 at scale 1 becomes 08:00-16:00 on the picked day.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);

            // タイムラインの選択日付を取得し、表示開始日時を変更する
            if (TimeLineDatePicker.SelectedDate != null)
            {
                if (TimeLineDatePicker.SelectedDate != _prevCalendarDate)
                {
                    bool IsPageDateChange = false;
                    // Only a real change of day asks the host for that day's data.
                    if (_pageInfo.pageStartDate.Date != TimeLineDatePicker.SelectedDate.Value.Date)
                    {
                        IsPageDateChange = true;
                    }

                    _pageInfo.pageStartDate = (TimeLineDatePicker.SelectedDate.Value.Date).AddHours(_pageInfo.pageStartDate.Hour).AddMinutes(_pageInfo.pageStartDate.Minute).AddSeconds(_pageInfo.pageStartDate.Second);
                    _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[_pageInfo.scale]);

                    SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                    DispDateLabel(0);
                    DrawTimeScale(_pageInfo.scale);
                    SetCameraTimeLine(_timeLineDataList);

                    if (CheckSeekBarDisplay() == false)
                    {
                        SeekBar.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        SeekBar.Visibility = _seekBarVisibility;
                    }

                    // ページ取得の要求
                    if (IsPageDateChange == true)
                    {
                        if (this.ControlDateChange != null)
                        {
                            this.ControlDateChange(sender, new TimeLineControlEventArgs(null, new TimeLineDataModel(),  _pageInfo.pageStartDate.Date, 0, false, -1));
                        }
                    }
                }
            }

            // Re-syncs the picker and _prevCalendarDate with the current state, so the next close
            // compares against it.
            TimeLineDatePicker_CalendarOpened(null, null);
        }

        /// <summary>
        /// btnScale_Click
        /// </summary>
        private void btnScale_Click(object sender, RoutedEventArgs e)
        {
            // Resets to scale 0 and a whole day: the seek bar's day if its time is on the page,
            // otherwise the day of the page start.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            _scrollStartPos = -1; // 初期値にセットすると、スクロールで正しい位置に移動する

            if (CheckSeekBarDisplay() == false)
            {
                _pageInfo.pageStartDate = _pageInfo.pageStartDate.Date;
                _pageInfo.pageEndDate = _pageInfo.pageStartDate + new TimeSpan(1, 0, 00, 00);
                SeekBar.Visibility = Visibility.Collapsed;
            }
            else
            {
                DateTime seekBarTime = (DateTime)SeekBar.Tag;
                _pageInfo.pageStartDate = seekBarTime.Date;
                _pageInfo.pageEndDate = _pageInfo.pageStartDate + new TimeSpan(1, 0, 00, 00);
                SeekBar.Visibility = _seekBarVisibility;
            }
            DispDateLabel(0);
            // DrawTimeScale(0) also sets _pageInfo.scale and the slider to 0.
            DrawTimeScale(0);
            SetCameraTimeLine(_timeLineDataList);
        }

        /// <summary>
        /// timeline slider mouse wheel
        /// </summary>
        private void SliderScale_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            // One slider step per wheel notch: forward zooms in to a higher index, backward zooms
            // out. The window is snapshotted first and given the new page length before
            // ChangeTimeScale.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            int rotateVal = e.Delta;
            int colVal = (int)SliderScale.Value;
            _pageInfo.StartDate = _pageInfo.pageStartDate;
            _pageInfo.EndDate = _pageInfo.pageEndDate;
            if (rotateVal > 0)
            {
                if (colVal < TIME_LINE_SCALE6)
                {
                    colVal += 1;
                    _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[colVal]);
                    ChangeTimeScale(colVal, true);
                }
            }
            else
            {
                if (colVal > TIME_LINE_SCALE1)
                {
                    colVal -= 1;
                    _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds(_pageTime[colVal]);
                    ChangeTimeScale(colVal, false);
                }
            }
        }

        /// <summary>
        /// onDragDelta
        /// </summary>
        void onDragDelta(object sender, DragDeltaEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // 減少時
            if (_pageInfo.scale > (int)SliderScale.Value)
            {
                // Same thresholds as SliderScale_ValueChanged, applied while the thumb is being
                // dragged.
                if ((_pageInfo.scale - SliderScale.Value) >= 0.8)
                {
                    ScaleValueChanged();
                }
            }
            // 増加時
            else
            {
                if ((SliderScale.Value - _pageInfo.scale) >= 1.0)
                {
                    ScaleValueChanged();
                }
            }
        }
        
        /// <summary>
        /// DragCompleted
        /// </summary>
        private void DragCompleted(object sender, DragCompletedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Snaps the thumb back to the whole scale that is actually in use.
            SliderScale.Value = _pageInfo.scale;
        }

        private void SliderScale_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // 減少時。値が少し大きい状態で止まるため、小さい分を閾値にしている。
            if (_pageInfo.scale > (int)SliderScale.Value)
            {
                // At scale 3, a value of 2.2 differs by 0.8 and zooms out to 2, while a drop only
                // to 2.3 does nothing.
                if ((_pageInfo.scale - SliderScale.Value) >= 0.8)
                {
                    ScaleValueChanged();
                }
            }
            // 増加時
            else
            {
                // An increase needs a full step: 3.9 at scale 3 does nothing, and 4.0 zooms in to
                // 4.
                if ((SliderScale.Value - _pageInfo.scale) >= 1.0)
                {
                    ScaleValueChanged();
                }
            }
        }

        /// <summary>
        /// BtnNextPage
        /// </summary>
        private void BtnNextPage_Click(object sender, RoutedEventArgs e)
        {
            // Moves forward exactly one page, the new start being the old end. A day change is
            // reported when the old page spanned a date boundary: at scale 1, a page of
            // 16:00-00:00 moves to 00:00-08:00 of the next day and raises ControlDateChange with
            // that day.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            if (_pageInfo.pageEndDate < MAX_DATE)
            {
                bool IsPageDateChange = false;
                if(_pageInfo.pageStartDate.Date != _pageInfo.pageEndDate.Date)
                {
                    IsPageDateChange = true;
                }
                _pageInfo.pageStartDate = _pageInfo.pageEndDate;
                _pageInfo.pageEndDate = _pageInfo.pageStartDate.AddSeconds((double)_pageTime[_pageInfo.scale]);
                // Clears the zoom anchor, since the page has moved.
                _scrollStartPos = -1;
                if(IsPageDateChange == true)
                {
                    SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                    if (this.ControlDateChange != null)
                    {
                        this.ControlDateChange(sender, new TimeLineControlEventArgs(null, new TimeLineDataModel(), _pageInfo.pageStartDate.Date, 0, false, -1));
                    }
                }
                DispDateLabel(0);
                DrawTimeScale(_pageInfo.scale);
                SetCameraTimeLine(_timeLineDataList);

                if (CheckSeekBarDisplay() == false)
                {
                    SeekBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    SeekBar.Visibility = _seekBarVisibility;
                }
            }
        }

        /// <summary>
        /// BtnPrevPage
        /// </summary>
        private void BtnPrevPage_Click(object sender, RoutedEventArgs e)
        {
            // Moves back exactly one page and reports a day change when the new start falls on an
            // earlier day; at scale 1, 02:00-10:00 becomes 18:00 of the previous day to 02:00.
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            DateTime presentDate = _pageInfo.pageStartDate;

            if (presentDate > MIN_DATE)
            {
                _pageInfo.pageEndDate = _pageInfo.pageStartDate;
                _pageInfo.pageStartDate = _pageInfo.pageEndDate.AddSeconds((double)-_pageTime[_pageInfo.scale]);
                _scrollStartPos = -1;
                if (presentDate.Date > _pageInfo.pageStartDate.Date)
                {
                    SetDateLabel(_pageInfo.pageStartDate, DateLabel01A, DateLabel01B);
                    if (this.ControlDateChange != null)
                    {
                        this.ControlDateChange(sender, new TimeLineControlEventArgs(null, new TimeLineDataModel(), _pageInfo.pageStartDate.Date, 0, false, -1));
                    }
                }
                DispDateLabel(0);
                DrawTimeScale(_pageInfo.scale);
                SetCameraTimeLine(_timeLineDataList);

                if (CheckSeekBarDisplay() == false)
                {
                    SeekBar.Visibility = Visibility.Collapsed;
                }
                else
                {
                    SeekBar.Visibility = _seekBarVisibility;
                }
            }
        }

        private void BtnCameraDown_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Scrolls the rows down by one while cameras remain below the fourth row, then
            // re-applies the highlight through SelectCamera, which raises nothing because the
            // selected ID is unchanged.
            if (_timeLineDataList.Count > _pageInfo.topLine + TIME_LINE_MAX)
            {
                _pageInfo.topLine++;
                SetCameraTimeLine(_timeLineDataList);
                SelectCamera(_selectCameraID);
            }
        }

        private void BtnCameraUp_Click(object sender, RoutedEventArgs e)
        {
            OutputLogEvent(MethodBase.GetCurrentMethod().Name, null);
            // Scrolls up while rows remain above; the highlight follows the selected camera to its
            // new row, or clears when the camera leaves the view.
            if (_pageInfo.topLine > 0)
            {
                _pageInfo.topLine--;
                SetCameraTimeLine(_timeLineDataList);
                SelectCamera(_selectCameraID);
            }
        }

        private void OutputLogEvent(string method, string message)
        {
            // Does nothing without a subscriber; the source string is the runtime type name, so a
            // subclass logs under its own name.
            if(ControlOutputLog != null)
            {
                ControlOutputLog(this, new OutputLogEventArgs(this.GetType().ToString(), method, message));
            }
        }
        #endregion

        #region Control Event
        /// <summary>
        /// 動的にエラー復帰のため、新規にコントロールに誕生させた時に特定日時にジャンプする必要がある場合用
        /// </summary>
        public event TimeLineControlEventHandler ControlGoToUnknownRecEvent;
        /// <summary>
        /// 別のカメラのタイムラインを選択した時に、そのカメラの画像を表示したい場合用（リストの横の画像のつもり）
        /// </summary>
        public event TimeLineControlEventHandler ControlSelectedCameraChange;
        /// <summary>
        /// 他の日にジャンプする必要がある場合用（日付が変わった時点でスクロール）
        /// </summary>
        public event TimeLineControlEventHandler ControlDateChange;
        /// <summary>
        /// タイムラインバーを選択後、タイムラインバーの再生開始が押されたとき、タイムラインバーが選択された日時を返す。
        /// </summary>
        public event TimeLineControlEventHandler ControlGoToDate;
        /// <summary>
        /// Each of these transport, recording and setup events is raised by the matching button
        /// click handler with no camera data.
        /// </summary>
        public event TimeLineControlEventHandler ControlPlay;
        public event TimeLineControlEventHandler ControlReversePlay;
        public event TimeLineControlEventHandler ControlHighSpeedPlay;
        public event TimeLineControlEventHandler ControlReverseHighSpeedPlay;
        public event TimeLineControlEventHandler ControlSkip;
        public event TimeLineControlEventHandler ControlReverseSkip;
        public event TimeLineControlEventHandler ControlJump;
        public event TimeLineControlEventHandler ControlReverseJump;
        public event TimeLineControlEventHandler ControlNextFrame;
        public event TimeLineControlEventHandler ControlPrevFrame;
        public event TimeLineControlEventHandler ControlTemporaryStop;
        public event TimeLineControlEventHandler ControlStop;
        public event TimeLineControlEventHandler ControlRecStart;
        public event TimeLineControlEventHandler ControlRecStop;
        public event TimeLineControlEventHandler ControlSetupA;
        public event TimeLineControlEventHandler ControlSetupB;
        /// <summary>
        /// Raised through OutputLogEvent with the calling method's name and an optional message.
        /// </summary>
        public event OutputLogEventHandler ControlOutputLog;
        #endregion
    }
}
