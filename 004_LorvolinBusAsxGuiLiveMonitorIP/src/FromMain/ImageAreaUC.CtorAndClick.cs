/*
 * Builds the live-monitor image area control and routes clicks on its video areas. The constructor
 * creates the screen component and designer controls, wires a click timer, reads optional
 * camera-title, font-size and selection-frame settings from ConstantManager, subscribes to
 * ExtractionAudioManager change events and loads the audio auto-thresholds. A click is handled in
 * two stages: Area_Click only stores the sender and arguments, and OnClick_Timer later replays
 * them under a named mutex and clears them. Area_Click_ForTimer resolves the clicked area from the
 * sender's Tag, moves the selection, raises the change and click events, and sends pan-tilt
 * standby to the old and new areas.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// イメージエリアデザイン用コクトロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// Public and writable, so other code can change the info bar height at run time;
        /// DEFAULT_INFOBAR_HIGHT holds the same starting value of 17 so the original height can be
        /// restored.
        /// </summary>
        public int INFOBAR_HIGHT = 17;
        public int DEFAULT_INFOBAR_HIGHT = 17;

        /// <summary>
        /// Readonly audio auto-threshold fields for four-window and two-window layouts. The values
        /// here are only defaults, because the constructor overwrites every one of them with
        /// whatever GetAutoThreshold leaves in its ref arguments.
        /// </summary>
        private readonly double AUTO_THRESHOLD_4STREAM_1 = 1d;
        private readonly double AUTO_THRESHOLD_4STREAM_2 = 4d;
        private readonly double AUTO_THRESHOLD_4STREAM_3 = 6d;
        private readonly double AUTO_THRESHOLD_4STREAM_4 = 36d;
        private readonly double AUTO_THRESHOLD_2STREAM_1 = 1d;
        private readonly double AUTO_THRESHOLD_2STREAM_2 = 4d;

        /// <summary>
        /// Equals π/180, so multiplying a value in degrees by it gives radians.
        /// </summary>
        private readonly double DEGREE_TO_RAD = 0.017453292519943295;
        /// <summary>
        /// Fisheye panorama start-angle limits in radians run from -π to π. The wide-panorama
        /// maximum of 2π gives that mode a full turn measured from zero.
        /// </summary>
        private readonly double FISHEYE_PANORAMA_START_ANGLE_MIN = -3.141592653589793;
        private readonly double FISHEYE_PANORAMA_START_ANGLE_MAX = 3.141592653589793;
        private readonly double FISHEYE_WPANORAMA_START_ANGLE_MAX = 6.283185307179586;
        /// <summary>
        /// Up/down limits in radians. The panorama range is symmetric around zero, while the
        /// wide-panorama range is strictly positive, so the two modes cannot share one clamp.
        /// </summary>
        private readonly double FISHEYE_PANORAMA_UPDOWN_MIN = -0.3490658503988659;
        private readonly double FISHEYE_PANORAMA_UPDOWN_MAX = 0.3490658503988659;
        private readonly double FISHEYE_WPANORAMA_UPDOWN_MIN = 0.17453292519943295;
        private readonly double FISHEYE_WPANORAMA_UPDOWN_MAX = 1.3962634015954636;

        /// <summary>
        /// Selection-frame state. _selectFrameDisp starts at 1 but is always reassigned in the
        /// constructor, from the SelectFrameDisp setting or from the Lineup check.
        /// </summary>
        private bool _selectFrame = true;
        private int _selectFrameDisp = 1;
        private bool _outFrame = true;
        private int _imageCount = 1;
        private int _parentimageCount = 1;
        private bool _clickScreenChanges = true;
        private int _cameraTextSize = 64;
        /// <summary>
        /// Per-area tables sized for 64 areas, indexed by the area number that click handling reads
        /// from a control's Tag.
        /// </summary>
        private AreaInfo[] _area = new AreaInfo[64];
        private bool _audioArea = true;
        private PanTiltType _moveWay = PanTiltType.Non;
        private bool _fishEyePTZTimer = true;
        private double _zoomRate = 100d;
        private AlarmFrameInfo[] _alarmFrame = new AlarmFrameInfo[64];
        /// <summary>
        /// Alarm frames drawn around the edge, eight per side. Side and frame number of the
        /// selected one start at -1 before any selection is made.
        /// </summary>
        private AlarmFrameInfo[] _upperAroundFrame = new AlarmFrameInfo[8];
        private AlarmFrameInfo[] _lowerAroundFrame = new AlarmFrameInfo[8];
        private AlarmFrameInfo[] _leftAroundFrame = new AlarmFrameInfo[8];
        private AlarmFrameInfo[] _rightAroundFrame = new AlarmFrameInfo[8];
        private int _aroundSelFrameSide = -1;
        private int _aroundSelFrameNo = -1;
        /// <summary>
        /// Looks up localized strings under the LiveMonitorString base name inside the assembly
        /// that defines LiveMainFormIP.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(LiveMainFormIP).Assembly);
        private bool _timerVisibilityEnhancementStopFlg = true;
        private CameraTextPositionType _dispVisibilityEnhancementPos = CameraTextPositionType.TopRight;
        /// <summary>
        /// Starts at DateTime.MinValue so the first elapsed-time comparison against it sees a very
        /// large gap.
        /// </summary>
        private DateTime _lastAudioCheckTime = DateTime.MinValue;
        private int _pastAudioRcvEnable = -1;
        /// <summary>
        /// Both live indexes start at -1. ImageAreaUC_Load acts only when _liveIndex is 10, so it
        /// must be assigned before the Load event fires for that branch to run.
        /// </summary>
        private int _liveIndex = -1;
        private int _liveIPIndex = -1;
        private Point _areaDownPoint = Point.Empty;
        /// <summary>
        /// Combined with the one-second _dragStateCheckInterval, this limits drag-state checks to
        /// at most one per second. The MinValue start lets the first check through at once.
        /// </summary>
        private DateTime _prevDragStateCheckTime = DateTime.MinValue;
        private TimeSpan _dragStateCheckInterval = new TimeSpan(0, 0, 1);
        /// <summary>
        /// Default title font sizes of 32 and second-line Y of 36 stay in effect unless the
        /// matching ConstantManager settings exist.
        /// </summary>
        private int _cameraTitleFontSize1 = 32;
        private int _cameraTitleY2 = 36;
        private int _cameraTitleFontSize2 = 32;
        /// <summary>
        /// Starts at 1, meaning no scaling is applied.
        /// </summary>
        private double _scale = 1d;

        /// <summary>
        /// Table of 101 entries whose first argument runs from 0 to 100 and matches each entry's
        /// array position, so an index can be used directly to fetch the entry. Each entry pairs a
        /// Windows time zone ID with a string resource key.
        /// </summary>
        public timeZoneInfoItem[] timeZoneInfos = new timeZoneInfoItem[]
        {
            new timeZoneInfoItem(0, "Dateline Standard Time", "EQP_CTL_TZ_DATELINE"),
            new timeZoneInfoItem(1, "UTC-11", "EQP_CTL_TZ_UTC_11"),
            new timeZoneInfoItem(2, "Hawaiian Standard Time", "EQP_CTL_TZ_HAWAIIAN"),
            new timeZoneInfoItem(3, "Alaskan Standard Time", "EQP_CTL_TZ_ALASKAN"),
            new timeZoneInfoItem(4, "Pacific Standard Time (Mexico)", "EQP_CTL_TZ_PACIFIC_MEXICO"),
            new timeZoneInfoItem(5, "Pacific Standard Time", "EQP_CTL_TZ_PACIFIC"),
            new timeZoneInfoItem(6, "US Mountain Standard Time", "EQP_CTL_TZ_US_MOUNTAIN"),
            new timeZoneInfoItem(7, "Mountain Standard Time (Mexico)", "EQP_CTL_TZ_MOUNTAIN_MEXICO"),
            new timeZoneInfoItem(8, "Mountain Standard Time", "EQP_CTL_TZ_MOUNTAIN"),
            new timeZoneInfoItem(9, "Central America Standard Time", "EQP_CTL_TZ_CENTRAL_AMERICA"),
            new timeZoneInfoItem(10, "Central Standard Time", "EQP_CTL_TZ_CENTRAL"),
            new timeZoneInfoItem(11, "Central Standard Time (Mexico)", "EQP_CTL_TZ_CENTRAL_MEXICO"),
            new timeZoneInfoItem(12, "Canada Central Standard Time", "EQP_CTL_TZ_CANADA_CENTRAL"),
            new timeZoneInfoItem(13, "SA Pacific Standard Time", "EQP_CTL_TZ_SA_PACIFIC"),
            new timeZoneInfoItem(14, "Eastern Standard Time", "EQP_CTL_TZ_EASTERN"),
            new timeZoneInfoItem(15, "US Eastern Standard Time", "EQP_CTL_TZ_US_EASTERN"),
            new timeZoneInfoItem(16, "Venezuela Standard Time", "EQP_CTL_TZ_VENEZUELA"),
            new timeZoneInfoItem(17, "Paraguay Standard Time", "EQP_CTL_TZ_PARAGUAY"),
            new timeZoneInfoItem(18, "Atlantic Standard Time", "EQP_CTL_TZ_ATLANTIC"),
            new timeZoneInfoItem(19, "Central Brazilian Standard Time", "EQP_CTL_TZ_CENTRAL_BRAZILIAN"),
            new timeZoneInfoItem(20, "SA Western Standard Time", "EQP_CTL_TZ_SA_WESTERN"),
            new timeZoneInfoItem(21, "Pacific SA Standard Time", "EQP_CTL_TZ_PACIFIC_SA"),
            new timeZoneInfoItem(22, "Newfoundland Standard Time", "EQP_CTL_TZ_NEWFOUNDLAND"),
            new timeZoneInfoItem(23, "E. South America Standard Time", "EQP_CTL_TZ_E_SOUTH_AMERICA"),
            new timeZoneInfoItem(24, "Argentina Standard Time", "EQP_CTL_TZ_ARGENTINA"),
            new timeZoneInfoItem(25, "SA Eastern Standard Time", "EQP_CTL_TZ_SA_EASTERN"),
            new timeZoneInfoItem(26, "Greenland Standard Time", "EQP_CTL_TZ_GREENLAND"),
            new timeZoneInfoItem(27, "Montevideo Standard Time", "EQP_CTL_TZ_MONTEVIDEO"),
            new timeZoneInfoItem(28, "Bahia Standard Time", "EQP_CTL_TZ_BAHIA"),
            new timeZoneInfoItem(29, "UTC-02", "EQP_CTL_TZ_UTC_02"),
            new timeZoneInfoItem(30, "Mid-Atlantic Standard Time", "EQP_CTL_TZ_MID_ATRANTIC"),
            new timeZoneInfoItem(31, "Azores Standard Time", "EQP_CTL_TZ_AZORES"),
            new timeZoneInfoItem(32, "Cape Verde Standard Time", "EQP_CTL_TZ_CAPE_VERDE"),
            new timeZoneInfoItem(33, "Morocco Standard Time", "EQP_CTL_TZ_MOROCCO"),
            new timeZoneInfoItem(34, "UTC", "EQP_CTL_TZ_UTC"),
            new timeZoneInfoItem(35, "GMT Standard Time", "EQP_CTL_TZ_GMT"),
            new timeZoneInfoItem(36, "Greenwich Standard Time", "EQP_CTL_TZ_GREENWICH"),
            new timeZoneInfoItem(37, "W. Europe Standard Time", "EQP_CTL_TZ_W_EUROPE"),
            new timeZoneInfoItem(38, "Central Europe Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPE"),
            new timeZoneInfoItem(39, "Romance Standard Time", "EQP_CTL_TZ_ROMANCE"),
            new timeZoneInfoItem(40, "Central European Standard Time", "EQP_CTL_TZ_CENTRAL_EUROPEAN"),
            new timeZoneInfoItem(41, "W. Central Africa Standard Time", "EQP_CTL_TZ_W_CENTRAL_AFRICA"),
            new timeZoneInfoItem(42, "Namibia Standard Time", "EQP_CTL_TZ_NAMIBIA"),
            new timeZoneInfoItem(43, "Jordan Standard Time", "EQP_CTL_TZ_JORDAN"),
            new timeZoneInfoItem(44, "GTB Standard Time", "EQP_CTL_TZ_GTB"),
            new timeZoneInfoItem(45, "Middle East Standard Time", "EQP_CTL_TZ_MIDDLE_EAST"),
            new timeZoneInfoItem(46, "Egypt Standard Time", "EQP_CTL_TZ_EGYPT"),
            new timeZoneInfoItem(47, "Syria Standard Time", "EQP_CTL_TZ_SYRIA"),
            new timeZoneInfoItem(48, "E. Europe Standard Time", "EQP_CTL_TZ_E_EUROPE"),
            new timeZoneInfoItem(49, "South Africa Standard Time", "EQP_CTL_TZ_SOUTH_AFRICA"),
            new timeZoneInfoItem(50, "FLE Standard Time", "EQP_CTL_TZ_FLE"),
            new timeZoneInfoItem(51, "Turkey Standard Time", "EQP_CTL_TZ_TURKEY"),
            new timeZoneInfoItem(52, "Israel Standard Time", "EQP_CTL_TZ_ISRAEL"),
            new timeZoneInfoItem(53, "Arabic Standard Time", "EQP_CTL_TZ_ARABIC"),
            new timeZoneInfoItem(54, "Kaliningrad Standard Time", "EQP_CTL_TZ_KALININGRAD"),
            new timeZoneInfoItem(55, "Arab Standard Time", "EQP_CTL_TZ_ARAB"),
            new timeZoneInfoItem(56, "E. Africa Standard Time", "EQP_CTL_TZ_E_AFRICA"),
            new timeZoneInfoItem(57, "Iran Standard Time", "EQP_CTL_TZ_IRAN"),
            new timeZoneInfoItem(58, "Arabian Standard Time", "EQP_CTL_TZ_ARABIAN"),
            new timeZoneInfoItem(59, "Azerbaijan Standard Time", "EQP_CTL_TZ_AZERBAIJAN"),
            new timeZoneInfoItem(60, "Russian Standard Time", "EQP_CTL_TZ_RUSSIAN"),
            new timeZoneInfoItem(61, "Mauritius Standard Time", "EQP_CTL_TZ_MAURITIUS"),
            new timeZoneInfoItem(62, "Georgian Standard Time", "EQP_CTL_TZ_GEORGIAN"),
            new timeZoneInfoItem(63, "Caucasus Standard Time", "EQP_CTL_TZ_CAUCASUS"),
            new timeZoneInfoItem(64, "Afghanistan Standard Time", "EQP_CTL_TZ_AFGHANISTAN"),
            new timeZoneInfoItem(65, "Pakistan Standard Time", "EQP_CTL_TZ_PAKISTAN"),
            new timeZoneInfoItem(66, "West Asia Standard Time", "EQP_CTL_TZ_WEST_ASIA"),
            new timeZoneInfoItem(67, "India Standard Time", "EQP_CTL_TZ_INDIA"),
            new timeZoneInfoItem(68, "Sri Lanka Standard Time", "EQP_CTL_TZ_SRILANKA"),
            new timeZoneInfoItem(69, "Nepal Standard Time", "EQP_CTL_TZ_NEPAL"),
            new timeZoneInfoItem(70, "Central Asia Standard Time", "EQP_CTL_TZ_CENTRAL_ASIA"),
            new timeZoneInfoItem(71, "Bangladesh Standard Time", "EQP_CTL_TZ_BANGLADESH"),
            new timeZoneInfoItem(72, "Ekaterinburg Standard Time", "EQP_CTL_TZ_EKATERINBURG"),
            new timeZoneInfoItem(73, "Myanmar Standard Time", "EQP_CTL_TZ_MYANMAR"),
            new timeZoneInfoItem(74, "SE Asia Standard Time", "EQP_CTL_TZ_SE_ASIA"),
            new timeZoneInfoItem(75, "N. Central Asia Standard Time", "EQP_CTL_TZ_N_CENTRAL_ASIA"),
            new timeZoneInfoItem(76, "China Standard Time", "EQP_CTL_TZ_CHINA"),
            new timeZoneInfoItem(77, "North Asia Standard Time", "EQP_CTL_TZ_NORTH_ASIA"),
            new timeZoneInfoItem(78, "Singapore Standard Time", "EQP_CTL_TZ_SINGAPORE"),
            new timeZoneInfoItem(79, "W. Australia Standard Time", "EQP_CTL_TZ_W_AUSTRALIA"),
            new timeZoneInfoItem(80, "Taipei Standard Time", "EQP_CTL_TZ_TAIPEI"),
            new timeZoneInfoItem(81, "Ulaanbaatar Standard Time", "EQP_CTL_TZ_ULAANBAATAR"),
            new timeZoneInfoItem(82, "North Asia East Standard Time", "EQP_CTL_TZ_NORTH_ASIA_EAST"),
            new timeZoneInfoItem(83, "Tokyo Standard Time", "EQP_CTL_TZ_TOKYO"),
            new timeZoneInfoItem(84, "Korea Standard Time", "EQP_CTL_TZ_KOREA"),
            new timeZoneInfoItem(85, "Cen. Australia Standard Time", "EQP_CTL_TZ_CEN_AUSTRALIA"),
            new timeZoneInfoItem(86, "AUS Central Standard Time", "EQP_CTL_TZ_AUS_CENTRAL"),
            new timeZoneInfoItem(87, "E. Australia Standard Time", "EQP_CTL_TZ_E_AUSTRALIA"),
            new timeZoneInfoItem(88, "AUS Eastern Standard Time", "EQP_CTL_TZ_AUS_EASTERN"),
            new timeZoneInfoItem(89, "West Pacific Standard Time", "EQP_CTL_TZ_WEST_PACIFIC"),
            new timeZoneInfoItem(90, "Tasmania Standard Time", "EQP_CTL_TZ_TASMANIA"),
            new timeZoneInfoItem(91, "Yakutsk Standard Time", "EQP_CTL_TZ_YAKUTSK"),
            new timeZoneInfoItem(92, "Central Pacific Standard Time", "EQP_CTL_TZ_CENTRAL_PACIFIC"),
            new timeZoneInfoItem(93, "Vladivostok Standard Time", "EQP_CTL_TZ_VLADIVOSTOK"),
            new timeZoneInfoItem(94, "New Zealand Standard Time", "EQP_CTL_TZ_NEW_ZEALAND"),
            new timeZoneInfoItem(95, "UTC+12", "EQP_CTL_TZ_UTC_12"),
            new timeZoneInfoItem(96, "Fiji Standard Time", "EQP_CTL_TZ_FIJI"),
            new timeZoneInfoItem(97, "Magadan Standard Time", "EQP_CTL_TZ_MAGADAN"),
            new timeZoneInfoItem(98, "Kamchatka Standard Time", "EQP_CTL_TZ_KAMCHATKA"),
            new timeZoneInfoItem(99, "Tonga Standard Time", "EQP_CTL_TZ_TONGA"),
            new timeZoneInfoItem(100, "Samoa Standard Time", "EQP_CTL_TZ_SAMOA")
        };

        /// <summary>
        /// Constructor;
        /// </summary>       
        public ImageAreaUC()
        {
            // Mainから参照・呼出が発生するのでTraceLogに記録
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ImageAreaUC()");

            // Created before InitializeComponent, so it already exists when designer-generated
            // code or the event handlers it wires first run.
            _screenComponent = new ScreenComponent(_maxScreenNumber);

            // Builds the child controls. The timer, the AreaMode setter and tmrInfoBarRenew below
            // all need these controls to exist first.
            InitializeComponent();

            // This timer delays single-click handling. Its Tick runs OnClick_Timer, which performs
            // the deferred work that Area_Click only records.
            _clickTimer = new System.Windows.Forms.Timer();
            _clickTimer.Tick += new System.EventHandler(this.OnClick_Timer);

            // Assigns the field's own value back through the AreaMode property so the setter runs
            // once now that the controls exist.
            AreaMode = _areaMode;

            ////情報エリアの描画リフレッシ周期
            tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            // Initial playback time is the moment of construction.
            _playBackTime = new AsDateTime(DateTime.Now);
            if (CheckXMLIntDataExist("CamTitle1PosX"))
            {
                _cameraTitleX1 = ConstantManager.Instance.GetAsInt("CamTitle1PosX");
                if (CheckXMLIntDataExist("CamTitle1PosY"))
                {
                    _cameraTitleY1 = ConstantManager.Instance.GetAsInt("CamTitle1PosY");
                    _cameraTitleLine1Active = true;
                }
            }

            // Same X-then-Y rule for the second title line. Without CamTitle2PosY, _cameraTitleY2
            // keeps its default of 36.
            if (CheckXMLIntDataExist("CamTitle2PosX"))
            {
                _cameraTitleX2 = ConstantManager.Instance.GetAsInt("CamTitle2PosX");
                if (CheckXMLIntDataExist("CamTitle2PosY"))
                {
                    _cameraTitleY2 = ConstantManager.Instance.GetAsInt("CamTitle2PosY");
                    _cameraTitleLine2Active = true;
                }
            }
            // Y座標が指定されていれば、任意設定と判断する
            if (_cameraTitleLine1Active || _cameraTitleLine2Active)
            {
                // One active line is enough to switch the whole title layout to the configured
                // positions.
                _cameraTitleArbitrarySetup = true;
            }

            // Font sizes are independent of the position settings. Each one replaces its default
            // of 32 and sets its own active flag only when the key exists.
            if (CheckXMLIntDataExist("CamTitle1FontSize"))
            {
                _cameraTitleFontSize1 = ConstantManager.Instance.GetAsInt("CamTitle1FontSize");
                _cameraTitleFontSize1Active = true;
            }

            if (CheckXMLIntDataExist("CamTitle2FontSize"))
            {
                _cameraTitleFontSize2 = ConstantManager.Instance.GetAsInt("CamTitle2FontSize");
                _cameraTitleFontSize2Active = true;
            }

            // Priority order: an explicit SelectFrameDisp setting wins; if it is absent, Lineup
            // 290 gives 0 and every other lineup gives 1.
            if (CheckXMLIntDataExist("SelectFrameDisp"))
            {
                _selectFrameDisp = ConstantManager.Instance.GetAsInt("SelectFrameDisp");
            }
            else if ((int)ConstantManager.Lineup == 290)
            {
                _selectFrameDisp = 0;
            }
            else
            {
                _selectFrameDisp = 1;
            }
            // Subscribes the five audio handlers, so voice level, noise reduction, mic volume and
            // both extraction-audio changes raised by ExtractionAudioManager reach this control.
            ExtractionAudioManager.ChangedVoiceLevel += new ExtractionAudioManager.ChangedVoiceLevelDelegate(ChangedVoiceClear);
            ExtractionAudioManager.ChangeNoiseReduction += new ExtractionAudioManager.ChangeNoiseReductionDelegate(ChangedNoiseReduction);
            ExtractionAudioManager.ChangeMicVolume += new ExtractionAudioManager.ChangeMicVolumeDelegate(ChangedMicVolume);
            ExtractionAudioManager.ChangeExtractionAudio1 += new ExtractionAudioManager.ChangeExtractionAudio1Delegate(ChangeExtractionAudio1);
            ExtractionAudioManager.ChangeExtractionAudio2 += new ExtractionAudioManager.ChangeExtractionAudio2Delegate(ChangeExtractionAudio2);

            // 音声自動設定時のしきい値
            // 4窓
            int AUTO_THRESHOLD_4STREAM_1 = 1;
            int AUTO_THRESHOLD_4STREAM_2 = 4;
            int AUTO_THRESHOLD_4STREAM_3 = 6;
            int AUTO_THRESHOLD_4STREAM_4 = 36;
            // 2窓
            int AUTO_THRESHOLD_2STREAM_1 = 1;
            int AUTO_THRESHOLD_2STREAM_2 = 4;

            // しきい値設定
            GetAutoThreshold(ref AUTO_THRESHOLD_4STREAM_1, ref AUTO_THRESHOLD_4STREAM_2, ref AUTO_THRESHOLD_4STREAM_3, ref AUTO_THRESHOLD_4STREAM_4, ref AUTO_THRESHOLD_2STREAM_1, ref AUTO_THRESHOLD_2STREAM_2);
            // The locals above shadow the readonly fields of the same names, so this. is required
            // to write the fields. Readonly fields can be assigned only in a constructor, which is
            // why the thresholds are loaded here and not later.
            this.AUTO_THRESHOLD_4STREAM_1 = AUTO_THRESHOLD_4STREAM_1;
            this.AUTO_THRESHOLD_4STREAM_2 = AUTO_THRESHOLD_4STREAM_2;
            this.AUTO_THRESHOLD_4STREAM_3 = AUTO_THRESHOLD_4STREAM_3;
            this.AUTO_THRESHOLD_4STREAM_4 = AUTO_THRESHOLD_4STREAM_4;
            this.AUTO_THRESHOLD_2STREAM_1 = AUTO_THRESHOLD_2STREAM_1;
            this.AUTO_THRESHOLD_2STREAM_2 = AUTO_THRESHOLD_2STREAM_2;

            // Resets the stream type through its property after the settings above are in place.
            PlayStreamType = 0;
        }

        /// <summary>
        ///  AreaUCリサイズイベント.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageAreaUC_Resize(object sender, System.EventArgs e)
        {
            // Mainから参照・呼出が発生するのでTraceLogに記録
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "★★★ImageAreaUC_Resize()");

            // Recomputes area sizes and positions before resizing the areas, so ReSizeArea works
            // from the new geometry.
            CalculateAreaSizeAndPosition();
            ReSizeArea();

            // Refresh invalidates the control and repaints it at once, instead of waiting for the
            // next paint message.
            this.Refresh();
        }

        /// <summary>
        /// Channelイベンロードト.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageAreaUC_Load(object sender, System.EventArgs e)
        {
            // Mainから参照・呼出が発生するのでTraceLogに記録
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "ImageAreaUC_Load()");

            // ChangesAreaMode runs on Load only when _liveIndex is exactly 10. For any other
            // value, including the initial -1, Load does nothing beyond logging.
            if (_liveIndex == 10)
            {
                ChangesAreaMode();
            }
        }

        /// <summary>
        ///  動画エリアをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_Click(object sender, System.EventArgs e)
        {
            // Mainから参照・呼出が発生するのでTraceLogに記録
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "★★★Area_Click()");

            //ライブ監視Mainでダブルクリックを利用するため、第1クリック情報を保持しておいて、当該エリアのみ拾得した場合のみ、クリック処理を行う
            _clickSender = sender;
            // Only records the click. The selection change, events and pan-tilt work happen later
            // in OnClick_Timer, which reads these fields and then clears them.
            _clickE = e;
        }

        /// <summary>
        ///  クリック判定タイマー満了時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClick_Timer(object sender, System.EventArgs e)
        {
            // Runs when the click-decision timer expires.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "★★★OnClick_Timer()");

            // The timer is stopped first so one click is processed only once.
            _clickTimer.Stop();
            // Opens a mutex that must already exist under ON_CLICK_TIMER_MUTEX_NAME; OpenExisting
            // throws if it does not. Waiting on it serializes this click processing with any other
            // holder of the same named mutex.
            System.Threading.Mutex clickMutex = System.Threading.Mutex.OpenExisting(ON_CLICK_TIMER_MUTEX_NAME);
            clickMutex.WaitOne();
            try
            {
                // Selection handling runs before pan-tilt handling because Area_Click_ForTimer
                // sets _panTiltClick, which depends on whether the click moved the selection.
                Area_Click_ForTimer(_clickSender, _clickE);
                Area_PanTiltClick_ForTimer(_clickSender, _mouseClickE);
                // Clearing all three stored values means a later timer tick cannot replay this
                // click.
                _clickSender = null;
                _clickE = null;
                _mouseClickE = null;
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "★★★OnClick_Timer() Exception : " + ex.ToString());
            }
            // Released after the try/catch, so an exception thrown by either click handler is
            // logged and the mutex is still released.
            clickMutex.ReleaseMutex();
        }

        /// <summary>
        ///  動画エリアをクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_Click_ForTimer(object sender, System.EventArgs e)
        {
            // Mainから参照・呼出が発生するのでTraceLogに記録
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "★★★Area_Click_ForTimer()");

            // 選択枠が表示されていなく、他モード(ライブ監視以外)でクリックされた場合はリセット
            int tmpPosition = _selectPositon;
            // tmpPosition is the selection before the click and tmpNewPosition the clicked area;
            // comparing them decides whether the selection moved.
            int tmpNewPosition = _selectPositon;
            // For SINGLE and QUAD app types, a hidden selection frame outside sequence mode forces
            // the reset. For other app types the reset also requires GetLiveMonitorOperation to
            // return false.
            if (_monitor == AsLogicMain.AppType.SINGLE || _monitor == AsLogicMain.AppType.QUAD)
            {
                if (_selectFrame == false && _sequence == false)
                {
                    // Setting -1 makes any click count as a change. With the selection at 2 and
                    // area 2 clicked, -1 differs from 2, so SelectAreaChanging and
                    // SelectAreaChanged are still raised and no standby is sent for the old area.
                    tmpPosition = -1;
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "Area_Click() 別プロセスから選択枠移動");
                }
            }
            else if (_selectFrame == false && _sequence == false && GetLiveMonitorOperation() == false)
            {
                tmpPosition = -1;
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "Area_Click() ライブモニター制御無し");
            }

            // The sender is told apart by the suffix of its type name. Any sender that matches
            // none of the four suffixes is read as a Control. A Tag that is not a boxed int
            // throws InvalidCastException, which OnClick_Timer catches
            // and logs.
            if (sender.GetType().ToString().EndsWith(CTRNAME_PANEL))
            {
                // The area number is read from the Tag of whichever control was clicked, so every
                // clickable child must carry its area index as a boxed int.
                tmpNewPosition = (int)((Panel)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_INFO))
            {
                tmpNewPosition = (int)((ImageInformationBar)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_EVVIDEO))
            {
                tmpNewPosition = (int)((UserControl)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_VIVIDEO))
            {
                tmpNewPosition = (int)((UserControl)sender).Tag;
            }
            else
            {
                // Mono hosts no ActiveX: the video control stands in as a plain Control.
                tmpNewPosition = (int)((Control)sender).Tag;
            }

            // Worked example: selection at 2, click on the panel with Tag 5. The values differ, so
            // SelectAreaChanging is raised before _selectPositon becomes 5, letting handlers see
            // the old selection.
            if (tmpPosition != tmpNewPosition)
            {
                if (SelectAreaChanging != null)
                {
                    SelectAreaChanging(this, null);
                }
                _selectPositon = tmpNewPosition;

                //ライブ監視モードの変更
                FishEyeReceiveModeType fmType;
                FishEyeDecodeModeType dmType;
                // Fisheye crop number follows the new area: it is 1 only for FISHEYE receive mode
                // with decode mode FishEyeCrop1 or FishEyeCrop4, and 0 in every other case.
                GetFishEyeMode(_selectPositon, out fmType, out dmType);
                if (fmType == FishEyeReceiveModeType.FISHEYE)
                {
                    if (dmType == FishEyeDecodeModeType.FishEyeCrop1 || dmType == FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        _fishEyeCropNumber = 1;
                    }
                    else
                    {
                        _fishEyeCropNumber = 0;
                    }
                }
                else
                {
                    _fishEyeCropNumber = 0;
                }
            }

            // SelectFrame制御無し:Audio固定
            SetAudioArea();

            // AreaClick is raised after the selection and audio area are updated, so its handlers
            // see the new _selectPositon.
            if (this.AreaClick != null)
            {
                // Both flags are cleared before the event, so handlers run as a normal, non-forced
                // click with redraw of a moving selection frame not suppressed.
                _isForcedClickFunc = false;
                //ライブ監視で選択枠移動中は描画を抑止する(再描画紐付け有りの対策)
                _selectFrameMoveProcessing = false;

                AreaClick(sender, e);
            }

            // The previous area gets standby mode 0 on every click, even when the same area is
            // clicked again, but not when tmpPosition was reset to -1.
            if (tmpPosition >= 0)
            {
                Asr500PanTiltStandby(tmpPosition, 0);
            }

            // Continuing the example (2 to 5): SelectAreaChanged is raised, area 5 gets standby
            // mode 1 and _panTiltClick becomes false. Clicking area 2 again skips this branch and
            // sets _panTiltClick to true instead.
            if (tmpPosition != _selectPositon)
            {
                if (SelectAreaChanged != null)
                {
                    SelectAreaChanged(this, null);
                }
                if (_selectPositon >= 0)
                {
                    Asr500PanTiltStandby(_selectPositon, 1);
                }
                _panTiltClick = false;
            }
            else
            {
                _panTiltClick = true;
            }
        }

        /// <summary>
        /// Double-click work is queued to the UI thread and this handler returns at once. The
        /// sender and arguments are passed on unchanged to Area_DoubleClickDelay.
        /// </summary>
        private void Area_DoubleClick(object sender, System.EventArgs e)
        {
            // Invoke経由で、ワーカーキューに処理を数珠つなぎ(BeginInvokeの扱いは検討・予備だが)
            // Invokeじゃ、結果返すまで待つので、数珠つなぎでIR5（Form内イベント用のスレッド）を待たせて、不安定にする…意味ない
            BeginInvoke(new AreaDoubleClickDelegate(Area_DoubleClickDelay), sender, e);
        }
    }
}
