/*
 * Implements IWcfAsDb by passing requests to TimeLineInfo and User and turning their answers into
 * result objects. Each method starts from a new result and sets Result to 0 only when data or a
 * successful login comes back, so any other path returns the result class's initial value. The two
 * timeline methods log any exception with APLog and return the unfilled result.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.WcfDbIfLib;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// タイムラインサーバ向け WCF サービス（IWcfAsDb）。Result は 0：正常、1：該当なし・エラー
    /// </summary>
    public class wcfASDBService : IWcfAsDb
    {
        private const string TRACE_FILE_NAME = "wcfASDBService";

        /// <summary>録画装置・チャンネル・期間のタイムライン（astldb.db の T_TIMELINE_INFO）</summary>
        public GetTimeLineInfoResult GetTimeLineInfo(GetTimeLineInfoParameter getTimeLineInfoParam)
        {
            GetTimeLineInfoResult result = new GetTimeLineInfoResult();
            try
            {
                result.TimeLineInfoColl = new TimeLineInfo().GetTimeLineInfo(getTimeLineInfoParam.recIpAddress, getTimeLineInfoParam.recPort,
                    getTimeLineInfoParam.recChList, getTimeLineInfoParam.recStart, getTimeLineInfoParam.recFin);
                // An empty collection leaves Result at its initial value, even though the
                // collection is returned.
                if (result.TimeLineInfoColl.Count > 0) result.Result = 0;
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, ex.ToString());
            }
            return result;
        }

        /// <summary>タイムラインが保持している最も古い録画の開始日時</summary>
        public GetLifeTimeInfoResult GetLifeTimeInfo()
        {
            GetLifeTimeInfoResult result = new GetLifeTimeInfoResult();
            try
            {
                // A null lifetime leaves LifeTime unset and Result unchanged.
                DateTime? lifeTime = new TimeLineInfo().GetLifeTime();
                if (lifeTime.HasValue)
                {
                    result.LifeTime = lifeTime.Value;
                    result.Result = 0;
                }
            }
            catch (Exception ex)
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, ex.ToString());
            }
            return result;
        }

        public UserAuthenticationResult UserAuthentication(UserAuthenticationParameter userAuthenticationParam)
        {
            int adminFlag = 0, monitor = 0, group = 0, sequence = 0;
            // Only the return code reaches the reply; the values returned through the ref
            // arguments are not passed on. This method has no catch, so an exception reaches the
            // WCF caller.
            int ret = new User().UserAuthentication(userAuthenticationParam.userId, userAuthenticationParam.password, ref adminFlag, ref monitor, ref group, ref sequence);
            // A return value of 1 maps to Result 0; any other value maps to 1.
            return new UserAuthenticationResult { Result = ret == 1 ? 0 : 1 };
        }
    }
}
