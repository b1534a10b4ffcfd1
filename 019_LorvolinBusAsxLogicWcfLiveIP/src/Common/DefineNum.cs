/*
 * Defines the numbers sent in status notifications for playback state, speed, icon states,
 * emergency state, SD data state and SD backup. Enums without explicit values are numbered from 0
 * in declaration order, so reordering or inserting members changes the numbers sent.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Common
{
    /// <summary>
    /// 状態通知 (ClGetStatusNtyData) で管理側へ返す数値の定義。
    /// -1 は「未通知」なので、各値は 0 以上。ON/OFF の組は OFF = 0、ON = 1。
    /// </summary>
    public static class DefineNum
    {
        /// <summary>再生状態</summary>
        public enum MsgStateNum
        {
            /// <summary>
            /// LIVE_NUM is 0 and each following state adds one, ending with STANDBY_NUM at 11.
            /// </summary>
            LIVE_NUM,
            PLAYBACK_NUM,
            STOP_NUM,
            STILL_NUM,
            SLOWFORWARD_NUM,
            SLOWREVERSE_NUM,
            SD_PLAYBACK_NUM,
            SD_STOP_NUM,
            SD_STILL_NUM,
            SD_SLOWFORWARD_NUM,
            SD_SLOWREVERSE_NUM,
            STANDBY_NUM
        }

        /// <summary>再生速度</summary>
        public enum MsgStepNum
        {
            /// <summary>
            /// Speeds run from MINUS_32_NUM at 0 up to PLUS_4_NUM at 7, with no member for any
            /// other speed.
            /// </summary>
            MINUS_32_NUM,
            MINUS_16_NUM,
            MINUS_8_NUM,
            MINUS_4_NUM,
            MINUS_2_NUM,
            PLUS_1_NUM,
            PLUS_2_NUM,
            PLUS_4_NUM
        }

        /// <summary>オレンジアイコン (バッファ) 状態</summary>
        public enum MsgOrangeIconState
        {
            OFF_NUM = 0,
            ON_NUM = 1
        }

        /// <summary>アイコン状態</summary>
        public enum MsgIconState
        {
            /// <summary>
            /// The members reuse the values 0 and 1, so converting a number back to this enum
            /// cannot tell which icon it referred to. Only the pattern OFF = 0 and ON = 1 is fixed.
            /// </summary>
            COPY_OFF_NUM = 0,
            COPY_ON_NUM = 1,
            DELL_OFF_NUM = 0,
            DELL_ON_NUM = 1,
            REC_OFF_NUM = 0,
            REC_ON_NUM = 1,
            ALARM_OFF_NUM = 0,
            ALARM_ON_NUM = 1,
            ERR_OFF_NUM = 0,
            ERR_ON_NUM = 1
        }

        /// <summary>緊急プレ状態</summary>
        public enum ConNum
        {
            OFF_NUM = 0,
            ON_NUM = 1
        }

        /// <summary>SD+ (SDバックアップ) 進捗</summary>
        public enum MsgBuckupState
        {
            /// <summary>
            /// In progress is 0 and complete is 1, by declaration order.
            /// </summary>
            SD_BUCRUP_INSTILL,
            SD_BUCRUP_COMPLETE
        }

        /// <summary>SDデータ状態</summary>
        public enum MsgSdState
        {
            /// <summary>
            /// Normal is 0 and error is 1, by declaration order.
            /// </summary>
            SDNORMAL,
            SDERROR
        }

        /// <summary>SDバックアップ状態</summary>
        public enum MsgSdBackupState
        {
            SD_BACKUP_OFF = 0,
            SD_BACKUP_ON = 1
        }
    }
}
