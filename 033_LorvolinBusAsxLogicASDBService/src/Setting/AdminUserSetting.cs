/*
 * Reads and changes the administrator account. GetAdminUserInfo takes the first user that
 * User.Read returns for U.ADMIN_FLAG = 1, and UpdateAdminUserInfo relies on it to find the row to
 * change: the new ID goes to T_MUSER and the password to db2.T_MUSER2, both for that user's
 * USER_SEQ.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 管理者アカウント（T_MUSER の ADMIN_FLAG = 1 のうち最初の利用者）
    /// </summary>
    public class AdminUserSetting
    {
        /// <summary>管理者の ID とパスワードを更新する（0:成功、-1:管理者なし）</summary>
        public int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            AdminUserSettingModel admin = null;
            GetAdminUserInfo(ref admin);
            if (admin == null) return -1;
            // Both statements run inside one ExecTransCommand call and are keyed on the stored
            // admin's UserSeq, not on any sequence number in adminUserInfo.
            SQLiteDBConnection.ExecTransCommand(conn =>
            {
                SQLiteCommand command = new SQLiteCommand("update T_MUSER set USER_ID = @userId where USER_SEQ = @seq");
                command.Parameters.AddWithValue("@userId", adminUserInfo.UserId);
                command.Parameters.AddWithValue("@seq", admin.UserSeq);
                conn.ExecCommand(command);
                // insert or replace adds the password row when the user has none in T_MUSER2 yet,
                // and overwrites it otherwise.
                command = new SQLiteCommand("insert or replace into db2.T_MUSER2 (USER_SEQ, PASSWORD) values (@seq, @password)");
                command.Parameters.AddWithValue("@seq", admin.UserSeq);
                command.Parameters.AddWithValue("@password", adminUserInfo.Password);
                conn.ExecCommand(command);
            }, 0, 1000, true);
            return 0;
        }

        public void GetAdminUserInfo(ref AdminUserSettingModel adminUserInfo)
        {
            List<AdminUserSettingModel> admins = User.Read<AdminUserSettingModel>("U.ADMIN_FLAG = 1", null);
            // adminUserInfo is left as passed when no row matches, which is why
            // UpdateAdminUserInfo presets it to null to detect that case.
            if (admins.Count > 0) adminUserInfo = admins[0];
        }
    }
}
