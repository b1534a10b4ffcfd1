/*
 * Constants shared by the ASDB code: log kind values for LOG_STATUS, return codes, the modes and
 * results of DBCommon.InputCheck, indexes into an equipment and camera pair, and the task name
 * used in log output.
 */
namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.Const
{
    /// <summary>
    /// ASDBの定数
    /// </summary>
    public static class ConstAsDB
    {
        /// <summary>ログ種別（T_TLOG_INFO.LOG_STATUS）</summary>
        public static class DataValue
        {
            public const int AlarmLog = 0;
            public const int HardErrorLog = 1;
            public const int NetErrorLog = 2;
            public const int SystemLog = 3;
            public const int OperationLog = 4;
            public const int CNT_1 = 1;
        }

        /// <summary>戻り値</summary>
        public static class RtnValue
        {
            public const int RTN_SUCCESS = 0;
            public const int ERR_NOTFOUND_RESULT = 1;
            public const int RTN_INT_INIT = -9999;
        }

        /// <summary>DBCommon.InputCheck のモードと結果</summary>
        public static class DbInputCheck
        {
            /// <summary>0以上を許可</summary>
            public const int ZERO_OK = 0;
            /// <summary>1以上を許可</summary>
            public const int ZERO_NG = 1;
            /// <summary>
            /// RET_OK shares the value 0 with ZERO_OK and RTN_SUCCESS, so a result can be told
            /// apart from a mode only by where it is used.
            /// </summary>
            public const int RET_OK = 0;
            public const int RET_NG = -1;
        }

        /// <summary>カメラ条件（機器ID・カメラIDの組）の添字</summary>
        public static class CamerasInfo
        {
            public const int EqCamerasArrayId = 0;
            public const int CameraCamerasArrayId = 1;
        }
    }

    /// <summary>
    /// ログ出力のタスク名
    /// </summary>
    public static class TargetTaskName
    {
        public const string ASDB = "AsDB";
    }
}
