/*
 * Typed application setting holding the default connection string for the TRANSACTIONDB data
 * context.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.POS.Properties
{
    /// <summary>
    /// アプリケーション設定（POSDataContext の既定の接続文字列）
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single instance so that access to it through Default from several
        /// threads is synchronized.
        /// </summary>
        private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>TRANSACTIONDB named instance and catalog on this machine, Windows authentication, connection timeout as SqlPOSInfo's callers (5 s).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=localhost\\TRANSACTIONDB;Initial Catalog=TRANSACTIONDB;Integrated Security=True;Connect Timeout=5")]
        public string TRANSACTIONDBConnectionString
        {
            get
            {
                // The property is application-scoped and read-only. Its value comes from the
                // configuration file when present and from the default value attribute otherwise,
                // and it cannot be changed at run time.
                return ((string)(this["TRANSACTIONDBConnectionString"]));
            }
        }
    }
}
