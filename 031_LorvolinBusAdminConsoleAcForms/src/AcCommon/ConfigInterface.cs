/*
 * Each ConfigIndex value is used as a setting item number, and these numbers must equal
 * PropEditorNV's ITEM_ID values, so renumbering either side needs the same change on the other.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// レコーダー設定の項目番号。モニター（詳細）ページの項目は PropEditorNV の ITEM_ID
    /// （MntAdvAudioOutput = 191 ～ MntAdvReEncoding = 203）と同じ番号。
    /// </summary>
    public static class ConfigInterface
    {
        public enum ConfigIndex
        {
            Vo_Cam_24_Num = 191,
            Vo_ModeEnable_Title = 192,
            Vo_ModeEnable = 193,
            Vo_OtherSetup_Title = 194,
            Vo_HighResol = 195,
            Vo_AutoHide = 196,
            Vo_StretchImages = 197,
            Vo_WebDisp = 198,
            Vo_Detect_PowerOff = 199,
            Vo_StopReceiving = 200,
            Vo_HideSubMoni = 201,
            Vo_DispMode4K = 202,
            Vo_ReEncoding = 203,
        }
    }
}
