/*
 * Runs a recording search against a recorder through the UserEvAPI client and reports the matches
 * through two events. Execute checks the target and the condition on the caller's thread, then
 * starts executeworker on a new thread. The worker opens a device session, splits the requested
 * period into one-hour windows and searches each window in turn. SearchResultOrganization parses
 * each window's comma-separated result text into SearchResultItem objects, skips records already
 * seen, and the items go out through SearchProgress. Cancel, the item cap and failures are
 * signalled through the shared _outerStatus field, which the worker checks between windows, and
 * SearchComplete carries the final status and counts.
 */
#region Using Directives

using System;
using System.IO.Compression;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Threading;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ASM970.Lib.EvApi;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

#endregion

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Bound to the one Asr500Component given at construction. Host, port, user name and password
    /// are copied in the constructor, while the camera count and the equipment ID are read from the
    /// equipment object at search time. Status, counters and last-record times belong to the
    /// instance and are reset at the start of each worker run.
    /// </summary>
    public class SearchComponent : Lorvolin.Bus.Asx.Logic.Equipments.ISearch, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        // --- Public Members ---------------------------------------------------------------------
        public event EventHandler<SearchProgressEventArgs> SearchProgress;

        /// <summary>
        /// SearchComplete is raised through OnComplete when a run stops. SearchProgress, declared
        /// above, is raised through OnProgress for each batch that had result text.
        /// </summary>
        public event EventHandler<SearchCompleteEventArgs> SearchComplete;

        /// <summary>
        /// Reports _Opened, which the worker sets right after the device session opens and clears
        /// on its exit paths. Execute starts no new worker while it is true, and Cancel does
        /// nothing while it is false.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _Opened;
            }
        }

        /// <summary>
        /// Caps how many result items are reported before the search stops with status
        /// CancelExecuting. The constructor sets the default, SearchNumberUnlimited.
        /// SearchResultOrganization compares the cap with the running total across all hour
        /// windows, while evSearchStatusComplete compares it with the items of its single batch.
        /// </summary>
        public int MaxSearchNum
        {
            get
            {
                return _maxSearchNum;
            }
            set
            {
                if (value <= 0 & value == SearchNumberUnlimited)
                {
                    throw new System.ArgumentOutOfRangeException("value");
                }
                _maxSearchNum = value;
            }
        }

        /// <summary>
        /// Marks MaxSearchNum as having no cap. Both cap checks skip the comparison when the field
        /// holds this value.
        /// </summary>
        public const int SearchNumberUnlimited = -1;

        // --- Private Members --------------------------------------------------------------------
        private const string CS_SEARCHING_LOGON = "Searching_Logon";
        private const string CS_SEARCHING_REQUEST_SEARCH = "Searching_RequestSearch";
        private const string CS_SEARCHING_WAIT_REQUEST_SEARCH_COMPLETE = "Searching_WaitRequestSearchComplete";
        private const string CS_LISTING_REQUEST_PAGE = "Listing_RequestPage";
        private const string CS_LISTING_WAIT_REQUEST_PAGE = "Listing_WaitRequestPage";
        private const string CS_LISTING_WAIT_REQIUEST_PAGE_COMPLETE = "Listing_WaitReqiuestPageComplete";
        private const string CS_CLOSING_REQUEST_CLEAR = "Closing_RequestClear";
        private const string CS_CLOSING_WAIT_REQUEST_CLEAR_COMPLETE = "Closing_WaitRequestClearComplete";

        private const string CGI_ID_SEARCH = "Asr500_Search_Cgi";
        private const string CGI_ID_SEARCH_CLEAR = "Asr500_Search_Clear_Cgi";
        private const string CGI_ID_SEARCH_POLLING = "Asr500_Search_Polling_Cgi";
        private const string CGI_ID_LIST_REQUET = "Asr500_List_Request_Cgi";
        private const string CGI_ID_LIST_POLLING = "Asr500_List_Polling_Cgi";

        private const string LIST_NEXT_PAGE = "PREV";

        private const char CHANNEL_ENABLE = '1';
        private const char CHANNEL_DISABLE = '0';

        private const string DATE_TIME_PARAM_FORMAT = "yyMMddHHmmss";
        private const string DATE_TIME_PARAM_FORMAT_EVAPI = "yyyy/MM/dd HH:mm:ss";
        private const int RECORDER_IDLE = 0;
        private const int MAX_PAGE_ITEMS = 16;
        private const int SPLIT_COUNT = 1;
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const int SLEEP_TIME = 100;

        /// <summary>
        /// Execute sets _targetEquipment and _condition, and the worker thread and the result
        /// parsers read them.
        /// </summary>
        private SearchTargetEquipmentInfo _targetEquipment;
        private SearchCondition _condition = null;
        /// <summary>
        /// Reused for every hour window. It is cleared before each parse, filled by
        /// SearchResultOrganization and passed to SearchProgress, so a handler that keeps the
        /// reference sees its contents replaced on the next window.
        /// </summary>
        private SearchResultCollection _tempSearchResultItems = new SearchResultCollection();
        /// <summary>
        /// Shared between threads. Cancel writes Cancelling from the caller's thread,
        /// SearchResultOrganization writes CancelExecuting when the cap is hit, and the worker
        /// reads the field between windows to decide whether to stop.
        /// </summary>
        private SearchProcessStatus _outerStatus;
        #region 終了したかどうか
        private bool _Opened; // true is now open.
        #endregion
        private Asr500Component _equipment;
        private Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection _httpConn;

        /// <summary>
        /// Created new by each worker run and disposed on its exit paths.
        /// </summary>
        private UserEvAPI _evAPI;

        private string _HostName;
        private int _HttpPort;
        private string _UserName;
        private string _Password;

        private int _maxSearchNum;
        /// <summary>
        /// _searchMatchCount totals the parsed records kept after duplicate filtering and ignores
        /// the cap. _resultItemRecordNoList gets one entry per item actually reported; its Count is
        /// the reported-item total passed to SearchComplete and compared with MaxSearchNum.
        /// </summary>
        private int _searchMatchCount;
        private Collection<string> _resultItemRecordNoList = new Collection<string>();

        /// <summary>
        /// Start and end of the last kept record of the previous window. The start time lets
        /// SearchResultOrganization drop a record that the next window returns again. The end time
        /// moves the next window's start past that record so windows do not overlap.
        /// </summary>
        private DateTime lastDataStartTime;
        private DateTime lastDataEndTime;

        /// <summary>
        /// Immutable triple linking a registration index to a Windows time zone ID and a resource
        /// key. This class reads only RegistIdx and TimeZoneID.
        /// </summary>
        public struct timeZoneInfoItem
        {
            public timeZoneInfoItem(int value1, string value2, string value3)
            {
                registIdx = value1;
                timeZoneID = value2;
                timeZoneNameResID = value3;
            }
            private int registIdx;
            private string timeZoneID;
            private string timeZoneNameResID;

            public int RegistIdx
            {
                get { return registIdx; }
            }

            public string TimeZoneID
            {
                get { return timeZoneID; }
            }

            public string TimeZoneNameResID
            {
                get { return timeZoneNameResID; }
            }
        }

        /// <summary>
        /// Lookup table matched by RegistIdx against the time zone index stored in the equipment's
        /// database record. RegistIdx equals the array position from 0 to 100, but the lookup scans
        /// for the value instead of indexing, so reordering entries does not break it.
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
        #region Public Methods
        #region コンストラクタ
        /// <summary>
        /// Casts the equipment to Asr500Component, so passing any other IEquipment throws
        /// InvalidCastException. The stored password is decoded once here and later handed to
        /// UserEvAPI. The cap starts unlimited and the status starts as InitailizeStatus until a
        /// worker run resets it.
        /// </summary>
        public SearchComponent(IEquipment equipment)
        {
            _equipment = (Asr500Component)equipment;
            _httpConn = new HttpConnection(_equipment.HostName, _equipment.HttpPort,
                _equipment.ProxyName, _equipment.ProxyPort, _equipment.ProxySetting, _equipment.SslFlag);

            _HostName = _equipment.HostName;
            _HttpPort = _equipment.HttpPort;
            _UserName = _equipment.UserName;
            _Password = SecureStringConverter.Decode(_equipment.Password);

            _maxSearchNum = SearchNumberUnlimited;
            _outerStatus = SearchProcessStatus.InitailizeStatus;
        }
        #endregion

        ~SearchComponent()
        {
        }
        #region EvApiControlのエラーイベント
        /// <summary>
        /// Writes the error code and description from the EvAPI control to the trace listeners.
        /// Nothing else reacts to the error here.
        /// </summary>
        private void EvApiControl_Error(object sender, ErrorArgs e)
        {
            Trace.WriteLine("[Event]Error" + "  errorCode:" + e.ErrorCode.ToString() + "  description:" + e.Description);
        }
        #endregion
        /// <summary>
		/// For ASM200
		/// 【OperationArea.SearchComponentから呼び出される】
		/// 検索処理を開始する
		///  equipmentid対象機器のid();
		///  condition 検索条件
		/// </summary>
		public void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition condition)
        {
            #region trace
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "Asr500.SearchComponent.Execute()");
            #endregion
            // Validation runs on the caller's thread, so bad arguments surface as exceptions from
            // Execute. Device and search failures arrive later through SearchComplete with status
            // Failure.
            if (targetEquipment == null)
            {
                throw new System.ArgumentNullException("_targetEquipment");
            }
            if (condition == null)
            {
                throw new System.ArgumentNullException("_condition");
            }

            // Unregister camerakey and record quality check.
            CheckTargetId(targetEquipment);
            // When the SD backup search is NoEvent, every other event flag must differ from
            // NoEvent. A single other flag set to NoEvent makes the combination invalid and throws
            // ArgumentException before any state changes.
            if (condition.SdBackupSearch == SearchEventExistence.NoEvent)
            {
                if (condition.CamAlmSearch == SearchEventExistence.NoEvent ||
                    condition.ComSearch == SearchEventExistence.NoEvent ||
                    condition.EmergencySearch == SearchEventExistence.NoEvent ||
                    condition.ManualSearch == SearchEventExistence.NoEvent ||
                    condition.ScheduleSearch == SearchEventExistence.NoEvent ||
                    condition.TrmSearch == SearchEventExistence.NoEvent ||
                    condition.VmdSearch == SearchEventExistence.NoEvent ||
                    condition.EVLSearch == SearchEventExistence.NoEvent ||
                    condition.LossSearch == SearchEventExistence.NoEvent)
                {
                    throw new System.ArgumentException("Invalid search _condition(SD and other event).", "_condition");
                }
            }

            // reset new process
            this._targetEquipment = targetEquipment;
            this._condition = condition;

            // The new target and condition are stored first, and a worker starts only when no
            // session is open. Execute returns at once, and results arrive later through the
            // events on the worker thread.
            if (IsBusy == false)
            {
                Thread t = new Thread(new ThreadStart(executeworker));
                t.Start();
                // main process to worker thread.
            }
        }

        /// <summary>
        /// Worker body: opens one UserEvAPI session, runs one Search per hour window plus a final
        /// partial window, and calls OnComplete before returning.
        /// </summary>
        private void executeworker()
        {
            // connect preset and search start command
            _evAPI = new UserEvAPI();
            _evAPI.IPAddr = _HostName;
            _evAPI.Port = (ushort)_HttpPort;
            _evAPI.UserName = _UserName;
            _evAPI.Password = _Password;
            _evAPI.SearchStatusEnable = (byte)0;

            int channelNum = 0;
            // Builds a '0'/'1' mask of length MaxCameraCount in which position channel-1 is '1'
            // for each target camera. ChannelNo is 1-based, so a channel of 0 or above
            // MaxCameraCount would throw on the indexer.
            StringBuilder strCam = new StringBuilder(new string('0', _equipment.MaxCameraCount));
            // 検索対象のチャンネル
            foreach (int camId in _targetEquipment.TargetCameraIdList)
            {
                short channel = EquipmentManager.GetCameraKeyFromId(_targetEquipment.EquipmentId, camId).ChannelNo;
                strCam[channel - 1] = CHANNEL_ENABLE;
                channelNum++;
            }

            // Turns the mask into zero-based channel indices in ascending order. For example,
            // cameras on channels 2 and 5 give the mask 01001… and channelInfo {1, 4}, whatever
            // order the camera IDs were listed in.
            uint[] channelInfo = new uint[channelNum];
            channelNum = 0;
            for (int i = 0; i < strCam.Length; i++)
            {
                if (strCam[i] == CHANNEL_ENABLE)
                {
                    channelInfo[channelNum] = (uint)i;
                    channelNum++;
                }
            }

            // Counters and status are reset on each run before the session opens, so a run that
            // fails to open still reports zero matches.
            _searchMatchCount = 0;
            _resultItemRecordNoList.Clear();
            _outerStatus = SearchProcessStatus.InitailizeStatus;
            // A return value of 0 from Open counts as success. Any other value goes to the else
            // branch, which reports Failure without calling Close.
            if (_evAPI.Open() == 0)
            {
                // Open the preset port
                _Opened = true;
                // Builds the event filter as a bit mask, with one bit for each of three condition
                // flags that equals NoEvent: EVLSearch sets the top bit, VmdSearch bit 8 and
                // ScheduleSearch bit 2. Only these three flags contribute, and a value of 0 passes
                // no bits to Search.
                UInt32 eventId = 0;
                if (_condition.EVLSearch == SearchEventExistence.NoEvent)
                {
                    // MAX_PAGE_ITEMS is 16 and serves here as the radix, so Convert.ToUInt32 reads
                    // the string as hexadecimal, accepts the 0x prefix and gives 0x80000000.
                    eventId |= Convert.ToUInt32("0x80000000", MAX_PAGE_ITEMS); //0x80000000
                }
                if (_condition.VmdSearch == SearchEventExistence.NoEvent)
                {
                    eventId |= Convert.ToUInt32("0x00000100", MAX_PAGE_ITEMS);
                }
                if (_condition.ScheduleSearch == SearchEventExistence.NoEvent)
                {
                    eventId |= Convert.ToUInt32("0x00000004", MAX_PAGE_ITEMS);
                }
                // get start and end date
                TimeSpan dateDif = _condition.EndTime.Gmt - _condition.StartTime.Gmt;
                DateTime startTime = _condition.StartTime.Gmt;
                DateTime endTime = _condition.EndTime.Gmt;
                int searchCount;
                int diffHours = 0;

                // initialize loop main
                lastDataStartTime = new DateTime(1, 1, 1);
                // With the minimum DateTime as the last start, the first window drops no record as
                // a repeat. An end equal to the requested start leaves the first window's start
                // unchanged by the overlap check.
                lastDataEndTime = startTime;

                // Counts whole hours only. A span of 2 h 30 min gives diffHours 2, so the loop
                // searches hours 0–1 and 1–2 from the start and the remaining 30 minutes go to the
                // tail search after the loop. A span under one hour skips the loop entirely.
                diffHours = (int)dateDif.TotalHours;
                // Each pass first checks for Cancelling, so a cancel takes effect between windows
                // and never interrupts a Search call in progress.
                for (searchCount = 0; searchCount < diffHours; searchCount++)
                {
                    // is exit?
                    if (_outerStatus == SearchProcessStatus.Cancelling)
                    {
                        _evAPI.Close();
                        _Opened = false;
                        _evAPI.Dispose();
                        _outerStatus = SearchProcessStatus.Cancelled;
                        OnComplete();
                        return;
                    }
                    DateTime inputDt = _condition.StartTime.Gmt;

                    // filtering
                    startTime = inputDt.AddHours(searchCount);
                    // The window end is fixed on the hourly grid before the overlap check, so
                    // moving the start never moves the end.
                    endTime = startTime.AddHours(1);
                    // Overlap filtering
                    if (startTime < lastDataEndTime)
                    {
                        // If the last kept record of the previous window ran past this window's
                        // start, the search starts one second after that record's end. For a
                        // record ending 20 minutes into this hour, the window shrinks to its last
                        // 40 minutes less one second.
                        startTime = lastDataEndTime.AddSeconds(1);
                    }

                    string strDate = startTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                    // Inserts the letter U right after the space that separates the date and time
                    // parts; both window bounds are passed to Search in this form.
                    string startDate = strDate.Substring(0, strDate.IndexOf(" ") + 1) + "U" + strDate.Substring(strDate.IndexOf(" ") + 1);
                    strDate = endTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                    string endDate = strDate.Substring(0, strDate.IndexOf(" ") + 1) + "U" + strDate.Substring(strDate.IndexOf(" ") + 1);

                    // A nonzero return from Search ends the run: the session is closed and
                    // disposed and Failure is reported. Results of earlier windows have already
                    // gone out through SearchProgress.
                    if (_evAPI.Search(channelInfo, startDate, endDate, eventId, 0) != 0)
                    {
                        _evAPI.Close();
                        _Opened = false;
                        _evAPI.Dispose();
                        _outerStatus = SearchProcessStatus.Failure;
                        OnComplete();
                        return;
                    }
                    // The result text is read right after Search returns. Lines are separated by
                    // CRLF, and an empty string raises no progress event for this window.
                    string frontResult = _evAPI.SearchResult;
                    if (frontResult.Length > 0)
                    {
                        _tempSearchResultItems.Clear();
                        SearchResultOrganization(frontResult);
                        OnProgress(_tempSearchResultItems);
                    }
                    // SearchResultOrganization sets CancelExecuting when the cap is reached. The
                    // run stops after delivering this window's items and keeps that status in the
                    // completion event. _Opened is cleared only after OnComplete, so completion
                    // handlers still see IsBusy as true.
                    if (_outerStatus == SearchProcessStatus.CancelExecuting)
                    {
                        _evAPI.Close();
                        _evAPI.Dispose();
                        OnComplete();
                        _Opened = false;
                        return;
                    }
                    // Pauses 100 ms between windows before the next Search.
                    System.Threading.Thread.Sleep(SLEEP_TIME);
                }
                // is exit?
                if (_outerStatus == SearchProcessStatus.Cancelling)
                {
                    // Catches a cancel that arrived during the last full window, before the tail
                    // search starts.
                    _evAPI.Close();
                    _Opened = false;
                    _evAPI.Dispose();
                    _outerStatus = SearchProcessStatus.Cancelled;
                    OnComplete();
                    return;
                }
                // 最後の１時間未満分の処理
                DateTime inputDt1 = _condition.StartTime.Gmt;
                // The tail starts where the loop stopped, at the start plus diffHours hours. In
                // the 2 h 30 min example it covers the last 30 minutes up to the requested end.
                startTime = inputDt1.AddHours(searchCount);
                endTime = _condition.EndTime.Gmt;
                // Overlap filtering
                if (startTime < lastDataEndTime)
                {
                    // Applies the same overlap rule as the loop, against the last kept record of
                    // the final full window.
                    startTime = lastDataEndTime.AddSeconds(1);
                }

                // is search status change
                if (startTime != endTime)
                {
                    // 検索を行う
                    string strDate = startTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                    // The tail search runs only when the adjusted start differs from the end, so a
                    // span of exactly whole hours, with no overlap adjustment, makes no extra
                    // call.
                    string startDate = strDate.Substring(0, strDate.IndexOf(" ") + 1) + "U" + strDate.Substring(strDate.IndexOf(" ") + 1);
                    strDate = endTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI);
                    string endDate = strDate.Substring(0, strDate.IndexOf(" ") + 1) + "U" + strDate.Substring(strDate.IndexOf(" ") + 1);
                    if (_evAPI.Search(channelInfo, startDate, endDate, eventId, 0) != 0)
                    {
                        _evAPI.Close();
                        _Opened = false;
                        _evAPI.Dispose();
                        _outerStatus = SearchProcessStatus.Failure;
                        OnComplete();
                    }
                    else
                    {
                        string frontResult = _evAPI.SearchResult;
                        if (frontResult.Length > 0)
                        {
                            _tempSearchResultItems.Clear();
                            SearchResultOrganization(frontResult);
                            OnProgress(_tempSearchResultItems);
                        }
                    }
                }
                _evAPI.Close();
                _evAPI.Dispose();
                _outerStatus = SearchProcessStatus.Success;
                OnComplete();
                _Opened = false;
                return;
            }
            else
            {
                // Open failed: the session is disposed without Close, and Failure is reported with
                // zero matches because the counters were reset above.
                _Opened = false;
                _evAPI.Dispose();
                _outerStatus = SearchProcessStatus.Failure;
                OnComplete();
                return;
            }
        }
        #region キャンセル
        /// <summary>
        /// Only requests cancellation. Cancelling is set while a session is open, and the worker
        /// acts on it at its next check between windows, then reports Cancelled. Calling this while
        /// idle changes nothing.
        /// </summary>
        public void Cancel()
        {
            #region trace
            APLog.Print("Asr500", APLog.LogLevel.DEBUG, "Asr500.SearchComponent.Cancel()");
            #endregion

            if (_Opened == true)
            {
                _outerStatus = SearchProcessStatus.Cancelling;
            }
        }
        #endregion

        #region 検索実行の処理終了後イベント
        /// <summary>
        /// Handler for an EvAPI search status event. It handles only status 1: it reads the whole
        /// SearchResult, parses it into items shown in the local machine time zone, applies the cap
        /// to this batch, and reports progress and completion. Unlike SearchResultOrganization, it
        /// does no duplicate filtering and replaces _searchMatchCount instead of adding to it.
        /// </summary>
        public void evSearchStatusComplete(object sender, SearchStatus e)
        {
            string line = "";
            int startCutPos = 0;
            int endCutPos = 0;
            if (e.Status == (byte)1) //End
            {
                string frontResult = _evAPI.SearchResult;
                if (frontResult.Length > 0)
                {
                    SearchResultItem tempItem = new SearchResultItem();
                    SearchResultCollection temp = new SearchResultCollection();
                    VISearchResultItem asr500Item = new VISearchResultItem();
                    Asr500SearchResultCollection asr500Collection = new Asr500SearchResultCollection();

                    // Lines are separated by CRLF. If there is none, the whole text is taken as a
                    // single line.
                    endCutPos = frontResult.IndexOf("\r\n");
                    if (endCutPos >= 0)
                    {
                        line = frontResult.Substring(0, endCutPos);
                    }
                    else if (startCutPos < frontResult.Length)
                    {
                        line = frontResult.Substring(startCutPos);
                    }
                    // Each line holds seven comma-separated fields: camera index, start time, end
                    // time, record cause, audio flag, time zone and time mode, with the last field
                    // running to the end of the line. A line with fewer fields makes Substring
                    // throw, and a non-numeric camera, audio or mode field makes int.Parse throw;
                    // nothing here catches either.
                    while (line.Length > 0)
                    {
                        asr500Item = new VISearchResultItem();
                        int pos = 0;

                        // カメラ番号の分割
                        int endpos = line.IndexOf(",");
                        // An empty camera field is taken as index 0, which is channel 1.
                        string buf = line.Substring(0, endpos);
                        if (buf.Length > 0)
                        {
                            asr500Item.CameraIdx = int.Parse(buf);
                        }
                        else
                        {
                            asr500Item.CameraIdx = 0;
                        }


                        // 開始時刻の分割
                        pos = endpos + 1;
                        endpos = line.IndexOf(",", pos);
                        buf = line.Substring(pos, endpos - pos);
                        asr500Item.StartTimeDate = buf;

                        // 終了時刻の分割
                        pos = endpos + 1;
                        endpos = line.IndexOf(",", pos);
                        buf = line.Substring(pos, endpos - pos);
                        asr500Item.EndTimeDate = buf;

                        // 記録原因の分割
                        pos = endpos + 1;
                        endpos = line.IndexOf(",", pos);
                        buf = line.Substring(pos, endpos - pos);
                        asr500Item.Type = buf;

                        // 音声の有無
                        pos = endpos + 1;
                        endpos = line.IndexOf(",", pos);
                        buf = line.Substring(pos, endpos - pos);
                        asr500Item.Audio = int.Parse(buf);

                        // タイムゾーン
                        pos = endpos + 1;
                        endpos = line.IndexOf(",", pos);
                        buf = line.Substring(pos, endpos - pos);
                        asr500Item.TimeZone = buf;

                        // 時刻モード
                        pos = endpos + 1;
                        buf = line.Substring(pos);
                        asr500Item.TimeMode = int.Parse(buf);

                        asr500Collection.Add(asr500Item);

                        // Skips the two CRLF characters. Once the start passes the end of the
                        // text, line becomes empty and the loop ends, so a trailing CRLF adds no
                        // empty record.
                        startCutPos = endCutPos + 2;
                        endCutPos = frontResult.IndexOf("\r\n", startCutPos);
                        if (endCutPos >= 0)
                        {
                            line = frontResult.Substring(startCutPos, endCutPos - startCutPos);
                        }
                        else if (startCutPos < frontResult.Length)
                        {
                            line = frontResult.Substring(startCutPos);
                        }
                        else
                        {
                            line = "";
                        }
                    }
                    foreach (VISearchResultItem item in asr500Collection)
                    {
                        tempItem = new SearchResultItem();

                        // Create search results in units of SearchResultItem.
                        DateTime dt = DateTime.Parse(item.StartTimeDate);
                        // Here the start time is taken as UTC and converted to the time zone of
                        // the machine running this code, not to the equipment's zone that
                        // SearchResultOrganization uses.
                        TimeZoneInfo tzi = TimeZoneInfo.Local;
                        AsDateTime asDt = new AsDateTime(TimeZoneInfo.ConvertTimeFromUtc(dt, tzi));

                        // The device reports zero-based camera indices, while channels are
                        // 1-based. Index 3 becomes channel 4, which is then mapped to the
                        // registered camera ID.
                        tempItem.ChannelId = item.CameraIdx + 1;
                        tempItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_equipment.EquipmentId, item.CameraIdx + 1).CameraId;
                        tempItem.EquipmentId = _targetEquipment.EquipmentId;
                        tempItem.FileName = "";
                        tempItem.FrameNo = 0;
                        tempItem.RecordDateTime = asDt;
                        tempItem.RecordNo = "";
                        tempItem.RecordTrigger = item.Type;
                        tempItem.TextExistence = 0;
                        temp.Add(tempItem);
                        _resultItemRecordNoList.Add(tempItem.RecordNo);

                        // The cap counts only this batch's items. At the cap the status becomes
                        // CancelExecuting and the remaining parsed records are not reported,
                        // though _searchMatchCount below still counts all of them.
                        if (_maxSearchNum != SearchNumberUnlimited && temp.Count >= _maxSearchNum)
                        {
                            // Cancel process by specified number?
                            _outerStatus = SearchProcessStatus.CancelExecuting;
                            break;
                        }
                    }
                    // Update _searchMatchCount
                    // and hand it over the result to upper layer.
                    _searchMatchCount = asr500Collection.Count;
                    OnProgress(temp);
                }
                // is process running?
                if (_outerStatus == SearchProcessStatus.InitailizeStatus || _outerStatus == SearchProcessStatus.Executing)
                {
                    // normal end.
                    _outerStatus = SearchProcessStatus.Success;
                }
                // Closes the session only if it is still open. Completion is then reported with
                // the status settled just above.
                if (_Opened == true)
                {
                    _evAPI.Close();
                    _Opened = false;
                }
                OnComplete();
            }
        }
        #endregion
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// result data organization
        /// 
        /// </summary>
        /// <param name="source"></param>
        private void SearchResultOrganization(string source)
        {
            // Parses one window's CRLF-separated result text into _tempSearchResultItems. It also
            // updates the shared counters and the last-record times that the next window's overlap
            // check uses. It runs on the worker thread inside the hour loop.
            string line = "";
            int startCutPos = 0;
            int endCutPos = 0;
            SearchResultItem tempItem = new SearchResultItem();
            VISearchResultItem asr500Item = new VISearchResultItem();
            Asr500SearchResultCollection asr500ColllectionTemp = new Asr500SearchResultCollection();

            // Splits lines as evSearchStatusComplete does: without a CRLF the whole text is one
            // line, and an empty line, including one between two CRLFs, ends parsing and drops the
            // lines after it.
            endCutPos = source.IndexOf("\r\n");
            if (endCutPos >= 0)
            {
                line = source.Substring(0, endCutPos);
            }
            else if (startCutPos < source.Length)
            {
                line = source.Substring(startCutPos);
            }

            // valid check
            while (line.Length > 0)
            {
                asr500Item = new VISearchResultItem();
                int pos = 0;

                // カメラ番号の分割
                int endpos = line.IndexOf(",");
                // Parses fields as evSearchStatusComplete does: seven comma-separated fields, with
                // an empty camera field meaning index 0. A short line or a non-numeric number
                // field throws out of this method and out of the worker.
                string buf = line.Substring(0, endpos);
                if (buf.Length > 0)
                {
                    asr500Item.CameraIdx = int.Parse(buf);
                }
                else
                {
                    asr500Item.CameraIdx = 0;
                }


                // 開始時刻の分割
                pos = endpos + 1;
                endpos = line.IndexOf(",", pos);
                buf = line.Substring(pos, endpos - pos);
                asr500Item.StartTimeDate = buf;

                // 終了時刻の分割
                pos = endpos + 1;
                endpos = line.IndexOf(",", pos);
                buf = line.Substring(pos, endpos - pos);
                asr500Item.EndTimeDate = buf;

                // 記録原因の分割
                pos = endpos + 1;
                endpos = line.IndexOf(",", pos);
                buf = line.Substring(pos, endpos - pos);
                asr500Item.Type = buf;

                // 音声の有無
                pos = endpos + 1;
                endpos = line.IndexOf(",", pos);
                buf = line.Substring(pos, endpos - pos);
                asr500Item.Audio = int.Parse(buf);

                // タイムゾーン
                pos = endpos + 1;
                endpos = line.IndexOf(",", pos);
                buf = line.Substring(pos, endpos - pos);
                asr500Item.TimeZone = buf;

                // 時刻モード
                pos = endpos + 1;
                buf = line.Substring(pos);
                asr500Item.TimeMode = int.Parse(buf);

                // Search result of the previous match padding exclude.
                // 前回一致検索結果を今回の検索結果から除外
                if (lastDataStartTime != DateTime.Parse(asr500Item.StartTimeDate))
                {
                    // A record whose start equals the start of the last kept record of the
                    // previous window is taken as the same record returned again and dropped. On
                    // the first window nothing matches the minimum DateTime.
                    asr500ColllectionTemp.Add(asr500Item);
                }

                startCutPos = endCutPos + 2;
                endCutPos = source.IndexOf("\r\n", startCutPos);
                if (endCutPos >= 0)
                {
                    line = source.Substring(startCutPos, endCutPos - startCutPos);
                }
                else if (startCutPos < source.Length)
                {
                    line = source.Substring(startCutPos);
                }
                else
                {
                    line = "";
                }
            }

            // Create search results in units of SearchResultItem.
            foreach (VISearchResultItem item in asr500ColllectionTemp)
            {
                tempItem = new SearchResultItem();

                DateTime dt = default(DateTime);
                // The start time string is parsed without a zone, and the conversion below treats
                // it as UTC.
                dt = DateTime.Parse(item.StartTimeDate); // UTCと仮定して取得
                TimeZoneInfo tzi = TimeZoneInfo.Local;
                //asdb上で設定されているタイムゾーンに変更
                EquipmentModel eqInfo = getEquipmentModelInfo(_targetEquipment.EquipmentId);
                // The equipment's time zone index is fetched from the database for each record. If
                // the fetch fails or no table entry matches, the local machine zone stays in
                // effect.
                if (eqInfo != null)
                {
                    foreach (timeZoneInfoItem item1 in timeZoneInfos)
                    {
                        if (item1.RegistIdx == eqInfo.TimeZone)
                        {
                            // The IDs are Windows time zone IDs (Mono on Linux knows only IANA ids:
                            // TimeZoneConverter finds them there too). An unknown zone throws.
                            tzi = TimeZoneConverter.TZConvert.GetTimeZoneInfo(item1.TimeZoneID);
                            break;
                        }
                    }
                }
                //選択したタイム判定
                TimeSpan sTime = new TimeSpan(tzi.BaseUtcOffset.Hours, tzi.BaseUtcOffset.Minutes, 0);
                // sDt adds only the standard offset in hours and minutes and ignores daylight
                // saving, while dtDt applies the zone's full rules. They differ only when daylight
                // saving is in force at that instant, which is how isSummerTime is found below.
                DateTime sDt = dt + sTime;	//機器のデータに対しUTCの差分を考慮して加算。サマーをキャンセルする）
                DateTime dtDt = TimeZoneInfo.ConvertTimeFromUtc(dt, tzi);	//日付データに対してサマータイム表示時間を加味する。

                //            dt:      時刻
                //            timeZone:サマータイム無し時におけるタイムゾーン[分]
                //            SummerTime true:サマータイムを考慮する false:サマータイムを考慮しない
                bool isSummerTime = false;
                // Example: take a zone with a base offset of +1:00 that adds one daylight hour. A
                // summer record gives sDt at UTC+1 and dtDt at UTC+2, so isSummerTime becomes
                // true; in winter both match and it stays false.
                if (sDt.CompareTo(dtDt) != 0)
                {
                    isSummerTime = true;
                }
                int timeZone = 0;
                // Standard offset in minutes. For a negative offset both parts are negative, so
                // -3:30 gives -3 × 60 + -30 = -210.
                timeZone = (tzi.BaseUtcOffset.Hours * 60) + tzi.BaseUtcOffset.Minutes;
                // AsDateTime gets the raw UTC time plus the standard offset and the daylight flag,
                // not the converted local time.
                AsDateTime asDt = new AsDateTime(dt, timeZone, isSummerTime); ;	//表示はタイムゾーンがあるので、こちらを表示


                // As in evSearchStatusComplete, the zero-based camera index plus one gives the
                // channel used to look up the camera ID.
                tempItem.ChannelId = item.CameraIdx + 1;
                tempItem.CameraId = EquipmentManager.GetCameraKeyFromChannel(_targetEquipment.EquipmentId, item.CameraIdx + 1).CameraId;
                tempItem.EquipmentId = _targetEquipment.EquipmentId;
                tempItem.FileName = "";
                tempItem.FrameNo = 0;
                tempItem.RecordDateTime = asDt;
                tempItem.RecordNo = "";
                tempItem.RecordTrigger = item.Type;
                tempItem.TextExistence = 0;
                // Items land in the shared _tempSearchResultItems, which the worker reports after
                // this method returns. Each item also adds one entry to _resultItemRecordNoList,
                // whose Count is the running total across windows.
                _tempSearchResultItems.Add(tempItem);
                // Save the search results
                _resultItemRecordNoList.Add(tempItem.RecordNo);

                // The cap is checked against the running total of all windows. With MaxSearchNum
                // 10 and 7 items from the first window, the second window reports 3 and sets
                // CancelExecuting, which the worker sees right after reporting progress.
                if (_maxSearchNum != SearchNumberUnlimited && _resultItemRecordNoList.Count >= _maxSearchNum)
                {
                    // Cancel process by specified number?
                    _outerStatus = SearchProcessStatus.CancelExecuting;
                    break;
                }
            }

            // Update lastDataStartTime and lastDataEndTime
            if (asr500ColllectionTemp.Count != 0)
            {
                // The last-record times come from the last kept record in text order, even when
                // the cap stopped item creation earlier. _searchMatchCount grows by every kept
                // record regardless of the cap. A window whose records were all dropped leaves
                // both times unchanged.
                lastDataStartTime = DateTime.Parse(asr500ColllectionTemp[asr500ColllectionTemp.Count - 1].StartTimeDate);
                lastDataEndTime = DateTime.Parse(asr500ColllectionTemp[asr500ColllectionTemp.Count - 1].EndTimeDate);
            }

            // Update _searchMatchCount (Plus Asr500SearchResultCollection.Count)
            // and hand it over the result to upper layer.
            _searchMatchCount += asr500ColllectionTemp.Count;
        }

        /// <summary>
        /// Returns the equipment's database record only when the EquipmentInfo command query
        /// succeeds and GetEquipmentInfo returns 0. Otherwise it returns null, and the caller keeps
        /// the local time zone.
        /// </summary>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            EquipmentModel model;
            CommandInfo commandInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            if (commandInfo != null && commandInfo.CommandStatus == CommandStatus.Success)
            {
                model = null;
                int status = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref model);
                if (status == 0)
                {
                    return model;
                }
            }
            return null;
        }
        /// <summary>
        /// Unregister camerakey and record quality check.
        /// </summary>
        /// <param name="searchTargetInfo"></param>
        private void CheckTargetId(SearchTargetEquipmentInfo searchTargetInfo)
        {
            // Runs three checks, each throwing ArgumentException on failure: the equipment ID must
            // be known to EquipmentManager, the camera list must not be empty, and every camera ID
            // must resolve to a camera key for that equipment. This keeps the worker's ChannelNo
            // lookup from meeting an unknown camera.
            int newEquipmentId = searchTargetInfo.EquipmentId;
            if (EquipmentManager.Instance.Equipments.ContainsKey(newEquipmentId))
            {
                if (searchTargetInfo.TargetCameraIdList.Count > 0)
                {
                    foreach (int cameraId in searchTargetInfo.TargetCameraIdList)
                    {
                        // Judge child extraction camera Id whether to T_MCAMERA on the main.
                        if (EquipmentManager.GetCameraKeyFromId(newEquipmentId, cameraId) == null)
                        {
                            // Unregistered throw exception.
                            throw new System.ArgumentException(
                                String.Format(
                                    "Camera ID({0}) is not registration in ASM200 Database(T_MCAMERA).", cameraId), "searchTargetList");
                        }
                    }
                }
                else
                {
                    // Unregistered throw exception.
                    throw new System.ArgumentException(
                        String.Format("Equipment (ID:{0}) is not stored to Camera ID.", newEquipmentId), "searchTargetList");
                }
            }
            else
            {
                // Unregistered throw exception.
                throw new System.ArgumentException(
                    String.Format("Equipment ID({0}) is not registration in ASM200 Database(T_MEQUIPMENT).", newEquipmentId), "searchTargetList");
            }
        }

        /// <summary>
        /// Raises progress with an empty collection, carrying only the current status and match
        /// count.
        /// </summary>
        private void OnProgress()
        {
            SearchResultCollection ret = new SearchResultCollection();
            OnProgress(ret);
        }

        /// <summary>
        /// Progress carries the items of one batch together with the current status and the
        /// cumulative _searchMatchCount. Handlers run synchronously on the raising thread, so
        /// during the hour loop a slow handler delays the next window.
        /// </summary>
        private void OnProgress(SearchResultCollection resultDataList)
        {
            if (SearchProgress != null)
            {
                // Plant an event for specified object.
                SearchProgressEventArgs e2 = new SearchProgressEventArgs(_targetEquipment, _outerStatus,
                    resultDataList, _searchMatchCount);
                SearchProgress(this, e2);
            }
        }

        #region イベント発行用のメソッド
        /// <summary>
        /// Completion carries the match count, the number of reported items taken from
        /// _resultItemRecordNoList, and the final status. It runs on the worker thread, or on
        /// whichever thread raised evSearchStatusComplete.
        /// </summary>
        private void OnComplete()
        {
            if (SearchComplete != null)
            {
                SearchCompleteEventArgs e2 =
                    new SearchCompleteEventArgs(_targetEquipment, _searchMatchCount, _resultItemRecordNoList.Count, _outerStatus);
                SearchComplete(this, e2);
            }
        }
        #endregion
        #endregion Private Methods
    }
}
