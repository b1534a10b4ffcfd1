namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// シーケンス設定の画面分割数（msg_GetSequenceSettingGroupList が画面数の値をそのまま変換して渡す）
    /// </summary>
    public enum SettingScreenCount
    {
    }
}
