namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器ログオン後処理（IEquipment.AfterLogOn）に渡すシステムの動作モード
    /// </summary>
    public enum SystemMode
    {
        /// <summary>ライブ監視</summary>
        MODE_LIVE = 0,
    }
}
