/*
 * Reads, inserts, updates and deletes rows of T_TLOG_INFO. Callers first set DataLogInfoModel (and
 * DataLogMaxCountModel, DeleteLogSeqList or Picout as needed), call an ExecTrans method, then read
 * LogInfoModels, DataLogInfoModel.LogCount, RegisterLogCount or UpdateLogCount. Every select goes
 * through Select, which runs a COUNT and a row query with the same WHERE clause, built by a
 * condition callback. AddIn, AddEquals and AddPeriod append clauses and name parameters @p0, @p1…
 * from the command's current parameter count. Dates are stored as invariant-culture text via ToDb
 * and read back via FromDb; these static helpers are also used by the other Sql classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Globalization;
using System.Text;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.Const;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ情報（T_TLOG_INFO）のDBアクセス。条件と登録値は DataLogInfoModel から読み、結果は LogInfoModels に入れる。
    /// </summary>
    public class SqlLogInfo : System.ComponentModel.Component
    {
        /// <summary>
        /// Select uses this list; ReadLog reads columns by name, so the order here need not match
        /// ReadLog.
        /// </summary>
        private const string COLUMNS = "LOG_SEQ, LOG_STATUS, OUTBREAK_TIME, SEARCH_DATETIME, CAMERA_DATETIME, SUMMER_TIMES_FLAG, TIME_ZONE, LOG_CONTENTS, LOG_EQUIPMENT_SEQ, LOG_CAMERA_SEQ, LOG_USER_SEQ, LOG_USER_NAME, SCREEN_ID, MESSAGE_ID, CATEGORY_DIV, REPORT_ID, SEX_ID, AGE_ID, GROUP_ID, COUNTRY_ID, RESULT_ID, SEARCH_DAY_OF_WEEK, NOTE, REP_FLAG, DISP_EQUIPMENT_NAME";

        /// <summary>DBに保存する日時の書式</summary>
        internal const string DATE_FORMAT = "yyyy-MM-dd HH:mm:ss";

        /// <summary>条件と登録値</summary>
        public LogInfoModel DataLogInfoModel { get; private set; } = new LogInfoModel();

        /// <summary>件数の上限</summary>
        public LogMaxCountModel DataLogMaxCountModel { get; private set; } = new LogMaxCountModel();

        /// <summary>取得結果</summary>
        public Collection<LogInfoModel> LogInfoModels { get; private set; } = new Collection<LogInfoModel>();

        /// <summary>削除するログSEQ（カンマ区切り）</summary>
        public string DeleteLogSeqList { get; set; }

        /// <summary>登録済み件数（GetLogCountの結果）</summary>
        public int RegisterLogCount { get; private set; }

        /// <summary>切出済みフラグ（UpdateSimilarLogInfo）</summary>
        public bool Picout { get; set; }

        /// <summary>更新件数（UpdateSimilarLogInfoの結果）</summary>
        public int UpdateLogCount { get; private set; }

        /// <summary>期間・条件でログを取得する（新しい順に MaxNumber 件、LogCount は条件に合う件数）</summary>
        public void LogInfoExecTrans(SQLiteDBConnection connection)
        {
            // A negative MaxNumber means no LIMIT; the rows come newest first, and LogCount still
            // counts every matching row.
            Select(connection, (cmd, where) => AddConditions(cmd, where), DataLogInfoModel.MaxNumber);
        }

        /// <summary>設定操作履歴の期間でログを取得する</summary>
        public void SettingLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // Runs the same conditions and limit as LogInfoExecTrans.
            Select(connection, (cmd, where) => AddConditions(cmd, where), DataLogInfoModel.MaxNumber);
        }

        /// <summary>ログSEQの一覧でログを取得する</summary>
        public void GapLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // A null list is treated as an empty one.
            int[] sequences = DataLogInfoModel.LogSequences ?? new int[0];
            Select(connection, (cmd, where) =>
            {
                // AddIn adds nothing for an empty list, so " AND 0" makes the WHERE false in
                // SQLite; an empty list then returns no rows and LogCount 0 instead of every row
                // of the status.
                if (sequences.Length == 0) where.Append(" AND 0");
                AddIn(cmd, where, "LOG_SEQ", sequences);
            }, DataLogInfoModel.MaxNumber);
        }

        /// <summary>ログSEQでログを１件取得する</summary>
        public void SelectLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // Select still adds LOG_STATUS, so the row must match both LogSeq and the model's
            // current LogStatus; -1 means no LIMIT.
            Select(connection, (cmd, where) => AddEquals(cmd, where, "LOG_SEQ", DataLogInfoModel.LogSeq), -1);
        }

        /// <summary>報告対象・アラーム種別・期間でアラームログを取得する</summary>
        public void AlarmReportLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // This overwrites LogStatus on the shared model, so the value stays AlarmLog for later
            // calls on the same instance.
            DataLogInfoModel.LogStatus = ConstAsDB.DataValue.AlarmLog;
            Select(connection, (cmd, where) =>
            {
                // A null or empty list adds no condition, so all equipment matches.
                AddIn(cmd, where, "LOG_EQUIPMENT_SEQ", DataLogInfoModel.CondTargets);
                // The alarm types are compared with the LOG_CONTENTS column.
                AddIn(cmd, where, "LOG_CONTENTS", DataLogInfoModel.CondAlarmTypes);
                AddPeriod(cmd, where);
            }, -1);
        }

        /// <summary>ログを１件登録する</summary>
        public void RegisterLogInfoExecTrans(SQLiteDBConnection connection)
        {
            LogInfoModel m = DataLogInfoModel;
            // The search time is the outbreak time plus TimeZone minutes, plus one hour when
            // summer time is on. For example, 10:00 with TimeZone 540 gives 19:00, or 20:00 with
            // the flag set.
            DateTime searchDateTime = m.OutbreakTime.AddMinutes(m.TimeZone).AddHours(m.SummerTimesFlag ? 1 : 0);
            using (SQLiteCommand cmd = new SQLiteCommand(
                "INSERT INTO T_TLOG_INFO (LOG_STATUS, OUTBREAK_TIME, SEARCH_DATETIME, CAMERA_DATETIME, SUMMER_TIMES_FLAG, TIME_ZONE, LOG_CONTENTS, LOG_EQUIPMENT_SEQ, LOG_CAMERA_SEQ, LOG_USER_SEQ, LOG_USER_NAME, SCREEN_ID, MESSAGE_ID, CATEGORY_DIV, REPORT_ID, SEX_ID, AGE_ID, GROUP_ID, COUNTRY_ID, RESULT_ID, SEARCH_DAY_OF_WEEK, NOTE, REP_FLAG, DISP_EQUIPMENT_NAME)" +
                " VALUES (@status, @outbreak, @search, @camera, @summer, @zone, @contents, @equipment, @cameraSeq, @user, @userName, @screen, @message, @category, @report, @sex, @age, @group, @country, @result, @dayOfWeek, @note, @rep, @dispName)"))
            {
                cmd.Parameters.AddWithValue("@status", m.LogStatus);
                // ToDb writes fixed-width text to the second, so sub-second parts are lost, and
                // text comparison in AddPeriod orders these values correctly.
                cmd.Parameters.AddWithValue("@outbreak", ToDb(m.OutbreakTime));
                cmd.Parameters.AddWithValue("@search", ToDb(searchDateTime));
                cmd.Parameters.AddWithValue("@camera", ToDb(m.CameraDateTime));
                cmd.Parameters.AddWithValue("@summer", m.SummerTimesFlag ? 1 : 0);
                cmd.Parameters.AddWithValue("@zone", m.TimeZone);
                // RestoreSingleQuote is applied to contents, screen id and note.
                // UpdateSimilarLogInfo applies it to LogContents too, so its comparison sees the
                // same transformed text.
                cmd.Parameters.AddWithValue("@contents", DBCommon.RestoreSingleQuote(m.LogContents));
                cmd.Parameters.AddWithValue("@equipment", m.LogEquipmentSeq);
                cmd.Parameters.AddWithValue("@cameraSeq", m.LogCameraSeq);
                cmd.Parameters.AddWithValue("@user", m.LogUserSeq);
                cmd.Parameters.AddWithValue("@userName", m.LogUserName);
                cmd.Parameters.AddWithValue("@screen", DBCommon.RestoreSingleQuote(m.ScreenId));
                cmd.Parameters.AddWithValue("@message", m.MessageId);
                cmd.Parameters.AddWithValue("@category", m.CategoryDiv);
                cmd.Parameters.AddWithValue("@report", m.ReportId);
                cmd.Parameters.AddWithValue("@sex", m.SexId);
                cmd.Parameters.AddWithValue("@age", m.AgeId);
                cmd.Parameters.AddWithValue("@group", m.GroupId);
                cmd.Parameters.AddWithValue("@country", m.CountryId);
                cmd.Parameters.AddWithValue("@result", m.ResultId);
                cmd.Parameters.AddWithValue("@dayOfWeek", m.SearchDayOfWeek);
                cmd.Parameters.AddWithValue("@note", DBCommon.RestoreSingleQuote(m.Note));
                // Booleans are stored as 1 or 0; ReadLog reads any nonzero value as true.
                cmd.Parameters.AddWithValue("@rep", m.RepFlag ? 1 : 0);
                cmd.Parameters.AddWithValue("@dispName", m.DispEquipmentName);
                connection.ExecCommand(cmd);
            }
        }

        /// <summary>種別の古いログから DeleteLogCount 件を削除する</summary>
        public void DeleteLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // The subquery takes the lowest LOG_SEQ values of the status, so the oldest entries by
            // sequence are removed first.
            using (SQLiteCommand cmd = new SQLiteCommand(
                "DELETE FROM T_TLOG_INFO WHERE LOG_SEQ IN (SELECT LOG_SEQ FROM T_TLOG_INFO WHERE LOG_STATUS = @status ORDER BY LOG_SEQ LIMIT @count)"))
            {
                cmd.Parameters.AddWithValue("@status", DataLogInfoModel.LogStatus);
                // SQLite treats a negative LIMIT as no limit, so the clamp to 0 keeps a negative
                // count from deleting every row of the status. For example, -5 deletes nothing.
                cmd.Parameters.AddWithValue("@count", Math.Max(DataLogMaxCountModel.DeleteLogCount, 0));
                connection.ExecCommand(cmd);
            }
        }

        /// <summary>全ログを削除する</summary>
        public void DeleteAllLogInfoExecTrans(SQLiteDBConnection connection)
        {
            // There is no WHERE clause, so rows of every status are removed.
            using (SQLiteCommand cmd = new SQLiteCommand("DELETE FROM T_TLOG_INFO"))
            {
                connection.ExecCommand(cmd);
            }
        }

        /// <summary>DeleteLogSeqList のログを削除する</summary>
        public void DeleteSpecificLogInfoExecTrans(SQLiteDBConnection connection)
        {
            List<int> sequences = new List<int>();
            // A null list is treated as empty, and entries that do not parse are skipped. For
            // example, "3, 5,,x" yields 3 and 5.
            foreach (string item in (DeleteLogSeqList ?? "").Split(','))
            {
                int seq;
                if (int.TryParse(item.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out seq)) sequences.Add(seq);
            }
            // Without this return, AddIn would add nothing and "DELETE … WHERE 1" would remove the
            // whole table.
            if (sequences.Count == 0) return;
            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                // "WHERE 1" is always true, so AddIn can append its clause starting with " AND".
                StringBuilder where = new StringBuilder(" WHERE 1");
                AddIn(cmd, where, "LOG_SEQ", sequences);
                cmd.CommandText = "DELETE FROM T_TLOG_INFO" + where;
                connection.ExecCommand(cmd);
            }
        }

        /// <summary>種別の登録件数を RegisterLogCount に取得する</summary>
        public void GetLogCount(SQLiteDBConnection connection)
        {
            using (SQLiteCommand cmd = new SQLiteCommand("SELECT COUNT(*) FROM T_TLOG_INFO WHERE LOG_STATUS = @status"))
            {
                cmd.Parameters.AddWithValue("@status", DataLogInfoModel.LogStatus);
                // ReadCount gives 0 when no row comes back.
                RegisterLogCount = ReadCount(connection, cmd);
            }
        }

        /// <summary>アラームログの報告項目を更新する</summary>
        public void UpdateLogInfo(SQLiteDBConnection connection)
        {
            LogInfoModel m = DataLogInfoModel;
            // Rows are matched by LOG_SEQ alone, with no LOG_STATUS check, and only the
            // report-related columns are changed.
            using (SQLiteCommand cmd = new SQLiteCommand(
                "UPDATE T_TLOG_INFO SET REPORT_ID = @report, SEX_ID = @sex, AGE_ID = @age, GROUP_ID = @group, NOTE = @note, COUNTRY_ID = @country, SEARCH_DAY_OF_WEEK = @dayOfWeek, RESULT_ID = @result WHERE LOG_SEQ = @seq"))
            {
                cmd.Parameters.AddWithValue("@report", m.ReportId);
                cmd.Parameters.AddWithValue("@sex", m.SexId);
                cmd.Parameters.AddWithValue("@age", m.AgeId);
                cmd.Parameters.AddWithValue("@group", m.GroupId);
                cmd.Parameters.AddWithValue("@note", DBCommon.RestoreSingleQuote(m.Note));
                cmd.Parameters.AddWithValue("@country", m.CountryId);
                cmd.Parameters.AddWithValue("@dayOfWeek", m.SearchDayOfWeek);
                cmd.Parameters.AddWithValue("@result", m.ResultId);
                cmd.Parameters.AddWithValue("@seq", m.LogSeq);
                connection.ExecCommand(cmd);
            }
        }

        /// <summary>
        /// 同じカメラ発生時刻・機器・カメラ・カテゴリ・内容のアラームログに、レコーダー発生時刻と切出済みを設定する
        /// </summary>
        public void UpdateSimilarLogInfo(SQLiteDBConnection connection)
        {
            LogInfoModel m = DataLogInfoModel;
            using (SQLiteCommand cmd = new SQLiteCommand(
                "UPDATE T_TLOG_INFO SET OUTBREAK_TIME = @outbreak, SUMMER_TIMES_FLAG = @summer, TIME_ZONE = @zone, REP_FLAG = @rep" +
                " WHERE LOG_STATUS = @status AND CAMERA_DATETIME = @camera AND LOG_EQUIPMENT_SEQ = @equipment AND LOG_CAMERA_SEQ = @cameraSeq AND CATEGORY_DIV = @category AND LOG_CONTENTS = @contents"))
            {
                cmd.Parameters.AddWithValue("@outbreak", ToDb(m.OutbreakTime));
                cmd.Parameters.AddWithValue("@summer", m.SummerTimesFlag ? 1 : 0);
                cmd.Parameters.AddWithValue("@zone", m.TimeZone);
                // REP_FLAG comes from the Picout property, not from DataLogInfoModel.RepFlag.
                cmd.Parameters.AddWithValue("@rep", Picout ? 1 : 0);
                // The status is always the alarm-log constant, whatever DataLogInfoModel.LogStatus
                // holds.
                cmd.Parameters.AddWithValue("@status", ConstAsDB.DataValue.AlarmLog);
                // The model's SearchDateTime is compared with the CAMERA_DATETIME column; both are
                // ToDb text, so they must match to the second.
                cmd.Parameters.AddWithValue("@camera", ToDb(m.SearchDateTime));
                cmd.Parameters.AddWithValue("@equipment", m.LogEquipmentSeq);
                cmd.Parameters.AddWithValue("@cameraSeq", m.LogCameraSeq);
                cmd.Parameters.AddWithValue("@category", m.CategoryDiv);
                cmd.Parameters.AddWithValue("@contents", DBCommon.RestoreSingleQuote(m.LogContents));
                // UpdateLogCount holds whatever ExecCommand returns for this UPDATE.
                UpdateLogCount = connection.ExecCommand(cmd);
            }
        }

        // ---------------------------------------------------------------------------------

        /// <summary>
        /// LOG_STATUS と追加条件で取得する。limit が負なら件数制限なし。LogCount に条件に合う件数を入れる。
        /// </summary>
        private void Select(SQLiteDBConnection connection, Action<SQLiteCommand, StringBuilder> conditions, int limit)
        {
            // Results go into a local collection and are assigned at the end, so an exception
            // leaves the previous LogInfoModels.
            Collection<LogInfoModel> result = new Collection<LogInfoModel>();
            using (SQLiteCommand count = new SQLiteCommand())
            using (SQLiteCommand select = new SQLiteCommand())
            {
                // The WHERE is built separately for each command because the @pN names come from
                // each command's own parameter count. Both start with @status, so the numbering
                // matches, and the callback must give the same conditions on both calls.
                StringBuilder where = new StringBuilder(" WHERE LOG_STATUS = @status");
                count.Parameters.AddWithValue("@status", DataLogInfoModel.LogStatus);
                conditions(count, where);
                count.CommandText = "SELECT COUNT(*) FROM T_TLOG_INFO" + where;

                where = new StringBuilder(" WHERE LOG_STATUS = @status");
                select.Parameters.AddWithValue("@status", DataLogInfoModel.LogStatus);
                conditions(select, where);
                select.CommandText = "SELECT " + COLUMNS + " FROM T_TLOG_INFO" + where + " ORDER BY LOG_SEQ DESC";
                // Only a non-negative limit adds LIMIT. For example, with limit 100 and 250
                // matching rows, 100 rows come back and LogCount is 250; a limit of 0 returns no
                // rows but still fills the count.
                if (limit >= 0)
                {
                    select.CommandText += " LIMIT @limit";
                    select.Parameters.AddWithValue("@limit", limit);
                }

                // The count runs before the row query, on the same connection.
                DataLogInfoModel.LogCount = ReadCount(connection, count);
                using (SQLiteDataReader reader = connection.ExecQuery(select))
                {
                    while (reader.Read())
                    {
                        result.Add(ReadLog(reader));
                    }
                }
            }
            LogInfoModels = result;
        }

        /// <summary>期間・曜日・報告項目・カメラの条件</summary>
        private void AddConditions(SQLiteCommand cmd, StringBuilder where)
        {
            LogInfoModel m = DataLogInfoModel;
            AddPeriod(cmd, where);
            // A day of week of 0 or less adds no day condition.
            if (m.CondDayOfWeek > 0) AddEquals(cmd, where, "SEARCH_DAY_OF_WEEK", m.CondDayOfWeek);
            AddIn(cmd, where, "MESSAGE_ID", m.CondColContentId);
            AddIn(cmd, where, "COUNTRY_ID", m.CondColCountryId);
            AddIn(cmd, where, "AGE_ID", m.CondColAgeId);
            AddIn(cmd, where, "GROUP_ID", m.CondColGroupId);
            AddIn(cmd, where, "RESULT_ID", m.CondColResultId);
            AddIn(cmd, where, "DISP_EQUIPMENT_NAME", m.CondCameraNames);
            // The equipment and camera lists are paired by index, and entries beyond the shorter
            // list are ignored. For example, equipment [1,2,3] with cameras [10,20] gives (1,10)
            // OR (2,20).
            int pairs = Math.Min(m.CondEquipmentIds.Count, m.CondCameraIds.Count);
            if (pairs > 0)
            {
                List<string> terms = new List<string>();
                for (int i = 0; i < pairs; i++)
                {
                    // Each name comes from the current parameter count, so it stays unique after
                    // the parameters that earlier AddIn and AddPeriod calls added.
                    string eq = "@p" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(eq, m.CondEquipmentIds[i]);
                    string cam = "@p" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(cam, m.CondCameraIds[i]);
                    terms.Add("(LOG_EQUIPMENT_SEQ = " + eq + " AND LOG_CAMERA_SEQ = " + cam + ")");
                }
                where.Append(" AND (").Append(string.Join(" OR ", terms)).Append(")");
            }
        }

        /// <summary>期間（開始が終了より後なら指定なし）</summary>
        private void AddPeriod(SQLiteCommand cmd, StringBuilder where)
        {
            // The range includes the start and excludes the end. When start equals end nothing
            // matches; when start is after end no period condition is added.
            if (DataLogInfoModel.StartDate <= DataLogInfoModel.EndDate)
            {
                where.Append(" AND SEARCH_DATETIME >= @start AND SEARCH_DATETIME < @end");
                cmd.Parameters.AddWithValue("@start", ToDb(DataLogInfoModel.StartDate));
                cmd.Parameters.AddWithValue("@end", ToDb(DataLogInfoModel.EndDate));
            }
        }

        private static void AddEquals(SQLiteCommand cmd, StringBuilder where, string column, object value)
        {
            // The name is taken from the parameter count before the add, so successive calls
            // produce @p1, @p2 and so on after @status.
            string name = "@p" + cmd.Parameters.Count;
            cmd.Parameters.AddWithValue(name, value);
            where.Append(" AND ").Append(column).Append(" = ").Append(name);
        }

        /// <summary>値の一覧の条件（空なら条件なし）</summary>
        internal static void AddIn<T>(SQLiteCommand cmd, StringBuilder where, string column, IEnumerable<T> values)
        {
            List<string> names = new List<string>();
            // A null sequence is treated as empty and adds no condition.
            foreach (T value in values ?? new T[0])
            {
                string name = "@p" + cmd.Parameters.Count;
                cmd.Parameters.AddWithValue(name, value);
                names.Add(name);
            }
            if (names.Count > 0) where.Append(" AND ").Append(column).Append(" IN (").Append(string.Join(", ", names)).Append(")");
        }

        private static int ReadCount(SQLiteDBConnection connection, SQLiteCommand cmd)
        {
            using (SQLiteDataReader reader = connection.ExecQuery(cmd))
            {
                // When the reader has no row the result is 0; otherwise the first column is
                // converted with the invariant culture.
                return reader.Read() ? Convert.ToInt32(reader.GetValue(0), CultureInfo.InvariantCulture) : 0;
            }
        }

        private static LogInfoModel ReadLog(SQLiteDataReader r)
        {
            return new LogInfoModel
            {
                LogSeq = ToInt(r["LOG_SEQ"]),
                LogStatus = ToInt(r["LOG_STATUS"]),
                OutbreakTime = FromDb(r["OUTBREAK_TIME"]),
                SearchDateTime = FromDb(r["SEARCH_DATETIME"]),
                CameraDateTime = FromDb(r["CAMERA_DATETIME"]),
                SummerTimesFlag = ToInt(r["SUMMER_TIMES_FLAG"]) != 0,
                TimeZone = ToInt(r["TIME_ZONE"]),
                LogContents = r["LOG_CONTENTS"] as string,
                LogEquipmentSeq = ToInt(r["LOG_EQUIPMENT_SEQ"]),
                LogCameraSeq = ToInt(r["LOG_CAMERA_SEQ"]),
                LogUserSeq = ToInt(r["LOG_USER_SEQ"]),
                LogUserName = r["LOG_USER_NAME"] as string,
                ScreenId = r["SCREEN_ID"] as string,
                MessageId = ToInt(r["MESSAGE_ID"]),
                CategoryDiv = ToInt(r["CATEGORY_DIV"]),
                ReportId = ToInt(r["REPORT_ID"]),
                SexId = ToInt(r["SEX_ID"]),
                AgeId = ToInt(r["AGE_ID"]),
                GroupId = ToInt(r["GROUP_ID"]),
                CountryId = ToInt(r["COUNTRY_ID"]),
                ResultId = ToInt(r["RESULT_ID"]),
                SearchDayOfWeek = ToInt(r["SEARCH_DAY_OF_WEEK"]),
                Note = r["NOTE"] as string,
                RepFlag = ToInt(r["REP_FLAG"]) != 0,
                DispEquipmentName = r["DISP_EQUIPMENT_NAME"] as string,
            };
        }

        internal static int ToInt(object value)
        {
            // Null and DBNull give 0; other values go through Convert.ToInt32, which throws on
            // text that is not a number.
            return (value == null || value is DBNull) ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        internal static string ToDb(DateTime value)
        {
            // Always uses DATE_FORMAT with the invariant culture, so FromDb can parse the value
            // back exactly.
            return value.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
        }

        internal static DateTime FromDb(object value)
        {
            // A DateTime from the provider is returned as is. Text must match DATE_FORMAT exactly,
            // and anything else (for example text with fractional seconds, or NULL) gives
            // DateTime.MinValue.
            if (value is DateTime) return (DateTime)value;
            string text = value as string;
            DateTime result;
            return (text != null && DateTime.TryParseExact(text, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out result)) ? result : DateTime.MinValue;
        }
    }
}
