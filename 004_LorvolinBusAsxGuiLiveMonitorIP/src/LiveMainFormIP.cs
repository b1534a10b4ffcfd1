/*
 * Builds one live or operation monitor window for one process slot and wires it to shared
 * settings, shared memory and WCF notifications. Two numbers identify the slot: a monitor index (0
 * to 3 live screens, 10 operation, 11 full) and a process index. The constructor opens the WCF
 * endpoint and loads per-user and system settings. It then uses the monitor index to choose the
 * image area's screen limit, context menu, monitor type, shared-memory name and named mutexes, and
 * copies display, AVMD, marker and audio settings into the image area control. It also divides the
 * configured UDP port span among the monitors and process slots, so each process gets its own port
 * block. WCF notifications such as the fisheye decode request are queued onto the UI thread before
 * they touch the image area.
 */
using System;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime;
using System.Security.Cryptography;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using static Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW;
using GuiLibCommon = Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMainFormIPClass
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region メッセージ定義
        /// <summary>
        /// Looks up localized strings in the LiveMonitorString resource that is embedded in this
        /// form's own assembly.
        /// </summary>
        System.Resources.ResourceManager LocRM = new System.Resources.ResourceManager(
                                            "Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString",
                                            typeof(LiveMainFormIP).Assembly);
        #endregion メッセージ定義

        #region フィールド
        /// <summary>
        /// Built from the date format and time notation that SettingData holds when the form is
        /// created.
        /// </summary>
        private AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
        #endregion フィールド

        /// <summary>
        /// 仕掛画面シーケンス再生用のデータ辞書
        /// </summary>
        private Dictionary<int, ImageAreaUC.ImageInfo[]> SeqImageInfoDictionary = new Dictionary<int, ImageAreaUC.ImageInfo[]>();

        private int _fishEyeFormCloseCount = 3;
        private string _stillErrorMessageCaption = string.Empty;
        private string _stillErrorMessageText = string.Empty;
        // ----- IPプロセス再起動タイムアウト時間 -----
        private int _ipRestartProcTimeout = 120000;
        // ----- ユーザ情報 -----
        private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel _userInfo = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel();


        #region コンストラクタ
        ///<summary>
        ///コンストラクタ
        ///</summary>
        public LiveMainFormIP(int LiveMonitorIdx, int LiveMonitorIPIdx, string LiveMonitorUrl)
        {
            // Assigned before any other step, so code that reads Instance gets this form even
            // while the rest of the constructor is still running.
            Instance = this; 
            APLog.Print("TRACE", APLog.LogLevel.Debug, "LiveMainFormIP.LiveMainFormIP()");

            // A WCF setup failure is only logged, so the form is still built without the endpoint.
            // A failed system-setting read, in contrast, throws and stops construction.
            try
            {
                // WCF通信確保
                _wcfCtl = new ServerWcfCtrl(this, LiveMonitorUrl);
                APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] call Open() " + LiveMonitorUrl);
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] " + ex.Message);
            }

            // Under the server licence option, a user whose AdminFlag is not 1 has their own
            // monitor limits copied over the global maximum screen counts in SettingData. Every
            // later read of those counts in this constructor uses the copied values, including the
            // image area limit and the UDP port split.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SERVER_LICENSE))
            {
                // ユーザ情報の取得
                int retUserInfo = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref _userInfo);
                if (_userInfo.AdminFlag != 1)
                {
                    SettingData.Instance.OperationMaxScreenNumber = _userInfo.MaxMonitorInfo.OpeMonitorMax;
                    SettingData.Instance.LiveMaxScreenNumber = _userInfo.MaxMonitorInfo.LiveMonitorMax;
                    SettingData.Instance.Live1MaxScreenNumber = _userInfo.MaxMonitorInfo.Live1MonitorMax;
                    SettingData.Instance.Live2MaxScreenNumber = _userInfo.MaxMonitorInfo.Live2MonitorMax;
                    SettingData.Instance.Live3MaxScreenNumber = _userInfo.MaxMonitorInfo.Live3MonitorMax;
                }
            }

            int retVal = ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemSettingModel);
            // Any non-zero return from GetSystemSetting throws, so the form is never built without
            // the system setting model.
            if (retVal != 0)
            {
                Exception ex = new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
                throw ex;
            }
            //--------------
            // 監視装置のインデックスを保持
            //--------------
            _LiveMonitorIdx = LiveMonitorIdx;
            _LiveMonitorIPIdx = LiveMonitorIPIdx;

            //--------------------
            // フォームの名前は
            // オペレーション監視はMainFormの1行目で登録済み
            //
            // モニタ番号
            // 0: ライブ（上部）
            // 1: ライブ１（下LEFT）
            // 2: ライブ２（下RIGHT）
            // 3: ライブ３（拡張CAM）
            //
            // 起動プロセス番号
            // 0: 起動プロセス(Main.cs)
            // 1: 起動プロセス(Child01.cs)
            // 2: 起動プロセス(Child02.cs)
            // 3: 起動プロセス(Child03.cs)
            //
            //--------------------
            this.Name += (_LiveMonitorIdx.ToString("d"));
            // Appends "<monitor>-<process>" to the designer name. For example, monitor 1 in
            // process 2 adds "1-2", which gives each slot's window a distinct name.
            this.Name += "-";
            this.Name += (_LiveMonitorIPIdx.ToString("d"));
            //---------------------
            // リストアイテム 初期化
            //-----------------------
            this._GroupListItems = new Collection<GroupListMenuItem>();
            //-----------------------
            // 操作モニタ
            //-----------------------

            switch (LiveMonitorIdx)
            {
                // Monitors 10 and 11 share the operation screen limit, and monitors 0 to 3 each
                // take their own live limit. Any other index leaves the static
                // ImageAreaUC.MaxScreenNumber unchanged. The value is set before
                // InitializeComponent because the image area is generated using it.
                case 10:
                case 11:
                    ImageAreaUC.MaxScreenNumber = SettingData.Instance.OperationMaxScreenNumber;
                    break;
                default:
                    //------------------------
                    // ライブ再生関係は各モニタの最大分割数でイメージエリアを生成
                    //------------------------
                    switch (LiveMonitorIdx)
                    {
                        case 0: //ライブ
                            ImageAreaUC.MaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
                            break;
                        case 1: //ライブ１
                            ImageAreaUC.MaxScreenNumber = SettingData.Instance.Live1MaxScreenNumber;
                            break;
                        case 2: //ライブ２
                            ImageAreaUC.MaxScreenNumber = SettingData.Instance.Live2MaxScreenNumber;
                            break;
                        case 3: //ライブ３
                            ImageAreaUC.MaxScreenNumber = SettingData.Instance.Live3MaxScreenNumber;
                            break;
                    }
                    break;
            }
            InitializeComponent();
            //------------------
            // イメージ部マウスイベント登録
            //------------------
            this.uiaImageArea.MouseWheel += new MouseEventHandler(uiaImageArea_AreaMouseWheel);
            // Monitor 10 uses cmnImageArea, the menu whose face and particular-person items are
            // set up further down. Monitor 11 uses mnuPopUp, and every other index uses the live
            // popup menu.
            switch (LiveMonitorIdx)
            {
                case 10:
                    this.uiaImageArea.ContextMenuStrip = cmnImageArea;
                    break;
                case 11:
                    this.uiaImageArea.ContextMenuStrip = this.mnuPopUp;
                    break;
                default:
                    this.uiaImageArea.ContextMenuStrip = this.mnuLiveMainPopUp;
                    break;
            }

            //ImageArea制御用引数
            //ライブ監視
            if ((LiveMonitorIdx >=0) && (LiveMonitorIdx <=3) )
            {
                // Indices 0 to 3 map to LIVE through LIVE3, 10 maps to MAIN and 11 maps to FULL.
                // Every other index falls through to AppType.IP.
                switch (LiveMonitorIdx)
                {
                    case 0: //ライブ
                        uiaImageArea.Monitor = AppType.LIVE;
                        break;
                    case 1: //ライブ１
                        uiaImageArea.Monitor = AppType.LIVE1;
                        break;
                    case 2: //ライブ２
                        uiaImageArea.Monitor = AppType.LIVE2;
                        break;
                    case 3: //ライブ３
                        uiaImageArea.Monitor = AppType.LIVE3;
                        break;
                }
            }
            //操作監視
            else if (LiveMonitorIdx == 10)
            {
                uiaImageArea.Monitor = AppType.MAIN;
            }
            else if (LiveMonitorIdx == 11)
            {
                uiaImageArea.Monitor = AppType.FULL;
            }
            else
            {
                uiaImageArea.Monitor = AppType.IP;
            }
            //------------------
            // 共有メモリ名取得
            //------------------
            string mtxName = "";
            // Each known monitor index gets its own shared-memory name and a matching mutex name.
            // Both, together with the process index, are handed to the image area just below.
            switch (LiveMonitorIdx)
            {
                case 0:
                    m_memName = SharedMemoryName.Live;
                    mtxName = "LiveSharedMemMutex";
                    break;
                case 1:
                    m_memName = SharedMemoryName.Live1;
                    mtxName = "Live1SharedMemMutex";
                    break;
                case 2:
                    m_memName = SharedMemoryName.Live2;
                    mtxName = "Live2SharedMemMutex";
                    break;
                case 3:
                    m_memName = SharedMemoryName.Live3;
                    mtxName = "Live3SharedMemMutex";
                    break;
                case 10:
                    m_memName = SharedMemoryName.Main;
                    mtxName = "MainSharedMemMutex";
                    break;
                case 11:
                    m_memName = SharedMemoryName.Full;
                    mtxName = "FullSharedMemMutex";
                    break;
            }
            // The mutex is created with initiallyOwned set to false, so building the form never
            // blocks waiting on it.
            m_shareMemMutex = new Mutex(false, mtxName);

            // ----- 共有メモリ名を渡す -----
            this.uiaImageArea.ShareMemName = m_memName;
            // ----- mutexオブジェクトを渡す -----
            uiaImageArea.ShareMemMutex = m_shareMemMutex;
            // ----- プロセスNo.を渡す -----
            uiaImageArea.ProcNo = _LiveMonitorIPIdx;

            // イベント通知用 排他制御オブジェクト
            m_NoticeEventMutex = new Mutex(false, "NoticeEventMutex");
            // Stored on the ErrorEventManager singleton, so error-event code in this process works
            // with this same mutex object.
            ErrorEventManager.Instance.NoticeEventMutex = m_NoticeEventMutex;
            // The click timer's mutex (ImageAreaUC.OnClick_Timer opens it by name): Mono's named mutexes don't cross processes, so this process holds it.
            m_clickTimerMutex = new Mutex(false, ImageAreaUC.ON_CLICK_TIMER_MUTEX_NAME);
            // The singleton keeps a reference to this form through the handler for as long as the
            // subscription stands.
            ErrorEventManager.Instance.NetworkError += NetworkErrorEventHandler;

            // ----- IPプロセス再起動タイムアウト時間 -----
            if (CheckXMLIntDataExist("IPRestartProcTimeout") == true)
            {
                // The built-in value of 120000 is kept unless the XML constants contain an
                // IPRestartProcTimeout entry.
                _ipRestartProcTimeout = ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
            }

            //共通の設定
            uiaImageArea.Sequence = false;
            // These display options are copied once from SettingData into the image area at
            // construction.
            uiaImageArea.DateFormat = SettingData.Instance.DateFormat;
            uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;
            uiaImageArea.ImageDisplayMethod = (int)SettingData.Instance.ImageDisplayMethod;
            uiaImageArea.SmoothFastPlayModeReg = (int)SettingData.Instance.SmoothFastPlayModeReg;
            uiaImageArea.SmoothFastPlaySkipModeReg = (int)(SettingData.Instance.SmoothFastPlaySkipModeReg);
            uiaImageArea.DotByDot = SettingData.Instance.DotbyDot;
            uiaImageArea.SmoothView = SettingData.Instance.SmoothView;
            uiaImageArea.HalfTone = SettingData.Instance.HalfTone;
            uiaImageArea.Fullrange = SettingData.Instance.Fullrange;
            uiaImageArea.Drawmode = SettingData.Instance.Drawmode;
            uiaImageArea.MicVolume = SettingData.Instance.MicVolume;
            uiaImageArea.UseDisplaySize = _doubleWindowMode;
            // 魚眼対応
            this.SetFishEyeData(LiveMonitorIdx);

            // --------特定人物対応------------
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PARTICULAR_PERSON_SEARCH) == true
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true
                && LiveMonitorIdx == 10)
            {
                // 特定人物関連リクエストの発行
                cmnImageAreaSep1.Visible = true;
                // Face features appear only on monitor 10, and only when the licence includes
                // particular-person search and the user has face-operation permission. The items
                // are shown but start out disabled.
                cmnFaceImageSelect.Visible = true;
                cmnFaceImageSelect.Enabled = false;
                // カメラ映像検索
                this.cmnFaceSearchSetFilter1.Visible = true;
                this.cmnFaceSearchSetFilter1.Enabled = false;
                this.cmnFaceSearchSetFilter2.Visible = true;
                this.cmnFaceSearchSetFilter2.Enabled = false;

                // ---------- サーバ接続フラグ ------------
                _particularPersonServerFlag = CheckParticularPersonServer();
                // The particular-person items also need two things: CheckParticularPersonServer
                // must return true and the user must hold the particular-person search permission.
                // Without both, they stay hidden while the face items remain.
                if (_particularPersonServerFlag == true && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH) == true)
                {
                    cmnParticularPersonQuickSearch.Visible = true;
                    cmnParticularPersonQuickSearch.Enabled = false;
                    cmnParticularPersonSetFilter1.Visible = true;
                    cmnParticularPersonSetFilter1.Enabled = false;
                    cmnParticularPersonSetFilter2.Visible = true;
                    cmnParticularPersonSetFilter2.Enabled = false;
                }
                else
                {
                    cmnParticularPersonQuickSearch.Visible = false;
                    cmnParticularPersonSetFilter1.Visible = false;
                    cmnParticularPersonSetFilter2.Visible = false;
                }

                cmnImageAreaSep2.Visible = true;
                // Face detection is initialized only in this branch, so other monitors never set
                // it up.
                this.uiaImageArea.FaceDetectInitialize();
            }
            else
            {
                // On every other monitor, or without the licence or permission, all face and
                // particular-person entries and both separators are hidden.
                cmnImageAreaSep1.Visible = false;
                cmnFaceImageSelect.Visible = false;
                cmnParticularPersonQuickSearch.Visible = false;
                cmnParticularPersonSetFilter1.Visible = false;
                cmnParticularPersonSetFilter2.Visible = false;
                this.cmnFaceSearchSetFilter1.Visible = false;
                this.cmnFaceSearchSetFilter2.Visible = false;
                cmnImageAreaSep2.Visible = false;
            }
            // ------ 画質補正 ------
            uiaImageArea.VisibilityEnhancementInitialize();
            // ------画面フレーム表示用のタイマー初期化　------
            uiaImageArea.Draw4PtzFrameTimerInitialize();

            // The controls start in NothingState, before the maintenance data, timers and AVMD
            // options below are set.
            ChageMonitaState(MonitaStateType.NothingState);     //コントロールの非活性化

            // ------ 最大表示分割数の設定 ------
            switch (LiveMonitorIdx)
            {
                // Monitors 1 to 3 use their own limit, and every other index uses
                // LiveMaxScreenNumber. For 10 and 11 that value is replaced with 64 just below.
                case 1:
                    _liveMaxScreenNumber = SettingData.Instance.Live1MaxScreenNumber;
                    break;
                case 2:
                    _liveMaxScreenNumber = SettingData.Instance.Live2MaxScreenNumber;
                    break;
                case 3:
                    _liveMaxScreenNumber = SettingData.Instance.Live3MaxScreenNumber;
                    break;
                default:
                    _liveMaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
                    break;
            }

            // マルチウィンドウ対応
            if (LiveMonitorIdx == 10 || LiveMonitorIdx == 11)

            {
                // Operation monitors get a fixed limit of 64. Frame selection is switched on only
                // for process 0 of monitor 10, and the fisheye decode request below acts only when
                // a frame is selected.
                _liveMaxScreenNumber = 64;
                if (_LiveMonitorIPIdx == 0 && _LiveMonitorIdx == 10)
                {
                    uiaImageArea.SelectFrame = true;
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "LiveMainFormIP.LiveMainFormIP(selectframe=true)");
                }
            }

            
            // Loaded here, before the AVMD settings and installation-method check below read
            // MaintenanceData.Instance for this monitor. A System.Timers.Timer created next fires
            // its handler every 600000 ms on a thread-pool thread, not the UI thread.
            MaintenanceData.Instance.ReadMaintenanceData(LiveMonitorIdx);

            //------------------------
            // メモリー解放用のタイマのオブジェ作る
            //------------------------
            _releaseMemorytimer = new System.Timers.Timer();
            // タイムアウト時に呼び出すメソッドを登録する
            _releaseMemorytimer.Elapsed += new ElapsedEventHandler(_releaseMemorytimer_Elapsed);
            // タイムアウト時間設定（単位：msec）
            _releaseMemorytimer.Interval = 600000;
            // タイマのスタート
            _releaseMemorytimer.Start();

            //------------------------
            // AVMD設定
            //------------------------

            // AVMD監視到達線
            uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");

            // AVMDメニュー
            if (LiveMonitorIdx == 10 || LiveMonitorIdx == 11)
            {
                // Operation monitors copy only the frame and trace flags. Live monitors also set
                // their AVMD menu checks to match the stored values.
                uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.OpeFrameDisplay;
                uiaImageArea.TraceLineValid = MaintenanceData.Instance.OpeTraceDisplay;
            }
            else
            {
                uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.LiveFrameDisplay;
                uiaImageArea.TraceLineValid = MaintenanceData.Instance.LiveTraceDisplay;

                // These flags are true only while the menu check states are being set from stored
                // data, and they return to false once the checks are done.
                _firstAvmdFrame = true;
                _firstAvmdTraceLine = true;
                // A value of 1 checks mnuAvmdFrame, 2 checks mnuAvmdFrame2, and any other value
                // clears both, so at most one frame item is ever checked. Each branch logs both
                // resulting states.
                if (uiaImageArea.AvmdFrameValid == 1)
                {
                    this.mnuAvmdFrame.Checked = true;
                    this.mnuAvmdFrame2.Checked = false;
                    #region ●ログ出力
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                    #endregion ●ログ出力
                }
                else if (uiaImageArea.AvmdFrameValid == 2)
                {
                    this.mnuAvmdFrame.Checked = false;
                    this.mnuAvmdFrame2.Checked = true;
                    #region ●ログ出力
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                    #endregion ●ログ出力
                }
                else
                {
                    this.mnuAvmdFrame.Checked = false;
                    this.mnuAvmdFrame2.Checked = false;
                    #region ●ログ出力
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame = " + this.mnuAvmdFrame.Checked.ToString());
                    APLog.PrintEx("AVMD情報変更",
                             APLog.LogLevel.Debug,
                             "mnuAvmdFrame2 = " + this.mnuAvmdFrame2.Checked.ToString());
                    #endregion ●ログ出力
                }
                // Only a stored value of 1 checks the trace-line item; any other value leaves it
                // unchecked.
                if (uiaImageArea.TraceLineValid == 1)
                {
                    this.mnuAvmdTraceLine.Checked = true;
                }
                else
                {
                    this.mnuAvmdTraceLine.Checked = false;
                }
                _firstAvmdFrame = false;
                _firstAvmdTraceLine = false;
            }

            uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("LiveMonitor_AvmdAreaMode");
            uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
            uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");
            uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");
            uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
            // Integer division drops the remainder. For example, 2500 gives 2 and any value below
            // 1000 gives 0.
            uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;
            uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

            // The four category values come from two keys. Category 1 with id 1 gives 0. Category
            // 1 with any other id gives 1. Any other category with id 1 gives 2, and everything
            // else gives 3.
            if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
            {
                if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                {
                    // 動体 枠
                    uiaImageArea.AvmdFrameConfigIdCategory = 0;
                }
                else
                {
                    // 動体 線
                    uiaImageArea.AvmdFrameConfigIdCategory = 1;
                }
            }
            else if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
            {
                // 滞留 枠
                uiaImageArea.AvmdFrameConfigIdCategory = 2;
            }
            else
            {
                // 滞留 線
                uiaImageArea.AvmdFrameConfigIdCategory = 3;
            }

            // バージョン欄にデモ版を表示
            if (ConstantManager.Edition == ConstantManager.EditionType.DEMO)
            {
                // The demo suffix is added when DemoLicenceLogoVisible is missing or equals 1. Any
                // other value hides it.
                if (ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") == false || 
                    ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    this.Text += " [90 days demo version]";
                }
            }

            // ----- パネルメニュー非表示 -----
            mnuMenuPanel.CheckedChanged -= new EventHandler(mnuMenuPanel_CheckedChanged);
            // The handler is detached while the item is unchecked, so mnuMenuPanel_CheckedChanged
            // does not run for this initial state. Reattaching it lets later user changes reach
            // the handler.
            mnuMenuPanel.Checked = false;
            mnuMenuPanel.CheckedChanged += new EventHandler(mnuMenuPanel_CheckedChanged);

            SetFaceFrame();
            SetEvMode();

            // ------UDPポート範囲設定 ------
            double udpMax = ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue");
            // The span between the two configured MPEG4 port limits is divided among the operation
            // monitor and the four live monitors. Each monitor's share is proportional to its
            // maximum screen count.
            double udpMin = ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
            double udpVal = udpMax - udpMin;

            // 少なすぎないように調整
            double ope = (double)SettingData.Instance.OperationMaxScreenNumber;
            double live = (double)SettingData.Instance.LiveMaxScreenNumber;
            double live1 = (double)SettingData.Instance.Live1MaxScreenNumber;
            double live2 = (double)SettingData.Instance.Live2MaxScreenNumber;
            double live3 = (double)SettingData.Instance.Live3MaxScreenNumber;

            // A screen count of exactly 1 is weighted as 4, so a single-screen monitor still gets
            // a usable block. A count of 0 is left as 0.
            if (ope == 1.0) { ope = 4.0; }
            if (live == 1.0) { live = 4.0; }
            if (live1 == 1.0) { live1 = 4.0; }
            if (live2 == 1.0) { live2 = 4.0; }
            if (live3 == 1.0) { live3 = 4.0; }

            int iPort = (int)udpMin;
            // For example, with ports 10000 to 10400 and weights 16, 4, 4, 4, 4 (total 32), the
            // operation block runs from 10000 to (int)(10000 + 400*16/32) = 10200. That is even,
            // so it is not rounded down, and the two-port step then makes it 10198.
            int iPortMax = (int)(iPort + (udpVal*ope) / (ope + live + live1 + live2 + live3));
            // An odd end is first rounded down to even, and 2 more is subtracted. The next block
            // then starts at this even end plus 2, so blocks never overlap.
            if (iPortMax % 2 == 1) { iPortMax -= 1; }
            iPortMax -= 2;

            int i1Port = iPortMax + 2;
            int i1PortMax = (int)(i1Port + (udpVal*live) / (ope + live + live1 + live2 + live3));
            if (i1PortMax % 2 == 1) { i1PortMax -= 1; }
            i1PortMax -= 2;
            // A live monitor with weight 0 takes over the previous block's start and end. Without
            // this, its computed end would fall below its start. Continuing the example, live gets
            // 10200 to 10248.
            if (live == 0.0)
            {
                i1Port = iPort;
                i1PortMax = iPortMax;
            }

            int i2Port = i1PortMax + 2;
            int i2PortMax = (int)(i2Port + (udpVal * live1) / (ope + live + live1 + live2 + live3));
            if (i2PortMax % 2 == 1) { i2PortMax -= 1; }
            i2PortMax -= 2;
            if (live1 == 0.0)
            {
                i2Port = i1Port;
                i2PortMax = i1PortMax;
            }

            int i3Port = i2PortMax + 2;
            int i3PortMax = (int)(i3Port + (udpVal * live2) / (ope + live + live1 + live2 + live3));
            if (i3PortMax % 2 == 1) { i3PortMax -= 1; }
            i3PortMax -= 2;
            if (live2 == 0.0)
            {
                i3Port = i2Port;
                i3PortMax = i2PortMax;
            }

            int i4Port = i3PortMax + 2;
            // The last block always ends at udpMax minus 2, whatever its weight, so it also takes
            // any ports left by rounding. In the example, live3 gets 10350 to 10398.
            int i4PortMax = (int)udpMax - 2;

            int iDisp, iDispMax;
            iDisp = 0;
            iDispMax = 0;
            bool sflag = false;
            // Monitors 0 to 3 pick their own block, and every other index, 10 and 11 included,
            // uses the operation block. When that monitor's screen count is over 16, the block is
            // split further by process index.
            switch (LiveMonitorIdx)
            {
                case 0: iDisp = i1Port; iDispMax = i1PortMax; if (live > 16.0) { sflag = true; } break;
                case 1: iDisp = i2Port; iDispMax = i2PortMax; if (live1 > 16.0) { sflag = true; } break;
                case 2: iDisp = i3Port; iDispMax = i3PortMax; if (live2 > 16.0) { sflag = true; } break;
                case 3: iDisp = i4Port; iDispMax = i4PortMax; if (live3 > 16.0) { sflag = true; } break;
                default: iDisp = iPort; iDispMax = iPortMax; if (ope > 16.0) { sflag = true; } break;
            }
            if (sflag == true)
            {
                // The block is cut into four even quarters by process index. For example, 10000 to
                // 10198 gives (198)/4 = 49, rounded to 48. Process 0 gets 10000 to 10046, 1 gets
                // 10048 to 10094, 2 gets 10096 to 10142, and 3 gets 10144 up to the original end.
                // Any other process index keeps the whole block.
                int iMaxDiv = (iDispMax - iDisp) / 4;
                int iMaxVal = iDisp;
                if (iMaxDiv % 2 == 1) { iMaxDiv -= 1; }
                switch (LiveMonitorIPIdx)
                {
                    case 0:
                        iDispMax = iMaxVal + iMaxDiv - 2;
                        break;
                    case 1:
                        iDisp = iMaxVal + iMaxDiv;
                        iDispMax = iMaxVal + (iMaxDiv * 2) - 2;
                        break;
                    case 2:
                        iDisp = iMaxVal + (iMaxDiv * 2);
                        iDispMax = iMaxVal + (iMaxDiv * 3) - 2;
                        break;
                    case 3:
                        iDisp = iMaxVal + (iMaxDiv * 3);
                        break;
                }
            }

            // Hands the start and end computed above to RandomUdpPort for this process.
            RandomUdpPort.setPortDuration(iDisp, iDispMax);
            uiaImageArea.MarkerModeArea = ConstantManager.Instance.GetAsInt("MarkerModeArea");
            uiaImageArea.MarkerSize1 = ConstantManager.Instance.GetAsInt("MarkerSize_1");
            uiaImageArea.MarkerSize4 = ConstantManager.Instance.GetAsInt("MarkerSize_4");
            uiaImageArea.MarkerSize6 = ConstantManager.Instance.GetAsInt("MarkerSize_6");
            uiaImageArea.MarkerSize9 = ConstantManager.Instance.GetAsInt("MarkerSize_9");
            uiaImageArea.MarkerSize16 = ConstantManager.Instance.GetAsInt("MarkerSize_16");

            // ------ 音声制御要素設定 ------
            if (_LiveMonitorIPIdx != 0)
            {
                // Only process 0 keeps the image area's audio running; every other process slot
                // sets AudioAreaStop to 1.
                uiaImageArea.AudioAreaStop = 1;
            }
            //------
            // ライブ専用監視モニタ識別子
            //------
            uiaImageArea.LiveMonitorIdx = LiveMonitorIdx;
            //------------
            // ヘッダ表示按下値配置
            //------------
            GuiLibCommon.CroppingComponent.Instance.ClickEvent = new GuiLibCommon.CroppingComponent.ClickEventDelegate(this.SetPopupBringToFront);

            // In double-window mode, the context menus and close item get new Font objects at
            // twice their designer size.
            if (this._doubleWindowMode == 1)
            {
                mnuLiveMainPopUp.Font = new Font(mnuLiveMainPopUp.Font.FontFamily, mnuLiveMainPopUp.Font.Size * 2f, mnuLiveMainPopUp.Font.Style);
                cmnImageArea.Font = new Font(cmnImageArea.Font.FontFamily, cmnImageArea.Font.Size * 2f, cmnImageArea.Font.Style);
                cmnVolume.Font = new Font(cmnVolume.Font.FontFamily, cmnVolume.Font.Size * 2f, cmnVolume.Font.Style);
                cmnEquipment.Font = new Font(cmnEquipment.Font.FontFamily, cmnEquipment.Font.Size * 2f, cmnEquipment.Font.Style);
                cmnSearchResult.Font = new Font(cmnSearchResult.Font.FontFamily, cmnSearchResult.Font.Size * 2f, cmnSearchResult.Font.Style);
                mnuCloseToolStripMenuItem.Font = new Font(mnuCloseToolStripMenuItem.Font.FontFamily, mnuCloseToolStripMenuItem.Font.Size * 2f, mnuCloseToolStripMenuItem.Font.Style);
            }

            // 各画面の画面サイズで初期化する
            this.uiaImageArea.LiveIndex = this._LiveMonitorIdx;
            this.uiaImageArea.LiveIPIndex = this._LiveMonitorIPIdx;

            // The resize handler is detached while the form is shrunk to 100 by 100 and moved to
            // -100,-100, off the visible screen. LiveMainFormIP_Resize therefore does not run for
            // this placement, and reattaching it restores it for later resizes.
            this.Resize -= new EventHandler(this.LiveMainFormIP_Resize);
            this.ClientSize = new System.Drawing.Size(100, 100);
            this.Size = new System.Drawing.Size(100, 100);
            this.Location = new System.Drawing.Point(-100, -100);
            this.Resize += new EventHandler(this.LiveMainFormIP_Resize);
            // --- #9M "スムージング再描画　対応" ---
            _fisheyeSmoothMovingFlag = 0;
            // The fisheye smooth-moving flag and its timeout counter both start at zero.
            _fisheyeSmoothMovingTimeoutCount = 0;

            //設置方法表示/非表示
            cmnInstallationMethodDisplay.Checked = Convert.ToBoolean(MaintenanceData.Instance.InstallationMethodDisplay);
        }
        #endregion コンストラクタ
        #region WCF通信関係設定
        /***********************************************************************/
        /// <summary>
        /// 魚眼ライブ解除要求通知
        /// </summary>
        /// <param name="data">通知用データ</param>
        /***********************************************************************/
        public void SvClearFisheyeDecNtyEvent(SvClearFisheyeDecNtyData data)
        {
            #region RNote Output
            // RnoteOverLIVEIP is called once on the calling WCF thread and again inside the
            // delegate on the UI thread.
            APLog.RnoteOverLIVEIP();
            #endregion RNote Output
            // BeginInvoke queues the work on the form's UI thread and returns at once, so the WCF
            // caller never waits for the decode change. Exceptions raised inside the delegate are
            // caught and logged there rather than reaching the caller.
            this.BeginInvoke(new Action(() =>
            {
                #region RNote Output
                APLog.RnoteOverLIVEIP();
                #endregion RNote Output
                try
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "[WCF] SvClearFisheyeDecNtyEvent() ");
                    APLog.Print("WCF   ←", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " START");
                    // Error Check null
                    if (data != null)
                    {
                        // check if a frame is selected
                        if (uiaImageArea.SelectFrame == true)
                        { 
                            // The request is applied only when a frame is selected (the
                            // constructor enables this only for process 0 of monitor 10) and
                            // CheckFishEyeDec accepts the selected position. Otherwise the call
                            // only writes its START and END trace lines.
                            int iSelectPosition = uiaImageArea.SelectPositon;
                            if(CheckFishEyeDec(iSelectPosition))
                            { 
                                // The numeric decodeMode from the notification is cast directly to
                                // the image area's fisheye decode enum.
                                ImageAreaUC.FishEyeDecodeModeType setDecodeMode = (ImageAreaUC.FishEyeDecodeModeType)data.decodeMode;

                                // Only the five fisheye modes tested below map to an
                                // external-command operation-log key.
                                string ope_log = "";
                                uiaImageArea.OperatesCameraFishEyeDecodeMode(uiaImageArea.SelectPositon, setDecodeMode);
                                // operation log output
                                if (setDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEye)
                                {
                                    ope_log = "OPE_LOG_EXTERNAL_COMMAND_DEC_FISHEYE";
                                }
                                else if (setDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1)
                                {
                                    ope_log = "OPE_LOG_EXTERNAL_COMMAND_DEC_1PTZ";
                                }
                                else if (setDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                                {
                                    ope_log = "OPE_LOG_EXTERNAL_COMMAND_DEC_4PTZ";
                                }
                                else if (setDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCropPanorama)
                                {
                                    ope_log = "OPE_LOG_EXTERNAL_COMMAND_DEC_PANORAMA";
                                }
                                else if (setDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCropDoublePanorama)
                                {
                                    ope_log = "OPE_LOG_EXTERNAL_COMMAND_DEC_WPANORAMA";
                                }
                                
                                // The operation log entry is written after the new decode mode has
                                // been applied to the selected position.
                                OperationLogWriterLap(ope_log, true, true, false, true);
                            }
                        }
                    }
                    APLog.Print("WCF   \u3000", APLog.LogLevel.Debug, MethodBase.GetCurrentMethod().Name + " END");
                }
                catch (Exception ex)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SvClearFisheyeDecNtyEvent()" + ex.Message);
                }
            }));
        }
        #endregion WCF通信関係設定
    }
}
