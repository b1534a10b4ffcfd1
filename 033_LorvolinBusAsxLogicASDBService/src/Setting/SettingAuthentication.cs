using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設定画面の利用者認証
    /// </summary>
    public class SettingAuthentication
    {
        public int UserAuthentication(string userId, string password, ref int adminFlag, ref int userSeq)
        {
            int monitor = 0, group = 0, sequence = 0;
            int result = new User().UserAuthentication(userId, password, ref adminFlag, ref monitor, ref group, ref sequence);
            if (result == 0)
            {
                var found = User.Users().Find(u => u.UserId == userId);
                if (found != null) userSeq = found.UserSeq;
            }
            return result;
        }
    }
}
