using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 画面からコントローラへの通知。EventID で処理を選び、結果を ResultBool/ResultInt で返す。
    /// ResultBool は true で始まる（チェックは失敗のときだけ false を書く）。
    /// </summary>
    public class PropEditorNVEventArgs : EventArgs
    {
        public PropEditorNVEventArgs()
        {
            this.ResultBool = true;
        }

        public PropEditorNVEventArgs(int eventID) : this()
        {
            this.EventID = eventID;
        }

        public int EventID { get; set; }
        public bool ResultBool { get; set; }
        public int ResultInt { get; set; }
    }
}
