/*
 * Exposes the settings and state of the image display control as properties, most backed by
 * private fields. Most accessors write a method-level trace with APLog.Print before reading or
 * writing their field; a few skip logging. Some setters go further. The electronic zoom property
 * converts between this control's zoom enum and the device value on the selected area's video
 * control. Sequence pushes its flag to every video control. The motion-detection, face-frame and
 * group-mode switches each store their value and then call a matching refresh method. MicVolume
 * forwards to ExtractionAudioManager.Instance. CameraTextSize clamps its input to 8..128.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using static Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 画像の表示利用する共通コントロール
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region 列挙型

        /// <summary>
        /// ズームの種別を表す列挙型
        /// </summary>
        public enum ElectronicZoomType
        {
            /// <summary>なし</summary>
            None = 0,
            /// <summary>1倍</summary>
            OneTimes = 1,
            /// <summary>2倍</summary>
            TwoTimes = 2,
            /// <summary>4倍</summary>
            FourTimes = 4,
            /// <summary>8倍</summary>
            EightTimes = 8,
            /// <summary>16倍</summary>
            SixteenTimes = 16,
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 選択エリアのズーム
        /// </summary>
        public ElectronicZoomType SelectAreaElectronicZoom
        {
            // Reads the zoom from the selected area's video control instead of a field, so the
            // result always reflects the device. The device value sits one step below this
            // control's enum and is shifted up one step: ElectronicZoomValue.TwoTimes on the
            // control returns ElectronicZoomType.FourTimes. ElectronicZoomType.None and
            // SixteenTimes are never returned.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SelectAreaElectronicZoom get");

                // _selectPositon picks the area; the lookup returns null when that area has no
                // video control, and both accessors check for this.
                IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

                if (videoActiveX != null)
                {
                    // Each case maps one device step to the next enum member up: None→OneTimes,
                    // OneTimes→TwoTimes, TwoTimes→FourTimes, FourTimes→EightTimes.
                    switch (videoActiveX.ElectronicZoom)
                    {
                        case ElectronicZoomValue.None:
                            return ElectronicZoomType.OneTimes;
                        case ElectronicZoomValue.OneTimes:
                            return ElectronicZoomType.TwoTimes;
                        case ElectronicZoomValue.TwoTimes:
                            return ElectronicZoomType.FourTimes;
                        case ElectronicZoomValue.FourTimes:
                            return ElectronicZoomType.EightTimes;
                        // Any other device value falls back to 1x rather than throwing.
                        default:
                            return ElectronicZoomType.OneTimes;
                    }
                }
                // With no video control at the selected area the getter also reports 1x, so a
                // caller cannot tell "no video" from "not zoomed" by this value alone.
                return ElectronicZoomType.OneTimes;
            }
            // Inverse of the getter. Setting EightTimes writes ElectronicZoomValue.FourTimes, and
            // reading it back returns EightTimes again. Nothing is kept in a field, so a value set
            // while the area has no video control is lost.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SelectAreaElectronicZoom set");

                IVideoActiveX videoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

                if (videoActiveX != null)
                {
                    // Only OneTimes, TwoTimes, FourTimes and EightTimes match a case. None and
                    // SixteenTimes fall through every case and leave the device zoom as it was,
                    // with no error.
                    switch (value)
                    {
                        case ElectronicZoomType.OneTimes:
                            videoActiveX.ElectronicZoom = ElectronicZoomValue.None;
                            break;
                        case ElectronicZoomType.TwoTimes:
                            videoActiveX.ElectronicZoom = ElectronicZoomValue.OneTimes;
                            break;
                        case ElectronicZoomType.FourTimes:
                            videoActiveX.ElectronicZoom = ElectronicZoomValue.TwoTimes;
                            break;
                        case ElectronicZoomType.EightTimes:
                            videoActiveX.ElectronicZoom = ElectronicZoomValue.FourTimes;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// アラームモードかどうかを取得・設定します。
        /// </summary>
        [DefaultValue(false)]
        public bool AlarmMode
        {
            // Plain flag accessor; the getter and the setter only log and touch _alarmMode.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AlarmMode get");
                return _alarmMode;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AlarmMode set");
                // Only stores the flag; this setter triggers no redraw or device update.
                _alarmMode = value;
            }
        }
        /// <summary>
        /// カメラ名称表示を行うかどうかを取得設定します
        /// </summary>
        [DefaultValue(false)]
        public bool CameraTextVisible
        {
            get
            {
                // Plain stored flag; nothing here reads it to draw the camera name.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextVisible get");
                return _cameraTextVisible;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextVisible set");
                _cameraTextVisible = value;
            }
        }
        /// <summary>
        /// カメラ名称表示のサイズを取得設定します
        /// </summary>
        [DefaultValue(64)]
        public int CameraTextSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextSize get");
                return _cameraTextSize;
            }
            // Keeps the text size within 8..128. The DefaultValue(64) attribute only informs the
            // designer and does not initialise the field.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextSize set");
                // Worked cases: 4 becomes 8, 200 becomes 128, and 64 is kept as is. Zero and
                // negative values also end up at 8.
                if (value < 8)
                {
                    _cameraTextSize = 8;
                }
                else if (value > 128)
                {
                    _cameraTextSize = 128;
                }
                else
                {
                    _cameraTextSize = value;
                }
            }
        }
        /// <summary>
        /// カメラ名称を表示する位置を取得設定します
        /// </summary>
        [DefaultValue(CameraTextPositionType.TopLeft)]
        public CameraTextPositionType CameraTextPosition
        {
            get
            {
                // Plain getter of the stored camera-name position.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextPosition get");
                return _cameraTextPosition;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "CameraTextPosition set");
                // Stores the position only; no layout change is started from here.
                _cameraTextPosition = value;
            }
        }
        /// <summary>
        /// 時刻表示の日付の表示順及び区切文字を取得設定します
        /// </summary>
        [DefaultValue(AsDateFormat.None)]
        public AsDateFormat DateFormat
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "DateFormat get");
                return _dateFormat;
            }
            set
            {
                // Stores the date order and separator format; no reformatting happens in this
                // setter.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "DateFormat set");
                _dateFormat = value;
            }
        }
        /// <summary>
        /// 時刻表示の時：分：秒の表示のON/OFFを取得設定します
        /// </summary>
        [DefaultValue(false)]
        public bool TimeNotation
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TimeNotation get");
                return _timeNotation;
            }
            set
            {
                // Stores the time-display switch only.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TimeNotation set");
                _timeNotation = value;
            }
        }

        /// <summary>
        /// オーディオエリアを取得します
        /// </summary>
        public bool AudioArea
        {
            // Read-only; this block has no setter, so _audioArea can only change inside the class.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AudioArea get");
                return _audioArea;
            }
        }

        /// <summary>
        /// Unlike most properties here, Monitor neither logs nor triggers anything; it only wraps
        /// _monitor.
        /// </summary>
        public AsLogicMain.AppType Monitor
        {
            get
            {
                return _monitor;
            }
            set
            {
                _monitor = value;
            }
        }
        /// <summary>
        /// The getter returns the stored flag and does not query the video controls, so it can
        /// differ from them if they are changed directly.
        /// </summary>
        public bool Sequence
        {
            get
            {
                return _sequence;
            }
            set
            {
                // The flag is stored before the fan-out, so the getter reports the new value even
                // while the controls are still being updated.
                _sequence = value;

                // Applies the value to every IVideoActiveX of every VideoCtrs from
                // GetVideoCtrList, not only the selected area. If the list is empty, only the
                // field changes.
                foreach (VideoCtrs videoCtrs in GetVideoCtrList())
                {
                    foreach (IVideoActiveX activeX in videoCtrs.iVideoActiveX)
                    {
                        activeX.Sequence = value;
                    }
                }
            }
        }
        /// <summary>
        /// 音声ボリュームを取得設定するプロパティ
        /// </summary>
        public int Volume
        {
            // Volume, Mute and AudioAreaStop are plain int fields with no logging; their setters
            // push nothing to the audio output.
            get { return _volume; }
            set { _volume = value; }
        }
        /// <summary>
        /// 音声をミュートするかどうかを取得設定
        /// </summary>
        public int Mute
        {
            // Mute is an int rather than a bool; the setter stores any value it is given.
            get { return _mute; }
            set { _mute = value; }
        }
        /// <summary>
        /// 音声出力を停止状態にするかどうかを取得設定
        /// </summary>
        public int AudioAreaStop
        {
            // Only the stored value changes when this is set.
            get { return _audioAreaStop; }
            set { _audioAreaStop = value; }
        }
        /// <summary>
        /// 動体検知の枠表示のオン/オフ設定及びその取得を行います
        /// </summary>
        public int AvmdFrameValid
        {
            get
            {
                // Getter returns the stored switch; ChangeAvmdSetting is only run on set.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameValid get");
                return _avmdFrameValid;
            }
            set
            {
                // The field is written before ChangeAvmdSetting runs, so that method works after
                // the new value is in place. Every assignment triggers the refresh, even one that
                // repeats the current value.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameValid set");
                _avmdFrameValid = value;
                ChangeAvmdSetting();
            }
        }
        /// <summary>
        /// 動体検知の軌跡表示のオン/オフ設定及びその取得を行います
        /// </summary>
        public int TraceLineValid
        {
            get
            {
                // Plain getter of the trace-line switch.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TraceLineValid get");
                return _traceLineValid;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TraceLineValid set");
                // Same pattern as AvmdFrameValid: store first, then call ChangeAvmdSetting. These
                // two setters are the ones in this block that refresh the motion-detection
                // display.
                _traceLineValid = value;
                ChangeAvmdSetting();
            }
        }
        
        /// <summary>
        /// 顔認証の枠表示のオン/オフ設定及びその取得を行います。
        /// </summary>
        public int FaceFrameValid
        {
            get
            {
                // Plain getter of the face-frame switch.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FaceFrameValid get");
                return _faceFrameValid;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FaceFrameValid set");
                // Stores the value before ChangeFaceFrameSetting runs. The call happens on every
                // assignment.
                _faceFrameValid = value;
                ChangeFaceFrameSetting();
            }
        }
        /// <summary>
        /// 顔認証機能が稼動中か否かのフラグ
        /// true時、稼動中
        /// </summary>
        public bool FaceDetectStartFlg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FaceDetectStartFlg get");
                return _faceDetectStartFlg;
            }
            set
            {
                // Stores the running flag only; setting it does not start or stop face detection.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FaceDetectStartFlg set");
                _faceDetectStartFlg = value;
            }
        }

        /// <summary>
        /// 監視端末で登録されてる群監視設定時間帯かどうかを取得・設定を行います
        /// </summary>
        public int EvModeValid
        {
            get
            {
                // Returns the stored group-mode value; nothing is re-evaluated on read.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "EvModeValid get");

                return _evModeValid;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "EvModeValid set");
                // Store-then-refresh again: ChangeEvModeSetting is called after the field is
                // updated, on every assignment.
                _evModeValid = value;
                ChangeEvModeSetting();
            }
        }
        /// <summary>
        /// 表示する群番号を取得設定
        /// </summary>
        public int EvModeScreenNumber
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "EvModeScreenNumber get");

                return _evModeScreenNumber;
            }
            set
            {
                // Storing the group number triggers nothing by itself; only a write to EvModeValid
                // calls ChangeEvModeSetting.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "EvModeScreenNumber set");
                _evModeScreenNumber = value;
            }
        }
        /// <summary>
        /// 動体検知のアルゴリズムを設定・取得します
        /// </summary>
        public int AvmdAreaMode
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdAreaMode get");
                return _avmdAreaMode;
            }
            set
            {
                // Although it belongs to motion detection, this setter does not call
                // ChangeAvmdSetting; only AvmdFrameValid and TraceLineValid do.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdAreaMode set");
                _avmdAreaMode = value;
            }
        }
        /// <summary>
        /// 動体検知の軌跡表示の時間を取得・設定を行います
        /// </summary>
        public int TraceLineTime
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TraceLineTime get");
                return _traceLineTime;
            }
            set
            {
                // Stored as given, with no range check on the trace time.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "TraceLineTime set");
                _traceLineTime = value;
            }
        }
        /// <summary>
        /// 動体検出枠色を取得・設定します
        /// </summary>
        public int AvmdFrameConfigIdCategory
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameConfigIdCategory get");
                return _avmdFrameConfigIdCategory;
            }
            set
            {
                // The frame-colour category, the colours and sizes below are stored without range
                // checks and without calling any refresh method.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameConfigIdCategory set");
                _avmdFrameConfigIdCategory = value;
            }
        }
        /// <summary>
        /// 動体検出枠色を取得・設定します（検出前）
        /// </summary>
        public int AvmdFrameColorBefore
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameColorBefore get");
                return _avmdFrameColorBefore;
            }
            set
            {
                // Colour before detection; stored as a raw int.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameColorBefore set");
                _avmdFrameColorBefore = value;
            }
        }
        /// <summary>
        /// 動体検出枠色を取得・設定します（検出後）
        /// </summary>
        public int AvmdFrameColorAfter
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameColorAfter get");
                return _avmdFrameColorAfter;
            }
            set
            {
                // Colour after detection; stored as a raw int like the one before it.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameColorAfter set");
                _avmdFrameColorAfter = value;
            }
        }
        /// <summary>
        /// 動体検出枠太さを取得・設定します
        /// </summary>
        public int AvmdFrameSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameSize get");
                return _avmdFrameSize;
            }
            set
            {
                // Frame thickness is taken as is, including zero or negative values.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdFrameSize set");
                _avmdFrameSize = value;
            }
        }
        /// <summary>
        /// 動体検出軌跡色を取得・設定します
        /// </summary>
        public int AvmdTraceLineColor
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdTraceLineColor get");
                return _avmdTraceLineColor;
            }
            set
            {
                // Trace-line colour, stored without conversion.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdTraceLineColor set");
                _avmdTraceLineColor = value;
            }
        }
        /// <summary>
        /// 動体検出軌跡太さを取得・設定します
        /// </summary>
        public int AvmdTraceLineSize
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdTraceLineSize get");
                return _avmdTraceLineSize;
            }
            set
            {
                // Trace-line thickness, stored without validation.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "AvmdTraceLineSize set");
                _avmdTraceLineSize = value;
            }
        }
        /// <summary>
        /// 画像表示モードを取得設定
        /// </summary>
        public int ImageDisplayMethod
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ImageDisplayMethod get");
                return _imageDisplayMethod;
            }
            set
            {
                // Display mode is stored only; no redraw is started here.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ImageDisplayMethod set");
                _imageDisplayMethod = value;
            }
        }
        /// <summary>
        /// スムーズ速送モードを取得設定
        /// </summary>
        public int SmoothFastPlayModeReg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothFastPlayModeReg get");
                return _smoothFastPlayModeReg;
            }
            set
            {
                // Smooth fast-play mode register, stored as given.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothFastPlayModeReg set");
                _smoothFastPlayModeReg = value;
            }
        }
        /// <summary>
        /// スムーズ速送モード間引き率を取得設定
        /// </summary>
        public int SmoothFastPlaySkipModeReg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothFastPlaySkipModeReg get");
                return _smoothFastPlaySkipModeReg;
            }
            set
            {
                // Skip-rate register for smooth fast play; no check that it fits the mode above.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothFastPlaySkipModeReg set");
                _smoothFastPlaySkipModeReg = value;
            }
        }
        /// <summary>
        /// ファームウェアのドット・バイ・ドットモードを設定するか取得
        /// </summary>
        public int DotByDot
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "DotByDot get");
                return _dotBydot;
            }
            set
            {
                // The backing field is spelled _dotBydot; the property only logs and stores.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "DotByDot set");
                _dotBydot = value;
            }
        }
        /// <summary>
        /// スムーズビューを設定するか取得
        /// </summary>
        public int SmoothView
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothView get");
                return _smoothView;
            }
            set
            {
                // Stores the smooth-view setting only.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "SmoothView set");
                _smoothView = value;
            }
        }
        /// <summary>
        /// ハーフトーン処理の設定を行う
        /// </summary>
        public int HalfTone
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "HalfTone get");
                return _halfTone;
            }
            set
            {
                // Stores the halftone setting only.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "HalfTone set");
                _halfTone = value;
            }
        }
        /// <summary>
        /// ネットワークマイクのボリューム設定
        /// </summary>
        public int MicVolume
        {
            // Write-only: the value goes straight to ExtractionAudioManager.Instance. This control
            // keeps no copy and has no getter, so reading the volume back must go through that
            // manager.
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MicVolume set");
                ExtractionAudioManager.Instance.MicVolume = value;
            }
        }
        /// <summary>
        /// LZO解凍エントリのモード設定
        /// </summary>
        public int FishEyeDecodeModeReg
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeDecodeModeReg get");
                return _fishEyeDecodeModeReg;
            }
            set
            {
                // The three fish-eye registers below are plain logged fields with no checks or
                // side effects.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeDecodeModeReg set");
                _fishEyeDecodeModeReg = value;
            }
        }
        /// <summary>
        /// LZO解凍エントリの型式設定
        /// </summary>
        public int FishEyeDecodeBlackEnable
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeDecodeBlackEnable get");
                return _fishEyeDecodeBlackEnable;
            }
            set
            {
                // Stored as given.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeDecodeBlackEnable set");
                _fishEyeDecodeBlackEnable = value;
            }
        }
        /// <summary>
        /// LZO解凍エントリのレイアウト番号設定
        /// </summary>
        public int FishEyeCropNumber
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeCropNumber get");
                return _fishEyeCropNumber;
            }
            set
            {
                // Crop layout number, stored without range checks.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "FishEyeCropNumber set");
                _fishEyeCropNumber = value;
            }
        }
        /// <summary>
        /// 共有メモリ名を取得・設定します
        /// </summary>
        public SharedMemoryName ShareMemName
        {
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ShareMemName get");
                return _shareMemName;
            }
            set
            {
                // Stores the shared-memory name object as given; nothing is opened here.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ShareMemName set");
                _shareMemName = value;
            }
        }
        /// <summary>
        /// 共有メモリ用Mutexを取得・設定します
        /// </summary>
        public System.Threading.Mutex ShareMemMutex
        {
            // The getter skips logging, unlike the setter; its log text names it ShareMemMutexName
            // even though the property is ShareMemMutex.
            get
            {
                return _shareMemMutex;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ShareMemMutexName set");
                // Keeps a reference to the caller's Mutex, since Mutex is a class; this setter
                // neither waits on it nor disposes of a previous one.
                _shareMemMutex = value;
            }
        }

        /// <summary>プロセス番号を取得する</summary>
        public int ProcNo
        {
            get
            {
                // Plain logged accessor for the process number.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ProcNo get");
                return _ProcNo;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "ProcNo set");
                _ProcNo = value;
            }
        }

        /// <summary>選択エリアの何エリアか、1/4/6/9/16/エリア移動モードかを取得・設定します</summary>
        public int MarkerModeArea
        {
            get
            {
                // Selects which layout (1/4/6/9/16 or area-move mode) the marker applies to; one
                // MarkerSize property below exists per layout.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerModeArea get");
                return _markerModeArea;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerModeArea set");
                _markerModeArea = value;
            }
        }
        /// <summary>1エリア時のマーカー位置を取得・設定します</summary>
        public int MarkerSize1
        {
            get
            {
                // Marker position for the 1-area layout; the five MarkerSize properties are
                // independent fields.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize1 get");
                return _markerSize1;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize1 set");
                _markerSize1 = value;
            }
        }
        /// <summary>4エリア時のマーカー位置を取得・設定します</summary>
        public int MarkerSize4
        {
            get
            {
                // Marker position for the 4-area layout.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize4 get");
                return _markerSize4;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize4 set");
                _markerSize4 = value;
            }
        }
        /// <summary>6エリア時のマーカー位置を取得・設定します</summary>
        public int MarkerSize6
        {
            get
            {
                // Marker position for the 6-area layout.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize6 get");
                return _markerSize6;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize6 set");
                _markerSize6 = value;
            }
        }
        /// <summary>9エリア時のマーカー位置を取得・設定します</summary>
        public int MarkerSize9
        {
            get
            {
                // Marker position for the 9-area layout.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize9 get");
                return _markerSize9;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize9 set");
                _markerSize9 = value;
            }
        }
        /// <summary>16エリア時のマーカー位置を取得・設定します</summary>
        public int MarkerSize16
        {
            get
            {
                // Marker position for the 16-area layout.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize16 get");
                return _markerSize16;
            }
            set
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MarkerSize16 set");
                _markerSize16 = value;
            }
        }
        /// <summary>
        /// エンハンスモードを取得
        /// </summary>
        public bool EnhancementMode
        {
            // Read-only; this block has no way to switch enhancement mode on.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "EnhancementMode get");
                return _enhancementMode;
            }
        }
        /// <summary>
        /// マスキングモードを取得
        /// </summary>
        public bool MaskMode
        {
            // Read-only mask mode; it changes only inside the class.
            get
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Method, "MaskMode get");
                return _maskMode;
            }
        }
        /// <summary>
        /// ネットワークマイク伸長コントロール型式を取得・設定
        /// </summary>
        public int Fullrange
        {
            // From here down most accessors skip APLog tracing and just wrap a field.
            get
            {
                return _fullrange;
            }
            set
            {
                _fullrange = value;
            }
        }
        /// <summary>
        /// エンハンスモードの動作モードを取得・設定する
        /// </summary>
        public int Drawmode
        {
            // Enhancement draw mode, stored as a raw int.
            get
            {
                return _drawmode;
            }
            set
            {
                _drawmode = value;
            }
        }

        /// <summary>
        /// ライブモニタのインデックスを取得・設定する
        /// </summary>
        public int LiveMonitorIdx
        {
            // Index of this control among the live monitors, stored without checks.
            get
            {
                return _LiveMonitorIdx;
            }
            set
            {
                _LiveMonitorIdx = value;
            }
        }

        /// <summary>
        /// エンハンスモードにて使用するパラメータオブジェクトを取得する
        /// </summary>
        public EnhancementInfo EnhancementInfo
        {
            // Read-only accessor for the enhancement parameters object.
            get
            {
                return _enhancementInfo;
            }
        }


        /// <summary>
        /// フェイスフレーム付き再生のプルダウンの設定・取得を行う
        /// </summary>
        public int ParticularPersonMenuSelect
        {
            // Pull-down selection for face-frame playback, stored as an int index.
            get
            {
                return _particularPersonMenuSelect;
            }
            set
            {
                _particularPersonMenuSelect = value;
            }
        }

        /// <summary>
        /// 対象エリアの群ＩＤを取得する
        /// </summary>
        public int GroupID
        {
            // The backing field is _grpID; the setter takes any value.
            get
            {
                return _grpID;
            }
            set
            {
                _grpID = value;
            }
        }
        /// <summary>
        /// 表示サイズを取得する
        /// </summary>
        public int UseDisplaySize
        {
            // Display size is stored as given.
            get
            {
                return _useDisplaySize;
            }
            set
            {
                _useDisplaySize = value;
            }
        }
        /// <summary>
        /// PCMOR要求で取得した画像であるかを示すフラグを取得・設定する
        /// </summary>
        public bool PCMORCheckFlag
        {
            // Flag only; setting it starts no request.
            get
            {
                return _pcMorCheckFlag;
            }
            set
            {
                _pcMorCheckFlag = value;
            }
        }
        /// <summary>
        /// 登録カメラリストのIndexを取得・設定する
        /// </summary>
        public int LiveIndex
        {
            // Index into the registered camera list; no bounds check against that list.
            get
            {
                return _liveIndex;
            }
            set
            {
                _liveIndex = value;
            }
        }
        /// <summary>
        /// 登録IPアドレスリストのIndexを取得・設定する
        /// </summary>
        public int LiveIPIndex
        {
            // Index into the registered IP address list; likewise unchecked.
            get
            {
                return _liveIPIndex;
            }
            set
            {
                _liveIPIndex = value;
            }
        }
        /// <summary>
        /// 最大分割数を取得・設定する
        /// </summary>
        public static int MaxScreenNumber
        {
            // Static, so one value is shared by every ImageAreaUC; setting it through any instance
            // affects all of them. The setter being declared before the getter has no effect.
            set
            {
                _maxScreenNumber = value;
            }
            get
            {
                return _maxScreenNumber;
            }
        }
        /// <summary>
        /// 現在の状態をオブジェクトで取得する
        /// </summary>
        public ScreenComponent ScreenCompnent
        {
            // Read-only access to _screenComponent; the property name is spelled ScreenCompnent.
            get
            {
                return _screenComponent;
            }
        }

        /// <summary>
        /// Plain flag with no logging or side effect.
        /// </summary>
        public bool DistortionCorrectionMonitorEnable
        {
            get
            {
                return _distortionCorrectionMonitorEnable;
            }
            set
            {
                _distortionCorrectionMonitorEnable = value;
            }
        }

        /// <summary>
        /// 選択フレーム移動中フラグのメソッド
        /// trueで各カメラ移動中
        /// falseでそれ以外の時とする
        /// </summary>
        public bool SelectFrameMoveProcessing
        {
            // True while the selection frame is being moved between cameras; callers set and clear
            // it, and this property does not do so by itself.
            get
            {
                return _selectFrameMoveProcessing;
            }
            set
            {
                _selectFrameMoveProcessing = value;
            }
        }

        /// <summary>
        /// 追尾ボタンのマウス照合での移動完了確認用フラグのメソッド
        /// trueでマウス照合で枠移動
        /// falseで枠移動なし
        /// </summary>
        public bool SelectFrameMove
        {
            // Set true when a mouse match during tracking moved the frame; stored only.
            get
            {
                return _selectFrameMove;
            }
            set
            {
                _selectFrameMove = value;
            }
        }
    /// <summary>
    /// コントロールのスケールを取得する
    /// </summary>
    public double ControlScale
        {
            // Read-only scale of the control, kept as a double in _scale.
            get
            {
                return _scale;
            }
        }

        /// <summary>
    /// 強制表示Functionの実行指示があるかどうかを返します。
    /// </summary>
        public bool IsForcedClickFunc
        {
            // Read-only; the forced-click request flag can only be set inside the class.
            get
            {
                return _isForcedClickFunc;
            }
        }
    #endregion

    }
}
