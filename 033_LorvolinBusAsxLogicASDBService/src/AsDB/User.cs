using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 利用者の認証と参照（利用者一覧は UserSetting が保存する）
    /// </summary>
    public class User
    {
        /// <summary>利用者一覧の保存名（UserSetting.AddUserInfo / UpdateUserInfo と同じ）</summary>
        internal const string UsersKey = "UserSetting.UserInfo";

        internal static List<UserSettingDataModel> Users()
        {
            Collection<UserSettingDataModel> users = new Collection<UserSettingDataModel>();
            SettingStore.Load(UsersKey, ref users);
            return new List<UserSettingDataModel>(users);
        }

        private static UserSettingDataModel Find(string userId)
        {
            return Users().Find(u => u.UserId == userId);
        }

        /// <summary>利用者認証（0：成功、-1：利用者なしまたはパスワード違い、-2：有効期限切れ）</summary>
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            UserSettingDataModel user = Find(userId);
            if (user == null || user.Password != password) return -1;
            if (!CheckLimitDateTime(userId)) return -2;
            adminFlag = user.AdminFlag;
            return 0;
        }

        /// <summary>有効期限内なら true（期限の無い利用者も true）</summary>
        public bool CheckLimitDateTime(string userId)
        {
            UserSettingDataModel user = Find(userId);
            if (user == null) return false;
            DateTime limit = DateTime.MaxValue;
            SettingStore.Load("User.LimitDateTime#" + user.UserSeq, ref limit);
            return DateTime.Now <= limit;
        }

        public int UpdatePassword(string userId, string oldPassword, string newPassword)
        {
            UserSettingDataModel user = Find(userId);
            if (user == null || user.Password != oldPassword) return -1;
            user.Password = newPassword;
            SettingStore.Put(UsersKey, user);
            return 0;
        }

        public int GetAutoLogOnUserInfo(ref string userId, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq)
        {
            return -1;
        }

        public int GetAllUserInfo(ref List<UserDataModel> userList)
        {
            userList = new List<UserDataModel>(Users());
            return 0;
        }

        public int GetUserInfo(int userSeq, ref UserDataModel user)
        {
            UserSettingDataModel found = Users().Find(u => u.UserSeq == userSeq);
            if (found == null) return -1;
            user = found;
            return 0;
        }

        /// <summary>利用者 ID が登録済みなら 1、未登録なら 0</summary>
        public int GetUserCheckInfo(string userId)
        {
            return Find(userId) == null ? 0 : 1;
        }
    }
}
