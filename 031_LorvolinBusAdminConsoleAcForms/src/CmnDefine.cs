/*
 * Holds constants, format strings and enums used across the forms. The class holds no state. Its
 * protected constructor stops direct instantiation, but derived classes can still construct it.
 */
namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class CmnDefine
    {
        #region Constants
        /// <summary>
        /// The number of steps that counts as full progress.
        /// </summary>
        public const int MaxProgressStep = 10000;
        public const string ENC_SYSTEMADMIN_USERACCT_KEY = "ENCRYPTION_KEY_PLACEHOLDER"; 	//本ツールの暗号化のキーワード
        #endregion

        #region Constructor
        protected CmnDefine()
        {
        }
        #endregion

        #region CmnDefine.PortNo - ポート番号など
        /// <summary>
        /// Standard well-known TCP ports for each protocol.
        /// </summary>
        public enum PortNo
        {
            Dummy = 0,
            Http = 80,
            Https = 443,
            Ftp = 21,
            Telnet = 23,
        }
        #endregion

        #region CmnDefine.TaskType - リストボックスのタイトル
        /// <summary>
        /// Idle is -1; the rest count up from New = 0, so Download is 4 and FormatSD is 11.
        /// </summary>
        public enum TaskType
        {
            Idle = -1,
            New = 0,
            Open,
            Close,
            Upload,
            Download,
            Prepare,
            ChangeIP,
            SaveSystemAdminSetupFile,
            SearchDevice,
            LoadSystemAdminSetupFile,
            DownloadHardwareInfo,
            FormatSD,
        }
        #endregion

        #region CmnDefine.ProgressFormStyle - プログレスフォームのスタイル
        public enum ProgressFormStyle
        {
            Standard = 0,
            /// <summary>
            /// Normal is an alias of Standard, so Extra1 becomes 1 and Extra6 becomes 6.
            /// </summary>
            Normal = Standard,
            Extra1,
            Extra2,
            Extra3,
            Extra4,
            Extra5,
            Extra6,
        }
        #endregion

        #region CmnDefine.ErrorInformationFormStyle - エラー情報フォームのスタイル
        public enum ErrorInformationFormStyle
        {
            Standard = 0,
            Extra1,
        }
        #endregion

        #region CmnDefine.MaxDeviceCount - リストに登録できる最大機器数
        /// <summary>
        /// The per-list device limits; Recorder lists allow 8 and the rest allow 1024.
        /// </summary>
        public enum MaxDeviceCount
        {
            Dummy = 0,
            Recorder = 8,
            Download = 1024,
            DownloadLog = 1024,
            Upload = 1024,
            UpgradeFirmware = 1024,
        }
        #endregion

        #region CmnDefine.eControls - コントロールの識別
        public enum eControls
        {
            CloseBtn = 0,
            DateTimeStart,
            DateTimeFinish,
            DeviceList,
            CancelBtn,
        }
        #endregion

        #region CmnDefine.eTimeout - タイムアウト時間（1000分の1秒単位）
        /// <summary>
        /// PING is 3 × 1000 = 3000 ms.
        /// </summary>
        public enum eTimeout
        {
            Dummy = 0,
            PING = (3 * 1000),
        }
        #endregion

        #region CmnDefine.eTipHelp - ツールヒントの表示設定
        public enum eTipHelp
        {
            Dummy = 0,
            /// <summary>
            /// With 250 ms of delay and 4750 ms of display time, a tooltip lasts 5000 ms from hover
            /// to hide.
            /// </summary>
            DelayTime = 250,        // 表示するまでの時間（ミリ秒）※デフォルト値
            DisplayTime = 4750,       // 表示しつづける時間（ミリ秒）※デフォルト値
        }
        #endregion

        #region 編集中のリストを検出する為のノード名
        public const string NodeNameNetworkSetting_NicNo = "NetworkSetting/NicNo";
        public const string NodeNameNetworkSetting_NicName = "NetworkSetting/NicName";
        public const string NodeNameLimitedNIC = "LimitedNIC";
        /// <summary>
        /// Here the string "0" stands for true and "1" for false.
        /// </summary>
        public const string LimitedNIC_True = "0";
        public const string LimitedNIC_False = "1";
        #endregion

		#region FormSequenceNo - フォームの帳票NO
		/// <summary>
		/// Right-aligns a number in four places, so 7 gives "   7" and 12345 gives "12345".
		/// </summary>
		public const string FormSequenceNo = "{0,4:D}";									//帳票のNO
		#endregion

        #region Form IP表記について(ND300系機器用)
		/// <summary>
		/// With string arguments A and B, this gives "A/ B".
		/// </summary>
		public const string FormIPNd300 = "{0:s}/ {1:s}";								//IP設定タイトルでの「型番-IPアドレス端末番号」を表示するための書式
		#endregion

		#region Form IP表記について（ND200系機器用）
		public const string FormIPND200 = "{0:s}";
		public const string FormModelAndIPND200 = "{0:s} {1:s}"; 
		#endregion

        /// <summary>
        /// With three strings A, B and C, this gives "A B/ C".
        /// </summary>
        public const string FormModelAndIPND300 = "{0:s} {1:s}/ {2:s}";					//IP設定タイトルでの「型番」+「型番-IPアドレス端末番号」を表示するための書式

		#region カメラ対応 Form Model表記
		public const string FormModelAndIPCamera = "{0:s} {1:s}";								// フォームに表示するための書式
		#endregion
	}
}
