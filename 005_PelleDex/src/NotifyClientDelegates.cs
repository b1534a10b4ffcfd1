namespace PelleDex
{
    /// <summary>
    /// Display要求通知用デリゲート
    /// </summary>
    public delegate void NotifyClientMsgDisplay();

    /// <summary>
    /// EXTERNALCGI通知用デリゲート
    /// </summary>
    public delegate int NotifyClientMsgExternalCGI(string msg, out string err);

    /// <summary>
    /// ズーム倍率変更通知用デリゲート
    /// </summary>
    public delegate void NotifyClientMsgScalingChange(double scale);

    /// <summary>
    /// 設定画面要求通知用デリゲート
    /// </summary>
    public delegate void NotifyClientMsgSettingChange();

    /// <summary>
    /// キル通知用デリゲート
    /// </summary>
    public delegate void NotifyClientMsgTerminateProcess();

    /// <summary>
    /// メッセージ通知用デリゲート
    /// </summary>
    public delegate void NotifyMsg(string msg);
}
