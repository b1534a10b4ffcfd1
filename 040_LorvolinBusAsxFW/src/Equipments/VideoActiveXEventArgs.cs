using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>再生状態通知（映像コントロールの EvPlayStatus）</summary>
    public class PlayStatusArgs : EventArgs
    {
    }

    /// <summary>録画状態通知（映像コントロールの EvRecordStatus）</summary>
    public class RecordStatus : EventArgs
    {
    }

    /// <summary>ダウンロード状態通知（映像コントロールの EvDownloadStatus）</summary>
    public class DownloadStatus : EventArgs
    {
    }

    /// <summary>アラーム通知（映像コントロールの EvAlarm）</summary>
    public class AlarmType : EventArgs
    {
    }
}
