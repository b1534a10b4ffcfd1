namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ASM のサービス種別
    /// </summary>
    public enum ASMServiceType
    {
        /// <summary>データベースサービス</summary>
        ASDBService,
        /// <summary>データベースサービス (別表記)</summary>
        AsDBService = ASDBService,
        /// <summary>HDD SMART 情報取得サービス</summary>
        HDDSmartInfo,
        /// <summary>アラーム受信サービス (AsService)</summary>
        AlarmReceiver,
        /// <summary>ログ自動削除サービス (AsService)</summary>
        AutoDelete,
    }

    /// <summary>
    /// サービス種別からサービス名を得る
    /// </summary>
    public static class ServiceTypeExtensions
    {
        /// <summary>
        /// サービス名 (インストールされたサービス名、AsService では services.xml の name)
        /// </summary>
        public static string ServiceName(this ASMServiceType type)
        {
            switch (type)
            {
                case ASMServiceType.ASDBService:
                    return "ASDB";
                case ASMServiceType.HDDSmartInfo:
                    return "ASM300 HDD SMART Info Service";
                case ASMServiceType.AlarmReceiver:
                    return "AlarmReceiver";
                default:
                    return "AutoDelete";
            }
        }
    }
}
