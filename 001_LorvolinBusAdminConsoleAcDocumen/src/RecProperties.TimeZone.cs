/*
 * Lists the same 25 one-hour steps twice, ordered from TZ_GMT_M1200 through TZ_GMT to
 * TZ_GMT_P1200. Values are implicit after the first member, so inserting or reordering a member
 * shifts every later value and changes which setting a stored number means.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// ND400 のタイムゾーン設定値（GMT からの時差）。カメラ機種 DB の t_time_zone.nd400_enum が名前で指す。
        /// </summary>
        public enum RecTimeZone
        {
            TZ_GMT_M1200 = 0,
            TZ_GMT_M1100,
            TZ_GMT_M1000,
            TZ_GMT_M0900,
            TZ_GMT_M0800,
            TZ_GMT_M0700,
            TZ_GMT_M0600,
            TZ_GMT_M0500,
            TZ_GMT_M0400,
            TZ_GMT_M0300,
            TZ_GMT_M0200,
            TZ_GMT_M0100,
            TZ_GMT,
            TZ_GMT_P0100,
            TZ_GMT_P0200,
            TZ_GMT_P0300,
            TZ_GMT_P0400,
            TZ_GMT_P0500,
            TZ_GMT_P0600,
            TZ_GMT_P0700,
            TZ_GMT_P0800,
            TZ_GMT_P0900,
            TZ_GMT_P1000,
            TZ_GMT_P1100,
            TZ_GMT_P1200,
        }

        /// <summary>
        /// NV200/NV300 のタイムゾーン設定値。t_time_zone.nv300_enum が名前で指す。
        /// </summary>
        public enum RecTimeZoneNv2
        {
            /// <summary>
            /// This enum starts at 1 instead of 0, so each member is one above its counterpart in
            /// RecTimeZone. For example, TZ_GMT is 12 and NV_TZ_GMT is 13, so converting between
            /// the two means adding or subtracting one.
            /// </summary>
            NV_TZ_GMT_M1200 = 1,
            NV_TZ_GMT_M1100,
            NV_TZ_GMT_M1000,
            NV_TZ_GMT_M0900,
            NV_TZ_GMT_M0800,
            NV_TZ_GMT_M0700,
            NV_TZ_GMT_M0600,
            NV_TZ_GMT_M0500,
            NV_TZ_GMT_M0400,
            NV_TZ_GMT_M0300,
            NV_TZ_GMT_M0200,
            NV_TZ_GMT_M0100,
            NV_TZ_GMT,
            NV_TZ_GMT_P0100,
            NV_TZ_GMT_P0200,
            NV_TZ_GMT_P0300,
            NV_TZ_GMT_P0400,
            NV_TZ_GMT_P0500,
            NV_TZ_GMT_P0600,
            NV_TZ_GMT_P0700,
            NV_TZ_GMT_P0800,
            NV_TZ_GMT_P0900,
            NV_TZ_GMT_P1000,
            NV_TZ_GMT_P1100,
            NV_TZ_GMT_P1200,
        }
    }
}
