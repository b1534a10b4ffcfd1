/*
 * Holds one device's recording schedule as bindable properties. It covers weekday switches, three
 * scheduled time ranges, three event-relative ranges, event and pre-recording times, and a
 * schedule flag and an event flag for each of six rows. Each setter stores its value and raises
 * PropertyChanged with the property's name. The hour and minute properties read and write straight
 * into the TimeRangeDataModel objects held in the range fields. The constructor sets defaults and
 * builds the hour and minute choice tables, whose "--" row carries -1, the same value written into
 * unused ranges. GetCopy produces a new view model with the current values, and
 * GetScheduleDataModel packs them into a ScheduleDataModel.
 */
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// Setters raise PropertyChanged on every assignment, even when the new value equals the old
    /// one; the constructor's own default assignments also go through the setters.
    /// </summary>
    public class ScheduleViewModel : INotifyPropertyChanged
    {
        #region フィールド

        #region スケジュール録画キュー
        /// <summary>
        /// Every field in this region is public, so code that writes one directly changes the value
        /// without raising PropertyChanged, and bound views keep showing the old value until a
        /// setter is used.
        /// </summary>
        public bool _recordingMonday;
        public bool _recordingTuesday;
        public bool _recordingWednesday;
        public bool _recordingThursday;
        public bool _recordingFriday;
        public bool _recordingSaturday;
        public bool _recordingSunday;
        /// <summary>
        /// These initializers are short-lived: the constructor replaces range 1 with the result of
        /// TimeRangeDataModel.GetFullReng() and ranges 2 and 3 with GetClearRange(), then writes
        /// their hours and minutes through the properties.
        /// </summary>
        public TimeRangeDataModel _scheduleRecordRange1 = new TimeRangeDataModel();
        public TimeRangeDataModel _scheduleRecordRange2 = new TimeRangeDataModel();
        public TimeRangeDataModel _scheduleRecordRange3 = new TimeRangeDataModel();
        /// <summary>
        /// Both are plain integers with no range check against their list tables; the constructor
        /// sets them to 13 and 0.
        /// </summary>
        public int _eventRecordingTime;
        public int _preRecordingTime;
        /// <summary>
        /// This class never fills these two list tables; they stay the empty, column-less DataTable
        /// from the initializer unless a caller assigns another table through the property.
        /// </summary>
        public DataTable _eventRecordingTimeList = new DataTable();
        public DataTable _preRecordingTimeList = new DataTable();
        #endregion
        #region スケジュール入力キュー
        /// <summary>
        /// The three event-relative ranges are likewise replaced in the constructor by
        /// GetClearRange() results, with every hour and minute set to -1.
        /// </summary>
        public TimeRangeDataModel _eventRecordRange1 = new TimeRangeDataModel();
        public TimeRangeDataModel _eventRecordRange2 = new TimeRangeDataModel();
        public TimeRangeDataModel _eventRecordRange3 = new TimeRangeDataModel();
        /// <summary>
        /// Starts false and is passed unchanged into the ScheduleDataModel.
        /// </summary>
        public bool _isScheInput;
        /// <summary>
        /// The constructor replaces these four with tables built by GetHourTable and
        /// GetMinuteTable; the start-hour table stops at 23 and the end-hour table at 24.
        /// </summary>
        public DataTable _startHourTable = new DataTable();
        public DataTable _startMinuteTable = new DataTable();
        public DataTable _endHourTable = new DataTable();
        public DataTable _endMinuteTable = new DataTable();
        /// <summary>
        /// The constructor does not build RecOnOffTable, so it keeps this empty table; GetCopy
        /// hands the same table reference to the copy.
        /// </summary>
        public DataTable _recOnOffTable = new DataTable();
        #endregion
        #region 行先録画
        /// <summary>
        /// One schedule flag and one event flag for each of rows 1 to 6, all starting at 0;
        /// GetScheduleDataModel stores row n under dictionary key n-1.
        /// </summary>
        public int _table1ScheduleRecFlag;
        public int _table1EventRecFlag;
        public int _table2ScheduleRecFlag;
        public int _table2EventRecFlag;
        public int _table3ScheduleRecFlag;
        public int _table3EventRecFlag;
        public int _table4ScheduleRecFlag;
        public int _table4EventRecFlag;
        public int _table5ScheduleRecFlag;
        public int _table5EventRecFlag;
        public int _table6ScheduleRecFlag;
        public int _table6EventRecFlag;
        #endregion

        /// <summary>
        /// Starts false and is copied as is by GetCopy and GetScheduleDataModel.
        /// </summary>
        public bool _isNXSeries;
        #endregion

        #region プロパティ

        #region スケジュール録画キュー
        /// <summary>
        /// Each day property fills one RecordingDay slot in GetScheduleDataModel, Monday at index 1
        /// through Sunday at index 7.
        /// </summary>
        public bool RecordingMonday
        {
            get { return _recordingMonday; }
            set
            { _recordingMonday = value; OnPropertyChanged("RecordingMonday"); }
        }
        public bool RecordingTuesday
        {
            get { return _recordingTuesday; }
            set
            { _recordingTuesday = value; OnPropertyChanged("RecordingTuesday"); }
        }
        public bool RecordingWednesday
        {
            get { return _recordingWednesday; }
            set
            { _recordingWednesday = value; OnPropertyChanged("RecordingWednesday"); }
        }
        public bool RecordingThursday
        {
            get { return _recordingThursday; }
            set
            { _recordingThursday = value; OnPropertyChanged("RecordingThursday"); }
        }
        public bool RecordingFriday
        {
            get { return _recordingFriday; }
            set
            { _recordingFriday = value; OnPropertyChanged("RecordingFriday"); }
        }
        public bool RecordingSaturday
        {
            get { return _recordingSaturday; }
            set
            { _recordingSaturday = value; OnPropertyChanged("RecordingSaturday"); }
        }
        public bool RecordingSunday
        {
            get { return _recordingSunday; }
            set
            { _recordingSunday = value; OnPropertyChanged("RecordingSunday"); }
        }

        #region スケジュール録画時間帯①②③
        /// <summary>
        /// The twelve scheduled-range properties have no storage of their own: each one reads or
        /// writes a single Hour or Minute inside StTime or EdTime of the matching range field.
        /// Replacing a range field therefore changes what they return without raising
        /// PropertyChanged. No value is checked, so -1 (unset), 24, and minutes other than 0, 15,
        /// 30 or 45 are all accepted.
        /// </summary>
        public int ScheduleRecordRange1StartHour
        {
            get { return _scheduleRecordRange1.StTime.Hour; }
            set
            { _scheduleRecordRange1.StTime.Hour = value; OnPropertyChanged("ScheduleRecordRange1StartHour"); }
        }
        public int ScheduleRecordRange1StartMinute
        {
            get { return _scheduleRecordRange1.StTime.Minute; }
            set
            { _scheduleRecordRange1.StTime.Minute = value; OnPropertyChanged("ScheduleRecordRange1StartMinute"); }
        }
        public int ScheduleRecordRange1EndHour
        {
            get { return _scheduleRecordRange1.EdTime.Hour; }
            set
            { _scheduleRecordRange1.EdTime.Hour = value; OnPropertyChanged("ScheduleRecordRange1EndHour"); }
        }
        public int ScheduleRecordRange1EndMinute
        {
            get { return _scheduleRecordRange1.EdTime.Minute; }
            set
            { _scheduleRecordRange1.EdTime.Minute = value; OnPropertyChanged("ScheduleRecordRange1EndMinute"); }
        }
        public int ScheduleRecordRange2StartHour
        {
            get { return _scheduleRecordRange2.StTime.Hour; }
            set
            { _scheduleRecordRange2.StTime.Hour = value; OnPropertyChanged("ScheduleRecordRange2StartHour"); }
        }
        public int ScheduleRecordRange2StartMinute
        {
            get { return _scheduleRecordRange2.StTime.Minute; }
            set
            { _scheduleRecordRange2.StTime.Minute = value; OnPropertyChanged("ScheduleRecordRange2StartMinute"); }
        }
        public int ScheduleRecordRange2EndHour
        {
            get { return _scheduleRecordRange2.EdTime.Hour; }
            set
            { _scheduleRecordRange2.EdTime.Hour = value; OnPropertyChanged("ScheduleRecordRange2EndHour"); }
        }
        public int ScheduleRecordRange2EndMinute
        {
            get { return _scheduleRecordRange2.EdTime.Minute; }
            set
            { _scheduleRecordRange2.EdTime.Minute = value; OnPropertyChanged("ScheduleRecordRange2EndMinute"); }
        }
        public int ScheduleRecordRange3StartHour
        {
            get { return _scheduleRecordRange3.StTime.Hour; }
            set
            { _scheduleRecordRange3.StTime.Hour = value; OnPropertyChanged("ScheduleRecordRange3StartHour"); }
        }
        public int ScheduleRecordRange3StartMinute
        {
            get { return _scheduleRecordRange3.StTime.Minute; }
            set
            { _scheduleRecordRange3.StTime.Minute = value; OnPropertyChanged("ScheduleRecordRange3StartMinute"); }
        }
        public int ScheduleRecordRange3EndHour
        {
            get { return _scheduleRecordRange3.EdTime.Hour; }
            set
            { _scheduleRecordRange3.EdTime.Hour = value; OnPropertyChanged("ScheduleRecordRange3EndHour"); }
        }
        public int ScheduleRecordRange3EndMinute
        {
            get { return _scheduleRecordRange3.EdTime.Minute; }
            set
            { _scheduleRecordRange3.EdTime.Minute = value; OnPropertyChanged("ScheduleRecordRange3EndMinute"); }
        }
        #endregion
        #region 異常発生/入力録画
        /// <summary>
        /// Unlike the other state, the error flags use private backing fields. They start false and
        /// are carried over by GetCopy, but they are not put into the ScheduleDataModel, and
        /// nothing in this class sets them to true.
        /// </summary>
        private bool _isSch1Error;
        public bool IsSch1Error
        {
            get { return _isSch1Error; }
            set
            { _isSch1Error = value; OnPropertyChanged("IsSch1Error"); }
        }
        private bool _isSch2Error;
        public bool IsSch2Error
        {
            get { return _isSch2Error; }
            set
            { _isSch2Error = value; OnPropertyChanged("IsSch2Error"); }
        }
        private bool _isSch3Error;
        public bool IsSch3Error
        {
            get { return _isSch3Error; }
            set
            { _isSch3Error = value; OnPropertyChanged("IsSch3Error"); }
        }
        #endregion
        /// <summary>
        /// EventRecordingTime holds the chosen value and EventRecordingTimeList the table offered
        /// for it; this class never checks one against the other.
        /// </summary>
        public int EventRecordingTime
        {
            get { return _eventRecordingTime; }
            set
            { _eventRecordingTime = value; OnPropertyChanged("EventRecordingTime"); }
        }
        public DataTable EventRecordingTimeList
        {
            get { return _eventRecordingTimeList; }
            set
            { _eventRecordingTimeList = value; OnPropertyChanged("EventRecordingTimeList"); }
        }
        /// <summary>
        /// Same pattern as EventRecordingTime: PreRecordingTime is the chosen value,
        /// PreRecordingTimeList the table offered for it, and neither is checked against the other.
        /// </summary>
        public int PreRecordingTime
        {
            get { return _preRecordingTime; }
            set
            { _preRecordingTime = value; OnPropertyChanged("PreRecordingTime"); }
        }
        public DataTable PreRecordingTimeList
        {
            get { return _preRecordingTimeList; }
            set
            { _preRecordingTimeList = value; OnPropertyChanged("PreRecordingTimeList"); }
        }
        #endregion
        #region スケジュール入力キュー
        /// <summary>
        /// When this flag is changed, no other property is updated here; it is only copied into
        /// GetCopy and GetScheduleDataModel.
        /// </summary>
        public bool IsScheInput
        {
            get { return _isScheInput; }
            set
            { _isScheInput = value; OnPropertyChanged("IsScheInput"); }
        }
        #region スケジュール入力時間帯（イベント発生時刻に対する開始、終了）
        /// <summary>
        /// Same window pattern as the scheduled ranges: each property is one Hour or Minute of
        /// StTime or EdTime inside an event range field, unchecked, with -1 meaning unset.
        /// </summary>
        public int EventRecordRange1StartHour
        {
            get { return _eventRecordRange1.StTime.Hour; }
            set
            { _eventRecordRange1.StTime.Hour = value; OnPropertyChanged("EventRecordRange1StartHour"); }
        }
        public int EventRecordRange1StartMinute
        {
            get { return _eventRecordRange1.StTime.Minute; }
            set
            { _eventRecordRange1.StTime.Minute = value; OnPropertyChanged("EventRecordRange1StartMinute"); }
        }
        public int EventRecordRange1EndHour
        {
            get { return _eventRecordRange1.EdTime.Hour; }
            set
            { _eventRecordRange1.EdTime.Hour = value; OnPropertyChanged("EventRecordRange1EndHour"); }
        }
        public int EventRecordRange1EndMinute
        {
            get { return _eventRecordRange1.EdTime.Minute; }
            set
            { _eventRecordRange1.EdTime.Minute = value; OnPropertyChanged("EventRecordRange1EndMinute"); }
        }
        public int EventRecordRange2StartHour
        {
            get { return _eventRecordRange2.StTime.Hour; }
            set
            { _eventRecordRange2.StTime.Hour = value; OnPropertyChanged("EventRecordRange2StartHour"); }
        }
        public int EventRecordRange2StartMinute
        {
            get { return _eventRecordRange2.StTime.Minute; }
            set
            { _eventRecordRange2.StTime.Minute = value; OnPropertyChanged("EventRecordRange2StartMinute"); }
        }
        public int EventRecordRange2EndHour
        {
            get { return _eventRecordRange2.EdTime.Hour; }
            set
            { _eventRecordRange2.EdTime.Hour = value; OnPropertyChanged("EventRecordRange2EndHour"); }
        }
        public int EventRecordRange2EndMinute
        {
            get { return _eventRecordRange2.EdTime.Minute; }
            set
            { _eventRecordRange2.EdTime.Minute = value; OnPropertyChanged("EventRecordRange2EndMinute"); }
        }
        public int EventRecordRange3StartHour
        {
            get { return _eventRecordRange3.StTime.Hour; }
            set
            { _eventRecordRange3.StTime.Hour = value; OnPropertyChanged("EventRecordRange3StartHour"); }
        }
        public int EventRecordRange3StartMinute
        {
            get { return _eventRecordRange3.StTime.Minute; }
            set
            { _eventRecordRange3.StTime.Minute = value; OnPropertyChanged("EventRecordRange3StartMinute"); }
        }
        public int EventRecordRange3EndHour
        {
            get { return _eventRecordRange3.EdTime.Hour; }
            set
            { _eventRecordRange3.EdTime.Hour = value; OnPropertyChanged("EventRecordRange3EndHour"); }
        }
        public int EventRecordRange3EndMinute
        {
            get { return _eventRecordRange3.EdTime.Minute; }
            set
            { _eventRecordRange3.EdTime.Minute = value; OnPropertyChanged("EventRecordRange3EndMinute"); }
        }
        #endregion
        #region 異常発生/入力録画
        /// <summary>
        /// The event error flags behave like the schedule ones: private fields that start false,
        /// are copied by GetCopy, and are left out of the ScheduleDataModel.
        /// </summary>
        private bool _isEve1Error;
        public bool IsEve1Error
        {
            get { return _isEve1Error; }
            set
            { _isEve1Error = value; OnPropertyChanged("IsEve1Error"); }
        }
        private bool _isEve2Error;
        public bool IsEve2Error
        {
            get { return _isEve2Error; }
            set
            { _isEve2Error = value; OnPropertyChanged("IsEve2Error"); }
        }
        private bool _isEve3Error;
        public bool IsEve3Error
        {
            get { return _isEve3Error; }
            set
            { _isEve3Error = value; OnPropertyChanged("IsEve3Error"); }
        }
        #endregion
        /// <summary>
        /// Replacing a table through these setters raises PropertyChanged so a bound list reloads;
        /// changing rows inside the current table raises no PropertyChanged here.
        /// </summary>
        public DataTable StartHourTable
        {
            get { return _startHourTable; }
            set
            { _startHourTable = value; OnPropertyChanged("StartHourTable"); }
        }
        public DataTable StartMinuteTable
        {
            get { return _startMinuteTable; }
            set
            { _startMinuteTable = value; OnPropertyChanged("StartMinuteTable"); }
        }
        public DataTable EndHourTable
        {
            get { return _endHourTable; }
            set
            { _endHourTable = value; OnPropertyChanged("EndHourTable"); }
        }
        public DataTable EndMinuteTable
        {
            get { return _endMinuteTable; }
            set
            { _endMinuteTable = value; OnPropertyChanged("EndMinuteTable"); }
        }
        public DataTable RecOnOffTable
        {
            get { return _recOnOffTable; }
            set
            { _recOnOffTable = value; OnPropertyChanged("RecOnOffTable"); }
        }
        #endregion
        #region 行先録画
        #region プロパティ;行１
        /// <summary>スケジュール入力キュー 行先録画フラグ 行１</summary>
        public int Table1ScheduleRecFlag
        {
            // Stored unchecked; GetScheduleDataModel puts this row-1 value under key 0 of
            // ScheduleRecordingFlag.
            get { return _table1ScheduleRecFlag; }
            set
            { _table1ScheduleRecFlag = value; OnPropertyChanged("Table1ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行１</summary>
        public int Table1EventRecFlag
        {
            // Stored unchecked; GetScheduleDataModel puts this row-1 value under key 0 of
            // EventRecordingFlag.
            get { return _table1EventRecFlag; }
            set
            { _table1EventRecFlag = value; OnPropertyChanged("Table1EventRecFlag"); }
        }
        #endregion
        #region プロパティ;行２
        /// <summary>スケジュール入力キュー 行先録画フラグ 行２</summary>
        public int Table2ScheduleRecFlag
        {
            get { return _table2ScheduleRecFlag; }
            set
            { _table2ScheduleRecFlag = value; OnPropertyChanged("Table2ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行２</summary>
        public int Table2EventRecFlag
        {
            get { return _table2EventRecFlag; }
            set
            { _table2EventRecFlag = value; OnPropertyChanged("Table2EventRecFlag"); }
        }
        #endregion
        #region プロパティ;行３
        /// <summary>スケジュール入力キュー 行先録画フラグ 行３</summary>
        public int Table3ScheduleRecFlag
        {
            get { return _table3ScheduleRecFlag; }
            set
            { _table3ScheduleRecFlag = value; OnPropertyChanged("Table3ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行３</summary>
        public int Table3EventRecFlag
        {
            get { return _table3EventRecFlag; }
            set
            { _table3EventRecFlag = value; OnPropertyChanged("Table3EventRecFlag"); }
        }
        #endregion
        #region プロパティ;行４
        /// <summary>スケジュール入力キュー 行先録画フラグ 行４</summary>
        public int Table4ScheduleRecFlag
        {
            get { return _table4ScheduleRecFlag; }
            set
            { _table4ScheduleRecFlag = value; OnPropertyChanged("Table4ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行４</summary>
        public int Table4EventRecFlag
        {
            get { return _table4EventRecFlag; }
            set
            { _table4EventRecFlag = value; OnPropertyChanged("Table4EventRecFlag"); }
        }
        #endregion
        #region プロパティ;行５
        /// <summary>スケジュール入力キュー 行先録画フラグ 行５</summary>
        public int Table5ScheduleRecFlag
        {
            get { return _table5ScheduleRecFlag; }
            set
            { _table5ScheduleRecFlag = value; OnPropertyChanged("Table5ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行５</summary>
        public int Table5EventRecFlag
        {
            get { return _table5EventRecFlag; }
            set
            { _table5EventRecFlag = value; OnPropertyChanged("Table5EventRecFlag"); }
        }
        #endregion
        #region プロパティ:行６
        /// <summary>スケジュール入力キュー 行先録画フラグ 行６</summary>
        public int Table6ScheduleRecFlag
        {
            // Row 6 is the last row; its value goes under key 5 of ScheduleRecordingFlag.
            get { return _table6ScheduleRecFlag; }
            set
            { _table6ScheduleRecFlag = value; OnPropertyChanged("Table6ScheduleRecFlag"); }
        }
        /// <summary>イベント入力キュー 行先録画フラグ 行６</summary>
        public int Table6EventRecFlag
        {
            // Row 6's event flag goes under key 5 of EventRecordingFlag.
            get { return _table6EventRecFlag; }
            set
            { _table6EventRecFlag = value; OnPropertyChanged("Table6EventRecFlag"); }
        }
        #endregion
        #endregion

        /// <summary>
        /// Copied unchanged into the copy and the data model; nothing in this class changes its
        /// behavior based on it.
        /// </summary>
        public bool IsNXSeries
        {
            get { return _isNXSeries; }
            set
            { _isNXSeries = value; OnPropertyChanged("IsNXSeries"); }
        }
        #endregion

        /// <summary>
        /// Raised only through OnPropertyChanged; handlers attached after construction never see
        /// the constructor's default assignments.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Order matters for each range: its field is replaced first, and only then do its hour and
        /// minute setters write into the new object. Writing the parts before the replacement would
        /// lose them.
        /// </summary>
        public ScheduleViewModel()
        {
            // Every weekday starts enabled.
            RecordingMonday = true;
            RecordingTuesday = true;
            RecordingWednesday = true;
            RecordingThursday = true;
            RecordingFriday = true;
            RecordingSaturday = true;
            RecordingSunday = true;
            // Range 1 defaults to the whole day, 00:00 to 24:00; the four writes below set those
            // parts explicitly on the object GetFullReng returned.
            _scheduleRecordRange1 = TimeRangeDataModel.GetFullReng();
            ScheduleRecordRange1StartHour = 0;
            ScheduleRecordRange1StartMinute = 0;
            // Hour 24 exists only in the end-hour table, so a bound end-hour list can show this
            // default while a start-hour list cannot.
            ScheduleRecordRange1EndHour = 24;
            ScheduleRecordRange1EndMinute = 0;
            // Unused ranges carry -1 in every part, matching the Value of the "--" row in the hour
            // and minute tables, so a bound list shows "--" for them.
            _scheduleRecordRange2 = TimeRangeDataModel.GetClearRange();
            ScheduleRecordRange2StartHour = -1;
            ScheduleRecordRange2StartMinute = -1;
            ScheduleRecordRange2EndHour = -1;
            ScheduleRecordRange2EndMinute = -1;
            _scheduleRecordRange3 = TimeRangeDataModel.GetClearRange();
            ScheduleRecordRange3StartHour = -1;
            ScheduleRecordRange3StartMinute = -1;
            ScheduleRecordRange3EndHour = -1;
            ScheduleRecordRange3EndMinute = -1;
            // Event ranges start fully unset, in the same way as scheduled ranges 2 and 3.
            _eventRecordRange1 = TimeRangeDataModel.GetClearRange();
            EventRecordRange1StartHour = -1;
            EventRecordRange1StartMinute = -1;
            EventRecordRange1EndHour = -1;
            EventRecordRange1EndMinute = -1;
            _eventRecordRange2 = TimeRangeDataModel.GetClearRange();
            EventRecordRange2StartHour = -1;
            EventRecordRange2StartMinute = -1;
            EventRecordRange2EndHour = -1;
            EventRecordRange2EndMinute = -1;
            _eventRecordRange3 = TimeRangeDataModel.GetClearRange();
            EventRecordRange3StartHour = -1;
            EventRecordRange3StartMinute = -1;
            EventRecordRange3EndHour = -1;
            EventRecordRange3EndMinute = -1;
            // Neither time is checked against its list table, which is still empty at this point.
            EventRecordingTime = 13;
            PreRecordingTime = 0;
            IsScheInput = false;
            // Start hours offer 00 to 23 and end hours 00 to 24; the two minute tables are
            // separate instances with identical rows.
            StartHourTable = GetHourTable(false);
            StartMinuteTable = GetMinuteTable();
            EndHourTable = GetHourTable(true);
            EndMinuteTable = GetMinuteTable();
            // All twelve row flags start at 0.
            Table1ScheduleRecFlag = 0;
            Table1EventRecFlag = 0;
            Table2ScheduleRecFlag = 0;
            Table2EventRecFlag = 0;
            Table3ScheduleRecFlag = 0;
            Table3EventRecFlag = 0;
            Table4ScheduleRecFlag = 0;
            Table4EventRecFlag = 0;
            Table5ScheduleRecFlag = 0;
            Table5EventRecFlag = 0;
            Table6ScheduleRecFlag = 0;
            Table6EventRecFlag = 0;
            IsNXSeries = false;
        }

        /// <summary>
        /// オブジェクトのコピーを取得する
        /// </summary>
        /// <returns>オブジェクトのコピー</returns>
        public ScheduleViewModel GetCopy()
        {
            // The copy first runs the constructor, which builds new range objects and tables, and
            // then the initializer overwrites them with this instance's values. The hour and
            // minute values are written into the range objects the copy's constructor created. The
            // DataTable properties are assigned by reference, so the copy and this instance share
            // the same table objects.
            return new ScheduleViewModel()
            {
                StartHourTable = StartHourTable,
                StartMinuteTable = StartMinuteTable,
                EndHourTable = EndHourTable,
                EndMinuteTable = EndMinuteTable,
                PreRecordingTime = PreRecordingTime,
                PreRecordingTimeList = PreRecordingTimeList,
                EventRecordingTime = EventRecordingTime,
                EventRecordingTimeList = EventRecordingTimeList,
                ScheduleRecordRange1StartHour = ScheduleRecordRange1StartHour,
                ScheduleRecordRange1StartMinute = ScheduleRecordRange1StartMinute,
                ScheduleRecordRange1EndHour = ScheduleRecordRange1EndHour,
                ScheduleRecordRange1EndMinute = ScheduleRecordRange1EndMinute,
                ScheduleRecordRange2StartHour = ScheduleRecordRange2StartHour,
                ScheduleRecordRange2StartMinute = ScheduleRecordRange2StartMinute,
                ScheduleRecordRange2EndHour = ScheduleRecordRange2EndHour,
                ScheduleRecordRange2EndMinute = ScheduleRecordRange2EndMinute,
                ScheduleRecordRange3StartHour = ScheduleRecordRange3StartHour,
                ScheduleRecordRange3StartMinute = ScheduleRecordRange3StartMinute,
                ScheduleRecordRange3EndHour = ScheduleRecordRange3EndHour,
                ScheduleRecordRange3EndMinute = ScheduleRecordRange3EndMinute,
                IsSch1Error = IsSch1Error,
                IsSch2Error = IsSch2Error,
                IsSch3Error = IsSch3Error,
                EventRecordRange1StartHour = EventRecordRange1StartHour,
                EventRecordRange1StartMinute = EventRecordRange1StartMinute,
                EventRecordRange1EndHour = EventRecordRange1EndHour,
                EventRecordRange1EndMinute = EventRecordRange1EndMinute,
                EventRecordRange2StartHour = EventRecordRange2StartHour,
                EventRecordRange2StartMinute = EventRecordRange2StartMinute,
                EventRecordRange2EndHour = EventRecordRange2EndHour,
                EventRecordRange2EndMinute = EventRecordRange2EndMinute,
                EventRecordRange3StartHour = EventRecordRange3StartHour,
                EventRecordRange3StartMinute = EventRecordRange3StartMinute,
                EventRecordRange3EndHour = EventRecordRange3EndHour,
                EventRecordRange3EndMinute = EventRecordRange3EndMinute,
                IsEve1Error = IsEve1Error,
                IsEve2Error = IsEve2Error,
                IsEve3Error = IsEve3Error,
                IsScheInput = IsScheInput,
                RecordingMonday = RecordingMonday,
                RecordingTuesday = RecordingTuesday,
                RecordingWednesday = RecordingWednesday,
                RecordingThursday = RecordingThursday,
                RecordingFriday = RecordingFriday,
                RecordingSaturday = RecordingSaturday,
                RecordingSunday = RecordingSunday,
                Table1ScheduleRecFlag = Table1ScheduleRecFlag,
                Table1EventRecFlag = Table1EventRecFlag,
                Table2ScheduleRecFlag = Table2ScheduleRecFlag,
                Table2EventRecFlag = Table2EventRecFlag,
                Table3ScheduleRecFlag = Table3ScheduleRecFlag,
                Table3EventRecFlag = Table3EventRecFlag,
                Table4ScheduleRecFlag = Table4ScheduleRecFlag,
                Table4EventRecFlag = Table4EventRecFlag,
                Table5ScheduleRecFlag = Table5ScheduleRecFlag,
                Table5EventRecFlag = Table5EventRecFlag,
                Table6ScheduleRecFlag = Table6ScheduleRecFlag,
                Table6EventRecFlag = Table6EventRecFlag,
                RecOnOffTable = RecOnOffTable,
                IsNXSeries = IsNXSeries
            };
        }

        /// <summary>
        /// スケジュールデータモデルを取得
        /// </summary>
        /// <returns>スケジュールデータモデル</returns>
        public ScheduleDataModel GetScheduleDataModel()
        {
            // Only these three values go through the initializer; the ranges, days and row flags
            // are filled step by step below. The error flags, the DataTables and the selected-list
            // tables are not carried into the data model.
            ScheduleDataModel re = new ScheduleDataModel()
            {
                EventRecordingTime = EventRecordingTime,
                IsScheInput = IsScheInput,
                PreRecordingTime = PreRecordingTime,
            };
            // スケジュール録画時間帯
            re.ScheduleRecordRange.Clear();
            // After the Clear above, the list holds just these three ranges, with range 1 at index
            // 0 and range 3 at index 2.
            re.ScheduleRecordRange.Add(_scheduleRecordRange1);
            re.ScheduleRecordRange.Add(_scheduleRecordRange2);
            re.ScheduleRecordRange.Add(_scheduleRecordRange3);
            // イベントキュー録画時間
            re.EventRecordRange.Clear();
            // The event list is built the same way: event range 1 at index 0 through event range 3
            // at index 2.
            re.EventRecordRange.Add(_eventRecordRange1);
            re.EventRecordRange.Add(_eventRecordRange2);
            re.EventRecordRange.Add(_eventRecordRange3);
            // 指定曜日
            re.RecordingDay[1] = RecordingMonday;
            // Days go to RecordingDay indices 1 to 7, from Monday (set just above) through Sunday;
            // this method does not write index 0.
            re.RecordingDay[2] = RecordingTuesday;
            re.RecordingDay[3] = RecordingWednesday;
            re.RecordingDay[4] = RecordingThursday;
            re.RecordingDay[5] = RecordingFriday;
            re.RecordingDay[6] = RecordingSaturday;
            re.RecordingDay[7] = RecordingSunday;

            // スケジュールキュー録画行先情報
            re.ScheduleRecordingFlag = new System.Collections.Generic.Dictionary<int, int>();
            // A new dictionary replaces any earlier one. Its keys are zero-based while the row
            // properties are one-based, so for example Table3ScheduleRecFlag lands under key 2,
            // giving keys 0 to 5.
            re.ScheduleRecordingFlag[0] = Table1ScheduleRecFlag;
            re.ScheduleRecordingFlag[1] = Table2ScheduleRecFlag;
            re.ScheduleRecordingFlag[2] = Table3ScheduleRecFlag;
            re.ScheduleRecordingFlag[3] = Table4ScheduleRecFlag;
            re.ScheduleRecordingFlag[4] = Table5ScheduleRecFlag;
            re.ScheduleRecordingFlag[5] = Table6ScheduleRecFlag;

            // イベントキュー録画行先情報
            re.EventRecordingFlag = new System.Collections.Generic.Dictionary<int, int>();
            // Same zero-based keying as the schedule flags: Table1EventRecFlag at key 0 through
            // Table6EventRecFlag at key 5.
            re.EventRecordingFlag[0] = Table1EventRecFlag;
            re.EventRecordingFlag[1] = Table2EventRecFlag;
            re.EventRecordingFlag[2] = Table3EventRecFlag;
            re.EventRecordingFlag[3] = Table4EventRecFlag;
            re.EventRecordingFlag[4] = Table5EventRecFlag;
            re.EventRecordingFlag[5] = Table6EventRecFlag;

            // Passed through unchanged.
            re.IsNXSeries = IsNXSeries;

            // Each call builds a new ScheduleDataModel and changes nothing on this instance.
            return re;
        }

        /// <summary>
        /// 00～24時のテーブルを取得する
        /// </summary>
        /// <param name="isEndTime">開始時刻/終了時刻フラグ（false：開始時刻、true：終了時刻）</param>
        /// <returns>時間テーブル</returns>
        private DataTable GetHourTable(bool isEndTime)
        {
            // Builds a two-column table for an hour list, where Text is the label shown and Value
            // is the integer that the hour properties hold.
            DataTable re = new DataTable();
            re.Columns.Add("Text", typeof(string));
            re.Columns.Add("Value", typeof(int));
            // The first row, "--" with Value -1, stands for an unset hour and matches the -1 the
            // constructor writes into unused ranges.
            re.Rows.Add(new object[] { "--", -1 });
            // Start hours stop at 23; end hours go to 24 so that an end of 24:00, as in range 1's
            // default, can be picked.
            int max = 23;
            if (isEndTime)
            {
                max = 24;
            }
            // The loop runs max + 1 times so that max itself is included: 24 hour rows (0–23) for
            // a start table, 25 rows (0–24) for an end table, each after the "--" row.
            for (int i = 0; i < (max + 1); i++)
            {
                // D2 pads the label to two digits, so 5 shows as "05" while its Value stays 5.
                re.Rows.Add(new object[] { string.Format("{0:D2}", i), i });
            }
            return re;
        }

        /// <summary>
        /// 00分、15分、30分、45分のテーブルを取得する
        /// </summary>
        /// <returns>分テーブル</returns>
        private DataTable GetMinuteTable()
        {
            // Same two-column Text/Value layout as the hour table, with "--" and -1 as the first
            // row.
            DataTable re = new DataTable();
            re.Columns.Add("Text", typeof(string));
            re.Columns.Add("Value", typeof(int));
            re.Rows.Add(new object[] { "--", -1 });
            // Four steps of 15 give Values 0, 15, 30 and 45; for example i = 2 gives Value 30 with
            // label "30".
            for (int i = 0; i < 4; i++)
            {
                // Calling ToString on the already formatted string returns the same text.
                re.Rows.Add(new object[] { string.Format("{0:D2}", (i * 15)).ToString(), i * 15 });
            }
            return re;
        }

        /// <summary>
        /// Every setter passes its name explicitly, so CallerMemberName only fills in the name for
        /// calls that omit it.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // The null-conditional call does nothing when no handler is attached; the event
            // argument carries only the property name, not the old or new value.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
