/*
 * Option is a modal settings dialog with five constructors. Each constructor fills a different set
 * of tabs from caller values and wording IDs, removes the tabs its mode does not use, and sets two
 * mode flags, m_SendCameraCGI and m_KmsApplication. The caller shows the form. btnOK_Click then
 * checks the ND400 address range, the search time and the credential fields. If they pass, it
 * copies the results into private fields, updates SharedInstance and, outside the KMS mode, writes
 * the option XML, then sets DialogResult.OK. The caller reads results back through the read-only
 * properties; several of these read control text directly, so they only mean something after
 * DialogResult.OK. The static ItemFile document is shared by all instances: Init4 builds the
 * display tree from it, and btnOK_Click writes on/off values back into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Net;
using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Optionフォームクラスです。
    /// </summary>
    /// <remarks>基本フォームからの継承です。</remarks>
    public partial class Option : CmnForm
    {
        /// <summary>以下は静的メンバです。</summary>

        private static XmlDoc s_xmlItem = new XmlDoc();

        /// <summary>XMLファイルのアクセス用パスです。</summary>
        private const string XML_PATH_LANGUAGE = "Language";
        /// <summary>
        /// Config XML path that Init and Init5 read through GetXmlText2. When it holds a non-empty
        /// value, that value replaces the Num argument as the upper bound of nmNum.
        /// </summary>
        private const string XML_PATH_PROCNUM = "OptionCommon/ProcessNumberMAX";
        /// <summary>KMSフォルダパスを格納するプロパティ</summary>
        private const string XML_FIRM_FOLDERPATH = "FirmFolderPath";

        /// <summary>
        /// 検出時間の10秒に対する*2です
        /// </summary>
        public const int SearchTimeLength = 2;
        /// <summary>
        /// Inclusive bounds that btnOK_Click checks again against nmSearchTime.Text. They match the
        /// 5 to 30 range the designer gives nmSearchTime, so a typed 4 or 31 is reported as an
        /// input error and the dialog stays open.
        /// </summary>
        public const int MinimumSearchTime = 5;
        public const int MaximumSearchTime = 30;

        /// <summary>
        /// XPath to the SettingItem element of the static ItemFile document. Init4 passes the
        /// matched node to CheckTree, which treats a null result as an empty tree. ChangeItemValue
        /// walks two levels below the same node.
        /// </summary>
        public const string NodeNameTop2 = "//xml_data/SettingItem";
        /// <summary>
        /// Category element names expected under SettingItem. CheckTree turns each matching child
        /// into a root tree node whose Tag is this string. btnOK_Click later uses that Tag as the
        /// middle segment of the option XML path. Renaming a constant therefore changes both which
        /// elements appear and where their on/off state is written.
        /// </summary>
        public const string NodeNameCamera = "CAMERA";
        public const string NodeNameBase = "BASE";
        public const string NodeNameJPEG_H264 = "JPEG_H264";
        public const string NodeNameJPEG = "JPEG";
        public const string NodeNameH264_1 = "H264_1";
        public const string NodeNameH264_2 = "H264_2";
        public const string NodeNameH264_3 = "H264_3";
        public const string NodeNameH264_4 = "H264_4";
        public const string NodeNameImageAdjust = "IMAGE_ADJUST";
        public const string NodeNameSECURITY = "SECURITY";
        public const string NodeNameMAINTENANCE = "MAINTENANCE";
        public const string NodeNameALARM = "ALARM";
        public const string NodeNameNOTICE = "NOTICE";
        public const string NodeNameNETWORK = "NETWORK";
        public const string NodeNameNTP = "NTP";

        /// <summary>
        /// Text values of leaf elements. MakeTree checks a node only when its inner text compares
        /// equal to on; the comparison is case-sensitive, so ON stays unchecked. btnOK_Click writes
        /// one of these two strings back for every leaf node in the tree.
        /// </summary>
        public const string XmlNodeValueOn = "on";
        public const string XmlNodeValueOff = "off";
        /// <summary>
        /// Path pieces that btnOK_Click joins as SettingItem/ plus root Tag plus / plus element
        /// name. For example, root Tag NTP and element name E give SettingItem/NTP/E.
        /// </summary>
        private const string SettingItem = "SettingItem/";
        private const string ConnectItem = "/";

        /// <summary>IPアドレスの各オクテットの最大桁数です。</summary>
        private const int MAX_EACH_HOST_BYTE_LEN = 3;

        /// <summary>IPアドレス書式チェックの正常値です。</summary>
        private const int IP_FORMAT_NOERROR = 5;
        /// <summary>IPアドレス書式チェックのマスク値です。</summary>
        private const int IP_FORMAT_ALLCLEAR = 6;
        /// <summary>ネットワークカード情報取得の成功値です。</summary>
        private const int NIC_INFO_SUCCESS = 200;

        /// <summary>
        /// エラー文言識別コード
        /// </summary>
        private enum eErrMsg
        {
            /// <summary>
            /// Wording IDs for error texts. Each value is cast to int and passed to ShowErrMsg,
            /// ShowErrMsgWithCancel or GetWord, which look the text up. A value must therefore
            /// exist as a key in the wording table; it is not an index into this enum.
            /// </summary>
            Dummy = 0,					/// ダミー
            lblTitleError = 110212002,	/// エラー
            msgErrInputInvalidValue = 140000003, /// 入力値に誤りがあります。
            msgErrNICnotFound = 140000204, /// 有線LANが見つかりません。
            lblInputError = 140000002,  /// 入力エラー
            ErrXmlSave = 3011011,		/// ファイル保存に失敗しました。 CmnFormID.rstから (saveXmlFile)
            ErrFailSaveFile = 3011011,  /// ファイル保存に失敗しました。 CmnFormID.rstから
            msgErrInputInvalidValue2 = 140000004, /// 入力値に誤りがあります。
        }

        /// <summary>
        /// 文言テーブルアクセス用の文言ID置き場
        /// </summary>
        protected new enum eWordIDs
        {
            /// <summary>
            /// The new modifier hides a member named eWordIDs inherited from CmnForm, so every
            /// (int)eWordIDs.X cast in this class resolves to these values. Each value is a key
            /// passed to GetWord; the trailing comments show the text the form expects back.
            /// </summary>
            Dummy = 0,
            FontSize = 110000001,
            FontFaceName = 110000010,
            lblGrpUploadSettings = 110000054,
            lblMenuFirmwareVerup = 110000055,
            lblGrpRecNVNDHD = 110000090,
            lblGrpRecNxDec = 110000091,
            lblGrpRecAll = 110000092,
            lblBtnOK = 110200040,
            lblBtnCancel = 110200041,
            lblUserName = 110213002,			  /// ユーザー名
            lblPassword = 110213003,			  /// パスワード
            lblCatCamEncMicSDRec = 113910000,     /// カメラ / エンコーダー / SDカードレコーダー / ネットワークマイク
            lblAboutInitSettings = 113910002,     /// ファームウェアの更新については機器の一括設定をお使いください。
            lblBtnSet = 130000110, /// 設定
            lblBtnDeviceDetect = 130000140,     /// 機器検出
            lblBtnOption = 130000141, /// オプション
            lblExtTypeText = 170100301,			  /// テキストファイル(*.txt)|*.txt|すべてのファイル(*.*)|*.*
            lblGrpOperationNum = 170100320,		  /// 並列処理数
            defNumOp1 = 170100321,				  /// 1
            defNumOp2 = 170100322,				  /// 2
            defNumOp3 = 170100323,				  /// 3
            defNumOp4 = 170100324,				  /// 4
            defNumOp5 = 170100325,				  /// 5
            defNumOp6 = 170100326,				  /// 6
            defNumOp7 = 170100327,				  /// 7
            defNumOp8 = 170100328,				  /// 8
            defExtTxt = 170200000,			      /// txt
            /// <summary>
            /// Init2 sets this text on the link label. The link target itself comes from a separate
            /// wording entry that Init2 reads into VERSION_URL.
            /// </summary>
            msgLinkWebToGetLatest = 170200003,	  /// 最新版のダウンロードはこちら
            msgOperationNum = 170200018,		  /// 制御を行う機器の台数を入力してください。
            msgDetectPeriod = 170200019,		  /// ネットワーク上の機器検出の時間を入力してください。
            lblDetectPeriod5to30 = 170200020,		/// 秒(5～30)
            msgPingBeforeAccess = 170200021,	  /// ネットワーク上に存在する機器を検出するためにPING機能を使用しますか？
            lblGrpDetectPeriod = 170200022,	      /// 検出時間
            msgHowToGetLatestFirmware = 170200023, /// 最新のバージョンアップ用ソフトウェアは以下のサポートウェブサイトに掲載されています。
            defMelbetecSupportURL = 170200026,        /// サポートサイトのURL
            msgInfoInitSettings = 170200027,	  /// ・ファームウェアの更新または設定データのアップロード直後には、出荷時初期化を行ってください。
            lblGrpPingBeforeAccess = 170200028,   /// PING機能自動設定
            Camtitle = 170200029,			      /// カメラタイトルを上書きする  170910006から
            H264mladd = 170200030,			      /// H.264/MPEG-4-マルチキャストアドレスを上書きする
            RecNetwork = 170200031,			      /// ネットワークの設定を上書きする
            lblGrpCommunication = 170200032,      /// 通信
            lblGrpMisc = 170200034,               /// その他の機器
            lblSetCredential = 170200035,		  /// 機器との通信で使用する資格情報(認証情報)を設定する
            lblMenuND400Detection = 170200100,    /// ND400の検出
            lblDetectND400ByPing = 170200101,     /// PINGコマンドを使用してND400を検出します。
            lblND400DetectionRange = 170200102,   /// ND400の検出範囲
            lblGrpNICSelection = 170200201,       /// ネットワークアダプタ設定
            lblSelectNICForNetwork = 170200202,   /// 機器との通信に使うネットワークアダプタを選択します
            lblCheckDisplayNIC = 170200209,       /// 有線以外のネットワークアダプタを表示しない。
            msgSecurityNotice = 170200203,		  /// 【重要】上記で設定した資格情報については、次回以降の通信でも継続的に使用されます。設定時と異なるシステムに接続する場合には、ネットワーク接続に先立ち、設定を適切に実施しなおしてください。
            lblGrpCredentials = 170200204,		  /// 認証設定
            lblGrpGeneral = 170200205,            /// 全般
            msgChangeAnnotation = 170200210,		/// 選択結果は次回起動以降に反映されます
            lblGrpLanguage = 170200300,			  /// 言語選択
            lblComLangEN = 170200301,			  /// 英語
            lblComLangJA = 170200302,			  /// 日本語
            lblComLangZH = 170200307,			  /// 中国語
            lblBtnBrowseToRefer = 130000113,		/// 参照...
            lblGrpBrowser = 170200310,            /// 連携ブラウザの選択
            lblComBrowseWin = 170200311,          /// Windowsで指定した規定のブラウザを使用する
            lblComBrowseIE = 170200312,           /// 常にInternet Explorerを使用する
            lblGrpDirectLaunch = 170200313,       /// 機器一括設定の直接起動設定
            lblChkDirectLaunch = 170200314,       /// 本ツールの起動時に、機能別ランチャー（選択画面）を表示せずに、「機器一括設定」を直接起動する<改行>（設定結果は、次回のツール起動以降に反映されます）
            lblKmsFirm = 170200401,               /// 機能拡張ソフトウェア
            lblKmsFirmPath = 170200402,           /// 機能拡張ソフトウェアの保存場所の指定
            lblKmsComments = 170200403,           /// ※機能拡張ソフトウェアの保存場所を設定してください
            lblSaveIn = 500111108,			      /// 保存場所
            GrpMaintenance = 77000213,            /// メンテナンス
            GrpMachineInfo = 77000300,            /// カメラ
            GrpBaseInfo = 77000301,               /// 基本
            GrpJpegH264Info = 77000302,           /// Jpeg & H.264
            GrpJpegInfo = 77000303,               /// Jpeg
            GrpH264Info_1 = 77000304,             /// H.264_1
            GrpH264Info_2 = 77000305,             /// H.264_2
            GrpSecurity = 77000306,               /// セキュリティ
            GrpAlarm = 77000307,                  /// アラーム通知
            GrpNetwork = 77000308,                /// ネットワーク
            GrpNotice = 77000309,                 /// 通知
            GrpH264Info_3 = 77000311,             /// H.264_3
            GrpH264Info_4 = 77000312,             /// H.264_4
            lblMenuDisp = 77000901,               /// 表示
            msgItemDeviceList = 77000904,		  /// 機器一覧に表示する項目を選択します。
            msgChangeReportFolder = 77000905,     /// 変更レポートの保存場所を選択してください。
            GrpNtp = 77001001,                    /// NTP
            GrpImageAdjust = 77403105,            /// 画質設定
            msgDeviceConfigFolder = 77403300,     /// カメラから取得した設定情報を保存する場所を選択してください。
            lblCgiList = 77403301,			      /// CGIリスト
            msgSelectCGIlist = 77403302,          /// CGI送信リストを選択してください。
            HttpMethods = 77403305,               /// CGIリクエストに使用するメソッド
            Get = 77403306,                       /// Get
            Post = 77403307,                      /// Post
            NotSave = 77405001,                   /// 保存しない
            Save = 77405002,                      /// 保存する
            CGIListResponseSave = 77405003,       /// CGIレスポンスデータの保存の有無
            CGIListResponsePath = 77405004,       /// CGIレスポンスデータの保存場所

            SizeSetting = 77501254,               /// サイズ設定
            ImageSize = 77410200,                 /// 画像サイズ
            LabelJpegSize = 77410201,             /// JPEG静止画取得サイズ
            grpRepStrLimit = 77501256,            /// 画角レポート表紙文字数
            lblRepStrLimit = 77501257,            /// 画角レポート「自由入力」欄 最大文字数(20～40)
            lblString = 77501258,                 /// 文字
            /// <summary>
            /// Labels for the three JPEG size choices. Init4 pairs them with the internal codes
            /// 320, 640 and 1280 on cmbJpegSize, and JpegSize returns the code, not the label.
            /// </summary>
            Resolution320_240_180 = 77410202,     /// 240x180
            Resolution640_480_360 = 77410203,     /// 480x360
            Resolution1280_960_720 = 77410204,    /// 960x720

            lblGrpCatHcm = 77501107,              /// BB-HCM7xx/5xx:
            /// <summary>
            /// Used only by Init5, in the KMS constructor, as the nmNum prompt in place of
            /// msgOperationNum.
            /// </summary>
            msgOperationNumKms = 78001002         /// 制御を行う機器の台数を入力してください。
        }

        /// <summary>
        /// 動作を行う同時実行処理の件数
        /// </summary>
        public int ProcessNum
        {
            // Reads nmNum directly and truncates the decimal to int. The value lies between the
            // designer minimum of 1 and the Maximum set in Init or Init5.
            get
            {
                return ((int)nmNum.Value);
            }
        }

        /// <summary>
        /// PINGのチェック状態
        /// </summary>
        public bool ChkBoxPing
        {
            // Current check state of chkPingSelect, not a snapshot taken at OK, so it reflects
            // edits even when the dialog was cancelled.
            get { return chkPingSelect.Checked; }
        }

        /// <summary>
        /// 検出時間
        /// </summary>
        public int SearchDeviceTime
        {
            get
            {
                // Current value of nmSearchTime, which the control keeps within 5 to 30.
                return ((int)nmSearchTime.Value);
            }
        }

        /// <summary>
        /// 初期化の有無
        /// </summary>
        public bool InitialVerup
        {
            get { return m_InitialVerup; }
        }

        /// <summary>
        /// アップロードするカメラパラメータの設定項目のチェック
        /// </summary>
        public bool[] ChkBoxCamUp
        {
            // Returns the field array itself, so the caller sees the same three-element instance:
            // [0] camera title, [1] H.264 multicast address, [2] recorder network. btnOK_Click
            // fills it. Before btnOK_Click has run, all three are false.
            get { return m_ChkBoxUpCam; }
        }

        /// <summary>
        /// カメラのユーザー名
        /// </summary>
        public string CamUserDef
        {
            // Like the other credential properties, this reads the text box directly. Unsuffixed
            // boxes sit on tabPage5, which the first three constructors keep. The caller sees
            // whatever was typed, even after Cancel.
            get { return txtCamUserDef.Text; }
        }

        /// <summary>
        /// レコーダーのユーザー名
        /// </summary>
        public string RecUserDef
        {
            get { return txtRecUserDef.Text; }
        }

        /// <summary>
        /// レコーダー(Nx)のユーザー名
        /// </summary>
        public string RecUserDef_2
        {
            get { return txtRecUserDef_2.Text; }
        }

        /// <summary>
        /// その他の機器のユーザー名
        /// </summary>
        public string MNOUserDef
        {
            get { return txtMiscUserDef.Text; }
        }

        /// <summary>
        /// カメラのパスワード
        /// </summary>
        public string CamPassDef
        {
            get { return txtCamPassDef.Text; }
        }

        /// <summary>
        /// レコーダーのパスワード
        /// </summary>
        public string RecPassDef
        {
            get { return txtRecPassDef.Text; }
        }

        /// <summary>
        /// レコーダー(Nx)のパスワード
        /// </summary>
        public string RecPassDef_2
        {
            get { return txtRecPassDef_2.Text; }
        }

        /// <summary>
        /// その他の機器のパスワード
        /// </summary>
        public string MNOPassDef
        {
            get { return txtMiscPassDef.Text; }
        }

        /// <summary>
        /// カメラのユーザー名
        /// </summary>
        public string CamUserDef2
        {
            // The 2-suffixed boxes sit on tabPage7, the credentials tab kept only by the fourth
            // constructor. Init fills them from the same DefUserName and DefPassword slots as the
            // unsuffixed boxes.
            get { return txtCamUserDef2.Text; }
        }

        /// <summary>
        /// レコーダーのユーザー名
        /// </summary>
        public string RecUserDef2
        {
            get { return txtRecUserDef2.Text; }
        }

        /// <summary>
        /// レコーダー(Nx)のユーザー名
        /// </summary>
        public string RecUserDef2_2
        {
            get { return txtRecUserDef2_2.Text; }
        }

        /// <summary>
        /// その他の機器のユーザー名
        /// </summary>
        public string MNOUserDef2
        {
            get { return txtMiscUserDef2.Text; }
        }

        /// <summary>
        /// HCMのユーザー名
        /// </summary>
        public string HcmUserDef
        {
            // The HCM boxes exist only on tabPage7 and are filled from slot 1 of DefUserName and
            // DefPassword.
            get { return txtHcmUserDef.Text; }
        }

        /// <summary>
        /// カメラのパスワード
        /// </summary>
        public string CamPassDef2
        {
            get { return txtCamPassDef2.Text; }
        }

        /// <summary>
        /// レコーダーのパスワード
        /// </summary>
        public string RecPassDef2
        {
            get { return txtRecPassDef2.Text; }
        }

        /// <summary>
        /// レコーダー(Nx)のパスワード
        /// </summary>
        public string RecPassDef2_2
        {
            get { return txtRecPassDef2_2.Text; }
        }

        /// <summary>
        /// その他の機器のパスワード
        /// </summary>
        public string MNOPassDef2
        {
            get { return txtMiscPassDef2.Text; }
        }

        /// <summary>
        /// HCMのパスワード
        /// </summary>
        public string HcmPassDef
        {
            get { return txtHcmPassDef.Text; }
        }

        /// <summary>
        /// ND400検出範囲の起点
        /// </summary>
        public int ND400DetectAddrStart
        {
            get { return (m_nND400DetectAddrStart); }
        }
        /// <summary>
        /// ND400検出範囲の終点
        /// </summary>
        public int ND400DetectAddrEnd
        {
            get { return (m_nND400DetectAddrEnd); }
        }
        /// <summary>
        /// ND400の検出のチェック状態
        /// </summary>
        public bool ND400Detect
        {
            get { return (m_ND400Detect); }
        }
        /// <summary>
        /// NIC設定情報
        /// </summary>
        public int NicNo
        {
            // Index of the chosen network card. The caller seeds it through the setter.
            // btnNIC_Click resets it to 0 when it exceeds the card count and stores the index
            // returned by SelectNetworkCardForm when that form closes with OK.
            get { return m_NicNo; }
            set { m_NicNo = value; }
        }
        /// <summary>
        /// カメラから取得した設定情報のフォルダパス
        /// </summary>
        public string SavePath
        {
            // Text of lblSavePath, the path box below the change-report prompt (labelInfo3). Init4
            // sets it, and btnBrowseFolder_Click is the only handler that changes it.
            get { return (lblSavePath.Text); }
        }
        /// <summary>
        /// 変更レポートのフォルダパス
        /// </summary>
        public string SavePath2
        {
            // Text of lblSavePath2, the box below the prompt for settings taken from cameras
            // (labelInfo4). Init4 sets it and btnBrowseFolder2_Click changes it.
            get { return (lblSavePath2.Text); }
        }
        /// <summary>
        /// CGI送信リファイルパス
        /// </summary>
        public string SendCGIPath
        {
            // Full file path chosen in btnCGIListFolder_Click, not a folder. That handler derives
            // its start folder from this value.
            get { return (labelSendCGIPath.Text); }
        }
        /// <summary>
        /// CGIリクエストに使用するメソッド
        /// GET: 0、POST: 1
        /// </summary>
        public int HttpMethods
        {
            // Internal code of the chosen cmbHttpMethods item, as registered in Init4: 0 for Get,
            // 1 for Post. Only Init4 adds items to this combo.
            get
            {
                /// 内部データが返却されるように変更する。
                return (this.cmbHttpMethods.GetInternalVal());
            }
        }
        /// <summary>
        /// JPEG静止画取得サイズ
        /// </summary>
        public int JpegSize
        {
            // Internal code of cmbJpegSize: 320, 640 or 1280, the values Init4 registers before
            // selecting the caller's code.
            get
            {
                /// 内部データが返却されるように変更する。
                return (this.cmbJpegSize.GetInternalVal());
            }
        }
        /// <summary>
        /// CGIリストレスポンスデータ保存先フォルダパス
        /// </summary>
        public string CGIListResponsePath
        {
            get
            {
                /// 内部データが返却されるように変更する。
                return (this.labelCGIListResponsePath.Text);
            }
        }
        /// <summary>
        /// CGIリストレスポンスデータ保存フラグ()
        /// </summary>
        public int CGIListResponseSave
        {
            // Returns 1 for save and 0 for do not save, the codes Init4 adds. The save item is
            // added first, so it heads the drop-down list.
            get
            {
                /// 内部データが返却されるように変更する。
                return (this.cmbCGIListResponseSave.GetInternalVal());
            }
        }
        /// <summary>
        /// 機器一覧表示TreeView入力文字列
        /// </summary>
        public Dictionary<string, ElementInfo> TreeViewString
        {
            // The dictionary passed to the fourth constructor, keyed by XML element name. Only
            // Init4 assigns m_TreeViewString, so it is null in every other mode. btnOK_Click
            // searches its values by PropertyValue to map tree nodes back to element names.
            get
            {
                return (m_TreeViewString);
            }
        }
        /// <summary>
        /// カメラパラメータ記載XMLファイル
        /// </summary>
        public static XmlDoc ItemFile
        {
            // Static, so every Option instance and any other code using Option.ItemFile share one
            // document. It must already hold the SettingItem tree when the fourth constructor
            // runs. btnOK_Click changes it in place through ChangeItemValue.
            get { return (s_xmlItem); }
            set { s_xmlItem = value; }
        }
        /// <summary>
        /// ND400検出範囲の起点
        /// </summary>
        public int ND400DetectAddrStart_Base
        {
            // Outer bounds for the ND400 range, in the same first-octet-high form btnOK_Click
            // builds; both the Min and Max addresses must lie between them. Init seeds these
            // bounds from the constructor, and the setter lets the caller change them before OK.
            get { return (m_nND400DetectAddrStart_Base); }
            set { m_nND400DetectAddrStart_Base = value; }
        }
        /// <summary>
        /// ND400検出範囲の終点
        /// </summary>
        public int ND400DetectAddrEnd_Base
        {
            get { return (m_nND400DetectAddrEnd_Base); }
            set { m_nND400DetectAddrEnd_Base = value; }
        }
        /// <summary>
        /// 連携ブラウザの指定の有無
        /// </summary>
        public bool ForceBrowseIE
        {
            // Filled at OK from radioBrowseIE. Init shows the incoming value, with true selecting
            // radioBrowseIE.
            get { return (m_ForceBrowseIE); }
        }

        /// <summary>
        /// 機器一括設定の直接起動設定
        /// </summary>
        public bool DirectLaunch
        {
            get { return (m_DirectLaunch); }
        }

        /// <summary>
        /// 画角レポート表紙文字数のnumbericUpdown
        /// </summary>
        public int RepStrLimit
        {
            // Current value of nmRepStrLimit, held within 20 to 40 by the designer range.
            get { return ((int)nmRepStrLimit.Value); }
        }
        /// <summary>
        /// LANカード選択除外状態
        /// </summary>
        public bool LimitedNIC
        {
            // Copied from chkNICSelect at the start of btnOK_Click, before any validation, so a
            // failed OK still updates it.
            get { return m_LimitedNIC; }
        }

        /// <summary>
        /// 機能拡張ソフトフォルダパス
        /// </summary>
        public string FirmFolderPath
        {
            // Folder shown in labelKMSFolderPath. It is set from the FirmFolderPath config entry
            // in the KMS constructor or by buttonKMSFolderPath_Click. While it is empty,
            // KmsFolderPathCheck keeps OK disabled.
            get
            {
                /// KMS起動時1:フォルダ選択ボタン
                return labelKMSFolderPath.Text;
            }
        }

        /// <summary>PM登録有無</summary>
        private bool m_InitialVerup = false;

        /// <summary>PM登録用 URL</summary>
        private string VERSION_URL = "http://security.vendor.example/support/";
        /// <summary>機器ファイルアップロード項目のチェックボックスのチェック状態</summary>
        private bool[] m_ChkBoxUpCam = new bool[3];
        /// <summary>ND400の検出範囲の起点</summary>
        private int m_nND400DetectAddrStart;
        /// <summary>ND400の検出範囲の終点</summary>
        private int m_nND400DetectAddrEnd;
        /// <summary>ND400の検出範囲の起点</summary>
        private int m_nND400DetectAddrStart_Base;
        /// <summary>ND400の検出範囲の終点</summary>
        private int m_nND400DetectAddrEnd_Base;
        /// <summary>ND400の検出チェックボックスのチェック状態</summary>
        private bool m_ND400Detect;
        /// <summary>カメラ情報取得のオプション表示フラグ</summary>
        private bool m_SendCameraCGI;
        /// <summary>機器一覧表示TreeView入力文字列配列構造体</summary>
        private Dictionary<string, ElementInfo> m_TreeViewString;
        /// <summary>連携ブラウザ指定</summary>
        private bool m_ForceBrowseIE;

        /// <summary>機器一括設定の直接起動設定</summary>
        private bool m_DirectLaunch;

        /// <summary>一般的なXMLアクセスクラス(設定系)へのポインタ</summary>
        private XmlCtrl m_configXml;

        /// <summary>機能拡張ソフトオプション表示フラグ</summary>
        private bool m_KmsApplication;

        /// <summary>カメラユーザー設定文字列</summary>
        private string m_strCameraUser;
        /// <summary>カメラパスワード設定文字列</summary>
        private string m_strCameraPass;
        /// <summary>レコーダーユーザー設定文字列</summary>
        private string m_strRecorderUser;
        /// <summary>レコーダーパスワード設定文字列</summary>
        private string m_strRecorderPass;
        /// <summary>レコーダー(Nx)ユーザー設定文字列</summary>
        private string m_strRecorderUser_2;
        /// <summary>レコーダー(Nx)パスワード設定文字列</summary>
        private string m_strRecorderPass_2;
        /// <summary>その他の機器ユーザー設定文字列</summary>
        private string m_strMiscUser;
        /// <summary>その他パスワード設定文字列</summary>
        private string m_strMiscPass;
        /// <summary>カメラユーザー2設定文字列</summary>
        private string m_strCameraUser2;
        /// <summary>カメラパスワード2設定文字列</summary>
        private string m_strCameraPass2;
        /// <summary>レコーダーユーザー2設定文字列</summary>
        private string m_strRecorderUser2;
        /// <summary>レコーダーパスワード2設定文字列</summary>
        private string m_strRecorderPass2;
        /// <summary>レコーダー(Nx)ユーザー2設定文字列</summary>
        private string m_strRecorderUser2_2;
        /// <summary>レコーダー(Nx)パスワード2設定文字列</summary>
        private string m_strRecorderPass2_2;
        /// <summary>その他の機器ユーザー2設定文字列</summary>
        private string m_strMiscUser2;
        /// <summary>その他パスワード2設定文字列</summary>
        private string m_strMiscPass2;
        /// <summary>HCMユーザー設定文字列</summary>
        private string m_strHcmUser;
        /// <summary>HCM設定文字列</summary>
        private string m_strHcmPass;
        /// <summary>ネットワークアダプタ選択除外状態</summary>
        private bool m_LimitedNIC;
        /// <summary>XMLオプション保存アクセスクラスへのポインタ</summary>
        private XmlCtrl m_optionXml;
        /// <summary>設定可能な同時実行処理数</summary>
        private string m_ExecNum;

        /// <summary>LANカード示番号</summary>
        private int m_NicNo = 0;
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Option(int Num, bool Ping, bool nd400, int addrStart, int addrEnd, int addrStart_base, int addrEnd_base, int Time, string[] DefUserName, string[] DefPassword, XmlCtrl ConfigXml, XmlCtrl OptionXml, bool ForceBrowseIE, bool DirectLaunch, bool LimitedNIC)
        {
            // InitializeComponent must run before Init, because Init writes to the controls it
            // creates. This constructor leaves the detection, credentials (tabPage5),
            // communication and general tabs.
            InitializeComponent();

            // Stored before Init because Init reads the process-number cap from this document.
            m_configXml = ConfigXml;

            // Used later by btnOK_Click for the language entry. This mode has no display tree, so
            // that write is the only use of this document here.
            m_optionXml = OptionXml;

            /// 各パラメータをセットする。
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword, ForceBrowseIE, DirectLaunch, LimitedNIC);

            /// タブの非表示を行う。
            tabDisplay.Controls.Remove(this.tabPage3);
            // After removal, the tabs are tabPage2, tabPage5, tabPage1 and tabPage6 in that order.
            // SelectedIndex 1 is therefore the credentials tab, which btnOK_Click relies on when
            // it tests SelectedIndex == 1.
            tabDisplay.Controls.Remove(this.tabPage4);
            tabDisplay.Controls.Remove(this.tabPage7);
            tabDisplay.Controls.Remove(this.tabPage8);
            tabDisplay.Controls.Remove(this.tabPage9);
            tabDisplay.Controls.Remove(this.tabPage10);
            tabDisplay.Controls.Remove(this.tabPage11);
            tabDisplay.Controls.Remove(this.tabPage12);
            // SVTTool builds also drop the general tab. The language, browser and direct-launch
            // controls then keep the values Init set from the arguments, and OK copies those
            // values back.
            if (SharedInstance.SVTTool)
            {
                tabDisplay.Controls.Remove(this.tabPage6);
            }

            /// カメラ情報取得オプション
            m_SendCameraCGI = false;
            /// 機能拡張ソフトオプション
            m_KmsApplication = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Option(int Num, bool Ping, bool nd400, int addrStart, int addrEnd, int addrStart_base, int addrEnd_base, int Time, bool Initial, string[] DefUserName, string[] DefPassword, XmlCtrl ConfigXml, XmlCtrl OptionXml, bool ForceBrowseIE, bool DirectLaunch, bool LimitedNIC)
        {
            // Firmware variant: Init2 fills tabPage3 with the firmware wording and the support
            // link, and tabPage3 stays unless SVTTool is set.
            InitializeComponent();

            m_configXml = ConfigXml;

            m_optionXml = OptionXml;

            /// 各パラメータをセットする。
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword, ForceBrowseIE, DirectLaunch, LimitedNIC);

            /// 各パラメータをセットする(タブ表示は初期化が必要)。
            Init2(Initial);

            /// タブの非表示を行う。
            tabDisplay.Controls.Remove(this.tabPage4);
            // The remaining order is tabPage2, tabPage5, tabPage1, tabPage3, tabPage6, so
            // SelectedIndex 1 is still the credentials tab.
            tabDisplay.Controls.Remove(this.tabPage7);
            tabDisplay.Controls.Remove(this.tabPage8);
            tabDisplay.Controls.Remove(this.tabPage9);
            tabDisplay.Controls.Remove(this.tabPage10);
            tabDisplay.Controls.Remove(this.tabPage11);
            tabDisplay.Controls.Remove(this.tabPage12);
            // SVTTool removes the firmware and general tabs as well, leaving only detection,
            // credentials and communication.
            if (SharedInstance.SVTTool)
            {
                tabDisplay.Controls.Remove(this.tabPage3);
                tabDisplay.Controls.Remove(this.tabPage6);
            }

            /// カメラ情報取得オプション
            m_SendCameraCGI = false;
            /// 機能拡張ソフトオプション
            m_KmsApplication = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Option(int Num, bool Ping, bool nd400, int addrStart, int addrEnd, int addrStart_base, int addrEnd_base, int Time, bool[] UpCam, string[] DefUserName, string[] DefPassword, XmlCtrl ConfigXml, XmlCtrl OptionXml, bool ForceBrowseIE, bool DirectLaunch, bool LimitedNIC)
        {
            // Upload variant: Init3 loads UpCam into the three overwrite check boxes, and
            // btnOK_Click copies their states into ChkBoxCamUp.
            InitializeComponent();

            m_configXml = ConfigXml;

            m_optionXml = OptionXml;

            /// 各パラメータをセットする。
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword, ForceBrowseIE, DirectLaunch, LimitedNIC);
            /// 各パラメータをセットする(タブ表示は初期化が必要)。
            Init3(UpCam);

            /// タブの非表示を行う。
            tabDisplay.Controls.Remove(this.tabPage3);
            // The remaining order is tabPage2, tabPage5, tabPage1, tabPage4, tabPage6, which keeps
            // SelectedIndex 1 on the credentials tab.
            tabDisplay.Controls.Remove(this.tabPage7);
            tabDisplay.Controls.Remove(this.tabPage8);
            tabDisplay.Controls.Remove(this.tabPage9);
            tabDisplay.Controls.Remove(this.tabPage10);
            tabDisplay.Controls.Remove(this.tabPage11);
            tabDisplay.Controls.Remove(this.tabPage12);
            // Under SVTTool the upload tab is removed too. UpCam still seeds the hidden check
            // boxes, so OK copies those values back unchanged.
            if (SharedInstance.SVTTool)
            {
                tabDisplay.Controls.Remove(this.tabPage4);
                tabDisplay.Controls.Remove(this.tabPage6);
            }

            /// カメラ情報取得オプション
            m_SendCameraCGI = false;
            /// 機能拡張ソフトオプション
            m_KmsApplication = false;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public Option(int Num, bool Ping, bool nd400, int addrStart, int addrEnd, int addrStart_base, int addrEnd_base, int Time, int JpegSize, string[] DefUserName, string[] DefPassword, XmlCtrl ConfigXml, XmlCtrl OptionXml, bool ForceBrowseIE, bool DirectLaunch, bool LimitedNIC, string SavePath, string SavePath2, string SendCGIPath, int HttpMethods, int CGIListResponseSave, string CGIListResponsePath, Dictionary<string, ElementInfo> TreeViewString, int repStrLimit, bool Initial)
        {
            // Camera-information variant: Init4 fills the save-location, display, CGI-list and
            // size tabs. m_SendCameraCGI is then set, so btnOK_Click writes the tree states and
            // validates the tabPage7 credentials.
            InitializeComponent();

            m_configXml = ConfigXml;

            m_optionXml = OptionXml;

            /// 各パラメータをセットする。
            Init(Num, Ping, nd400, addrStart, addrEnd, addrStart_base, addrEnd_base, Time, DefUserName, DefPassword, ForceBrowseIE, DirectLaunch, LimitedNIC);

            /// 各パラメータをセットする(タブ表示は初期化が必要)。
            Init4(JpegSize, SavePath, SavePath2, SendCGIPath, HttpMethods, CGIListResponseSave, CGIListResponsePath, TreeViewString, repStrLimit);

            /// タブの非表示を行う。
            tabDisplay.Controls.Remove(this.tabPage3);
            // This mode removes tabPage5 and keeps tabPage7. The order becomes tabPage2, tabPage7,
            // tabPage1, tabPage8, tabPage9, tabPage11, tabPage6, so SelectedIndex 1 is tabPage7.
            // tabPage10 is removed, so the CGI list controls that Init4 fills stay out of view.
            tabDisplay.Controls.Remove(this.tabPage4);
            tabDisplay.Controls.Remove(this.tabPage5);
            tabDisplay.Controls.Remove(this.tabPage10);
            tabDisplay.Controls.Remove(this.tabPage12);

            /// カメラ情報取得オプション
            m_SendCameraCGI = true;
            /// 機能拡張ソフトオプション
            m_KmsApplication = false;

            /// 各パラメータをセットする(タブ表示は初期化が必要)。
            Init2(Initial);
        }

        /// <summary>
        /// コンストラクタです。（KMSで使われます）
        /// </summary>
        public Option(int Num, XmlCtrl ConfigXml,  bool LimitedNIC)
        {
            // KMS variant: only tabPage1 and tabPage12 remain. Init is not called, so detection,
            // credential and general controls keep their designer values, and m_optionXml is never
            // assigned here.
            InitializeComponent();

            m_configXml = ConfigXml;
            // If GetXmlText2 leaves path empty, the label keeps its designer text, which is empty.
            string path = "";
            /// KMSフォルダパス取得
            m_configXml.GetXmlText2(XML_FIRM_FOLDERPATH, ref path);

            if (path != "")
            {
                this.labelKMSFolderPath.Text = path;
            }
            // Runs after the label may have been filled, so OK starts enabled only when a stored
            // folder exists.
            KmsFolderPathCheck();

            /// 各パラメータをセットする。
            Init5(Num, LimitedNIC);

            /// タブの非表示を行う。
            tabDisplay.Controls.Remove(this.tabPage2);
            // Removing tabPage2 through tabPage11 leaves tabPage1 and tabPage12;
            // SelectedSecurityTab3 switches to tabPage12.
            tabDisplay.Controls.Remove(this.tabPage3);
            tabDisplay.Controls.Remove(this.tabPage4);
            tabDisplay.Controls.Remove(this.tabPage5);
            tabDisplay.Controls.Remove(this.tabPage6);
            tabDisplay.Controls.Remove(this.tabPage7);
            tabDisplay.Controls.Remove(this.tabPage8);
            tabDisplay.Controls.Remove(this.tabPage9);
            tabDisplay.Controls.Remove(this.tabPage10);
            tabDisplay.Controls.Remove(this.tabPage11);

            /// カメラ情報取得オプション
            m_SendCameraCGI = false;
            /// 機能拡張ソフトオプション
            m_KmsApplication = true;
        }
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private void Init(int Num, bool Ping, bool nd400, int addrStart, int addrEnd, int addrStart_base, int addrEnd_base, int Time, string[] DefUserName, string[] DefPassword, bool ForceBrowseIE, bool DirectLaunch, bool LimitedNIC)
        {

            /// ボタン
            btnOK.Text = GetWord((int)eWordIDs.lblBtnOK);
            // Shared setup for the first four constructors. It first sets wording for the
            // detection, credentials, communication and general tabs, then control values from the
            // arguments. Both credential tabs are always filled; the calling constructor then
            // removes the one its mode does not show.
            btnCancel.Text = GetWord((int)eWordIDs.lblBtnCancel);

            /// タブ　オプション
            this.Text = GetWord((int)eWordIDs.lblBtnOption);
            /// タブ　機器検出
            tabPage2.Text = GetWord((int)eWordIDs.lblBtnDeviceDetect);

            /// グループ　検出時間
            grpDeviceDetect.Text = GetWord((int)eWordIDs.lblGrpDetectPeriod);

            /// ラベル　秒(5～30)
            labelSearchTime.Text = GetWord((int)eWordIDs.msgDetectPeriod);
            labelSecond.Text = GetWord((int)eWordIDs.lblDetectPeriod5to30);

            /// グループ　PING監視
            grpPingMonitoring.Text = GetWord((int)eWordIDs.lblGrpPingBeforeAccess);

            /// チェックボックス　PINGを使用して機器の生存確認を行います。
            chkPingSelect.Text = GetWord((int)eWordIDs.msgPingBeforeAccess);
            // Setting Checked raises chkPing_CheckedChanged only when the value changes from the
            // designer default of false. The block below applies the same enabled or gray state
            // directly, so a false Ping, which raises no event, still grays chkND400Detect.
            chkPingSelect.Checked = Ping;

            /// 白
            System.Drawing.Color WHITE = System.Drawing.Color.White;
            /// 灰
            System.Drawing.Color GRAY = System.Drawing.Color.SlateGray;
            if (chkPingSelect.Checked == true)
            {
                chkND400Detect.AutoCheck = true;
                chkND400Detect.TabStop = true;
                chkND400Detect.ForeColor = WHITE;
            }
            else
            {
                chkND400Detect.AutoCheck = false;
                chkND400Detect.TabStop = false;
                chkND400Detect.ForeColor = GRAY;
            }

            /// グループ　ND400の検出
            grpND400Detect.Text = GetWord((int)eWordIDs.lblMenuND400Detection);
            /// チェックボックス　PINGを使用してND400検出をおこなう
            chkND400Detect.Text = GetWord((int)eWordIDs.lblDetectND400ByPing);
            /// 検出範囲
            labelND400Detect.Text = GetWord((int)eWordIDs.lblND400DetectionRange);

            // Set after AutoCheck, which only governs user clicks, so a true nd400 is shown
            // checked even when Ping is false. chkPing_CheckedChanged clears it only if the user
            // later unchecks PING.
            chkND400Detect.Checked = nd400;

            /// タブ　認証設定
            tabPage5.Text = GetWord((int)eWordIDs.lblGrpCredentials);

            /// ラベル　機器との通信で使用する資格情報(認証情報)を設定する
            labelUserPassDef.Text = GetWord((int)eWordIDs.lblSetCredential);

            /// タブ　認証設定
            tabPage7.Text = GetWord((int)eWordIDs.lblGrpCredentials);

            /// ラベル　機器との通信で使用する資格情報(認証情報)を設定する
            labelUserPassDef2.Text = GetWord((int)eWordIDs.lblSetCredential);

            /// グループ　カメラ
            grpCamDef.Text = GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
            /// ラベル　ユーザ名
            labelCamUserDef.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelCamPassDef.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　カメラ
            grpCamDef2.Text = GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
            /// ラベル　ユーザ名
            labelCamUserDef2.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelCamPassDef2.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　レコーダー(HD/ND/NVシリーズ)
            grpRecDef.Text = GetWord((int)eWordIDs.lblGrpRecNVNDHD);
            /// ラベル　ユーザ名
            labelRecUserDef.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelRecPassDef.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　レコーダー(HD/ND/NVシリーズ)
            grpRecDef2.Text = GetWord((int)eWordIDs.lblGrpRecNVNDHD);
            /// ラベル　ユーザ名
            labelRecUserDef2.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelRecPassDef2.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　グループ　レコーダー(NXシリーズ)
            grpRecDef_2.Text = GetWord((int)eWordIDs.lblGrpRecNxDec);
            /// ラベル　ユーザ名
            labelRecUserDef_2.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelRecPassDef_2.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　グループ　レコーダー(NXシリーズ)
            grpRecDef2_2.Text = GetWord((int)eWordIDs.lblGrpRecNxDec);
            /// ラベル　ユーザ名
            labelRecUserDef2_2.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelRecPassDef2_2.Text = GetWord((int)eWordIDs.lblPassword);

            /// グループ　その他
            grpMiscDef.Text = GetWord((int)eWordIDs.lblGrpMisc);
            /// ラベル　ユーザ名
            labelMiscUserDef.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelMiscPassDef.Text = GetWord((int)eWordIDs.lblPassword);
            /// ラベル　【重要】
            labelAuthDescription.Text = GetWord((int)eWordIDs.msgSecurityNotice);

            /// グループ　その他
            grpMiscDef2.Text = GetWord((int)eWordIDs.lblGrpMisc);
            /// ラベル　ユーザ名
            labelMiscUserDef2.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelMiscPassDef2.Text = GetWord((int)eWordIDs.lblPassword);
            /// ラベル　【重要】
            labelAuthDescription2.Text = GetWord((int)eWordIDs.msgSecurityNotice);

            /// グループ　グループ　HCM
            grpHcmDef.Text = GetWord((int)eWordIDs.lblGrpCatHcm);
            /// ラベル　ユーザ名
            labelHcmUserDef.Text = GetWord((int)eWordIDs.lblUserName);
            /// ラベル　パスワード
            labelHcmPassDef.Text = GetWord((int)eWordIDs.lblPassword);

            // SVTTool hides the misc credentials group on tabPage5 and moves the notice up into
            // the space it occupied. The SVTTool path in btnOK_Click likewise leaves the misc
            // boxes unchecked.
            if (SharedInstance.SVTTool)
            {
                grpMiscDef.Visible = false;
                labelAuthDescription.Location = new System.Drawing.Point(6, 262);
            }

            /// タブ　通信
            tabPage1.Text = GetWord((int)eWordIDs.lblGrpCommunication);
            /// グループ　並列処理数
            grpOperationNum.Text = GetWord((int)eWordIDs.lblGrpOperationNum);
            /// ラベル　制御を行う機器の台数を入力してください。
            labelNum.Text = GetWord((int)eWordIDs.msgOperationNum);

            /// グループ NICの選択
            grpNIC.Text = GetWord((int)eWordIDs.lblGrpNICSelection);
            labelNIC.Text = GetWord((int)eWordIDs.lblSelectNICForNetwork);
            btnNIC.Text = GetWord((int)eWordIDs.lblBtnSet);
            chkNICSelect.Text = GetWord((int)eWordIDs.lblCheckDisplayNIC);
            // Shows the caller's LimitedNIC; btnNIC_Click and btnOK_Click read this box back.
            chkNICSelect.Checked = LimitedNIC;

            /// タブ　全般
            tabPage6.Text = GetWord((int)eWordIDs.lblGrpGeneral);

            /// グループ　言語選択
            grpLang.Text = GetWord((int)eWordIDs.lblGrpLanguage);
            /// ラジオボタン　日本語
            radioJPN.Text = GetWord((int)eWordIDs.lblComLangJA);
            /// ラジオボタン　英語
            radioENG.Text = GetWord((int)eWordIDs.lblComLangEN);
            /// ラジオボタン　中国語
            radioCHN.Text = GetWord((int)eWordIDs.lblComLangZH);
            /// ラベル　言語更新は次回以降の起動時に更新されます。
            label1.Text = GetWord((int)eWordIDs.msgChangeAnnotation);

            // Selects the radio button for the current language. Any other language value leaves
            // the designer default, radioJPN, checked.
            switch (SharedInstance.Language)
            {
                case WordingCtrl.LanguageType.eMelbetecLang_JA:
                    radioJPN.Checked = true;
                    break;
                case WordingCtrl.LanguageType.eMelbetecLang_EN:
                    radioENG.Checked = true;
                    break;
                case WordingCtrl.LanguageType.eMelbetecLang_ZH_HANS:
                    radioCHN.Checked = true;
                    break;
            }

            /// グループ　連携ブラウザの選択
            grpBrowser.Text = GetWord((int)eWordIDs.lblGrpBrowser);
            /// ラジオボタン　Windows設定による
            radioBrowseWin.Text = GetWord((int)eWordIDs.lblComBrowseWin);
            /// ラジオボタン　常に IEを使用する
            radioBrowseIE.Text = GetWord((int)eWordIDs.lblComBrowseIE);

            // false keeps radioBrowseWin and true selects radioBrowseIE; both sit in grpBrowser,
            // so checking one clears the other.
            if (ForceBrowseIE == false)
            {
                radioBrowseWin.Checked = true;
            }
            else
            {
                radioBrowseIE.Checked = true;
            }

            /// グループ　機器一括設定の直接起動設定
            grpDirectLaunch.Text = GetWord((int)eWordIDs.lblGrpDirectLaunch);
            /// チェックボックス　本ツールの起動時に、機能別ランチャー(選択画面)を表示せずに、「機器一括設定」を直接起動する
            chkDirectLaunch.Text = GetWord((int)eWordIDs.lblChkDirectLaunch);
            /// チェックボックスにセット
            chkDirectLaunch.Checked = DirectLaunch;


            /// 最大コネクション数をInstanceをみて変更する。
            m_configXml.GetXmlText2(XML_PATH_PROCNUM, ref m_ExecNum);
            // Maximum must be set before Value, because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside Minimum and Maximum. With the
            // designer maximum of 8, Num = 10 would fail if Value were set first. For example, Num
            // 4 with a config entry of 16 gives a range of 1 to 16 with 4 selected.
            nmNum.Maximum = (Decimal)Num;
            if (string.IsNullOrEmpty(m_ExecNum) == false)
            {
                // decimal.Parse throws FormatException for non-numeric text, and the exception
                // leaves the constructor. A config cap below Num makes the Value assignment that
                // follows throw ArgumentOutOfRangeException instead.
                nmNum.Maximum = decimal.Parse(m_ExecNum);
            }
            /// 引数の数値セットで挙動異常になるため変更
            nmNum.Value = (Decimal)Num;
            // Time must lie within 5 to 30, the designer range of nmSearchTime; a value outside it
            // throws ArgumentOutOfRangeException from the setter.
            nmSearchTime.Value = (Decimal)Time;

            /// Min欄のIPアドレスフィールド関連を制御する。
            txtStartIP1.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            // Each octet box gets the emHalfNumber input mode of CmnTextBox and a three-character
            // limit. btnOK_Click later joins the four texts with dots and passes them to
            // CheckParam.IpFormat.
            txtStartIP1.MaxLength = 3;
            txtStartIP2.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtStartIP2.MaxLength = 3;
            txtStartIP3.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtStartIP3.MaxLength = 3;
            txtStartIP4.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtStartIP4.MaxLength = 3;

            /// Max欄のIPアドレスフィールド関連を制御する。
            txtEndIP1.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtEndIP1.MaxLength = 3;
            txtEndIP2.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtEndIP2.MaxLength = 3;
            txtEndIP3.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtEndIP3.MaxLength = 3;
            txtEndIP4.SetInputMode(CmnTextBox.eInputMode.emHalfNumber);
            txtEndIP4.MaxLength = 3;

            /// タブページ「認証設定」欄の制御

            /// カメラの「ユーザー／パスワード」のフィールド文字数チェック
            txtCamUserDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtCamPassDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// レコーダーの「ユーザー／パスワード」のフィールド文字数チェック
            txtRecUserDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtRecPassDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// レコーダー(Nx)の「ユーザー／パスワード」のフィールド文字数チェック
            txtRecUserDef_2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtRecPassDef_2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// その他の機器の「ユーザー／パスワード」のフィールド文字数チェック
            txtMiscUserDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtMiscPassDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// カメラの「ユーザー／パスワード」のフィールド文字数チェック
            txtCamUserDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtCamPassDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// レコーダーの「ユーザー／パスワード」のフィールド文字数チェック
            txtRecUserDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtRecPassDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// レコーダー(Nx)の「ユーザー／パスワード」のフィールド文字数チェック
            txtRecUserDef2_2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtRecPassDef2_2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// その他の機器の「ユーザー／パスワード」のフィールド文字数チェック
            txtMiscUserDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtMiscPassDef2.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// HCMの「ユーザー／パスワード」のフィールド文字数チェック
            txtHcmUserDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtHcmPassDef.SetInputMode(CmnTextBox.eInputMode.emHalfCharacter, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            /// ユーザー／パスワードの文字数を仕様書に従い、制御する。
            txtCamUserDef.MaxLength = 32;
            // These 32-character limits replace the designer values of 14 for user names and 8 for
            // passwords, so a limit change has to be made here rather than in the designer.
            txtCamPassDef.MaxLength = 32;
            txtRecUserDef.MaxLength = 32;
            txtRecPassDef.MaxLength = 32;
            txtRecUserDef_2.MaxLength = 32;
            txtRecPassDef_2.MaxLength = 32;
            txtMiscUserDef.MaxLength = 32;
            txtMiscPassDef.MaxLength = 32;

            txtCamUserDef2.MaxLength = 32;
            txtCamPassDef2.MaxLength = 32;
            txtRecUserDef2.MaxLength = 32;
            txtRecPassDef2.MaxLength = 32;
            txtRecUserDef2_2.MaxLength = 32;
            txtRecPassDef2_2.MaxLength = 32;
            txtMiscUserDef2.MaxLength = 32;
            txtMiscPassDef2.MaxLength = 32;
            txtHcmUserDef.MaxLength = 32;
            txtHcmPassDef.MaxLength = 32;

            /// 設定済みのユーザー／パスワードのデータを表示する。
            txtCamUserDef.Text = DefUserName[0];
            // DefUserName and DefPassword need at least five entries: 0 camera, 1 HCM, 2 recorder,
            // 3 recorder _2, 4 misc. A shorter array throws IndexOutOfRangeException here.
            txtCamPassDef.Text = DefPassword[0];
            txtRecUserDef.Text = DefUserName[2];
            txtRecPassDef.Text = DefPassword[2];
            txtRecUserDef_2.Text = DefUserName[3];
            txtRecPassDef_2.Text = DefPassword[3];
            txtMiscUserDef.Text = DefUserName[4];
            txtMiscPassDef.Text = DefPassword[4];

            // tabPage7 copies the same slots, so both credential tabs start identical whichever
            // one the mode shows.
            txtCamUserDef2.Text = DefUserName[0];
            txtCamPassDef2.Text = DefPassword[0];
            txtRecUserDef2.Text = DefUserName[2];
            txtRecPassDef2.Text = DefPassword[2];
            txtRecUserDef2_2.Text = DefUserName[3];
            txtRecPassDef2_2.Text = DefPassword[3];
            txtMiscUserDef2.Text = DefUserName[4];
            txtMiscPassDef2.Text = DefPassword[4];
            // After this, every box's text is copied into an m_str snapshot field. btnOK_Click
            // compares the current texts with these snapshots to decide whether to warn about
            // invalid credentials.
            txtHcmUserDef.Text = DefUserName[1];
            txtHcmPassDef.Text = DefPassword[1];

            /// カメラユーザー
            m_strCameraUser = txtCamUserDef.Text;
            /// カメラパスワード
            m_strCameraPass = txtCamPassDef.Text;
            /// レコーダーユーザー
            m_strRecorderUser = txtRecUserDef.Text;
            /// レコーダーパスワード
            m_strRecorderPass = txtRecPassDef.Text;
            /// レコーダー(Nx)ユーザー
            m_strRecorderUser_2 = txtRecUserDef_2.Text;
            /// レコーダー(Nx)パスワード
            m_strRecorderPass_2 = txtRecPassDef_2.Text;
            /// その他の機器ユーザー
            m_strMiscUser = txtMiscUserDef.Text;
            /// その他パスワード
            m_strMiscPass = txtMiscPassDef.Text;
            /// カメラユーザー2
            m_strCameraUser2 = txtCamUserDef2.Text;
            /// カメラパスワード2
            m_strCameraPass2 = txtCamPassDef2.Text;
            /// レコーダーユーザー2
            m_strRecorderUser2 = txtRecUserDef2.Text;
            /// レコーダーパスワード2
            m_strRecorderPass2 = txtRecPassDef2.Text;
            /// レコーダー(Nx)ユーザー2
            m_strRecorderUser2_2 = txtRecUserDef2_2.Text;
            /// レコーダー(Nx)パスワード2
            m_strRecorderPass2_2 = txtRecPassDef2_2.Text;
            /// その他の機器ユーザー2
            m_strMiscUser2 = txtMiscUserDef2.Text;
            /// その他パスワード2
            m_strMiscPass2 = txtMiscPassDef2.Text;
            /// HCMユーザー
            m_strHcmUser = txtHcmUserDef.Text;
            /// HCMパスワード
            m_strHcmPass = txtHcmPassDef.Text;

            /// ND400検出範囲の既定値
            m_nND400DetectAddrStart_Base = addrStart_base;
            // btnOK_Click compares these bounds with the values it builds, which have the first
            // octet in the top byte on a little-endian host, so callers pass the bounds in that
            // form.
            m_nND400DetectAddrEnd_Base = addrEnd_base;

            // The incoming address goes through IPAddress.NetworkToHostOrder, which reverses the
            // byte order on a little-endian host, and then through ConvertIp.ToString. The dotted
            // result fills the Min boxes only when it splits into exactly four parts; otherwise
            // the boxes stay empty and count as 0 at OK.
            string startIP = ConvertIp.ToString(IPAddress.NetworkToHostOrder((Int32)addrStart));
            string[] startIPItemArray = startIP.Split('.');
            if (startIPItemArray.Length == 4)
            {
                txtStartIP1.Text = startIPItemArray[0];
                txtStartIP2.Text = startIPItemArray[1];
                txtStartIP3.Text = startIPItemArray[2];
                txtStartIP4.Text = startIPItemArray[3];
            }
            // Same conversion and four-part rule for the Max boxes.
            string endIP = ConvertIp.ToString(IPAddress.NetworkToHostOrder((Int32)addrEnd));
            string[] endIPItemArray = endIP.Split('.');
            if (endIPItemArray.Length == 4)
            {
                txtEndIP1.Text = endIPItemArray[0];
                txtEndIP2.Text = endIPItemArray[1];
                txtEndIP3.Text = endIPItemArray[2];
                txtEndIP4.Text = endIPItemArray[3];
            }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private void Init2(bool Initial)
        {
            /// タブ　ファームウェアの更新
            tabPage3.Text = GetWord((int)eWordIDs.lblMenuFirmwareVerup);
            /// グループ　機器設定データの初期化について
            grpVerUpCam.Text = GetWord((int)eWordIDs.lblAboutInitSettings);
            /// ラベル　「機器の一括設定」の「その他:メンテナンス」メニューをご利用ください。
            labelInitial.Text = GetWord((int)eWordIDs.msgInfoInitSettings);

            /// ラベル　最新のバージョンアップ用ソフトウェアはHPに掲載されています←ここをクリックするとダウンロードできます。(Web未接続の場合は表示できません。)
            labelLink.Text = GetWord((int)eWordIDs.msgHowToGetLatestFirmware);
            // Sets the firmware tab texts and the support link. The fourth constructor calls this
            // last, even though it has removed tabPage3.
            linkLaSite.Text = GetWord((int)eWordIDs.msgLinkWebToGetLatest);
            // Replaces the field's initial value with the wording-table URL, so the wording table
            // decides the link target.
            VERSION_URL = GetWord((int)eWordIDs.defMelbetecSupportURL);
            // Adds a link whose clickable span runs from character 0 for the URL's length within
            // the label text, with the URL stored as LinkData. linkLaSite_LinkClicked passes that
            // LinkData to Process.Start.
            linkLaSite.Links.Add(0, VERSION_URL.Length, VERSION_URL);
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private void Init3(bool[] UpCam)
        {

            /// タブ　設定のアップロード
            tabPage4.Text = GetWord((int)eWordIDs.lblGrpUploadSettings);

            /// グループ　カメラ
            grpUploadCam.Text = GetWord((int)eWordIDs.lblCatCamEncMicSDRec);
            /// チェックボックス　カメラタイトルを上書きする
            chkCamUpCamtitle.Text = GetWord((int)eWordIDs.Camtitle);
            /// チェックボックス　H.264/MPEG-4-マルチキャストアドレスを上書きする
            chkCamUpH264mladd.Text = GetWord((int)eWordIDs.H264mladd);

            /// 以下にてチェック状態を制御する。
            chkCamUpCamtitle.Checked = UpCam[0];
            // UpCam needs at least three entries, in the order btnOK_Click writes back into
            // m_ChkBoxUpCam: 0 title, 1 H.264 multicast, 2 recorder network.
            chkCamUpH264mladd.Checked = UpCam[1];

            /// グループ　レコーダー
            grpUploadRec.Text = GetWord((int)eWordIDs.lblGrpRecAll);
            /// チェックボックス　ネットワークの設定を上書きする
            chkRecUpNetwork.Text = GetWord((int)eWordIDs.RecNetwork);
            /// 以下にてチェック状態を制御する。
            chkRecUpNetwork.Checked = UpCam[2];
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private void Init4(int JpegSize, string SavePath, string SavePath2, string SendCGIPath, int HttpMethods, int CGIListResponseSave, string CGIListResponsePath, Dictionary<string, ElementInfo> TreeViewString, int repStrLimit)
        {
            /// タブ　保存場所
            tabPage8.Text = GetWord((int)eWordIDs.lblSaveIn);
            /// ラベル　変更レポートの保存場所を選択してください。
            labelInfo3.Text = GetWord((int)eWordIDs.msgChangeReportFolder);
            /// Browseボタン
            btnBrowseFolder.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);

            /// ラベル　カメラから取得した設定情報を保存する場所を選択してください。
            labelInfo4.Text = GetWord((int)eWordIDs.msgDeviceConfigFolder);
            /// Browseボタン
            btnBrowseFolder2.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);

            /// フォルダパス
            lblSavePath.Text = SavePath;
            /// フォルダパス
            lblSavePath2.Text = SavePath2;

            /// タブ　表示
            tabPage9.Text = GetWord((int)eWordIDs.lblMenuDisp);
            /// ラベル　機器一覧に表示する項目を選択します。
            labelInfo1.Text = GetWord((int)eWordIDs.msgItemDeviceList);

            /// 機器一覧に表示する項目のチェック状態を構築する。
            m_TreeViewString = TreeViewString;

            /// 機器一覧に表示する項目のツリー構造を構築する。
            treeView1.CheckBoxes = true;

            // Clears any existing nodes, then rebuilds the tree from ItemFile. m_TreeViewString
            // must already be set, because MakeTree looks every element up in it.
            treeView1.Nodes.Clear();
            // When there is no SettingItem element, CheckTree receives null and returns, leaving
            // the tree empty.
            XmlNode currNode = ItemFile.SelectSingleNode(NodeNameTop2);

            /// ノードをチェックして、新規にツリーを作り直す。
            CheckTree(currNode);

            /// ツリーのすべてのノードを展開する。
            treeView1.ExpandAll();

            /// タブ　CGIリスト
            tabPage10.Text = GetWord((int)eWordIDs.lblCgiList);

            /// ラベル　CGI送信リストを選択してください。
            labelSendCGI.Text = GetWord((int)eWordIDs.msgSelectCGIlist);
            /// Browseボタン
            btnSendCGIFolder.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);

            /// ラベル　CGIリクエストに使用するメソッド
            labelHttpMethods.Text = GetWord((int)eWordIDs.HttpMethods);
            /// コンボボックス Get
            this.cmbHttpMethods.Add(0, GetWord((int)eWordIDs.Get));
            /// コンボボックス　Post
            this.cmbHttpMethods.Add(1, GetWord((int)eWordIDs.Post));

            /// ラベル　CGIレスポンスデータを保存しますか？
            labelCGIListResponseSave.Text = GetWord((int)eWordIDs.CGIListResponseSave);
            /// コンボボックス　保存する
            this.cmbCGIListResponseSave.Add(1, GetWord((int)eWordIDs.Save));
            /// コンボボックス　保存しない
            this.cmbCGIListResponseSave.Add(0, GetWord((int)eWordIDs.NotSave));
            

            /// ラベル　CGIレスポンスデータを保存する先のフォルダを指定してください。
            labelCGIListResponse.Text = GetWord((int)eWordIDs.CGIListResponsePath);
            /// Browseボタン
            btnCGIListResponseFolder.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);

            /// フォルダパス
            labelSendCGIPath.Text = SendCGIPath;
            /// 内部コードをセットする。
            this.cmbHttpMethods.SetInternalVal(HttpMethods);
            /// 内部コードをセットする。
            this.cmbCGIListResponseSave.SetInternalVal(CGIListResponseSave);

            /// フォルダパス
            labelCGIListResponsePath.Text = CGIListResponsePath;

            /// タブ　サイズ設定
            tabPage11.Text = GetWord((int)eWordIDs.SizeSetting);
            /// グループ　画像サイズ
            grpJpegSize.Text = GetWord((int)eWordIDs.ImageSize);
            /// ラベル　JPEG静止画取得サイズ
            labelJpegSize.Text = GetWord((int)eWordIDs.LabelJpegSize);

            /// コンボボックス 320×240
            this.cmbJpegSize.Add(320, GetWord((int)eWordIDs.Resolution320_240_180));
            /// コンボボックス　640×480
            this.cmbJpegSize.Add(640, GetWord((int)eWordIDs.Resolution640_480_360));
            /// コンボボックス　1280×960
            this.cmbJpegSize.Add(1280, GetWord((int)eWordIDs.Resolution1280_960_720));

            /// 内部コードをセットする。
            this.cmbJpegSize.SetInternalVal(JpegSize);

            // The combo boxes above are filled with Add before SetInternalVal, because
            // SetInternalVal selects among items already registered.
            grpRepStrLimit.Text = GetWord((int)eWordIDs.grpRepStrLimit);
            lblRepStrLimit.Text = GetWord((int)eWordIDs.lblRepStrLimit);
            lblString.Text = GetWord((int)eWordIDs.lblString);

            // repStrLimit must be between 20 and 40, the designer range; a value outside it throws
            // ArgumentOutOfRangeException.
            nmRepStrLimit.Value = repStrLimit;
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        private void Init5(int Num,  bool LimitedNIC)
        {
            /// ボタン
            btnOK.Text = GetWord((int)eWordIDs.lblBtnOK);
            // KMS setup: only the wording for the communication and KMS tabs, plus nmNum. Every
            // other control keeps its designer value. The NIC check box is set here because Init
            // is not called in this mode.
            btnCancel.Text = GetWord((int)eWordIDs.lblBtnCancel);

            /// NIC設定
            chkNICSelect.Text = GetWord((int)eWordIDs.lblCheckDisplayNIC);
            chkNICSelect.Checked = LimitedNIC;

            /// 画面名
            this.Text = GetWord((int)eWordIDs.lblBtnOption);

            /// タブ　通信
            tabPage1.Text = GetWord((int)eWordIDs.lblGrpCommunication);
            /// グループ　並列処理数
            grpOperationNum.Text = GetWord((int)eWordIDs.lblGrpOperationNum);
            /// ラベル　制御を行う機器の台数を入力してください。
            labelNum.Text = GetWord((int)eWordIDs.msgOperationNumKms);

            /// グループ NICの選択
            grpNIC.Text = GetWord((int)eWordIDs.lblGrpNICSelection);
            labelNIC.Text = GetWord((int)eWordIDs.lblSelectNICForNetwork);
            btnNIC.Text = GetWord((int)eWordIDs.lblBtnSet);


            /// KMSフィールド
            /// タブ　機能拡張ソフトウェア
            tabPage12.Text = GetWord((int)eWordIDs.lblKmsFirm);
            /// グループ　保存場所の指定
            groupBoxKMSFolderPath.Text = GetWord((int)eWordIDs.lblKmsFirmPath);
            /// ラベル　参照ボタン
            buttonKMSFolderPath.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);
            /// ラベル　※機能拡張ソフトウェアの保存場所を設定してください
            labelKMSComments.Text = GetWord((int)eWordIDs.lblKmsComments);

            /// 最大コネクション数をInstanceをみて変更する。
            m_configXml.GetXmlText2(XML_PATH_PROCNUM, ref m_ExecNum);
            // Same order as in Init, Maximum first and then Value, so a Num above the designer
            // maximum of 8 is accepted when no config cap is stored.
            nmNum.Maximum = (Decimal)Num;
            if (string.IsNullOrEmpty(m_ExecNum) == false)
            {
                nmNum.Maximum = decimal.Parse(m_ExecNum);
            }
            /// 引数の数値セットで挙動異常になるため変更
            nmNum.Value = (Decimal)Num;
        }

        /// <summary>
        /// ノードとその子ノードをチェックして、ツリーを構築します
        /// </summary>
        /// <param name="xmlNode">チェック対象のノードです。</param>
        private void CheckTree(XmlNode xmlNode)
        {
            // Builds one root node per recognised category child of SettingItem, in document
            // order. A child whose name matches none of the fourteen constants gets no node.
            TreeNode treeElm;
            String sNodeName;

            if (xmlNode == null)
            {
                return;
            }

            // ChildNodes includes text and comment nodes as well as elements, hence the element
            // filter.
            foreach (XmlNode node in xmlNode.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                // The assignment inside the condition captures the name once, and later branches
                // compare sNodeName. CompareTo is case-sensitive, so camera does not match CAMERA.
                if ((sNodeName = node.Name).CompareTo(NodeNameCamera) == 0)
                {
                    // The branches differ only in wording ID and tag. MakeTree adds the children
                    // before the root's Tag is set and before the root joins treeView1. The Tag
                    // string is what treeView1_AfterCheck and btnOK_Click read back.
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpMachineInfo);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameCamera;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameBase) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpBaseInfo);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameBase;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameJPEG_H264) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpJpegH264Info);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameJPEG_H264;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameJPEG) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpJpegInfo);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameJPEG;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameH264_1) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpH264Info_1);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameH264_1;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameH264_2) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpH264Info_2);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameH264_2;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameH264_3) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpH264Info_3);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameH264_3;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameH264_4) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpH264Info_4);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameH264_4;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameImageAdjust) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpImageAdjust);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameImageAdjust;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameALARM) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpAlarm);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameALARM;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameNOTICE) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpNotice);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameNOTICE;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameSECURITY) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpSecurity);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameSECURITY;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameNETWORK) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpNetwork);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameNETWORK;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameNTP) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpNtp);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameNTP;
                    treeView1.Nodes.Add(treeElm);
                }
                else if (sNodeName.CompareTo(NodeNameMAINTENANCE) == 0)
                {
                    treeElm = new TreeNode();
                    treeElm.Text = GetWord((int)eWordIDs.GrpMaintenance);
                    MakeTree(node, ref treeElm);
                    treeElm.Tag = NodeNameMAINTENANCE;
                    treeView1.Nodes.Add(treeElm);
                }
            }
        }

        /// <summary>
        /// ノードをチェックして、ツリーを構築します
        /// </summary>
        /// <param name="xmlNode">ノードです。</param>
        /// <param name="trvParent">親ツリーです。</param>
        private void MakeTree(XmlNode xmlNode, ref TreeNode trvParent)
        {
            // Adds one child per element that has a key in m_TreeViewString. Elements without a
            // key are left out, so the dictionary decides which settings the user can toggle.
            TreeNode treeElm;
            ElementInfo elmInfo;

            // Enumerating an XmlNode walks its child nodes, the same set CheckTree reads through
            // ChildNodes.
            foreach (XmlNode node in xmlNode)
            {
                if (node.NodeType != XmlNodeType.Element)
                {
                    continue;
                }
                if (String.IsNullOrEmpty(node.Name))
                {
                    continue;
                }

                treeElm = new TreeNode();
                // The node created just above is discarded when the element name has no dictionary
                // entry.
                if (true == (m_TreeViewString.ContainsKey(node.Name)))
                {
                    elmInfo = m_TreeViewString[node.Name];
                }
                else
                {
                    continue;
                }
                // Text comes from ElementString and Tag holds PropertyValue. btnOK_Click casts
                // this Tag to int to find the element name again.
                treeElm.Text = elmInfo.ElementString;
                treeElm.Tag = elmInfo.PropertyValue;
                trvParent.Nodes.Add(treeElm);

                /// ノードがOnならばチェックボタンを、そうでなければno checkまま
                if (node.InnerText.CompareTo(XmlNodeValueOn) == 0)
                {
                    // Only inner text exactly equal to on checks the box; empty, off or any other
                    // text leaves it unchecked. CheckTree never checks root nodes, so each
                    // category starts unchecked.
                    treeElm.Checked = true;
                }
                else
                {
                    treeElm.Checked = false;
                }
            }
        }

        /// <summary>
        /// チェックボタンの状態が変わったら、子ノードのチェックボタンを変更します
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">TreeViewイベント</param>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only a root node with children cascades. When the loop below sets a child's Checked,
            // this handler runs again for that child but returns at once because its Parent is not
            // null, so the cascade does not recurse.
            if ((e.Node.Parent == null) && (e.Node.Nodes.Count != 0))
            {
                string strTag;

                foreach (TreeNode rootNode in treeView1.Nodes)
                {
                    // Root tags are the category names set in CheckTree, so the match finds the
                    // clicked root, and the break stops after it.
                    strTag = (string)rootNode.Tag;
                    if (strTag.CompareTo((string)e.Node.Tag) != 0)
                    {
                        continue;
                    }
                    /// 選択されたメインタグとメインタグ名が合致したら、
                    /// サブタグの全てのチェックボタンを親ノードのチェックボタン状態へ変更する
                    foreach (TreeNode node in rootNode.Nodes)
                    {
                        // Children follow the root both ways: checking the root checks every
                        // child, and unchecking it clears every child.
                        node.Checked = rootNode.Checked;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// OKボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            /// 入力ボックスの制御
            int iRetVal;

            /// Min欄のIPアドレスのフォーマットチェック
            iRetVal = CheckParam.IpFormat(txtStartIP1.Text + "." + txtStartIP2.Text + "." + txtStartIP3.Text + "." + txtStartIP4.Text);
            // The IpFormat result is read as bits. A result of 5 gives 5 & 5 = 5, so the first
            // test is false and the address passes. A result of 4 gives 4 & 5 = 4 and 4 & 6 = 4,
            // both unequal to 5, so the error is shown and focus moves to the first Min box.
            if ((IP_FORMAT_NOERROR != (iRetVal & IP_FORMAT_NOERROR))
                && (IP_FORMAT_NOERROR != (iRetVal & IP_FORMAT_ALLCLEAR)))
            {
                txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// Max欄のIPアドレスのフォーマットチェック
            iRetVal = CheckParam.IpFormat(txtEndIP1.Text + "." + txtEndIP2.Text + "." + txtEndIP3.Text + "." + txtEndIP4.Text);
            // Same check for the Max boxes; on failure, focus moves to the first Max box.
            if ((IP_FORMAT_NOERROR != (iRetVal & IP_FORMAT_NOERROR))
                && (IP_FORMAT_NOERROR != (iRetVal & IP_FORMAT_ALLCLEAR)))
            {
                txtEndIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// Min欄へ入力したIPアドレスを数値に変換する。
            Int32 iStartIpAddress = ConvertIPAddress(txtStartIP1.Text, txtStartIP2.Text, txtStartIP3.Text, txtStartIP4.Text);
            // ConvertIPAddress puts its first argument in the low byte, so 192, 168, 0, 10 give
            // 10<<24 | 0<<16 | 168<<8 | 192, which is 0x0A00A8C0. NetworkToHostOrder reverses the
            // bytes on a little-endian host, giving 0xC0A8000A with the first octet highest, the
            // form the comparisons below use.
            iStartIpAddress = IPAddress.NetworkToHostOrder(iStartIpAddress);

            /// Max欄へ入力したIPアドレスを数値に変換する。
            Int32 iEndIpAddress = ConvertIPAddress(txtEndIP1.Text, txtEndIP2.Text, txtEndIP3.Text, txtEndIP4.Text);
            // The checks that follow require Start <= End and both addresses within the _Base
            // bounds. When ND400 detection is checked, Start and End must not both be 0. Each
            // failure shows the same input error and keeps the dialog open.
            iEndIpAddress = IPAddress.NetworkToHostOrder(iEndIpAddress);

            /// ND400の範囲チェック
            if (iStartIpAddress > iEndIpAddress)
            {
                /// 入力値に誤りがあります。
                txtStartIP1.Focus();
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// ND400の範囲は既定値の範囲内チェック
            if (iStartIpAddress < m_nND400DetectAddrStart_Base
                || iStartIpAddress > m_nND400DetectAddrEnd_Base)
            {
                /// 入力値に誤りがあります。
                txtStartIP1.Focus();
                // A start address below the lower bound or above the upper bound fails here, with
                // focus on the first Min box.
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// ND400の範囲は既定値の範囲内チェック
            if (iEndIpAddress < m_nND400DetectAddrStart_Base
                || iEndIpAddress > m_nND400DetectAddrEnd_Base)
            {
                /// 入力値に誤りがあります。
                txtEndIP1.Focus();
                // The end address gets the same bound check, with focus on the first Max box.
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// iStartIpAddressとiEndIpAddressの合計値のチェック
            if (iStartIpAddress == 0 && iEndIpAddress == 0 && chkND400Detect.Checked == true)
            {
                /// 入力値に誤りがあります。
                txtStartIP1.Focus();
                // Empty boxes convert to 0, so a fully empty range is rejected only while
                // chkND400Detect is checked.
                ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                return;

            }

            /// NIC設定値を一時保持
            m_LimitedNIC = chkNICSelect.Checked;

            // Any exception in this block, such as a FormatException from a conversion or an XML
            // error, lands in the catch below, which keeps the dialog open unless the form is
            // closing.
            try
            {
                // Tree states are written here, before the search-time and credential checks, so a
                // later failure returns with ItemFile and the option XML already updated.
                if (m_SendCameraCGI == true)
                {
                    /// 一致検索用
                    string elenentName;

                    /// ノードを取得(「BASEノード」等）
                    foreach (TreeNode rootNode in treeView1.Nodes)
                    {
                        /// 要素のノードを取得(「タイトル」等）
                        foreach (TreeNode node in rootNode.Nodes)
                        {
                            /// チェックボックスの状態←要素名
                            elenentName = string.Empty;
                            // Reverse lookup from the node's Tag (its PropertyValue) to the
                            // dictionary key. The loop does not break, so if two entries share a
                            // PropertyValue the last one enumerated wins; with no match,
                            // elenentName stays empty.
                            foreach (KeyValuePair<string, ElementInfo> element in TreeViewString)
                            {
                                if (element.Value.PropertyValue == (int)node.Tag)
                                {
                                    /// チェックボックスの状態←要素名
                                    elenentName = element.Key;
                                }
                            }

                            /// tagの値+ConnectItem+要素名が、Xmlファイルパスに相当
                            /// その配列構造体に引き渡していく。
                            /// SettingItem/CAMERA/AUTO_TAKE_PICTURE

                            string xmlString = string.Empty;

                            // Root Tag plus element name form the option XML path, so each root
                            // Tag must be one of the category constants set in CheckTree.
                            xmlString = SettingItem + rootNode.Tag + ConnectItem + elenentName;

                            // Each leaf writes off or on to both the static ItemFile, through
                            // ChangeItemValue, and m_optionXml, so the two stores receive the same
                            // value for the same element.
                            if (node.Checked == false)
                            {
                                /// 配列構造体へのノード情報を更新する。
                                ChangeItemValue(elenentName, XmlNodeValueOff);
                                /// 最後に、オプション設定用XMLファイルへ、書き込みを行う。
                                m_optionXml.SetXmlText(xmlString , XmlNodeValueOff);
                            }
                            else
                            {
                                /// 配列構造体へのノード情報を更新する。
                                ChangeItemValue(elenentName, XmlNodeValueOn);
                                /// 最後に、オプション設定用XMLファイルへ、書き込みを行う。
                                m_optionXml.SetXmlText(xmlString, XmlNodeValueOn);
                            }
                        }
                    }
                }

                /// 入力文字列が空白ならば、エラー
                if (string.IsNullOrEmpty(nmSearchTime.Text) == true)
                {
                    // An empty text box is refused before conversion, with focus on nmSearchTime.
                    nmSearchTime.Focus();
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                    return;
                }

                // The displayed text is checked rather than Value. Convert.ToInt32 throws
                // FormatException on non-numeric text, which the catch turns into the generic
                // input error.
                int iSearchTime = Convert.ToInt32(nmSearchTime.Text);
                if ((MinimumSearchTime > iSearchTime) || (MaximumSearchTime < iSearchTime))
                {
                    nmSearchTime.Focus();
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                    return;
                }

                /// アップロードするカメラパラメータの設定項目の状態をパラメータへ引き渡す。
                m_ChkBoxUpCam[0] = chkCamUpCamtitle.Checked;
                m_ChkBoxUpCam[1] = chkCamUpH264mladd.Checked;
                // The three upload states are copied in every mode, so where Init3 was not called
                // ChkBoxCamUp carries the designer defaults: true, true, false.
                m_ChkBoxUpCam[2] = chkRecUpNetwork.Checked;

                /// 機能拡張ソフトオプションでもカメラ情報取得オプションでもない場合
                if ((m_KmsApplication == false) &&
                    (m_SendCameraCGI == false))
                {
                    /// タブ表示制限：「2019年度型機種」
                    if (SharedInstance.SVTTool)
                    {
                        /// エラーチェック
                        bool bCheckCamUser = true;
                        bool bCheckCamPass = true;
                        bool bCamErrorFlag = true;

                        // This path is for the general modes only, neither KMS nor camera
                        // information. Both the user and password boxes go through
                        // CheckDeviceAccessUserName, and a group's flag turns false if either
                        // fails. Under SVTTool only the camera, recorder and recorder _2 groups
                        // are checked, matching the hidden misc group.
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamUserDef.Text))
                        {
                            bCheckCamUser = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamPassDef.Text))
                        {
                            bCheckCamPass = false;
                        }
                        if (bCheckCamUser == false ||
                            bCheckCamPass == false)
                        {
                            bCamErrorFlag = false;
                        }

                        /// エラーチェック
                        bool bCheckRecUser = true;
                        bool bCheckRecPass = true;
                        bool bRecErrorFlag = true;
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef.Text))
                        {
                            bCheckRecUser = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef.Text))
                        {
                            bCheckRecPass = false;
                        }
                        if (bCheckRecUser == false ||
                            bCheckRecPass == false)
                        {
                            bRecErrorFlag = false;
                        }

                        /// エラーチェック
                        bool bCheckRecUser_2 = true;
                        bool bCheckRecPass_2 = true;
                        bool bRecErrorFlag_2 = true;
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef_2.Text))
                        {
                            bCheckRecUser_2 = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef_2.Text))
                        {
                            bCheckRecPass_2 = false;
                        }
                        if (bCheckRecUser_2 == false ||
                            bCheckRecPass_2 == false)
                        {
                            bRecErrorFlag_2 = false;
                        }

                        // When every checked group is invalid, OK is refused outright, with no
                        // option to continue.
                        if (bCamErrorFlag == false &&
                            bRecErrorFlag == false &&
                            bRecErrorFlag_2 == false)
                        {
                            txtCamUserDef.Focus();
                            ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                            return;
                        }

                        // Warnings are offered only if the credentials tab is selected (index 1 in
                        // these constructors) or a box differs from its snapshot taken in Init.
                        // Otherwise, invalid but unchanged credentials are accepted without a
                        // prompt.
                        if (tabDisplay.SelectedIndex == 1 ||
                            m_strCameraUser != txtCamUserDef.Text ||
                            m_strCameraPass != txtCamPassDef.Text ||
                            m_strRecorderUser != txtRecUserDef.Text ||
                            m_strRecorderPass != txtRecPassDef.Text ||
                            m_strRecorderUser_2 != txtRecUserDef_2.Text ||
                            m_strRecorderPass_2 != txtRecPassDef_2.Text)
                        {
                            /// エラーチェック：カメラ
                            /// それぞれのエラーチェック
                            if (bCamErrorFlag == false)
                            {
                                // Only the first invalid group, in the order camera, recorder _2,
                                // recorder, gets a warning, and within it the user box comes
                                // before the password box. Any other invalid groups are not
                                // mentioned.
                                if (bCheckCamUser == false)
                                {
                                    txtCamUserDef.Focus();
                                    // ShowErrMsgWithCancel lets the user continue. Cancel returns
                                    // and keeps the dialog open; any other answer falls through,
                                    // and the settings are saved.
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckCamPass == false)
                                {
                                    txtCamPassDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            /// エラーチェック：レコーダー(Nx)
                            /// それぞれのエラーチェック
                            else if (bRecErrorFlag_2 == false)
                            {
                                // Recorder _2 is warned about before the plain recorder group,
                                // although their flags were computed in the opposite order.
                                if (bCheckRecUser_2 == false)
                                {
                                    txtRecUserDef_2.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckRecPass_2 == false)
                                {
                                    txtRecPassDef_2.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            /// エラーチェック：レコーダー
                            /// それぞれのエラーチェック
                            else if (bRecErrorFlag == false)
                            {
                                if (bCheckRecUser == false)
                                {
                                    txtRecUserDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckRecPass == false)
                                {
                                    txtRecPassDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    else
                    {
                        /// エラーチェック
                        bool bCheckCamUser = true;
                        bool bCheckCamPass = true;
                        bool bCamErrorFlag = true;

                        // Outside SVTTool the general mode adds the misc group, so the outright
                        // refusal needs all four groups to fail.
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamUserDef.Text))
                        {
                            bCheckCamUser = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamPassDef.Text))
                        {
                            bCheckCamPass = false;
                        }
                        if (bCheckCamUser == false ||
                            bCheckCamPass == false)
                        {
                            bCamErrorFlag = false;
                        }

                        /// エラーチェック
                        bool bCheckRecUser_2 = true;
                        bool bCheckRecPass_2 = true;
                        bool bRecErrorFlag_2 = true;
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef_2.Text))
                        {
                            bCheckRecUser_2 = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef_2.Text))
                        {
                            bCheckRecPass_2 = false;
                        }
                        if (bCheckRecUser_2 == false ||
                            bCheckRecPass_2 == false)
                        {
                            bRecErrorFlag_2 = false;
                        }

                        /// エラーチェック
                        bool bCheckRecUser = true;
                        bool bCheckRecPass = true;
                        bool bRecErrorFlag = true;
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef.Text))
                        {
                            bCheckRecUser = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef.Text))
                        {
                            bCheckRecPass = false;
                        }
                        if (bCheckRecUser == false ||
                            bCheckRecPass == false)
                        {
                            bRecErrorFlag = false;
                        }

                        /// エラーチェック
                        bool bCheckMisUser = true;
                        bool bCheckMisPass = true;
                        bool bMisErrorFlag = true;
                        // The misc boxes get the same user-and-password test as the other groups.
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtMiscUserDef.Text))
                        {
                            bCheckMisUser = false;
                        }
                        if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtMiscPassDef.Text))
                        {
                            bCheckMisPass = false;
                        }
                        if (bCheckMisUser == false ||
                            bCheckMisPass == false)
                        {
                            bMisErrorFlag = false;
                        }

                        if (bCamErrorFlag == false &&
                            bRecErrorFlag_2 == false &&
                            bRecErrorFlag == false &&
                            bMisErrorFlag == false)
                        {
                            txtCamUserDef.Focus();
                            ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                            return;
                        }

                        // The snapshot comparison here also covers the misc boxes. Warnings go to
                        // the first invalid group in the order camera, recorder _2, recorder,
                        // misc.
                        if (tabDisplay.SelectedIndex == 1 ||
                            m_strCameraUser != txtCamUserDef.Text ||
                            m_strCameraPass != txtCamPassDef.Text ||
                            m_strRecorderUser_2 != txtRecUserDef_2.Text ||
                            m_strRecorderPass_2 != txtRecPassDef_2.Text ||
                            m_strRecorderUser != txtRecUserDef.Text ||
                            m_strRecorderPass != txtRecPassDef.Text ||
                            m_strMiscUser != txtMiscUserDef.Text ||
                            m_strMiscPass != txtMiscPassDef.Text)
                        {
                            /// エラーチェック：カメラ
                            /// それぞれのエラーチェック
                            if (bCamErrorFlag == false)
                            {
                                if (bCheckCamUser == false)
                                {
                                    txtCamUserDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckCamPass == false)
                                {
                                    txtCamPassDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            /// エラーチェック：レコーダー(Nx)
                            /// それぞれのエラーチェック
                            else if (bRecErrorFlag_2 == false)
                            {
                                if (bCheckRecUser_2 == false)
                                {
                                    txtRecUserDef_2.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckRecPass_2 == false)
                                {
                                    txtRecPassDef_2.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }

                            /// エラーチェック：レコーダー
                            /// それぞれのエラーチェック
                            else if (bRecErrorFlag == false)
                            {
                                if (bCheckRecUser == false)
                                {
                                    txtRecUserDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckRecPass == false)
                                {
                                    txtRecPassDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }
                            /// エラーチェック：その他の機器
                            /// それぞれのエラーチェック
                            else if (bMisErrorFlag == false)
                            {
                                // Misc is warned about only when camera, recorder _2 and recorder
                                // are all valid.
                                if (bCheckMisUser == false)
                                {
                                    txtMiscUserDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                                else if (bCheckMisPass == false)
                                {
                                    txtMiscPassDef.Focus();
                                    DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                    if (diaRetOk == DialogResult.Cancel)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                /// カメラ情報取得オプションの場合
                else if (m_KmsApplication == false)
                {
                    /// エラーチェック
                    bool bCheckCamUser = true;
                    bool bCheckCamPass = true;
                    bool bCamErrorFlag = true;

                    // Reached in camera-information mode, where m_SendCameraCGI is true and
                    // m_KmsApplication is false. This mode checks the tabPage7 boxes, the
                    // 2-suffixed ones plus HCM, as five groups.
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamUserDef2.Text))
                    {
                        bCheckCamUser = false;
                    }
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtCamPassDef2.Text))
                    {
                        bCheckCamPass = false;
                    }
                    if (bCheckCamUser == false ||
                        bCheckCamPass == false)
                    {
                        bCamErrorFlag = false;
                    }

                    /// エラーチェック
                    bool bCheckRecUser = true;
                    bool bCheckRecPass = true;
                    bool bRecErrorFlag = true;
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef2.Text))
                    {
                        bCheckRecUser = false;
                    }
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef2.Text))
                    {
                        bCheckRecPass = false;
                    }
                    if (bCheckRecUser == false ||
                        bCheckRecPass == false)
                    {
                        bRecErrorFlag = false;
                    }

                    /// エラーチェック
                    bool bCheckRecUser_2 = true;
                    bool bCheckRecPass_2 = true;
                    bool bRecErrorFlag_2 = true;
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecUserDef2_2.Text))
                    {
                        bCheckRecUser_2 = false;
                    }
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtRecPassDef2_2.Text))
                    {
                        bCheckRecPass_2 = false;
                    }
                    if (bCheckRecUser_2 == false ||
                        bCheckRecPass_2 == false)
                    {
                        bRecErrorFlag_2 = false;
                    }

                    /// エラーチェック
                    bool bCheckHcmUser = true;
                    bool bCheckHcmPass = true;
                    bool bHcmErrorFlag = true;
                    // The HCM group exists only in this mode, filled from slot 1 of the default
                    // arrays.
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtHcmUserDef.Text))
                    {
                        bCheckHcmUser = false;
                    }
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtHcmPassDef.Text))
                    {
                        bCheckHcmPass = false;
                    }
                    if (bCheckHcmUser == false ||
                        bCheckHcmPass == false)
                    {
                        bHcmErrorFlag = false;
                    }

                    /// エラーチェック
                    bool bCheckMisUser2 = true;
                    bool bCheckMisPass2 = true;
                    bool bMisErrorFlag2 = true;
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtMiscUserDef2.Text))
                    {
                        bCheckMisUser2 = false;
                    }
                    if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(txtMiscPassDef2.Text))
                    {
                        bCheckMisPass2 = false;
                    }
                    if (bCheckMisUser2 == false ||
                        bCheckMisPass2 == false)
                    {
                        bMisErrorFlag2 = false;
                    }
                    // If all five groups are invalid, OK stops with the plain error; if any group
                    // is valid, the warnings below decide.
                    if (bCamErrorFlag == false &&
                        bRecErrorFlag == false &&
                        bRecErrorFlag_2 == false &&
                        bHcmErrorFlag == false &&
                        bMisErrorFlag2 == false)
                    {
                        txtCamUserDef.Focus();
                        ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblInputError);
                        return;
                    }


                    // SelectedIndex 1 is tabPage7 in the fourth constructor. Warnings go to the
                    // first invalid group in the order camera, recorder _2, recorder, HCM, misc.
                    if (tabDisplay.SelectedIndex == 1 ||
                        m_strCameraUser2 != txtCamUserDef2.Text ||
                        m_strCameraPass2 != txtCamPassDef2.Text ||
                        m_strRecorderUser2_2 != txtRecUserDef2_2.Text ||
                        m_strRecorderPass2_2 != txtRecPassDef2_2.Text ||
                        m_strRecorderUser2 != txtRecUserDef2.Text ||
                        m_strRecorderPass2 != txtRecPassDef2.Text ||
                        m_strHcmUser != txtHcmUserDef.Text ||
                        m_strHcmPass != txtHcmPassDef.Text ||
                        m_strMiscUser2 != txtMiscUserDef2.Text ||
                        m_strMiscPass2 != txtMiscPassDef2.Text)
                    {
                        /// エラーチェック：カメラ
                        /// それぞれのエラーチェック
                        if (bCamErrorFlag == false)
                        {
                            if (bCheckCamUser == false)
                            {
                                txtCamUserDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else if (bCheckCamPass == false)
                            {
                                txtCamPassDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        /// エラーチェック：レコーダー(Nx)
                        /// それぞれのエラーチェック
                        else if (bRecErrorFlag_2 == false)
                        {
                            if (bCheckRecUser_2 == false)
                            {
                                txtRecUserDef2_2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else if (bCheckRecPass_2 == false)
                            {
                                txtRecPassDef2_2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        /// エラーチェック：レコーダー
                        /// それぞれのエラーチェック
                        else if (bRecErrorFlag == false)
                        {
                            if (bCheckRecUser == false)
                            {
                                txtRecUserDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else if (bCheckRecPass == false)
                            {
                                txtRecPassDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        /// エラーチェック：HCM
                        /// それぞれのエラーチェック
                        else if (bHcmErrorFlag == false)
                        {
                            if (bCheckHcmUser == false)
                            {
                                txtHcmUserDef.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else if (bCheckHcmPass == false)
                            {
                                txtHcmPassDef.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                        /// エラーチェック：その他の機器
                        /// それぞれのエラーチェック
                        else if (bMisErrorFlag2 == false)
                        {
                            // Misc is reached only after the other four groups pass.
                            if (bCheckMisUser2 == false)
                            {
                                txtMiscUserDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                            else if (bCheckMisPass2 == false)
                            {
                                txtMiscPassDef2.Focus();
                                DialogResult diaRetOk = ShowErrMsgWithCancel((int)eErrMsg.msgErrInputInvalidValue2, (int)eErrMsg.lblInputError);
                                if (diaRetOk == DialogResult.Cancel)
                                {
                                    return;
                                }
                            }
                        }
                    }
                }
                /// Min欄へ入力したIPアドレスを数値に変換する。
                m_nND400DetectAddrStart = ConvertIPAddress(txtStartIP4.Text, txtStartIP3.Text, txtStartIP2.Text, txtStartIP1.Text);

                /// Max欄へ入力したIPアドレスを数値に変換する。
                m_nND400DetectAddrEnd = ConvertIPAddress(txtEndIP4.Text, txtEndIP3.Text, txtEndIP2.Text, txtEndIP1.Text);

                /// ND400の検出のチェック状態をパラメータへ引き渡す。
                m_ND400Detect = chkND400Detect.Checked;

                /// 選択された言語を設定する。
                if (radioJPN.Checked)
                {
                    // SharedInstance.Language changes immediately, not only in the XML. The write
                    // guarded below stores its integer value under Language.
                    SharedInstance.Language = WordingCtrl.LanguageType.eMelbetecLang_JA;
                }
                else if (radioENG.Checked)
                {
                    SharedInstance.Language = WordingCtrl.LanguageType.eMelbetecLang_EN;
                }
                else if (radioCHN.Checked)
                {
                    SharedInstance.Language = WordingCtrl.LanguageType.eMelbetecLang_ZH_HANS;
                }

                /// 連携ブラウザボタン
                if (true == radioBrowseIE.Checked)
                {
                    m_ForceBrowseIE = true;
                } 
                else
                {
                    m_ForceBrowseIE = false;
                }
                /// 機器一括設定の直接起動設定
                m_DirectLaunch = chkDirectLaunch.Checked;
                // The KMS constructor never assigns m_optionXml, so this guard keeps the language
                // write out of that mode.
                if (m_KmsApplication == false)
                {
                    /// 言語設定XMLを上書きする
                    m_optionXml.SetXmlText(XML_PATH_LANGUAGE, Convert.ToString((int)SharedInstance.Language));
                }
            }
            catch (Exception)
            {
                // IsClosingForm comes from the base class. While the form is closing, the error is
                // suppressed and execution falls through to DialogResult.OK.
                if (IsClosingForm == false)
                {
                    /// 入力内容にエラーがあるときは、入力エラーを表示する。
                    ShowErrMsg((int)eErrMsg.msgErrInputInvalidValue, (int)eErrMsg.lblTitleError);
                    return;
                }
            }
            // Setting DialogResult on a modal form closes it. btnOK has no DialogResult of its
            // own, so every early return above leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセルボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal form with Cancel. Fields filled at OK keep their earlier values,
            // but properties that read controls still show the edited text.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// サポートサイトへのリンクがクリックされた時の処理を行います。
        /// </summary>
        private void linkLaSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is the URL stored by Init2; the as cast yields null for any non-string
            // data.
            linkLaSite.LinkVisited = true;
            /// サポートサイト(Webページ)へのリンクを開く。戻り値は取得しない。
            System.Diagnostics.Process.Start(e.Link.LinkData as String);
        }

        /// <summary>
        /// 保存場所のBrowseボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            // The folder browse handlers share one pattern. The current path seeds the dialog, and
            // Cancel leaves the path unchanged. A choice longer than 180 characters reopens the
            // dialog until the user picks a shorter path or cancels.
            FolderBrowserDialog browseFolder;

            browseFolder = new FolderBrowserDialog();
            // The current path also serves as the dialog's description text.
            browseFolder.Description = lblSavePath.Text;
            browseFolder.SelectedPath = lblSavePath.Text;
            
            /// 180バイトを超えていたら、再表示させるようにしている。
            int DIRECTORYPATH = 180;
            while (true)
            {
                /// 「キャンセル」を押された場合
                if (DialogResult.Cancel == browseFolder.ShowDialog())
                {
                    browseFolder.Dispose();
                    return;
                }

                /// フォルダパスが入力可能なサイズを超えていないかチェック
                if (DIRECTORYPATH < browseFolder.SelectedPath.Length)
                {
                    // Reopens the dialog without any message; the user only sees it come back.
                    continue;
                }

                break;
            }

            /// パスを格納する
            lblSavePath.Text = browseFolder.SelectedPath;
            // Dispose runs on both the Cancel exit and the accept exit.
            browseFolder.Dispose();
        }

        /// <summary>
        /// 保存場所のBrowseボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnBrowseFolder2_Click(object sender, EventArgs e)
        {
            // Same pattern for lblSavePath2.
            FolderBrowserDialog browseFolder;

            browseFolder = new FolderBrowserDialog();
            browseFolder.Description = lblSavePath2.Text;
            browseFolder.SelectedPath = lblSavePath2.Text;

            /// 180バイトを超えていたら、再表示させるようにしている。
            int DIRECTORYPATH = 180;
            while (true)
            {
                /// 「キャンセル」を押された場合
                if (DialogResult.Cancel == browseFolder.ShowDialog())
                {
                    browseFolder.Dispose();
                    return;
                }

                /// フォルダパスが入力可能なサイズを超えていないかチェック
                if (DIRECTORYPATH < browseFolder.SelectedPath.Length)
                {
                    continue;
                }

                break;
            }

            /// パスを格納する
            lblSavePath2.Text = browseFolder.SelectedPath;
            browseFolder.Dispose();
        }

        /// <summary>
        /// CGIリストのBrowseボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnCGIListFolder_Click(object sender, EventArgs e)
        {
            // Path.GetDirectoryName of the stored file path gives the start folder. A null or
            // empty result, as for a root path such as C:\, or a folder that does not exist falls
            // back to the Desktop.
            string path = Path.GetDirectoryName(SendCGIPath);

            /// 空の場合(Directory.GetDirectoryRoot())は
            if (string.IsNullOrEmpty(path) == true)
            {
                /// デスクトップのパスを取得
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            } /// 存在しない場合
            else if (Directory.Exists(path) == false)
            {
                /// デスクトップのパスを取得
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            }

            OpenFileDialog browseFolder;

            // The filter and default extension come from the wording table, so the translation
            // also sets the offered file type.
            browseFolder = new OpenFileDialog();

            /// フィルタ
            browseFolder.Filter = GetWord((int)eWordIDs.lblExtTypeText);
            /// フィルタの初期値
            browseFolder.FilterIndex = 1;

            /// デフォルトの拡張子：txt
            browseFolder.DefaultExt = GetWord((int)eWordIDs.defExtTxt);

            browseFolder.InitialDirectory = path;

            /// 取り消しの場合
            if (DialogResult.Cancel == browseFolder.ShowDialog())
            {
                browseFolder.Dispose();
                return;
            }

            /// パスを格納する
            labelSendCGIPath.Text = browseFolder.FileName;
            // The whole file name is stored; SendCGIPath returns it, and the next browse derives
            // its start folder from it.
            browseFolder.Dispose();
        }

        /// <summary>
        /// CGIリストレスポンスデータ保存先フォルダ指定のBrowseボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnCGIListResponseFolder_Click(object sender, EventArgs e)
        {
            // Same folder-browse pattern for the CGI response folder.
            FolderBrowserDialog browseFolder;

            browseFolder = new FolderBrowserDialog();
            browseFolder.Description = labelCGIListResponsePath.Text;
            browseFolder.SelectedPath = labelCGIListResponsePath.Text;

            /// 180バイトを超えていたら、再表示させるようにしている。
            int DIRECTORYPATH = 180;
            while (true)
            {
                /// 「キャンセル」を押された場合
                if (DialogResult.Cancel == browseFolder.ShowDialog())
                {
                    browseFolder.Dispose();
                    return;
                }

                /// フォルダパスが入力可能なサイズを超えていないかチェック
                if (DIRECTORYPATH < browseFolder.SelectedPath.Length)
                {
                    continue;
                }

                break;
            }

            /// パスを格納する
            labelCGIListResponsePath.Text = browseFolder.SelectedPath;
            browseFolder.Dispose();
        }

        /// <summary>
        /// PINGチェックボタンの状態が変化したときの処理を行います。
        /// </summary>
        private void chkPing_CheckedChanged(object sender, EventArgs e)
        {
            /// 白色
            System.Drawing.Color WHITE = System.Drawing.Color.White;
            /// 灰色
            System.Drawing.Color GRAY = System.Drawing.Color.SlateGray;

            /// PINGチェック状態ならば、ND400検出チェックボックスを検出可
            if (chkPingSelect.Checked == true)
            {
                // Re-enables ND400 detection when PING is on. Unchecking PING grays the box and
                // also clears it, so after a user change ND400 detection cannot stay on without
                // PING.
                chkND400Detect.AutoCheck = true;
                chkND400Detect.TabStop = true;
                chkND400Detect.ForeColor = WHITE;
            }
            else
            {
                /// PINGチェック状態でないならば、ND400検出チェックボックスを検出不可
                chkND400Detect.AutoCheck = false;
                chkND400Detect.TabStop = false;
                chkND400Detect.ForeColor = GRAY;
                chkND400Detect.Checked = false;
            }
        }


        /// <summary>
        /// NIC選択ボタンがクリックされた時の処理を行います。
        /// </summary>
        private void btnNIC_Click(object sender, System.EventArgs e)
        {
            /// Instanceに値を格納する
            SharedInstance.LimitedNIC = chkNICSelect.Checked;

            /// ネットワークカードの一覧を取得して、NIC選択フォームに表示する
            NetworkInterfaceInfo[] nicInfo = null;

            // The shared LimitedNIC flag is written before the card list is fetched and stays
            // written even if Option is later cancelled. Any result other than 200 shows the
            // no-card message and returns.
            int retVal = Network.GetNetworkCardInfo(ref nicInfo);
            if (retVal != NIC_INFO_SUCCESS)
            {
                /// ネットワークカードが一つもなければエラー
                MessageBox.Show(GetWord((int)eErrMsg.msgErrNICnotFound), GetWord((int)eErrMsg.lblTitleError));
                return;
            }
            SelectNetworkCardForm frm = new SelectNetworkCardForm(nicInfo);
            // An index above the card count is reset to 0 before it seeds the selection form.
            if (nicInfo.Length < m_NicNo)
            {
                m_NicNo = 0;
            }
            frm.NicNo = m_NicNo;
            if (DialogResult.OK == frm.ShowDialog())
            {
                // Only OK stores the new index; both paths dispose the form.
                m_NicNo = frm.NicNo;
                frm.Dispose();
            }
            else
            {
                /// OK以外はなにもしない
                frm.Dispose();
                return;
            }
        }

        /// <summary>
        /// Xmlファイルの状態を配列構造体へ書き写します。
        /// </summary>
        /// <param name="element">XmlファイルのSettingItem配下の要素です。</param>
        /// <param name="value">ON/OFFをセットする。</param>
        private void ChangeItemValue(string element, string value)
        {
            // Sets the text of every element with the given name in each category under
            // SettingItem. The break leaves only the inner loop, so a name repeated across
            // categories is updated in each. A missing SettingItem makes currNode null, and the
            // loop throws NullReferenceException, which btnOK_Click catches.
            XmlNode currNode = null;

            XmlDoc itemFile = ItemFile;

            /// Xmlファイルのトップを検索
            currNode = itemFile.SelectSingleNode(NodeNameTop2);

            /// <SettingItem>～</SettingItem>を検索
            foreach (XmlNode node in currNode.ChildNodes)
            {
                /// <SECURITY>～</SECURITY>を検索
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // Text and comment children are skipped, and an empty name passed in matches
                    // no element.
                    if (childNode.NodeType != XmlNodeType.Element)
                    {
                        continue;
                    }

                    /// 要素の一致チェック
                    if (childNode.Name.CompareTo(element) == 0)
                    {
                        /// 要素の一致チェック後に、値のセットを行う。	
                        childNode.InnerText = value;
                        break;
                    }
                }
            }

            /// 上記で作成した構文から、配列構造体へ詰め込む。
            ItemFile = itemFile;
        }

        /// <summary>
        /// IPアドレスをユーザが入力した4つのテキストボックスから上位１バイト、２バイト、３バイト、４バイトを合成して数値に変換します。
        /// </summary>
        /// <param name="strIP1">IPアドレスのオクテット1を表す文字列です。</param>
        /// <param name="strIP2">IPアドレスのオクテット2を表す文字列です。</param>
        /// <param name="strIP3">IPアドレスのオクテット3を表す文字列です。</param>
        /// <param name="strIP4">IPアドレスのオクテット4を表す文字列です。</param>
        /// <returns>4つの文字列から合成された数値を返します。</returns>
        public int ConvertIPAddress(string strIP1, string strIP2, string strIP3, string strIP4)
        {
            if (string.IsNullOrEmpty(strIP1) == true)
            {
                strIP1 = "0";
            }
            if (string.IsNullOrEmpty(strIP2) == true)
            {
                strIP2 = "0";
            }
            if (string.IsNullOrEmpty(strIP3) == true)
            {
                strIP3 = "0";
            }
            if (string.IsNullOrEmpty(strIP4) == true)
            {
                strIP4 = "0";
            }

            // Convert.ToInt32 throws FormatException on non-digit text. The shifts keep each octet
            // in its own byte only while its value lies within 0 to 255.
            Int32 iIpAddress = (Convert.ToInt32(strIP4) << 24) |
                                (Convert.ToInt32(strIP3) << 16) |
                                (Convert.ToInt32(strIP2) <<  8) |
                                (Convert.ToInt32(strIP1) <<  0);

            return (iIpAddress);
        }

        /// <summary>
        /// オプションを表示した時に、認証設定タブを選択的に表示する。
        /// </summary>
        public void SelectedSecurityTab()
        {
            // tabPage5 remains only in the first three constructors.
            tabDisplay.SelectedTab = tabPage5;
        }

        /// <summary>
        /// オプションを表示した時に、認証設定タブを選択的に表示する。
        /// </summary>
        public void SelectedSecurityTab2()
        {
            // tabPage7 is kept only by the fourth constructor.
            tabDisplay.SelectedTab = tabPage7;
        }

        /// <summary>
        /// オプションを表示した時に、機能拡張ソフトウェアタブを選択的に表示する。
        /// </summary>
        public void SelectedSecurityTab3()
        {
            // tabPage12 is kept only by the KMS constructor.
            tabDisplay.SelectedTab = tabPage12;
        }

        /// <summary>
        /// 保存場所のBrowseボタンがクリックされた時の処理を行います。
        /// </summary>
        private void buttonKMSFolderPath_Click(object sender, System.EventArgs e)
        {
            //保存場所の設定

            FolderBrowserDialog browseFolder;

            // Same browse pattern for the KMS folder, with KmsFolderPathCheck run after a folder
            // is accepted.
            browseFolder = new FolderBrowserDialog();
            browseFolder.Description = labelKMSFolderPath.Text;
            browseFolder.SelectedPath = labelKMSFolderPath.Text;

            /// 180バイトを超えていたら、再表示させるようにしている。
            int DIRECTORYPATH = 180;
            while (true)
            {
                /// 「キャンセル」を押された場合
                if (DialogResult.Cancel == browseFolder.ShowDialog())
                {
                    browseFolder.Dispose();
                    return;
                }

                /// フォルダパスが入力可能なサイズを超えていないかチェック
                if (DIRECTORYPATH < browseFolder.SelectedPath.Length)
                {
                    continue;
                }

                break;
            }

            /// パスを格納する
            labelKMSFolderPath.Text = browseFolder.SelectedPath;
            // Checks again after a new choice, so OK becomes enabled once a folder is set.
            KmsFolderPathCheck();
            browseFolder.Dispose();
        }

        /// <summary>
        /// Enables OK only while labelKMSFolderPath has text. Only the KMS constructor and
        /// buttonKMSFolderPath_Click call this, so other modes keep OK enabled as the designer
        /// leaves it.
        /// </summary>
        private void KmsFolderPathCheck()
        {
            if (this.labelKMSFolderPath.Text.Length > 0)
            {
                this.btnOK.Enabled = true;
            }
            else
            {
                this.btnOK.Enabled = false;
            }
        }
    }
}
