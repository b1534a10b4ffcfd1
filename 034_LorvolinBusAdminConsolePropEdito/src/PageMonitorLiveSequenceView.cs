/*
 * Edits the live-sequence page: an action-mode combo box, an aspect-ratio check box, a
 * switch-interval combo box and a grid of camera check boxes in 4 columns of 8 rows, each column
 * topped by a check box that sets or mirrors the whole column. The constructor builds rows 1–7 of
 * the grid by cloning the designer's row 0 and records every row in m_dicViewItem. SetPageData
 * fills the controls from rows of PageDataDS keyed by ItemID and hides entries beyond
 * Define.RecCamNum. GetPageData writes the edited values back into the same rows. The
 * UserOperationMode flag keeps the check-box handlers from reacting to changes the code makes
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PageMonitorLiveSequenceView : PageBaseView
    {
        /// <summary>
        /// Total entries in the list stored under ItemID 182: 4 columns of 8 rows. GetPageData
        /// always writes a list of this length. SetPageData reads indices up to 31, so the incoming
        /// list must have at least 32 items.
        /// </summary>
        private const int ENTRY_CNT = 32;
        /// <summary>
        /// Guard for the check-box handlers, which return at once when it is false. It is false
        /// while the constructor builds the controls. The handlers also set it false while they
        /// change Checked values, so those changes do not start another round of propagation.
        /// </summary>
        private bool UserOperationMode;
        /// <summary>
        /// Maps a row index 0–7 to that row's four check boxes. The entry for column c, row i is i
        /// + 8*c, so key 2's Disp3 is entry 18, shown as number 19.
        /// </summary>
        Dictionary<int, ViewItemData> m_dicViewItem;
        /// <summary>
        /// One grid row; Disp1 to Disp4 are its check boxes in columns 1 to 4.
        /// </summary>
        private class ViewItemData
        {
            public CheckBox Disp1 { get; set; }
            public CheckBox Disp2 { get; set; }
            public CheckBox Disp3 { get; set; }
            public CheckBox Disp4 { get; set; }
        }

        #region ■Constructor
        public PageMonitorLiveSequenceView()
        {
            UserOperationMode = false; // 無効
            InitializeComponent();
            // Must follow InitializeComponent, since it copies sizes, positions and colours from
            // the designer controls.
            InitializeView();
            UserOperationMode = true; // 有効
        }
        #endregion

        #region ■Method
        #region ・ApplyStandardFormProperty
        /// <summary>
        /// 標準フォーム設定を反映する
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // These five languages get the standard font one point smaller; every other language
            // gets the standard size.
            if (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.fi_FI ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.en_US ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.th_TH ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.vi_VN ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.sv_SE)
            {
                // フォント情報更新（フォント：標準フォント）
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
            }
            else
            {
                // フォント情報更新（フォント：標準フォント）
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
            }
        }
        #endregion

        #region ・InitializeView
        void InitializeView()
        {
            this.BackColor = PropEditorNV.Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = PropEditorNV.Properties.Settings.Default.ConfigArea_FontColor;

            // Runs before the cloned rows are added, so it only sees designer controls; the clones
            // copy their colours from row 0 instead.
            SetCtrlColors(this.Controls);

            // Rows per column; 8 rows times 4 columns gives ENTRY_CNT.
            const int CNT = 8;
            this.m_dicViewItem = new Dictionary<int, ViewItemData>();
            ViewItemData item = new ViewItemData();
            item.Disp1 = this.chk_Disp1;
            item.Disp2 = this.chk_Disp2;
            item.Disp3 = this.chk_Disp3;
            item.Disp4 = this.chk_Disp4;
            // Row 0 reuses the designer check boxes, and lbl_Ch1..4 are renumbered to the first
            // entry of each column: 1, 9, 17 and 25.
            this.m_dicViewItem.Add(0, item);
            this.lbl_Ch1.Text = string.Format("{0}", 1);
            this.lbl_Ch2.Text = string.Format("{0}", CNT + 1);
            this.lbl_Ch3.Text = string.Format("{0}", CNT*2 + 1);
            this.lbl_Ch4.Text = string.Format("{0}", CNT*3 + 1);

            for (int i = 1; i < CNT; i++)
            {
                // Builds a panel with src's colours and size, placed i rows below src, holding the
                // given check box. It reads i when it is called, which is within the same pass of
                // the loop.
                Func<Panel, Control, Panel> create = (src, control) =>
                {
                    return new Panel()
                    {
                        BackColor = src.BackColor,
                        ForeColor = src.ForeColor,
                        Size = src.Size,
                        Location = new Point(src.Location.X, src.Location.Y + (src.Size.Height + 1) * i),
                        Controls = { control },
                    };
                };

                Label lbl1 = new Label();

                lbl1.Text = string.Format("{0}", 1 + i);
                lbl1.BackColor = this.lbl_Ch1.BackColor;
                lbl1.ForeColor = this.lbl_Ch1.ForeColor;
                lbl1.TextAlign = this.lbl_Ch1.TextAlign;
                lbl1.Size = this.lbl_Ch1.Size;
                // Each row steps down by the label height plus 1 pixel: with Y 215 and height 31,
                // row 1 lands at 247 and row 7 at 439.
                lbl1.Location = new Point(this.lbl_Ch1.Location.X, this.lbl_Ch1.Location.Y + (this.lbl_Ch1.Size.Height + 1) * i);
                this.Controls.Add(lbl1);

                CheckBox check1 = new CheckBox();

                check1.BackColor = this.chk_Disp1.BackColor;
                check1.ForeColor = this.chk_Disp1.ForeColor;
                check1.Size = this.chk_Disp1.Size;
                // This location is relative to the new panel, so the box keeps the same offset
                // inside its cell as chk_Disp1 has inside pnl_Disp1.
                check1.Location = new Point(this.chk_Disp1.Location.X, this.chk_Disp1.Location.Y);
                // Clones share chk_CheckChanged, so their column header stays in step with them.
                check1.CheckedChanged += this.chk_CheckChanged;
                this.Controls.Add(create(this.pnl_Disp1, check1));



                Label lbl2 = new Label();

                // Column 2 numbers continue after column 1: row i shows 9 + i, so 10 to 16 for
                // rows 1 to 7.
                lbl2.Text = string.Format("{0}", CNT + 1 + i);
                lbl2.BackColor = this.lbl_Ch2.BackColor;
                lbl2.ForeColor = this.lbl_Ch2.ForeColor;
                lbl2.TextAlign = this.lbl_Ch2.TextAlign;
                lbl2.Size = this.lbl_Ch2.Size;
                lbl2.Location = new Point(this.lbl_Ch2.Location.X, this.lbl_Ch2.Location.Y + (this.lbl_Ch2.Size.Height + 1) * i);
                this.Controls.Add(lbl2);

                CheckBox check2 = new CheckBox();

                check2.BackColor = this.chk_Disp2.BackColor;
                check2.ForeColor = this.chk_Disp2.ForeColor;
                check2.Size = this.chk_Disp2.Size;
                check2.Location = new Point(this.chk_Disp2.Location.X, this.chk_Disp2.Location.Y);
                check2.CheckedChanged += this.chk_CheckChanged;
                this.Controls.Add(create(this.pnl_Disp2, check2));


                Label lbl3 = new Label();

                lbl3.Text = string.Format("{0}", CNT*2 + 1 + i);
                lbl3.BackColor = this.lbl_Ch3.BackColor;
                lbl3.ForeColor = this.lbl_Ch3.ForeColor;
                lbl3.TextAlign = this.lbl_Ch3.TextAlign;
                lbl3.Size = this.lbl_Ch3.Size;
                lbl3.Location = new Point(this.lbl_Ch3.Location.X, this.lbl_Ch3.Location.Y + (this.lbl_Ch3.Size.Height + 1) * i);
                this.Controls.Add(lbl3);

                CheckBox check3 = new CheckBox();

                check3.BackColor = this.chk_Disp3.BackColor;
                check3.ForeColor = this.chk_Disp3.ForeColor;
                check3.Size = this.chk_Disp3.Size;
                check3.Location = new Point(this.chk_Disp3.Location.X, this.chk_Disp3.Location.Y);
                check3.CheckedChanged += this.chk_CheckChanged;
                this.Controls.Add(create(this.pnl_Disp3, check3));


                Label lbl4 = new Label();

                lbl4.Text = string.Format("{0}", CNT * 3 + 1 + i);
                lbl4.BackColor = this.lbl_Ch4.BackColor;
                lbl4.ForeColor = this.lbl_Ch4.ForeColor;
                lbl4.TextAlign = this.lbl_Ch4.TextAlign;
                lbl4.Size = this.lbl_Ch4.Size;
                lbl4.Location = new Point(this.lbl_Ch4.Location.X, this.lbl_Ch4.Location.Y + (this.lbl_Ch4.Size.Height + 1) * i);
                this.Controls.Add(lbl4);

                CheckBox check4 = new CheckBox();

                check4.BackColor = this.chk_Disp4.BackColor;
                check4.ForeColor = this.chk_Disp4.ForeColor;
                check4.Size = this.chk_Disp4.Size;
                check4.Location = new Point(this.chk_Disp4.Location.X, this.chk_Disp4.Location.Y);
                check4.CheckedChanged += this.chk_CheckChanged;
                this.Controls.Add(create(this.pnl_Disp4, check4));


                item = new ViewItemData();
                item.Disp1 = check1;
                item.Disp2 = check2;
                item.Disp3 = check3;
                item.Disp4 = check4;
                // Rows 1–7 are keyed by i, matching the 0..CNT-1 loops in the other methods.
                this.m_dicViewItem.Add(i, item);
            }
        }
        #endregion

        #region ・SetPageData
        /// <summary>
        /// 対象ページの編集エリアに、データ一覧（ページデータDataSet）を展開する。
        /// </summary>
        protected override void SetPageData()
        {
            List<bool> disp = null;

            const int CNT = 8;

            foreach (DataRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // The ItemID chooses which control a row fills; IDs outside 176–182 are ignored.
                switch (((PageDataDS.PageDataDTRow)row).ItemID)
                {
                    case 176:
                        this.lbl_LiveSequence_Title.Text = ((PageDataDS.PageDataDTRow) row).Title;
                        break;

                    case 177:
                        this.lbl_ActionMode.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        SetComboData(ref this.cmb_ActionMode, (PageDataDS.PageDataDTRow)row);
                        break;

                    case 178:
                        this.chk_AspectRatio.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        SetCheckBoxData(ref this.chk_AspectRatio, (PageDataDS.PageDataDTRow)row);
                        break;

                    case 179:
                        this.lbl_Duration.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        SetComboData(ref this.cmb_DisplayInterval, (PageDataDS.PageDataDTRow)row);
                        break;

                    case 180:
                        this.lbl_SelectCam_Title.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        break;

                    // One shared title fills all four column heading labels.
                    case 181:
                        this.lbl_Cam1.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.lbl_Cam2.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.lbl_Cam3.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.lbl_Cam4.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        break;

                    case 182:
                        this.chk_Disp1_All.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.chk_Disp2_All.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.chk_Disp3_All.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        this.chk_Disp4_All.Text = ((PageDataDS.PageDataDTRow)row).Title;
                        // Value holds the 32 display flags as a List<bool>; the cast throws if it
                        // holds anything else.
                        disp = (List<bool>) ((PageDataDS.PageDataDTRow) row).Value;
                        for (int i = 0; i < CNT; i++)
                        {
                            ViewItemData item = this.m_dicViewItem[i];
                            // Entry i + 8*c goes to column c of row i, the same mapping
                            // GetPageData uses to write it back.
                            item.Disp1.Checked = disp[i];
                            item.Disp2.Checked = disp[i + CNT];
                            item.Disp3.Checked = disp[i + CNT * 2];
                            item.Disp4.Checked = disp[i + CNT * 3];
                        }
                        // With fewer than 32 recorded cameras, check boxes past the count are
                        // hidden; only the check box hides, while its number label and panel stay.
                        // Example with RecCamNum 12: column 4 hides (≤24), column 3 hides (≤16),
                        // and column 2 rows 4–7 hide (≤12), leaving entries 1–12 visible. Nothing
                        // here calls Show, so a hidden box stays hidden on later calls.
                        if (Define.RecCamNum < ENTRY_CNT)
                        {
                            for (int i = 0; i < CNT; i++)
                            {
                                ViewItemData item = this.m_dicViewItem[i];
                                item.Disp1.Checked = disp[i];
                                item.Disp2.Checked = disp[i + CNT];
                                item.Disp3.Checked = disp[i + CNT * 2];
                                if (Define.RecCamNum <= 24)
                                {
                                    item.Disp4.Hide();
                                }
                                if (Define.RecCamNum <= 16)
                                {
                                    item.Disp3.Hide();
                                }
                                if (Define.RecCamNum <= 12)
                                {
                                    if (i > 3) item.Disp2.Hide();
                                }
                                if (Define.RecCamNum <= 9)
                                {
                                    if (i > 0) item.Disp2.Hide();
                                }
                                if (Define.RecCamNum <= 4)
                                {
                                    if (i > 3) item.Disp1.Hide();
                                    item.Disp2.Hide();
                                }
                            }
                        }
                        break;
                }
            }

            // Brings the four column headers in line with the loaded values.
            ChangeAllCheck();
        }
        #endregion
        #region ・GetPageData
        /// <summary>
        /// ページデータDataSetから編集エリアの値を取得する。
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            bool result = true;
            const int CNT = 8;
            List<bool> disp = null;

            // Writes into the rows of this.PageDataDS; the pageDataDS argument is then set to this
            // same object.
            foreach (DataRow row in this.PageDataDS.PageDataDT.Rows)
            {
                switch (((PageDataDS.PageDataDTRow)row).ItemID)
                {
                    case 177:
                        ((PageDataDS.PageDataDTRow) row).Value = this.cmb_ActionMode.GetInternalVal();
                        break;
                    case 178:
                        // The aspect-ratio row stores 1 when checked and 0 otherwise.
                        if (this.chk_AspectRatio.Checked)
                        {
                            ((PageDataDS.PageDataDTRow) row).Value = 1;
                        }
                        else
                        {
                            ((PageDataDS.PageDataDTRow) row).Value = 0;
                        }
                        break;
                    case 179:
                        ((PageDataDS.PageDataDTRow) row).Value = this.cmb_DisplayInterval.GetInternalVal();
                        break;
                    case 182:
                        // Starts from 32 false values and fills entry i + 8*c; hidden check boxes
                        // still contribute their Checked state.
                        disp = new List<bool>();
                        for (int i = 0; i < ENTRY_CNT; i++) disp.Add(false);
                        for (int i = 0; i < CNT; i++)
                        {
                            ViewItemData item = this.m_dicViewItem[i];
                            disp[i] = item.Disp1.Checked;
                            disp[i + CNT] = item.Disp2.Checked;
                            disp[i + CNT * 2] = item.Disp3.Checked;
                            disp[i + CNT * 3] = item.Disp4.Checked;
                        }
                        ((PageDataDS.PageDataDTRow) row).Value = disp;
                        break;
                }
            }
            pageDataDS = this.PageDataDS;
            // result is never changed, so the method returns true.
            return result;
        }
        #endregion

        /// <summary>
        /// Header handler: copies the header's new state to every visible check box in its column,
        /// then recomputes all headers.
        /// </summary>
        private void chkAll_CheckChanged(object sender, EventArgs e)
        {
            if (this.UserOperationMode == false) return;
            // Cleared so that the Checked changes below do not each fire chk_CheckChanged and its
            // own ChangeAllCheck.
            this.UserOperationMode = false;
            

            CheckBox check = (CheckBox)sender;
            if (check == null) return;

            const int CNT = 8;
            // Column index 0–3 of the header that fired.
            int type = -1;
            if (check.Equals(this.chk_Disp1_All))
            {
                type = 0;
            }
            else if (check.Equals(this.chk_Disp2_All))
            {
                type = 1;
            }
            else if (check.Equals(this.chk_Disp3_All))
            {
                type = 2;
            }
            else if (check.Equals(this.chk_Disp4_All))
            {
                type = 3;
            }

            if (type == -1) return;

            // Read once, before the loop, so every row in the column gets the same value.
            bool value = check.Checked;

            for (int i = 0; i < CNT; i++)
            {
                ViewItemData item = this.m_dicViewItem[i];
                switch (type)
                {
                    case 0:
                        // Hidden boxes keep their state; continue moves on to the next row.
                        if (item.Disp1.Visible == false) continue;
                        item.Disp1.Checked = value;
                        break;
                    case 1:
                        if (item.Disp2.Visible == false) continue;
                        item.Disp2.Checked = value;
                        break;
                    case 2:
                        if (item.Disp3.Visible == false) continue;
                        item.Disp3.Checked = value;
                        break;
                    case 3:
                        if (item.Disp4.Visible == false) continue;
                        item.Disp4.Checked = value;
                        break;
                }
            }

            ChangeAllCheck();

            this.UserOperationMode = true;
        }

        /// <summary>
        /// Any grid check box change recomputes the headers; clearing the flag stops those header
        /// changes from being pushed back into the column.
        /// </summary>
        private void chk_CheckChanged(object sender, EventArgs e)
        {
            if (this.UserOperationMode == false) return;
            this.UserOperationMode = false;


            ChangeAllCheck();

            this.UserOperationMode = true;
        }

        /// <summary>
        /// A header is checked only when all eight boxes in its column are checked, hidden ones
        /// included. With UserOperationMode true, a header change made here fires
        /// chkAll_CheckChanged and is copied back to that column.
        /// </summary>
        private void ChangeAllCheck()
        {
            const int CNT = 8;
            ViewItemData item;

            Boolean disp1 = true;
            Boolean disp2 = true;
            Boolean disp3 = true;
            Boolean disp4 = true;
            for (int i = 0; i < CNT; i++)
            {
                item = this.m_dicViewItem[i];
                if (item.Disp1.Checked == false) disp1 = false;
                if (item.Disp2.Checked == false) disp2 = false;
                if (item.Disp3.Checked == false) disp3 = false;
                if (item.Disp4.Checked == false) disp4 = false;
            }
            this.chk_Disp1_All.Checked = disp1;
            this.chk_Disp2_All.Checked = disp2;
            this.chk_Disp3_All.Checked = disp3;
            this.chk_Disp4_All.Checked = disp4;
        }

        #endregion
    }
}
