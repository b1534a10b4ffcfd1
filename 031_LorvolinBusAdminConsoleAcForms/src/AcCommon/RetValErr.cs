/*
 * Defines the result codes for loading a settings file and the display formats for item indexes
 * and values. The error codes follow the order in which DataFileCtrl.LoadDetail checks a file:
 * open, size, model header, then each value.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 設定ファイル（.bin）読み込みの結果と、その項目の表示書式。
    /// </summary>
    public static class RetValErr
    {
        public enum eErrDetails
        {
            OK = 0,
            /// <summary>ファイルが開けない</summary>
            ErrFileOpen = -1,
            /// <summary>ファイルの大きさが機種の形式と合わない</summary>
            ErrFileSize = -2,
            /// <summary>ファイルの機種名が違う</summary>
            ErrModel = -3,
            /// <summary>項目の値が設定できない（範囲外など）</summary>
            ErrInvalidValue = -4,
        }

        /// <summary>項目の添字・値の表示書式（0 は書式なし）</summary>
        public enum eFieldFormat
        {
            /// <summary>
            /// NONE is 0, the default of the int fields DataFileCtrl.DataItem.Format1 and Format2,
            /// so items with no format assigned fall here.
            /// </summary>
            NONE = 0,
            /// <summary>
            /// Later members take consecutive values from 1 in declaration order, so inserting a
            /// member shifts every value after it that is stored in an int format field.
            /// </summary>
            SEL1_12,
            SEL1_15,
            SEL1_24,
            SEL1_25,
            SEL1_28,
            SEL1_32,
            CAMERA,
            CAMERA_SMALL,
            CMD,
            GROUP,
            LEVEL,
            LOGIN,
            NETWORK,
            NETWORK_NV3,
            NETWORK_NX4,
            ONOFF,
            PASS,
            SpotEvent,
            TERMINAL,
            TIME,
            TIME24,
            TIMELAPSE,
            WEEK,
            YESNO,
        }
    }
}
