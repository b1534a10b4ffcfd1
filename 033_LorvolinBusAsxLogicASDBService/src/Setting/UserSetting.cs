/*
 * Each user lives in two places: the core columns in T_MUSER, with the password in db2.T_MUSER2,
 * and the full UserSettingDataModel with camera permissions in SettingStore under
 * "UserSetting.User#" plus UserSeq. Add and Update first write the tables in one transaction and
 * then save the store entry after it. The UserSettingDataModel overload of GetUserList merges the
 * two, with the table columns taking precedence. The permission methods load every user, change
 * the camera partitions for one equipment, and save each changed user's entry back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// UserSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class UserSetting
    {
        /// <summary>利用者を追加する（0:成功、-1:利用者 ID 重複）。表示権限などは設定保存に置く</summary>
        public int AddUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            // The duplicate check runs before the transaction starts; any nonzero answer from
            // GetUserCheckInfo means the ID is taken.
            if (new User().GetUserCheckInfo(userData.UserId) != 0) return -1;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("insert into T_MUSER (USER_ID, ADMIN_FLAG, INDIVIDUAL_GROUP_SETTING) values (@userId, @adminFlag, @individual)");
                command.Parameters.AddWithValue("@userId", userData.UserId);
                command.Parameters.AddWithValue("@adminFlag", userData.AdminFlag);
                command.Parameters.AddWithValue("@individual", userData.IndividualGroupSetting);
                conn.ExecCommand(command);
                // last_insert_rowid on the same connection gives the row just inserted, so it must
                // run before SavePassword inserts anything. The sequence is written back into the
                // caller's object and used for the password row and the store key.
                using (SQLiteDataReader reader = conn.ExecQuery(new SQLiteCommand("select last_insert_rowid()")))
                {
                    reader.Read();
                    userData.UserSeq = reader.GetInt32(0);
                }
                SavePassword(conn, userData);
            }, 0, 1000, true);
            // Runs after the transaction, so the store entry is written separately from the table
            // rows.
            SettingStore.Save(Key(userData.UserSeq), userData);
            return 0;
        }
        /// <summary>利用者を更新する（0:成功、-1:利用者なし、-2:利用者 ID 重複）</summary>
        public int UpdateUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            int result = 0;
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                // The user's own row is excluded, so saving an unchanged user ID passes the check.
                SQLiteCommand check = new SQLiteCommand("select count(*) from T_MUSER where USER_ID = @userId and USER_SEQ <> @seq");
                check.Parameters.AddWithValue("@userId", userData.UserId);
                check.Parameters.AddWithValue("@seq", userData.UserSeq);
                using (SQLiteDataReader reader = conn.ExecQuery(check))
                {
                    reader.Read();
                    if (reader.GetInt64(0) > 0) { result = -2; return; }
                }
                SQLiteCommand command = new SQLiteCommand("update T_MUSER set USER_ID = @userId, ADMIN_FLAG = @adminFlag, INDIVIDUAL_GROUP_SETTING = @individual where USER_SEQ = @seq");
                command.Parameters.AddWithValue("@userId", userData.UserId);
                command.Parameters.AddWithValue("@adminFlag", userData.AdminFlag);
                command.Parameters.AddWithValue("@individual", userData.IndividualGroupSetting);
                command.Parameters.AddWithValue("@seq", userData.UserSeq);
                // A zero result from ExecCommand is taken to mean no user has that sequence, so
                // nothing else is written.
                if (conn.ExecCommand(command) == 0) { result = -1; return; }
                SavePassword(conn, userData);
            }, 0, 1000, true);
            // The store entry is replaced only when the table update succeeded.
            if (result == 0) SettingStore.Save(Key(userData.UserSeq), userData);
            return result;
        }

        internal static string Key(int userSeq)
        {
            // Example: UserSeq 5 gives "UserSetting.User#5". The method is internal so other
            // classes in the assembly can reach the same entries.
            return "UserSetting.User#" + userSeq;
        }

        private static void SavePassword(SQLiteDBConnection conn, UserDataModel user)
        {
            // A null password leaves any existing password row as it is, so an update without a
            // password keeps the old one.
            if (user.Password == null) return;
            // The db2 prefix names an attached SQLite database, which must be attached on this
            // connection.
            SQLiteCommand command = new SQLiteCommand("insert or replace into db2.T_MUSER2 (USER_SEQ, PASSWORD) values (@seq, @password)");
            command.Parameters.AddWithValue("@seq", user.UserSeq);
            command.Parameters.AddWithValue("@password", user.Password);
            conn.ExecCommand(command);
        }
        /// <summary>機器を表示権限に選んでいる利用者（全カメラを許可された利用者を除く）がいれば 1、いなければ 0</summary>
        public int ConfirmEquipmentInfoUsageFromEnableCamera(OperationDataModel.EquipmentModel equipment)
        {
            Collection<UserSettingDataModel> users = null;
            // int.MaxValue lifts the count limit so every user is checked.
            GetUserList(ref users, int.MaxValue);
            // Users allowed all cameras and users with no partition list do not count.
            return users.Any(u => !u.AllEnabledFlag && u.CameraPartInfo != null && u.CameraPartInfo.Any(p => p.CameraPartEquip == equipment.EquipmentId)) ? 1 : 0;
        }
        /// <summary>利用者が自動ログオンの利用者（システム設定）なら 1、でなければ 0</summary>
        public int ConfirmUserInfoUsage(Collection<SettingDataModel.UserSettingDataModel> deleteUsers)
        {
            BasicSettingModel basic;
            new SettingSystemSetting().GetSystemInfo(out basic);
            // Returns 1 only when auto logon is on and one of the users to be deleted is the auto
            // logon user.
            return basic != null && basic.AutoLogOnFlag && deleteUsers.Any(u => u.UserSeq == basic.AutoLogOnUserSeq) ? 1 : 0;
        }
        /// <summary>利用者一覧（maxUser 件まで）</summary>
        public int GetUserList(ref Collection<OperationDataModel.UserDataModel> colAllUserDataModel, int maxUser)
        {
            colAllUserDataModel = new Collection<UserDataModel>();
            foreach (UserDataModel user in User.Read<UserDataModel>(null, null))
            {
                // A maxUser of 0 or less gives an empty list. Every row is still read, and rows
                // past the limit are skipped.
                if (colAllUserDataModel.Count < maxUser) colAllUserDataModel.Add(user);
            }
            return 0;
        }
        /// <summary>利用者設定一覧（maxUser 件まで、表示権限などを含む）</summary>
        public int GetUserList(ref Collection<SettingDataModel.UserSettingDataModel> colUserDataModel, int maxUser)
        {
            colUserDataModel = new Collection<UserSettingDataModel>();
            foreach (UserSettingDataModel user in User.Read<UserSettingDataModel>(null, null))
            {
                if (colUserDataModel.Count >= maxUser) break;
                UserSettingDataModel saved = null;
                // When an entry is stored, only UserSeq, UserId, AdminFlag and Password are taken
                // from the table; every other field, including the permissions, comes from the
                // stored copy.
                if (SettingStore.Load(Key(user.UserSeq), ref saved))
                {
                    saved.UserSeq = user.UserSeq;
                    saved.UserId = user.UserId;
                    saved.AdminFlag = user.AdminFlag;
                    saved.Password = user.Password;
                    colUserDataModel.Add(saved);
                }
                else
                {
                    // With no stored entry, the user is returned as User.Read built it.
                    colUserDataModel.Add(user);
                }
            }
            return 0;
        }
        /// <summary>機器を表示権限に持つ利用者に、その機器の全チャンネルのカメラを加える</summary>
        public void AddFishEyeCameraChannelAll(OperationDataModel.EquipmentModel equipment)
        {
            // Union keeps the existing order and drops duplicates; for example, ids 1, 2 with
            // cameras 2, 3 give 1, 2, 3.
            EditEnableCamera(equipment.EquipmentId, ids => ids.Union(equipment.CameraList.Values.Select(c => c.CameraId)));
        }
        /// <summary>機器を表示権限に持つ利用者に、その機器の 1 チャンネル目のカメラを加える</summary>
        public void AddFishEyeCameraChannelOne(OperationDataModel.EquipmentModel equipment)
        {
            // The camera with the lowest ChannelId is added; an empty camera list adds nothing.
            EditEnableCamera(equipment.EquipmentId, ids => ids.Union(equipment.CameraList.Values.OrderBy(c => c.ChannelId).Take(1).Select(c => c.CameraId)));
        }
        /// <summary>機器を表示権限に持つ利用者ごとに、その機器のカメラ ID を edit の結果に置き換えて保存する</summary>
        private void EditEnableCamera(int equipmentId, Func<IEnumerable<int>, IEnumerable<int>> edit)
        {
            Collection<UserSettingDataModel> users = null;
            GetUserList(ref users, int.MaxValue);
            // Only users that already have a partition for this equipment are touched; others gain
            // nothing.
            foreach (UserSettingDataModel user in users.Where(u => u.CameraPartInfo != null && u.CameraPartInfo.Any(p => p.CameraPartEquip == equipmentId)))
            {
                foreach (UserDataCameraPartition part in user.CameraPartInfo.Where(p => p.CameraPartEquip == equipmentId))
                    part.CameraPartCameraID = new Collection<int>(edit(part.CameraPartCameraID ?? new Collection<int>()).ToList());
                SettingStore.Save(Key(user.UserSeq), user);
            }
        }
        /// <summary>全カメラを許可された利用者の表示権限に、機器とそのカメラを入れる</summary>
        public void CheckAllEnable(OperationDataModel.EquipmentModel equipment)
        {
            Collection<UserSettingDataModel> users = null;
            GetUserList(ref users, int.MaxValue);
            foreach (UserSettingDataModel user in users.Where(u => u.AllEnabledFlag))
            {
                // Any existing partition for the equipment is dropped and a fresh one holding all
                // its cameras is appended, so running this twice gives the same result.
                List<UserDataCameraPartition> parts = (user.CameraPartInfo ?? new Collection<UserDataCameraPartition>()).Where(p => p.CameraPartEquip != equipment.EquipmentId).ToList();
                parts.Add(new UserDataCameraPartition { CameraPartEquip = equipment.EquipmentId, CameraPartCameraID = new Collection<int>(equipment.CameraList.Values.Select(c => c.CameraId).ToList()) });
                user.CameraPartInfo = new Collection<UserDataCameraPartition>(parts);
                SettingStore.Save(Key(user.UserSeq), user);
            }
        }
        /// <summary>利用者の表示権限から機器のカメラを除く（機器の表示権限は残る）</summary>
        public void DeleteEnableFishEyeCameraFromTable(OperationDataModel.EquipmentModel equipment)
        {
            // Example: ids 1, 2, 3 minus cameras 2, 3 leave 1. The partition stays even when it
            // ends up empty.
            EditEnableCamera(equipment.EquipmentId, ids => ids.Except(equipment.CameraList.Values.Select(c => c.CameraId)));
        }
        /// <summary>利用者を削除する（パスワードはトリガで T_MUSER2 からも消える）</summary>
        public void DeleteUserInfo(Collection<SettingDataModel.UserSettingDataModel> userData)
        {
            // All deletes run in one transaction; the store entries are removed afterwards, one
            // call per user.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                foreach (UserSettingDataModel user in userData)
                {
                    SQLiteCommand command = new SQLiteCommand("delete from T_MUSER where USER_SEQ = @seq");
                    command.Parameters.AddWithValue("@seq", user.UserSeq);
                    conn.ExecCommand(command);
                }
            }, 0, 1000, true);
            foreach (UserSettingDataModel user in userData) SettingStore.Remove(Key(user.UserSeq));
        }
    }
}
