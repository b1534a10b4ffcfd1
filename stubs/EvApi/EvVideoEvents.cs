// Stand-in for the event arguments of the vendor EV video SDK (with SearchStatus and ErrorArgs in EvApi.cs):
// the video controls raise them as their play, record, download and alarm states change.
using System;

namespace ASM970.Lib.EvApi
{
    /// <summary>再生状態通知（映像コントロールの EvPlayStatus）</summary>
    public class PlayStatusArgs : EventArgs
    {
        /// <summary>ステータスコード</summary>
        public int Status { get; set; }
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
        /// <summary>アラーム値</summary>
        public int Value { get; set; }
    }
}
