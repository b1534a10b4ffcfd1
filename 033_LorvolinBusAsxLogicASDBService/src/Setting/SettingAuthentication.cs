/*
 * Authenticates through User.UserAuthentication and discards its monitor, group and sequence
 * outputs. On a result of 1, it looks up the user's UserSeq by USER_ID.
 */
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定画面の利用者認証（結果は User.UserAuthentication と同じ）
    /// </summary>
    public class SettingAuthentication
    {
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int userSeq)
        {
            int monitor = 0, group = 0, sequence = 0;
            int result = new User().UserAuthentication(userId, password, ref adminFlag, ref monitor, ref group, ref sequence);
            if (result == 1)
            {
                // seq starts from the caller's value, so userSeq stays unchanged if no row
                // matches. If several rows match, the last one wins.
                int seq = userSeq;
                User.Read<UserDataModel>("U.USER_ID = @userId", c => c.Parameters.AddWithValue("@userId", userId)).ForEach(u => seq = u.UserSeq);
                userSeq = seq;
            }
            return result;
        }
    }
}
