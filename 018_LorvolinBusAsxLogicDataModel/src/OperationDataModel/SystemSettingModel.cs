/*
 * Holds the system settings table as one serializable object whose members are split across
 * partial declarations, and other files add properties to the same type. Most values start at
 * zero, false or null. HDDGetInfo starts at 1 instead of the "do not get" value 0, and
 * HDDRetentionPeriod starts at 90 days.
 */
using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 「システム設定テーブル」の内容をまとめたクラス。
    /// </summary>
    [Serializable]
    public partial class SystemSettingModel
    {
        /// <summary>HTTPプロキシアドレス</summary>
        public string HttpProxyAddress { get; set; }
        /// <summary>HTTPプロキシポート番号</summary>
        public int HttpProxyPortNo { get; set; }
        /// <summary>操作モニタ最大数</summary>
        public int OpeMonitorMax { get; set; }
        /// <summary>ライブモニタ最大数</summary>
        public int LiveMonitorMax { get; set; }
        /// <summary>ライブモニタ1～3最大数</summary>
        public int LiveMonitor1Max { get; set; }
        /// <summary>
        /// Maximums for live monitors 2 and 3, alongside LiveMonitor1Max.
        /// </summary>
        public int LiveMonitor2Max { get; set; }
        public int LiveMonitor3Max { get; set; }
        /// <summary>ログ自動削除</summary>
        public bool LogAutoDelFlag { get; set; }
        /// <summary>ログ保存日数</summary>
        public int LogSaveDays { get; set; }
        /// <summary>HDD情報取得（0:しない）</summary>
        public int HDDGetInfo { get; set; } = 1;
        /// <summary>HDD情報保存期間（日）</summary>
        public int HDDRetentionPeriod { get; set; } = 90;
        /// <summary>セキュア設定：証明書・有効期限・FQDN・IP除外の確認</summary>
        public int SecureCertificateConfirmation { get; set; }
        /// <summary>
        /// The expiration-date, FQDN and IP-exclusion checks are stored as ints rather than bools,
        /// like the certificate check above.
        /// </summary>
        public int SecureExpirationDateConfirmation { get; set; }
        public int SecureFqdnConfirmation { get; set; }
        public int SecureIpExclusionConfirmation { get; set; }
        /// <summary>ローカルTLサーバ接続可</summary>
        public bool LocalTLServerEnable { get; set; }
        /// <summary>TLサーバポート</summary>
        public int TLServerPort { get; set; }
    }
}
