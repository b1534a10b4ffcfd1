/*
 * Shows and edits one page of event-recording settings held as rows in the inherited PageDataDS,
 * with each row picked out by its ItemID. SetPageData walks the rows and puts titles and values
 * onto the labels, combo boxes, text box and check boxes. It hides the groups whose items are
 * absent and moves the controls below them upward. GetPageData walks the same rows the other way,
 * copying control values back into them, and stops at an invalid port number. SubStmRecValue keeps
 * the loaded sub-stream value so that GetPageData can raise a page event when the user changes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// イベント録画設定拡張（VM32-BES）
    /// </summary>
    public partial class PageEventAdvancedView : PageBaseView
    {
        /// <summary>緊急録画設定の表示有無</summary>
        private bool _isEmRecFlag;

        /// <summary>イベント録画中の録画延長の表示有無</summary>
        private bool _isEveRecExtend;

        /// <summary>サブストリーム録画の値</summary>
        public int SubStmRecValue
        {
            // Set from the SubStmRec row in SetPageData and overwritten in GetPageData when a
            // change is reported, so it holds the last value the page loaded or reported.
            get; set;
        }

        public PageEventAdvancedView()
        {
            // Must run before InitializeView, because that call passes this.Controls for coloring
            // and the controls only exist once InitializeComponent has added them.
            InitializeComponent();
            InitializeView();

            // Both flags start false, and only SetPageData sets them true when the matching row
            // appears; an item missing from the data leaves its controls hidden after loading.
            _isEmRecFlag = false;
            _isEveRecExtend = false;
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitializeView()
        {
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;

            // Runs after the page's own BackColor and ForeColor are taken from the application
            // settings, and receives the page's top-level controls.
            base.SetCtrlColors(this.Controls);
        }

        /// <summary>
        /// DataTableの内容をViewにセットする
        /// </summary>
        protected override void SetPageData()
        {
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // Each ItemID selects one control group; IDs not listed fall to the default case
                // and are ignored.
                switch (row.ItemID)
                {
                    case (int)PageDrcItemID.RecAction: //録画動作
                        this.lbl_RecAction.Text = row.Title;
                        this.SetComboData(ref this.cmb_RecAction, row);
                        break;
                    case (int)PageDrcItemID.Remark: //説明文
                        this.lbl_Remark.Text = row.Title;
                        break;
                    case (int)PageDrcItemID.AlmMaskTime: // アラームマスク時間
                        this.lbl_AlmMaskTime.Text = row.Title;
                        this.SetComboData(ref this.cmb_AlmMaskTime, row);
                        break;
                    case (int)PageDrcItemID.PortNo: //サイトアラーム受診ポート番号
                        this.lbl_PortNo.Text = row.Title;
                        this.SetTextProcData(ref this.txt_PortNo, row);
                        // A DBNull value leaves the port text box empty, which GetPageData later
                        // rejects.
                        if (!row.Value.Equals(DBNull.Value))
                        {
                            this.txt_PortNo.Text = row.Value.ToString();
                        }
                        else //取得値DBNull時
                        {
                            this.txt_PortNo.Text = String.Empty;
                        }
                        break;
                    case (int)PageDrcItemID.EmgRecTime: // 緊急録画時間
                        this.lbl_EmgRecTime.Text = row.Title;
                        this.SetComboData(ref this.cmb_EmgRecTime, row);
                        break;
                    case (int)PageDrcItemID.SubStmRec: // サブストリーム録画
                        this.lbl_SubStreamRec.Text = row.Title;
                        this.SetComboData(ref this.cmb_SubStmRec, row);
                        // Unboxes the row value, so this row must carry an int; GetPageData
                        // compares this copy with the combo to detect a change.
                        this.SubStmRecValue = (int)row.Value;
                        break;
                    case (int)PageDrcItemID.SubStmRecEnable: // サブストリーム録画（ HA-VM652、SK-UD3028）
                        // Enables or disables the sub-stream combo from a boxed bool, separately
                        // from the value loaded into it.
                        this.cmb_SubStmRec.Enabled = (bool)row.Value;
                        break;
                    case (int)PageDrcItemID.Remark2: //説明文
                        this.lbl_Remark2.Text = row.Title;
                        break;
                    case (int)PageDrcItemID.OtherSetupTitle: //その他の設定
                        this.lbl_OtherSetup_Title.Text = row.Title;
                        break;
                    case (int)PageDrcItemID.FixPreRate: //プレ録画フレームレート
                        this.chk_FixPreRate.Text = row.Title;
                        this.SetCheckBoxData(ref this.chk_FixPreRate, row);
                        break;
                    case (int)PageDrcItemID.FixBitRate: //ビットレート
                        this.chk_FixBitRate.Text = row.Title;
                        this.SetCheckBoxData(ref this.chk_FixBitRate, row);
                        break;
                    case (int)PageDrcItemID.TempEnabb: // サブストリーム録画なし
                        {
                            this.pnl_SubStreamRec.Visible = false;
                            this.lbl_Remark2.Visible = false;

                            // With the designer sizes, 31 + 46 + 4 = 81. The other-settings title
                            // moves from y 322 to 241, the former top of the sub-stream row, and
                            // the three check-box panels move from 355, 408 and 461 to 274, 327
                            // and 380.
                            int eliminateHeight = this.pnl_SubStreamRec.Size.Height + this.lbl_Remark2.Size.Height + 4;

                            this.lbl_OtherSetup_Title.Location = new Point(this.lbl_OtherSetup_Title.Location.X, this.lbl_OtherSetup_Title.Location.Y - eliminateHeight);
                            this.pnl_FixPreRate.Location = new Point(this.pnl_FixPreRate.Location.X, this.pnl_FixPreRate.Location.Y - eliminateHeight);
                            this.pnl_FixBitRate.Location = new Point(this.pnl_FixBitRate.Location.X, this.pnl_FixBitRate.Location.Y - eliminateHeight);
                            this.pnl_EveRecExtend.Location = new Point(this.pnl_EveRecExtend.Location.X, this.pnl_EveRecExtend.Location.Y - eliminateHeight);
                        }
                        break;
                    case (int)PageDrcItemID.EmgRecTitle: // 緊急録画設定
                        this.lbl_EmgRecTitle.Text = row.Title;
                        this._isEmRecFlag = true;
                        break;
                    case (int)PageDrcItemID.EmgRecording: // 緊急録音
                        this.lbl_EmgRecording.Text = row.Title;
                        this.SetComboData(ref this.cmb_EmgRecording, row);
                        break;
                    case (int)PageDrcItemID.EveRecExtend: // ONVIF event中はイベント録画を延長する
                        this.chk_EveRecExtend.Text = row.Title;
                        this.SetCheckBoxData(ref this.chk_EveRecExtend, row);
                        this._isEveRecExtend = true;
                        break;
                    default:
                        break;
                }
            }

            // 緊急録画設定の表示有無による調整
            if (!this._isEmRecFlag)
            {
                this.lbl_EmgRecTitle.Visible = false;
                this.pnl_EmgRecording.Visible = false;
                // With the 31-pixel title and 2-pixel gap, the emergency recording time row moves
                // from y 175 to 142 and takes the hidden title's place.
                this.pnl_EmgRecTime.Location = new Point(this.pnl_EmgRecTime.Location.X, this.pnl_EmgRecTime.Location.Y - this.lbl_EmgRecTitle.Size.Height - 2);
                // The title and emergency-recording rows are each 31 high plus a 2-pixel gap,
                // giving 66, so the sub-stream row moves from 241 to 175 and the other-settings
                // title from 322 to 256. Shifts subtract from the current Location, so when
                // TempEnabb has already moved these controls up by 81, the two amounts add.
                int eliminateHeight = this.lbl_EmgRecTitle.Height + 2 + this.pnl_EmgRecording.Height + 2;
                this.pnl_SubStreamRec.Location = new Point(this.pnl_SubStreamRec.Location.X, this.pnl_SubStreamRec.Location.Y - eliminateHeight);
                this.lbl_Remark2.Location = new Point(this.lbl_Remark2.Location.X, this.lbl_Remark2.Location.Y - eliminateHeight);
                this.lbl_OtherSetup_Title.Location = new Point(this.lbl_OtherSetup_Title.Location.X, this.lbl_OtherSetup_Title.Location.Y - eliminateHeight);
                this.pnl_FixPreRate.Location = new Point(this.pnl_FixPreRate.Location.X, this.pnl_FixPreRate.Location.Y - eliminateHeight);
                this.pnl_FixBitRate.Location = new Point(this.pnl_FixBitRate.Location.X, this.pnl_FixBitRate.Location.Y - eliminateHeight);
            }

            // イベント録画中の録画延長の表示有無による調整
            if (!this._isEveRecExtend)
            {
                // Only the extension panel is hidden; no other control is moved for it.
                this.pnl_EveRecExtend.Visible = false;
            }
        }

        /// <summary>
        /// Viewの内容をDataTableにセットする
        /// </summary>
        /// <param name="pageDataDS"></param>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Turns false on the first invalid port number, and the check after the switch then
            // ends the loop. Rows before that one are already updated, while rows after it keep
            // their previous values.
            bool retBool = true;
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    case (int)PageDrcItemID.RecAction: //録画動作
                        {
                            row.Value = this.cmb_RecAction.GetInternalVal();
                        }
                        break;
                    case (int)PageDrcItemID.AlmMaskTime: //アラームマスク時間
                        {
                            row.Value = this.cmb_AlmMaskTime.GetInternalVal();
                        }
                        break;
                    case (int)PageDrcItemID.PortNo: //サイトアラーム受診ポート番号
                        {
                            String strPortNo = this.txt_PortNo.Text;
                            // An empty port leaves the row unchanged, puts focus on the text box
                            // and fails the page.
                            if (String.IsNullOrEmpty(strPortNo))
                            {
                                this.txt_PortNo.Focus();
                                retBool = false;
                            }
                            else
                            {
                                int val;
                                // "8080" stores 8080, while "80a" fails to parse and fails the
                                // page just as an empty field does. No range is applied here, so
                                // any value int.TryParse accepts is stored.
                                if (int.TryParse(strPortNo, out val))
                                {
                                    row.Value = val;
                                }
                                else
                                {
                                    this.txt_PortNo.Focus();
                                    retBool = false;
                                }
                            }
                        }
                        break;
                    case (int)PageDrcItemID.EmgRecTime: // 緊急録画時間
                        {
                            row.Value = this.cmb_EmgRecTime.GetInternalVal();
                        }
                        break;
                    case (int)PageDrcItemID.SubStmRec: // サブストリーム録画
                        {
                            row.Value = this.cmb_SubStmRec.GetInternalVal();
                        }
                        break;
                    case (int)PageDrcItemID.FixPreRate: // プレ録画のフレームレート
                        {
                            if (this.chk_FixPreRate.Checked)
                            {
                                // Checked maps to 1 and unchecked to 0; the bit-rate and extension
                                // rows below use the same mapping.
                                row.Value = 1;
                            }
                            else
                            {
                                row.Value = 0;
                            }
                        }
                        break;
                    case (int)PageDrcItemID.FixBitRate: // ビットレート
                        {
                            if (this.chk_FixBitRate.Checked)
                            {
                                row.Value = 1;
                            }
                            else
                            {
                                row.Value = 0;
                            }
                        }
                        break;
                    case (int)PageDrcItemID.EmgRecording: //緊急録音
                        {
                            row.Value = this.cmb_EmgRecording.GetInternalVal();
                        }
                        break;
                    case (int)PageDrcItemID.EveRecExtend: //ONVIF event中はイベント録画を延長する
                        {
                            if (this.chk_EveRecExtend.Checked)
                            {
                                row.Value = 1;
                            }
                            else
                            {
                                row.Value = 0;
                            }
                        }
                        break;
                    // Display-only rows are left unchanged.
                    case (int)PageDrcItemID.Remark: //説明文
                        break;
                    case (int)PageDrcItemID.EmgRecTitle: //緊急録画設定
                        break;
                    default:
                        break;
                }

                if (!retBool)
                {
                    break;
                }
            }
            // The caller's reference is replaced with the page's own data set, even when
            // validation failed.
            pageDataDS = this.PageDataDS;

            //サブストリーム録画の選択値が変化した場合、変更を通知する
            if (retBool && this.SubStmRecValue != this.cmb_SubStmRec.GetInternalVal())
            {
                this.SubStmRecValue = this.cmb_SubStmRec.GetInternalVal();
                PropEditorNXEventArgs e = new PropEditorNXEventArgs(38);
                base.OnPageBaseViewEvent(e);
            }

            return retBool;
        }


        /// <summary>
        /// 指定項目にフォーカスをセットする
        /// </summary>
        /// <param name="itemID">項目ID</param>
        public override void SetFocus(int itemID)
        {
            // Only the port number item receives focus here; every other item ID is ignored.
            switch (itemID)
            {
                case (int)PageDrcItemID.PortNo: //サイトアラーム受診ポート番号
                    this.txt_PortNo.Focus();
                    break;
                default:

                    break;
            }
        }

    }
}
