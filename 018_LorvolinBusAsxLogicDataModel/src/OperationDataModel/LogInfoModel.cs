/*
 * Serves both as one log record and as the criteria for a log search, so a single instance carries
 * result columns and filter values side by side. Simple criteria are settable properties, with
 * their collections created up front. The camera name, equipment/camera ID, target and alarm type
 * criteria have private setters and change only through the Clear/Add and Set methods. Each Set
 * method wraps the caller's collection instead of copying it, so later changes to that collection
 * remain visible through the criteria.
 */
using System;
using System.Collections.ObjectModel;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「ログ情報テーブル（T_TLOG_INFO）」の１レコードと、その検索条件
    /// </summary>
    [Serializable]
    public class LogInfoModel
    {
        /// <summary>ログSEQ</summary>
        public int LogSeq { get; set; }
        /// <summary>ログ種別（ConstAsDB.DataValue）</summary>
        public int LogStatus { get; set; }
        /// <summary>発生時刻（GMT）</summary>
        public DateTime OutbreakTime { get; set; }
        /// <summary>検索用日時（ローカル時刻）</summary>
        public DateTime SearchDateTime { get; set; }
        /// <summary>カメラ発生時刻</summary>
        public DateTime CameraDateTime { get; set; }
        /// <summary>サマータイムフラグ</summary>
        public bool SummerTimesFlag { get; set; }
        /// <summary>タイムゾーン（UTCからの分）</summary>
        public int TimeZone { get; set; }
        /// <summary>ログ内容</summary>
        public string LogContents { get; set; }
        /// <summary>機器SEQ</summary>
        public int LogEquipmentSeq { get; set; }
        /// <summary>カメラSEQ</summary>
        public int LogCameraSeq { get; set; }
        /// <summary>ユーザSEQ</summary>
        public int LogUserSeq { get; set; }
        /// <summary>ユーザ名</summary>
        public string LogUserName { get; set; }
        /// <summary>操作画面ID</summary>
        public string ScreenId { get; set; }
        /// <summary>メッセージID</summary>
        public int MessageId { get; set; }
        /// <summary>カテゴリ区分</summary>
        public int CategoryDiv { get; set; }
        /// <summary>報告書フラグ・性別・年代・群衆判定・発生国・結果</summary>
        public int ReportId { get; set; }
        /// <summary>
        /// SexId through ResultId hold the report attributes listed with ReportId above, each as an
        /// integer code.
        /// </summary>
        public int SexId { get; set; }
        public int AgeId { get; set; }
        public int GroupId { get; set; }
        public int CountryId { get; set; }
        public int ResultId { get; set; }
        /// <summary>曜日</summary>
        public int SearchDayOfWeek { get; set; }
        /// <summary>備考</summary>
        public string Note { get; set; }
        /// <summary>切出済み</summary>
        public bool RepFlag { get; set; }
        /// <summary>表示用機器名称</summary>
        public string DispEquipmentName { get; set; }

        // ------------------------------- 検索条件 ------------------------------
        /// <summary>取得最大件数</summary>
        public int MaxNumber { get; set; }
        /// <summary>表示件数（検索後は条件に合う件数）</summary>
        public int LogCount { get; set; }
        /// <summary>開始日時・終了日時（開始が終了より後なら期間指定なし）</summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>ログSEQの指定</summary>
        public int[] LogSequences { get; set; }
        /// <summary>曜日の条件（0:指定なし）</summary>
        public int CondDayOfWeek { get; set; }
        /// <summary>内容・発生国・年代・群衆判定・結果の条件</summary>
        public Collection<int> CondColContentId { get; set; } = new Collection<int>();
        /// <summary>
        /// These criteria start empty but have public setters, so a caller can replace them,
        /// including with null.
        /// </summary>
        public Collection<int> CondColCountryId { get; set; } = new Collection<int>();
        public Collection<int> CondColAgeId { get; set; } = new Collection<int>();
        public Collection<int> CondColGroupId { get; set; } = new Collection<int>();
        public Collection<int> CondColResultId { get; set; } = new Collection<int>();
        /// <summary>カメラ名称の条件</summary>
        public Collection<string> CondCameraNames { get; private set; } = new Collection<string>();
        /// <summary>機器ID・カメラIDの組の条件（同じ添字が組）</summary>
        public Collection<int> CondEquipmentIds { get; private set; } = new Collection<int>();
        /// <summary>
        /// Kept parallel with CondEquipmentIds, because the pair at each index belongs together.
        /// The two Set methods replace the lists independently, so callers must pass lists with
        /// matching length and order.
        /// </summary>
        public Collection<int> CondCameraIds { get; private set; } = new Collection<int>();
        /// <summary>報告対象（機器ID）とアラーム種別（ログ内容）の条件</summary>
        public Collection<int> CondTargets { get; private set; } = new Collection<int>();
        public Collection<string> CondAlarmTypes { get; private set; } = new Collection<string>();

        /// <summary>
        /// Clears the existing collection in place, so any reference to CondCameraNames obtained
        /// earlier sees it empty too.
        /// </summary>
        public void ClearCondCameraName()
        {
            CondCameraNames.Clear();
        }

        /// <summary>
        /// Appends without checking for duplicates or null.
        /// </summary>
        public void AddCondCameraName(string name)
        {
            CondCameraNames.Add(name);
        }

        public void SetCondEquipmentIds(Collection<int> ids)
        {
            // Collection<T> built from an IList wraps that list rather than copying it, so later
            // edits to ids show up here. A null argument throws ArgumentNullException.
            CondEquipmentIds = new Collection<int>(ids);
        }

        public void SetCondCameraIds(Collection<int> ids)
        {
            // Wraps ids the same way, and the result must stay index-aligned with
            // CondEquipmentIds.
            CondCameraIds = new Collection<int>(ids);
        }

        public void SetCondTargets(Collection<int> targets)
        {
            // Same wrapping rule, so the caller's list and CondTargets share their elements.
            CondTargets = new Collection<int>(targets);
        }

        public void SetCondAlarmTypes(Collection<string> alarmTypes)
        {
            // Same wrapping rule for the alarm type strings, and a null argument throws
            // ArgumentNullException.
            CondAlarmTypes = new Collection<string>(alarmTypes);
        }
    }
}
