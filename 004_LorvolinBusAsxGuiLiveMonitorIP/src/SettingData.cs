/*
 * Holds display, playback and screen-limit settings in one lazily created shared object.
 * ReadSettingData fills the fields: a system setting model fetched through ASDB supplies the
 * per-monitor screen maximums, and integers plus one string read from the ASM300_Setting registry
 * section supply the rest, with the integers cast straight into the local enums. Every getter
 * returns whatever the last ReadSettingData call stored, so before that call the values are zero,
 * false, null or the first enum member. DotbyDot is not read but derived from the image display
 * method, and only the five screen maximums have setters that let callers override them until the
 * next read.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    class SettingData
    {
        /// <summary>
        /// Backing field for Instance; null until the first read of that property.
        /// </summary>
        static SettingData instance;

        /// <summary>
        /// 表示デザインタイプ(レジストリ値も示す）
        /// </summary>
        public enum DesignType
        {
            /// <summary>
            /// No explicit values, so Blue is 0, Silver 1 and Black 2; ReadSettingData casts
            /// ColorTypeSetting directly, so a registry value of 1 yields Silver and an
            /// out-of-range value such as 7 becomes an unnamed DesignType rather than an error.
            /// </summary>
            Blue,   //ブルー
            Silver, //シルバー
            Black,  //ブラック
        }

        /// <summary>
        /// 画面表示方式(レジストリ値も示す）
        /// </summary>
        public enum ImageDisplayMethodType
        {
            /// <summary>
            /// These numbers match the integers stored under ImageDisplayMethodSetting; only
            /// DotByDot (2) makes ReadSettingData set DotbyDot to 1.
            /// </summary>
            Scaling = 0,      //拡大縮小表示                              
            AspectRatio = 1,  //アスペクト比固定表示
            DotByDot = 2,     //タイル貼り付け(ドットバイドット)表示
			AspectRatioType2 = 3,  //アスペクト比固定2表示
        }
		/// <summary>
        /// スムーズ早送り再生モード有無
        /// </summary>
        public enum SmoothFastPlayModeType
        {
            /// <summary>
            /// By declaration order Off is 0 and On is 1, matching the SmoothFastPlay registry
            /// integer that is cast into this type.
            /// </summary>
            Off,    //無効
            On,     //有効
        }

        /// <summary>
        /// スムーズ早送り再生モード 送りフレーム数
        /// </summary>
        public enum SmoothFastPlaySkipModeType
        {
            /// <summary>
            /// Off is 0 and On is 1, cast from the SmoothFastPlaySkip registry integer.
            /// </summary>
            Off,      //0:コマ送りなし	              
            On   //1:コマ送りあり
        }

        /// <summary>
        /// 全方位カメラモード
        /// </summary>
        public enum FishEyeDecodeModeType
        {
            /// <summary>
            /// FishEye is 0, Ptz1 is 1 and Ptz4 is 2; the FishEyeDecodeMode registry integer is
            /// cast straight to these.
            /// </summary>
            FishEye,        //0:簡易魚眼表示
            Ptz1,           //1:全方位表示／１ＰＴＺ表示
            Ptz4,           //2:全方位表示／４ＰＴＺ表示
        }

        /// <summary>
        /// 設備選択PCの表示サイズ解像度
        /// </summary>
        public enum UseDisplaySizeType
        {
            Normal,      //0:  900Line				              
            Double       //1: 1800Line以上    
        }

        /// <summary>
        /// 本国の仕向け
        /// </summary>
        public enum DestinationType
        {
            TypeA,      //A:NG                             
            TypeB       //B:OK
        }


        /// <summary>
        /// 表示日時フォーマット
        /// </summary>
        private AsDateFormat _dateFormat;
        public AsDateFormat DateFormat
        {
            get { return _dateFormat; }
        }

        /// <summary>
        /// 時刻表示形式
        /// </summary>
        private bool _timeNotation;
        public bool TimeNotation
        {
            get { return _timeNotation; }
        }

        /// <summary>
        /// 言語表示
        /// </summary>
        private string _culture;
        public string Culture
        {
            get { return _culture; }
        }

        /// <summary>
        /// デザインタイプ
        /// </summary>
        private DesignType _designType;
        public DesignType Design
        {
            get { return _designType; }
        }

        /// <summary>
        /// 画像表示方式
        /// </summary>
        private ImageDisplayMethodType _imageDisplayMethod;
        public ImageDisplayMethodType ImageDisplayMethod
        {
            get { return _imageDisplayMethod; }
        }

        /// <summary>
        /// System共通設定（表示ステッカー切替用）
        /// </summary>
        private SystemSettingModel _systemSettingModel;

        /// <summary>
        /// システム共通設定＞オペレーション（表示ステッカー切替用）
        /// </summary>
        public int OperationMaxScreenNumber
        {
            // Unlike the other settings, these maximums can be set by callers, but ReadSettingData
            // overwrites all five whenever it holds a system setting model.
            get { return _operationMaxScreenNumber; }
            set { _operationMaxScreenNumber = value; }
        }
        private int _operationMaxScreenNumber;

        /// <summary>
        /// システム共通設定＞ライブ（表示ステッカー切替用）
        /// </summary>
        public int LiveMaxScreenNumber
        {
            get { return _liveMaxScreenNumber; }
            set { _liveMaxScreenNumber = value; }
        }
        private int _liveMaxScreenNumber;

        /// <summary>
        /// システム共通設定＞ライブモニタ１（表示ステッカー切替用）
        /// </summary>
        public int Live1MaxScreenNumber
        {
            get { return _live1MaxScreenNumber; }
            set { _live1MaxScreenNumber = value; }
        }
        private int _live1MaxScreenNumber;

        /// <summary>
        /// システム共通設定＞ライブモニタ2（表示ステッカー切替用）
        /// </summary>
        public int Live2MaxScreenNumber
        {
            get { return _live2MaxScreenNumber; }
            set { _live2MaxScreenNumber = value; }
        }
        private int _live2MaxScreenNumber;

        /// <summary>
        /// システム共通設定＞ライブモニタ3（表示ステッカー切替用）
        /// </summary>
        public int Live3MaxScreenNumber
        {
            get { return _live3MaxScreenNumber; }
            set { _live3MaxScreenNumber = value; }
        }
        private int _live3MaxScreenNumber;

        /// <summary>
        /// スムーズ早送り再生モード有無
        /// </summary>
        private SmoothFastPlayModeType _smoothFastPlayModeReg;
        public SmoothFastPlayModeType SmoothFastPlayModeReg
        {
            get { return _smoothFastPlayModeReg; }
        }

        /// <summary>
        /// スムーズ早送り再生モード 送りフレーム数
        /// </summary>
        private SmoothFastPlaySkipModeType _smoothFastPlaySkipModeReg;
        public SmoothFastPlaySkipModeType SmoothFastPlaySkipModeReg
        {
            get { return _smoothFastPlaySkipModeReg; }
        }

        /// <summary>
        /// 魚眼カメラモード
        /// </summary>
        private FishEyeDecodeModeType _fishEyeDecodeModeReg;
        public FishEyeDecodeModeType FishEyeDecodeModeReg
        {
            get { return _fishEyeDecodeModeReg; }
        }

        /// <summary>
        /// ドットバイドット表示
        /// </summary>
        private int _dotBydot;
        public int DotbyDot
        {
            get { return _dotBydot; }
        }

        /// <summary>
        /// 滑らか表示
        /// </summary>
        private int _smoothView;
        public int SmoothView
        {
            get { return _smoothView; }
        }

        /// <summary>
        /// ハーフトーン
        /// </summary>
        private int _halfTone;
        public int HalfTone
        {
            get { return _halfTone; }
        }

        /// <summary>
        /// フルレンジ
        /// </summary>
        private int _fullrange;
        public int Fullrange
        {
            get { return _fullrange; }
        }

        /// <summary>
        ///描画のみPCを使うか
        /// </summary>
        private int _drawmode;
        public int Drawmode
        {
            get { return _drawmode; }
        }

        /// <summary>
        ///マイクのボリューム
        /// </summary>
        private int _micVolume;
        public int MicVolume
        {
            get { return _micVolume; }
        }

        /// <summary>
        /// 再生方式
        /// </summary>
        private int _playStreamMode;
        public int PlayStreamMode
        {
            get { return _playStreamMode; }
        }

        /// <summary>
        /// 画像付加情報表示
        /// </summary>
        private int _imageInfoDisplay;

        /// <summary>
        /// 画像付加情報表示色
        /// </summary>
        private int _imageInfoDisplayColor;

        /// <summary>
        /// 高負荷時間引き
        /// </summary>
        private int _thinningDuringHighLoad;
        public int ThinningDuringHighLoad
        {
            get { return _thinningDuringHighLoad; }
        }

        /// <summary>
        /// AIプライバシーガード外し
        /// </summary>
        private int _aiPrivacyGuardOffDisplay;
        public int AiPrivacyGuardOffDisplay
        {
            get { return _aiPrivacyGuardOffDisplay; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SettingData()
        { }

        /// <summary>
        /// Creates the object on the first read and returns that same object afterwards. The
        /// constructor is public, so new SettingData() yields a separate object whose fields stay
        /// at defaults until its own ReadSettingData call.
        /// </summary>
        public static SettingData Instance
        {
            get
            {
                if (instance == null)
                    instance = new SettingData();
                return instance;
            }
        }

        /// <summary>
        /// 各設定値の取得
        /// </summary>
        public void ReadSettingData()
        {
            // Logs a trace entry at FINE level before any setting is read.
            APLog.Print(APLog.LogType.TRACE, APLog.LogLevel.FINE, "SettingData.ReadSettingData()");

            //ASDBから取得
            SystemSettingModel systemSettingModel = null;
            // GetSystemSetting fills the model through ref, and the result is kept only when the
            // call returns 0, so a failed call leaves the model from an earlier success, or null
            // on the first call.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel) == 0)
            {
                _systemSettingModel = systemSettingModel;
            }

            // The language string is stored as returned, with no check.
            _culture = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
            // The integer is cast to AsDateFormat with no range check, as are the enum reads that
            // follow, so each stored value is exactly the registry integer.
            _dateFormat = (AsDateFormat)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");
            // Goes through ChangeIntToBool: 0 gives false and any other value, e.g. 2, gives true.
            _timeNotation = ChangeIntToBool(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting"));
            _designType = (DesignType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ColorTypeSetting");
            _imageDisplayMethod = (ImageDisplayMethodType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageDisplayMethodSetting");
            // The screen maximums are copied only once a system setting model has been read;
            // otherwise they keep their current values.
            if (_systemSettingModel != null)
            {
                // If this call's GetSystemSetting failed but an earlier one succeeded, the older
                // model is still held, so these values are copied from it again and replace
                // anything set through the property setters.
                _liveMaxScreenNumber = _systemSettingModel.LiveMonitorMax;
                _live1MaxScreenNumber = _systemSettingModel.LiveMonitor1Max;
                _live2MaxScreenNumber = _systemSettingModel.LiveMonitor2Max;
                _live3MaxScreenNumber = _systemSettingModel.LiveMonitor3Max;
                _operationMaxScreenNumber = _systemSettingModel.OpeMonitorMax;
            }

            //スムーズ早送り再生モード取得
            _smoothFastPlayModeReg = (SmoothFastPlayModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothFastPlay");
            // SmoothFastPlaySkip is read right after SmoothFastPlay, and both are plain casts of
            // the registry integer.
            _smoothFastPlaySkipModeReg = (SmoothFastPlaySkipModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothFastPlaySkip");

            //全方位カメラモード取得
            _fishEyeDecodeModeReg = (FishEyeDecodeModeType)RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "FishEyeDecodeMode");

            // Depends on _imageDisplayMethod read above, so it must stay after that read; e.g. a
            // registry value of 2 gives 1, while 0, 1 or 3 give 0.
            if (ImageDisplayMethodType.DotByDot == _imageDisplayMethod)
            {
                _dotBydot = 1;
            }
            else
            {
                _dotBydot = 0;
            }

            // These three rendering options are kept as raw integers and exposed unchanged through
            // their getters.
            _smoothView = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothView");
            _halfTone = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Halftone");
            _fullrange = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Fullrange");

            // Drawmode and MicVolume are also stored as read, with no bounds applied.
            _drawmode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Drawmode");
            _micVolume = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "MicVolume");

            // Stored unchanged; what the integer means is left to callers of PlayStreamMode.
            _playStreamMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PlayStreamMode");

            _imageInfoDisplay = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
            _imageInfoDisplayColor = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
                 
            // Kept as raw integers and returned as they are by ThinningDuringHighLoad and
            // AiPrivacyGuardOffDisplay.
            _thinningDuringHighLoad = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ThinningDuringHighLoad");
            _aiPrivacyGuardOffDisplay = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AiPrivacyGuardOffDisplay");
        }

        /// <summary>
        /// 数値→BOOL値へのに変換
        /// </summary>
        /// <param name="var">数値</param>
        /// <returns>true:0以外/false:0</returns>
        public bool ChangeIntToBool(int var)
        {
            // Any non-zero input, negative included, counts as true; e.g. -1 and 1 both return
            // true, and only 0 returns false.
            if (var != 0)
                return true;

            return false;
        }
    }
}
