/*
 * A settings page for sub-stream recording: an on/off choice plus frame-rate and bit-rate choices
 * for H.264 and H.265. SetPageData reads the inherited PageDataDS rows by ItemID to fill label
 * titles and combo choices, and it remembers the loaded on/off value. GetPageData writes the combo
 * values back into those rows and hands the dataset to the caller. It raises SUB_STREAM_REC_CHANGE
 * only when the on/off value differs from the remembered one, so SetPageData has to run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// サブストリーム録画ビュー
    /// </summary>
    public class PageEventSubStreamRecView : PageBaseView
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageEventSubStreamRecView()
        {
            // Must come before InitializeView, which colors and wires controls that only exist
            // after InitializeComponent has created them.
            InitializeComponent();

            InitializeView();
        }

        /// <summary>
        /// Viewの初期化
        /// </summary>
        private void InitializeView()
        {
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;
            SetCtrlColors(Controls);

            // The handler is attached here because the combo exists only after
            // InitializeComponent; it enables or disables the four codec combos from the on/off
            // value.
            cmb_SubStmRec.SelectedIndexChanged += SubStmRec_SelectedIndexChanged;

        }

        /// <summary>
        /// ページに設定値セット
        /// </summary>
        protected override void SetPageData()
        {
            // Each row is matched by ItemID. Unknown IDs fall to default and are ignored, so any
            // label whose row is missing keeps its designer text.
            foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    case 231:
                        lbl_SubStreamRecTitle.Text = row.Title;
                        break;
                    case 232:
                        lbl_SubStreamRec.Text = row.Title;
                        SetComboData(ref cmb_SubStmRec, row);
                        // Stores the loaded on/off value as the baseline that GetPageData compares
                        // against to detect a user change.
                        SubStmRecValue = (int)row.Value;
                        break;
                    case 233:
                        // Cases 233 and 234 both set the same Enabled flag, so if both rows are
                        // present, the one later in the table decides.
                        cmb_SubStmRec.Enabled = (bool)row.Value;
                        break;
                    case 235:
                        lbl_Remark1.Text = row.Title;
                        break;

                    case 234:
                        cmb_SubStmRec.Enabled = (bool)row.Value;
                        break;
                    case 236:
                        lbl_RecSettingTitle.Text = row.Title;
                        break;
                    case 237:
                        lbl_Comp_Title.Text = row.Title;
                        break;
                    case 238:
                        lbl_FrameRate_Title.Text = row.Title;
                        break;
                    case 239:
                        lbl_BitRate_Title.Text = row.Title;
                        break;
                    case 240:
                        lbl_H264_Title.Text = row.Title;
                        break;
                    case 241:
                        lbl_H265_Title.Text = row.Title;
                        break;
                    case 242:
                        // The four codec combos only receive their choices here; their titles come
                        // from rows 236 to 241.
                        SetComboData(ref cmb_H264_FrameRate, row);                        
                        break;
                    case 243:
                        SetComboData(ref cmb_H264_BitRate, row);
                        break;
                    case 244:
                        SetComboData(ref cmb_H265_FrameRate, row);
                        break;
                    case 245:
                        SetComboData(ref cmb_H265_BitRate, row);
                        break;
                    case 246:
                        lbl_Remark2.Text = row.Title;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// ページから設定値取得
        /// </summary>
        /// <param name="pageDataDS"></param>
        /// <returns></returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            bool ret = true;
            // Only the five combo-backed items (232 and 242 to 245) are written back; title and
            // enable rows keep their loaded values.
            foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    case 232:
                        row.Value = cmb_SubStmRec.GetInternalVal();
                        break;
                    case 242:
                        row.Value = cmb_H264_FrameRate.GetInternalVal();
                        break;
                    case 243:
                        row.Value = cmb_H264_BitRate.GetInternalVal();
                        break;
                    case 244:
                        row.Value = cmb_H265_FrameRate.GetInternalVal();
                        break;
                    case 245:
                        row.Value = cmb_H265_BitRate.GetInternalVal();
                        break;

                    default: break;
                }
            }

            // Replaces the caller's reference with this page's dataset, whose rows were just
            // updated above.
            pageDataDS = PageDataDS;
            // Example: the page loads with value 0 and the user picks 1, so the event fires once
            // and the baseline becomes 1. A second call with no new change sees 1 equal to 1 and
            // stays silent.
            if (SubStmRecValue != cmb_SubStmRec.GetInternalVal())
            {
                // コンボの値が変更
                SubStmRecValue = cmb_SubStmRec.GetInternalVal();
                // 変更イベントを送信
                PropEditorNXEventArgs eve = new PropEditorNXEventArgs(PropEditorNXEvent.SUB_STREAM_REC_CHANGE);
                OnPageBaseViewEvent(eve);
            }

            // ret is never changed, so the method always reports success.
            return ret;
        }

        private void SubStmRec_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            AcForms.ComboBoxExt cmb = (AcForms.ComboBoxExt)sender;
            // An internal value of 0 disables all four codec combos, and any other value enables
            // them. The cast holds because this handler is wired only to cmb_SubStmRec.
            if(cmb.GetInternalVal() == 0)
            {
                cmb_H264_FrameRate.Enabled = false;
                cmb_H264_BitRate.Enabled = false;
                cmb_H265_FrameRate.Enabled = false;
                cmb_H265_BitRate.Enabled = false;
            }
            else
            {
                cmb_H264_FrameRate.Enabled = true;
                cmb_H264_BitRate.Enabled = true;
                cmb_H265_FrameRate.Enabled = true;
                cmb_H265_BitRate.Enabled = true;

            }
        }


        /// <summary>
        /// サブストリーム録画
        /// </summary>
        public int SubStmRecValue{ get; set; }

        /// <summary>
        /// リソース開放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when it was assigned; child controls in
            // Controls are disposed by the base Control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。 
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_SubStreamRec = new System.Windows.Forms.Panel();
            this.cmb_SubStmRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SubStreamRec = new System.Windows.Forms.Label();
            this.lbl_Remark1 = new System.Windows.Forms.Label();
            this.lbl_RecSettingTitle = new System.Windows.Forms.Label();
            this.lbl_SubStreamRecTitle = new System.Windows.Forms.Label();
            this.pnl_H265_BitRate = new System.Windows.Forms.Panel();
            this.cmb_H265_BitRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_H265_FrameRate = new System.Windows.Forms.Panel();
            this.cmb_H265_FrameRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_H265_Title = new System.Windows.Forms.Label();
            this.pnl_H264_BitRate = new System.Windows.Forms.Panel();
            this.cmb_H264_BitRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_H264_FrameRate = new System.Windows.Forms.Panel();
            this.cmb_H264_FrameRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_BitRate_Title = new System.Windows.Forms.Label();
            this.lbl_FrameRate_Title = new System.Windows.Forms.Label();
            this.lbl_H264_Title = new System.Windows.Forms.Label();
            this.lbl_Comp_Title = new System.Windows.Forms.Label();
            this.lbl_Remark2 = new System.Windows.Forms.Label();
            this.pnl_SubStreamRec.SuspendLayout();
            this.pnl_H265_BitRate.SuspendLayout();
            this.pnl_H265_FrameRate.SuspendLayout();
            this.pnl_H264_BitRate.SuspendLayout();
            this.pnl_H264_FrameRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_SubStreamRec
            // 
            this.pnl_SubStreamRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SubStreamRec.Controls.Add(this.cmb_SubStmRec);
            this.pnl_SubStreamRec.Controls.Add(this.lbl_SubStreamRec);
            this.pnl_SubStreamRec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_SubStreamRec.Location = new System.Drawing.Point(10, 43);
            this.pnl_SubStreamRec.Name = "pnl_SubStreamRec";
            this.pnl_SubStreamRec.Size = new System.Drawing.Size(675, 31);
            this.pnl_SubStreamRec.TabIndex = 5;
            this.pnl_SubStreamRec.Tag = "PANEL";
            // 
            // cmb_SubStmRec
            // 
            this.cmb_SubStmRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SubStmRec.FormattingEnabled = true;
            this.cmb_SubStmRec.Location = new System.Drawing.Point(254, 4);
            this.cmb_SubStmRec.Name = "cmb_SubStmRec";
            this.cmb_SubStmRec.Size = new System.Drawing.Size(245, 23);
            this.cmb_SubStmRec.TabIndex = 0;
            // 
            // lbl_SubStreamRec
            // 
            this.lbl_SubStreamRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SubStreamRec.ForeColor = System.Drawing.Color.White;
            this.lbl_SubStreamRec.Location = new System.Drawing.Point(0, 0);
            this.lbl_SubStreamRec.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SubStreamRec.Name = "lbl_SubStreamRec";
            this.lbl_SubStreamRec.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SubStreamRec.Size = new System.Drawing.Size(250, 31);
            this.lbl_SubStreamRec.TabIndex = 36;
            this.lbl_SubStreamRec.Tag = "LABEL";
            this.lbl_SubStreamRec.Text = "サブストリーム録画";
            this.lbl_SubStreamRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Remark1
            // 
            this.lbl_Remark1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.lbl_Remark1.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Remark1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Remark1.Location = new System.Drawing.Point(10, 76);
            this.lbl_Remark1.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Remark1.Name = "lbl_Remark1";
            this.lbl_Remark1.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_Remark1.Size = new System.Drawing.Size(675, 80);
            this.lbl_Remark1.TabIndex = 7;
            this.lbl_Remark1.Tag = "PANEL";
            this.lbl_Remark1.Text = "※Onに設定すると、圧縮方式がH.264、H.265に設定されているカメラのストリーム2も録画します。\r\n※録画日数が大幅に変わる可能性があります。\r\n※サブストリーム録画を変更して設定を終了すると、自動的に再起動します。";
            this.lbl_Remark1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_RecSettingTitle
            // 
            this.lbl_RecSettingTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_RecSettingTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_RecSettingTitle.Location = new System.Drawing.Point(10, 176);
            this.lbl_RecSettingTitle.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_RecSettingTitle.Name = "lbl_RecSettingTitle";
            this.lbl_RecSettingTitle.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_RecSettingTitle.Size = new System.Drawing.Size(675, 31);
            this.lbl_RecSettingTitle.TabIndex = 37;
            this.lbl_RecSettingTitle.Tag = "LABEL";
            this.lbl_RecSettingTitle.Text = "録画設定";
            this.lbl_RecSettingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SubStreamRecTitle
            // 
            this.lbl_SubStreamRecTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SubStreamRecTitle.ForeColor = System.Drawing.Color.White;
            this.lbl_SubStreamRecTitle.Location = new System.Drawing.Point(10, 10);
            this.lbl_SubStreamRecTitle.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SubStreamRecTitle.Name = "lbl_SubStreamRecTitle";
            this.lbl_SubStreamRecTitle.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SubStreamRecTitle.Size = new System.Drawing.Size(675, 31);
            this.lbl_SubStreamRecTitle.TabIndex = 38;
            this.lbl_SubStreamRecTitle.Tag = "LABEL";
            this.lbl_SubStreamRecTitle.Text = "サブストリーム録画";
            this.lbl_SubStreamRecTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_H265_BitRate
            // 
            this.pnl_H265_BitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_H265_BitRate.Controls.Add(this.cmb_H265_BitRate);
            this.pnl_H265_BitRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_H265_BitRate.Location = new System.Drawing.Point(428, 275);
            this.pnl_H265_BitRate.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_H265_BitRate.Name = "pnl_H265_BitRate";
            this.pnl_H265_BitRate.Size = new System.Drawing.Size(257, 31);
            this.pnl_H265_BitRate.TabIndex = 71;
            this.pnl_H265_BitRate.Tag = "PANEL";
            // 
            // cmb_H265_BitRate
            // 
            this.cmb_H265_BitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_H265_BitRate.FormattingEnabled = true;
            this.cmb_H265_BitRate.Location = new System.Drawing.Point(58, 4);
            this.cmb_H265_BitRate.Name = "cmb_H265_BitRate";
            this.cmb_H265_BitRate.Size = new System.Drawing.Size(140, 23);
            this.cmb_H265_BitRate.TabIndex = 0;
            // 
            // pnl_H265_FrameRate
            // 
            this.pnl_H265_FrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_H265_FrameRate.Controls.Add(this.cmb_H265_FrameRate);
            this.pnl_H265_FrameRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_H265_FrameRate.Location = new System.Drawing.Point(169, 275);
            this.pnl_H265_FrameRate.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_H265_FrameRate.Name = "pnl_H265_FrameRate";
            this.pnl_H265_FrameRate.Size = new System.Drawing.Size(257, 31);
            this.pnl_H265_FrameRate.TabIndex = 70;
            this.pnl_H265_FrameRate.Tag = "PANEL";
            // 
            // cmb_H265_FrameRate
            // 
            this.cmb_H265_FrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_H265_FrameRate.FormattingEnabled = true;
            this.cmb_H265_FrameRate.Location = new System.Drawing.Point(58, 4);
            this.cmb_H265_FrameRate.Name = "cmb_H265_FrameRate";
            this.cmb_H265_FrameRate.Size = new System.Drawing.Size(140, 23);
            this.cmb_H265_FrameRate.TabIndex = 0;
            // 
            // lbl_H265_Title
            // 
            this.lbl_H265_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_H265_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_H265_Title.Location = new System.Drawing.Point(10, 275);
            this.lbl_H265_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_H265_Title.Name = "lbl_H265_Title";
            this.lbl_H265_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_H265_Title.Size = new System.Drawing.Size(157, 31);
            this.lbl_H265_Title.TabIndex = 77;
            this.lbl_H265_Title.Tag = "LABEL";
            this.lbl_H265_Title.Text = "H.265(2)";
            this.lbl_H265_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_H264_BitRate
            // 
            this.pnl_H264_BitRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_H264_BitRate.Controls.Add(this.cmb_H264_BitRate);
            this.pnl_H264_BitRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_H264_BitRate.Location = new System.Drawing.Point(428, 242);
            this.pnl_H264_BitRate.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_H264_BitRate.Name = "pnl_H264_BitRate";
            this.pnl_H264_BitRate.Size = new System.Drawing.Size(257, 31);
            this.pnl_H264_BitRate.TabIndex = 68;
            this.pnl_H264_BitRate.Tag = "PANEL";
            // 
            // cmb_H264_BitRate
            // 
            this.cmb_H264_BitRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_H264_BitRate.FormattingEnabled = true;
            this.cmb_H264_BitRate.Location = new System.Drawing.Point(58, 4);
            this.cmb_H264_BitRate.Name = "cmb_H264_BitRate";
            this.cmb_H264_BitRate.Size = new System.Drawing.Size(140, 23);
            this.cmb_H264_BitRate.TabIndex = 0;
            // 
            // pnl_H264_FrameRate
            // 
            this.pnl_H264_FrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_H264_FrameRate.Controls.Add(this.cmb_H264_FrameRate);
            this.pnl_H264_FrameRate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_H264_FrameRate.Location = new System.Drawing.Point(169, 242);
            this.pnl_H264_FrameRate.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_H264_FrameRate.Name = "pnl_H264_FrameRate";
            this.pnl_H264_FrameRate.Size = new System.Drawing.Size(257, 31);
            this.pnl_H264_FrameRate.TabIndex = 67;
            this.pnl_H264_FrameRate.Tag = "PANEL";
            // 
            // cmb_H264_FrameRate
            // 
            this.cmb_H264_FrameRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_H264_FrameRate.FormattingEnabled = true;
            this.cmb_H264_FrameRate.Location = new System.Drawing.Point(58, 4);
            this.cmb_H264_FrameRate.Name = "cmb_H264_FrameRate";
            this.cmb_H264_FrameRate.Size = new System.Drawing.Size(140, 23);
            this.cmb_H264_FrameRate.TabIndex = 0;
            // 
            // lbl_BitRate_Title
            // 
            this.lbl_BitRate_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_BitRate_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_BitRate_Title.Location = new System.Drawing.Point(428, 209);
            this.lbl_BitRate_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_BitRate_Title.Name = "lbl_BitRate_Title";
            this.lbl_BitRate_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_BitRate_Title.Size = new System.Drawing.Size(257, 31);
            this.lbl_BitRate_Title.TabIndex = 76;
            this.lbl_BitRate_Title.Tag = "LABEL";
            this.lbl_BitRate_Title.Text = "ビットレート";
            this.lbl_BitRate_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_FrameRate_Title
            // 
            this.lbl_FrameRate_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_FrameRate_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_FrameRate_Title.Location = new System.Drawing.Point(169, 209);
            this.lbl_FrameRate_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_FrameRate_Title.Name = "lbl_FrameRate_Title";
            this.lbl_FrameRate_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_FrameRate_Title.Size = new System.Drawing.Size(257, 31);
            this.lbl_FrameRate_Title.TabIndex = 75;
            this.lbl_FrameRate_Title.Tag = "LABEL";
            this.lbl_FrameRate_Title.Text = "フレームレート";
            this.lbl_FrameRate_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_H264_Title
            // 
            this.lbl_H264_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_H264_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_H264_Title.Location = new System.Drawing.Point(10, 242);
            this.lbl_H264_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_H264_Title.Name = "lbl_H264_Title";
            this.lbl_H264_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_H264_Title.Size = new System.Drawing.Size(157, 31);
            this.lbl_H264_Title.TabIndex = 73;
            this.lbl_H264_Title.Tag = "LABEL";
            this.lbl_H264_Title.Text = "H.264(2)";
            this.lbl_H264_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Comp_Title
            // 
            this.lbl_Comp_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Comp_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Comp_Title.Location = new System.Drawing.Point(10, 209);
            this.lbl_Comp_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Comp_Title.Name = "lbl_Comp_Title";
            this.lbl_Comp_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Comp_Title.Size = new System.Drawing.Size(157, 31);
            this.lbl_Comp_Title.TabIndex = 72;
            this.lbl_Comp_Title.Tag = "LABEL";
            this.lbl_Comp_Title.Text = "圧縮方式";
            this.lbl_Comp_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Remark2
            // 
            this.lbl_Remark2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.lbl_Remark2.Font = new System.Drawing.Font("Arial", 9F);
            this.lbl_Remark2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_Remark2.Location = new System.Drawing.Point(10, 308);
            this.lbl_Remark2.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Remark2.Name = "lbl_Remark2";
            this.lbl_Remark2.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lbl_Remark2.Size = new System.Drawing.Size(675, 50);
            this.lbl_Remark2.TabIndex = 78;
            this.lbl_Remark2.Tag = "PANEL";
            this.lbl_Remark2.Text = "※本設定はサブストリーム録画がOnに設定されている場合のみ有効です。";
            this.lbl_Remark2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageEventSubStreamRecView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.lbl_Remark2);
            this.Controls.Add(this.pnl_H265_BitRate);
            this.Controls.Add(this.pnl_H265_FrameRate);
            this.Controls.Add(this.lbl_H265_Title);
            this.Controls.Add(this.pnl_H264_BitRate);
            this.Controls.Add(this.pnl_H264_FrameRate);
            this.Controls.Add(this.lbl_BitRate_Title);
            this.Controls.Add(this.lbl_FrameRate_Title);
            this.Controls.Add(this.lbl_H264_Title);
            this.Controls.Add(this.lbl_Comp_Title);
            this.Controls.Add(this.lbl_SubStreamRecTitle);
            this.Controls.Add(this.lbl_RecSettingTitle);
            this.Controls.Add(this.lbl_Remark1);
            this.Controls.Add(this.pnl_SubStreamRec);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageEventSubStreamRecView";
            this.Size = new System.Drawing.Size(700, 540);
            this.pnl_SubStreamRec.ResumeLayout(false);
            this.pnl_H265_BitRate.ResumeLayout(false);
            this.pnl_H265_FrameRate.ResumeLayout(false);
            this.pnl_H264_BitRate.ResumeLayout(false);
            this.pnl_H264_FrameRate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Stays null unless assigned, which is why Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_SubStreamRec;
        private AcForms.ComboBoxExt cmb_SubStmRec;
        private System.Windows.Forms.Label lbl_SubStreamRec;
        private System.Windows.Forms.Label lbl_Remark1;
        private System.Windows.Forms.Label lbl_RecSettingTitle;
        private System.Windows.Forms.Label lbl_SubStreamRecTitle;
        private System.Windows.Forms.Panel pnl_H265_BitRate;
        private AcForms.ComboBoxExt cmb_H265_BitRate;
        private System.Windows.Forms.Panel pnl_H265_FrameRate;
        private AcForms.ComboBoxExt cmb_H265_FrameRate;
        private System.Windows.Forms.Label lbl_H265_Title;
        private System.Windows.Forms.Panel pnl_H264_BitRate;
        private AcForms.ComboBoxExt cmb_H264_BitRate;
        private System.Windows.Forms.Panel pnl_H264_FrameRate;
        private AcForms.ComboBoxExt cmb_H264_FrameRate;
        private System.Windows.Forms.Label lbl_BitRate_Title;
        private System.Windows.Forms.Label lbl_FrameRate_Title;
        private System.Windows.Forms.Label lbl_H264_Title;
        private System.Windows.Forms.Label lbl_Comp_Title;
        private System.Windows.Forms.Label lbl_Remark2;

    }
}
