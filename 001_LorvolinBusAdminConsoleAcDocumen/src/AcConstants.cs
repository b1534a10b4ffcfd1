/*
 * Holds the numeric constants the property classes share. These are the status codes that property
 * functions return, the paired on/off values of recorder parameters, and named setting keys.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// プロパティ関数の戻り値。
    /// </summary>
    public static class AC
    {
        /// <summary>
        /// RecProperties.RET_OK is defined from AC_OK, so both are 0. RecProperties.RET_NO_KEY is
        /// also -1, the same value as AC_NG.
        /// </summary>
        public const int AC_OK = 0;
        public const int AC_NG = -1;
    }

    /// <summary>
    /// レコーダー設定パラメータ値（IPRM_*）。
    /// </summary>
    public static class C
    {
        public const int IPRM_SECPCTLSVER_UNUSED = 0;
        public const int IPRM_SECPCTLSVER_V1_0 = 1;
        public const int IPRM_POE_ERR_DETECT_NO_USE = 0;
        public const int IPRM_POE_ERR_DETECT_USE = 1;
        public const int IPRM_NW_SNMP_ONLY_SUBNET_USE_OFF = 0;
        public const int IPRM_NW_SNMP_ONLY_SUBNET_USE_ON = 1;
        public const int IPRM_EVENT_ONVIF_EVE_REC_EXTEND_OFF = 0;
        public const int IPRM_EVENT_ONVIF_EVE_REC_EXTEND_ON = 1;
    }

    /// <summary>
    /// 名前で呼ばれるレコーダー設定キー（NX 系の数値キー 1003～1027 に続く）。
    /// </summary>
    public enum AcCtrlRecConfig
    {
        /// <summary>
        /// The four members take 1028 to 1031 in order. Their values are explicit, so adding a
        /// member does not renumber the others.
        /// </summary>
        PARAM_NX_SEC_P_CTLS_VERSION_1 = 1028,
        PARAM_NX_MAINT_CTRLBOARD_POEERR = 1029,
        PARAM_NX_NW_SNMP_ONLY_SUBNET = 1030,
        PARAM_NX_EVENT_ONVIF_EVE_REC_EXTEND = 1031,
    }
}
