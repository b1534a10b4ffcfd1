/*
 * Drives the modal property editor for NV300 and NV250 recorder settings. The static
 * CreateController factory turns a version key into a recorder type and version and returns a
 * version-specific subclass, which is meant to run Initialize and then ShowDialog, because
 * ShowDialog uses the objects Initialize creates. Initialize builds the model, the main view and
 * its three child views, two RecProperties of the matching version class and a DataFileCtrl, loads
 * theme colors from XML, and wires the view events. While the form is open, tab pages are
 * registered by CreateTabPage and built by MakeTabPage. They are checked and committed into
 * _recProp when deselected and rebuilt from it when shown; _recPropOrigin keeps the loaded state
 * so the cancel path can tell whether anything changed. Some state is process-wide: Define's
 * camera, face and security values, the Settings theme colors, and the static paths and thread
 * used to launch the log and upload programs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using APCommon = Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
  /// <summary>
  /// メイン画面コントローラクラス
  /// </summary>
  /// <remarks></remarks>
  public class PropEditorNVMainController :IDisposable
  {
    /// <summary>
    ///  文言ID
    /// </summary>
    /// <remarks>画面上に表示する文言のIDの列挙型</remarks>
    protected enum WordIds
    {
      #region "静的単語"

          /// <summary>
          /// ダミー初期値（こいつが入っていたら処理が正しく動いていない値）
          /// </summary>
          Dummy = 0,

      //---------------------------------
      // 画面メニュー文言
      Menu_Time = 4000001,            //文言ID：1
      Menu_Camera = 4000002,          //文言ID：2
      Menu_Record = 4000133,          //文言ID：979
      Menu_Event = 4000134,           //文言ID：980
      Menu_Monitor = 4000004,         //文言ID：４
      Menu_Network = 4000005,         //文言ID：5
      Menu_Usermng = 4000006,         //文言ID：6
      Menu_Maintenance = 4000007,     //文言ID：7
      Menu_HDDmng = 4000008,          //文言ID：8
      Menu_Extension = 4000009,       //文言ID：9

      //---------------------------------
      // カメラ一覧
      Tab_Time_TIme          = 4000012,   //文言ID：12
      Tab_Time_SummerTime    = 4000026,   //文言ID：26
      Tab_Time_Language      = 4000013,   //文言ID：13
      Tab_Camera_Entry       = 4000038,   //文言ID：38

      //---------------------------------
      // 録画
      Tab_Recode_Schedule1   = 4200056,   //文言ID：563
      Tab_Recode_Schedule2   = 4200057,   //文言ID：564
      Tab_Recode_Schedule3   = 6040209,   //文言ID：127209
      Tab_Recode_Schedule4   = 6040210,   //文言ID：127210
      /// <summary>
      /// Tab_Recode_Recode and Tab_Recode_Event reuse the values of Menu_Record and Menu_Event.
      /// Likewise Tab_Monitor_Setting equals Tab_Recode_Setting, Tab_Usermng_Basic equals
      /// Tab_Network_Basic, and ManuBarTool equals MenuBarTool. C# allows duplicate enum values, so
      /// each pair fetches the same text from GetWord, and casting one of these values back to
      /// WordIds cannot tell the names apart.
      /// </summary>
      Tab_Recode_Recode      = 4000133,   //文言ID：979
      Tab_Recode_Event       = 4000134,   //文言ID：980

      //---------------------------------
      // イベント
      Tab_Recode_TerminalAlarm = 4000199,     //文言ID：999
      Tab_Recode_CameraSiteAlarm = 4000200,     //文言ID：1001
      Tab_Recode_CommandAlarm = 4000201,     //文言ID：1002
      Tab_Recode_FaceMatchingAlarm = 4000202,     //文言ID：1005
      Tab_Recode_Setting     = 4000135,    //文言ID：981

      //---------------------------------
      // モニタ
      Tab_Monitor_Main          = 4000325,   //文言ID：325
      Tab_Monitor_LiveSequence  = 4000241,   //文言ID：241
      Tab_Monitor_Sub           = 4200034,   //文言ID：1009
      Tab_Monitor_Setting       = 4000135,   //文言ID：981

      //---------------------------------
      // ネットワーク
      Tab_Network_Basic      = 4000358,   //文言ID：358
      Tab_Network_DDNS       = 2272001,   //文言ID：2272001
      Tab_Network_Mail       = 4000359,   //文言ID：359
      Tab_Network_Alarm      = 4000398,   //文言ID：398
      Tab_Network_NTP        = 4000361,   //文言ID：361

      //---------------------------------
      // ユーザ管理
      Tab_Usermng_Basic      = 4000358,   //文言ID：358
      Tab_Usermng_User       = 4000443,   //文言ID：443
      Tab_Usermng_Admin      = 4000444,   //文言ID：444

      //---------------------------------
      // メンテナンス
      Tab_Maint_SysInfo      = 4000491,   //文言ID：491
      Tab_Maint_HDDInfo      = 4000492,   //文言ID：492
      Tab_Maint_Sysmng       = 4000493,   //文言ID：493

      //---------------------------------
      // 機能拡張
      Tab_Extension_BI       = 4000302,   //文言ID：302

      //----------------------------------
      //画面時刻設定
      //----------------------------------
      //日付表示書式
      TimeDisp_DateFormat = 2212001,      // 文言ID：2212001
      //時刻表示書式
      TimeDisp_TimeFormat = 2212002,      // 文言ID：2212002
      //タイムゾーン選択
      TimeDisp_TimeZone = 2212003,      // 文言ID：2212003
      //サマータイム
      TimeDisp_SummerTime = 2212006,      // 文言ID：2212006
      //サマータイムリスト
      TimeDisp_SummerTimeList = 2212007,      // 文言ID：2212007
      //時刻自動調整
      TimeDisp_AutoAdjustTime = 2212004,      // 文言ID：2212004

      //----------------------------------
      //起動情報/共通ファイルダイアログ文言
      //----------------------------------
      //ファイルオープンダイアログ      （3205001）
      FilterOpenFile = 3205001,        // 文言ID：3205001
      //ファイル指定誤りメッセージ文章  （3011001）
      ErrFileText = 3011001,         // 文言ID：3011001
      //ファイル指定誤りメッセージタイトル文章（3011002）
      ErrTitle = 3011002,         // 文言ID：3011002
      //起動時エラーメッセージ        （3011005）
      lblStartupError = 3011005,         // 文言ID：3011005
      //他プログラム起動不可メッセージ（3011007）
      msgErrLaunchApp = 3011007,         // 文言ID：3011007

      //----------------------------------
      // ツールバー文言
      //----------------------------------
      //ファイル                       （3001002）
      MenuBarFile = 3001002,        // 文言ID：3001002
      //ツールメニュー                 （3001009）
      MenuBarTool = 3001009,        // 文言ID：3001009
      //新規作成                       （3001004）
      MenuBarNew = 3001004,        // 文言ID：3001004
      //開く                           （3001005）
      MenuBarOpen = 3001005,        // 文言ID：3001005
      //バイナリファイル保存           （3001007）
      ManuBarSave = 3001007,        // 文言ID：3001007
      //終了                           （3001008）
      ManuBarExit = 3001008,        // 文言ID：3001008
      //メニュー                       （3001009）
      ManuBarTool = 3001009,        // 文言ID：3001009
      //新規作成                       （3001012）
      ToolTipTextNew = 3001012,        // 文言ID：3001012
      //開く                           （3001013）
      ToolTipTextOpen = 3001013,        // 文言ID：3001013
      //バイナリファイル保存           （3001014）
      ToolTipTextSave = 3001014,        // 文言ID：3001014


      //----------------------------------
      // 管理者登録画面文言
      //----------------------------------
      //管理者ユーザ名                 （2282008）
      AdminRegiView_AdminName = 2282008,        // 文言ID：2282008
      //ユーザ名                       （2282002）
      AdminRegiView_UserName = 2282002,        // 文言ID：2282002
      //管理者パスワード               （2283007）
      AdminRegiView_AdminPassword = 2283007,        // 文言ID：2283007
      //パスワード確認                 （2282009）
      AdminRegiView_Confirmation = 2282009,        // 文言ID：2282009
      //権限                           （2282004）
      AdminRegiView_Level = 2282004,        // 文言ID：2282004
      //保存                           （3000003）
      AdminRegiView_Save = 3000003,        // 文言ID：3000003
      //キャンセル                     （110200041）
      AdminRegiView_Cancel = 110200041,        // 文言ID：110200041
      //カメラ番号                     （2000129）
      AdminRegiView_CamNo = 2000129,        // 文言ID：2000129
      //管理者ログインテキスト情報①    （4200171）
      AdminRegiView_Info1 = 4200171,        // 文言ID：4200171
      //管理者ログインテキスト情報②    （4200172）
      AdminRegiView_Info2 = 4200172,        // 文言ID：4200172

      //----------------------------------
      //保存ダイアログ文言
      //----------------------------------
      //保存先選択                     （3003001）
      SaveDialog_WinTitle = 3003001,        // 文言ID：3003001
      //保存先フォルダ                 （3003002）
      SaveDialog_LblSaveFolder = 3003002,        // 文言ID：3003002
      //ファイル名                     （3003004）
      SaveDialog_LblSaveFile = 3003004,        // 文言ID：3003004
      //参照                           （3003003）
      SaveDialog_BtnBrowse = 3003003,        // 文言ID：3003003
      //保存                           （110200040）
      SaveDialog_BtnOk = 110200040,        // 文言ID：110200040
      //キャンセル                     （110200041）
      SaveDialog_BtnCancel = 110200041,        // 文言ID：110200041
      //無効なファイル名形式エラー     （3011009）
      SaveDialog_ErrInvalidName = 3011009,        // 文言ID：3011009
      //ダイアログタイトル             （3011002）
      SaveDialog_ErrTitle = 3011002,        // 文言ID：3011002
      //同じファイル({0})があります。
      //上書きしますか？               （3011008）
      SaveDialog_ComfirmReplaceFile = 3011008        // 文言ID：3011008

      #endregion
    }


    #region"定数値"

    //PropEditorの色カスタマイズファイル
    public const string XML_PROPEDITORCOLOR_FILENAME = "EditorColor.xml";
    /// <summary>
    /// ReadColorXml uses the _wh file when ColorMode is 1 and the _bl file when it is 2. Any other
    /// ColorMode value, including the default 0, falls back to EditorColor.xml. All three names are
    /// combined with SharedInstance.DataPath, so the files must sit in that folder.
    /// </summary>
    public const string XML_PROPEDITORCOLOR_WH_FILENAME = "EditorColor_wh.xml";
    public const string XML_PROPEDITORCOLOR_BL_FILENAME = "EditorColor_bl.xml";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColor = "Color";   

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorDispModelColor = "DispModelColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorMenuBaseColor = "MenuBaseColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorSelectMenuColor = "SelectMenuColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorNoSelectMenuColor = "NoSelectMenuColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorBackgroundColor = "BackgroundColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorBaseColor = "BaseColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorTitleColor = "TitleColor";

      /// <summary>
      /// タグ名称(モデル単位独自用途)
      /// </summary>
      /// <remarks>XMLファイル</remarks>
      private const string XmlTagColorSettingColor = "SettingColor";

    #endregion

    #region"列挙型/構造体"

    /// <summary>
    ///     タブページIDの種類
    /// </summary>
    /// <remarks>複数の派生クラスで共通で使われるものをここに入れる</remarks>
    protected enum TabPageID
    {
      /// <summary>
      /// The members after Dummy count up from 1. These values are the keys of _propTabData and the
      /// IDs that subclasses pass to CreateTabPage and MakeTabPage, so reordering members changes
      /// which page an existing integer selects.
      /// </summary>
      Dummy = 0,
      PageTimeDispView,
      PageTimeSummerView,
      PageLanguageView,
      PageCamEntryView,
      PageScheSchedule1View,
      PageScheSchedule2View,
      PageScheSchedule3View,
      PageScheSchedule4View,
      PageScheRecordingSettingView,
      PageEventSetupView,
      PageEventTrmAlmView,
      PageEventSiteAlmView,
      PageEventCmdAlmView,
      PageEventFaceAlmView,
      PageEventFaceAlmNv2View,
      PageEventAdvancedView,
      PageMonitorMainMonitorView,
      PageMonitorLiveSequenceView,
      PageMonitorSubMonitorView,
      PageMonitorAdvancedView,
      PageNetworkBaseView,
      PageNetworkDDNSView,
      PageNetworkMailView,
      PageNetworkAlmView,
      PageNetworkNTPView,
      PageUserBaseView,
      PageUserEntryView,
      PageUserAdminSetupView,
      PageSystemManageView
    };

    /// <summary>
    ///     アプリケーション引数の番号
    /// </summary>
    /// <remarks>複数の派生クラスで共通で使われるものをここに入れる</remarks>
    private enum IndexParam
    {
      /// <summary>ファイルパス</summary>
      ExePath = 0,

      /// <summary>ログフラグ</summary>
      EnaLogging = 1,
        
      /// <summary>言語</summary>
      Language = 2,

      /// <summary>その他アプリ起動パスの番号</summary>
      ExeOther = 1,

      ExeFamily = 3
    };

    /// <summary>
    /// 装備されているページ
    /// </summary>
    protected class PropTabPage
    {
      /// <summary>
      /// MakeDS builds the page's dataset from a RecProperties and is called again each time the
      /// page is built or refreshed. PageView holds only the most recently created view instance,
      /// which TabChanged uses to find the entry; ID starts at -1 and PageType must be a
      /// PageBaseView type that has a parameterless constructor, because MakeTabPage creates it
      /// through Activator.
      /// </summary>
      public delegatePageDataDsCreate MakeDS { get; set; }
      public int ID { get; set; }
      public PageBaseView PageView { get; set; }
      public string TabText { get; set; }
      public Type PageType { get; set; }
      public PropTabPage()
      {
        this.MakeDS = null;
        this.ID = -1;
        this.PageView = null;
        this.TabText = string.Empty;
        this.PageType = null;
      }
    };

    /// <summary>
    /// ページデータセットを作成するデリゲート関数
    /// </summary>
    public delegate PageDataDS delegatePageDataDsCreate(RecProperties recProp);


    #endregion

    #region"プロパティ"

    /// <summary>
    /// ログ管理クラスのキャッシュ
    /// </summary>
    public static AppLogCtrl AppLog
    {
      get
      {
        // Static pass-throughs to SharedInstance let the static members RunOtherApplication and
        // RunOtherAppThread log and fetch wording without a controller's model.
        return SharedInstance.AppLog;
      }
    }

    /// <summary>
    /// 文言管理クラスのキャッシュ
    /// </summary>
    public static WordingCtrl WordCtrl
    {
      get
      {
        return SharedInstance.Wording;
      }
    }

    /// <summary>
    /// アクションモード
    /// </summary>
    public Define.ActionMode ActionMode { get; set; }

    /// <summary>
    /// プロパティエディタ録画機（3rd or 4th) 
    /// </summary>
    /// <remarks>プロパティ変換用プロパティ</remarks>
    public int Destination { get; set; }

    /// <summary>
    /// 共通データファイル（入力）
    /// </summary>
    /// <remarks>プロパティ変換用プロパティ</remarks>
    public string InputBinPath { get; set; }

    /// <summary>
    /// 共通データファイル（出力）
    /// </summary>
    /// <remarks>プロパティ変換用プロパティ</remarks>
    public string OutPutBinPath
    {
      get { return _outPutBinPath; }
      set
      {
        _outPutBinPath = value;
        // Setting an output path also fills InputBinPath while it is still empty, so a caller that
        // only sets the output path edits and saves the same file. InputBinPath must not be null
        // when this setter runs, because its Length is read; the constructor sets InputBinPath
        // first for that reason. For example, CreateController leaves InputBinPath empty for a
        // normal version key, and a later OutPutBinPath = "a.bin" then makes both paths "a.bin".
        if (InputBinPath.Length <= 0)
        {
          InputBinPath = value;
        }
      }
    }
    
    /// <summary>
    /// 共通データファイル（新規データファイル）
    /// </summary>
    /// <remarks>プロパティ変換用プロパティ</remarks>
    public string NewSetFilePath { get; set; }

    /// <summary>
    /// 共通データファイル（開くファイル）
    /// </summary>
    /// <remarks>プロパティ変換用プロパティ</remarks>
    public string OpenFilePath { get; set; }

    /// <summary>
    /// テーマカラー
    /// </summary>
    /// <remarks>color.xml</remarks>
    /// <value></value>
    /// <returns></returns>
    public int ColorMode { get; set; }

    /// <summary>
    /// データファイルロード直後のクローズフラグ
    /// </summary>
    /// <returns></returns>
    public bool CloseEditorFlag { get { return _closeFlag; } }

    /// <summary>
    /// バージョン番号
    /// <remarks>common/customize:example:Nv300V140～</remarks>
    /// </summary>
    public string VerNo { get { return _verNo; } }

    /// <summary>
    /// ファイル追加バージョン番号
    /// </summary>
    /// <returns>v140～</returns>
    /// <remarks>AdmFacatoolバージョンファイル名判定用</remarks>
    public string FileVerNo { get { return _fileVerNo; } }

    /// <summary>
    /// 他プログラムのファイルパス配列
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks>2018.06.28:A機能追加(アップロード機能)</remarks>
    public static string[] OtherAppPathFiles { get { return m_otherAppPathFiles; } }

    /// <summary>
    /// スレッドアプリケーションポインタ
    /// </summary>
    /// <value></value>
    /// <returns></returns>
    /// <remarks>ログ閲覧、アップロード</remarks>
    public static Thread OtherAppThread { get { return m_otherApp; } set { m_otherApp = value; } }

    #endregion

    #region"メンバー変数"

    private string _outPutBinPath;

    protected Define.NvRecType _recType;
    protected Define.NvRecVersion _recVersion;

    /// <summary>
    /// _recProp holds the edited values that pages read from and commit to, and it is the object
    /// saved. _recPropOrigin is loaded from the same file by LoadBinFile and is only compared
    /// against _recProp by the cancel path to detect unsaved edits; Save reloads both so they match
    /// again.
    /// </summary>
    protected RecProperties _recProp;
    protected RecProperties _recPropOrigin;

    protected DataFileCtrl _dataFileCtrl;

    protected PropEditorNVMainModel _recorderSetMainModel;

    protected PropEditorNVMainView _recorderSetMainView;
    protected MenuSetupGroupView _menuSetupGroupView;
    protected SetupMainView _setupMainView;
    protected MenuDispVerView _menuDispVerView;

    /// <summary>
    /// Index of the menu whose pages are shown. It starts at 0 to match the MakeOneMenuPage(0) call
    /// in ShowDialog, and ClickMenuEvent updates it only after the current tab passes validation.
    /// </summary>
    protected int _currentMenuIndex;

    /// <summary>
    /// Set when the initial file load fails or when the cancel button is handled. Opening a file
    /// clears it again; callers read it through CloseEditorFlag.
    /// </summary>
    private bool _closeFlag;

    /// <summary>
    /// Becomes true only when the cancel path ends with a No result, and nothing in this class sets
    /// it back, so a later ShowDialog would also skip saving.
    /// </summary>
    protected bool _isCancel;

    /// <summary>
    /// Both values are filled only by a successful FileNameCheck. _verNo is the matched version
    /// enum name, and _fileVerNo is that name without the model code prefix, in lower case.
    /// </summary>
    private string _verNo;
    private string _fileVerNo;

    /// <summary>
    ///     イベントID とメニューの対応表
    /// </summary>
    protected Dictionary<int, int> _menuIDMapDic;
    
    /// <summary>
    ///     イベントID とデリゲートファンクションの対応表
    /// </summary>
    protected Dictionary<int, PropTabPage> _propTabData;

    /// <summary>
    ///     // カメラ編集画面
    /// </summary>
    protected PageCameraRegistView _pageCameraRegistView;
    
    /// <summary>
    ///     // 録画設定画面
    /// </summary>
    protected PageRecordingSettingView _pageRecordingSettingView;

    /// <summary>
    /// 他プログラム（スレッドアプリケーション）
    /// </summary>
    /// <returns></returns>
    /// <remarks>2018.06.28:A機能追加(アップロード機能)</remarks>
    private static Thread m_otherApp;

    /// <summary>
    /// 他プログラム（ファイル配列） ※ログ閲覧、アップロードプログラム
    /// </summary>
    /// <returns></returns>
    /// <remarks>2018.06.28:A機能追加(アップロード機能)</remarks>
    private static string[] m_otherAppPathFiles;

    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="recType">録画機形式</param>
    /// <param name="recVersion">録画機バージョン</param>
    /// <param name="actionMode">動作モード</param>
    /// <remarks></remarks>
    public PropEditorNVMainController(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode)
    {
      // InputBinPath is assigned before OutPutBinPath because the OutPutBinPath setter reads
      // InputBinPath.Length and would throw on null.
      this.ActionMode = actionMode;
      this._currentMenuIndex = 0;
      this._isCancel = false;

      this._recType = recType;
      this._recVersion = recVersion;
      this.InputBinPath = string.Empty;
      this.OutPutBinPath = string.Empty;

      //実行ファイルパスの取得
      m_otherAppPathFiles = new string[2];
      //メインフォルダパス格納（他プログラムとの相対参照用）
      string mainDir = Path.GetDirectoryName(Application.ExecutablePath);
      // These static slots are rewritten by every controller constructed. Slot 0 holds the log
      // program and slot 1 holds the upload program, matching IndexParam.ExePath and
      // IndexParam.ExeOther as used by RunOtherApplication.
      m_otherAppPathFiles[0] = Path.Combine(mainDir, "LogDownload.exe");     //ログ閲覧（ログダウンロード）プログラム名
      m_otherAppPathFiles[1] = Path.Combine(mainDir, "PropUpload.exe");      //アップロードプログラム名
    }

    /// <summary>
    /// Dispose処理
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Views are disposed only on the explicit Dispose path; the finalizer passes false and
      // releases nothing, since other managed objects may already be finalized at that point. Each
      // field is set to null after disposal, so a second Dispose call skips it.
      if (disposing)
      {
        // ビューの Dispose を呼ぶ
        if (this._pageCameraRegistView != null)
        {
          this._pageCameraRegistView.Dispose();
          this._pageCameraRegistView = null;
        }
        if (this._pageRecordingSettingView != null)
        {
          this._pageRecordingSettingView.Dispose();
          this._pageRecordingSettingView = null;
        }
        if (this._menuSetupGroupView != null)
        {
          this._menuSetupGroupView.Dispose();
          this._menuSetupGroupView = null;
        }
        if (this._setupMainView != null)
        {
          this._setupMainView.Dispose();
          this._setupMainView = null;
        }
        if (this._menuDispVerView != null)
        {
          this._menuDispVerView.Dispose();
          this._menuDispVerView = null;
        }
        if (this._recorderSetMainView != null)
        {
          this._recorderSetMainView.Dispose();
          this._recorderSetMainView = null;
        }
        this._recProp = null;
        this._dataFileCtrl = null;
        this._recorderSetMainModel = null;
        this._menuIDMapDic = null;
        this._propTabData = null;
        // These statics are shared by every controller, so disposing any instance clears the
        // launch paths for the whole process until another controller is constructed;
        // RunOtherApplication indexes them without a null check.
        m_otherApp = null;
        m_otherAppPathFiles = null;
      }
    }

    /// <summary>
    /// デストラクタ
    /// </summary>
    /// <remarks></remarks>
    ~PropEditorNVMainController()
    {
      // The finalizer runs only if Dispose() was never called, because Dispose suppresses
      // finalization, and with false it frees nothing.
      this.Dispose(false);
    }

    /// <summary>
    /// コントローラInitialize
    /// </summary>
    /// <remarks></remarks>
    public virtual void Initialize()
    {
      // Order matters here. The model needs the recorder type and version before it loads camera
      // data, and theme colors are read before any view is created. The RecProperties and
      // data-file objects depend on _recType and _recVersion, and the events are wired last, once
      // every target view exists. CreateTabPage adds to _propTabData, so it only works after this
      // method has run.
      _propTabData = new Dictionary<int, PropTabPage>();

      this._recorderSetMainModel = new PropEditorNVMainModel();
      this._recorderSetMainModel.RecType = this._recType;
      this._recorderSetMainModel.RecVersion = this._recVersion;

      // カメラ情報初期化
      this._recorderSetMainModel.LoadCamData();

      //XMLカラー情報読み込み
      ReadColorXml();

      // The action mode is passed as an int. Later in this method, toolbar text is supplied only
      // when the mode is Edit.
      this._recorderSetMainView = new PropEditorNVMainView(((int)this.ActionMode));
      this._menuDispVerView = new MenuDispVerView();
      this._menuSetupGroupView = new MenuSetupGroupView();
      this._setupMainView = new SetupMainView();

      this._recorderSetMainView.SetModelView(this._menuDispVerView);
      this._recorderSetMainView.SetMenuView(this._menuSetupGroupView);
      this._recorderSetMainView.SetSetupView(this._setupMainView);

      // Two separate instances of the same version class are created. LoadBinFile later fills both
      // from one file, giving an editable copy and an untouched reference copy.
      this.CreateNewRecProperties(ref this._recProp);
      this.CreateNewRecProperties(ref this._recPropOrigin);
      this.CreateNewDataFileCtrl(ref this._dataFileCtrl);

      // GetDispMenuWord returns an empty list in this class, so the menu text comes from whatever
      // a subclass override supplies.
      this._menuSetupGroupView.SetMenuWord(this.GetDispMenuWord());
      // 編集モードならツールバーの文言をセットする
      if (this.ActionMode == Define.ActionMode.Edit)
      {
        this._recorderSetMainView.SetMenuWord(this.GetToolBarWord());
      }

      // イベントの初期化
      this._recorderSetMainView.PropEditorNVMainViewEvent += this.ViewNotificationEvent;
      // The main view, the setup view, and (through CreateTabPage) the camera and recording edit
      // views all route into the single ViewNotificationEvent switch, keyed by EventID.
      this._setupMainView.SetupMainViewEvent += this.ViewNotificationEvent;
      this._menuSetupGroupView.ClickMenuEvent += this.ClickMenuEvent;
    }

    public void Dispose()
    {
      this.Dispose(true);
      // Suppressing finalization after a full dispose means the finalizer's Dispose(false) call
      // never runs for this object.
      GC.SuppressFinalize(this); // デストラクタを呼ばれないようにする
    }

    /// <summary>
    /// XMLファイルにあるPropEditor起動時のカラーを取得
    /// </summary>
    /// <remarks></remarks>
    private void ReadColorXml()
    {
      // クラスメンバ初期化
      XmlDoc XmlData = new XmlDoc();
      //デフォルトファイルパス（3TH／4TH）
      string PropEditorColorFile = XML_PROPEDITORCOLOR_FILENAME;
      if (this.ColorMode == 1)
      {//白基調 
        PropEditorColorFile = XML_PROPEDITORCOLOR_WH_FILENAME;
      }
      else if (this.ColorMode == 2)
      {//青黒基調
        PropEditorColorFile = XML_PROPEDITORCOLOR_BL_FILENAME;
      }
      // A missing or unreadable file returns here before any color is touched, so the existing
      // Settings colors stay in effect.
      if (!XmlData.Load(Path.Combine(SharedInstance.DataPath, PropEditorColorFile))) 
      {
        return;
      }

      // Each tag is expected to hold "R,G,B" text. For example, "240,240,240" splits into three
      // parts and becomes Color.FromArgb(240, 240, 240). A tag with fewer than three parts, a
      // non-number, or a value outside 0 to 255 throws. The catch then stops reading at that tag,
      // and colors assigned before it keep their new values.
      try
      {
        //▽カラー群の読み込み
        string strData = string.Empty;

        //テキストでカラー情報を獲得する
        XmlData.GetText(XmlTagColor + "/" + XmlTagColorDispModelColor, ref strData);
        //受け取ったテキストデータを ','区切り
        string[] ColorArray = strData.Split(',');
        //カラー情報に追加
        APCommon.Default.ConfigArea_Menu_DispModelColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorMenuBaseColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_Menu_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorSelectMenuColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_Menu_Sel_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorNoSelectMenuColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_Menu_NotSel_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorBackgroundColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_BackgroundColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorBaseColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorTitleColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_Title_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));

        XmlData.GetText(XmlTagColor + "/" + XmlTagColorSettingColor, ref strData);
        ColorArray = strData.Split(',');
        APCommon.Default.ConfigArea_Config_BackColor = Color.FromArgb(int.Parse(ColorArray[0]), int.Parse(ColorArray[1]), int.Parse(ColorArray[2]));
      }
      //例外は読み込み失敗とする
      catch (Exception ex) 
      {
        //デバッグログ
        Debug.Print("load" + this.ColorMode.ToString() + "Color failed:" + ex.Message); 
      }
    }

    /// <summary>
    /// RecPropertiesを設定する
    /// </summary>
    /// <param name="recProp">RecProperties</param>
    /// <remarks></remarks>
    public void SetRecProperties(RecProperties recProp)
    {
      // 表示できるカメラ数を設定（TUNE）
      // ---------------------------------
      int camNum = 0;
      // Both counts start at 0, and that value is written to Define if GetValue does not update
      // the ref argument.
      int faceNum = 0;

      // Only the edited object is replaced; _recPropOrigin keeps whatever was loaded, so the
      // cancel path compares the new object against the old origin. Values 853 and 854 of the new
      // object become the process-wide Define.RecCamNum and Define.RecFaceNum, overriding the
      // defaults that CreateNewRecProperties wrote.
      this._recProp = recProp;
      this._recProp.GetValue(853, ref camNum);

      this._recProp.GetValue(854, ref faceNum);

      Define.RecCamNum = camNum;
      Define.RecFaceNum = faceNum;
    }

    /// <summary>
    /// キャンセルフラグを返す
    /// </summary>
    /// <returns>キャンセルフラグ</returns>
    /// <remarks></remarks>
    public bool IsCancel()
    {
      return this._isCancel;
    }

    /// <summary>
    /// RecPropertiesを取得する
    /// </summary>
    /// <returns>RecProperties</returns>
    /// <remarks></remarks>
    public RecProperties GetRecProperties()
    {
      return _recProp;
    }

    /// <summary>
    /// ダイアログＭＶＣ表示指示
    /// </summary>
    /// <remarks></remarks>
    public void ShowDialog()
    {
      // 共通初期化がすむまではモード切替が出来ないので editMode で初期化
      if (!this.LoadBinFile(InputBinPath))
      {
        // A failed initial load shows the load error (possibly twice, once per RecProperties),
        // marks the editor for closing, and returns without showing the form.
        this._closeFlag = true;
        return;
      }

      // Model name and version text are set after the load, so a file that fails to load never
      // reaches the version display.
      this._menuDispVerView.SetModelName(this.GetModelName());
      this._menuDispVerView.SetVersion(this.GetVersionName());

      this._recorderSetMainView.Text =
          this._recorderSetMainModel.GetWord(110000052);
      // The base MakeOneMenuPage is empty, so the first menu's tabs come from a subclass override.
      // Index 0 matches the initial _currentMenuIndex.
      this.MakeOneMenuPage(0);
      this._recorderSetMainView.ShowDialog();

      // OKでフォームが閉じたらデータを変換機へ書き込む
      if (!this._isCancel)
      {
        // This runs after the modal form returns. It is skipped only when the cancel path set
        // _isCancel; SaveBinFile shows its own error message and its result is not checked here.
        SaveBinFile(this.OutPutBinPath);
      }
    }

    /// <summary>
    /// 共通初期化（メニュー単語マップ）を返す
    /// </summary>
    /// <returns>メニュー文言List</returns>
    /// <remarks></remarks>
    protected virtual List<string> GetDispMenuWord()
    {
      // Base implementation returns an empty list; version subclasses are expected to override it
      // with the menu captions.
      List<string> wordList = new List<string>();

      return wordList;
    }

    /// <summary>
    /// ツールバー用単語マップを返す
    /// </summary>
    /// <returns>Wordマップ</returns>
    /// <remarks></remarks>
    private Dictionary<int, string> GetToolBarWord()
    {
      // Keys 0 to 8 are the slot numbers the main view's SetMenuWord receives, covering the menu
      // bar captions first and the three tooltips last; changing a key moves the text to another
      // control.
      return new Dictionary<int, string> {
                                        {0, this._recorderSetMainModel.GetWord((int)WordIds.MenuBarFile)},
                                        {1, this._recorderSetMainModel.GetWord((int)WordIds.MenuBarTool)},
                                        {2, this._recorderSetMainModel.GetWord((int)WordIds.MenuBarNew)},
                                        {3, this._recorderSetMainModel.GetWord((int)WordIds.MenuBarOpen)},
                                        {4, this._recorderSetMainModel.GetWord((int)WordIds.ManuBarSave)},
                                        {5, this._recorderSetMainModel.GetWord((int)WordIds.ManuBarExit)},
                                        {6, this._recorderSetMainModel.GetWord((int)WordIds.ToolTipTextNew)},
                                        {7, this._recorderSetMainModel.GetWord((int)WordIds.ToolTipTextOpen)},
                                        {8, this._recorderSetMainModel.GetWord((int)WordIds.ToolTipTextSave)}
                                      };
    }

    /// <summary>
    /// 管理者登録画面文言
    /// </summary>
    /// <returns>管理者登録画面文言</returns>
    /// <remarks></remarks>
    private List<string> GetAdminRegistWord()
    {
      // Seven words in fixed order, including both information lines. AdminUserRegist builds its
      // own six-word list without the second information line.
      List<string> wordlist = new List<string>() {
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_AdminName),   
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_AdminPassword),   
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Confirmation),
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Save),
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Cancel),
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Info1),  
                                  this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Info2),
                                };

      return wordlist;
    }

    /// <summary>
    /// タブページの作成
    /// </summary>
    /// <param name="tabIndexList">タブページID</param>
    protected void CreateTabPage(List<int> tabIndexList)
    {
      // Each recognised ID adds one entry to _propTabData with Dictionary.Add, which throws
      // ArgumentException on a duplicate. Passing the same ID twice, or calling this twice without
      // a fresh Initialize, therefore fails. IDs not listed in the switch are ignored silently,
      // and nothing is shown until MakeTabPage builds a page from an entry.
      PropTabPage tabData;

      foreach (int page in tabIndexList)
      {
        switch (page)
        {
          //時刻表示設定
          case (int)TabPageID.PageTimeDispView:

            // Each case follows the same pattern: set the ID, bind the model method that builds
            // the page dataset, fetch the tab caption, and record the view type MakeTabPage will
            // instantiate.
            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageTimeDispView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageTimeDispView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_TIme);
            tabData.PageType = typeof(PageTimeDispView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //サマータイム設定
          case (int)TabPageID.PageTimeSummerView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageTimeSummerView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageTimeSummerVier);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_SummerTime);
            tabData.PageType = typeof(PageTimeSummerView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //表示言語設定
          case (int)TabPageID.PageLanguageView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageLanguageView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageLanguageView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Time_Language);
            tabData.PageType = typeof(PageLanguageView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //カメラ設定
          case (int)TabPageID.PageCamEntryView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageCamEntryView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageCameraRegistListView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Camera_Entry);
            tabData.PageType = typeof(PageCameraRegistListView);

            this._propTabData.Add(tabData.ID, tabData);

            //カメラ編集画面
            _pageCameraRegistView = new PageCameraRegistView();
            // Registering the camera list page also creates the single camera edit view reused by
            // every Event_AddCamRegist. That event therefore depends on this page having been
            // registered.
            _pageCameraRegistView.PageBaseViewEvent += this.ViewNotificationEvent;

            break;

          //録画設定
          case (int)TabPageID.PageScheSchedule1View:
          case (int)TabPageID.PageScheSchedule2View:
          case (int)TabPageID.PageScheSchedule3View:
          case (int)TabPageID.PageScheSchedule4View:

            tabData = new PropTabPage();
            // The four schedule IDs share one entry-building path. The inner switch picks the
            // dataset builder and caption, while the ID is taken straight from the loop value.
            tabData.ID = page;
            switch (tabData.ID)
            {
              case (int)TabPageID.PageScheSchedule1View:
                tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageScheSchedule1View);
                tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule1);
                break;
              case (int)TabPageID.PageScheSchedule2View:
                tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageScheSchedule2View);
                tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule2);
                break;
              case (int)TabPageID.PageScheSchedule3View:
                tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageScheSchedule3View);
                tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule3);
                break;
              case (int)TabPageID.PageScheSchedule4View:
                tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageScheSchedule4View);
                tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Schedule4);
                break;
            }
            // All four schedule pages share this view type. TabChanged therefore matches pages by
            // the view instance that MakeTabPage recorded.
            tabData.PageType = typeof(ScheduleCtrl);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //録画設定
          case (int)TabPageID.PageScheRecordingSettingView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageScheRecordingSettingView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageRecordingSettingListView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Recode);
            tabData.PageType = typeof(PageRecordingSettingListView);

            this._propTabData.Add(tabData.ID, tabData);

            //録画設定編集画面
            _pageRecordingSettingView = new PageRecordingSettingView(); 
            // As with the camera page, the recording edit view reused by every Event_BtnEdit
            // exists only if this tab ID was registered.
            _pageRecordingSettingView.PageBaseViewEvent += this.ViewNotificationEvent;

            break;

          //イベント設定
          case (int)TabPageID.PageEventSetupView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageEventSetupView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventSetupView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Event);
            tabData.PageType = typeof(PageEventSetupView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageEventTrmAlmView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageEventTrmAlmView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventTrmAlmView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_TerminalAlarm);
            tabData.PageType = typeof(PageEventTrmAlmView);
            this._propTabData.Add(tabData.ID, tabData);
            break;

          //カメラ/サイトアラーム
          case (int)TabPageID.PageEventSiteAlmView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageEventSiteAlmView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventSiteAlmView); 
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_CameraSiteAlarm);
            tabData.PageType = typeof(PageEventSiteAlmView);
            this._propTabData.Add(tabData.ID, tabData);
            break;

          //コマンド受信アラーム
          case (int)TabPageID.PageEventCmdAlmView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageEventCmdAlmView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventCmdAlmView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_CommandAlarm);
            tabData.PageType = typeof(PageEventCmdAlmView);
            this._propTabData.Add(tabData.ID, tabData);
            break;

          //顔照合アラーム
          case (int)TabPageID.PageEventFaceAlmView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageEventFaceAlmView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventFaceAlmView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_FaceMatchingAlarm);
            tabData.PageType = typeof(PageEventFaceAlmView);
            this._propTabData.Add(tabData.ID, tabData);
            break;

          case (int)TabPageID.PageEventFaceAlmNv2View:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageEventFaceAlmNv2View;
            // The NV2 face-alarm page reuses the face-alarm dataset builder and caption. Only the
            // view type differs, so the two page IDs show the same data in different layouts.
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventFaceAlmView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_FaceMatchingAlarm);
            tabData.PageType = typeof(PageEventFaceAlmNV2View);
            this._propTabData.Add(tabData.ID, tabData);
            break;

          //イベント設定
          case (int)TabPageID.PageEventAdvancedView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageEventAdvancedView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageEventAdvancedView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Recode_Setting);
            tabData.PageType = typeof(PageEventAdvancedView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //モニター設定
          case (int)TabPageID.PageMonitorMainMonitorView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageMonitorMainMonitorView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageMonitorMainMonitorView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Monitor_Main);
            tabData.PageType = typeof(PageMonitorMainMonitorView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //モニター設定
          case (int)TabPageID.PageMonitorLiveSequenceView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageMonitorLiveSequenceView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageMonitorLiveSequenceView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Monitor_LiveSequence);
            tabData.PageType = typeof(PageMonitorLiveSequenceView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //モニター設定
          case (int)TabPageID.PageMonitorSubMonitorView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageMonitorSubMonitorView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageMonitorSubMonitorView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Monitor_Sub);
            tabData.PageType = typeof(PageMonitorSubMonitorView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //モニター設定
          case (int)TabPageID.PageMonitorAdvancedView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageMonitorAdvancedView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageMonitorAdvancedView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Monitor_Setting);
            tabData.PageType = typeof(PageMonitorAdvancedView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          //ネットワーク基本
          case (int)TabPageID.PageNetworkBaseView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageNetworkBaseView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageNetworkBaseView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Basic);
            tabData.PageType = typeof(PageNetworkBaseView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageNetworkDDNSView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageNetworkDDNSView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageNetworkDDNSView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_DDNS);
            tabData.PageType = typeof(PageNetworkDDNSView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageNetworkMailView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageNetworkMailView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageNetworkMailView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Mail);
            tabData.PageType = typeof(PageNetworkMailView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageNetworkAlmView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageNetworkAlmView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageNetworkAlmView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_Alarm);
            tabData.PageType = typeof(PageNetworkAlmView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageNetworkNTPView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageNetworkNTPView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageNetworkNTPView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Network_NTP);
            tabData.PageType = typeof(PageNetworkNTPView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

          // ユーザ管理
          case (int)TabPageID.PageUserBaseView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageUserBaseView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageUserBaseView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_Basic);
            tabData.PageType = typeof(PageUserBaseView);
            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageUserEntryView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageUserEntryView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageUserEntryView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_User);
            tabData.PageType = typeof(PageUserEntryView);
            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageUserAdminSetupView:

            tabData = new PropTabPage();
            tabData.ID = (int)TabPageID.PageUserAdminSetupView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageUserAdminSetupView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Usermng_Admin);
            tabData.PageType = typeof(PageUserAdminSetupView);
            this._propTabData.Add(tabData.ID, tabData);

            break;

          case (int)TabPageID.PageSystemManageView:

            tabData = new PropTabPage();

            tabData.ID = (int)TabPageID.PageSystemManageView;
            tabData.MakeDS = new delegatePageDataDsCreate(_recorderSetMainModel.GetPageData_PageSystemManageView);
            tabData.TabText = _recorderSetMainModel.GetWord((int)WordIds.Tab_Maint_Sysmng);
            tabData.PageType = typeof(PageSystemManageView);

            this._propTabData.Add(tabData.ID, tabData);

            break;

        }
      }

    }
    /// <summary>
    /// １メニュー分のページ作成
    /// </summary>
    /// <param name="pageIndex"></param>
    protected virtual void MakeOneMenuPage(int pageIndex)
    {
    }

    /// <summary>
    /// タブページを作る
    /// </summary>
    /// <param name="iPageId">作成するページのID</param>
    protected void MakeTabPage(int iPageId)
    {
      string tabText = string.Empty;
      PageBaseView pageView = null;
      PropTabPage tabData = new PropTabPage();

      // An ID that was never registered leaves the tab list unchanged. Every call creates a new
      // view instance and overwrites PageView, so only the latest view of an ID is matched by
      // TabChanged. The tab is added to the setup view first, and the view is then filled with a
      // dataset built from the current _recProp.
      if (this._propTabData.ContainsKey(iPageId))
      {
        tabData = this._propTabData[iPageId];
        tabText = tabData.TabText;
        pageView = (PageBaseView)Activator.CreateInstance(tabData.PageType);
        tabData.PageView = pageView;
        this._setupMainView.SetSettingTab(tabText, pageView);
        pageView.SetPageData(tabData.MakeDS(_recProp));
      }
    }
    #region"イベント通知された時の処理関数"

    /// <summary>
    /// メニュー枠に対するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ClickMenuEvent(object sender, EventArgs e)
    {
      // Leaving the current menu runs the same validation as leaving a tab. If the visible page's
      // input fails, the menu selection stays put and the page keeps its data.
      PropEditorNVEventArgs args = new PropEditorNVEventArgs();
      
      //タブページのDeselectingイベントを発生させる
      args.EventID = (int)PropEditorNVMainModel.EventIds.Event_TabPageDeselecting;
      TabDeselecting(ref args);

      if (args.ResultBool == false)
      {//入力チェック通らなかったのでメニューを動かさない
        return;
      }

      // The clicked button's Tag must hold a boxed int menu index; any other Tag type makes the
      // unboxing cast throw.
      Button button = (Button)sender;
      int iIndex = (int)button.Tag;

      // Clicking the menu that is already active does nothing, so its pages are not rebuilt and
      // their unsaved field state is kept.
      if (this._currentMenuIndex != iIndex)
      {
        this._currentMenuIndex = iIndex;
        this._menuSetupGroupView.ChangeMenuBtnColor(this._currentMenuIndex);
        this.MakeOneMenuPage(this._currentMenuIndex);
      }
    }

    /// <summary>
    /// ビューからの通知を受けるファンクション
    /// </summary>
    /// <param name="sender">送ってきたかた</param>
    /// <param name="e">担当イベントID</param>
    /// <remarks></remarks>
    private void ViewNotificationEvent(object sender, PropEditorNVEventArgs e)
    {
      switch (e.EventID)
      {
        // 処置：キャンセルボタンが押されていたらメインを消す
        // ---------------------------
        case (int)PropEditorNVMainModel.EventIds.Event_BtnCancel:

          // Defaults mean No, and that a question would be asked. If the current page commits
          // cleanly, the question is asked only when IsChangeItem reports a difference from the
          // loaded origin. If the page cannot commit, or there is no page, the question is always
          // asked. No, including the "nothing changed" case, sets _isCancel so ShowDialog skips
          // the save. Yes leaves it false so the data is saved after the form closes, and the
          // chosen result goes back to the view in ResultInt.
          DialogResult result = DialogResult.No;
          bool decided = true;

          if (DecidePage())
          {
            // The cast requires every object made by CreateNewDataFileCtrl to be a DataFileCtrlNv;
            // otherwise it throws InvalidCastException.
            decided = ((DataFileCtrlNv)this._dataFileCtrl).IsChangeItem(this._recProp, this._recPropOrigin);
          }

          if (decided)
          {
            result = MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_ConfirmEnd),
                                          this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_ConfirmEnd_Title),
                                                                                          MessageBoxButtons.YesNoCancel,
                                                                                          MessageBoxIcon.Question,
                                                                                          MessageBoxDefaultButton.Button1,
                                                                                          (MessageBoxOptions)0);
          }
            

          if (result == DialogResult.No)
          {
            this._isCancel = true;
          }
          e.ResultInt = (int)result;

          // The close flag is set for every answer, including Cancel; whether the form actually
          // closes is left to the view's handling of ResultInt.
          this._closeFlag = true;

          break;

        //　タブページから通知（deselectevent）
        case (int)PropEditorNVMainModel.EventIds.Event_TabPageDeselect:

          this.TabDeselecting(ref e);
          break;

        // 処置：新規ボタンが押されたら
        // ---------------------------
        case (int)PropEditorNVMainModel.EventIds.Evnet_BtnNew:

          // The new-file template is loaded into both the edited and the origin properties, and
          // the current menu's pages are rebuilt from it. The load result is not checked, so on
          // failure the pages are rebuilt from whatever the objects now hold.
          LoadBinFile(this.NewSetFilePath);
          this.MakeOneMenuPage(this._currentMenuIndex);
          break;

        // 処置：ファイルを開くボタンが押されたら
        // ---------------------------
        case (int)PropEditorNVMainModel.EventIds.Event_BtnOpen:

          // OpenAsFile only picks and checks a path and stores it as the output path; nothing is
          // loaded here. The outcome goes back to the view in ResultBool, and the close flag is
          // cleared.
          e.ResultBool = this.OpenAsFile();
          this._closeFlag = false;

          break;

        // 処置：ファイルを保存ボタンが押されたら
        // ---------------------------
        case (int)PropEditorNVMainModel.EventIds.Event_BtnSave:

          // After the user picks a destination, the data is written there and then reloaded into
          // both RecProperties. The reload makes _recPropOrigin match the saved file, so a later
          // cancel sees no changes.
          e.ResultBool = this.SaveAsFile();

          if (e.ResultBool)
          {
            this.SaveBinFile(this.OutPutBinPath);
            this.LoadBinFile(this.OutPutBinPath);
          }
          break;

        // 処置：他アプリ起動ボタン
        // ---------------------------
        case (int)PropEditorNVMainModel.EventIds.Event_RunOtherApp:
          //run other application
          RunOtherApplication(PropEditorNVMainView.m_otherApp);
          break;

        case (int)PropEditorNVMainModel.EventIds.Event_TabPageDeselecting:

          TabDeselecting(ref e);

          break;

        case (int)PropEditorNVMainModel.EventIds.Event_TabPageChanged:

          TabChanged(ref e);

          break;

        // 追加カメラ登録
        case (int)PropEditorNVMainModel.EventIds.Event_AddCamRegist:

          // カメラ登録のビュー
          SubWindowView camRegistView = new SubWindowView((int)this.ActionMode);
          // A fresh dataset is built from the current _recProp for every add. The shared camera
          // edit view is only filled again, not recreated, and the dialog is titled with the
          // add-button wording.
          PageDataDS camRegistDS = this._recorderSetMainModel.GetPageData_PageCameraRegistView(this._recProp);

          this._pageCameraRegistView.SetPageData(camRegistDS);
          camRegistView.SetView(
                                this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Word_Btn_Add),
                                this._pageCameraRegistView);

          if (camRegistView.ShowDialog() == DialogResult.OK)
          {
            List<RegistCameraData> camData = this._pageCameraRegistView.GetInputCameraData();

            this._recorderSetMainModel.SetRecPropertiesCam(ref this._recProp, camData);
            // After OK, the entered cameras are written into _recProp and the visible tab is
            // refreshed. The cast assumes this event comes while the camera list tab is current;
            // any other page type makes it throw.
            PageCameraRegistListView pageView = (PageCameraRegistListView)this._setupMainView.GetCurrentTabpage();
            pageView.SetPageData(
                                 this._recorderSetMainModel.GetPageData_PageCameraRegistListView(this._recProp));
          }
          
          break;

        // 機能切り替えコンボボックス
        case (int)PropEditorNVMainModel.EventIds.Event_FunctionChanged:

          // ResultInt carries the row that changed. The selected function maps to a supported
          // camera whose compression type drives a throwaway dataset row. If no camera matches,
          // compression stays 0. The row is filled with compression combo data, pushed into that
          // row of the view, and the microphone display follows the same camera index.
          PageCameraRegistView compView = (PageCameraRegistView)sender;
          if (compView == null) return;

          int changeIndex = e.ResultInt;

          // 対応カメラ機能名称
          int changeFunctionIndex = compView.GetSelectCamIndex(changeIndex);

          // 対応カメラ機能名称からカメラ名称で検索し対応圧縮形式を取得する
          int changeCameraCompress = 0;
          SupportCameraData data = this._recorderSetMainModel.CamData.SearchSupportCam(changeFunctionIndex);

          if (data != null)
          {
              changeCameraCompress = data.Compression;
          }

          // 圧縮形式の対応リストを切り替える
          PageDataDS makeDS = new PageDataDS();
          PageDataDS.PageDataDTRow row = makeDS.PageDataDT.NewPageDataDTRow();
          this._recorderSetMainModel.MakeCompressComboData(row, changeCameraCompress, false);
          compView.ChangeCompressItem(changeIndex, row);

          // マイク入力表示変更
          compView.SetMicrophoneMode(changeIndex, this._recorderSetMainModel.CamData.IsMicrophoneFormIndex(changeFunctionIndex));

          break;

        // IPアドレスチェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckCamera_IpAdder:

          // The IP address is rejected in two ways: when the model check fails, or when it passes
          // but the field is empty, because the address is required. Both show the same message
          // and report false in ResultBool; on success ResultBool is left as the sender set it.
          PageCameraRegistView IPAddrView = (PageCameraRegistView)sender;
          if (IPAddrView == null) return;

          // カメラ画面
          if (this._recorderSetMainModel.CheckRecProperties_CamIPAddress(this._recProp, 
                                                                            IPAddrView.CheckString) == false)
          {
              MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                              this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                              MessageBoxButtons.OK);
              e.ResultBool = false;
              return;
          }
          else
          {
              // IPアドレスが必須の為、未入力のままフォーカスを外した場合
              if (IPAddrView.CheckString.Length <= 0)
              {
                  MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                                  this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                                  MessageBoxButtons.OK);
                  e.ResultBool = false;
                  return;
              }
          }
          break;

        // カメラ名称チェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckCamera_Cam_UserID:
          // A failed model check on the camera user name shows the generic invalid-input message
          // and reports false; a passing value leaves ResultBool untouched.
          PageCameraRegistView UserIDView = (PageCameraRegistView)sender;
          if (UserIDView == null) return;

          // カメラ画面は入力必須にする
          if (this._recorderSetMainModel.CheckRecProperties_CamUserName(this._recProp,
                                                                                  (UserIDView.CheckString)) == false)
          {
            MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                            this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                            MessageBoxButtons.OK);
            e.ResultBool = false;
            return;
          }
          break;

        // パスワードチェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckCamera_Cam_Password:
          // Password follows the same rule as the user name: a failed check shows the message and
          // returns false in ResultBool.
          PageCameraRegistView pswdView = (PageCameraRegistView)sender;
          if (pswdView == null) return;

          // カメラ画面は入力必須にする
          if (this._recorderSetMainModel.CheckRecProperties_CamPassword(this._recProp, (pswdView.CheckString)) == false)
          {
              MessageBox.Show(
                              this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                              this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                              MessageBoxButtons.OK);
              e.ResultBool = false;
            return;
          }
          break;

        // カメラ映像ポート番号チェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckCamera_Cam_VideoPort:

          // The video port is checked with the same port-number validator as the control port, but
          // every failure here shows the message.
          PageCameraRegistView VideoPortView = (PageCameraRegistView)sender;
          if (VideoPortView == null) return;

          // カメラ画面は入力必須にする
          if (this._recorderSetMainModel.CheckRecProperties_CamPortNo(this._recProp,
                                                    (VideoPortView.CheckString)) == false)
          {
            MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                            this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                            MessageBoxButtons.OK);
            e.ResultBool = false;
            return;
          }
          break;

        // カメラ制御ポート番号チェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckCamera_Cam_CtrlPort:

          PageCameraRegistView CtrlPortView = (PageCameraRegistView)sender;
          if (CtrlPortView == null) return;

          if (this._recorderSetMainModel.CheckRecProperties_CamPortNo(this._recProp, (CtrlPortView.CheckString)) == false)
          {
            // For the control port, an empty field still reports false but shows no message box;
            // only a non-empty invalid value shows the warning.
            if (CtrlPortView.CheckString.Length > 0)
            {
              MessageBox.Show(
                              this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                              this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                              MessageBoxButtons.OK);
            }
            e.ResultBool = false;
            return;
          }
          break;

        // 編集ボタンが押されたら
        case (int)PropEditorNVMainModel.EventIds.Event_BtnEdit:

          // 録画設定編集画面
          SubWindowView winView = new SubWindowView((int)this.ActionMode);

          // The recording edit dialog reuses the shared view, fills it from a dataset built from
          // the current _recProp, and on OK writes the result back and refreshes the visible list
          // tab. The cast there requires the recording-setting list tab to be current.
          PageDataDS pageDS = this._recorderSetMainModel.GetPageData_PageRecordingSettingView(this._recProp);
          this._pageRecordingSettingView.SetPageData(pageDS);
          winView.SetView(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Menu_Record),
                          this._pageRecordingSettingView);

          if (winView.ShowDialog() == DialogResult.OK)
          {
            List<RegistCameraData> settingData = this._pageRecordingSettingView.GetInputCameraData();
            this._recorderSetMainModel.SetRecPropertiesRecordingSetting(ref this._recProp, settingData);

            PageRecordingSettingListView settingListView = (PageRecordingSettingListView)this._setupMainView.GetCurrentTabpage();
            settingListView.SetPageData(this._recorderSetMainModel.GetPageData_PageRecordingSettingListView(this._recProp));
          }

          break;

        // 解像度ボタン切り替え
        case (int)PropEditorNVMainModel.EventIds.Event_ResolutionChanged:

          // ResultInt is the changed row and ChangeResolution the newly chosen resolution. If the
          // model cannot build frame-rate data for that pair, the handler returns and the rate
          // combo keeps its old items.
          PageRecordingSettingView comView = (PageRecordingSettingView)sender;
          if (comView == null) return;

          // 変更行
          int iChangeIndex = e.ResultInt;
          // 解像度
          int iChangeResolution = comView.ChangeResolution;

          // 対応BIT列を作成
          PageDataDS makeRateDS = new PageDataDS();
          PageDataDS.PageDataDTRow rateRow = makeRateDS.PageDataDT.NewPageDataDTRow();

          if (!this._recorderSetMainModel.MakeRateComboData(iChangeIndex, iChangeResolution, rateRow, this._recProp))
          {
            return;
          }

          comView.ChangeRateItem(iChangeIndex, rateRow);
          break;

        //【2】録画設定/パレット比較のアラームモード値チェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckAlarmMode:

          //対象行
          int currIndex = e.ResultInt;

          // ResultInt is a zero-based row, shown to the user one-based: a failure on row 2 puts 3
          // into the message. A passing check leaves ResultBool untouched; a failure shows the
          // message and sets it false.
          if (this._recorderSetMainModel.CheckRecProperties_AlarmMode(this._recProp, currIndex))
          {
            //チェックOK
            break;
          }

          //チェックNG
          string wordMsg = string.Format(this._recorderSetMainModel.GetWord(4200186), (currIndex + 1));//{0}ch目のパレット比較アラームの感度値を正しく設定してください。\r\nアラームを使用しない場合は、感度のクリアを選択してください。
          MessageBox.Show(wordMsg,
                          this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                          MessageBoxButtons.OK);

          e.ResultBool = false;
          break;

        //【3】ベストショットレート値チェック
        case (int)PropEditorNVMainModel.EventIds.Event_CheckBestShot_Ays:

          //対象行のベストショットレートチェック
          int targetRow = e.ResultInt;

          // The incoming ResultBool decides whether a failure is reported, and is then overwritten
          // with the check result. For example, a sender passing true on a failing row 0 sees the
          // message for channel 1 and gets false back, while passing false gets false with no
          // message.
          bool compResult = this._recorderSetMainModel.CheckRecProperties_BestShot(this._recProp, targetRow);
          if (!compResult && e.ResultBool)
          {
            //NGの場合　チェック登録モードならメッセージ表示
            wordMsg = string.Format(this._recorderSetMainModel.GetWord(4200186), (targetRow + 1));
            MessageBox.Show(wordMsg,
                            this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                            MessageBoxButtons.OK);
          }
          e.ResultBool = compResult;
          break;

        // ベストショットレート値チェック（ユニットセットアップ）
        case (int)PropEditorNVMainModel.EventIds.Event_CheckBestShot_UniS:

          // The unit-setup variant only returns the check result and never shows a message,
          // whatever ResultBool held on entry.
          int uniSRow = e.ResultInt;
          e.ResultBool = this._recorderSetMainModel.CheckRecProperties_BestShot_UniS(this._recProp, uniSRow);
          break;

      }
    }

    #endregion

    #region"各画面の通知イベント関数"

    /// <summary>
    /// タブページのDeselectingイベント
    /// </summary>
    /// <param name="args"></param>
    private void TabDeselecting(ref PropEditorNVEventArgs args)
    {
      // With no current page there is nothing to validate, and ResultBool keeps its incoming
      // value. On success the page data is committed into _recProp and ResultBool is also left as
      // the caller set it; only failures write false.
      PageBaseView pageView = this._setupMainView.GetCurrentTabpage();
      if (pageView == null)
      {
        return;
      }

      // If the page cannot produce its data, the message depends on the page: the administrator
      // setup page shows the first administrator information line, a page with its own error text
      // shows that text, and any other page shows the generic invalid-input message.
      PageDataDS pageDS = new PageDataDS();
      if (!pageView.GetPageData(ref pageDS))
      {   // ページが必要とするデータを得られなかった。

        // ユーザ管理タブの場合は追加時の登録項目について表示
        if (pageView is PageUserAdminSetupView)
        {
          MessageBox.Show(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Info1),  // 管理者ユーザー登録情報①
                          this._recorderSetMainModel.GetWord(110212002),
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Exclamation);
        }
        else if (0 < pageView.ErrMessage_GetPageData.Length)
        {
          MessageBox.Show(pageView.ErrMessage_GetPageData,
                          this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                          MessageBoxButtons.OK);
        }
        else
        {
          MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                          this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                          MessageBoxButtons.OK);
        }

        args.ResultBool = false;
        return;
      }

      // チェックを行う
      int checkErr = 0;
      // The model checks the page data against the whole property set. On failure, checkErr is the
      // field index the model reports, and focus moves there so the user lands on the bad value.
      if (!this._recorderSetMainModel.CheckRecProperties(this._recProp, pageDS, ref checkErr))
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_InputIsNotCorrent),
                        this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.UserMessage_EditTitle),
                        MessageBoxButtons.OK);
        args.ResultBool = false;
        pageView.SetFocus(checkErr);
        return;
      }

      // Only data that passed both steps is written into the shared _recProp, so other pages built
      // later see these edits.
      this._recorderSetMainModel.SetRecProperties(ref this._recProp, pageDS);
    }

    /// <summary>
    /// タブページのChangedイベント
    /// </summary>
    /// <param name="args"></param>
    private void TabChanged(ref PropEditorNVEventArgs args)
    {
      PageBaseView pageView = this._setupMainView.GetCurrentTabpage();
      if (pageView == null)
      {
        return;
      }

      // A page asks for new data through RemakePageData. It is then rebuilt from the current
      // _recProp, so it shows values that other pages committed in TabDeselecting.
      if (pageView.RemakePageData())
      {
        foreach (KeyValuePair<int, PropTabPage> tabPage in this._propTabData)
        {
          // Pages are matched by the view instance recorded in MakeTabPage, so each schedule view
          // gets only its own entry.
          if (tabPage.Value.PageView == pageView)
          {
            pageView.SetPageData(tabPage.Value.MakeDS(this._recProp));
          }
        }
      }
    }

    #endregion

    #region"録画基本情報の生成"
    /// <summary>
    /// ヘッダ情報から生成する録画機種に対応する 録画propertysクラスを生成する
    /// </summary>
    /// <param name="propObj">録画pop</param>
    private void CreateNewRecProperties(ref RecProperties propObj)
    {
      Type newType = null;
      propObj = null;

      // NV300 versions map to version classes in steps, for example 1.40 and 1.50 both to the V14x
      // class. Camera count is fixed at 32, face count is 2 from version 1.30 on and 1 below, and
      // the security flag follows the 1.50 check. These are process-wide Define values written on
      // every call, so Initialize writes them twice with the same result.
      if (this._recType == Define.NvRecType.NV300)
      {
        switch (this._recVersion)
        {
          case Define.NvRecVersion.Nv3V102:
          case Define.NvRecVersion.Nv3V103:
            newType = typeof(RecPropertiesNv3V10x);
            break;

          case Define.NvRecVersion.Nv3V110:
            newType = typeof(RecPropertiesNv3V11x);
            break;

          case Define.NvRecVersion.Nv3V120:
          case Define.NvRecVersion.Nv3V121:
            newType = typeof(RecPropertiesNv3V12x);
            break;

          case Define.NvRecVersion.Nv3V130:
            newType = typeof(RecPropertiesNv3V13x);
            break;

          case Define.NvRecVersion.Nv3V140:
          case Define.NvRecVersion.Nv3V150:
            newType = typeof(RecPropertiesNv3V14x);
            break;
          
          case Define.NvRecVersion.Nv3V160:
            newType = typeof(RecPropertiesNv3V16x);
            break;

          case Define.NvRecVersion.Nv3V170:
          case Define.NvRecVersion.Nv3V180:
          case Define.NvRecVersion.Nv3V190:
          case Define.NvRecVersion.Nv3V200:
          case Define.NvRecVersion.Nv3V210:
          case Define.NvRecVersion.Nv3V220:
          case Define.NvRecVersion.Nv3V230:
            newType = typeof(RecPropertiesNv3V17x);
            break;

        }
        // カメラ数は扱いが他の機種と違う
        Define.RecCamNum = 32;

        //バージョンが1.30以上なら顔照合アラームが使用できる
        if (PropEditorNVMainModel.Is_130AndOver(this._recType, this._recVersion))
        {
          Define.RecFaceNum = 2;
        }
        else
        {
          Define.RecFaceNum = 1;
        }

        //NV300:バージョンが1.50以上ならセキュリティ機能設定保持
        if (PropEditorNVMainModel.Is_150AndOver(this._recType, this._recVersion))
        {
          Define.IsEnhancedSecurity = true;
        }
        else
        {
          Define.IsEnhancedSecurity = false;
        }
      }
      else
      {
        // Every type other than NV300 uses this shifted mapping. For example, Nv3V121 selects the
        // V13x class here but the V12x class on NV300, and Nv3V150 selects V16x here but V14x
        // there.
        switch (this._recVersion)
        {
          case Define.NvRecVersion.Nv3V102:
            newType = typeof(RecPropertiesNv25V10x);
            break;

          case Define.NvRecVersion.Nv3V103:
          case Define.NvRecVersion.Nv3V110:
            newType = typeof(RecPropertiesNv3V11x);
            break;

          case Define.NvRecVersion.Nv3V120:
            newType = typeof(RecPropertiesNv3V12x);
            break;

          case Define.NvRecVersion.Nv3V121:
            newType = typeof(RecPropertiesNv3V13x);
            break;

          case Define.NvRecVersion.Nv3V130:
          case Define.NvRecVersion.Nv3V140:
            newType = typeof(RecPropertiesNv3V14x);
            break;

          case Define.NvRecVersion.Nv3V150:
          case Define.NvRecVersion.Nv3V160:
            newType = typeof(RecPropertiesNv3V16x);
            break;

          case Define.NvRecVersion.Nv3V170:
          case Define.NvRecVersion.Nv3V180:
          case Define.NvRecVersion.Nv3V190:
          case Define.NvRecVersion.Nv3V200:
          case Define.NvRecVersion.Nv3V210:
          case Define.NvRecVersion.Nv3V220:
          case Define.NvRecVersion.Nv3V230:
            newType = typeof(RecPropertiesNv3V17x);
            break;
        }
        // カメラ数は扱いが他の機種と違う
        Define.RecCamNum = 24;
        Define.RecFaceNum = 1;
        
        //NV200:バージョンが1.50以上ならセキュリティ機能設定保持
        if (PropEditorNVMainModel.Is_150AndOver(this._recType, this._recVersion))
        {
          Define.IsEnhancedSecurity = true;
        }
        else
        {
          Define.IsEnhancedSecurity = false;
        }
      }

      // A version not listed in either switch, such as a Latest value that was not rewritten,
      // leaves newType null and the ref argument stays null. Otherwise the new object is
      // initialised and given the camera and face counts just chosen, under the same value numbers
      // SetRecProperties reads back.
      if (newType != null)
      {
        propObj = (RecProperties)Activator.CreateInstance(newType);
        propObj.InitFuncs(true);
        propObj.SetValue(853, Define.RecCamNum);
        propObj.SetValue(854, Define.RecFaceNum);
      }
    }

    /// <summary>
    /// ヘッダ情報から生成する録画機種に対応する データファイル制御クラスを生成する
    /// </summary>
    /// <param name="propObj">データファイル制御</param>
    private void CreateNewDataFileCtrl(ref DataFileCtrl propObj)
    {
      // Unlike CreateNewRecProperties, both switches end in a default, so every version gets a
      // file controller. Versions from 1.40 upward fall to the V14x controllers.
      propObj = null;
      if (this._recType == Define.NvRecType.NV300)
      {
        switch (this._recVersion)
        {
          case Define.NvRecVersion.Nv3V102:
          case Define.NvRecVersion.Nv3V103:
            propObj = new DataFileNv30v10x();
            break;
          case Define.NvRecVersion.Nv3V110:
            propObj = new DataFileNv30v11x();
            break;
          case Define.NvRecVersion.Nv3V120:
          case Define.NvRecVersion.Nv3V121:
            propObj = new DataFileNv30v12x();
            break;
          case Define.NvRecVersion.Nv3V130:
            propObj = new DataFileNv30v13x();
            break;

          default:
            propObj = new DataFileNv30v14x();
            break;
        }
      }
      else
      {
        switch (this._recVersion)
        {
          case Define.NvRecVersion.Nv3V102:
            propObj = new DataFileNv25v10x();
            break;
          case Define.NvRecVersion.Nv3V103:
          case Define.NvRecVersion.Nv3V110:
            propObj = new DataFileNv25v11x();
            break;
          case Define.NvRecVersion.Nv3V120:
            propObj = new DataFileNv25v12x();
            break;
          case Define.NvRecVersion.Nv3V121:
            propObj = new DataFileNv25v13x();
            break;

          default:
            propObj = new DataFileNv25v14x();
            break;
        }
      }

    }

    /// <summary>
    ///     型番を返す
    /// </summary>
    /// <returns>型番</returns>
    /// <remarks></remarks>
    protected string GetModelName()
    {
      // Any recorder type other than the two listed returns an empty string. FileNameCheck uses
      // the same two wording entries to check file names.
      string modelName = string.Empty;
      switch (this._recType)
      {
        case Define.NvRecType.NV300:
          modelName = this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Word_ModelNum_NV300);
          break;
        case Define.NvRecType.NV250:
          modelName = this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Word_ModelNum_NV200);
          break;
      }
      return modelName;
    }

    /// <summary>
    ///     バージョン情報を返す
    /// </summary>
    /// <returns>バージョン情報</returns>
    /// <remarks></remarks>
    protected virtual string GetVersionName()
    {
      // An empty display version gives an empty string, not "Ver.". Otherwise a display version of
      // "1.40" becomes "Ver.1.40", which SaveAsFile turns into "v1.40".
      string dispVersion = this._recorderSetMainModel.GetDispVersion();

      if (dispVersion.Length <= 0)
      {
        return string.Empty;
      }

      return (string.Format("Ver.{0}", dispVersion));
    }

    /// <summary>
    /// バージョンに対応するコントローラを作る
    /// </summary>
    /// <param name="version">バージョン</param>
    /// <returns>生成したコントローラ</returns>
    /// <remarks></remarks>
    public static PropEditorNVMainController CreateController(Define.NvRecVersion version)
    {
      PropEditorNVMainController mainController = null;

      return mainController;
    }

    /// <summary>
    /// バージョンに対応するコントローラを作る
    /// </summary>
    /// <param name="version">バージョン名文字列</param>
    /// <param name="actionMode">動作モード</param>
    /// <param name="colorMode">Nv25/Nv25hd用カスタマイズメニュー</param>
    /// <returns>生成したコントローラ</returns>
    /// <remarks></remarks>
    public static PropEditorNVMainController CreateController(string version,Define.ActionMode actionMode, int colorMode)
    {
      PropEditorNVMainController mainController = null;

      // ModelKey
      // ModelKeyで200か300か判定
      Define.NvRecType recType;

      // モデルキー名の頭３文字を取得
      string recordererType = version.Substring(0, 3);

      // Only the first three characters choose the recorder type, and a key shorter than three
      // characters throws from Substring. An unknown prefix returns null, so callers must check
      // the result before calling Initialize.
      if (recordererType == Define.ModelKeyNV300)
      {
        recType = Define.NvRecType.NV300;
      }
      else if (recordererType == Define.ModelKeyNV250)
      {
        recType = Define.NvRecType.NV250;
      }
      else
      {
        return mainController;
      }


      // バージョン名をenumに変更
      Define.NvRecVersion recVersion;
      try
      {
        // The whole key must parse as an NvRecVersion name, so it serves as both model key and
        // version. A key that does not parse returns null instead of throwing.
        recVersion = (Define.NvRecVersion)Enum.Parse(typeof(Define.NvRecVersion), version);
      }
      catch (Exception)   // 変換失敗時処理
      {
        return mainController;
      }

      // 新規作成用のデータパス
      string parameterFname = string.Empty;

      //最新バージョンを入力
      if (recVersion == Define.NvRecVersion.Nv3VLatest)
      {
        // The NV300 and NV250 "latest" keys become the newest concrete version, Nv3V230, and the
        // editor starts from that type's latest template file in the data folder.
        recVersion = Define.NvRecVersion.Nv3V230;
        parameterFname = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
      }

      //最新バージョン（Nv25）
      if (recVersion == Define.NvRecVersion.Nv2VLatest)
      {
        recVersion = Define.NvRecVersion.Nv3V230;
        parameterFname = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
      }

      // デバッグ時は最新ファイルを使う
      if (actionMode == Define.ActionMode.Debug)
      {
        // Debug mode always starts from the latest template, even for an older version key.
        parameterFname = Path.Combine(SharedInstance.DataPath, GetLatestBinFile(recType));
      }

      // 1.2バージョンを分ける
      if (PropEditorNVMainModel.Is_120AndOver(recType, recVersion))
      {
        // The version decides which subclass is built: from 1.20 upward it is the V12x controller,
        // below that the V10x controller.
        mainController = new PropEditorNVMainControllerV12x(recType, recVersion, actionMode, colorMode);
      }
      else
      {
        mainController = new PropEditorNVMainControllerV10x(recType, recVersion, actionMode, colorMode);
      }

      // For a normal key this is an empty path. A later OutPutBinPath assignment then fills it, so
      // the edited file is the output file.
      mainController.InputBinPath = parameterFname;

      return mainController;
    }

    private static string GetLatestBinFile(Define.NvRecType recType)
    {
      // The Define file names act as format strings whose {0} gets the destination code: J for
      // Japan, P for Pal, G for General, CH for China. Any other destination type leaves the name
      // as it is.
      string binFile = string.Empty;

        if (recType == Define.NvRecType.NV300)
        {
            binFile = Define.LatestBinNV300;
        }
        else
        {
            binFile = Define.LatestBinNV250;
        }

        // 言語ごとにバイナリファイルを変更する対応
        switch (SharedInstance.CountryDestinationType)
        {
            case AcCommon.SystemAdmin.CountryDestinationTypes.Japan:
                binFile = string.Format(binFile, "J");
                break;
            case AcCommon.SystemAdmin.CountryDestinationTypes.Pal:
                binFile = string.Format(binFile, "P");
                break;
            case AcCommon.SystemAdmin.CountryDestinationTypes.General:
                binFile = string.Format(binFile, "G");
                break;
            case AcCommon.SystemAdmin.CountryDestinationTypes.China:
                binFile = string.Format(binFile, "CH");
                break;
        }

      return binFile;
    }



    #endregion

    #region"バイナリファイル取り込み"

    /// <summary>
    /// ファイルからバイナリを読み込みデータ形式に変換する
    /// </summary>
    /// <param name="path">入力ファイルのパス</param>
    /// <returns>成功フラグ</returns>
    private bool LoadBinFile(string path)
    {
      // The same file is loaded into the editable and the reference properties, and each load is
      // tried even if the other fails. Every failure shows its own message box, so a bad file can
      // show two, and either failure makes the result false.
      bool result = true;

      //変換テーブルファイルを開く
      // 中に入れたヘッダーで判定する
      if (!this._dataFileCtrl.Load(1, path, _recProp))
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord(140000214),
                        this._recorderSetMainModel.GetWord(110212002));
        result = false;
      }

      if (!this._dataFileCtrl.Load(1, path, _recPropOrigin))
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord(140000214),
                        this._recorderSetMainModel.GetWord(110212002));
        result = false;
      }

      return result;
    }

    /// <summary>
    /// 録画機プロパティをバイナリファイルに保存する
    /// </summary>
    /// <param name="path">保存先のパス</param>
    /// <returns>成功フラグ</returns>
    private bool SaveBinFile(string path)
    {
      //ファイルが保存できなかった場合のメッセージはここで出す
      bool result = true;

      // Only _recProp is written; _recPropOrigin is not updated here. The Save path in
      // ViewNotificationEvent reloads afterwards so the two match again.
      if (!this._dataFileCtrl.Save(1, path, _recProp))
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord(140000007), this._recorderSetMainModel.GetWord(110212002));
        result = false;
      }

      return  result;
    }

    #endregion

    #region"ファイルダイアログ機能"
    /// <summary>
    /// ファイル名を検査するメソッド
    /// </summary>
    /// <param name="selectFile">開くファイル</param>
    /// <returns>開いたらtrue 開けなかったらfalse</returns>
    private bool FileNameCheck(string selectFile)
    {
      // The extension test ignores case, so ".bin" and ".BIN" both pass. Anything else shows the
      // file-error message and returns false before the name is parsed.
      string extension = Path.GetExtension(selectFile);
      extension = extension.ToUpper(CultureInfo.CurrentCulture);

      if (extension != ".BIN")
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord((int)WordIds.ErrFileText),
                        this._recorderSetMainModel.GetWord((int)WordIds.ErrTitle));

        return false;
      }

      string[] split = null;
      // A return value of 10 is treated as a badly formed name. Otherwise split holds the name's
      // parts: part 0 must contain the model name and part 2 carries the version text.
      int iRetVal = CheckParam.IsSetupNameFormat(selectFile, ref split);

      //ファイル名フォーマットチェック
      if (iRetVal == 10)
      {
        MessageBox.Show(
                        this._recorderSetMainModel.GetWord((int)WordIds.ErrFileText),
                        this._recorderSetMainModel.GetWord((int)WordIds.ErrTitle));

        return false;
      }


      // 型番チェック
      string code = string.Empty;
      string comp = string.Empty;
      string modelName = string.Empty;
      string compareName = string.Empty;
      string versionStrReplaceDot = string.Empty;//"."のみの置換用（新Admintool追加情報用）
      switch (this._recType)
      {
        case Define.NvRecType.NV300:
          modelName = this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Word_ModelNum_NV300);
          break;
        case Define.NvRecType.NV250:
          modelName = this._recorderSetMainModel.GetWord((int)PropEditorNVMainModel.WordIds.Word_ModelNum_NV200);
          break;
      }
      // Part 0 is upper-cased but the model name is not, so the model name must already be
      // upper-case to match. When it matches, code is the three characters after the first three
      // of the model name, and that prefix is later put in front of the version text.
      compareName = split[0].ToUpper();
      if (0 <= compareName.IndexOf(modelName))
      {
        code = modelName.Substring(3, 3);
      }

      if (code == string.Empty)
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord((int)WordIds.ErrFileText),
                          this._recorderSetMainModel.GetWord((int)WordIds.ErrTitle));

        return false;
      }

      // ファイル拡張子より半角数字のところからV.を付加して後ろから4桁をバージョンとする
      comp = null;
      // With fewer than four parts, part 2 is the last part and still has the extension, which is
      // stripped; with more parts it is used as is.
      if (4 > split.Length)
      {
        comp = Path.GetFileNameWithoutExtension(split[2]);
      }
      else
      {
        comp = split[2];
      }

      int loopcount = comp.Length;
      for (int i = 0; i < loopcount; i++)
      {
        // The version text starts at the first digit. Fewer than two characters from there leaves
        // comp as that short digit text with no prefix. Otherwise the first digit is the major
        // number and the rest the revision; a four-character form skips its second character. For
        // example, "140" gives V140 and "1.40" gives V1 plus "40", so both become code + "V140".
        if (Char.IsDigit(comp[i]))
        {
          comp = comp.Substring(i);
          if (2 > comp.Length)
          {
            break;
          }
          // 半角数字は最大2桁なのでバージョン文字列に直す
          int iBib = 0;
          //3TH Revでは2桁以上想定してないので１桁として処理
          string iBibStr = comp.Substring(0, 1);
          if (Char.IsDigit(iBibStr[0]))
          {
            iBib = Convert.ToInt32(iBibStr, null);
          }

          string iRev = "00";
          if (comp.Length == 4)
          {
            iRev = comp.Substring(2, comp.Length - 2);
          }
          else
          {
            iRev = comp.Substring(1);
          }

          //"."は使わない
          comp = string.Format(null, "V{0}{1}", iBib, iRev);
          comp = comp.Replace("..", "."); //"."は取り除く
          comp = code + comp;
          break;
        }
      }

      compareName = string.Empty;
      // Enum names are tried in declaration order, each with its dots escaped and upper-cased, as
      // a pattern that may match anywhere in comp; the first hit wins. No hit shows the file-error
      // message and returns false.
      foreach (string ver in Enum.GetNames(typeof(Define.NvRecVersion)))
      {
        //比較対象になるverの「.」を「\.」にして正規表現で「.」が任意の文字として扱われないようにする
        string verstr = ver;
        verstr = verstr.Replace(".", "\\.");
        if (Regex.IsMatch(comp, verstr.ToUpper()))
        {
          compareName = verstr;
          break;
        }
      }

      if (compareName == string.Empty)
      {
        MessageBox.Show(this._recorderSetMainModel.GetWord((int)WordIds.ErrFileText),
                        this._recorderSetMainModel.GetWord((int)WordIds.ErrTitle));

        return false;
      }
      // Both version fields change only here, after a full match. Removing the code's length from
      // the front of the name and lower-casing it gives, for a three-character code and a matched
      // name Nv3V140, the file version "v140".
      _verNo = compareName;
      _fileVerNo = _verNo.Substring(code.Length).ToLower();

      return true;
    }

    #endregion "ファイルダイアログ機能"

    #region "他プログラム起動"

    /// <summary>
    /// 他プログラムを起動させるメソッド
    /// </summary>
    /// <param name="otherApp"></param>
    /// <remarks>Mod.2018/06/28:A機能追加（3TH：複数プログラムに対応）</remarks>
    public static void RunOtherApplication(PropEditorNVMainView.OtherAppIds otherApp)
    {
      string[] parameters = null;
      parameters = new string[3];// 実行ファイルパス、ログフラグ、選択言語
      // The argument array always has three slots. Slot 0 gets an executable path: the log program
      // from index 0 or the upload program from index 1, through the aliased IndexParam values.
      // Any other app ID leaves slot 0 null, so File.Exists returns false and the error message is
      // shown.
      if (otherApp == PropEditorNVMainView.OtherAppIds.Log)
      {
        parameters[(int)IndexParam.ExePath] = OtherAppPathFiles[(int)IndexParam.ExePath];
      }
      else if (PropEditorNVMainView.OtherAppIds.Upload == otherApp)
      {
        parameters[(int)IndexParam.ExePath] = OtherAppPathFiles[(int)IndexParam.ExeOther];
      }
      // The logging flag and language are passed as their ToString text, and RunOtherAppThread
      // joins them into one space-separated command line.
      parameters[(int)IndexParam.EnaLogging] = AcCommon.SharedInstance.EnableLog.ToString();
      parameters[(int)IndexParam.Language] = AcCommon.SharedInstance.Language.ToString();

      // Join blocks the calling thread until the worker returns, and the worker waits for the
      // launched process to exit. When called from the UI, the editor is unresponsive until the
      // other program closes. The thread is kept in the static OtherAppThread.
      if (File.Exists(parameters[(int)IndexParam.ExePath]))
      {
        OtherAppThread = new Thread(new ParameterizedThreadStart(RunOtherAppThread));
        OtherAppThread.Start(parameters);
        OtherAppThread.Join();
      }
      else
      {
        MessageBox.Show(WordCtrl.GetWord((int)WordIds.msgErrLaunchApp),
                        WordCtrl.GetWord((int)WordIds.lblStartupError),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        (MessageBoxOptions)0);
      }
    }

    /// <summary>
    /// 他プログラム用のスレッド処理
    /// </summary>
    /// <param name="param">起動処理用パラメータ</param>
    private static void RunOtherAppThread(object param)
    {
      string[] paramStr = (string[])param;

      // The second and third slots become the command line, for example "True" followed by a space
      // and the language text. The log line repeats exactly those arguments when logging is
      // enabled.
      Process proc = Process.Start(paramStr[(int)IndexParam.ExePath], paramStr[(int)IndexParam.EnaLogging] + " " + paramStr[(int)IndexParam.Language]);

      if (AcCommon.SharedInstance.EnableLog)
      {
        AppLog.Write("Starting : OtherApp-> Param [" + paramStr[(int)IndexParam.EnaLogging] + " " + paramStr[(int)IndexParam.Language] + "]");
      }

      // Waiting here is what keeps RunOtherApplication blocked through Join until the launched
      // program exits.
      proc.WaitForExit();
    }

    #endregion "他プログラム起動"

    /// <summary>
    /// 開くダイアログ
    /// </summary>
    /// <returns></returns>
    /// <remarks>2017/01/17</remarks>
    private bool OpenAsFile()
    {
      // The dialog starts on the user's desktop. The filter text comes from the wording table and
      // must follow the OpenFileDialog "description|pattern" form, or setting Filter throws
      // ArgumentException.
      OpenFileDialog openFileDialog = new OpenFileDialog();
      openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
      openFileDialog.Filter = this._recorderSetMainModel.GetWord((int)WordIds.FilterOpenFile);

      if (DialogResult.OK == openFileDialog.ShowDialog())
      {
        bool compare = FileNameCheck(openFileDialog.FileName);

        if (compare)
        {
          // The backing field is written directly, so the OutPutBinPath setter's copy into an
          // empty InputBinPath does not happen. A cancelled dialog or a rejected name returns
          // false and leaves the path unchanged.
          _outPutBinPath = openFileDialog.FileName;
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// 名前をつけて保存
    /// </summary>
    /// <returns></returns>
    /// <remarks>2017/01/16</remarks>
    private bool SaveAsFile()
    {
      // The administrator check comes first; if the user cancels registration, no save dialog is
      // shown and false goes back to the Save handler, which then writes nothing.
      bool saveContinue = AdminUserRegist();    // 管理者確認

      if (!saveContinue)
      {
        return false;
      }

      //色の配列
      List<Color> colors = ColorListCreate();

      // SaveDialogForm reads the six words by position: title, folder label, file label, browse,
      // OK, cancel. Reordering the Add calls moves captions onto other controls.
      List<string> words = new List<string>();
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_WinTitle));
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_LblSaveFolder));
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_LblSaveFile));
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_BtnBrowse));
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_BtnOk));
      words.Add(this._recorderSetMainModel.GetWord((int)WordIds.SaveDialog_BtnCancel));

      // 保存ダイアログ画面表示
      Lorvolin.Bus.AdminConsole.AcForms.SaveDialogForm SaveFileDialog = new Lorvolin.Bus.AdminConsole.AcForms.SaveDialogForm();
      SaveFileDialog.SetMenuWord(words);
      SaveFileDialog.SetMenuColor(colors);
      SaveFileDialog.ModelName = GetModelName();                // 型番
      SaveFileDialog.IpAddress = this._recProp.GetIpAddr();     // IPアドレス
      // The dialog receives the version as "v" plus the display version, for example "Ver.1.40"
      // becomes "v1.40", and gets an empty string when no version is known.
      SaveFileDialog.VerName   = GetVersionName().Replace("Ver.", "v");  // バージョン表記を修正
      if (DialogResult.OK == SaveFileDialog.ShowDialog())
      {
        _outPutBinPath = SaveFileDialog.SaveFileName;
        return true;
      }
      return false;
    }
    /// <summary>
    /// 管理者ログイン登録(必要ならば)
    /// </summary>
    /// <returns>キャンセルされたらfalse</returns>
    private bool AdminUserRegist()
    {
      //ロードされたバイナリが管理者ログインに対応していない機種のときはtrueを返す
      if (this._recType == Define.NvRecType.NV300)
      {
        // Versions whose underlying enum value is below 9 on NV300, or below 8 on NV250, skip
        // registration and allow the save. Other recorder types always go on to the credential
        // check.
        if ((int)this._recVersion < 9)
        {
          return true;
        }
      }
      else if (this._recType == Define.NvRecType.NV250)
      {
        if ((int)this._recVersion < 8)
        {
          return true;
        }
      }

      // 管理者ログインの初期値ならば登録画面をだす
      List<string> ret = this._recorderSetMainModel.UserAdminGet(this._recProp);

      // Registration is forced only when both the administrator name and password read from
      // _recProp are empty. Any stored value lets the save continue without a prompt.
      if (ret[0] == string.Empty && ret[1] == string.Empty)
      {
        CommonMethodsClass commonMethodClass = new CommonMethodsClass();

        List<string> words = new List<string>();
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_AdminName));
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_AdminPassword));
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Confirmation));
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Save));
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Cancel));
        words.Add(this._recorderSetMainModel.GetWord((int)WordIds.AdminRegiView_Info1));


        List<Color> colors = ColorListCreate();
        List<string> userCombo = this._recorderSetMainModel.UserListCreate(this._recProp);
        List<TextProperty> textProp = this._recorderSetMainModel.UserAdminTextProp(this._recProp);
        // 管理者登録画面起動
        UsrAdminRegistForm registForm = new UsrAdminRegistForm(userCombo);
        registForm.SetMenuWord(words);
        registForm.SetMenuColor(colors);
        // The form takes the name field settings from textProp[0] and the password field settings
        // from textProp[1], so UserAdminTextProp must return at least two entries. The checking
        // delegates come from CommonMethodsClass.
        registForm.TextPropAdminUser = textProp[0];

        registForm.TextPropPass = textProp[1];


        registForm.SetTextProp = commonMethodClass.SetTextProcData;                               // 各文言に対する付加情報の設定　&　使用可能文字情報
        registForm.SetTextProperty();

        registForm.DataCheck = commonMethodClass.DataCheck_UserAdminRegist;                       // 入力データチェック


        // 管理者キャンセルはなし
        if (DialogResult.OK == registForm.ShowDialog())
        {
          // On OK, the name and password are written into _recProp in that order. The saved file
          // therefore carries them, since SaveBinFile writes _recProp.
          List<string> adminUser = new List<string>();
          adminUser.Add(registForm.AdminUser);
          adminUser.Add(registForm.AdminPass);
          this._recorderSetMainModel.UserAdminSet(this._recProp, adminUser);

        }
        else
        {
          // Closing the registration form any way other than OK aborts the whole save.
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// 色の配列を作る
    /// </summary>
    /// <returns></returns>
    private List<Color> ColorListCreate()
    {
      // ビューに設定する色の配列を用意する
      List<Color> colors = new List<Color>();

      // Colors are paired background then font for the base area, the title and the settings area,
      // followed by a constant black. The receiving forms read them by position, and three of the
      // backgrounds are the ones ReadColorXml may have replaced.
      colors.Add(APCommon.Default.ConfigArea_BackColor);
      colors.Add(APCommon.Default.ConfigArea_FontColor);
      colors.Add(APCommon.Default.ConfigArea_Title_BackColor);
      colors.Add(APCommon.Default.ConfigArea_Title_FontColor);
      colors.Add(APCommon.Default.ConfigArea_Config_BackColor);
      colors.Add(APCommon.Default.ConfigArea_Config_FontColor);
      colors.Add(Color.Black);

      return colors;
    }

    /// <summary>
    /// ファイルに落とす前のページチェック
    /// </summary>
    /// <remarks></remarks>
    /// <returns></returns>
    private bool DecidePage()
    {
      // Same steps as TabDeselecting but silent: no page, unreadable page data, or a failed model
      // check all return false without a message. Only data that passes is committed to _recProp,
      // which the cancel path then compares against the origin.
      PageBaseView pageView = this._setupMainView.GetCurrentTabpage();
      if (pageView == null)
      {
        return false;
      }

      PageDataDS pageDS = new PageDataDS();
      if (!pageView.GetPageData(ref pageDS))
      {   // ページが必要とするデータを得られなかった。

        return false;
      }

      // チェックを行う
      int checkErr = 0;
      if (!this._recorderSetMainModel.CheckRecProperties(this._recProp, pageDS, ref checkErr))
      {
        return false;
      }

      this._recorderSetMainModel.SetRecProperties(ref this._recProp, pageDS);

      return true;
    }

  }
}
