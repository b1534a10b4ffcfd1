/*
 * Holds the settings of one device row in the device editor and passes them on to the equipment
 * and camera models. Most editable values pair an int or string backing field with a DataTable of
 * choices. Each setter stores the value, calls the matching public delegate field so the owning
 * screen can react, and then raises PropertyChanged for WPF binding. Most setters call their
 * delegate only when the value changes, but IsChecked, Authentication, Mikami and FourStreamMode
 * call it on any assignment. CreateEquipmentInfo and CreateCameraInfo copy the current values into
 * new model objects, GetCopy clones the view model, GetAdvancedSetting flattens it into a data
 * model, and OutputProperties writes it to the debug log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 機器設定（VIEWMODEL）
    /// </summary>
    public class AdvancedSettingViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region 列挙型
        /// <summary>
        /// 制限事項チェックボックスの列挙型
        /// </summary>
        public enum LiveTargetType
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,
            /// <summary>
            /// レコーダー
            /// </summary>
            Recorder = 1,
            /// <summary>
            /// カメラ
            /// </summary>
            Camera = 2
        }

        /// <summary>
        /// ライブ機能の利用可・不可の列挙型
        /// </summary>
        public enum LiveEnableType
        {
            /// <summary>
            /// Desable is 0 and Enable is 1. LiveIsEnabled starts at 1, which is the Enable number,
            /// so the live choice starts out usable.
            /// </summary>
            Desable = 0,
            Enable = 1,
        }

        /// <summary>
        /// 認証機能の利用可・不可の列挙型
        /// </summary>
        public enum AuthenticationEnableType
        {
            /// <summary>
            /// Uses the same 0/1 numbering as the live type. AuthenticationIsEnabled starts at 1,
            /// which matches Enable here.
            /// </summary>
            Desable = 0,
            Enable = 1,
        }

        /// <summary>
        /// 配信機能の利用可・不可の列挙型
        /// </summary>
        public enum StreamEnableType
        {
            /// <summary>
            /// Uses the same 0/1 numbering again. StreamIsEnabled starts at 1, which matches Enable
            /// here.
            /// </summary>
            Desable = 0,
            Enable = 1,
        }

        /// <summary>
        ///  SSLの値の列挙型
        /// </summary>
        public enum SSLType
        {
            /// <summary>
            /// None is -1, which sits outside the 0/1 range of Off and On. A stored value of -1
            /// therefore cannot be mistaken for either real setting.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1
        }

        /// <summary>
        /// カメラモデルの列挙型
        /// </summary>
        public enum ImagePatternType : int
        {
            /// <summary>
            /// Runs 0 to 9, the same range that the FourStreamMode switch handles in
            /// CreateEquipmentInfo and CreateCameraInfo. The number 9, named FourStreamMode here,
            /// is the one that switch turns into 1.
            /// </summary>
            None = 0,
            Fisheye = 1,
            Fisheye_PTZ4 = 2,
            Fisheye_DoublePanorama = 3,
            Fisheye_Panorama = 4,
            PTZ1 = 5,
            PTZ4 = 6,
            DoublePanorama = 7,
            Panorama = 8,
            FourStreamMode = 9
        }

        /// <summary>
        /// 配信モードの列挙型
        /// </summary>
        public enum StreamingModeType
        {
            /// <summary>
            /// None is -1 and the real modes run 0 to 4. The StreamingMode1 to StreamingMode4
            /// fields start at 1, which is the FixedFrameRate number.
            /// </summary>
            None = -1,
            FixedBitRate = 0,
            FixedFrameRate = 1,
            BestEffort = 2,
            AdvancedVariableBitRate = 3,
            VariableBitRate = 4
        }

        /// <summary>
        /// 最大ビットレートの列挙型
        /// </summary>
        public enum StreamMaxBitRateType
        {
            /// <summary>
            /// The Stream1MaxBitRate to Stream4MaxBitRate fields start at 1, which is the Middle
            /// number. None is -1 and sits below High at 0.
            /// </summary>
            None = -1,
            High = 0,
            Middle = 1,
            Low = 2
        }

        /// <summary>
        /// 制御周期の列挙型
        /// </summary>
        public enum StreamControlPeriodType
        {
            /// <summary>
            /// Each number is a count of hours. SixHours is 6, OneDay is 24 and OneWeek is 168,
            /// that is 7 × 24. The four control period fields start at 24, the OneDay value.
            /// </summary>
            None = -1,
            Hour = 1,
            SixHours = 6,
            OneDay = 24,
            OneWeek = 168
        }

        /// <summary>
        /// 1クライアントあたりの配信量制御(kbps)の列挙型
        /// </summary>
        public enum StreamOneClientBitRate
        {
            /// <summary>
            /// Each member's number equals the kbps figure in its name, so BitRate_1536 is 1536 and
            /// BitRate_16384 is 16384. The numbers can be used as rates directly. The four client
            /// bit-rate fields start at 1024.
            /// </summary>
            None = -1,
            BitRate_64 = 64,
            BitRate_128 = 128,
            BitRate_256 = 256,
            BitRate_384 = 384,
            BitRate_512 = 512,
            BitRate_768 = 768,
            BitRate_1024 = 1024,
            BitRate_1536 = 1536,
            BitRate_2048 = 2048,
            BitRate_3072 = 3072,
            BitRate_4096 = 4096,
            BitRate_6144 = 6144,
            BitRate_8192 = 8192,
            BitRate_10240 = 10240,
            BitRate_12288 = 12288,
            BitRate_14336 = 14336,
            BitRate_16384 = 16384
        }

        /// <summary>
        /// OSD表示の列挙型
        /// </summary>
        public enum OsdNameDispType
        {
            /// <summary>
            /// None is -1. Off and On use 0 and 1, the same numbering as the SSL and pan-tilt flip
            /// enums.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1
        }

        /// <summary>
        /// 時刻表示の列挙型
        /// </summary>
        public enum TimeDispType
        {
            /// <summary>
            /// Twelve is 1 and TwentyFour is 2, so 0 always means no time display. The TimeDisp
            /// field has no initializer and so starts at 0, which is Off.
            /// </summary>
            None = -1,
            Off = 0,
            Twelve = 1,
            TwentyFour = 2
        }

        /// <summary>
        /// OSD位置の列挙型
        /// </summary>
        public enum OsdNameDispPosType
        {
            /// <summary>
            /// Six positions numbered 0 to 5. OsdNameDispPos starts at 0, which is LeftUp here.
            /// </summary>
            None = -1,
            LeftUp = 0,
            LeftDown = 1,
            RightUp = 2,
            RightDown = 3,
            CenterUp = 4,
            CenterDown = 5
        }

        /// <summary>
        /// 解像度の列挙型
        /// </summary>
        public enum ResolutionPatternType : int
        {
            /// <summary>
            /// The numbers come in separate blocks: 1 to 7, 101 to 106, 201 to 204 plus 207, and
            /// 301 to 303. The values are not contiguous, so they cannot serve as indexes into a
            /// list of resolutions.
            /// </summary>
            QVGA = 1,
            VGA = 2,
            SVGA = 3,
            SXVGA = 4,
            QXGA = 5,
            Five_M = 6,
            Twelve_M = 7,
            QVGAW = 101,
            HVGAW = 102,
            HD = 103,
            FHD = 104,
            WQHD = 105,
            FourKUHD = 106,
            One_Six_M = 201,
            Four_M = 202,
            Eight_M = 203,
            Nine_M = 204,
            /// <summary>
            /// 207 follows 204 directly, so the numbers 205 and 206 are not members of this enum.
            /// </summary>
            FE_Five_M = 207,
            Zero_Two_M = 301,
            One_M = 302,
            Two_M = 303
        }

        /// <summary>
        /// インターネットモードの列挙型
        /// </summary>
        public enum InstallationMethodType
        {
            /// <summary>
            /// InstallationMethod starts at 2, which is WallInstallation here. None is -1, below
            /// CeilingInstallation at 0.
            /// </summary>
            None = -1,
            CeilingInstallation = 0,
            TabletopInstallation = 1,
            WallInstallation = 2
        }

        /// <summary>
        /// 画像回転の列挙型
        /// </summary>
        public enum PanTiltFlipType
        {
            /// <summary>
            /// Uses the same -1/0/1 pattern as the other on/off enums. The PanTiltFlip field has no
            /// initializer and so starts at 0, which is Off.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// 超ワイドダイナミックの列挙型
        /// </summary>
        public enum SuperDynamic_WideDynamicType
        {
            /// <summary>
            /// Off is 0 and the three On levels are 1 to 3. A plain test for zero tells whether any
            /// level is active.
            /// </summary>
            None = -1,
            Off = 0,
            On_Normal = 1,
            On_High = 2,
            On_SuperD = 3,
        }

        /// <summary>
        /// ダーク補正の列挙型
        /// </summary>
        public enum DarkCorrectionType
        {
            /// <summary>
            /// The DarkCorrection field starts at 0, which is Off in this numbering.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// ランプ表示の列挙型
        /// </summary>
        public enum LumpDispType
        {
            /// <summary>
            /// LumpDisp starts at 1, which is Lighting_FullTime. Extinction is 0.
            /// </summary>
            None = -1,
            Extinction = 0,
            Lighting_FullTime = 1,
            Lighting_AccessTime = 2,
        }

        /// <summary>
        /// バックライト補正の列挙型
        /// </summary>
        public enum BackLightCorrectionType
        {
            /// <summary>
            /// HLC takes 2 and extends the 0/1 off-on pair. BackLightCorrection starts at 1, which
            /// is On.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1,
            HLC = 2,
        }

        /// <summary>
        /// ライト発光量の列挙型
        /// </summary>
        public enum AmountOfLightControlType
        {
            /// <summary>
            /// Unlike most enums here, None is 99 and not -1. It is placed after the real values 0
            /// to 2.
            /// </summary>
            IndoorShooting = 0,
            Flickerless_Fifty = 1,
            Flickerless_Sixty = 2,
            /// <summary>
            /// AmountOfLightControl starts at 1, which is Flickerless_Fifty. The None marker 99
            /// lies well outside the real range 0 to 2.
            /// </summary>
            None = 99,
        }

        /// <summary>
        /// オートスローシャッター(最長露光時間)の列挙型
        /// </summary>
        public enum AutoSlowShutterType
        {
            /// <summary>
            /// Off is 0 and the exposure steps are numbered 1 to 5 in order. The numbers are
            /// positions, not the figures in the names: Sixteen is 5.
            /// </summary>
            Off = 0,
            Two = 1,
            Four = 2,
            Six = 3,
            Ten = 4,
            Sixteen = 5,
            /// <summary>
            /// None is 99 again. AutoSlowShutter starts at 2, which is the Four step.
            /// </summary>
            None = 99,
        }

        /// <summary>
        /// 白黒切換の列挙型
        /// </summary>
        public enum SwitchingBlackAndWhiteType
        {
            /// <summary>
            /// Off is 0, the three automatic modes are 1 to 3 and On is 4. So On is not the 1 that
            /// it is in the simpler on/off enums.
            /// </summary>
            Off = 0,
            Auto1 = 1,
            Auto2 = 2,
            Auto3 = 3,
            On = 4,
            /// <summary>
            /// SwitchingBlackAndWhite starts at 1, which is Auto1. None is 99, matching the other
            /// two enums in this group.
            /// </summary>
            None = 99,
        }

        /// <summary>
        /// 動体検知時/静体検知時の列挙型
        /// </summary>
        public enum MotionSensingAlarmType
        {
            /// <summary>
            /// Uses the same -1/0/1 pattern as the other on/off enums. VmdAlarm has no initializer
            /// and starts at 0, which is Off.
            /// </summary>
            None = -1,
            Off = 0,
            On = 1,
        }

        /// <summary>
        /// 動体検知感度の列挙型
        /// </summary>
        public enum DetectionSensitivityType
        {
            /// <summary>
            /// The levels run 1 to 15 with no 0 member. VmdSensitivity starts at 1, the lowest
            /// level.
            /// </summary>
            None = -1,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5,
            Six = 6,
            Seven = 7,
            Eight = 8,
            Nine = 9,
            Ten = 10,
            Eleven = 11,
            Twelve = 12,
            Thriteen = 13,
            Fourteen = 14,
            Fifteen = 15
        }

        /// <summary>
        /// 更新間隔の列挙型
        /// </summary>
        public enum RefreshIntervalType
        {
            /// <summary>
            /// The numbers are ordinal positions 0 to 4, not interval lengths: Interval_1 is 2.
            /// RefreshInterval starts at 2, which is therefore Interval_1.
            /// </summary>
            None = -1,
            Interval_0_2 = 0,
            Interval_0_5 = 1,
            Interval_1 = 2,
            Interval_2 = 3,
            Interval_3 = 4
        }

        /// <summary>
        /// 静止画取得上限値
        /// </summary>
        public enum GetJpegImageUpdateSpeedType
        {
            /// <summary>
            /// Except for Auto and All, each number is ten times the figure in the name, so
            /// ZeroPointFive is 5 and Fifteen is 150. All is 600, the largest value. The
            /// GetJpegImageUpdateSpeed property itself is a float, while these members are ints.
            /// </summary>
            Auto = 0,
            ZeroPointOne = 1,
            ZeroPointTwo = 2,
            ZeroPointThree = 3,
            ZeroPointFive = 5,
            One = 10,
            Two = 20,
            Three = 30,
            Five = 50,
            Ten = 100,
            Fifteen = 150,
            All = 600,
        }

        /// <summary>
        /// 音声重畳(マイク)感度の列挙型
        /// </summary>
        public enum MicSensitivityType
        {
            /// <summary>
            /// Levels run 0 to 5. MicSensitivity starts at 3, which is the Three level.
            /// </summary>
            None = -1,
            Zero = 0,
            One = 1,
            Two = 2,
            Three = 3,
            Four = 4,
            Five = 5
        }

        #endregion
        #region 型
        /// <summary>
        /// 機器情報リスト画面の「Check_ValueChanged」のデリゲート定義
        /// </summary>
        public delegate void DelegateCheck_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 機器情報リスト画面の「AdvancedSetting_objRate_ValueChanged」のデリゲート定義
        /// </summary>
        public delegate void DelegateRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// JPEG解像度のDelegate
        /// </summary>
        public delegate void DelegateJpegResolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム伝送方式のDelegate
        /// </summary>
        public delegate void DelegateStreamType_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// インターネットモードのDelegate
        /// </summary>
        public delegate void DelegateInternetMode_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// SSLのDelegate
        /// </summary>
        public delegate void DelegateSsl_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 暗号化強度(cipher)のDelegate
        /// </summary>
        public delegate void DelegateCipher_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 自動追尾のDelegate
        /// </summary>
        public delegate void DelegateAutoTracking_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 美嘉微自動追尾・エリア追尾のDelegate
        /// </summary>
        public delegate void DelegateMikami_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 画質のDelegate
        /// </summary>
        public delegate void DelegateImageQuality_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 音声収録のDelegate
        /// </summary>
        public delegate void DelegateAudioRecording_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// カメラ連動のDelegate
        /// </summary>
        public delegate void DelegateLinkedCamera_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// AV整合性補正のDelegate
        /// </summary>
        public delegate void DelegateAVTimingCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// スマートコーディングのDelegate
        /// </summary>
        public delegate void DelegateSmartCoding_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// MORのDelegate
        /// </summary>
        public delegate void DelegateMOR_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ライブのDelegate
        /// </summary>
        public delegate void DelegateLiveTarget_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 圧縮技術のDelegate
        /// </summary>
        public delegate void DelegateCompression_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 当初学習のDelegate
        /// </summary>
        public delegate void DelegateMORInit_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 通常学習のDelegate
        /// </summary>
        public delegate void DelegateMORNormal_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 認証のDelegate
        /// </summary>
        public delegate void DelegateAuthentication_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// IPアドレスのDelegate
        /// </summary>
        public delegate void DelegateIPAddress_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ポート番号のDelegate
        /// </summary>
        public delegate void DelegatePortNumber_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// カメラタイプのDelegate
        /// </summary>
        public delegate void DelegateCameraType_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// カメラ名称のDelegate
        /// </summary>
        public delegate void DelegateCameraTitle_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// OSD名称のDelegate
        /// </summary>
        public delegate void DelegateOsdName_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// OSD表示のDelegate
        /// </summary>
        public delegate void DelegateOsdNameDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 時刻表示のDelegate
        /// </summary>
        public delegate void DelegateTimeDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// OSD位置のDelegate
        /// </summary>
        public delegate void DelegateOsdNameDispPos_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1の解像度のDelegate
        /// </summary>
        public delegate void DelegateStream1Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1の配信モードのDelegate
        /// </summary>
        public delegate void DelegateStreamingMode1_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1の最大ビットレートのDelegate
        /// </summary>
        public delegate void DelegateStream1MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1の制御周期のDelegate
        /// </summary>
        public delegate void DelegateStream1ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム1の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public delegate void DelegateStream1ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2の解像度のDelegate
        /// </summary>
        public delegate void DelegateStream2Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2の配信モードのDelegate
        /// </summary>
        public delegate void DelegateStreamingMode2_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2の最大ビットレートのDelegate
        /// </summary>
        public delegate void DelegateStream2MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2の制御周期のDelegate
        /// </summary>
        public delegate void DelegateStream2ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム2の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public delegate void DelegateStream2ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3の解像度のDelegate
        /// </summary>
        public delegate void DelegateStream3Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3の配信モードのDelegate
        /// </summary>
        public delegate void DelegateStreamingMode3_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3の最大ビットレートのDelegate
        /// </summary>
        public delegate void DelegateStream3MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3の制御周期のDelegate
        /// </summary>
        public delegate void DelegateStream3ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム3の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public delegate void DelegateStream3ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4の解像度のDelegate
        /// </summary>
        public delegate void DelegateStream4Resolution_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4の配信モードのDelegate
        /// </summary>
        public delegate void DelegateStreamingMode4_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4の最大ビットレートのDelegate
        /// </summary>
        public delegate void DelegateStream4MaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4の制御周期のDelegate
        /// </summary>
        public delegate void DelegateStream4ControlPeriod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ストリーム4の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public delegate void DelegateStream4ClientMaxBitRate_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 更新間隔のDelegate
        /// </summary>
        public delegate void DelegateRefreshInterval_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 設置方法のDelegate
        /// </summary>
        public delegate void DelegateInstallationMethod_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 画像回転のDelegate
        /// </summary>
        public delegate void DelegateImageRotation_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// パンチルト反転のDelegate
        /// </summary>
        public delegate void DelegatePanTiltFlip_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 超ワイドダイナミックのDelegate
        /// </summary>
        public delegate void DelegateSuperDynamic_WideDynamic_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ダーク補正のDelegate
        /// </summary>
        public delegate void DelegateDarkCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ランプ表示のDelegate
        /// </summary>
        public delegate void DelegateLumpDisp_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// バックライト補正のDelegate
        /// </summary>
        public delegate void DelegateBackLightCorrection_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// ライト発光量のDelegate
        /// </summary>
        public delegate void DelegateAmountOfLightControl_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// オートスローシャッター(最長露光時間)のDelegate
        /// </summary>
        public delegate void DelegateAutoSlowShutter_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 白黒切換のDelegate
        /// </summary>
        public delegate void DelegateSwitchingBlackAndWhite_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 動体検知時警報出力のDelegate
        /// </summary>
        public delegate void DelegateVmdAlarm_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 動体検知感度のDelegate
        /// </summary>
        public delegate void DelegateVmdSensitivity_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// 音声重畳感度のDelegate
        /// </summary>
        public delegate void DelegateMicSensitivity_ValueChanged(AdvancedSettingViewModel sender);
        /// <summary>
        /// イメージ切換のDelegate
        /// </summary>
        public delegate void DelegateImagePattern_ValueChanged(AdvancedSettingViewModel sender);
        #endregion
        #region 変数
        /// <summary>
        /// 機器情報リスト画面の「Check_ValueChanged」を参照するデリゲート
        /// </summary>
        public AdvancedSettingViewModel.DelegateCheck_ValueChanged Check_ValueChanged;
        /// <summary>
        /// 機器情報リスト画面の「AdvancedSetting_objRate_ValueChanged」を参照するデリゲート
        /// </summary>
        public AdvancedSettingViewModel.DelegateRate_ValueChanged Rate_ValueChanged;
        /// <summary>
        /// JPEG解像度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateJpegResolution_ValueChanged JpegResolution_ValueChanged;
        /// <summary>
        /// ストリーム伝送方式のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStreamType_ValueChanged StreamType_ValueChanged;
        /// <summary>
        /// インターネットモードのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateInternetMode_ValueChanged InternetMode_ValueChanged;
        /// <summary>
        /// SSLのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateSsl_ValueChanged Ssl_ValueChanged;
        /// <summary>
        /// 暗号化強度(cipher)のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateCipher_ValueChanged Cipher_ValueChanged;
        /// <summary>
        /// 自動追尾のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAutoTracking_ValueChanged AutoTracking_ValueChanged;
        /// <summary>
        /// 美嘉微自動追尾・エリア追尾のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateMikami_ValueChanged Mikami_ValueChanged;
        /// <summary>
        /// 画質のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateImageQuality_ValueChanged ImageQuality_ValueChanged;
        /// <summary>
        /// 音声収録のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAudioRecording_ValueChanged AudioRecording_ValueChanged;
        /// <summary>
        /// カメラ連動のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateLinkedCamera_ValueChanged LinkedCamera_PreviewValueChange;
        /// <summary>
        /// カメラ連動のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateLinkedCamera_ValueChanged LinkedCamera_ValueChanged;
        /// <summary>
        /// AV整合性補正のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAVTimingCorrection_ValueChanged AVTimingCorrection_ValueChanged;
        /// <summary>
        /// スマートコーディングのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateSmartCoding_ValueChanged SmartCoding_ValueChanged;
        /// <summary>
        /// MORのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateMOR_ValueChanged MOR_ValueChanged;
        /// <summary>
        /// ライブのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateLiveTarget_ValueChanged LiveTarget_ValueChanged;
        /// <summary>
        /// 圧縮技術のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateCompression_ValueChanged Compression_ValueChanged;
        /// <summary>
        /// 当初学習のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateMORInit_ValueChanged MORInit_ValueChanged;
        /// <summary>
        /// 通常学習のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateMORNormal_ValueChanged MORNormal_ValueChanged;
        /// <summary>
        /// 認証のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAuthentication_ValueChanged Authentication_ValueChanged;
        /// <summary>
        /// IPアドレスのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateIPAddress_ValueChanged IPAddress_ValueChanged;
        /// <summary>
        /// ポート番号のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegatePortNumber_ValueChanged PortNumber_ValueChanged;
        /// <summary>
        /// カメラタイプのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateCameraType_ValueChanged CameraType_ValueChanged;
        /// <summary>
        /// カメラ名称のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateCameraTitle_ValueChanged CameraTitle_ValueChanged;
        /// <summary>
        /// OSD名称のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateOsdName_ValueChanged OsdName_ValueChanged;
        /// <summary>
        /// OSD表示のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateOsdNameDisp_ValueChanged OsdNameDisp_ValueChanged;
        /// <summary>
        /// 時刻表示のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateTimeDisp_ValueChanged TimeDisp_ValueChanged;
        /// <summary>
        /// OSD位置のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateOsdNameDispPos_ValueChanged OsdNameDispPos_ValueChanged;
        /// <summary>
        /// ストリーム1の解像度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream1Resolution_ValueChanged Stream1Resolution_ValueChanged;
        /// <summary>
        /// ストリーム1の配信モードのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStreamingMode1_ValueChanged StreamingMode1_ValueChanged;
        /// <summary>
        /// ストリーム1の最大ビットレートのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream1MaxBitRate_ValueChanged Stream1MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム1の制御周期のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream1ControlPeriod_ValueChanged Stream1ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム1の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream1ClientMaxBitRate_ValueChanged Stream1ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム2の解像度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream2Resolution_ValueChanged Stream2Resolution_ValueChanged;
        /// <summary>
        /// ストリーム2の配信モードのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStreamingMode2_ValueChanged StreamingMode2_ValueChanged;
        /// <summary>
        /// ストリーム2の最大ビットレートのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream2MaxBitRate_ValueChanged Stream2MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム2の制御周期のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream2ControlPeriod_ValueChanged Stream2ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム2の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream2ClientMaxBitRate_ValueChanged Stream2ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム3の解像度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream3Resolution_ValueChanged Stream3Resolution_ValueChanged;
        /// <summary>
        /// ストリーム3の配信モードのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStreamingMode3_ValueChanged StreamingMode3_ValueChanged;
        /// <summary>
        /// ストリーム3の最大ビットレートのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream3MaxBitRate_ValueChanged Stream3MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム3の制御周期のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream3ControlPeriod_ValueChanged Stream3ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム3の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream3ClientMaxBitRate_ValueChanged Stream3ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム4の解像度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream4Resolution_ValueChanged Stream4Resolution_ValueChanged;
        /// <summary>
        /// ストリーム4の配信モードのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStreamingMode4_ValueChanged StreamingMode4_ValueChanged;
        /// <summary>
        /// ストリーム4の最大ビットレートのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream4MaxBitRate_ValueChanged Stream4MaxBitRate_ValueChanged;
        /// <summary>
        /// ストリーム4の制御周期のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream4ControlPeriod_ValueChanged Stream4ControlPeriod_ValueChanged;
        /// <summary>
        /// ストリーム4の1クライアントあたりの配信量制御のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateStream4ClientMaxBitRate_ValueChanged Stream4ClientMaxBitRate_ValueChanged;
        /// <summary>
        /// 更新間隔のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateRefreshInterval_ValueChanged RefreshInterval_ValueChanged;
        /// <summary>
        /// 設置方法のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateInstallationMethod_ValueChanged InstallationMethod_ValueChanged;
        /// <summary>
        /// 画像回転のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateImageRotation_ValueChanged ImageRotation_ValueChanged;
        /// <summary>
        /// パンチルト反転のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegatePanTiltFlip_ValueChanged PanTiltFlip_ValueChanged;
        /// <summary>
        /// 超ワイドダイナミックのDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateSuperDynamic_WideDynamic_ValueChanged SuperDynamic_WideDynamic_ValueChanged;
        /// <summary>
        /// ダーク補正のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateDarkCorrection_ValueChanged DarkCorrection_ValueChanged;
        /// <summary>
        /// ランプ表示のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateLumpDisp_ValueChanged LumpDisp_ValueChanged;
        /// <summary>
        /// バックライト補正のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateBackLightCorrection_ValueChanged BackLightCorrection_ValueChanged;
        /// <summary>
        /// ライト発光量のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAmountOfLightControl_ValueChanged AmountOfLightControl_ValueChanged;
        /// <summary>
        /// オートスローシャッター(最長露光時間)のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateAutoSlowShutter_ValueChanged AutoSlowShutter_ValueChanged;
        /// <summary>
        /// 白黒切換のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateSwitchingBlackAndWhite_ValueChanged SwitchingBlackAndWhite_ValueChanged;
        /// <summary>
        /// 動体検知時警報出力のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateVmdAlarm_ValueChanged VmdAlarm_ValueChanged;
        /// <summary>
        /// 動体検知感度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateVmdSensitivity_ValueChanged VmdSensitivity_ValueChanged;
        /// <summary>
        /// 音声重畳感度のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateMicSensitivity_ValueChanged MicSensitivity_ValueChanged;
        /// <summary>
        /// イメージ切換のDelegate
        /// </summary>
        public AdvancedSettingViewModel.DelegateImagePattern_ValueChanged ImagePattern_ValueChanged;

        // 機器情報リスト一覧から「カメラ情報」を参照。
        private bool _isChecked;
        /// <summary>
        /// チェック
        /// </summary>
        public bool IsChecked
        {
            // Returns the stored flag without any side effect.
            get { return _isChecked; }
            set
            {
                // Stores the flag and calls Check_ValueChanged on every assignment, even one that
                // repeats the current value. The screen's handler therefore runs whenever the
                // check box is written, and PropertyChanged follows it.
                _isChecked = value;
                if(this.Check_ValueChanged != null)
                {
                    this.Check_ValueChanged(this);
                }
                this.OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so the setter's comparison and the log text
        /// in OutputProperties work before any address is assigned.
        /// </summary>
        private string _ipAddress = "";
        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
            set
            {
                // The string comparison is by value. IPAddress_ValueChanged therefore runs only
                // when the text really differs, while PropertyChanged is still raised on every
                // assignment, so rebinding the same text refreshes the view without rerunning the
                // handler.
                if(_ipAddress != value)
                {
                    _ipAddress = value;
                    if(this.IPAddress_ValueChanged != null)
                    {
                        this.IPAddress_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("IPAddress");
            }
        }

        /// <summary>
        /// Starts empty. This is the title edited in the row, separate from RecorderCameraTitle and
        /// AsmCameraTitle.
        /// </summary>
        private string _cameraTitle = "";
        /// <summary>
        /// カメラタイトル
        /// </summary>
        public string CameraTitle
        {
            get { return _cameraTitle; }
            set
            {
                // The delegate runs only for a different string. Assigning the same title again
                // only raises PropertyChanged.
                if(_cameraTitle != value)
                {
                    _cameraTitle = value;
                    if(this.CameraTitle_ValueChanged != null)
                    {
                        this.CameraTitle_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("CameraTitle");
            }
        }

        /// <summary>
        /// Starts at 80. CreateCameraInfo copies it into HttpPortNo.
        /// </summary>
        private int _portNumber = 80;
        /// <summary>
        /// ポート番号
        /// </summary>
        public int PortNumber
        {
            get { return _portNumber; }
            set
            {
                // Because the field already holds 80, assigning 80 to a fresh instance does not
                // call PortNumber_ValueChanged. Assigning 8080 calls it once and then raises
                // PropertyChanged.
                if(_portNumber != value)
                {
                    _portNumber = value;
                    if(this.PortNumber_ValueChanged != null)
                    {
                        this.PortNumber_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("PortNumber");
            }
        }

        /// <summary>
        /// オフライン(カメラではブロードキャストのなかった機器。未設定扱い。 レコーダーでは保守対象未了機器）の時に、全許可
        /// </summary>
        public bool IsOffline { get; set; } = false;
           
        /// <summary>
        /// Starts as true. The setter calls no delegate and only stores the value and notifies the
        /// view.
        /// </summary>
        private bool _vSeriesDisabled = true;
        /// <summary>
        /// Ｖシリーズが利用可・不可
        /// </summary>
        public bool VSeriesDisabled
        {
            get { return _vSeriesDisabled; }
            set
            {
                // Stored and announced unconditionally. GetCopy does not assign this property, so
                // a copy goes back to true.
                _vSeriesDisabled = value;
                this.OnPropertyChanged("VSeriesDisabled");
            }
        }

        /// <summary>
        /// Starts as true. Like VSeriesDisabled, it is not set by GetCopy, so copies hold the
        /// initial true.
        /// </summary>
        private bool _multiSensorDisabled = true;
        /// <summary>
        /// マルチセンサが利用可・不可
        /// </summary>
        public bool MultiSensorDisabled
        {
            get { return _multiSensorDisabled; }
            set
            {
                _multiSensorDisabled = value;
                this.OnPropertyChanged("MultiSensorDisabled");
            }
        }

        /// <summary>
        /// Channel number. GetCopy copies it, while GetAdvancedSetting does not carry it into the
        /// data model.
        /// </summary>
        private int _ch;
        /// <summary>
        /// カメラチャンネル
        /// </summary>
        public int Ch
        {
            get { return _ch; }
            set
            {
                _ch = value;
                this.OnPropertyChanged("Ch");
            }
        }

        /// <summary>
        /// Starts at 0. GetCopy copies it, but GetAdvancedSetting leaves it out.
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// カメラ ID
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            set
            {
                // The setter only stores the value and raises no PropertyChanged, so a view bound
                // to CameraId is not refreshed when it changes.
                _cameraId = value;
            }
        }

        /// <summary>
        /// Error flag for the IP field. The setter has no delegate, so setting it only changes what
        /// the view shows.
        /// </summary>
        private bool _isInputErrorIp;
        /// <summary>
        /// IP入力エラー
        /// </summary>
        public bool IsInputErrorIp
        {
            get { return _isInputErrorIp; }
            set
            {
                // Stored and announced unconditionally. GetCopy does not assign it, so a copy
                // starts with no IP error.
                _isInputErrorIp = value;
                this.OnPropertyChanged("IsInputErrorIp");
            }
        }

        private bool _isInputErrorPort;
        /// <summary>
        /// ポート入力エラー
        /// </summary>
        public bool IsInputErrorPort
        {
            get { return _isInputErrorPort; }
            set
            {
                // Stored and announced unconditionally. GetCopy leaves it at false in the copy.
                _isInputErrorPort = value;
                this.OnPropertyChanged("IsInputErrorPort");
            }
        }

        private bool _isInputErrorTitle;
        /// <summary>
        /// カメラタイトル入力エラー
        /// </summary>
        public bool IsInputErrorTitle
        {
            get { return _isInputErrorTitle; }
            set
            {
                // Stored and announced unconditionally. GetCopy leaves it at false in the copy.
                _isInputErrorTitle = value;
                this.OnPropertyChanged("IsInputErrorTitle");
            }
        }

        /// <summary>
        /// Starts as true. GetCopy carries the flag over, while GetAdvancedSetting does not.
        /// </summary>
        private bool _isSupportedCamera = true;
        /// <summary>
        /// 対応カメラか（アプリ未対応 or レコーダー保守対象外は false）
        /// </summary>
        public bool IsSupportedCamera
        {
            get { return _isSupportedCamera; }
            set
            {
                _isSupportedCamera = value;
                this.OnPropertyChanged("IsSupportedCamera");
            }
        }
        /// <summary>
        /// AIプライバシーガード対応可否
        /// 単体：プライバシーガード対応機器かどうか
        /// デュアル：リンクカメラがプライバシーガード対応機器かどうか
        /// </summary>
        private int _isAiPrivacyGuard;
        /// <summary>
        /// Held as an int rather than a bool. Code that tests it must compare numbers, not treat it
        /// as a flag.
        /// </summary>
        public int IsAiPrivacyGuard
        {
            get { return _isAiPrivacyGuard; }
            set
            {
                // Stored and announced with no change check. GetCopy copies it, and
                // GetAdvancedSetting leaves it out.
                _isAiPrivacyGuard = value;
                this.OnPropertyChanged("IsAiPrivacyGuard");
            }
        }
        /// <summary>
        /// AIプライバシーガード対応可否
        /// 単体：プライバシーガード対応機器かどうか
        /// デュアル：センサーカメラのチャンネルを格納
        /// </summary>
        private int _isAiPrivacyGuardCh;
        /// <summary>
        /// Another int, separate from IsAiPrivacyGuard. GetCopy copies both fields one by one.
        /// </summary>
        public int IsAiPrivacyGuardCh
        {
            get { return _isAiPrivacyGuardCh; }
            set
            {
                _isAiPrivacyGuardCh = value;
                this.OnPropertyChanged("IsAiPrivacyGuardCh");
            }
        }

        /// <summary>
        /// Starts empty. GetCopy and GetAdvancedSetting both pass the model string through
        /// unchanged.
        /// </summary>
        private string _model = "";
        /// <summary>
        /// 型式
        /// 機器情報、レコーダー情報、ASM情報から取れる型式
        /// </summary>
        public string Model
        {
            get { return _model; }
            set
            {
                _model = value;
                this.OnPropertyChanged("Model");
            }
        }
           
        /// <summary>
        /// Starts empty. This title is copied by GetCopy and GetAdvancedSetting but is not used by
        /// CreateCameraInfo.
        /// </summary>
        private string _recorderCameraTitle = "";
        /// <summary>
        /// レコーダー情報カメラタイトル
        /// </summary>
        public string RecorderCameraTitle
        {
            get { return _recorderCameraTitle; }
            set
            {
                _recorderCameraTitle = value;
                this.OnPropertyChanged("RecorderCameraTitle");
            }
        }

        /// <summary>
        /// Starts empty. This is the title that CreateCameraInfo writes into CameraName, rather
        /// than CameraTitle or RecorderCameraTitle.
        /// </summary>
        private string _asmCameraTitle = "";
        /// <summary>
        /// ASM情報カメラタイトル
        /// </summary>
        public string AsmCameraTitle
        {
            get { return _asmCameraTitle; }
            set
            {
                _asmCameraTitle = value;
                this.OnPropertyChanged("AsmCameraTitle");
            }
        }

        /// <summary>
        /// The red brush and the fixed type text are only initial display values until a caller
        /// sets them.
        /// </summary>
        // Held as object and given its red default on first read: Mono has no PresentationCore, and a WPF-typed field stops the class from loading there.
        private object _cameraTypeIcon;
        /// <summary>
        /// カメラタイプのアイコン
        /// </summary>
        public System.Windows.Media.Brush CameraTypeIcon
        {
            // When the field is null, the getter stores Brushes.Red and returns it. Assigning null
            // therefore resets the icon: the next read stores and returns red again. Merely
            // reading it, as GetCopy and OutputProperties do, fills in the default.
            get { return (System.Windows.Media.Brush)(_cameraTypeIcon ?? (_cameraTypeIcon = System.Windows.Media.Brushes.Red)); }
            set
            {
                // Accepts any Brush, including null, and raises PropertyChanged. No delegate is
                // called.
                _cameraTypeIcon = value;
                this.OnPropertyChanged("CameraTypeIcon");
            }
        }

        /// <summary>
        /// GetCopy and GetAdvancedSetting pass the current text on unchanged, so a copy made before
        /// any caller sets it keeps this initial text.
        /// </summary>
        private string _cameraTypeText = "ドーム型カメラ1";
        /// <summary>
        /// カメラタイプ
        /// </summary>
        public string CameraTypeText
        {
            get { return _cameraTypeText; }
            set
            {
                _cameraTypeText = value;
                this.OnPropertyChanged("CameraTypeText");
            }
        }

        // 左の入力項目
        //---ライブ---
        private DataTable _liveItem;
        /// <summary>
        /// ライブ
        /// </summary>
        public DataTable LiveItem
        {
            // Holds the choice rows for the live selector. GetCopy hands the same DataTable to the
            // copy, so both rows share one table.
            get { return _liveItem; }
            set
            {
                _liveItem = value;
                this.OnPropertyChanged("LiveItem");
            }
        }

        /// <summary>
        /// Starts at 1. It is an int, not a bool, so bindings compare it with the Desable and
        /// Enable numbers.
        /// </summary>
        private int _LiveIsEnabled = 1;
        /// <summary>
        /// ライブの利用可・不可
        /// </summary>
        public int LiveIsEnabled
        {
            get { return _LiveIsEnabled; }
            set
            {
                // The comparison only guards the store. PropertyChanged is raised whether or not
                // the value changed, and no delegate is called.
                if( _LiveIsEnabled != value)
                {
                    _LiveIsEnabled = value;
                }
                this.OnPropertyChanged("LiveIsEnabled");
            }
        }

        /// <summary>
        /// Starts at 1, the LiveTargetType.Recorder number. CreateCameraInfo uses this value only
        /// when the equipment type is CAMERA.
        /// </summary>
        private int _live = 1;
        /// <summary>
        /// ライブ
        /// </summary>
        public int Live
        {
            get { return _live; }
            set
            {
                // LiveTarget_ValueChanged runs only for a new number. Setting the current value
                // again only notifies the view.
                if(_live != value)
                {
                    _live = value;
                    if(this.LiveTarget_ValueChanged != null)
                    {
                        this.LiveTarget_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Live");
            }
        }

        //---カメラタイプ---
        private DataTable _cameraTypeItem;
        /// <summary>
        /// カメラタイプ
        /// </summary>
        public DataTable CameraTypeItem
        {
            // Choice rows for the camera type. They are shared by reference with any copy made
            // through GetCopy.
            get { return _cameraTypeItem; }
            set
            {
                _cameraTypeItem = value;
                this.OnPropertyChanged("CameraTypeItem");
            }
        }
        /// <summary>
        /// カメラタイプ
        /// </summary>
        private int _cameraType;
        /// <summary>
        /// Starts at 0. CreateCameraInfo stores this value as PanTiltType on the new CameraModel.
        /// </summary>
        public int CameraType
        {
            get { return _cameraType; }
            set
            {
                // CameraType_ValueChanged runs only when the number differs, then PropertyChanged
                // is raised in any case.
                if(_cameraType != value)
                {
                    _cameraType = value;
                    if(this.CameraType_ValueChanged != null)
                    {
                        this.CameraType_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("CameraType");
            }
        }

        //---圧縮技術---
        private DataTable _compressionTechnologyItem;
        /// <summary>
        /// 圧縮技術
        /// </summary>
        public DataTable CompressionTechnologyItem
        {
            get { return _compressionTechnologyItem; }
            set
            {
                _compressionTechnologyItem = value;
                this.OnPropertyChanged("CompressionTechnologyItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo writes it to both CompressType and FtpPortNo, so one
        /// setting feeds two camera fields.
        /// </summary>
        private int _compressionTechnology;
        /// <summary>
        /// 圧縮技術
        /// </summary>
        public int CompressionTechnology
        {
            get { return _compressionTechnology; }
            set
            {
                // Compression_ValueChanged runs only on a real change. Writing the same number
                // again only notifies the view.
                if(_compressionTechnology != value)
                {
                    _compressionTechnology = value;
                    if(this.Compression_ValueChanged != null)
                    {
                        this.Compression_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("CompressionTechnology");
            }
        }

        private DataTable _authenticationItem;
        /// <summary>
        /// 認証
        /// </summary>
        public DataTable AuthenticationItem
        {
            get { return _authenticationItem; }
            set
            {
                _authenticationItem = value;
                this.OnPropertyChanged("AuthenticationItem");
            }
        }

        /// <summary>
        /// Starts at 0. Both create methods cast it to AuthenticationType, so the number must line
        /// up with that enum's values.
        /// </summary>
        private int _authentication;
        /// <summary>
        /// 認証
        /// </summary>
        public int Authentication
        {
            get { return _authentication; }
            set
            {
                // Stores the value and calls Authentication_ValueChanged on every assignment.
                // GetCopy's assignment on a fresh copy reaches no handler, because the copy has no
                // delegate attached.
                _authentication = value;
                if(this.Authentication_ValueChanged != null)
                {
                    this.Authentication_ValueChanged(this);
                }
                this.OnPropertyChanged("Authentication");
            }
        }

        /// <summary>
        /// Starts at 1. GetCopy does not assign it, so a copy always has the initial 1.
        /// </summary>
        private int _authenticationIsEnabled = 1;
        /// <summary>
        /// 認証の利用可・不可
        /// </summary>
        public int AuthenticationIsEnabled
        {
            get { return _authenticationIsEnabled; }
            set
            {
                // Only the store is guarded. PropertyChanged is raised even when the value is
                // unchanged.
                if (_authenticationIsEnabled != value)
                {
                    _authenticationIsEnabled = value;
                }
                this.OnPropertyChanged("AuthenticationIsEnabled");
            }
        }

        /// <summary>
        /// 圧縮技術のデフォルト値
        /// </summary>
        public int DefaultCompressionTechnology
        {
            // Starts at 0 and raises no notification. GetCopy and GetAdvancedSetting both leave it
            // out.
            get;
            set;
        } = 0;

        //---レート---
        private DataTable _rateItem;
        /// <summary>
        /// レート
        /// </summary>
        public DataTable RateItem
        {
            get { return _rateItem; }
            set
            {
                _rateItem = value;
                this.OnPropertyChanged("RateItem");
            }
        }

        /// <summary>
        /// Starts at 100, the same number as RateDefault, so a fresh instance reads as holding the
        /// default.
        /// </summary>
        private int _rate = 100;
        /// <summary>
        /// レート
        /// </summary>
        public int Rate
        {
            get { return _rate; }
            set
            {
                // Rate_ValueChanged runs only when the rate really changes. The number is stored
                // without a range check.
                if(_rate != value)
                {
                    _rate = value;
                    if(this.Rate_ValueChanged != null)
                    {
                        this.Rate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Rate");
            }
        }

        /// <summary>
        /// レートのデフォルト値
        /// </summary>
        public int RateDefault
        {
            // Plain value with no notification. GetCopy copies it next to Rate so the copy keeps
            // the same reference point.
            get;
            set;
        } = 100;

        //---JPEG解像度---
        private DataTable _jpegResolutionItem;
        /// <summary>
        /// JPEG解像度
        /// </summary>
        public DataTable JpegResolutionItem
        {
            get { return _jpegResolutionItem; }
            set
            {
                _jpegResolutionItem = value;
                this.OnPropertyChanged("JpegResolutionItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo copies it into ResolutionType.
        /// </summary>
        private int _jpegResolution;
        /// <summary>
        /// JPEG解像度
        /// </summary>
        public int JpegResolution
        {
            get { return _jpegResolution; }
            set
            {
                // JpegResolution_ValueChanged runs only for a new number, then the view is
                // notified.
                if(_jpegResolution != value)
                {
                    _jpegResolution = value;
                    if(this.JpegResolution_ValueChanged != null)
                    {
                        this.JpegResolution_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("JpegResolution");
            }
        }

        //---静止画取得上限値---
        private DataTable _getJpegImageUpdateSpeedItem;
        /// <summary>
        /// 静止画取得上限値
        /// </summary>
        public DataTable GetJpegImageUpdateSpeedItem
        {
            get { return _getJpegImageUpdateSpeedItem; }
            set
            {
                _getJpegImageUpdateSpeedItem = value;
                this.OnPropertyChanged("GetJpegImageUpdateSpeedItem");
            }
        }

        /// <summary>
        /// A float, unlike its neighbours. CreateCameraInfo copies it straight into FrameRate with
        /// no rounding of its own.
        /// </summary>
        private float _getJpegImageUpdateSpeed;
        /// <summary>
        /// 静止画取得上限値
        /// </summary>
        public float GetJpegImageUpdateSpeed
        {
            get { return _getJpegImageUpdateSpeed; }
            set
            {
                // Stored and announced with no change check and no delegate, so a handler cannot
                // react to this value.
                _getJpegImageUpdateSpeed = value;
                this.OnPropertyChanged("GetJpegImageUpdateSpeed");
            }
        }

        //---ストリーム伝送方式---
        private DataTable _streamTypeItem;
        /// <summary>
        /// ストリーム伝送方式
        /// </summary>
        public DataTable StreamTypeItem
        {
            get { return _streamTypeItem; }
            set
            {
                _streamTypeItem = value;
                this.OnPropertyChanged("StreamTypeItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo copies it into StreamType.
        /// </summary>
        private int _streamType;
        /// <summary>
        /// ストリーム伝送方式
        /// </summary>
        public int StreamType
        {
            get { return _streamType; }
            set
            {
                // StreamType_ValueChanged runs only on a real change.
                if(_streamType != value)
                {
                    _streamType = value;
                    if(this.StreamType_ValueChanged != null)
                    {
                        this.StreamType_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("StreamType");
            }
        }

        /// <summary>
        /// Starts at 1. GetCopy does not assign it, so copies return to 1.
        /// </summary>
        private int _streamIsEnabled = 1;
        /// <summary>
        /// ストリーム伝送方式の利用可・不可
        /// </summary>
        public int StreamIsEnabled
        {
            get { return _streamIsEnabled; }
            set
            {
                // Stored and announced unconditionally, with no delegate.
                _streamIsEnabled = value;
                this.OnPropertyChanged("StreamIsEnabled");
            }
        }

        //---インターネットモード---
        private DataTable _interNetModeItem;
        /// <summary>
        /// インターネットモード
        /// </summary>
        public DataTable InterNetModeItem
        {
            get { return _interNetModeItem; }
            set
            {
                _interNetModeItem = value;
                this.OnPropertyChanged("InterNetModeItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateEquipmentInfo reads it as an FTP flag for recorders, and
        /// CreateCameraInfo copies the raw number into InternetModeType.
        /// </summary>
        private int _interNetMode;
        /// <summary>
        /// インターネットモード
        /// </summary>
        public int InterNetMode
        {
            get { return _interNetMode; }
            set
            {
                if(_interNetMode != value)
                {
                    _interNetMode = value;
                    // The property is spelled InterNetMode, but its delegate field is
                    // InternetMode_ValueChanged. It runs only when the number changes.
                    if(this.InternetMode_ValueChanged != null)
                    {
                        this.InternetMode_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("InterNetMode");
            }
        }

        //---SSL---
        private int _sslFlagItem;
        /// <summary>
        /// SSLの利用可・不可
        /// </summary>
        public int SslFlagItem
        {
            // Unlike the other *Item members, this is an int and not a DataTable.
            // CreateEquipmentInfo turns it into SslFlag, which is true only when the value is
            // exactly 1.
            get { return _sslFlagItem; }
            set
            {
                // Stored and announced unconditionally. GetCopy copies it, and GetAdvancedSetting
                // leaves it out.
                _sslFlagItem = value;
                this.OnPropertyChanged("SslFlagItem");
            }
        }

        private DataTable _sslItem;
        /// <summary>
        /// SSL
        /// </summary>
        public DataTable SSLItem
        {
            // Choice rows for SSL. They are shared by reference with any copy.
            get { return _sslItem; }
            set
            {
                _sslItem = value;
                this.OnPropertyChanged("SSLItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo copies it into Ssl, while recorders take SslFlagItem
        /// instead.
        /// </summary>
        private int _ssl;
        /// <summary>
        /// SSL
        /// </summary>
        public int SSL
        {
            get { return _ssl; }
            set
            {
                // Ssl_ValueChanged runs only when the number differs from the stored one.
                if(_ssl != value)
                {
                    _ssl = value;
                    if(this.Ssl_ValueChanged != null)
                    {
                        this.Ssl_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("SSL");
            }
        }

        //---暗号強度---
        private DataTable _cipherItem;
        /// <summary>
        /// 暗号化強度
        /// </summary>
        public DataTable CipherItem
        {
            get { return _cipherItem; }
            set
            {
                _cipherItem = value;
                this.OnPropertyChanged("CipherItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo copies it into Cipher unchanged.
        /// </summary>
        private int _cipher;
        /// <summary>
        /// 暗号化強度(cipher)
        /// </summary>
        public int Cipher
        {
            get { return _cipher; }
            set
            {
                // Cipher_ValueChanged runs only on a real change.
                if(_cipher != value)
                {
                    _cipher = value;
                    if(this.Cipher_ValueChanged != null)
                    {
                        this.Cipher_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Cipher");
            }
        }

        //---自動追尾 ---
        private DataTable _autoTrackingItem;
        /// <summary>
        /// 自動追尾
        /// </summary>
        public DataTable AutoTrackingItem
        {
            get { return _autoTrackingItem; }
            set
            {
                _autoTrackingItem = value;
                this.OnPropertyChanged("AutoTrackingItem");
            }
        }

        /// <summary>
        /// Starts at 0. It is written to the new model by CreateEquipmentInfo for recorders and by
        /// CreateCameraInfo for every type.
        /// </summary>
        private int _autoTracking;
        /// <summary>
        /// 自動追尾
        /// </summary>
        public int AutoTracking
        {
            get { return _autoTracking; }
            set
            {
                // AutoTracking_ValueChanged runs only when the value changes.
                if(_autoTracking != value)
                {
                    _autoTracking = value;
                    if(this.AutoTracking_ValueChanged != null)
                    {
                        this.AutoTracking_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("AutoTracking");
            }
        }

        //---画質---
        private DataTable _imageQualityItem;
        /// <summary>
        /// 画質
        /// </summary>
        public DataTable ImageQualityItem
        {
            get { return _imageQualityItem; }
            set
            {
                _imageQualityItem = value;
                this.OnPropertyChanged("ImageQualityItem");
            }
        }

        /// <summary>
        /// Starts at 3. Neither create method uses it, so it reaches other code only through
        /// GetCopy and GetAdvancedSetting.
        /// </summary>
        private int _imageQuality = 3;
        /// <summary>
        /// 画質
        /// </summary>
        public int ImageQuality
        {
            get { return _imageQuality; }
            set
            {
                // ImageQuality_ValueChanged runs only on a real change.
                if(_imageQuality != value)
                {
                    _imageQuality = value;
                    if(this.ImageQuality_ValueChanged != null)
                    {
                        this.ImageQuality_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("ImageQuality");
            }
        }

        //---音声録音---
        private DataTable _audioRecordingItem;
        /// <summary>
        /// 音声録音
        /// </summary>
        public DataTable AudioRecordingItem
        {
            get { return _audioRecordingItem; }
            set
            {
                _audioRecordingItem = value;
                this.OnPropertyChanged("AudioRecordingItem");
            }
        }

        /// <summary>
        /// Starts at 0. Neither create method reads it.
        /// </summary>
        private int _audioRecording;
        /// <summary>
        /// 音声録音
        /// </summary>
        public int AudioRecording
        {
            get { return _audioRecording; }
            set
            {
                // AudioRecording_ValueChanged runs only when the number differs.
                if(_audioRecording != value)
                {
                    _audioRecording = value;
                    if(this.AudioRecording_ValueChanged != null)
                    {
                        this.AudioRecording_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("AudioRecording");
            }
        }

        //---カメラ連動---
        private DataTable _linkedCameraItem;
        /// <summary>
        /// カメラ連動
        /// </summary>
        public DataTable LinkedCameraItem
        {
            get { return _linkedCameraItem; }
            set
            {
                _linkedCameraItem = value;
                this.OnPropertyChanged("LinkedCameraItem");
            }
        }

        /// <summary>
        /// Starts at 0. Only GetCopy and GetAdvancedSetting carry it onward.
        /// </summary>
        private int _linkedCamera;
        /// <summary>
        /// カメラ連動
        /// </summary>
        public int LinkedCamera
        {
            get { return _linkedCamera; }
            set
            {
                // A change triggers two callbacks around the store.
                // LinkedCamera_PreviewValueChange runs while the field still holds the old value,
                // and LinkedCamera_ValueChanged runs after it holds the new one. Changing 2 to 5,
                // the preview handler reads 2 and the changed handler reads 5.
                if(_linkedCamera != value)
                {
                    // Called before the store so that a handler can still see, or act on, the
                    // value that is about to be replaced.
                    if(this.LinkedCamera_PreviewValueChange != null)
                    {
                        this.LinkedCamera_PreviewValueChange(this);
                    }

                    // The new value becomes visible here, between the two delegate calls. Moving
                    // this line would change what each handler reads.
                    _linkedCamera = value;
                    if(this.LinkedCamera_ValueChanged != null)
                    {
                        this.LinkedCamera_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("LinkedCamera");
            }
        }

        /// <summary>
        /// 連動カメラがAIプライバシーガード対応可否
        /// </summary>
        private int _linkedCameraAiPrivacyGuard;
        /// <summary>
        /// Int flag with notification only. GetCopy copies it, and GetAdvancedSetting leaves it
        /// out.
        /// </summary>
        public int LinkedCameraAiPrivacyGuard
        {
            get { return _linkedCameraAiPrivacyGuard; }
            set
            {
                _linkedCameraAiPrivacyGuard = value;
                this.OnPropertyChanged("LinkedCameraAiPrivacyGuard");
            }
        }


        
        //---AV整合性補正---
        private DataTable _avTimingCorrectionItem;
        /// <summary>
        /// AV整合性補正
        /// </summary>
        public DataTable AVTimingCorrectionItem
        {
            get { return _avTimingCorrectionItem; }
            set
            {
                _avTimingCorrectionItem = value;
                this.OnPropertyChanged("AVTimingCorrectionItem");
            }
        }
        /// <summary>
        /// Starts at 0. Only GetCopy and GetAdvancedSetting use it.
        /// </summary>
        private int _avTimingCorrection;
        /// <summary>
        /// AV整合性補正
        /// </summary>
        public int AVTimingCorrection
        {
            get { return _avTimingCorrection; }
            set
            {
                // AVTimingCorrection_ValueChanged runs only on a real change.
                if(_avTimingCorrection != value)
                {
                    _avTimingCorrection = value;
                    if(this.AVTimingCorrection_ValueChanged != null)
                    {
                        this.AVTimingCorrection_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("AVTimingCorrection");
            }
        }

        //---スマートコーディング---
        private DataTable _smartCodingItem;
        /// <summary>
        /// スマートコーディング
        /// </summary>
        public DataTable SmartCodingItem
        {
            get { return _smartCodingItem; }
            set
            {
                _smartCodingItem = value;
                this.OnPropertyChanged("SmartCodingItem");
            }
        }

        /// <summary>
        /// Starts at 0. Neither create method reads it.
        /// </summary>
        private int _smartCoding;
        /// <summary>
        /// スマートコーディング
        /// </summary>
        public int SmartCoding
        {
            get { return _smartCoding; }
            set
            {
                // SmartCoding_ValueChanged runs only when the number differs.
                if(_smartCoding != value)
                {
                    _smartCoding = value;
                    if(this.SmartCoding_ValueChanged != null)
                    {
                        this.SmartCoding_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("SmartCoding");
            }
        }

        //---MOR---
        private DataTable _morItem;
        /// <summary>
        /// MOR
        /// </summary>
        public DataTable MORItem
        {
            get { return _morItem; }
            set
            {
                _morItem = value;
                this.OnPropertyChanged("MORItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo turns it into PCMOREnableFlag by comparing it with
        /// MORManager.MORValue.IsEnable.
        /// </summary>
        private int _mor;
        /// <summary>
        /// MOR
        /// </summary>
        public int MOR
        {
            get { return _mor; }
            set
            {
                // MOR_ValueChanged runs only on a real change. GetCopy sets MOR before MORInit and
                // MORNormal, but the copy has no handlers, so that order causes no callbacks.
                if(_mor != value)
                {
                    _mor = value;
                    if(this.MOR_ValueChanged != null)
                    {
                        this.MOR_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("MOR");
            }
        }

        private DataTable _morInitItem;
        /// <summary>
        /// MORの当初学習
        /// </summary>
        public DataTable MORInitItem
        {
            get { return _morInitItem; }
            set
            {
                _morInitItem = value;
                this.OnPropertyChanged("MORInitItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo replaces a 0 with 20 when it builds the camera model, so 0
        /// is never sent as an initial learning value.
        /// </summary>
        private int _morInit;
        /// <summary>
        /// MORの当初学習
        /// </summary>
        public int MORInit
        {
            get { return _morInit; }
            set
            {
                // MORInit_ValueChanged runs only when the number changes.
                if(_morInit != value)
                {
                    _morInit = value;
                    if(this.MORInit_ValueChanged != null)
                    {
                        this.MORInit_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("MORInit");
            }
        }

        private DataTable _morNormalItem;
        /// <summary>
        /// MORの通常学習
        /// </summary>
        public DataTable MORNormalItem
        {
            get { return _morNormalItem; }
            set
            {
                _morNormalItem = value;
                this.OnPropertyChanged("MORNormalItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo replaces a 0 with 65.
        /// </summary>
        private int _morNormal;
        /// <summary>
        /// MORの通常学習
        /// </summary>
        public int MORNormal
        {
            get { return _morNormal; }
            set
            {
                // MORNormal_ValueChanged runs only when the number changes.
                if(_morNormal != value)
                {
                    _morNormal = value;
                    if(this.MORNormal_ValueChanged != null)
                    {
                        this.MORNormal_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("MORNormal");
            }
        }
        //---美嘉温度---
        private DataTable _mikamiItem;
        /// <summary>
        /// 美嘉温度
        /// </summary>
        public DataTable MikamiItem
        {
            // Choice rows for Mikami. They are shared by reference with copies.
            get { return _mikamiItem; }
            set
            {
                _mikamiItem = value;
                this.OnPropertyChanged("MikamiItem");
            }
        }

        /// <summary>
        /// Starts at 0. CreateCameraInfo copies it into CameraModel.Mikami, but GetAdvancedSetting
        /// does not include it.
        /// </summary>
        private int _mikami;
        /// <summary>
        /// 美嘉温度
        /// </summary>
        public int Mikami
        {
            get { return _mikami; }
            set
            {
                // Stores the value and calls Mikami_ValueChanged on every assignment, including
                // one that repeats the current value.
                _mikami = value;
                if(this.Mikami_ValueChanged != null)
                {
                    this.Mikami_ValueChanged(this);
                }
                this.OnPropertyChanged("Mikami");
            }
        }

        //---アドバンスド設定---
        private ScheduleDataModel _scheduleData = new ScheduleDataModel();
        /// <summary>
        /// 個別に設定するデータ
        /// </summary>
        public ScheduleDataModel ScheduleData
        {
            // Starts as a new ScheduleDataModel. The setter neither checks for null nor notifies,
            // and GetCopy hands the same object to the copy, so schedule edits through either row
            // affect both.
            get { return _scheduleData; }
            set { _scheduleData = value; }
        }

        private List<string> _orgAddrs = new List<string>();
        /// <summary>
        /// 変更元のアドレスのリスト
        /// </summary>
        public List<string> OrgAddrs
        {
            // Returns the list object itself, so callers can add to it in place. A copy made by
            // GetCopy shares this same list.
            get { return _orgAddrs; }
            set { _orgAddrs = value; }
        }

        /// <summary>
        /// 総合タイトルか
        /// </summary>
        public bool IsMaster
        {
            // Plain flag with no notification. GetCopy and GetAdvancedSetting both carry it over.
            get;
            set;
        } = false;
        /// <summary>
        /// 親の機器情報
        /// </summary>
        public EquipmentSettingDataModel ParentDeviceInfo
        {
            // Null until a caller sets it. GetCopy passes the same parent object to the copy
            // rather than cloning it.
            get;
            set;
        } = null;
        
        /// <summary>
        /// カメラ情報
        /// </summary>
        public CameraModel DeviceInfo
        {
            // Null until set. GetCopy clones this object, so the copy gets its own CameraModel
            // instead of sharing one.
            get;
            set;
        } = null;

        /// <summary>
        /// 検索で使用した型式
        /// </summary>
        public string SearchModelName
        {
            // Starts empty. GetCopy and GetAdvancedSetting both copy it.
            get;
            set;
        } = "";

        /// <summary>
        /// 検索で使用した基本型式
        /// </summary>
        public string BaseModelName
        {
            // Starts empty and is copied next to SearchModelName in both copy methods.
            get;
            set;
        } = "";

        /// <summary>
        /// Starts empty. GetAdvancedSetting writes it into a member named CameraModel, not
        /// CameraModelName.
        /// </summary>
        private string _cameraModelName = "";
        /// <summary>
        /// カメラモデル
        /// </summary>
        public string CameraModelName
        {
            get { return _cameraModelName; }
            set
            {
                _cameraModelName = value;
                this.OnPropertyChanged("CameraModelName");
            }
        }

        //---OSD名称---
        private string _osdName = "";
        /// <summary>
        /// OSD名称
        /// </summary>
        public string OsdName
        {
            // Starts empty. Neither create method reads the OSD name.
            get { return _osdName; }
            set
            {
                // OsdName_ValueChanged runs only when the text differs.
                if(_osdName != value)
                {
                    _osdName = value;
                    if(this.OsdName_ValueChanged != null)
                    {
                        this.OsdName_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("OsdName");
            }
        }

        //---OSD表示---
        private DataTable _osdNameDispItem;
        /// <summary>
        /// OSD表示
        /// </summary>
        public DataTable OsdNameDispItem
        {
            get { return _osdNameDispItem; }
            set
            {
                _osdNameDispItem = value;
                this.OnPropertyChanged("OsdNameDispItem");
            }
        }
        /// <summary>
        /// Starts at 0, which is Off in OsdNameDispType.
        /// </summary>
        private int _osdNameDisp;
        /// <summary>
        /// OSD表示
        /// </summary>
        public int OsdNameDisp
        {
            get { return _osdNameDisp; }
            set
            {
                // OsdNameDisp_ValueChanged runs only on a real change.
                if(_osdNameDisp != value)
                {
                    _osdNameDisp = value;
                    if(this.OsdNameDisp_ValueChanged != null)
                    {
                        this.OsdNameDisp_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("OsdNameDisp");
            }
        }

        //---時刻表示---
        public DataTable _timeDispItem;
        /// <summary>
        /// 時刻表示
        /// </summary>
        public DataTable TimeDispItem
        {
            get { return _timeDispItem; }
            set
            {
                _timeDispItem = value;
                this.OnPropertyChanged("TimeDispItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is Off in TimeDispType.
        /// </summary>
        private int _timeDisp;
        /// <summary>
        /// 時刻表示
        /// </summary>
        public int TimeDisp
        {
            get { return _timeDisp; }
            set
            {
                // TimeDisp_ValueChanged runs only when the number changes.
                if(_timeDisp != value)
                {
                    _timeDisp = value;
                    if(this.TimeDisp_ValueChanged != null)
                    {
                        this.TimeDisp_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("TimeDisp");
            }
        }

        //---OSD位置---
        private DataTable _osdNameDispPosItem;
        /// <summary>
        /// OSD位置
        /// </summary>
        public DataTable OsdNameDispPosItem
        {
            get { return _osdNameDispPosItem; }
            set
            {
                _osdNameDispPosItem = value;
                this.OnPropertyChanged("OsdNameDispPosItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is LeftUp in OsdNameDispPosType.
        /// </summary>
        private int _osdNameDispPos;
        /// <summary>
        /// OSD位置
        /// </summary>
        public int OsdNameDispPos
        {
            get { return _osdNameDispPos; }
            set
            {
                // OsdNameDispPos_ValueChanged runs only on a real change.
                if(_osdNameDispPos != value)
                {
                    _osdNameDispPos = value;
                    if(this.OsdNameDispPos_ValueChanged != null)
                    {
                        this.OsdNameDispPos_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("OsdNameDispPos");
            }
        }

        //---イメージパターン---
        private DataTable _fourStreamModeItem;
        /// <summary>
        /// イメージパターン
        /// </summary>
        public DataTable FourStreamModeItem
        {
            // Choice rows for the image pattern. They are shared by reference with copies.
            get { return _fourStreamModeItem; }
            set
            {
                _fourStreamModeItem = value;
                this.OnPropertyChanged("FourStreamModeItem");
            }
        }

        /// <summary>
        /// Starts at 0. Both create methods read it through the same switch: 0 stays 0, 1 to 8
        /// become 2, and 9 becomes 1.
        /// </summary>
        private int _fourStreamMode;
        /// <summary>
        /// イメージパターン
        /// </summary>
        public int FourStreamMode
        {
            get { return _fourStreamMode; }
            set
            {
                // Stores the value and calls ImagePattern_ValueChanged on every assignment. This
                // delegate is named after the image pattern, not after FourStreamMode.
                _fourStreamMode = value;
                if (this.ImagePattern_ValueChanged != null)
                {
                    this.ImagePattern_ValueChanged(this);
                }
                this.OnPropertyChanged("FourStreamMode");
            }
        }

        /// <summary>
        /// イメージパターンのデフォルト値
        /// </summary>
        public int FourStreamModeDefault
        {
            // Starts at 1. GetCopy copies it, while GetAdvancedSetting leaves it out.
            get;
            set;
        } = 1;

        //---解像度(1ch)---
        private DataTable _stream1ResolutionItem;
        /// <summary>
        /// ストリーム1の解像度
        /// </summary>
        public DataTable Stream1ResolutionItem
        {
            get { return _stream1ResolutionItem; }
            set
            {
                _stream1ResolutionItem = value;
                this.OnPropertyChanged("Stream1ResolutionItem");
            }
        }

        /// <summary>
        /// Starts at 0, the same as Stream1ResolutionDefault. It holds a resolution code that is
        /// compared by number.
        /// </summary>
        private int _stream1Resolution;
        /// <summary>
        /// ストリーム1の解像度
        /// </summary>
        public int Stream1Resolution
        {
            get { return _stream1Resolution; }
            set
            {
                // Stream1Resolution_ValueChanged runs only when the code changes. Each stream's
                // setter calls only its own delegate.
                if(_stream1Resolution != value)
                {
                    _stream1Resolution = value;
                    if(this.Stream1Resolution_ValueChanged != null)
                    {
                        this.Stream1Resolution_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream1Resolution");
            }
        }

        /// <summary>
        /// 解像度のデフォルト値
        /// </summary>
        public int Stream1ResolutionDefault
        {
            // Plain value with no notification. GetCopy copies it, and GetAdvancedSetting does
            // not.
            get;
            set;
        } = 0;


        //---配信モード(1ch)---
        private DataTable _streamingMode1Item;
        /// <summary>
        /// ストリーム1の配信モード
        /// </summary>
        public DataTable StreamingMode1Item
        {
            get { return _streamingMode1Item; }
            set
            {
                _streamingMode1Item = value;
                this.OnPropertyChanged("StreamingMode1Item");
            }
        }

        /// <summary>
        /// Starts at 1, the FixedFrameRate number in StreamingModeType.
        /// </summary>
        private int _streamingMode1 = 1;
        /// <summary>
        /// ストリーム1の配信モード
        /// </summary>
        public int StreamingMode1
        {
            get { return _streamingMode1; }
            set
            {
                // StreamingMode1_ValueChanged runs only on a real change.
                if(_streamingMode1 != value)
                {
                    _streamingMode1 = value;
                    if(this.StreamingMode1_ValueChanged != null)
                    {
                        this.StreamingMode1_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("StreamingMode1");
            }
        }

        //---最大ビットレート(1ch)---
        private DataTable _stream1MaxBitRateItem;
        /// <summary>
        /// ストリーム1の最大ビットレート
        /// </summary>
        public DataTable Stream1MaxBitRateItem
        {
            get { return _stream1MaxBitRateItem; }
            set
            {
                _stream1MaxBitRateItem = value;
                this.OnPropertyChanged("Stream1MaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1, which is Middle in StreamMaxBitRateType.
        /// </summary>
        private int _stream1MaxBitRate = 1;
        /// <summary>
        /// ストリーム1の最大ビットレート
        /// </summary>
        public int Stream1MaxBitRate
        {
            get { return _stream1MaxBitRate; }
            set
            {
                // Stream1MaxBitRate_ValueChanged runs only when the number differs.
                if(_stream1MaxBitRate != value)
                {
                    _stream1MaxBitRate = value;
                    if(this.Stream1MaxBitRate_ValueChanged != null)
                    {
                        this.Stream1MaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream1MaxBitRate");
            }
        }

        //---制御周期(1ch)---
        private DataTable _stream1ControlPeriodItem;
        /// <summary>
        /// ストリーム1の制御周期
        /// </summary>
        public DataTable Stream1ControlPeriodItem
        {
            get { return _stream1ControlPeriodItem; }
            set
            {
                _stream1ControlPeriodItem = value;
                this.OnPropertyChanged("Stream1ControlPeriodItem");
            }
        }

        /// <summary>
        /// Starts at 24, which is OneDay in StreamControlPeriodType, one day counted in hours.
        /// </summary>
        private int _stream1ControlPeriod = 24;
        /// <summary>
        /// ストリーム1の制御周期
        /// </summary>
        public int Stream1ControlPeriod
        {
            get { return _stream1ControlPeriod; }
            set
            {
                // Stream1ControlPeriod_ValueChanged runs only when the period changes.
                if(_stream1ControlPeriod != value)
                {
                    _stream1ControlPeriod = value;
                    if(this.Stream1ControlPeriod_ValueChanged != null)
                    {
                        this.Stream1ControlPeriod_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream1ControlPeriod");
            }
        }

        //---1クライアントあたりの配信量制御(1ch)---
        private DataTable _stream1ClientMaxBitRateItem;
        /// <summary>
        /// ストリーム1の1クライアントあたりの配信量制御
        /// </summary>
        public DataTable Stream1ClientMaxBitRateItem
        {
            get { return _stream1ClientMaxBitRateItem; }
            set
            {
                _stream1ClientMaxBitRateItem = value;
                this.OnPropertyChanged("Stream1ClientMaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1024, which is BitRate_1024 in StreamOneClientBitRate.
        /// </summary>
        private int _stream1ClientMaxBitRate = 1024;
        /// <summary>
        /// ストリーム1の1クライアントあたりの配信量制御
        /// </summary>
        public int Stream1ClientMaxBitRate
        {
            get { return _stream1ClientMaxBitRate; }
            set
            {
                // Stream1ClientMaxBitRate_ValueChanged runs only for a new rate.
                if(_stream1ClientMaxBitRate != value)
                {
                    _stream1ClientMaxBitRate = value;
                    if(this.Stream1ClientMaxBitRate_ValueChanged != null)
                    {
                        this.Stream1ClientMaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream1ClientMaxBitRate");
            }
        }

        //---解像度(2ch)---
        private DataTable _stream2ResolutionItem;
        /// <summary>
        /// ストリーム2の解像度
        /// </summary>
        public DataTable Stream2ResolutionItem
        {
            get { return _stream2ResolutionItem; }
            set
            {
                _stream2ResolutionItem = value;
                this.OnPropertyChanged("Stream2ResolutionItem");
            }
        }

        /// <summary>
        /// Stream 2's resolution is independent of stream 1's. Nothing here keeps the streams
        /// consistent with each other.
        /// </summary>
        private int _stream2Resolution;
        /// <summary>
        /// ストリーム2の解像度
        /// </summary>
        public int Stream2Resolution
        {
            get { return _stream2Resolution; }
            set
            {
                // Only Stream2Resolution_ValueChanged is called here. A handler that must react to
                // every stream has to be attached to each stream's delegate.
                if(_stream2Resolution != value)
                {
                    _stream2Resolution = value;
                    if(this.Stream2Resolution_ValueChanged != null)
                    {
                        this.Stream2Resolution_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream2Resolution");
            }
        }

        /// <summary>
        /// ストリーム2の解像度のデフォルト値
        /// </summary>
        public int Stream2ResolutionDefault
        {
            // Starts at 0, matching the initial Stream2Resolution.
            get;
            set;
        } = 0;

        //---配信モード(2ch)---
        private DataTable _streamingMode2Item;
        /// <summary>
        /// ストリーム2の配信モード
        /// </summary>
        public DataTable StreamingMode2Item
        {
            get { return _streamingMode2Item; }
            set
            {
                _streamingMode2Item = value;
                this.OnPropertyChanged("StreamingMode2Item");
            }
        }

        /// <summary>
        /// Starts at 1, like the other streams' modes.
        /// </summary>
        private int _streamingMode2 = 1;
        /// <summary>
        /// ストリーム2の配信モード
        /// </summary>
        public int StreamingMode2
        {
            get { return _streamingMode2; }
            set
            {
                // StreamingMode2_ValueChanged runs only on a real change.
                if(_streamingMode2 != value)
                {
                    _streamingMode2 = value;
                    if(this.StreamingMode2_ValueChanged != null)
                    {
                        this.StreamingMode2_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("StreamingMode2");
            }
        }

        //---最大ビットレート(2ch)---
        private DataTable _stream2MaxBitRateItem;
        /// <summary>
        /// ストリーム2の最大ビットレート
        /// </summary>
        public DataTable Stream2MaxBitRateItem
        {
            get { return _stream2MaxBitRateItem; }
            set
            {
                _stream2MaxBitRateItem = value;
                this.OnPropertyChanged("Stream2MaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1, the Middle number.
        /// </summary>
        private int _stream2MaxBitRate = 1;
        /// <summary>
        /// ストリーム2の最大ビットレート
        /// </summary>
        public int Stream2MaxBitRate
        {
            get { return _stream2MaxBitRate; }
            set
            {
                // Stream2MaxBitRate_ValueChanged runs only when the number differs.
                if(_stream2MaxBitRate != value)
                {
                    _stream2MaxBitRate = value;
                    if(this.Stream2MaxBitRate_ValueChanged != null)
                    {
                        this.Stream2MaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream2MaxBitRate");
            }
        }

        //---制御周期(2ch)---
        private DataTable _stream2ControlPeriodItem;
        /// <summary>
        /// ストリーム2の制御周期
        /// </summary>
        public DataTable Stream2ControlPeriodItem
        {
            get { return _stream2ControlPeriodItem; }
            set
            {
                _stream2ControlPeriodItem = value;
                this.OnPropertyChanged("Stream2ControlPeriodItem");
            }
        }

        /// <summary>
        /// Starts at 24 hours, the OneDay value.
        /// </summary>
        private int _stream2ControlPeriod = 24;
        /// <summary>
        /// ストリーム2の制御周期
        /// </summary>
        public int Stream2ControlPeriod
        {
            get { return _stream2ControlPeriod; }
            set
            {
                // Stream2ControlPeriod_ValueChanged runs only on a real change.
                if(_stream2ControlPeriod != value)
                {
                    _stream2ControlPeriod = value;
                    if(this.Stream2ControlPeriod_ValueChanged != null)
                    {
                        this.Stream2ControlPeriod_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream2ControlPeriod");
            }
        }

        //---1クライアントあたりの配信量制御(2ch)---
        private DataTable _stream2ClientMaxBitRateItem;
        /// <summary>
        /// ストリーム2の1クライアントあたりの配信量制御
        /// </summary>
        public DataTable Stream2ClientMaxBitRateItem
        {
            get { return _stream2ClientMaxBitRateItem; }
            set
            {
                _stream2ClientMaxBitRateItem = value;
                this.OnPropertyChanged("Stream2ClientMaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1024 kbps.
        /// </summary>
        private int _stream2ClientMaxBitRate = 1024;
        /// <summary>
        /// ストリーム2の1クライアントあたりの配信量制御
        /// </summary>
        public int Stream2ClientMaxBitRate
        {
            get { return _stream2ClientMaxBitRate; }
            set
            {
                // Stream2ClientMaxBitRate_ValueChanged runs only for a new rate.
                if(_stream2ClientMaxBitRate != value)
                {
                    _stream2ClientMaxBitRate = value;
                    if(this.Stream2ClientMaxBitRate_ValueChanged != null)
                    {
                        this.Stream2ClientMaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream2ClientMaxBitRate");
            }
        }

        //---解像度(3ch)---
        private DataTable _stream3ResolutionItem;
        /// <summary>
        /// ストリーム3の解像度
        /// </summary>
        public DataTable Stream3ResolutionItem
        {
            get { return _stream3ResolutionItem; }
            set
            {
                _stream3ResolutionItem = value;
                this.OnPropertyChanged("Stream3ResolutionItem");
            }
        }

        /// <summary>
        /// Starts at 0, matching Stream3ResolutionDefault.
        /// </summary>
        private int _stream3Resolution;
        /// <summary>
        /// ストリーム3の解像度
        /// </summary>
        public int Stream3Resolution
        {
            get { return _stream3Resolution; }
            set
            {
                // Stream3Resolution_ValueChanged runs only when the code changes.
                if(_stream3Resolution != value)
                {
                    _stream3Resolution = value;
                    if(this.Stream3Resolution_ValueChanged != null)
                    {
                        this.Stream3Resolution_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream3Resolution");
            }
        }

        /// <summary>
        /// ストリーム3の解像度のデフォルト値
        /// </summary>
        public int Stream3ResolutionDefault
        {
            // Plain default with no notification. It is copied only by GetCopy.
            get;
            set;
        } = 0;


        //---配信モード(3ch)---
        private DataTable _streamingMode3Item;
        /// <summary>
        /// ストリーム3の配信モード
        /// </summary>
        public DataTable StreamingMode3Item
        {
            get { return _streamingMode3Item; }
            set
            {
                _streamingMode3Item = value;
                this.OnPropertyChanged("StreamingMode3Item");
            }
        }

        /// <summary>
        /// Starts at 1, like the other streams' modes.
        /// </summary>
        private int _streamingMode3 = 1;
        /// <summary>
        /// ストリーム3の配信モード
        /// </summary>
        public int StreamingMode3
        {
            get { return _streamingMode3; }
            set
            {
                // StreamingMode3_ValueChanged runs only on a real change.
                if(_streamingMode3 != value)
                {
                    _streamingMode3 = value;
                    if(this.StreamingMode3_ValueChanged != null)
                    {
                        this.StreamingMode3_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("StreamingMode3");
            }
        }

        //---最大ビットレート(3ch)---
        private DataTable _stream3MaxBitRateItem;
        /// <summary>
        /// ストリーム3の最大ビットレート
        /// </summary>
        public DataTable Stream3MaxBitRateItem
        {
            get { return _stream3MaxBitRateItem; }
            set
            {
                _stream3MaxBitRateItem = value;
                this.OnPropertyChanged("Stream3MaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1, the Middle number.
        /// </summary>
        private int _stream3MaxBitRate = 1;
        /// <summary>
        /// ストリーム3の最大ビットレート
        /// </summary>
        public int Stream3MaxBitRate
        {
            get { return _stream3MaxBitRate; }
            set
            {
                
                // Stream3MaxBitRate_ValueChanged runs only when the number differs.
                if(_stream3MaxBitRate != value)
                {
                    _stream3MaxBitRate = value;
                    if(this.Stream3MaxBitRate_ValueChanged != null)
                    {
                        this.Stream3MaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream3MaxBitRate");
            }
        }

        //---制御周期(3ch)---
        private DataTable _stream3ControlPeriodItem;
        /// <summary>
        /// ストリーム3の制御周期
        /// </summary>
        public DataTable Stream3ControlPeriodItem
        {
            get { return _stream3ControlPeriodItem; }
            set
            {
                _stream3ControlPeriodItem = value;
                this.OnPropertyChanged("Stream3ControlPeriodItem");
            }
        }

        /// <summary>
        /// Starts at 24 hours, the OneDay value.
        /// </summary>
        private int _stream3ControlPeriod = 24;
        /// <summary>
        /// ストリーム3の制御周期
        /// </summary>
        public int Stream3ControlPeriod
        {
            get { return _stream3ControlPeriod; }
            set
            {
                // Stream3ControlPeriod_ValueChanged runs only on a real change.
                if(_stream3ControlPeriod != value)
                {
                    _stream3ControlPeriod = value;
                    if(this.Stream3ControlPeriod_ValueChanged != null)
                    {
                        this.Stream3ControlPeriod_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream3ControlPeriod");
            }
        }

        //---1クライアントあたりの配信量制御(3ch)---
        private DataTable _stream3ClientMaxBitRateItem;
        /// <summary>
        /// ストリーム3の1クライアントあたりの配信量制御
        /// </summary>
        public DataTable Stream3ClientMaxBitRateItem
        {
            get { return _stream3ClientMaxBitRateItem; }
            set
            {
                _stream3ClientMaxBitRateItem = value;
                this.OnPropertyChanged("Stream3ClientMaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1024 kbps.
        /// </summary>
        private int _stream3ClientMaxBitRate = 1024;
        /// <summary>
        /// ストリーム3の1クライアントあたりの配信量制御
        /// </summary>
        public int Stream3ClientMaxBitRate
        {
            get { return _stream3ClientMaxBitRate; }
            set
            {
                // Stream3ClientMaxBitRate_ValueChanged runs only for a new rate.
                if(_stream3ClientMaxBitRate != value)
                {
                    _stream3ClientMaxBitRate = value;
                    if(this.Stream3ClientMaxBitRate_ValueChanged != null)
                    {
                        this.Stream3ClientMaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream3ClientMaxBitRate");
            }
        }

        //---解像度(4ch)---
        private DataTable _stream4ResolutionItem;
        /// <summary>
        /// ストリーム4の解像度
        /// </summary>
        public DataTable Stream4ResolutionItem
        {
            get { return _stream4ResolutionItem; }
            set
            {
                _stream4ResolutionItem = value;
                this.OnPropertyChanged("Stream4ResolutionItem");
            }
        }

        /// <summary>
        /// Starts at 0, matching Stream4ResolutionDefault.
        /// </summary>
        private int _stream4Resolution;
        /// <summary>
        /// ストリーム4の解像度
        /// </summary>
        public int Stream4Resolution
        {
            get { return _stream4Resolution; }
            set
            {
                // Stream4Resolution_ValueChanged runs only when the code changes.
                if(_stream4Resolution != value)
                {
                    _stream4Resolution = value;
                    if(this.Stream4Resolution_ValueChanged != null)
                    {
                        this.Stream4Resolution_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream4Resolution");
            }
        }

        /// <summary>
        /// ストリーム4の解像度のデフォルト値
        /// </summary>
        public int Stream4ResolutionDefault
        {
            // Plain default with no notification. It is copied only by GetCopy.
            get;
            set;
        } = 0;

        //---配信モード(4ch)---
        private DataTable _streamingMode4Item;
        /// <summary>
        /// ストリーム4の配信モード
        /// </summary>
        public DataTable StreamingMode4Item
        {
            get { return _streamingMode4Item; }
            set
            {
                _streamingMode4Item = value;
                this.OnPropertyChanged("StreamingMode4Item");
            }
        }

        /// <summary>
        /// Starts at 1, like the other streams' modes.
        /// </summary>
        private int _streamingMode4 = 1;
        /// <summary>
        /// ストリーム4の配信モード
        /// </summary>
        public int StreamingMode4
        {
            get { return _streamingMode4; }
            set
            {
                // StreamingMode4_ValueChanged runs only on a real change.
                if(_streamingMode4 != value)
                {
                    _streamingMode4 = value;
                    if(this.StreamingMode4_ValueChanged != null)
                    {
                        this.StreamingMode4_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("StreamingMode4");
            }
        }

        //---最大ビットレート(4ch)---
        private DataTable _stream4MaxBitRateItem;
        /// <summary>
        /// ストリーム4の最大ビットレート
        /// </summary>
        public DataTable Stream4MaxBitRateItem
        {
            get { return _stream4MaxBitRateItem; }
            set
            {
                _stream4MaxBitRateItem = value;
                this.OnPropertyChanged("Stream4MaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1, the Middle number.
        /// </summary>
        private int _stream4MaxBitRate = 1;
        /// <summary>
        /// ストリーム4の最大ビットレート
        /// </summary>
        public int Stream4MaxBitRate
        {
            get { return _stream4MaxBitRate; }
            set
            {
                // Stream4MaxBitRate_ValueChanged runs only when the number differs.
                if(_stream4MaxBitRate != value)
                {
                    _stream4MaxBitRate = value;
                    if(this.Stream4MaxBitRate_ValueChanged != null)
                    {
                        this.Stream4MaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream4MaxBitRate");
            }
        }

        //---制御周期(4ch)---
        private DataTable _stream4ControlPeriodItem;
        /// <summary>
        /// ストリーム4の制御周期
        /// </summary>
        public DataTable Stream4ControlPeriodItem
        {
            get { return _stream4ControlPeriodItem; }
            set
            {
                _stream4ControlPeriodItem = value;
                this.OnPropertyChanged("Stream4ControlPeriodItem");
            }
        }

        /// <summary>
        /// Starts at 24 hours, the OneDay value.
        /// </summary>
        private int _stream4ControlPeriod = 24;
        /// <summary>
        /// ストリーム4の制御周期
        /// </summary>
        public int Stream4ControlPeriod
        {
            get { return _stream4ControlPeriod; }
            set
            {
                // Stream4ControlPeriod_ValueChanged runs only on a real change.
                if(_stream4ControlPeriod != value)
                {
                    _stream4ControlPeriod = value;
                    if(this.Stream4ControlPeriod_ValueChanged != null)
                    {
                        this.Stream4ControlPeriod_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream4ControlPeriod");
            }
        }

        //---1クライアントあたりの配信量制御(4ch)---
        private DataTable _stream4ClientMaxBitRateItem;
        /// <summary>
        /// ストリーム4の1クライアントあたりの配信量制御
        /// </summary>
        public DataTable Stream4ClientMaxBitRateItem
        {
            get { return _stream4ClientMaxBitRateItem; }
            set
            {
                _stream4ClientMaxBitRateItem = value;
                this.OnPropertyChanged("Stream4ClientMaxBitRateItem");
            }
        }

        /// <summary>
        /// Starts at 1024 kbps.
        /// </summary>
        private int _stream4ClientMaxBitRate = 1024;
        /// <summary>
        /// ストリーム4の1クライアントあたりの配信量制御
        /// </summary>
        public int Stream4ClientMaxBitRate
        {
            get { return _stream4ClientMaxBitRate; }
            set
            {
                // Stream4ClientMaxBitRate_ValueChanged runs only for a new rate.
                if(_stream4ClientMaxBitRate != value)
                {
                    _stream4ClientMaxBitRate = value;
                    if(this.Stream4ClientMaxBitRate_ValueChanged != null)
                    {
                        this.Stream4ClientMaxBitRate_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("Stream4ClientMaxBitRate");
            }
        }

        //---更新間隔---
        private DataTable _refreshIntervalItem;
        /// <summary>
        /// 更新間隔
        /// </summary>
        public DataTable RefreshIntervalItem
        {
            get { return _refreshIntervalItem; }
            set
            {
                _refreshIntervalItem = value;
                this.OnPropertyChanged("RefreshIntervalItem");
            }
        }

        /// <summary>
        /// Starts at 2, which is Interval_1 in RefreshIntervalType because those numbers are
        /// positions.
        /// </summary>
        private int _refreshInterval = 2;
        /// <summary>
        /// 更新間隔
        /// </summary>
        public int RefreshInterval
        {
            get { return _refreshInterval; }
            set
            {
                // RefreshInterval_ValueChanged runs only on a real change.
                if(_refreshInterval != value)
                {
                    _refreshInterval = value;
                    if(this.RefreshInterval_ValueChanged != null)
                    {
                        this.RefreshInterval_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("RefreshInterval");
            }
        }

        //---設置方法---
        private DataTable _installationMethodItem;
        /// <summary>
        /// 設置方法
        /// </summary>
        public DataTable InstallationMethodItem
        {
            get { return _installationMethodItem; }
            set
            {
                _installationMethodItem = value;
                this.OnPropertyChanged("InstallationMethodItem");
            }
        }

        /// <summary>
        /// Starts at 2, which is WallInstallation in InstallationMethodType.
        /// </summary>
        private int _installationMethod = 2;
        /// <summary>
        /// 設置方法
        /// </summary>
        public int InstallationMethod
        {
            get { return _installationMethod; }
            set
            {
                // InstallationMethod_ValueChanged runs only when the number differs.
                if(_installationMethod != value)
                {
                    _installationMethod = value;
                    if(this.InstallationMethod_ValueChanged != null)
                    {
                        this.InstallationMethod_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("InstallationMethod");
            }
        }

        //---画像回転---
        private DataTable _imgRotationItem;
        /// <summary>
        /// 画像回転
        /// </summary>
        public DataTable ImageRotationItem
        {
            get { return _imgRotationItem; }
            set
            {
                _imgRotationItem = value;
                this.OnPropertyChanged("ImageRotationItem");
            }
        }

        /// <summary>
        /// Starts at 0. No enum in this class lists the rotation values, so the number is passed on
        /// as given.
        /// </summary>
        private int _imgRotation;
        /// <summary>
        /// 画像回転
        /// </summary>
        public int ImageRotation
        {
            get { return _imgRotation; }
            set
            {
                // ImageRotation_ValueChanged runs only on a real change.
                if(_imgRotation != value)
                {
                    _imgRotation = value;
                    if(this.ImageRotation_ValueChanged != null)
                    {
                        this.ImageRotation_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("ImageRotation");
            }
        }

        //---パンチルト反転---
        private DataTable _panTiltFlipItem;
        /// <summary>
        /// パンチルト反転
        /// </summary>
        public DataTable PanTiltFlipItem
        {
            get { return _panTiltFlipItem; }
            set
            {
                _panTiltFlipItem = value;
                this.OnPropertyChanged("PanTiltFlipItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is Off in PanTiltFlipType.
        /// </summary>
        private int _panTiltFlip;
        /// <summary>
        /// パンチルト反転
        /// </summary>
        public int PanTiltFlip
        {
            get { return _panTiltFlip; }
            set
            {
                // PanTiltFlip_ValueChanged runs only when the number differs.
                if(_panTiltFlip != value)
                {
                    _panTiltFlip = value;
                    if(this.PanTiltFlip_ValueChanged != null)
                    {
                        this.PanTiltFlip_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("PanTiltFlip");
            }
        }

        //---超ワイドダイナミック---
        private DataTable _superDynamic_WideDynamicItem;
        /// <summary>
        /// 超ワイドダイナミック
        /// </summary>
        public DataTable SuperDynamic_WideDynamicItem
        {
            get { return _superDynamic_WideDynamicItem; }
            set
            {
                _superDynamic_WideDynamicItem = value;
                this.OnPropertyChanged("SuperDynamic_WideDynamicItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is Off in SuperDynamic_WideDynamicType.
        /// </summary>
        private int _superDynamic_WideDynamic;
        /// <summary>
        /// 超ワイドダイナミック
        /// </summary>
        public int SuperDynamic_WideDynamic
        {
            get { return _superDynamic_WideDynamic; }
            set
            {
                // SuperDynamic_WideDynamic_ValueChanged runs only on a real change.
                if(_superDynamic_WideDynamic != value)
                {
                    _superDynamic_WideDynamic = value;
                    if(this.SuperDynamic_WideDynamic_ValueChanged != null)
                    {
                        this.SuperDynamic_WideDynamic_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("SuperDynamic_WideDynamic");
            }
        }

        //--- ダーク補正 ---
        private DataTable _darkCorrectionItem;
        /// <summary>
        /// ダーク補正
        /// </summary>
        public DataTable DarkCorrectionItem
        {
            get { return _darkCorrectionItem; }
            set
            {
                _darkCorrectionItem = value;
                this.OnPropertyChanged("DarkCorrectionItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is Off in DarkCorrectionType.
        /// </summary>
        private int _darkCorrection;
        /// <summary>
        /// ダーク補正
        /// </summary>
        public int DarkCorrection
        {
            get { return _darkCorrection; }
            set
            {
                // DarkCorrection_ValueChanged runs only when the number differs.
                if(_darkCorrection != value)
                {
                    _darkCorrection = value;
                    if(this.DarkCorrection_ValueChanged != null)
                    {
                        this.DarkCorrection_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("DarkCorrection");
            }
        }

        //--- ランプ表示 ---
        private DataTable _lumpDispItem;
        /// <summary>
        /// ランプ表示
        /// </summary>
        public DataTable LumpDispItem
        {
            get { return _lumpDispItem; }
            set
            {
                _lumpDispItem = value;
                this.OnPropertyChanged("LumpDispItem");
            }
        }

        /// <summary>
        /// Starts at 1, which is Lighting_FullTime.
        /// </summary>
        private int _lumpDisp = 1;
        /// <summary>
        /// ランプ表示
        /// </summary>
        public int LumpDisp
        {
            get { return _lumpDisp; }
            set
            {
                // LumpDisp_ValueChanged runs only on a real change.
                if(_lumpDisp != value)
                {
                    _lumpDisp = value;
                    if(this.LumpDisp_ValueChanged != null)
                    {
                        this.LumpDisp_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("LumpDisp");
            }
        }

        //--- バックライト補正 ---
        private DataTable _backLightCorrectionItem;
        /// <summary>
        /// バックライト補正
        /// </summary>
        public DataTable BackLightCorrectionItem
        {
            get { return _backLightCorrectionItem; }
            set
            {
                _backLightCorrectionItem = value;
                this.OnPropertyChanged("BackLightCorrectionItem");
            }
        }

        /// <summary>
        /// Starts at 1, which is On in BackLightCorrectionType.
        /// </summary>
        private int _backLightCorrection = 1;
        /// <summary>
        /// バックライト補正
        /// </summary>
        public int BackLightCorrection
        {
            get { return _backLightCorrection; }
            set
            {
                // BackLightCorrection_ValueChanged runs only when the number differs.
                if(_backLightCorrection != value)
                {
                    _backLightCorrection = value;
                    if(this.BackLightCorrection_ValueChanged != null)
                    {
                        this.BackLightCorrection_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("BackLightCorrection");
            }
        }

        //---ライト発光量制御---
        private DataTable _amountOfLightControlItem;
        /// <summary>
        /// ライト発光量
        /// </summary>
        public DataTable AmountOfLightControlItem
        {
            get { return _amountOfLightControlItem; }
            set
            {
                _amountOfLightControlItem = value;
                this.OnPropertyChanged("AmountOfLightControlItem");
            }
        }

        /// <summary>
        /// Starts at 1, which is Flickerless_Fifty.
        /// </summary>
        private int _amountOfLightControl = 1;
        /// <summary>
        /// ライト発光量
        /// </summary>
        public int AmountOfLightControl
        {
            get { return _amountOfLightControl; }
            set
            {
                // AmountOfLightControl_ValueChanged runs only on a real change.
                if(_amountOfLightControl != value)
                {
                    _amountOfLightControl = value;
                    if(this.AmountOfLightControl_ValueChanged != null)
                    {
                        this.AmountOfLightControl_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("AmountOfLightControl");
            }
        }

        //--- オートスローシャッター(最長露光時間) ---
        private DataTable _autoSlowShutterItem;
        /// <summary>
        /// オートスローシャッター(最長露光時間)
        /// </summary>
        public DataTable AutoSlowShutterItem
        {
            get { return _autoSlowShutterItem; }
            set
            {
                _autoSlowShutterItem = value;
                this.OnPropertyChanged("AutoSlowShutterItem");
            }
        }

        /// <summary>
        /// Starts at 2, the Four step in AutoSlowShutterType.
        /// </summary>
        private int _autoSlowShutter = 2;
        /// <summary>
        /// オートスローシャッター(最長露光時間)
        /// </summary>
        public int AutoSlowShutter
        {
            get { return _autoSlowShutter; }
            set
            {
                // AutoSlowShutter_ValueChanged runs only when the number differs.
                if(_autoSlowShutter != value)
                {
                    _autoSlowShutter = value;
                    if(this.AutoSlowShutter_ValueChanged != null)
                    {
                        this.AutoSlowShutter_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("AutoSlowShutter");
            }
        }

        //--- 白黒切換 ---
        private DataTable _switchingBlackAndWhiteItem;
        /// <summary>
        /// 白黒切換
        /// </summary>
        public DataTable SwitchingBlackAndWhiteItem
        {
            get { return _switchingBlackAndWhiteItem; }
            set
            {
                _switchingBlackAndWhiteItem = value;
                this.OnPropertyChanged("SwitchingBlackAndWhiteItem");
            }
        }

        /// <summary>
        /// Starts at 1, which is Auto1 in SwitchingBlackAndWhiteType.
        /// </summary>
        private int _switchingBlackAndWhite = 1;
        /// <summary>
        /// 白黒切換
        /// </summary>
        public int SwitchingBlackAndWhite
        {
            get { return _switchingBlackAndWhite; }
            set
            {
                // SwitchingBlackAndWhite_ValueChanged runs only on a real change.
                if(_switchingBlackAndWhite != value)
                {
                    _switchingBlackAndWhite = value;
                    if(this.SwitchingBlackAndWhite_ValueChanged != null)
                    {
                        this.SwitchingBlackAndWhite_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("SwitchingBlackAndWhite");
            }
        }


        //--- 動体検知時警報出力 ---
        private DataTable _vmdAlarmItem;
        /// <summary>
        /// 動体検知時警報出力
        /// </summary>
        public DataTable VmdAlarmItem
        {
            get { return _vmdAlarmItem; }
            set
            {
                _vmdAlarmItem = value;
                this.OnPropertyChanged("VmdAlarmItem");
            }
        }

        /// <summary>
        /// Starts at 0, which is Off in MotionSensingAlarmType.
        /// </summary>
        private int _vmdAlarm;
        /// <summary>
        /// 動体検知時警報出力
        /// </summary>
        public int VmdAlarm
        {
            get { return _vmdAlarm; }
            set
            {
                // VmdAlarm_ValueChanged runs only when the number differs.
                if(_vmdAlarm != value)
                {
                    _vmdAlarm = value;
                    if(this.VmdAlarm_ValueChanged != null)
                    {
                        this.VmdAlarm_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("VmdAlarm");
            }
        }

        //--- 動体検知感度 ---
        private DataTable _vmdSensitivityItem;
        /// <summary>
        /// 動体検知感度
        /// </summary>
        public DataTable VmdSensitivityItem
        {
            get { return _vmdSensitivityItem; }
            set
            {
                _vmdSensitivityItem = value;
                this.OnPropertyChanged("VmdSensitivityItem");
            }
        }

        /// <summary>
        /// Starts at 1, the lowest level in DetectionSensitivityType.
        /// </summary>
        private int _vmdSensitivity = 1;
        /// <summary>
        /// 動体検知感度
        /// </summary>
        public int VmdSensitivity
        {
            get { return _vmdSensitivity; }
            set
            {
                // VmdSensitivity_ValueChanged runs only on a real change.
                if(_vmdSensitivity != value)
                {
                    _vmdSensitivity = value;
                    if(this.VmdSensitivity_ValueChanged != null)
                    {
                        this.VmdSensitivity_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("VmdSensitivity");
            }
        }
        /// <summary>
        /// 動体検知エリアの設定機器かどうか
        /// TRUE：動体検知エリアの設定機器
        /// FALSE：動体検知エリアの設定機器以外
        /// </summary>
        public bool IsVMDArea
        {
            // Auto-property that starts as false. GetCopy copies it, and GetAdvancedSetting does
            // not.
            get;
            set;
        }
        //--- 音声重畳感度 ---
        private DataTable _micSensitivityItem;
        /// <summary>
        /// 音声重畳感度
        /// </summary>
        public DataTable MicSensitivityItem
        {
            get { return _micSensitivityItem; }
            set
            {
                _micSensitivityItem = value;
                this.OnPropertyChanged("MicSensitivityItem");
            }
        }

        /// <summary>
        /// Starts at 3, which is Three in MicSensitivityType.
        /// </summary>
        private int _micSensitivity = 3;
        /// <summary>
        /// 音声重畳感度
        /// </summary>
        public int MicSensitivity
        {
            get { return _micSensitivity; }
            set
            {
                // MicSensitivity_ValueChanged runs only when the number differs.
                if(_micSensitivity != value)
                {
                    _micSensitivity = value;
                    if(this.MicSensitivity_ValueChanged != null)
                    {
                        this.MicSensitivity_ValueChanged(this);
                    }
                }
                this.OnPropertyChanged("MicSensitivity");
            }
        }

        public object Tag
        {
            // Free slot for any object. GetCopy hands the same reference to the copy, so both rows
            // point at one tag object.
            get;
            set;
        } = null;

        // リコーダーセキュリティモードの制御有効フラグ
        public bool IsRecorderSecMode
        {
            // Plain flag with no notification. Both GetCopy and GetAdvancedSetting carry it over.
            get;
            set;
        } = false;

        #endregion
        #region メソッド

        /// <summary>
        /// 機器情報の作成
        /// </summary>
        /// <returns></returns>
        public EquipmentModel CreateEquipmentInfo(EquipmentModel eqInfo)
        {
            // インスタンスを生成
            EquipmentModel equipmentInfo = new EquipmentModel(eqInfo);

            // レコーダ
            if(eqInfo.EquipmentType == (int)EquipmentTypeParam.RECORDER)
            {
                // Runs only for recorders. It folds the ten image pattern numbers into three: 0
                // stays 0, any of 1 to 8 becomes 2, and 9 becomes 1. For example, FourStreamMode 5
                // is stored as 2. A value outside 0 to 9 matches no case, so equipmentInfo keeps
                // what the EquipmentModel constructor gave it.
                switch(this.FourStreamMode)
                {
                    // オフ
                    case 0:
                        // 0 passes through as 0.
                        equipmentInfo.FourStreamMode = 0;
                        break;
                    // カメラ映像1～8
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        // Eight different inputs collapse to 2 here, so the specific number from 1
                        // to 8 is not kept in the equipment model.
                        equipmentInfo.FourStreamMode = 2;
                        break;
                    // 1-2-3
                    case 9:
                        // Only input 9 produces 1.
                        equipmentInfo.FourStreamMode = 1;
                        break;
                }

                // UseFtpFlag is true only when InterNetMode is exactly 1. A value of 0, 2 or any
                // other number gives false.
                equipmentInfo.UseFtpFlag = (this.InterNetMode == 1) ? true : false;
                // The flag is taken from SslFlagItem, not from the SSL property that
                // CreateCameraInfo uses. Only the value 1 gives true.
                equipmentInfo.SslFlag = (this.SslFlagItem == 1) ? true : false;
                // The raw AutoTracking number is copied for recorders. The next line stores a
                // fixed placeholder name.
                equipmentInfo.AutoTracking = this.AutoTracking;
                // イベントのため使用しないがDummyを設定
                equipmentInfo.EquipmentName = "--";
            }

            // 認証「あり」は常時設定
            if(eqInfo.EquipmentType != (int)EquipmentTypeParam.CAMERA)
            {
                // Runs for every equipment type other than CAMERA, recorders included. The int is
                // cast to AuthenticationType without a range check, so an unnamed number passes
                // through unchanged.
                equipmentInfo.Authentication = (Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType)this.Authentication;
            }
            // Returns the new instance. This method writes only to equipmentInfo, never to eqInfo.
            return equipmentInfo;
        }

        /// <summary>
        /// ユーザ情報の作成
        /// </summary>
        /// <returns></returns>
        public CameraModel CreateCameraInfo(CameraModel camInfo, int eqType)
        {
            // インスタンスを生成
            CameraModel cameraInfo = new CameraModel(camInfo);
            // The camera name comes from AsmCameraTitle, not from the editable CameraTitle or
            // RecorderCameraTitle.
            cameraInfo.CameraName = this.AsmCameraTitle;

            // Same folding as in CreateEquipmentInfo, but it runs for every equipment type: 0
            // becomes 0, 1 to 8 become 2, and 9 becomes 1. For example, 3 is stored as 2. Values
            // outside 0 to 9 leave cameraInfo's FourStreamMode as the CameraModel constructor set
            // it.
            switch(this.FourStreamMode)
            {
                // オフ
                case 0:
                    // 0 stays 0.
                    cameraInfo.FourStreamMode = 0;
                    break;
                // カメラ映像1～8
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    // Any of the eight inputs from 1 to 8 is stored as 2.
                    cameraInfo.FourStreamMode = 2;
                    break;
                // 1-2-3
                case 9:
                    // Only 9 maps to 1.
                    cameraInfo.FourStreamMode = 1;
                    break;
            }
            // CameraType is stored under PanTiltType. The camera model has no field named
            // CameraType here.
            cameraInfo.PanTiltType = this.CameraType;


            // 機器設定イベントで機器に値を設定を行っていないため追加
            // ライブ設定
            if(eqType == (int)EquipmentTypeParam.CAMERA)
            {
                // Only a CAMERA takes the user's Live choice. For any other type, the else branch
                // writes LiveTargetType.Recorder (1) and ignores Live.
                cameraInfo.GetTarget = this.Live;
            }
            else
            {
                // レコーダーの場合はレコーダーから取得する。
                cameraInfo.GetTarget = (int)AdvancedSettingViewModel.LiveTargetType.Recorder;
            }

            // 圧縮技術
            cameraInfo.CompressType = this.CompressionTechnology;

            // カメラでは「FTPポート番号」に圧縮技術の値を格納する。
            cameraInfo.FtpPortNo = this.CompressionTechnology;

            // JPEG解像度
            cameraInfo.ResolutionType = this.JpegResolution;

            // 静止画取得上限値(float:小数点第一位までで切り捨て：前バースですでに実施してる）
            cameraInfo.FrameRate = this.GetJpegImageUpdateSpeed;

            // ストリーム伝送方式
            cameraInfo.StreamType = this.StreamType;

            // 認証
            cameraInfo.Authentication = (AuthenticationType)this.Authentication;

            // インターネットモード
            cameraInfo.InternetModeType = this.InterNetMode;

            // 自動追尾
            cameraInfo.AutoTracking = this.AutoTracking;

            // MOR
            int mor = this.MOR;
            // PCMOREnableFlag is true only when MOR equals the MORManager.MORValue.IsEnable
            // number. Any other value, including unexpected ones, gives false.
            if(mor == (int)MORManager.MORValue.IsEnable)
            {
                // The enabled case.
                cameraInfo.PCMOREnableFlag = true;
            }
            else
            {
                // Every value other than the enable number lands here.
                cameraInfo.PCMOREnableFlag = false;
            }
            // The raw learning values are copied first. The lines further down then replace a 0
            // with a fixed number.
            cameraInfo.PCMORInitialLearn = this.MORInit;
            // The normal learning value is copied raw as well and is corrected below in the same
            // way.
            cameraInfo.PCMORNormalLearn = this.MORNormal;

            // 認証
            cameraInfo.Authentication = (AuthenticationType)this.Authentication;

            // SSL
            cameraInfo.Ssl = this.SSL;

            // 暗号強度
            cameraInfo.Cipher = this.Cipher;

            // MOR初期値対応
            cameraInfo.PCMORInitialLearn = (cameraInfo.PCMORInitialLearn == 0) ? 20 : cameraInfo.PCMORInitialLearn;
            // Zero learning values are replaced: initial 0 becomes 20 and normal 0 becomes 65. Any
            // non-zero value, including a negative one, passes through. For example, MORInit 0
            // with MORNormal 30 yields 20 and 30.
            cameraInfo.PCMORNormalLearn = (cameraInfo.PCMORNormalLearn == 0) ? 65 : cameraInfo.PCMORNormalLearn;

            // HttpPortNo
            cameraInfo.HttpPortNo = this.PortNumber;
            // IP Address
            cameraInfo.IPAddress = this.IPAddress;

            //美嘉温度
            cameraInfo.Mikami = this.Mikami;

            // Returns the new CameraModel. This method writes only to cameraInfo and leaves
            // camInfo untouched.
            return cameraInfo;
        }

        /// <summary>
        /// 自身のコピーを作成する
        /// </summary>
        /// <returns></returns>
        public AdvancedSettingViewModel GetCopy()
        {
            // The new instance has no delegates and no PropertyChanged subscribers. The setters
            // called below still run their change checks, but no handler is reached.
            AdvancedSettingViewModel value = new AdvancedSettingViewModel();

            // DataTable choice lists are assigned by reference, so the copy and the source share
            // the same tables. Editing rows in one changes the other.
            value.AmountOfLightControlItem = this.AmountOfLightControlItem;
            // Int, float and string values are taken as they are. Later changes to either object
            // do not affect the other.
            value.AmountOfLightControl = this.AmountOfLightControl;
            value.AsmCameraTitle = this.AsmCameraTitle;
            value.AudioRecordingItem = this.AudioRecordingItem;
            value.AudioRecording = this.AudioRecording;
            value.AutoSlowShutterItem = this.AutoSlowShutterItem;
            value.AutoSlowShutter = this.AutoSlowShutter;
            value.AutoTrackingItem = this.AutoTrackingItem;
            value.AutoTracking = this.AutoTracking;
            value.AVTimingCorrectionItem = this.AVTimingCorrectionItem;
            value.AVTimingCorrection = this.AVTimingCorrection;
            value.SmartCodingItem = this.SmartCodingItem;
            value.SmartCoding = this.SmartCoding;
            value.BackLightCorrectionItem = this.BackLightCorrectionItem;
            value.BackLightCorrection = this.BackLightCorrection;
            value.CameraModelName = this.CameraModelName;
            // Reading CameraTypeIcon on the source fills in the red default if none was set, so
            // the source is changed by this read.
            value.CameraTypeIcon = this.CameraTypeIcon;
            value.CameraTitle = this.CameraTitle;
            value.CameraTypeItem = this.CameraTypeItem;
            value.CameraType = this.CameraType;
            value.CameraTypeText = this.CameraTypeText;
            value.CipherItem = this.CipherItem;
            value.Cipher = this.Cipher;
            value.CompressionTechnologyItem = this.CompressionTechnologyItem;
            value.CompressionTechnology = this.CompressionTechnology;
            value.DarkCorrectionItem = this.DarkCorrectionItem;
            value.DarkCorrection = this.DarkCorrection;

            // 非表示の対象として追加
            if(this.DeviceInfo != null)
            {
                // DeviceInfo is cloned rather than shared. Because of the as cast, a Clone result
                // of any other type leaves the copy's DeviceInfo null.
                value.DeviceInfo = this.DeviceInfo.Clone() as DataModel.OperationDataModel.CameraModel;
            }
            else
            {
                // A null source keeps a null DeviceInfo in the copy.
                value.DeviceInfo = null;
            }
            value.FourStreamModeItem = this.FourStreamModeItem;
            value.FourStreamMode = this.FourStreamMode;
            // The default is copied right after the current value, so the copy keeps the same
            // reference point.
            value.FourStreamModeDefault = this.FourStreamModeDefault;
            value.GetJpegImageUpdateSpeedItem = this.GetJpegImageUpdateSpeedItem;
            value.GetJpegImageUpdateSpeed = this.GetJpegImageUpdateSpeed;
            value.ImageQualityItem = this.ImageQualityItem;
            value.ImageQuality = this.ImageQuality;
            value.InstallationMethodItem = this.InstallationMethodItem;
            value.InstallationMethod = this.InstallationMethod;
            value.ImageRotationItem = this.ImageRotationItem;
            value.ImageRotation = this.ImageRotation;
            value.InterNetModeItem = this.InterNetModeItem;
            value.InterNetMode = this.InterNetMode;
            // The address and port are copied one after the other. The copy's delegates are not
            // set, so no address or port handler runs.
            value.IPAddress = this.IPAddress;
            value.PortNumber = this.PortNumber;
            // 非表示の対象として追加
            value.IsChecked = this.IsChecked;
            // IsMaster and IsOffline are auto-properties and are copied without any notification.
            value.IsMaster = this.IsMaster;
            value.IsOffline = this.IsOffline;

            value.JpegResolutionItem = this.JpegResolutionItem;
            value.JpegResolution = this.JpegResolution;
            value.LinkedCameraItem = this.LinkedCameraItem;
            value.LinkedCamera = this.LinkedCamera;
            // The privacy guard flag of the linked camera is copied even though GetAdvancedSetting
            // leaves it out.
            value.LinkedCameraAiPrivacyGuard = this.LinkedCameraAiPrivacyGuard;
            value.LiveItem = this.LiveItem;
            // LiveIsEnabled is copied before Live. The copy has no handlers, so the order causes
            // no callbacks.
            value.LiveIsEnabled = this.LiveIsEnabled;
            value.Live = this.Live;
            value.LumpDispItem = this.LumpDispItem;
            value.LumpDisp = this.LumpDisp;
            value.MicSensitivityItem = this.MicSensitivityItem;
            value.MicSensitivity = this.MicSensitivity;
            value.MikamiItem = this.MikamiItem;
            value.Mikami = this.Mikami;
            value.Model = this.Model;
            value.MORItem = this.MORItem;
            value.MORInitItem = this.MORInitItem;
            value.MORNormalItem = this.MORNormalItem;
            // MOR is set before its learning values. This order has no effect here because the
            // copy's delegates are empty.
            value.MOR = this.MOR;
            value.MORInit = this.MORInit;
            value.MORNormal = this.MORNormal;
            value.OsdName = this.OsdName;
            value.OsdNameDispItem = this.OsdNameDispItem;
            value.OsdNameDisp = this.OsdNameDisp;
            value.OsdNameDispPosItem = this.OsdNameDispPosItem;
            value.OsdNameDispPos = this.OsdNameDispPos;
            value.PanTiltFlipItem = this.PanTiltFlipItem;
            value.PanTiltFlip = this.PanTiltFlip;
            // 非表示の対象として追加
            value.ParentDeviceInfo = this.ParentDeviceInfo;
            value.RateItem = this.RateItem;
            value.Rate = this.Rate;
            value.RateDefault = this.RateDefault;
            value.RecorderCameraTitle = this.RecorderCameraTitle;
            value.RefreshIntervalItem = this.RefreshIntervalItem;
            value.RefreshInterval = this.RefreshInterval;
            // The same ScheduleDataModel object is handed over, so schedule edits through the copy
            // also appear on the source.
            value.ScheduleData = this.ScheduleData;
            value.SSLItem = this.SSLItem;
            value.SSL = this.SSL;
            // SslFlagItem is copied alongside SSL because recorders read the flag and cameras read
            // SSL.
            value.SslFlagItem = this.SslFlagItem;
            // Channel and camera id are copied so the copy still points at the same camera.
            value.Ch = this.Ch;
            value.CameraId = this.CameraId;
            value.Stream1ClientMaxBitRateItem = this.Stream1ClientMaxBitRateItem;
            value.Stream1ClientMaxBitRate = this.Stream1ClientMaxBitRate;
            value.Stream1ControlPeriodItem = this.Stream1ControlPeriodItem;
            value.Stream1ControlPeriod = this.Stream1ControlPeriod;
            value.Stream1MaxBitRateItem = this.Stream1MaxBitRateItem;
            value.Stream1MaxBitRate = this.Stream1MaxBitRate;
            value.Stream1ResolutionItem = this.Stream1ResolutionItem;
            value.Stream1Resolution = this.Stream1Resolution;
            value.Stream1ResolutionDefault = this.Stream1ResolutionDefault;
            value.Stream2ClientMaxBitRateItem = this.Stream2ClientMaxBitRateItem;
            value.Stream2ClientMaxBitRate = this.Stream2ClientMaxBitRate;
            value.Stream2ControlPeriodItem = this.Stream2ControlPeriodItem;
            value.Stream2ControlPeriod = this.Stream2ControlPeriod;
            value.Stream2MaxBitRateItem = this.Stream2MaxBitRateItem;
            value.Stream2MaxBitRate = this.Stream2MaxBitRate;
            value.Stream2ResolutionItem = this.Stream2ResolutionItem;
            value.Stream2Resolution = this.Stream2Resolution;
            value.Stream2ResolutionDefault = this.Stream2ResolutionDefault;
            value.Stream3ClientMaxBitRateItem = this.Stream3ClientMaxBitRateItem;
            value.Stream3ClientMaxBitRate = this.Stream3ClientMaxBitRate;
            value.Stream3ControlPeriodItem = this.Stream3ControlPeriodItem;
            value.Stream3ControlPeriod = this.Stream3ControlPeriod;
            value.Stream3MaxBitRateItem = this.Stream3MaxBitRateItem;
            value.Stream3MaxBitRate = this.Stream3MaxBitRate;
            value.Stream3ResolutionItem = this.Stream3ResolutionItem;
            value.Stream3Resolution = this.Stream3Resolution;
            value.Stream3ResolutionDefault = this.Stream3ResolutionDefault;
            value.Stream4ClientMaxBitRateItem = this.Stream4ClientMaxBitRateItem;
            value.Stream4ClientMaxBitRate = this.Stream4ClientMaxBitRate;
            value.Stream4ControlPeriodItem = this.Stream4ControlPeriodItem;
            value.Stream4ControlPeriod = this.Stream4ControlPeriod;
            value.Stream4MaxBitRateItem = this.Stream4MaxBitRateItem;
            value.Stream4MaxBitRate = this.Stream4MaxBitRate;
            value.Stream4ResolutionItem = this.Stream4ResolutionItem;
            value.Stream4Resolution = this.Stream4Resolution;
            value.Stream4ResolutionDefault = this.Stream4ResolutionDefault;
            value.StreamingMode1Item = this.StreamingMode1Item;
            value.StreamingMode1 = this.StreamingMode1;
            value.StreamingMode2Item = this.StreamingMode2Item;
            value.StreamingMode2 = this.StreamingMode2;
            value.StreamingMode3Item = this.StreamingMode3Item;
            value.StreamingMode3 = this.StreamingMode3;
            value.StreamingMode4Item = this.StreamingMode4Item;
            value.StreamingMode4 = this.StreamingMode4;
            value.StreamTypeItem = this.StreamTypeItem;
            value.StreamType = this.StreamType;
            value.SuperDynamic_WideDynamicItem = this.SuperDynamic_WideDynamicItem;
            value.SuperDynamic_WideDynamic = this.SuperDynamic_WideDynamic;
            // 非表示の対象として追加
            value.IsSupportedCamera = this.IsSupportedCamera;
            value.SwitchingBlackAndWhiteItem = this.SwitchingBlackAndWhiteItem;
            value.SwitchingBlackAndWhite = this.SwitchingBlackAndWhite;
            // 非表示の対象として追加
            value.SearchModelName = this.SearchModelName;
            value.BaseModelName = this.BaseModelName;
            // Tag is shared by reference, not cloned.
            value.Tag = this.Tag;
            value.TimeDispItem = this.TimeDispItem;
            value.TimeDisp = this.TimeDisp;
            value.VmdAlarmItem = this.VmdAlarmItem;
            value.VmdAlarm = this.VmdAlarm;
            value.VmdSensitivityItem = this.VmdSensitivityItem;
            value.VmdSensitivity = this.VmdSensitivity;
            // IsVMDArea is copied here but is not part of GetAdvancedSetting.
            value.IsVMDArea = this.IsVMDArea;
            // 非表示の対象として追加
            value.OrgAddrs = this.OrgAddrs;

            // 認証
            value.Authentication = this.Authentication;
            // The choice table is assigned after the value. With no handlers on the copy, this
            // order is not observable.
            value.AuthenticationItem = this.AuthenticationItem;
            //単体AIプライバシーガード対応
            value.IsAiPrivacyGuard = this.IsAiPrivacyGuard;
            //デュアルAIプライバシーガード対応
            value.IsAiPrivacyGuardCh = this.IsAiPrivacyGuardCh;
            //リコーダーセキュリティモードの制御有効フラグ
            value.IsRecorderSecMode = this.IsRecorderSecMode;
            //品番
            value.FishEyeUpsideDown = this.FishEyeUpsideDown;

            // Properties not assigned above keep their field initializers in the copy. These
            // include VSeriesDisabled, MultiSensorDisabled, the IsInputError flags,
            // AuthenticationIsEnabled, StreamIsEnabled and DefaultCompressionTechnology.
            return value;
        }

        /// <summary>
        /// アドバンスド設定DataModelを取得する
        /// </summary>
        /// <returns></returns>
        public AdvancedSettingDataModel GetAdvancedSetting()
        {
            // Builds a plain data object holding only the current values. The DataTables,
            // delegates, DeviceInfo, ParentDeviceInfo and ScheduleData are not passed on.
            AdvancedSettingDataModel value = new AdvancedSettingDataModel();

            value.AmountOfLightControl = this.AmountOfLightControl;
            value.AsmCameraTitle = this.AsmCameraTitle;
            value.AudioRecording = this.AudioRecording;
            value.AutoSlowShutter = this.AutoSlowShutter;
            value.AutoTracking = this.AutoTracking;
            value.AVTimingCorrection = this.AVTimingCorrection;
            value.SmartCoding = this.SmartCoding;
            value.BackLightCorrection = this.BackLightCorrection;
            // CameraModelName is written into the data model's member named CameraModel.
            value.CameraModel = this.CameraModelName;
            value.CameraTitle = this.CameraTitle;
            value.CameraType = this.CameraType;
            value.CameraTypeText = this.CameraTypeText;
            value.Cipher = this.Cipher;
            value.CompressionTechnology = this.CompressionTechnology;
            value.DarkCorrection = this.DarkCorrection;
            // The raw 0 to 9 image pattern number is kept here, unlike the folded 0/1/2 value that
            // the create methods produce.
            value.FourStreamMode = this.FourStreamMode;
            // The float value is passed on unchanged.
            value.GetJpegImageUpdateSpeed = this.GetJpegImageUpdateSpeed;
            value.ImageQuality = this.ImageQuality;
            value.InstallationMethod = this.InstallationMethod;
            value.ImageRotation = this.ImageRotation;
            value.InterNetMode = this.InterNetMode;
            value.IPAddress = this.IPAddress;
            value.PortNumber = this.PortNumber;
            // The row's check state is kept together with its settings.
            value.IsChecked = this.IsChecked;
            value.IsMaster = this.IsMaster;
            value.IsOffline = this.IsOffline;
            value.JpegResolution = this.JpegResolution;
            value.LinkedCamera = this.LinkedCamera;
            value.Live = this.Live;
            value.LumpDisp = this.LumpDisp;
            value.MicSensitivity = this.MicSensitivity;
            value.Model = this.Model;
            value.MOR = this.MOR;
            value.MORInit = this.MORInit;
            value.MORNormal = this.MORNormal;
            value.OsdName = this.OsdName;
            value.OsdNameDisp = this.OsdNameDisp;
            value.OsdNameDispPos = this.OsdNameDispPos;
            value.PanTiltFlip = this.PanTiltFlip;
            // The current rate is passed on, but RateDefault is not.
            value.Rate = this.Rate;
            value.RecorderCameraTitle = this.RecorderCameraTitle;
            value.RefreshInterval = this.RefreshInterval;
            value.SSL = this.SSL;
            value.Stream1ClientMaxBitRate = this.Stream1ClientMaxBitRate;
            value.Stream1ControlPeriod = this.Stream1ControlPeriod;
            value.Stream1MaxBitRate = this.Stream1MaxBitRate;
            value.Stream1Resolution = this.Stream1Resolution;
            value.Stream2ClientMaxBitRate = this.Stream2ClientMaxBitRate;
            value.Stream2ControlPeriod = this.Stream2ControlPeriod;
            value.Stream2MaxBitRate = this.Stream2MaxBitRate;
            value.Stream2Resolution = this.Stream2Resolution;
            value.Stream3ClientMaxBitRate = this.Stream3ClientMaxBitRate;
            value.Stream3ControlPeriod = this.Stream3ControlPeriod;
            value.Stream3MaxBitRate = this.Stream3MaxBitRate;
            value.Stream3Resolution = this.Stream3Resolution;
            value.Stream4ClientMaxBitRate = this.Stream4ClientMaxBitRate;
            value.Stream4ControlPeriod = this.Stream4ControlPeriod;
            value.Stream4MaxBitRate = this.Stream4MaxBitRate;
            value.Stream4Resolution = this.Stream4Resolution;
            value.StreamingMode1 = this.StreamingMode1;
            value.StreamingMode2 = this.StreamingMode2;
            value.StreamingMode3 = this.StreamingMode3;
            value.StreamingMode4 = this.StreamingMode4;
            value.StreamType = this.StreamType;
            value.SuperDynamic_WideDynamic = this.SuperDynamic_WideDynamic;
            // All four streams' settings are written above, value by value, with no check that
            // they are consistent with each other.
            value.SwitchingBlackAndWhite = this.SwitchingBlackAndWhite;

            // 非表示の対象として追加
            value.SearchModelName = this.SearchModelName;
            // The model names are passed on so that the data model keeps the search context.
            value.BaseModelName = this.BaseModelName;

            // 時刻表示
            value.TimeDisp = this.TimeDisp;

            // 動体検知時警報出力・動体検知感度
            value.VmdAlarm = this.VmdAlarm;
            // The alarm output and sensitivity are copied together.
            value.VmdSensitivity = this.VmdSensitivity;

            // 認証
            value.Authentication = this.Authentication;

            // リコーダーセキュリティモードの制御有効フラグ
            value.IsRecorderSecMode = this.IsRecorderSecMode;

            // Members such as Mikami, LinkedCameraAiPrivacyGuard, SslFlagItem, Ch, CameraId and
            // IsVMDArea are not written to the data model.
            return value;
        }

        /// <summary>
        /// プロパティーを全て出力する
        /// ※デバッグ用
        /// </summary>
        public void OutputProperties()
        {
            // The whole dump sits inside one try block, so a failing getter stops the dump but
            // never throws to the caller.
            try
            {
                // The log level is checked first, so the reflection and the value reads run only
                // when Debug output would be written.
                if(APLog.CheckWritableApLogLevel(APLog.LogLevel.Debug))
                {
                    // GetProperties lists this type's public properties through reflection. The
                    // order in which they come back is not fixed.
                    PropertyInfo[] props = this.GetType().GetProperties();
                    foreach(PropertyInfo prop in props)
                    {
                        // Properties without a getter would be skipped. Each property in this
                        // class has one.
                        if(prop.CanRead)
                        {
                            // GetValue runs each getter, so reading CameraTypeIcon here stores the
                            // red default brush if none was set. A null value adds nothing after
                            // the separator.
                            APLog.PrintEx("DataModel", APLog.LogLevel.Debug, prop.Name + " : " + prop.GetValue(this));
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception from a getter ends the loop, so the properties after it are not
                // logged. The error itself is written at Debug level.
                APLog.PrintEx("DataModel", APLog.LogLevel.Debug, "Error:" + ex);
            }
        }

        #endregion

        #region INotifyPropertyChanged メンバ
        // プロパティに変更があったときのイベントハンドラ
        // VCA設定画面でVCA進入禁止検知エリアの検知物体サイズを更新する為、PublicにしたEventHandler
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling member's name when no argument is given. The
        /// setters in this class all pass the property name as an explicit string.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional reads the event field once. With no subscribers nothing
            // happens, and an unsubscribe between the check and the call cannot cause a null
            // reference.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion // INotifyPropertyChanged メンバ


        /// <summary>
        /// 品番
        /// </summary>
        public string FishEyeUpsideDown
        {
            // Auto-property that stays null until set, with no change notification. GetCopy copies
            // it, and GetAdvancedSetting does not.
            get;
            set;
        }
    }
}
