/*
 * Authenticates and looks up users. The user rows in T_MUSER are joined with passwords in
 * db2.T_MUSER2, and each user's saved maximum-monitor settings from SettingStore are laid over
 * them. Read is the single row loader that every lookup shares. Authentication checks, in order,
 * that the user exists, the password, and the T_MUSER_LIMIT expiry, then fills the start-monitor
 * values from the live monitor setting. Password changes and auto-logon go through the same
 * loader.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 利用者（T_MUSER、パスワードは暗号化された asuserdb.db の T_MUSER2）の認証と参照
    /// </summary>
    public class User
    {
        /// <summary>
        /// The left join keeps users that have no password row. Their PASSWORD column is null.
        /// </summary>
        private const string SelectUsers =
            "select U.USER_SEQ, U.USER_ID, U.ADMIN_FLAG, U.INDIVIDUAL_GROUP_SETTING, P.PASSWORD" +
            " from T_MUSER U left join db2.T_MUSER2 P on P.USER_SEQ = U.USER_SEQ";

        /// <summary>条件（where 句、無ければ null）に合う利用者を USER_SEQ 順に読む</summary>
        internal static List<T> Read<T>(string where, Action<SQLiteCommand> bind) where T : UserDataModel, new()
        {
            List<T> users = new List<T>();
            // The trailing arguments 0, 1000, true are the same ones used by every call in this
            // document that touches db2.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // The caller's where clause is spliced in as text, with its values bound through
                // bind. A null where lists every user.
                SQLiteCommand command = new SQLiteCommand(SelectUsers + (where == null ? "" : " where " + where) + " order by U.USER_SEQ");
                if (bind != null) bind(command);
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    while (reader.Read())
                    {
                        // Column indexes 0 to 4 follow the order of SelectUsers. A null password
                        // stays null rather than becoming an empty string.
                        users.Add(new T
                        {
                            UserSeq = Convert.ToInt32(reader[0]),
                            UserId = Convert.ToString(reader[1]),
                            AdminFlag = Convert.ToInt32(reader[2]),
                            IndividualGroupSetting = Convert.ToInt32(reader[3]),
                            Password = reader.IsDBNull(4) ? null : Convert.ToString(reader[4]),
                        });
                    }
                }
            }, 0, 1000, true);
            // The monitor maxima are kept with the rest of the user's settings (UserSetting.AddUserInfo / UpdateUserInfo).
            foreach (T user in users)
            {
                UserSettingDataModel saved = null;
                // Users without a saved settings entry keep the MaxMonitorInfo the model starts
                // with.
                if (SettingStore.Load(UserSetting.Key(user.UserSeq), ref saved)) user.MaxMonitorInfo = saved.MaxMonitorInfo;
            }
            return users;
        }

        private static UserDataModel Find(string userId)
        {
            // If several rows share the ID, the lowest USER_SEQ wins, because of the order by.
            List<UserDataModel> users = Read<UserDataModel>("U.USER_ID = @userId", c => c.Parameters.AddWithValue("@userId", userId));
            return users.Count == 0 ? null : users[0];
        }

        /// <summary>
        /// 利用者認証（1:OK、2:NG（利用者なし・パスワード違い）、3:ログイン不可（使用期限切れ））
        /// </summary>
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            UserDataModel user = Find(userId);
            // The password is checked before the expiry, so an expired user with a wrong password
            // gets 2, not 3.
            if (user == null || user.Password != password) return 2;
            // The expiry is looked up by user ID in a second query.
            if (!CheckLimitDateTime(userId)) return 3;
            adminFlag = user.AdminFlag;
            // The start-monitor values come from the system-wide live monitor setting, the same
            // for every user.
            GetStartMonitor(ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
            return 1;
        }

        /// <summary>起動時モニターの表示（ライブモニター設定）</summary>
        private static void GetStartMonitor(ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            LiveMonitorSettingModel live = new LiveMonitorSettingModel();
            new SettingSystemSetting().GetLiveMonitorInfo(ref live);
            startMonitorStatus = live.StartMonitorStatus;
            startGroupSeq = live.StartGroupSeq;
            startSequenceSeq = live.StartSequenceSeq;
        }

        /// <summary>使用期限（T_MUSER_LIMIT、行が無ければ無期限）内なら true</summary>
        public bool CheckLimitDateTime(string userId)
        {
            object limit = null;
            bool found = false;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // The left join yields a row with a null limit when the user has no limit row.
                // Only the first row read counts.
                SQLiteCommand command = new SQLiteCommand("select L.LIMIT_DATETIME from T_MUSER U left join T_MUSER_LIMIT L on L.USER_SEQ = U.USER_SEQ where U.USER_ID = @userId");
                command.Parameters.AddWithValue("@userId", userId);
                using (SQLiteDataReader reader = conn.ExecQuery(command))
                {
                    if (reader.Read())
                    {
                        found = true;
                        limit = reader.IsDBNull(0) ? null : reader[0];
                    }
                }
            });
            // An unknown user gives false, and no limit gives true. Otherwise the local time must
            // not pass the limit: with a limit of 18:00, a login at 17:59 passes and one at 18:01
            // fails.
            return found && (limit == null || DateTime.Now <= Convert.ToDateTime(limit));
        }

        /// <summary>パスワード変更（0:成功、-1:利用者なし・旧パスワード違い）</summary>
        public int UpdatePassword(string userId, string oldPassword, string newPassword)
        {
            UserDataModel user = Find(userId);
            // The old password must match what Read returned. Otherwise -1 is returned and nothing
            // is written.
            if (user == null || user.Password != oldPassword) return -1;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // "insert or replace" also creates the password row for a user who had none.
                SQLiteCommand command = new SQLiteCommand("insert or replace into db2.T_MUSER2 (USER_SEQ, PASSWORD) values (@seq, @password)");
                command.Parameters.AddWithValue("@seq", user.UserSeq);
                command.Parameters.AddWithValue("@password", newPassword);
                conn.ExecCommand(command);
            }, 0, 1000, true);
            return 0;
        }

        /// <summary>自動ログオンの利用者（システム設定）と起動時モニターの表示（ライブモニター設定）。1:あり、0:自動ログオンなし</summary>
        public int GetAutoLogOnUserInfo(ref string userId, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            BasicSettingModel basic;
            UserDataModel user = null;
            new SettingSystemSetting().GetSystemInfo(out basic);
            // Any of these ends the call with 0 and leaves all ref outputs untouched: no system
            // info, auto-logon off, or the configured user missing.
            if (basic == null || !basic.AutoLogOnFlag || GetUserInfo(basic.AutoLogOnUserSeq, ref user) != 0) return 0;
            userId = user.UserId;
            adminFlag = user.AdminFlag;
            GetStartMonitor(ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
            return 1;
        }

        public int GetAllUserInfo(ref List<UserDataModel> userList)
        {
            userList = Read<UserDataModel>(null, null);
            return 0;
        }

        public int GetUserInfo(int userSeq, ref UserDataModel user)
        {
            List<UserDataModel> users = Read<UserDataModel>("U.USER_SEQ = @seq", c => c.Parameters.AddWithValue("@seq", userSeq));
            // On -1 the ref user keeps whatever the caller passed in.
            if (users.Count == 0) return -1;
            user = users[0];
            return 0;
        }

        /// <summary>利用者 ID が登録済みなら 1、未登録なら 0</summary>
        public int GetUserCheckInfo(string userId)
        {
            return Find(userId) == null ? 0 : 1;
        }
    }
}
