/*
 * Small GUI helpers live here, and most of the logic sits in a component that runs a DoWork
 * handler on a BackgroundWorker, either behind a modal progress dialog or with no form. In dialog
 * mode RunWork blocks in ShowDialog, the dialog's Shown event starts the worker, and worker
 * completion sets the dialog result. That result, plus any exception captured in DoWork, becomes
 * the RunWorkerCompleted arguments before the worker and dialog are disposed. ReportProgress
 * forwards progress to the dialog and to ProgressChanged handlers, marshalling through
 * Control.Invoke when the target is a control. The remaining types are a search status holder, a
 * collection clone, a system-cursor switcher, a tab-order setter, event arguments and the dialog
 * interface.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 検索状態及び途中経過を保持するクラス
    /// </summary>
    public class SearchResultStatus
    {
        #region フィールド

        /// <summary>
        /// Starts as SearchFail, so a status that is never updated reads as a failed search.
        /// </summary>
        private SearchProcessStatus _status;
        /// <summary>
        /// Set to -1 by the constructor, so a negative value means no search has run yet rather
        /// than zero matches.
        /// </summary>
        private int _searchMatchCount;
        private int _maxSearchNum;
        /// <summary>
        /// Unlike the other counts, the constructor does not set this one, so it starts at the
        /// default 0.
        /// </summary>
        private int _searchResultGetCount;
        #endregion   // フィールド

        #region プロパティ

        /// <summary>
        /// 検索進行ステータス
        /// </summary>
        public SearchProcessStatus Status
        {
            get { return this._status; }
            // Setters are internal, so code outside this assembly can only read the progress
            // values.
            internal set { this._status = value; }
        }

        /// <summary>
        /// 検索マッチ件数はマッチ件数を取得する
        /// </summary>
        public int SearchMatchCount
        {
            get { return this._searchMatchCount; }
            internal set { this._searchMatchCount = value; }
        }

        /// <summary>
        /// 最大マッチ件数
        /// </summary>
        public int MaxSearchNum
        {
            get { return this._maxSearchNum; }
            internal set { this._maxSearchNum = value; }
        }

        /// <summary>
        /// 検索結果が格納されたテーブルに登録済のデータ件数
        /// </summary>
        public int SearchResultGetCount
        {
            get { return this._searchResultGetCount; }
            internal set { this._searchResultGetCount = value; }
        }
        #endregion   // プロパティ

        /// <summary>
        /// Only code in this assembly can create instances; a fresh one reads Status=SearchFail,
        /// SearchMatchCount=-1, MaxSearchNum=-1 and SearchResultGetCount=0.
        /// </summary>
        internal SearchResultStatus() 
        {
            //入力された検索タイプにおいて有効なスキーマが無い場合は、APIは失敗となる。
            this._status = SearchProcessStatus.SearchFail;

            //検索処理前でもあるため初期値はマイナス
            this._searchMatchCount = -1;

            //検索処理前でもあるため初期値はマイナス
            this._maxSearchNum = -1;
        }
    }/// end of class SearchResultStatus
}/// end of namespace Lorvolin.Bus.Asx.Gui.GuiLib

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 検索対象の機器情報のコレクションクラス
    /// </summary>
    public class SearchTargetEquipmentInfoCollection : Collection<SearchTargetEquipmentInfo>, ICloneable
    {
        /// <summary>
        /// クローンを作成する
        /// </summary>
        /// <returns>クローンされたオブジェクト</returns>
        public object Clone()
        {
            // Builds a new collection, so adding to or removing from the clone leaves the original
            // list unchanged.
            SearchTargetEquipmentInfoCollection clone = new SearchTargetEquipmentInfoCollection();

            foreach (SearchTargetEquipmentInfo equipInfo in this)
            {
                // Items are added as they are, in the same order, and are not cloned themselves.
                clone.Add(equipInfo);
            }

            return clone;
        }
    }/// end of class SearchTargetEquipmentInfoCollection

}/// end of namespace Lorvolin.Bus.Asx.Gui.GuiLib

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// システムカーソルを切り替えるクラス
    /// </summary>
    public class SystemCursorChanger
    {

        #region フィールド

        /// <summary>
        /// 唯ひとつのインスタンス
        /// </summary>
        private static SystemCursorChanger _systemCursorChanger = new SystemCursorChanger();

        #endregion フィールド

        #region プLoadCursor型呼出し引数

        /// <summary>
        /// The IDC values pick the stock cursors to load, while OCR_NORMAL is the system cursor id
        /// that both Set methods replace.
        /// </summary>
        const int IDC_ARROW = 32512;
        const uint OCR_NORMAL = 32512;
        const int IDC_APPSTARTING = 32650;

        #endregion

        /// <summary>
        /// Both handles are created once in the constructor and reused by every later call.
        /// </summary>
        IntPtr _hcursorWait;
        IntPtr _hcursorArrow;

        #region DLLインポート


        /// <summary>
		/// Win32API SetSystemCursor のラッピング
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetSystemCursor")]
        static extern bool SetSystemCursor(
        IntPtr hcur,  // cursor handle
        uint id    // system cursor id
        );
		
        /// <summary>
		/// Win32API LoadCursor のラッピング
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LoadCursor")]
        private static extern IntPtr LoadCursor(
            IntPtr hInstance,   // handle to application instance
            int lpCursorName    // name of cursor resource
            );
		
        /// <summary>
		/// Win32API CopyImage のラッピング
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "CopyImage")]
        private static extern IntPtr CopyImage(
            IntPtr hImage,
            uint uType,             // image type
            int cxDesired,
            int cyDesired,
            uint fuFlags
            );
        #endregion


        #region コンストラクタ/デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private SystemCursorChanger()
        {
            // LoadCursor with a null instance loads a stock cursor, and CopyImage returns a
            // separate handle to it, which is what gets passed to SetSystemCursor.
            _hcursorWait = CopyImage(LoadCursor(IntPtr.Zero,IDC_APPSTARTING),2,0,0,16384);
            _hcursorArrow = CopyImage(LoadCursor(IntPtr.Zero,IDC_ARROW),2,0,0,16384);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SystemCursorChanger()
        {
            //カーソルを戻しておくことにする。
            SetSystemCursor(_hcursorArrow, OCR_NORMAL);
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// The static field initializer creates the only instance when the type is initialised, so
        /// the cursor handles are loaded just once.
        /// </summary>
        public static SystemCursorChanger Instance
        {
            get
            {
                return _systemCursorChanger;
            }
        }

        /// <summary>
        /// SetSystemCursor replaces the normal pointer for the whole desktop, not only this
        /// application, until SetArrow or the finalizer puts the arrow back.
        /// </summary>
        public void SetAppStartint()
        {
            SetSystemCursor(_hcursorWait, OCR_NORMAL);
        }

        /// <summary>
        /// Restores the arrow copy taken in the constructor as the normal system cursor.
        /// </summary>
        public void SetArrow()
        {
            SetSystemCursor(_hcursorArrow, OCR_NORMAL);
        }

        

        #endregion プロパティ

    }
}
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// タブオーダーを設定するクラス
    /// </summary>
    public class TabIndexManager
    {
        #region Direction 列挙下

        /// <summary>
        /// タブオーダーの方向
        /// </summary>
        public enum Direction
        {
            /// <summary>左から右</summary>
            FromLeftToRight,
            /// <summary>上から下</summary>
            FromTopToBottom
        }
        #endregion  // Direction 列挙
        #region メンバー変数

        /// <summary>
        /// Created on the first read of Instance and kept afterwards.
        /// </summary>
        private static TabIndexManager _instance;

        #endregion  // メンバー変数

        /// <summary>
        /// 唯ひとつのインスタンス
        /// </summary>
        public static TabIndexManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new TabIndexManager();
                return _instance;
            }
        }

        /// <summary>
        /// Numbers the grid cells from 1 in reading order for the chosen direction; for TopToBottom
        /// the outer loop walks columns and the inner loop walks rows, and LeftToRight is the
        /// reverse.
        /// </summary>
        public void SetTableLayoutPanelTabIndex(TableLayoutPanel tlPanel, Direction direct)
        {
            int outerLoop = 0; // 外側の階層数
            int innerLoop = 0;       // 内側の階層数

            if (direct == Direction.FromTopToBottom)
            {
                outerLoop = tlPanel.ColumnCount;
                innerLoop = tlPanel.RowCount;
            }
            else
            {
                innerLoop = tlPanel.ColumnCount;
                outerLoop = tlPanel.RowCount;
            }

            int index = 1;          // タブのインデックス
            for (int i = 0; i < outerLoop; i++)
            {
                for (int j = 0; j < innerLoop; j++)
                {
                    Control cntl;
                    // GetControlFromPosition takes (column, row), so i is the column for
                    // TopToBottom and j is the column for LeftToRight.
                    if (direct == Direction.FromTopToBottom)
                        cntl = tlPanel.GetControlFromPosition(i, j);
                    else
                        cntl = tlPanel.GetControlFromPosition(j, i);
                    if (cntl != null)
                        cntl.TabIndex = index;
                    // The index advances for empty cells too, so numbers follow cell position. In
                    // a 2-column by 3-row panel with TopToBottom, column 0 gets 1,2,3 and column 1
                    // gets 4,5,6; with LeftToRight, row 0 gets 1,2 and row 1 gets 3,4.
                    index++;
                }
            }
        }
    }
}
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 処理中ダイアログ表示を処理するコンポーネント
    /// </summary>
    public class WorkProgressDialog : Component
    {

        #region クラス定数

        /// <summary>
        /// Message used when CancellationPending or ReportProgress is called while no work is
        /// active.
        /// </summary>
        private const string EXP_MSG_WORK_ISNT_STARTING = "The work isn't starting.";

        #endregion


        #region クラス変数

        /// <summary>
        /// Set only during a dialog-mode RunWork; being non-null is what IsBusy reports.
        /// </summary>
        private IWorkProgressIndicationDialog workProgressIndicationDialog;
        /// <summary>
        /// True only while the DoWork handler runs; the Closing handler uses it to refuse closing
        /// the dialog.
        /// </summary>
        private bool doWorking = false;
        private BackgroundWorker bgWorker;
        /// <summary>
        /// Holds the exception thrown by the last DoWork run; it is cleared at the start of each
        /// run and read by RunWork after the dialog closes.
        /// </summary>
        private Exception asyncException = null;
        /// <summary>
        /// Set by the formless RunWork and not reset in this class, so afterwards ReportProgress
        /// takes the formless path whenever no dialog is active.
        /// </summary>
        private bool notUseForm = false;
        private IContainer components;

        #endregion


        #region デリゲート定義

        /// <summary>
        /// Matches IWorkProgressIndicationDialog.ReportProgress, so Control.Invoke can run that
        /// method on the dialog's thread.
        /// </summary>
        private delegate void ReportProgressDelegate(int percentProgress, params object[] progressParameters);

        #endregion

        #region イベント定義

        /// <summary>
        /// DoWork event. 
        /// </summary>
        [Category("Actin")]
        public event DoWorkEventHandler DoWork;

        /// <summary>
        /// ProgressChanged event. 
        /// </summary>
        [Category("Actin")]
        public event ProgressChangedEventHandler ProgressChanged;

        /// <summary>
        /// RunWorkerComplete event.
        /// </summary>
        [Category("Actin")]
        public event RunWorkerCompletedEventHandler RunWorkerCompleted;

        /// <summary>
        /// Cancelボタンがクリックされたときに発生する
        /// </summary>
        public event EventHandler Cancel;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public WorkProgressDialog(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // its own.
            container.Add(this);
            InitializeComponent();
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// このコンポーネントが非同期処理中かどうかを示す値を取得する
        /// </summary>
        [Description("Gets a value indicating whether the WorkProgressDialog is running an DoWork event.")]
        [Category("Behavior")]
        public bool IsBusy
        {
            get
            {
                // Reflects only dialog mode; a formless RunWork leaves this false.
                return (workProgressIndicationDialog != null);
            }
        }

        /// <summary>
        /// 非同期処理をキャンセルする処理にベンディングがあるかどうかを示す値を取得する
        /// </summary>
        public bool CancellationPending
        {
            get
            {
                if (workProgressIndicationDialog != null)
                {
                    // Reads the worker's cancel flag; without an active dialog this throws
                    // instead.
                    return bgWorker.CancellationPending;
                }
                else throw new InvalidOperationException(EXP_MSG_WORK_ISNT_STARTING);
            }
        }

        /// <summary>
        /// 取得する
        /// </summary>
        public IWorkProgressIndicationDialog ProgressDialog
        {
            get
            {
                return this.workProgressIndicationDialog;
            }
        }

        #endregion


        #region メソッド

        /// <summary>
        /// 非同期処理を開始する
        /// </summary>
        public void RunWork(IWorkProgressIndicationDialog workProgressIndicationDialog)
        {
            // Blocks until the dialog closes, then raises RunWorkerCompleted and tears down both
            // the worker and the dialog.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "WorkProgressDialog.RunWork()");
            if (workProgressIndicationDialog == null) throw new ArgumentNullException("workProgressIndicationDialog");
            // A DoWork handler is required; without one this throws InvalidOperationException with
            // no message.
            if (DoWork != null)
            {
                //非同期処理中のダイアログ表示を初期化
                this.workProgressIndicationDialog = workProgressIndicationDialog;
                // The worker is started from the Shown handler, so background work begins only
                // once the dialog is displayed.
                this.workProgressIndicationDialog.Shown += new EventHandler(workProgressIndicationDialog_DialogShown);
                this.workProgressIndicationDialog.WorkCanceled += new EventHandler(workProgressIndicationDialog_WorkCanceled);
                // Closing is vetoed while work runs and turned into a cancel request.
                this.workProgressIndicationDialog.Closing += new CancelEventHandler(workProgressIndicationDialog_Closing);
          
                //ダイアログ表示を行いながら、バックグラウンド処理を実行する
                bgWorker = new BackgroundWorker();
                bgWorker.WorkerSupportsCancellation = true;
                // Completion sets the dialog's DialogResult, which is how ShowDialog gets its
                // return value.
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                // Waits here until the dialog is closed.
                DialogResult dialogresult = this.workProgressIndicationDialog.ShowDialog();

                //終了通知
                if(RunWorkerCompleted != null)
                {
                    // Treated as cancelled if DoWork threw or the dialog returned Cancel. For
                    // example, if DoWork throws, the worker reports Cancelled=false so the dialog
                    // gets OK, but asyncException is set, so the event still gets Error=exc and
                    // Cancelled=true.
                    bool isCanceled = false;
                    if(this.asyncException == null)
                        isCanceled = (dialogresult == DialogResult.Cancel);
                    else
                        isCanceled = true;
                    // Result is always null here, so any value the DoWork handler stored in
                    // e.Result is not passed on.
                    RunWorkerCompletedEventArgs args = new RunWorkerCompletedEventArgs(null, asyncException, isCanceled);
                    RunWorkerCompleted(this, args);
                }

                //非同期処理中のダイアログ表示のクリア
                this.bgWorker.Dispose();
                this.bgWorker = null;
                this.workProgressIndicationDialog.Dispose();
                this.workProgressIndicationDialog = null;
            }
            else throw new InvalidOperationException();
        }

        /// <summary>
        /// 非同期処理を使用する時の開始を行う。
        /// GUIの代わりにAPI呼び出しにより、ProgressDialogの進行度変動を行う
        /// </summary>
        public void RunWork()
        {
            // Returns at once; progress and completion reach the caller only through the events.
            APLog.Print("TRACE", APLog.LogLevel.INFO, "WorkProgressDialog.RunWork()");
            if (DoWork != null)
            {
                notUseForm = true;

                bgWorker = new BackgroundWorker();
                bgWorker.WorkerSupportsCancellation = true;
                // The caller's handler is attached to the worker directly, so it gets the worker's
                // own arguments, including Result and Error. It is added before the disposing
                // handler, so it runs first.
                if (RunWorkerCompleted != null)
                    bgWorker.RunWorkerCompleted += RunWorkerCompleted;
                // Disposes the worker and clears the field once completion handlers have run.
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted_notUseForm);
                bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
                bgWorker.RunWorkerAsync();
            }
            else throw new InvalidOperationException();
        }

        /// <summary>
        /// DoWork event内から処理の進行状況を報告する
        /// </summary>
        /// <param name="percentProgress">非同期処理の進行度</param>
        /// <param name="progressParameters">ProgressDialog側に通知するパラメータ</param>
        public void ReportProgress(int percentProgress, params object[] progressParameters)
        {
            // Dialog mode goes first; the formless branch is used only when no dialog is active.
            if (IsBusy)
            {
                // Accepts 0 to 100 inclusive; 101 or -1 throws ArgumentOutOfRangeException.
                if (percentProgress >= 0 && percentProgress <= 100)
                {
                    try
                    {
                        // ReportProgress is called from the worker thread inside DoWork, so a
                        // control-backed dialog is updated through Invoke on its own thread.
                        Control ctl = workProgressIndicationDialog as Control;
                        if (ctl != null)
                            ctl.Invoke(new ReportProgressDelegate(this.workProgressIndicationDialog.ReportProgress), new object[] { percentProgress, progressParameters });
                        else
                            workProgressIndicationDialog.ReportProgress(percentProgress, progressParameters);

                        //進行状況を通知
                        if (ProgressChanged != null)
                        {
                            ProgressChangedEventArgs args =
                                new ProgressChangedEventArgs(percentProgress, progressParameters);
                            // Delegate.Target gives the target of the last handler in the
                            // invocation list; if it is a control, all handlers are invoked on
                            // that control's thread.
                            Control ctl2 = ProgressChanged.Target as Control;
                            if (ctl2 != null)
                                ctl2.Invoke(ProgressChanged, this, args);
                            else
                                ProgressChanged(this, args);
                        }
                    }
                    catch (InvalidOperationException exc)
                    {
                        // InvalidOperationException, for example from Invoke on a control that
                        // cannot take it, is logged and swallowed, so lost progress does not stop
                        // the work.
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, exc.ToString());
                    }
                }
                else throw new ArgumentOutOfRangeException("percentProgress");
            }
            else if (notUseForm)
            {
                // Same 0 to 100 range check as in dialog mode; only the ProgressChanged event is
                // raised here.
                if (percentProgress >= 0 && percentProgress <= 100)
                {
                    try
                    {
                        //進行状況を通知(ユーザ側の処理に委ねる)
                        if (ProgressChanged != null)
                        {
                            ProgressChangedEventArgs args =
                                new ProgressChangedEventArgs(percentProgress, progressParameters);
                            Control ctl2 = ProgressChanged.Target as Control;
                            if (ctl2 != null)
                                ctl2.Invoke(ProgressChanged, this, args);
                            else
                                ProgressChanged(this, args);
                        }
                    }
                    catch (InvalidOperationException exc)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.ERROR, exc.ToString());
                    }
                }
                else throw new ArgumentOutOfRangeException("percentProgress");
            }
            else throw new InvalidOperationException(EXP_MSG_WORK_ISNT_STARTING);
        }

        #endregion


        #region イベントハンドラ

        private void workProgressIndicationDialog_DialogShown(object sender, EventArgs e)
        {
            // Starts the worker once the dialog is visible.
            bgWorker.RunWorkerAsync();
        }

        private void workProgressIndicationDialog_WorkCanceled(object sender, EventArgs e)
        {
            // Asks the worker to stop and forwards the dialog's Cancel event with the dialog as
            // sender; DoWork must check CancellationPending to actually stop.
            bgWorker.CancelAsync();
            if(Cancel != null)
                Cancel(sender, e);

        }

        private void workProgressIndicationDialog_Closing(object sender, CancelEventArgs e)
        {
            // While work runs, the close is refused and cancellation is requested; the dialog
            // closes later, when completion sets its DialogResult.
            if (doWorking)
            {
                e.Cancel = true;
                bgWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Exceptions from DoWork are caught here, passed to the exception manager, recorded in
        /// asyncException and rethrown, so the worker reports them as the completion error.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // 非同期での処理実行では例外はスローされない
            // 非同期処理中に例外が発生すると、非同期処理から抜けたところで呼び出し側に例外がスローされるが、この時点では例外処理ブロックの外にいるため、キャッチできない
            // 初期化時に非同期処理コンポーネントにて例外ハンドラを登録するか、または、非同期処理の中で try-catchで例外を補足する必要がある
            try
            {
                // Resetting the flag and the exception here means each run starts clean, even when
                // the same component is reused.
                doWorking = true;
                asyncException = null;
                // The handler gets the worker as sender; setting e.Cancel there is what makes
                // completion report Cancelled and the dialog return Cancel.
                DoWork(sender, e); //ダイアログ表示と非同期処理を実行する
                SendKeys.Flush();
            }
            catch (Exception exc)
            {
                asyncException = exc;
                FW.Exceptions.ExceptionManager.Instance.ThrowException(exc);
                throw;
            }
            finally
            {
                // Clears the flag whether the handler returned or threw, so the dialog can close
                // afterwards.
                doWorking = false;
            }
            
        }

        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancel only when the worker reports cancellation; a DoWork exception yields OK here
            // and is turned into cancelled later in RunWork.
            workProgressIndicationDialog.DialogResult = (e.Cancelled ? DialogResult.Cancel : DialogResult.OK);
        }


        private void bgWorker_RunWorkerCompleted_notUseForm(object sender, RunWorkerCompletedEventArgs e)
        {
            // Formless runs clean up here, because no blocking RunWork remains to do it.
            bgWorker.Dispose();
            bgWorker = null;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// bgworker.cancelasyncとCancel()を行う
        /// </summary>
        public void cancel()
        {
            // Needs a started worker; it sends CancelEventArgs with Cancel=true and this component
            // as sender, unlike the dialog path, which passes the dialog's own arguments.
            bgWorker.CancelAsync();

            if (Cancel != null)
            {
                CancelEventArgs args = new CancelEventArgs(true);
                Cancel(this, args);
            }
        }


        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
namespace Lorvolin.Bus.Asx.Gui.GuiLib.IPCObject
{
	/// <summary>
	/// LiveMonitorCtrl連係用の隔離クラス（DLL境界を越えるのでMarshalByRefObject）
	/// </summary>
	public class LiveMonitorIPCObject : MarshalByRefObject
	{
        #region 公開メソッド

		/// <summary>
        /// ライブモニタから検索ツリーからのイベント通知引数クラス
		/// </summary>
        public class LiveMonitorIPEventArg : EventArgs
        {
            #region メンバー変数
            /// <summary>
            /// The three values are plain ints with public get and set, carried as event data from
            /// the live monitor.
            /// </summary>
            private int _monitorType;
            private int _eventType;
            private int _eventParam;
            #endregion

            #region プロパティ

            /// <summary>
            /// モニタ種別
            /// </summary>
            public int monitorType
            {
                get { return _monitorType; }
                set { _monitorType = value; }
            }

            /// <summary>
            /// イベント種別
            /// </summary>
            public int eventType
            {
                get { return _eventType; }
                set { _eventType = value; }
            }

            /// <summary>
            /// イベントパラメータ
            /// </summary>
            public int eventParam
            {
                get { return _eventParam; }
                set { _eventParam = value; }
            }
            #endregion
        }

        #endregion
    }
}
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// ASモニタの検索ツリー上で使用するスキーマタイプを表わす列挙型
    /// </summary>
    #region HierarchyNodeType 列挙型
    public enum HierarchyNodeType
    {
        /// <summary>
        /// 通常ノード
        /// </summary>
        Normal,

        /// <summary>
        /// 機器スキーマタイプ
        /// </summary>
        Equipment,

        /// <summary>
        /// 画角スキーマタイプ
        /// </summary>
        Camera,
    }
    #endregion  // HierarchyNodeType 列挙型
}
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// ProgressDialogインターフェース
    /// </summary>
    public interface IWorkProgressIndicationDialog : IDisposable
    {

        #region イベント定義

        /// <summary> ダイアログ表示が行われた際に発生するイベント </summary>
        event EventHandler Shown;

        /// <summary> 作業がキャンセルされた際に発生するイベント </summary>
        event EventHandler WorkCanceled;

        /// <summary> ダイアログクローズ処理時に発生するイベント </summary>
        event CancelEventHandler Closing;

        #endregion


        #region プロパティ

        /// <summary>
        /// ダイアログの復帰値を取得または設定する
        /// </summary>
        DialogResult DialogResult
        {
            // WorkProgressDialog sets this when its worker completes, to Cancel if cancelled and
            // OK otherwise, and that value is what ShowDialog returns.
            get;
            set;
        }

        #endregion


        #region メソッド

        /// <summary>  進捗状態を表示するダイアログを表示する </summary>
        /// <returns>ダイアログの処理の復帰値</returns>
        DialogResult ShowDialog();

        /// <summary>  進捗状態を設定する </summary>
        void ReportProgress(int percentProgress, params Object[] progressParameters);

        #endregion

    }
}
