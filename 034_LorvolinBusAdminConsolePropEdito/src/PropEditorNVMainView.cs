/*
 * Main editor window: three panels host views supplied from outside, and in main mode the File
 * menu and toolbar drive new, open, save and close. The form does no file work itself. Each action
 * raises PropEditorNVMainViewEvent with an EventID and reads ResultInt or ResultBool back from the
 * same args object after the handler returns. Saving follows a fixed chain of save-confirm, then
 * save, then save-completed, and a failed save stops the chain. The constructor's mode decides
 * whether the menus are wired or hidden, and m_isSave decides whether closing asks about saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using static Lorvolin.Bus.AdminConsole.PropEditorNV.Define;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainView : Form
    {
        /// <summary>
        /// Handlers answer a request by setting ResultInt or ResultBool on the args they receive.
        /// The form reads these back right after the call, so a handler must set them before it
        /// returns.
        /// </summary>
        public event PropEditorNVMainViewEventHandler PropEditorNVMainViewEvent;

        public delegate void PropEditorNVMainViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>
        /// 引数対応動作 
        /// </summary>
        public enum OtherAppIds
        {
            None = -1,
            /// <summary>
            /// Log is declared as an alias of Download, so both are 0, Upload is 1 and NoOfItems is
            /// 2. NoOfItems counts the distinct values, not the names.
            /// </summary>
            Download = 0,
            /// <summary>ログ閲覧（ログダウンロード）：Download の別名</summary>
            Log = Download,
            Upload,
            /// <summary>
            /// 数の判定用。末尾のみに指定可能。
            /// </summary>
            NoOfItems
        }

        /// <summary>
        /// 他アプリ動作指示 
        /// </summary>
        public static OtherAppIds m_otherApp = OtherAppIds.None;

        /// <summary>
        /// プロパティエディタの動作モード
        /// </summary>
        private int m_actMode = 0;

        /// <summary>
        /// プロパティファイル保存
        /// </summary>
        private bool m_isSave = true;

        /// <summary>
        /// ページ単位の文字リソース
        /// </summary>
        public enum WordIndex
        {
            None = -1,
            /// <summary>
            /// Values start at 0 and are used as keys into the dictionary passed to SetMenuWord;
            /// SetMenuWord does not read MenuBarTool or None.
            /// </summary>
            MenuBarFile,
            MenuBarTool,
            MenuBarNew,
            MenuBarOpen,
            MenuBarSave,
            MenuBarExit,
            ToolBarNew,
            ToolBarOpen,
            ToolBarSave,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="actionMode">アクションモード</param>
        public PropEditorNVMainView(int actionMode)
        {
            // 操作モード(0:メインメニュー、1:プロパティエディタ)
            this.m_actMode = actionMode;

            // InitializeComponent must run first, because InitializeView reads the panel positions
            // and attaches handlers to the controls it creates.
            InitializeComponent();
            InitializeView();

            // m_isSave starts true so that closing the form asks about saving; only a successful
            // open in MenuOpen_Click clears it.
            this.m_isSave = true;
        }

        /// <summary>
        /// 表示を初期化
        /// </summary>
        private void InitializeView()
        {
            // アプリケーションアイコン
            this.Icon = Properties.Resource.PE;

            // Click handlers are attached only in main mode. In any other mode the menu and
            // toolbar are hidden and have no handlers.
            if (m_actMode == ActMode_Main)
            {// 通常起動

                this.newToolStripMenuItem.Image    = Properties.Resource.NewDocumentHS;
                this.openToolStripMenuItem.Image   = Properties.Resource.openHS;
                this.saveToolStripMenuItem.Image   = Properties.Resource.saveHS;
                this.toolStripBtnNew.Image         = Properties.Resource.NewDocumentHS;
                this.toolStripBtnOpen.Image        = Properties.Resource.openHS;
                this.toolStripBtnSave.Image        = Properties.Resource.saveHS;

                this.newToolStripMenuItem.Click    += new System.EventHandler(this.MenuNew_Click);
                this.toolStripBtnNew.Click         += new System.EventHandler(this.MenuNew_Click);
                this.openToolStripMenuItem.Click   += new System.EventHandler(this.MenuOpen_Click);
                this.toolStripBtnOpen.Click        += new System.EventHandler(this.MenuOpen_Click);
                this.saveToolStripMenuItem.Click   += new System.EventHandler(this.MenuSave_Click);
                this.toolStripBtnSave.Click        += new System.EventHandler(this.MenuSave_Click);
                this.closeToolStripMenuItem.Click  += new System.EventHandler(this.MenuClose_Click);
            }
            else
            {// プロパティエディタ起動

                this.menuStripEditor.Visible   = false;
                this.toolStripEditor.Visible   = false;

                Int32 menuViewHeight = 0;
                Point plocation      = new Point(0, 0);
                Size  vsize          = new Size(0, 0);

                // 図面情報X座標初期化・Y座標基準高さ取得
                plocation = this.panelModel.Location;
                // panelModel's designer Y of 50 is the height taken by the menu and toolbar. The
                // panels move up by that amount and the setup and menu panels grow by it, so
                // panelSetup goes to y 0 with height 649 + 50 = 699.
                menuViewHeight = plocation.Y;
                plocation.X = 0;
                plocation.Y = 0;
                this.panelModel.Location = plocation;

                Point setLocation = new Point(0, 0);
                Size  setSize     = new Size(0, 0);
                setLocation.X = this.panelSetup.Location.X;
                setLocation.Y = 0;                   
                setSize       = this.panelSetup.Size;
                this.panelSetup.Location = setLocation;
                setSize.Height += menuViewHeight;
                this.panelSetup.Size = setSize;
                
                Point edgeLocation = new Point(0, 0);
                Size  edgeSize     = new Size(0, 0);
                // panelMenu is placed directly under the moved panelModel, at y 0 + 77 = 77 with
                // the designer sizes, keeps X 0 and grows from 579 to 629.
                edgeLocation.Y = this.panelModel.Location.Y + this.panelModel.Size.Height;
                edgeSize       = this.panelMenu.Size;
                this.panelMenu.Location = edgeLocation;
                edgeSize.Height += menuViewHeight;
                this.panelMenu.Size = edgeSize;
            }
        }

        /// <summary>
        /// メニューバーの文字をセット
        /// </summary>
        /// <param name="wordList">word</param>
        public void SetMenuWord(Dictionary<Int32, String> wordList)
        {
            // Every key read here must be present in wordList, or the dictionary indexer throws
            // KeyNotFoundException.
            this.fileToolStripMenuItem.Text = wordList[(Int32)WordIndex.MenuBarFile];   // ファイル
            this.newToolStripMenuItem.Text  = wordList[(Int32)WordIndex.MenuBarNew];    // 新規作成
            this.openToolStripMenuItem.Text = wordList[(Int32)WordIndex.MenuBarOpen];   // 開く
            this.saveToolStripMenuItem.Text = wordList[(Int32)WordIndex.MenuBarSave];   // 保存
            this.closeToolStripMenuItem.Text = wordList[(Int32)WordIndex.MenuBarExit];  // 終了

            this.toolStripBtnNew.ToolTipText  = wordList[(Int32)WordIndex.ToolBarNew];  // 新規作成
            this.toolStripBtnOpen.ToolTipText = wordList[(Int32)WordIndex.ToolBarOpen]; // 開く
            this.toolStripBtnSave.ToolTipText = wordList[(Int32)WordIndex.ToolBarSave]; // 保存
        }

        /// <summary>
        /// 機器図面View設定
        /// </summary>
        /// <param name="modelView">機器図面View</param>
        public void SetModelView(UserControl modelView)
        {            
            //Viewを追加
            this.panelModel.Controls.Add(modelView);
            //Viewの大きさ調整
            modelView.Size = panelModel.Size;

        }

        /// <summary>
        /// 機器図面View設定
        /// </summary>
        /// <param name="menuView">機器図面View</param>
        public void SetMenuView(UserControl menuView)
        {
            //Viewを追加
            this.panelMenu.Controls.Add(menuView);

            // メニューサイズ調整
            menuView.Size = panelMenu.Size;
        }

        /// <summary>
        /// プロパティーエディタView設定
        /// </summary>
        /// <param name="setupView">プロパティーエディタView</param>
        public void SetSetupView(UserControl setupView)
        {
            //Viewを追加
            this.panelSetup.Controls.Add(setupView);
            //Viewの大きさ調整
            setupView.Size = panelSetup.Size;
        }

        /// <summary>
        /// PropEditorNVMainView画面が閉じられる時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PropEditorNVMainView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt appears when nothing has subscribed or when m_isSave was cleared by a
            // successful open.
            if (PropEditorNVMainViewEvent != null && this.m_isSave)
            {
                // データが保存されていません。閉じますか
                PropEditorNVEventArgs cevt = new PropEditorNVEventArgs();
                cevt.EventID = EVENT_PROP_SAVE_CONFIRM;
                PropEditorNVMainViewEvent(this, cevt);
                // Yes saves and, in main mode, also sends save-completed; a false ResultBool from
                // either step cancels the close. No closes without saving, Cancel keeps the form
                // open, and any other ResultInt lets the close go ahead.
                if (cevt.ResultInt == RET_YES)
                {
                    // 保存
                    cevt = new PropEditorNVEventArgs();
                    cevt.EventID = EVENT_PROP_SAVE;
                    PropEditorNVMainViewEvent(this, cevt);

                    if (!cevt.ResultBool)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // 保存完了
                    if (this.m_actMode == ActMode_Main)
                    {
                        // 保存完了を通知する。
                        cevt = new PropEditorNVEventArgs();
                        cevt.EventID = EVENT_PROP_SAVE_COMPLETED;
                        PropEditorNVMainViewEvent(this, cevt);

                        if (!cevt.ResultBool)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                }
                 else if (cevt.ResultInt == RET_NO)
                {
                    // 終了する
                    // 何もしない
                }
                else if (cevt.ResultInt == RET_CANCEL)
                {
                    // 終了しない
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// ファイル新規作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuNew_Click(object sender, EventArgs e)
        {
            // 修正データを保存するか問い合わせる
            PropEditorNVEventArgs cevt = new PropEditorNVEventArgs();
            // This runs the same confirm, save and complete chain as closing, but a failed save or
            // Cancel returns before the new-file request. No, or any other ResultInt, goes
            // straight to EVENT_PROP_NEW_FILE.
            cevt.EventID = EVENT_PROP_SAVE_CONFIRM;
            PropEditorNVMainViewEvent(this, cevt);
            if (cevt.ResultInt == RET_YES)
            {
                // Yesの場合

                // 保存する
                cevt = new PropEditorNVEventArgs();
                cevt.EventID = EVENT_PROP_SAVE;
                PropEditorNVMainViewEvent(this, cevt);
                // Save-completed is raised only after the save reports success.
                if (cevt.ResultBool)
                {
                    // 保存完了を通知する。
                    cevt = new PropEditorNVEventArgs();
                    cevt.EventID = EVENT_PROP_SAVE_COMPLETED;
                    PropEditorNVMainViewEvent(this, cevt);
                }
                else
                {
                    // 保存できない場合は処理中止
                    return;
                }

            }
            else if (cevt.ResultInt == RET_NO)
            {
                // Noの場合
                // 何もしない
            }
            else if (cevt.ResultInt == RET_CANCEL)
            {
                // Cancelの場合は処理中止
                return;
            }

            // 新規作成
            cevt = new PropEditorNVEventArgs();
            // A fresh args object is used for each request, so results left by the confirm or save
            // steps are not read as this request's result.
            cevt.EventID = EVENT_PROP_NEW_FILE;
            PropEditorNVMainViewEvent(this, cevt);

        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuOpen_Click(object sender, EventArgs e)
        {
            // 修正データを保存するか問い合わせる
            PropEditorNVEventArgs cevt = new PropEditorNVEventArgs();
            // This runs the same save prompt as MenuNew_Click before requesting EVENT_PROP_OPEN.
            cevt.EventID = EVENT_PROP_SAVE_CONFIRM;
            PropEditorNVMainViewEvent(this, cevt);
            if (cevt.ResultInt == RET_YES)
            {
                // Yesの場合

                // 保存する
                cevt = new PropEditorNVEventArgs();
                cevt.EventID = EVENT_PROP_SAVE;
                PropEditorNVMainViewEvent(this, cevt);
                if (cevt.ResultBool)
                {
                    // 保存完了を通知する。
                    cevt = new PropEditorNVEventArgs();
                    cevt.EventID = EVENT_PROP_SAVE_COMPLETED;
                    PropEditorNVMainViewEvent(this, cevt);
                }
                else
                {
                    // 保存できない場合は処理中止
                    return;
                }

            }
            else if (cevt.ResultInt == RET_NO)
            {
                // Noの場合
                // 何もしない
            }
            else if (cevt.ResultInt == RET_CANCEL)
            {
                // Cancelの場合は処理中止
                return;
            }

            // 開く
            cevt = new PropEditorNVEventArgs();
            cevt.EventID = EVENT_PROP_OPEN;
            PropEditorNVMainViewEvent(this, cevt);
            // After a successful open the form closes itself. m_isSave is cleared first so
            // FormClosing skips the save prompt that would otherwise run again.
            if (cevt.ResultBool)
            {
                // この子ウインドウを閉じる
                m_isSave = false;
                this.Close();
            }
        }

        /// <summary>
        /// ファイルを保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuSave_Click(object sender, EventArgs e)
        {
            // 保存する
            PropEditorNVEventArgs cevt = new PropEditorNVEventArgs();
            // This saves directly with no confirm prompt; a failed save raises nothing further.
            cevt.EventID = EVENT_PROP_SAVE;
            PropEditorNVMainViewEvent(this, cevt);
            if (cevt.ResultBool)
            {
                // 保存完了を通知する。
                cevt = new PropEditorNVEventArgs();
                cevt.EventID = EVENT_PROP_SAVE_COMPLETED;
                PropEditorNVMainViewEvent(this, cevt);
            }

        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClose_Click(object sender, EventArgs e)
        {
            // Close goes through PropEditorNVMainView_FormClosing, so the save prompt still
            // appears while m_isSave is true.
            this.Close();
        }
    }
}
