using System;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// タイムラインサーバ向け WCF サービス（IWcfAsDb）。Result は 0：正常、1：該当なし・エラー
    /// </summary>
    public class wcfASDBService : IWcfAsDb
    {
        public GetTimeLineInfoResult GetTimeLineInfo(GetTimeLineInfoParameter getTimeLineInfoParam)
        {
            GetTimeLineInfoResult result = new GetTimeLineInfoResult();
            if (SettingStore.Load("TimeLineInfo.TimeLineInfo", ref result.TimeLineInfoColl)) result.Result = 0;
            return result;
        }

        public GetLifeTimeInfoResult GetLifeTimeInfo()
        {
            GetLifeTimeInfoResult result = new GetLifeTimeInfoResult();
            if (SettingStore.Load("TimeLineInfo.LifeTime", ref result.LifeTime)) result.Result = 0;
            return result;
        }

        public UserAuthenticationResult UserAuthentication(UserAuthenticationParameter userAuthenticationParam)
        {
            int adminFlag = 0, monitor = 0, group = 0, sequence = 0;
            int ret = new User().UserAuthentication(userAuthenticationParam.userId, userAuthenticationParam.password, ref adminFlag, ref monitor, ref group, ref sequence);
            return new UserAuthenticationResult { Result = ret == 1 ? 0 : 1 };
        }
    }
}
