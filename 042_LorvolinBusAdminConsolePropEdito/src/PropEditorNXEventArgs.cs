/*
 * Defines the notification a page raises to the editor: an event ID plus ResultBool, which a
 * handler sets so the raiser can read an answer back once the event call returns.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// ページから編集画面へ送る通知の ID
    /// </summary>
    public static class PropEditorNXEvent
    {
        /// <summary>サブストリーム録画の選択が変わった</summary>
        public const int SUB_STREAM_REC_CHANGE = 38;
    }

    /// <summary>
    /// ページの通知（PageBaseView.PageBaseViewEvent）の引数
    /// </summary>
    public class PropEditorNXEventArgs : EventArgs
    {
        public PropEditorNXEventArgs(int eventID)
        {
            // EventID is fixed at construction. ResultBool stays false unless a handler sets it.
            EventID = eventID;
        }

        /// <summary>通知の ID（PropEditorNXEvent）</summary>
        public int EventID { get; private set; }

        /// <summary>受け手が返す結果</summary>
        public bool ResultBool { get; set; }
    }

    public delegate void PropEditorNXEventHandler(object sender, PropEditorNXEventArgs e);
}
