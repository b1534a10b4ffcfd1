/*
 * Holds the state of a WinForms video display area made of several cells: area mode, selected
 * cell, play state, stored playback time and info-bar visibility. Most properties only log a trace
 * entry and pass a field through. A few setters also do work: changing the area mode first saves
 * the replay time and then calls ChangesAreaMode, and changing the selection raises
 * SelectAreaChanging and SelectAreaChanged around pan-tilt standby calls. Reading SelectAreaTime
 * picks the selected cell's video control; in live mode it goes through the Live command. It then
 * turns the frame time into an equipment-local time using the time zone held in the equipment
 * database.
 */
using System;
using ASM970.Lib.VIApi;
using ASM970.Lib.EvApi;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using ASM970.control.GUI.FMPanel.FaceMatching.Pages;
using Lib_FaceTracking;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using FromMain = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        private const string CATEGORY_TYPE_CONTROL = "control";
        private const int SELECTLINE_WIDTH = 2;
        private const int OUTLINE_WIDTH = 2;
        private const int CELL_INTERVAL_X = 2;
        private const int CELL_INTERVAL_Y = 2;
        private const int ADJUSTMENT_AREABLANK_TOP = 0;
        private const int ADJUSTMENT_AREABLANK_LEFT = 0;
        private const int ADJUSTMENT_AREABLANK_RIGHT = 0;
        private const int ADJUSTMENT_AREABLANK_BOTTOM = 0;
        private const int SELECT_FLAME_POINT_X = 2;
        private const int SELECT_FLAME_POINT_Y = 2;
        private const int SELECT_FLAME_POINT_WIDTH = 4;
        private const int SELECT_FLAME_POINT_HEIGHT = 4;
        private const int ADJUSTMENT_IMAGEUNDER = 0;
        private const int INFOBAR_RENEWCOUNT = 500;
        private const uint COLOR_SELECTLINE = 0xFFFE9B00;
        private const uint COLOR_OUTLINE = 0xFF5F5F5F;
        private const uint COLOR_PANEL_BACK = 0xFF000000;
        private const uint COLOR_INFOBAR_BACK = 0xFF000000;
        private const uint COLOR_INFOBAR_FONT_SELECT = 0xFFFFD985;
        private const uint COLOR_INFOBAR_FONT_NORMAL = 0xFFFFFFFF;
        private const uint COLOR_CAMERATEXT_FONT = 0x00FFFFFF;
        private const uint COLOR_CAMERATEXT_FONT_BORDER = 0x00000000;
        private const uint COLOR_ALARMLINE = 0xFFFF0000;
        private const int COLOR_ALARMLINE_ACTIVEX = 3;
        /// <summary>
        /// These names are compared with Control.Name in the ImageInformation setter. An info bar
        /// is found only as a direct child of this control or one level down inside a control named
        /// CTRNAME_PANEL. Deeper nesting is not searched.
        /// </summary>
        private const string CTRNAME_PANEL = "Panel";
        private const string CTRNAME_INFO = "ImageInformationBar";
        private const string CTRNAME_VIDEO = "video";
        private const string CTRNAME_EVVIDEO = "EvVideo";
        private const string CTRNAME_VIVIDEO = "VIVideo";
        /// <summary>
        /// Key passed to CommandManager.QueryCommand in SelectAreaTime. The returned command is
        /// cast to ILive and used to make a live handle the current monitor.
        /// </summary>
        private const string COMMANDNAME_LIVE = "Live";
        private const string COMMANDNAME_PLAY = "Play";
        private const string COMMANDNAME_STATUS = "Status";
        private const string COMMANDNAME_SDSTATUS = "SDStatus";
        private const string COMMANDNAME_CAMERAFOCUS = "CameraFocus";
        private const string COMMANDNAME_CAMERAZOOM = "CameraZoom";
        private const string COMMANDNAME_CAMERAAUTOPAN = "CameraAutoPan";
        private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";
        private const string COMMANDNAME_CAMERAIRIS = "CameraIris";
        private const string COMMANDNAME_CAMERAPRESET = "CameraSet";
        private const string COMMANDNAME_CAMERAPREENTRY = "CameraEntry";
        private const string COMMANDNAME_CAMERAPREDELETE = "CameraDelete";
        private const string COMMANDNAME_CAMERAAUX = "CameraAux";
        private const string COMMANDNAME_TEXT = "Text";
        private const string COMMANDNAME_RECORD = "Record";
        private const string COMMANDNAME_ALARMRESET = "AlarmReset";
        private const string COMMANDNAME_ERRRESET = "ErrorReset";
        private const string COMMANDNAME_MANUALALARM = "ManualAlarm";
        private const string COMMANDNAME_IMAGE = "Print";
        private const string COMMANDNAME_SDBACKUP = "SdBackup";
        private const string COMMANDNAME_ = "XXXX";
        private const string COMMANDNAME_AUDIO = "Audio";
        private const string COMMANDNAME_CAMERAAUTOBACKFOCUS = "CameraAutoBackFocus";
        private const string COMMANDNAME_CAMERASUPERDYNAMIC = "CameraSuperDynamic";
        private const string COMMANDNAME_CAMERACOMPENSATION = "CameraCompensation";
        private const string COMMANDNAME_CAMERAPRIVACYMODE = "CameraPrivacyMode";
        private const string COMMANDNAME_SDPLAY = "SDPlay";
        private const string COMMANDNAME_SDRECORDING = "CameraSDRecording";
        private const string COMMANDNAME_WIPER = "CameraWiper";
        private const string COMMANDNAME_CAMERADIRECTCTRL = "CameraDirectCtrl";
        /// <summary>
        /// Queried through PermissionController in getEquipmentModelInfo. The equipment database is
        /// read only when this query comes back with Normal status.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const double PANTILT_MOVEUNIT = 0.1;
        private const bool ISAUDIOSUPPORTED = false;
        private const int muteLevelOff = 0;
        private const int muteLevelOn = 1;
        private const int avmdFrameOff = 0;
        private const int avmdtraceLineOff = 0;
        /// <summary>
        /// Paired minimum, maximum and default values. Each default lies inside its own range; for
        /// example, the face track duration default of 5000 sits between 1000 and 15000.
        /// </summary>
        private const int MIN_SELECT_FRAME_NUMBER = 0;
        private const int MAX_SELECT_FRAME_NUMBER = 7;
        private const int DEFAULT_SELECT_FRAME_NUMBER = 7;
        private const int MIN_FACE_TRACK_INTERVAL = 200;
        private const int MAX_FACE_TRACK_INTERVAL = 1000;
        private const int DEFAULT_FACE_TRACK_INTERVAL = 200;
        private const int MIN_FACE_TRACK_DURATION = 1000;
        private const int MAX_FACE_TRACK_DURATION = 15000;
        private const int DEFAULT_FACE_TRACK_DURATION = 5000;
        private const float MIN_FACE_IMAGE_THRESHOLD = 0f;
        private const float MAX_FACE_IMAGE_THRESHOLD = 3f;
        private const float DEFAULT_FACE_IMAGE_THRESHOLD = 0f;
        private const int MIN_TIMER_INTERVAL = 10;
        private const int MCT_MAX_DETECT_NUM = 256;
        private const int AUDIO_STATUS_INTERVAL = 1000;
        private const int SD_REC_ON_STATE_FLAG = 14;
        private const int SD_REC_HEADER_INFO_ERROR = 65535;
        private const int SD_REC_OTHER_ERROR = 65533;
        private readonly double FISHEYE_WPANORAMA_START_ANGLE_MIN;
        /// <summary>
        /// Written by the AreaMode setter just before ChangesAreaMode is called.
        /// </summary>
        private ImageAreaUC.AreaModeType _areaMode;
        private bool _selectFrameMove;
        private bool _selectFrameMoveProcessing;
        /// <summary>
        /// Index into _area used by SelectAreaInfo and SelectAreaTime. In the code shown it is
        /// changed through the SelectPositon setter, which raises events around the change.
        /// </summary>
        private int _selectPositon;
        private bool _imageInformation;
        /// <summary>
        /// Play and PlaySD make the AreaMode setter save the replay time, and Live makes
        /// SelectAreaTime go through the Live command.
        /// </summary>
        private ImageAreaUC.PlayStateType _playState;
        private bool _playContinueState;
        private ImageAreaUC.AreaPositionType _areaPosition;
        /// <summary>
        /// Fallback returned by Playtime when no replay time can be read. The setters shown here
        /// never assign null to it.
        /// </summary>
        private AsDateTime _playBackTime;
        private bool _alarmMode;
        private AsDateFormat _dateFormat;
        private bool _timeNotation;
        private bool _panTiltClick;
        private AsLogicMain.AppType _monitor;
        private bool _sequence;
        private bool _cameraTextVisible;
        private ImageAreaUC.CameraTextPositionType _cameraTextPosition;
        private int _avmdFrameValid;
        private int _traceLineValid;
        private int _avmdAreaMode;
        private int _traceLineTime;
        private int _avmdFrameConfigIdCategory;
        private int _avmdFrameColorBefore;
        private int _avmdFrameColorAfter;
        private int _avmdFrameSize;
        private int _avmdTraceLineColor;
        private int _avmdTraceLineSize;
        private int _evModeValid;
        private int _evModeScreenNumber;
        private int _faceFrameValid;
        private int _volume;
        private int _mute;
        private int _audioAreaStop;
        private int _imageDisplayMethod;
        private int _smoothFastPlayModeReg;
        private int _smoothFastPlaySkipModeReg;
        private int _dotBydot;
        private int _smoothView;
        private int _halfTone;
        private int _fishEyeDecodeModeReg;
        private int _fishEyeDecodeBlackEnable;
        private int _fishEyeCropNumber;
        private double _zoom;
        private bool _isFishEyeCropSavable;
        private int _ProcNo;
        private SharedMemoryName _shareMemName;
        private System.Threading.Mutex _shareMemMutex;
        private int _markerModeArea;
        private int _markerSize1;
        private int _markerSize4;
        private int _markerSize6;
        private int _markerSize9;
        private int _markerSize16;
        private int _markerOffAreaNo;
        private int _faceSelectFrameNumber;
        private int _faceTrackInterval;
        private int _faceTrackDuration;
        private float _faceImageThreshold;
        private CMultiCameraTrackingAsm _multiCameraTracking;
        private Collection<DetectResultAsm> _colDetectResult;
        private Collection<int> _colShapeNumber;
        private Collection<DetectResultAsm> _colTrackResult;
        private System.Windows.Forms.Timer _timerFaceTrack;
        private FaceDetectWindow _faceDetectWindow;
        private Stopwatch _stopWatch;
        private bool _faceDetectStartFlg;
        private bool _faceDetectMsgBoxShowFlg;
        private int _LiveMonitorIdx;
        private System.Windows.Forms.Timer _timerVisibilityEnhancement;
        private System.Windows.Forms.Timer _draw4PtzFrameTimer;
        private EnhancementInfo _enhancementInfo;
        private bool _enhancementMode;
        private System.Drawing.Point _startPos;
        private System.Drawing.Point _endPos;
        private bool _maskMode;
        private bool _textDisp;
        private string _enhancementText;
        private string _enhancementFont;
        private int _camPlayStatus;
        private int _camPlaySpeed;
        private Dictionary<int, int> lastAudioCameraChannelState;
        private int _fullrange;
        private int _drawmode;
        private int _particularPersonMenuSelect;
        private int _grpID;
        private int _fishEyeDecodeEnable;
        private int _useDisplaySize;
        private bool _pcMorCheckFlag;
        private System.Windows.Forms.Timer _clickTimer;
        private object _clickSender;
        private System.EventArgs _clickE;
        private System.Windows.Forms.MouseEventArgs _mouseClickE;
        private static int _maxScreenNumber;
        private ScreenComponent _screenComponent;
        private bool _distortionCorrectionMonitorEnable;
        private bool _isForcedClickFunc;
        private int _cameraTitleX1;
        private int _cameraTitleY1;
        private int _cameraTitleX2;
        private bool _cameraTitleArbitrarySetup;
        private bool _cameraTitleLine1Active;
        private bool _cameraTitleLine2Active;
        private bool _cameraTitleFontSize1Active;
        private bool _cameraTitleFontSize2Active;
        private ImageAreaUC.BlackImageDelegate threadBlackImageDelegate;
        public const string ON_CLICK_TIMER_MUTEX_NAME = "OnClickTimerMutex";
        private IContainer components;
        /// <summary>
        /// Enabled exactly while ImageInformation is true, because the ImageInformation setter
        /// copies the flag into Enabled.
        /// </summary>
        private System.Windows.Forms.Timer tmrInfoBarRenew;
        private System.Windows.Forms.Timer tmrMarkerOff;
        private System.Windows.Forms.Timer tmrFishEyePTZ;

        /// <summary>
        /// P/Invoke declarations for the user32 FindWindow and SendMessage functions, which look up
        /// a top-level window by class or title and send it a window message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
        private static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// クリックイベント
        /// </summary>
        public event System.EventHandler AreaClick;

        /// <summary>
        /// ダブルクリックイベント
        /// </summary>
        public event System.EventHandler AreaDoubleClick;

        /// <summary>
        /// 表示エリア変更
        /// </summary>
        public event FromMain.ImageAreaUC.NumberOfAreaChange AreaModeChange;

        /// <summary>
        /// 選択エリア選択開始
        /// </summary>
        public event System.EventHandler SelectAreaChanging;

        /// <summary>
        /// 選択エリア選択終了
        /// </summary>
        public event System.EventHandler SelectAreaChanged;

        /// <summary>
        /// PTZ用イベント
        /// </summary>
        public event Lorvolin.Bus.Asx.Logic.Equipments.ImageClickEventHandler AreaPanTiltClick;

        /// <summary>
        /// ドラッグ時のズーム用イベント
        /// </summary>
        public event AreaDragAndZoomDelegate AreaDragAndZoom;

        /// <summary>
        /// マウスが押されて、PTZ操作中に離された時に発生するイベント
        /// </summary>
        public event FixedAreaDragAndZoomDelegate FixedAreaDragAndZoom;

    #region プロパティ
        /// <summary>
        /// 表示エリアモード
        /// </summary>
        [DefaultValue(ImageAreaUC.AreaModeType.OneMode)]
        public ImageAreaUC.AreaModeType AreaMode
        {
            get
            {
                // Most accessors in this class write a Trace entry on every get and set, so
                // polling these properties often adds to the log.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaMode get");
                return _areaMode;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaMode set");
                // During normal or SD playback, the current replay position is saved before the
                // mode changes. A null result from AcquiresReplayTime leaves the previously stored
                // time in place.
                if (((_playState == ImageAreaUC.PlayStateType.Play)) || (_playState == ImageAreaUC.PlayStateType.PlaySD))
                {
                    AsDateTime playback = this.AcquiresReplayTime();
                    if (null != playback)
                    {
                        _playBackTime = playback;
                    }
                }
                // Assigned before ChangesAreaMode is called, so anything that method reads from
                // _areaMode already has the new value.
                _areaMode = value;
                ChangesAreaMode();
            }
        }

        /// <summary>
        /// 表示エリア数(オリジナル)
        /// </summary>
        public int ParentImageCount
        {
            // Unlike most properties here, ParentImageCount and the live-monitor properties below
            // write no trace log and do no validation.
            get
            {
                return _parentimageCount;
            }
            set
            {
                _parentimageCount = value;
            }
        }

        private int _liveMonitorCount;
        private int _liveMonitorAreaCount;
        /// <summary>
        /// 多分割中のモニタ数
        /// </summary>
        public int LiveMonitorCount
        {
            get
            {
                return (this._liveMonitorCount);
            }
            set
            {
                this._liveMonitorCount = value;
            }
        }

        /// <summary>
        /// The getter hands out the same dictionary instance, so callers that change it change the
        /// state held here. The setter replaces the reference without copying.
        /// </summary>
        private Dictionary<int, List<int>> _liveMonitorAreaModeDic;
        /// <summary>
        /// 多分割中のエリア数
        /// </summary>
        public int LiveMonitorAreaCount
        {
            get
            {
                return (this._liveMonitorAreaCount);
            }
            set
            {
                this._liveMonitorAreaCount = value;
            }
        }

        /// <summary>
        /// モニタのエリア分割Dictionary
        /// </summary>
        public Dictionary<int, List<int>> LiveMonitorAreaModeDic
        {
            get
            {
                return (this._liveMonitorAreaModeDic);
            }
            set
            {
                this._liveMonitorAreaModeDic = value;
            }
        }

        /// <summary>
        /// 選択枠表示状態
        /// </summary>
        [DefaultValue(true)]
        public bool SelectFrame
        {
            // Only logs and passes _selectFrame through; this setter triggers no repaint.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectFrame get");
                return _selectFrame;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectFrame set");
                _selectFrame = value;
            }
        }

        /// <summary>
        /// 選択枠表示状態
        /// </summary>
        [DefaultValue(true)]
        public bool SelectFrame_NoRefresh
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectFrame get");
                return _selectFrame;
            }

            // Uses the same backing field and the same trace text as SelectFrame, so in the code
            // shown the two properties behave the same.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectFrame set");
                _selectFrame = value;
            }
        }

        /// <summary>
        /// 外部枠表示状態
        /// </summary>
        [DefaultValue(true)]
        public bool OutFrame
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "OutFrame get");
                return _outFrame;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "OutFrame set");
                _outFrame = value;
            }
        }


        /// <summary>
        /// 選択エリアの設定と取得
        /// </summary>
        [DefaultValue(0)]
        public int SelectPositon
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectPositon get");

                return _selectPositon;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectPositon set");

                // Assigning the current value does nothing: no events fire and no standby call is
                // made.
                if (_selectPositon != value)
                {
                    // 選択エリア変更開始
                    if (null != SelectAreaChanging)
                    {
                        // Raised while _selectPositon still holds the old index, so handlers can
                        // read the outgoing selection. Handlers receive null rather than
                        // EventArgs.Empty as the event argument and must not dereference it.
                        SelectAreaChanging(this, null);
                    }

                    //待機モードの設定
                    Asr500PanTiltStandby(_selectPositon, 0);


                    // The order is fixed: standby (argument 0) is applied to the old cell before
                    // the index moves. Standby is released (argument 1) for the new cell only
                    // after SelectAreaChanged has fired.
                    _selectPositon = value;

                    // 選択エリア変更終了
                    if (null != SelectAreaChanged)
                    {
                        // Fires after the new index is stored, so a handler that reads
                        // SelectPositon gets the new cell. The event argument is again null.
                        SelectAreaChanged(this, null);
                    }

                    //待機モードの解除
                    Asr500PanTiltStandby(_selectPositon, 1);
                }
            }
        }

        /// <summary>
        /// ライブ, 再生, 周辺モニタ 表示に必要なImage情報取得、設定
        /// </summary>
        public AreaInfo[] AreaImageData
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaImageData get");
                // Returns the internal array itself, so changes made to its elements are seen by
                // SelectAreaInfo. The setter replaces the array without checking its length
                // against ImageCount.
                return _area;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaImageData set");
                _area = value;
            }
        }

        /// <summary>
        /// 表示エリア数
        /// </summary>
        [DefaultValue(1)]
        public int ImageCount
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageCount get");
                return _imageCount;
            }
        }

        /// <summary>
        /// カメラ情報表示・非表示の設定
        /// </summary>
        [DefaultValue(false)]
        public bool ImageInformation
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageInformation get");
                return _imageInformation;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageInformation set");
                // Stored first, because the timer and the visibility loop below read the field
                // rather than value.
                _imageInformation = value;

                // タイマー制御
                tmrInfoBarRenew.Enabled = _imageInformation;

                // Each matching control, whether a direct child or inside the Panel, takes the new
                // visibility. Other controls are left untouched.
                foreach (System.Windows.Forms.Control control in this.Controls)
                {
                    if (control.Name.Equals(CTRNAME_INFO))
                    {
                        control.Visible = _imageInformation;
                    }
                    if (control.Name.Equals(CTRNAME_PANEL))
                    {
                        foreach (System.Windows.Forms.Control panelCtrl in control.Controls)
                        {
                            if (panelCtrl.Name.Equals(CTRNAME_INFO))
                            {
                                panelCtrl.Visible = _imageInformation;
                            }
                        }
                    }
                }

                // カメラ情報再表示
                UpdatesInfoBar();
                // 表示エリアの再描画
                ReSizeArea();

                // After the resize, extraction audio mode is switched on again whenever the icon
                // check reports that mode is active.
                if (CheckExtractionAudioIconMode() == true)
                {
                    SetExtractionAudioMode(true);
                }

                //カメラ情報表示の初期表示時に、リサイズしてエリア作成する。
                IVideoActiveX iVideoActiveX;
                // Cropping areas are created only when the selected cell allows cropping, supplies
                // a non-null video control, and the database reports a cropping type. The ref
                // argument category starts at 0 and is overwritten by that lookup.
                if (CheckCroppingAreaEnable(_selectPositon, out iVideoActiveX))
                {
                    if (null != iVideoActiveX)
                    {
                        int category = 0;
                        if (Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.JudgeAndGetCroppingType(iVideoActiveX.CameraId, ref category))
                        {
                            CroppingAreaCreate(category);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 選択中エリアのカメラ情報取得
        /// </summary>
        public ImageInfo SelectAreaInfo
        {
            get
            {
                // Builds a new ImageInfo field by field from _area[_selectPositon]. Only the
                // listed fields are copied, and isLive is forced to false whatever the source
                // holds. _selectPositon must be a valid index into a non-null _area, otherwise the
                // array access throws.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectAreaInfo get");
                // エリア情報の初期化
                ImageInfo imageInfo = new ImageInfo();

                // 情報取得
                imageInfo.cameraCH = _area[_selectPositon].imageInfo.cameraCH;
                imageInfo.cameraID = _area[_selectPositon].imageInfo.cameraID;
                imageInfo.cameraName = _area[_selectPositon].imageInfo.cameraName;
                imageInfo.equipmentID = _area[_selectPositon].imageInfo.equipmentID;
                imageInfo.equipmentName = _area[_selectPositon].imageInfo.equipmentName;
                imageInfo.equipmentType = _area[_selectPositon].imageInfo.equipmentType;
                imageInfo.type = _area[_selectPositon].imageInfo.type;
                imageInfo.iconType = _area[_selectPositon].imageInfo.iconType;
                imageInfo.additionImageInfo.alarmMessage = _area[_selectPositon].imageInfo.additionImageInfo.alarmMessage;
                imageInfo.getTarget = _area[_selectPositon].imageInfo.getTarget;
                imageInfo.streamType = _area[_selectPositon].imageInfo.streamType;
                imageInfo.isLive = false;

                return imageInfo;
            }
        }

        /// <summary>
        /// 表示されているエリアのカメラ時間取得
        /// </summary>
        public AsDateTime SelectAreaTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SelectAreaTime get");
                IVideoActiveX iVideoActiveX = null;
                // In live mode the time is not read from the cell's control. The Live command is
                // fetched, the cell's handle is made the current monitor, and the time comes from
                // the multi-live control that ILive returns. If the cell has no control, the
                // getter ends up returning null.
                if (_playState == PlayStateType.Live)
                {
                    IVideoActiveX live;
                    live = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                    if (null != live)
                    {
                        if (null != live.UserControl)
                        {
                            QueryCommandParameter SetCurrentParameter = new QueryCommandParameter();
                            // The type check is an exact GetType comparison with VIVideo. Every
                            // other type, including a subclass of VIVideo, is cast to EvVideo, and
                            // that cast throws outside any try block here if it does not fit.
                            if (live.GetType() == typeof(VIVideo))
                            {
                                SetCurrentParameter.EquipmentId = ((VIVideo)live).EquipmentId;
                            }
                            else
                            {//EvVideo
                                SetCurrentParameter.EquipmentId = ((EvVideo)live).EquipmentId;
                            }
                            CommandInfo setCurrentMonitorCmdInfo
                                = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, SetCurrentParameter);

                            // When the Live command status is not Normal, iVideoActiveX stays null
                            // and the getter returns null.
                            if (setCurrentMonitorCmdInfo.CommandStatus == CommandStatus.Normal)
                            {
                                Lorvolin.Bus.Asx.Logic.Equipments.ILive lv =
                                    (Lorvolin.Bus.Asx.Logic.Equipments.ILive)setCurrentMonitorCmdInfo.Command;
                                int result = 0;
                                if (live.GetType() == typeof(VIVideo))
                                {
                                    result = lv.setASR500CurrentMonitor(((VIVideo)live).Handle);
                                }
                                else
                                {//EvVideo
                                    result = lv.setASR500CurrentMonitor(((EvVideo)live).Handle);
                                }
                                // A result of -1 from setASR500CurrentMonitor is only logged. The
                                // multi-live control is still read afterwards.
                                if (-1 == result)
                                {
                                    APLog.Print(
                                        "ImageAreaUC",
                                        APLog.LogLevel.Trace,
                                        "Multi UserEvAPI SetCurrentMonitor error(SelectAreaTime get)");
                                }
                                iVideoActiveX = lv.getASR500MultiLiveUC();
                                SetCurrentParameter = null;
                                setCurrentMonitorCmdInfo = null;
                                lv = null;
                            }
                        }
                        else
                        {
                            // A control without a UserControl is used directly instead of going
                            // through the Live command.
                            iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                        }
                    }
                }
                else
                {
                    // Playback and any other non-live state read the selected cell's control
                    // directly.
                    iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                }
                AsDateTime frameDate;

                if (null != iVideoActiveX)
                {
                    try
                    {
                        // getEquipmentLocalTime already catches its own errors and returns null.
                        // This catch also turns any other failure into a null time.
                        frameDate = getEquipmentLocalTime(iVideoActiveX);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "iVideoActiveX.FrameDateでエラー " + ex.Message);
                        frameDate = null;
                    }
                }
                else
                {
                    return null;
                }
                return frameDate;
            }
        }
        
        /// <summary>
        /// DefaultValue only affects designer serialization. The auto-property still starts at 0
        /// until something assigns it.
        /// </summary>
        [DefaultValue(1)]
        public int PlayStreamType { set; get; }

        /// <summary>
        /// 機器固有時間での時刻を取得する
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <returns></returns>
        private AsDateTime getEquipmentLocalTime(IVideoActiveX iVideoActiveX)
        {
            // Starts from FrameDate. It replaces that with a time-zone-aware AsDateTime built from
            // NowFrameDate.Gmt only when NowFrameDate is set and the icon type is ASR500 or VI.
            // Other types, and cases where the equipment model is not found, keep FrameDate.
            AsDateTime frameDate = null;

            try
            {
                frameDate = iVideoActiveX.FrameDate;

                //機器IDから機種情報を取得し判断
                int equipmentID = iVideoActiveX.EquipmentId;

                // FrameDateが有効な場合のみ対象
                String liveType = "";
                if (iVideoActiveX.NowFrameDate != null)
                {
                    liveType = EquipmentManager.Instance.GetInfo(equipmentID, "IconType", null);

                    if (liveType == "ASR500")
                    {
                        // 機器IDから設置場所のタイムゾーンを取得
                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel eqpModel = getEquipmentModelInfo(equipmentID);
                        if (null != eqpModel)
                        {
                            // The first entry in timeZoneInfos whose RegistIdx equals the
                            // equipment's TimeZone is used, and the loop then stops. If nothing
                            // matches, FrameDate is kept.
                            for (int i = 0; i < timeZoneInfos.Length; i++)
                            {
                                if (timeZoneInfos[i].RegistIdx == eqpModel.TimeZone)
                                {
                                    //timeZoneInfosの時刻を端末時間に切り替えるためのオフセットを算出
                                    System.TimeZoneInfo selectTimeZoneInfo = System.TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[i].TimeZoneID);
                                    // Only hours and minutes of the base offset are kept; seconds
                                    // are dropped.
                                    System.TimeSpan selectTimeZoneSpan = new TimeSpan(selectTimeZoneInfo.BaseUtcOffset.Hours, selectTimeZoneInfo.BaseUtcOffset.Minutes, 0);

                                    //サマータイム対応版で端末時刻を算出しておく。
                                    System.DateTime selectTimezoneTime = iVideoActiveX.NowFrameDate.Gmt + selectTimeZoneSpan;
                                    System.DateTime selectTimezoneTimeBySummerTime = System.TimeZoneInfo.ConvertTimeFromUtc(iVideoActiveX.NowFrameDate.Gmt, selectTimeZoneInfo);

                                    bool daylight = false;
                                    // Daylight saving is detected by comparing the fixed-offset
                                    // time with ConvertTimeFromUtc. For example, with a base
                                    // offset of +1:00 and 12:00 UTC, the fixed time is 13:00,
                                    // while a zone in summer time gives 14:00, so daylight becomes
                                    // true.
                                    if (selectTimezoneTime.CompareTo(selectTimezoneTimeBySummerTime) != 0)
                                    {
                                        //一致しない場合はサマータイム有効
                                        daylight = true;
                                    }

                                    // The offset in minutes, for example +5:30 gives 5*60+30 =
                                    // 330. For negative offsets Hours and Minutes are both
                                    // negative, so -3:30 gives -180 + -30 = -210.
                                    int timeZone = selectTimeZoneInfo.BaseUtcOffset.Hours * 60 + selectTimeZoneInfo.BaseUtcOffset.Minutes;
                                    frameDate = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, timeZone, daylight);
                                    break;
                                }
                            }
                        }
                    }
                    else if (liveType == "VI")
                    {
                        // 機器IDから設置場所のタイムゾーンを取得
                        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel eqpModel = getEquipmentModelInfo(equipmentID);
                        if (null != eqpModel)
                        {
                            bool daylight = false;
                            // For VI equipment, eqpModel.TimeZone is already in minutes and is
                            // used directly. For example, a value of 540 gives a 9-hour span and
                            // passes 540 unchanged to AsDateTime.
                            TimeSpan selectTimeZoneSpan = new TimeSpan(0, eqpModel.TimeZone, 0);

                            //サマータイム対応版で端末時刻を算出しておく。
                            System.DateTime selectTimezoneTime = iVideoActiveX.NowFrameDate.Gmt + selectTimeZoneSpan;
                            // DST is checked only when TimeZoneArea is non-empty, and it is tested
                            // against the local time built with the base offset. An unknown zone
                            // id makes FindSystemTimeZoneById throw, and the catch below then
                            // returns null.
                            if (eqpModel.TimeZoneArea != null && eqpModel.TimeZoneArea != "")
                            {
                                daylight = System.TimeZoneInfo.FindSystemTimeZoneById(eqpModel.TimeZoneArea).IsDaylightSavingTime(selectTimezoneTime);
                            }
                            frameDate = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, eqpModel.TimeZone, daylight);
                        }
                    }
                }
            }
            catch (System.Exception eqEx)
            {
                // Any failure returns null rather than the FrameDate read at the start, so callers
                // cannot tell a bad zone id from a missing frame.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("ImageAreaUC", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Trace, "getEquipmentLocalTime Exception e="+eqEx.Message);
                frameDate = null;
            }
            return frameDate;
        }

        /// <summary>
        /// 機器情報を取得する
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <returns></returns>
        private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // Two checks must pass: the EquipmentInfo command must come back with Normal status,
            // and the database lookup must return 0. Anything else yields null, which
            // getEquipmentLocalTime treats as a reason to keep FrameDate.
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfo);
            if (null != cmdInfo && cmdInfo.CommandStatus == CommandStatus.Normal)
            {
                //機器情報を参照
                Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel model = null;
                if (Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref model) == 0)
                {
                    return model;
                }
            }

            return null;
        }

        /// <summary>
        /// 表示位置
        /// </summary>
        public AreaPositionType AreaPosition
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaPosition get");
                return _areaPosition;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AreaPosition set");
                _areaPosition = value;
            }
        }

        /// <summary>
        /// 再生状態
        /// </summary>
        public PlayStateType PlayState
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "PlayState get");
                return _playState;
            }

            // Setting this starts or stops nothing here. It only changes which branch the AreaMode
            // setter and SelectAreaTime take.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "PlayState set");
                _playState = value;
            }
        }

        /// <summary>
        /// 一時停止状態
        /// </summary>
        public bool PlayContinueState
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "PlayContinueState get");
                return _playContinueState;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "PlayContinueState set");
                _playContinueState = value;
            }
        }

        /// <summary>
        /// 再生時刻
        /// </summary>
        public AsDateTime Playtime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "Playtime get");
                // Prefers the current replay position and falls back to the stored _playBackTime,
                // which is still null if nothing has stored a time yet.
                AsDateTime replayTime = this.AcquiresReplayTime();
                if (null == replayTime)
                {
                    // 再生時刻が取得できない場合は,playbackTimeを返す
                    return _playBackTime;
                }

                return replayTime;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "Playtime set");
                // 未定義時は変更しない
                if (null != value)
                {
                    _playBackTime = value;
                }
            }
        }

        /// <summary>
        /// 表示中のカメラ情報取得
        /// </summary>
        public ImageInfo[] DisplayedImageInfoInfo
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "DisplayedImageInfoInfo get");
                // Computed again by GetImageInfo on every read rather than cached.
                return GetImageInfo();
            }
        }

        /// <summary>
        /// クリックによる画面切替
        /// </summary>
        [DefaultValue(true)]
        public bool ClickScreenChanges
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ClickScreenChanges get");
                return _clickScreenChanges;
            }

            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ClickScreenChanges set");
                _clickScreenChanges = value;
            }
        }
 
    #endregion

    }
}
