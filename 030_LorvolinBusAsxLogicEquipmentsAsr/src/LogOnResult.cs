namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// ASR500 へのログオン（接続確認）の結果
    /// </summary>
    public enum LogOnResult
    {
        /// <summary>未ログオン</summary>
        None = 0,
        /// <summary>正常</summary>
        Normal,
        /// <summary>正常（その他）</summary>
        Other,
        /// <summary>ログオン失敗</summary>
        AbnormalLogOn,
        /// <summary>機器情報取得失敗</summary>
        EquipmentLogInfoResultErr,
    }
}
