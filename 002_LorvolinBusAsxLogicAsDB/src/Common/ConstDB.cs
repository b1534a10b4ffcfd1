/*
 * Re-exports the five ASDB log-type values as constants with the same values, so a LOG_STATUS
 * checked through either class compares equal. Alarm message IDs use 0 for none.
 */
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.Const;

namespace Lorvolin.Bus.Asx.Logic.Common
{
    /// <summary>
    /// DBの定数（ログ種別は ConstAsDB.DataValue と同じ値）
    /// </summary>
    public static class ConstDB
    {
        /// <summary>ログ種別（T_TLOG_INFO.LOG_STATUS）</summary>
        public static class DataValue
        {
            public const int AlarmLog = ConstAsDB.DataValue.AlarmLog;
            public const int HardErrorLog = ConstAsDB.DataValue.HardErrorLog;
            public const int NetErrorLog = ConstAsDB.DataValue.NetErrorLog;
            public const int SystemLog = ConstAsDB.DataValue.SystemLog;
            public const int OperationLog = ConstAsDB.DataValue.OperationLog;
        }

        /// <summary>アラームログ</summary>
        public static class AlarmLog
        {
            /// <summary>メッセージID（0:なし、それ以外はi-VMD項目のID）</summary>
            public enum MessageId
            {
                /// <summary>
                /// A nonzero message ID is not a member of this enum, so it has no name here.
                /// </summary>
                None = 0,
            }
        }
    }
}
