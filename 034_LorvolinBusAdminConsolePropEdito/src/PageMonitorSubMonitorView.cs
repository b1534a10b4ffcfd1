/*
 * Edits the sub-monitor display settings: operation mode, aspect-ratio option, display interval,
 * secret view, and a 4-column by 8-row grid of camera checkboxes (cameras 1 to 32). The designer
 * builds row 0 of each column, and InitializeView clones rows 1 to 7 from it and records every
 * row's four boxes in m_dicViewItem. SetPageData copies PageDataDS rows into the controls and
 * hides boxes above Define.RecCamNum. GetPageData writes the control values back into the same
 * rows. The change handlers share the _userOperationMode guard, so checkbox changes they make
 * themselves do not re-enter them. They all finish in ChangeCheckStatus, which applies the mode
 * rules (locked grid in mode 2, at most 16 cameras in mode 4) and then syncs the per-column "All"
 * boxes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 映像表示(サブモニター)ページビュー
    /// </summary>
    public partial class PageMonitorSubMonitorView : PageBaseView
    {
        /// <summary>
        /// エントリ数
        /// </summary>
        private const int ENTRY_CNT = 32;

        #region Private Member
        /// <summary>
        /// 操作モード状態
        /// </summary>
        private bool _userOperationMode;

        /// <summary>
        /// 現在の動作モード
        /// </summary>
        private int _currentActionMode;

        /// <summary>
        /// 表示エントリデータ
        /// </summary>
        private class ViewItemData
        {
            /// <summary>
            /// One grid row: Disp1 to Disp4 are its boxes in columns 1 to 4. For row r, they hold
            /// cameras r+1, r+9, r+17 and r+25. For example, row 2 holds cameras 3, 11, 19 and 27.
            /// </summary>
            public CheckBox Disp1 { get; set; }
            public CheckBox Disp2 { get; set; }
            public CheckBox Disp3 { get; set; }
            public CheckBox Disp4 { get; set; }
        }

        /// <summary>
        /// チェック表示エントリデータ
        /// </summary>
        private Dictionary<int, ViewItemData> m_dicViewItem;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageMonitorSubMonitorView()
        {
            // Keeps the handlers inert while the designer and InitializeView create controls and
            // attach CheckedChanged. The flag is switched on only after the grid is complete.
            _userOperationMode = false;
            InitializeComponent();
            InitializeView();
            _userOperationMode = true;
        }

        /// <summary>
        /// 初期表示フォームサイズの取得
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            Single fontSize = SharedInstance.StdFontSize;
            // These five languages get a font one step smaller than the standard size. Every other
            // language uses SharedInstance.StdFontSize unchanged.
            if ((SharedInstance.Language == WordingCtrl.LanguageType.VIETNAM) ||
                (SharedInstance.Language == WordingCtrl.LanguageType.KOREA) ||
                (SharedInstance.Language == WordingCtrl.LanguageType.SPANISH) ||
                (SharedInstance.Language == WordingCtrl.LanguageType.PORTUGAL) ||
                (SharedInstance.Language == WordingCtrl.LanguageType.RUSSIAN))
            {
                fontSize--;
            }
            UpdateFontAll(this, SharedInstance.StdFontFaceName, fontSize);
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeView()
        {
            BackColor = PropEditorNV.Properties.Settings.Default.ConfigArea_BackColor;
            ForeColor = PropEditorNV.Properties.Settings.Default.ConfigArea_FontColor;
            SetCtrlColors(Controls);

            // 先頭エントリ作成
            int rowCnt = 8;
            // Key 0 is the designer-built row. Keys 1 to 7 are added by the loop below. Other
            // methods index keys 0 to 7 directly, so all eight must exist.
            m_dicViewItem = new Dictionary<int, ViewItemData>();
            ViewItemData viewItem = new ViewItemData();
            viewItem.Disp1 = chk_Disp1;
            viewItem.Disp2 = chk_Disp2;
            viewItem.Disp3 = chk_Disp3;
            viewItem.Disp4 = chk_Disp4;
            m_dicViewItem.Add(0, viewItem);

            // Column headers start at 1, 9, 17 and 25 because each column covers rowCnt (8)
            // consecutive cameras.
            lbl_Ch1.Text = string.Format("{0}", 1);
            lbl_Ch2.Text = string.Format("{0}", rowCnt + 1);
            lbl_Ch3.Text = string.Format("{0}", rowCnt * 2 + 1);
            lbl_Ch4.Text = string.Format("{0}", rowCnt * 3 + 1);

            Label lbl;
            CheckBox chk;
            Label lbl2;
            CheckBox chk2;
            Label lbl3;
            CheckBox chk3;
            Label lbl4;
            CheckBox chk4;
            // Starts at 1 because row 0 already exists in the designer. Each pass creates one
            // label and one panel-wrapped checkbox per column.
            for (int i = 1; i < rowCnt; i++)
            {
                // Clones a designer panel's colours and size and places it i rows lower, with a
                // 1-pixel gap per row. The lambda is called within the same pass, so it reads that
                // pass's i.
                Func<Panel, Control, Panel> addPanel = (src, control) =>
                {
                    return new Panel
                    {
                        BackColor = src.BackColor, 
                        ForeColor = src.ForeColor, 
                        Size = src.Size,
                        Location = new System.Drawing.Point(src.Location.X, src.Location.Y + (src.Size.Height + 1) * i),
                        Controls = { control }
                    };
                };

                lbl = new Label();
                lbl.Text = string.Format("{0}", (1 + i));
                lbl.BackColor = lbl_Ch1.BackColor;
                lbl.ForeColor = lbl_Ch1.ForeColor;
                lbl.TextAlign = lbl_Ch1.TextAlign;
                lbl.Size = lbl_Ch1.Size;
                // With lbl_Ch1 at Y=215 and height 31, row i sits at 215 + 32*i. Row 7 therefore
                // lands at Y=439.
                lbl.Location = new System.Drawing.Point(lbl_Ch1.Location.X, lbl_Ch1.Location.Y + (lbl_Ch1.Size.Height + 1) * i);
                this.Controls.Add(lbl);
                
                chk = new CheckBox();
                chk.BackColor = chk_Disp1.BackColor;
                chk.ForeColor = chk_Disp1.ForeColor;
                chk.Size = chk_Disp1.Size;
                // The position is relative to the new panel, so every cloned box keeps the
                // designer box's (33, 8) offset inside its cell.
                chk.Location = new System.Drawing.Point(chk_Disp1.Location.X, chk_Disp1.Location.Y);
                // Cloned boxes share the designer boxes' handler. Any click in the grid therefore
                // runs ChangeCheckStatus.
                chk.CheckedChanged += chk_CheckChanged;
                this.Controls.Add(addPanel(pnl_Disp1, chk));

                lbl2 = new Label();
                lbl2.Text = string.Format("{0}", (rowCnt + 1 + i));
                lbl2.BackColor = lbl_Ch2.BackColor;
                lbl2.ForeColor = lbl_Ch2.ForeColor;
                lbl2.TextAlign = lbl_Ch2.TextAlign;
                lbl2.Size = lbl_Ch2.Size;
                lbl2.Location = new System.Drawing.Point(lbl_Ch2.Location.X, lbl_Ch2.Location.Y + (lbl_Ch2.Size.Height + 1) * i);
                this.Controls.Add(lbl2);

                chk2 = new CheckBox();
                chk2.BackColor = chk_Disp2.BackColor;
                chk2.ForeColor = chk_Disp2.ForeColor;
                chk2.Size = chk_Disp2.Size;
                chk2.Location = new System.Drawing.Point(chk_Disp2.Location.X, chk_Disp2.Location.Y);
                chk2.CheckedChanged += chk_CheckChanged;
                this.Controls.Add(addPanel(pnl_Disp2, chk2));

                lbl3 = new Label();
                lbl3.Text = string.Format("{0}", (rowCnt * 2 + 1 + i));
                lbl3.BackColor = lbl_Ch3.BackColor;
                lbl3.ForeColor = lbl_Ch3.ForeColor;
                lbl3.TextAlign = lbl_Ch3.TextAlign;
                lbl3.Size = lbl_Ch3.Size;
                lbl3.Location = new System.Drawing.Point(lbl_Ch3.Location.X, lbl_Ch3.Location.Y + (lbl_Ch3.Size.Height + 1) * i);
                this.Controls.Add(lbl3);

                chk3 = new CheckBox();
                chk3.BackColor = chk_Disp3.BackColor;
                chk3.ForeColor = chk_Disp3.ForeColor;
                chk3.Size = chk_Disp3.Size;
                chk3.Location = new System.Drawing.Point(chk_Disp3.Location.X, chk_Disp3.Location.Y);
                chk3.CheckedChanged += chk_CheckChanged;
                this.Controls.Add(addPanel(pnl_Disp3, chk3));

                lbl4 = new Label();
                lbl4.Text = string.Format("{0}", (rowCnt * 3 + 1 + i));
                lbl4.BackColor = lbl_Ch4.BackColor;
                lbl4.ForeColor = lbl_Ch4.ForeColor;
                lbl4.TextAlign = lbl_Ch4.TextAlign;
                lbl4.Size = lbl_Ch4.Size;
                lbl4.Location = new System.Drawing.Point(lbl_Ch4.Location.X, lbl_Ch4.Location.Y + (lbl_Ch4.Size.Height + 1) * i);
                this.Controls.Add(lbl4);

                chk4 = new CheckBox();
                chk4.BackColor = chk_Disp4.BackColor;
                chk4.ForeColor = chk_Disp4.ForeColor;
                chk4.Size = chk_Disp4.Size;
                chk4.Location = new System.Drawing.Point(chk_Disp4.Location.X, chk_Disp4.Location.Y);
                chk4.CheckedChanged += chk_CheckChanged;
                this.Controls.Add(addPanel(pnl_Disp4, chk4));

                viewItem = new ViewItemData();
                viewItem.Disp1 = chk;
                viewItem.Disp2 = chk2;
                viewItem.Disp3 = chk3;
                viewItem.Disp4 = chk4;
                // The key equals the row index i, matching the Y offset used above.
                m_dicViewItem.Add(i, viewItem);
            }

            // Moves the secret-view panel below the last grid row. That is 215 + 32*8 + 10 = 481,
            // which leaves a 10-pixel gap.
            pnl_SecretView.Location = new System.Drawing.Point(pnl_SecretView.Location.X, pnl_Disp1.Location.Y + (pnl_Disp1.Size.Height + 1) * rowCnt + 10);
        }

        /// <summary>
        /// ページデータ表示
        /// </summary>
        protected override void SetPageData()
        {
            List<bool> viewItem = null;
            bool aspectRatioFlg = false;
            int rowCnt = 8;
            foreach (PageDataDS.PageDataDTRow dtrow in PageDataDS.PageDataDT.Rows)
            {
                switch (dtrow.ItemID)
                {
                    case 183:   // 表示設定
                        lbl_DispSetting_Title.Text = dtrow.Title;
                        break;
                    // Records the loaded mode so ChangeCheckStatus and the mode-change handler
                    // compare against the stored value, not a default of 0.
                    case 184:   // 動作モード
                        lbl_ActionMode.Text = dtrow.Title;
                        SetComboData(ref cmb_ActionMode, dtrow);
                        _currentActionMode = cmb_ActionMode.GetInternalVal();
                        break;
                    case 185:   // アスペクト比を維持する
                        chk_AspectRatio.Text = dtrow.Title;
                        SetCheckBoxData(ref chk_AspectRatio, dtrow);
                        // Remembers that a row for the aspect option exists. Without one, the
                        // checkbox is disabled after the loop.
                        aspectRatioFlg = true;
                        break;
                    case 186:   // 表示間隔
                        lbl_Duration.Text = dtrow.Title;
                        SetComboData(ref cmb_Duration, dtrow);
                        break;
                    case 187:   // 表示カメラ選択
                        lbl_SelectCam_Title.Text = dtrow.Title;
                        break;
                    case 188:   // カメラ
                        lbl_Cam1.Text = dtrow.Title;
                        lbl_Cam2.Text = dtrow.Title;
                        lbl_Cam3.Text = dtrow.Title;
                        lbl_Cam4.Text = dtrow.Title;
                        break;
                    case 189:   // 表示カメラ
                        chk_Disp1_All.Text = dtrow.Title;
                        chk_Disp2_All.Text = dtrow.Title;
                        chk_Disp3_All.Text = dtrow.Title;
                        chk_Disp4_All.Text = dtrow.Title;

                        // Value is read as a flat 32-entry list. Column c, row i maps to index i +
                        // 8*c. For example, index 9 is camera 10, in column 2, row 1.
                        viewItem = (List<bool>)dtrow.Value;
                        for (int i = 0; i < rowCnt; i++)
                        {
                            ViewItemData data = m_dicViewItem[i];
                            data.Disp1.Checked = viewItem[i];
                            data.Disp2.Checked = viewItem[i + rowCnt];
                            data.Disp3.Checked = viewItem[i + rowCnt * 2];
                            data.Disp4.Checked = viewItem[i + rowCnt * 3];
                        }

                        // Hides boxes beyond the camera count. RecCamNum 12 leaves cameras 1 to 12
                        // (columns 3 and 4 and cameras 13 to 16 hidden). RecCamNum 9 leaves
                        // cameras 1 to 9. RecCamNum 4 leaves cameras 1 to 4. Hidden boxes keep the
                        // Checked value just loaded, and their cell panels stay visible.
                        if (Define.RecCamNum < ENTRY_CNT)
                        {
                            // カメラObject数がENTRY_CNT未満、消えているものは非表示に
                            for (int j = 0; j < rowCnt; j++)
                            {
                                ViewItemData data = m_dicViewItem[j];
                                data.Disp1.Checked = viewItem[j];
                                data.Disp2.Checked = viewItem[j + rowCnt];
                                data.Disp3.Checked = viewItem[j + rowCnt * 2];

                                if (Define.RecCamNum <= 24)
                                {
                                    data.Disp4.Hide();
                                }
                                if (Define.RecCamNum <= 16)
                                {
                                    data.Disp3.Hide();
                                }
                                // Column 2 rows 4 to 7 are cameras 13 to 16.
                                if (Define.RecCamNum <= 12
                                    && j > 3)
                                {
                                    data.Disp2.Hide();
                                }
                                // Column 2 rows 1 to 7 are cameras 10 to 16, so only camera 9
                                // remains in column 2.
                                if (Define.RecCamNum <= 9
                                    && j > 0)
                                {
                                    data.Disp2.Hide();
                                }
                                // Cameras 5 to 8 and all of column 2 go, leaving cameras 1 to 4.
                                if (Define.RecCamNum <= 4)
                                {
                                    if (j > 3)
                                    {
                                        data.Disp1.Hide();
                                    }
                                    data.Disp2.Hide();
                                }
                            }
                        }
                        break;
                    case 190:   // シークレットビュー
                        lbl_SecretView.Text = dtrow.Title;
                        SetComboData(ref cmb_SecretView, dtrow);
                        break;
                    default:
                        break;
                }
            }
            if (aspectRatioFlg == false)
            {
                chk_AspectRatio.Enabled = false;
            }

            // Applies the loaded mode's enable rules and the 16-camera limit, then sets the "All"
            // boxes to match the loaded checks.
            ChangeCheckStatus();
        }

        /// <summary>
        /// ページデータ取得
        /// </summary>
        /// <param name="pageDataDS">データ格納先</param>
        /// <returns>チェック結果</returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            bool result = true; //チェック結果
            int rowCnt = 8;
            List<bool> viewItem = null;

            // Writes into this view's own PageDataDS. The caller's reference is replaced with it
            // at the end.
            foreach (PageDataDS.PageDataDTRow dtrow in PageDataDS.PageDataDT.Rows)
            {
                switch (dtrow.ItemID)
                {
                    case 184:   // 動作モード
                        dtrow.Value = cmb_ActionMode.GetInternalVal();
                        break;
                    case 185:   // アスペクト比を維持する
                        // The aspect option is stored as the integer 1 or 0, not as a bool.
                        if (chk_AspectRatio.Checked)
                        {
                            dtrow.Value = 1;
                        }
                        else
                        {
                            dtrow.Value = 0;
                        }
                        break;
                    case 186:   // 表示間隔
                        dtrow.Value = cmb_Duration.GetInternalVal();
                        break;
                    case 189:   // 表示カメラ
                        // Rebuilds all 32 entries with the same index mapping as SetPageData.
                        // Hidden boxes are included with whatever state they hold.
                        viewItem = new List<bool>();
                        for (int i = 0; i < ENTRY_CNT; i++)
                        {
                            viewItem.Add(false);
                        }
                        for (int i = 0; i < rowCnt; i++)
                        {
                            ViewItemData data = m_dicViewItem[i];
                            viewItem[i] = data.Disp1.Checked;
                            viewItem[i + rowCnt] = data.Disp2.Checked;
                            viewItem[i + rowCnt * 2] = data.Disp3.Checked;
                            viewItem[i + rowCnt * 3] = data.Disp4.Checked;
                        }

                        dtrow.Value = viewItem;

                        break;
                    case 190:   //シークレットビュー
                        // Secret view is stored as a bool: true only for internal value 1, and
                        // false for any other value.
                        if (cmb_SecretView.GetInternalVal() == 1)
                        {
                            dtrow.Value = true;
                        }
                        else
                        {
                            dtrow.Value = false;
                        }
                        break;
                    default:
                        break;
                }
            }

            // The result is never set to false here, so this page always reports success.
            pageDataDS = this.PageDataDS;
            return result;
        }

        // チェック状態切り替え
        private void chkAll_CheckChanged(object sender, EventArgs e)
        {
            // Returns when the change came from code that already holds the guard, such as
            // ChangeAllCheck updating this box.
            if (!_userOperationMode)
            {
                return;
            }
            _userOperationMode = false;

            CheckBox chk = (CheckBox)sender;
            if (chk == null)
            {
                return;
            }

            int rowCnt = 8;
            int chkType = -1;
            // Maps the sender to its column: 0 to 3 for columns 1 to 4.
            if (chk.Equals(chk_Disp1_All))
            {
                chkType = 0;
            }
            else if (chk.Equals(chk_Disp2_All))
            {
                chkType = 1;
            }
            else if (chk.Equals(chk_Disp3_All))
            {
                chkType = 2;
            }
            else if (chk.Equals(chk_Disp4_All))
            {
                chkType = 3;
            }

            if (chkType == -1)
            {
                return;
            }

            ViewItemData data;
            bool chkFlg = chk.Checked;
            // Only visible boxes follow the "All" box. Hidden cameras keep their state, so an
            // "All" box can flip back to unchecked in ChangeAllCheck if a hidden box in that
            // column is unchecked.
            for (int i = 0; i < rowCnt; i++)
            {
                data = m_dicViewItem[i];
                switch (chkType)
                {
                    case 0:
                        if (data.Disp1.Visible)
                        {
                            data.Disp1.Checked = chkFlg;
                        }
                        break;
                    case 1:
                        if (data.Disp2.Visible)
                        {
                            data.Disp2.Checked = chkFlg;
                        }
                        break;
                    case 2:
                        if (data.Disp3.Visible)
                        {
                            data.Disp3.Checked = chkFlg;
                        }
                        break;
                    case 3:
                        if (data.Disp4.Visible)
                        {
                            data.Disp4.Checked = chkFlg;
                        }
                        break;
                    default:
                        break;
                }
            }
            // In mode 4, checking a whole column can push the total past 16. ChangeCheckStatus
            // then unchecks the highest-numbered extras.
            ChangeCheckStatus();

            _userOperationMode = true;
        }

        // チェックボックスの状態変更
        private void chk_CheckChanged(object sender, EventArgs e)
        {
            if (!_userOperationMode)
            {
                return;
            }
            // Setting the guard false stops ChangeCheckStatus's own Checked writes from
            // re-entering this handler.
            _userOperationMode = false;

            ChangeCheckStatus();

            _userOperationMode = true;
        }

        // 動作モード変更
        private void cmb_ActionMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_userOperationMode)
            {
                return;
            }
            _userOperationMode = false;

            int rowCnt = 8;
            int selectedIndex = cmb_ActionMode.GetInternalVal();

            // 動作モードが切り替わったときに初期化
            if (selectedIndex != _currentActionMode &&
                _currentActionMode == 2)
            {
                // Leaving mode 2 clears all 32 boxes, including hidden ones, so the fixed mode-2
                // selection is not carried into the new mode.
                for (int i = 0; i < rowCnt; i++)
                {
                    ViewItemData data = m_dicViewItem[i];
                    data.Disp1.Checked = false;
                    data.Disp2.Checked = false;
                    data.Disp3.Checked = false;
                    data.Disp4.Checked = false;
                }
            }

            switch (selectedIndex)
            {
                // Mode 2 checks every visible box in column 1 (cameras 1 to 8). It also checks
                // camera 9 when camera 9's box is visible, and clears everything else.
                // ChangeCheckStatus then disables all boxes, so this selection cannot be edited.
                case 2:     // 2画面で表示
                    cmb_Duration.Enabled = false;
                    for (int i = 0; i < rowCnt; i++)
                    {
                        ViewItemData data = m_dicViewItem[i];
                        if (data.Disp1.Visible)
                        {
                            data.Disp1.Checked = true;
                        }
                        if (i == 0)
                        {
                            if (data.Disp2.Visible)
                            {
                                data.Disp2.Checked = true;
                            }
                        }
                        else
                        {
                            data.Disp2.Checked = false;
                        }
                        data.Disp3.Checked = false;
                        data.Disp4.Checked = false;
                    }
                    break;
                case 4:     // 4&チェック画面の順次切替え
                    // Mode 4 disables the interval combo, as mode 2 does above. Only modes 1, 3
                    // and any other value enable it.
                    cmb_Duration.Enabled = false;
                    break;
                case 3:     // チェック画面ずつ順次切替え
                case 1:     // 常時表示
                default:
                    cmb_Duration.Enabled = true;
                    break;
            }
            // Must run before ChangeCheckStatus, which decides the enable and limit rules from
            // _currentActionMode.
            _currentActionMode = selectedIndex;
            ChangeCheckStatus();

            _userOperationMode = true;
        }

        /// <summary>
        /// チェック状態の更新
        /// </summary>
        private void ChangeCheckStatus()
        {
            int rowCnt = 8;
            ViewItemData data;

            // In mode 2, every box and "All" box is disabled. In every other mode, all are
            // re-enabled first, and the mode-4 block below may disable some again.
            if (_currentActionMode == 2)    // 2画面で表示
            {
                ChangeCheckEnabled(false);
            }
            else
            {
                ChangeCheckEnabled(true);
            }

            // 4&チェック画面の順次切替え
            if (_currentActionMode == 4)
            {
                // Flattens the grid with the same index mapping used for loading and saving.
                List<bool> viewItem = new List<bool>();
                for (int i = 0; i < ENTRY_CNT; i++)
                {
                    viewItem.Add(false);
                }
                for (int i = 0; i < rowCnt; i++)
                {
                    data = m_dicViewItem[i];
                    viewItem[i] = data.Disp1.Checked;
                    viewItem[i + rowCnt] = data.Disp2.Checked;
                    viewItem[i + rowCnt * 2] = data.Disp3.Checked;
                    viewItem[i + rowCnt * 3] = data.Disp4.Checked;
                }

                bool[] checkedList = viewItem.Where(val => val).ToArray();
                int checkedCnt = checkedList.Count();
                // Trims from index 31 downward. For example, with 18 checked where the two highest
                // are indices 31 and 28 (cameras 32 and 29), those two are cleared and the count
                // stops at 16.
                if (checkedCnt > 16)
                {
                    for (int i = ENTRY_CNT - 1; i >= 0; i--)
                    {
                        if (viewItem[i])
                        {
                            viewItem[i] = false;
                            checkedCnt--;
                        }
                        if (checkedCnt == 16)
                        {
                            break;
                        }
                    }
                }

                // At exactly 16, only checked boxes stay enabled, so the user can uncheck but not
                // add a 17th camera. Below 16, everything stays enabled.
                if (checkedCnt == 16)
                {
                    for (int i = 0; i < rowCnt; i++)
                    {
                        data = m_dicViewItem[i];
                        data.Disp1.Checked = viewItem[i];
                        data.Disp2.Checked = viewItem[i + rowCnt];
                        data.Disp3.Checked = viewItem[i + rowCnt * 2];
                        data.Disp4.Checked = viewItem[i + rowCnt * 3];

                        data.Disp1.Enabled = data.Disp1.Checked;
                        data.Disp2.Enabled = data.Disp2.Checked;
                        data.Disp3.Enabled = data.Disp3.Checked;
                        data.Disp4.Enabled = data.Disp4.Checked;
                    }
                }
            }
            
            // Runs last so the "All" boxes reflect the checks after any trimming above.
            ChangeAllCheck();
        }

        /// <summary>
        /// All指定ボタンのチェック状態更新
        /// </summary>
        private void ChangeAllCheck()
        {
            int rowCnt = 8;
            ViewItemData data;
            // Each column's flag starts true and turns false on the first unchecked box in that
            // column. The check covers all eight rows, including hidden boxes.
            bool chk1 = true;
            bool chk2 = true;
            bool chk3 = true;
            bool chk4 = true;
            for (int i = 0; i < rowCnt; i++)
            {
                data = m_dicViewItem[i];
                if (!data.Disp1.Checked)
                {
                    chk1 = false;
                }
                if (!data.Disp2.Checked)
                {
                    chk2 = false;
                }
                if (!data.Disp3.Checked)
                {
                    chk3 = false;
                }
                if (!data.Disp4.Checked)
                {
                    chk4 = false;
                }
            }
            // In the handlers, _userOperationMode is false here, so these writes make
            // chkAll_CheckChanged return at once instead of rewriting the column.
            chk_Disp1_All.Checked = chk1;
            chk_Disp2_All.Checked = chk2;
            chk_Disp3_All.Checked = chk3;
            chk_Disp4_All.Checked = chk4;
        }

        /// <summary>
        /// チェックボタンのEnabled更新
        /// </summary>
        private void ChangeCheckEnabled(bool enabled)
        {
            int rowCnt = 8;
            ViewItemData data;

            // Applies to the four "All" boxes and all 32 camera boxes, visible or hidden.
            chk_Disp1_All.Enabled = enabled;
            chk_Disp2_All.Enabled = enabled;
            chk_Disp3_All.Enabled = enabled;
            chk_Disp4_All.Enabled = enabled;
            for (int i = 0; i < rowCnt; i++)
            {
                data = m_dicViewItem[i];
                data.Disp1.Enabled = enabled;
                data.Disp2.Enabled = enabled;
                data.Disp3.Enabled = enabled;
                data.Disp4.Enabled = enabled;
            }
        }
    }
}
