/*
 * Reads and clears recorder timeline rows in the SQLite database reached through the
 * "TimeLineLocal" connection. Each public method opens its own transaction through
 * SQLiteDBConnection.ExecTransCommand. The three clear methods share DeleteAll. The range query
 * builds one parameter per channel and collects rows into a collection inside the callback, then
 * returns it after the transaction. GetLifeTime returns the earliest START_TIME, or null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// TimeLineInfo: the timeline database (astldb.db, connection "TimeLineLocal", tables of aplxml\db\astldb.sql),
    /// which the recorders' timeline collection fills: read by the timeline WCF service, cleared by ASDB.
    /// </summary>
    public class TimeLineInfo
    {
        /// <summary>
        /// Connection name shared by every query here. DBDataTable.initialize creates this
        /// database's tables under the same name.
        /// </summary>
        private const string CONNECTION_NAME = "TimeLineLocal";

        public int DeleteAllTimeLineColError()
        {
            return DeleteAll("T_TIMELINE_COL_ERROR");
        }
        public int DeleteAllTimeLineColRangeInfo()
        {
            return DeleteAll("T_TIMELINE_COL_RANGE_INFO");
        }
        public int DeleteAllTimeLineInfo()
        {
            return DeleteAll("T_TIMELINE_INFO");
        }

        private static int DeleteAll(string table)
        {
            // The table name is concatenated into the SQL, so it comes only from the three
            // constants above. The delete runs as one transaction per table.
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn => conn.ExecCommand("delete from " + table));
            return 0;
        }

        /// <summary>
        /// 録画装置（IP アドレス、ポート）の指定チャンネルのうち、期間 start～fin に掛かる録画を開始日時順に返す
        /// </summary>
        public Collection<TimeLineInfoResult> GetTimeLineInfo(string recIpAddress, int recPort, List<int> recChList, DateTime start, DateTime fin)
        {
            Collection<TimeLineInfoResult> timeLines = new Collection<TimeLineInfoResult>();
            SQLiteCommand command = new SQLiteCommand();
            List<string> channels = new List<string>();
            foreach (int channel in recChList)
            {
                // Names run @ch0, @ch1 and so on. For recChList [3, 5], the clause becomes
                // "CHANNEL in (@ch0, @ch1)", bound to 3 and 5.
                channels.Add("@ch" + channels.Count);
                command.Parameters.AddWithValue(channels[channels.Count - 1], channel);
            }
            // A row overlaps the range when it starts no later than fin and ends no earlier than
            // start. A recording from 10:00 to 11:00 matches a range from 10:30 to 12:00. Rows are
            // ordered by channel first, then by start time.
            command.CommandText = "select CHANNEL, START_TIME, END_TIME, RECORD_TYPE from T_TIMELINE_INFO where REC_IP_ADDRESS = @address and REC_PORT = @port"
                + " and CHANNEL in (" + string.Join(", ", channels) + ") and datetime(START_TIME) <= datetime(@fin) and datetime(END_TIME) >= datetime(@start)"
                + " order by CHANNEL, datetime(START_TIME)";
            command.Parameters.AddWithValue("@address", recIpAddress);
            command.Parameters.AddWithValue("@port", recPort);
            command.Parameters.AddWithValue("@start", start);
            command.Parameters.AddWithValue("@fin", fin);
            // The command is built outside the transaction and only executed inside it. The rows
            // are gathered into timeLines before the method returns.
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    while (reader.Read())
                    {
                        // Reader indexes 0 to 3 follow the column order of the select above.
                        timeLines.Add(new TimeLineInfoResult { Channel = Convert.ToInt32(reader[0]), StartTime = reader.GetDateTime(1), EndTime = reader.GetDateTime(2), RecordType = Convert.ToInt32(reader[3]) });
                    }
                }
            });
            return timeLines;
        }

        /// <summary>
        /// タイムラインが保持している最も古い録画の開始日時（録画が無ければ null）
        /// </summary>
        public DateTime? GetLifeTime()
        {
            DateTime? lifeTime = null;
            SQLiteDBConnection.ExecTransCommand(CONNECTION_NAME, conn =>
            {
                // Sorting by datetime(START_TIME) with limit 1 gives the single oldest row.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select START_TIME from T_TIMELINE_INFO order by datetime(START_TIME) limit 1")))
                {
                    // No row leaves lifeTime null, which is the value returned for an empty
                    // timeline.
                    if (reader.Read()) lifeTime = reader.GetDateTime(0);
                }
            });
            return lifeTime;
        }
    }
}
