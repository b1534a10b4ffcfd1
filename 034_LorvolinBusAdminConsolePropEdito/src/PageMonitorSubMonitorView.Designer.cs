namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageMonitorSubMonitorView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_SecretView = new System.Windows.Forms.Panel();
            this.cmb_SecretView = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SecretView = new System.Windows.Forms.Label();
            this.pnl_Duration = new System.Windows.Forms.Panel();
            this.cmb_Duration = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_Duration = new System.Windows.Forms.Label();
            this.lbl_Ch4 = new System.Windows.Forms.Label();
            this.pnl_Disp4 = new System.Windows.Forms.Panel();
            this.chk_Disp4 = new System.Windows.Forms.CheckBox();
            this.lbl_Ch3 = new System.Windows.Forms.Label();
            this.pnl_Disp3 = new System.Windows.Forms.Panel();
            this.chk_Disp3 = new System.Windows.Forms.CheckBox();
            this.lbl_Ch2 = new System.Windows.Forms.Label();
            this.pnl_Disp2 = new System.Windows.Forms.Panel();
            this.chk_Disp2 = new System.Windows.Forms.CheckBox();
            this.lbl_Ch1 = new System.Windows.Forms.Label();
            this.pnl_Disp4_All = new System.Windows.Forms.Panel();
            this.chk_Disp4_All = new System.Windows.Forms.CheckBox();
            this.lbl_Cam4 = new System.Windows.Forms.Label();
            this.pnl_Disp3_All = new System.Windows.Forms.Panel();
            this.chk_Disp3_All = new System.Windows.Forms.CheckBox();
            this.lbl_Cam3 = new System.Windows.Forms.Label();
            this.pnl_Disp2_All = new System.Windows.Forms.Panel();
            this.chk_Disp2_All = new System.Windows.Forms.CheckBox();
            this.lbl_Cam2 = new System.Windows.Forms.Label();
            this.pnl_Disp1_All = new System.Windows.Forms.Panel();
            this.chk_Disp1_All = new System.Windows.Forms.CheckBox();
            this.pnl_Disp1 = new System.Windows.Forms.Panel();
            this.chk_Disp1 = new System.Windows.Forms.CheckBox();
            this.lbl_Cam1 = new System.Windows.Forms.Label();
            this.lbl_SelectCam_Title = new System.Windows.Forms.Label();
            this.pnl_ActionMode = new System.Windows.Forms.Panel();
            this.chk_AspectRatio = new System.Windows.Forms.CheckBox();
            this.cmb_ActionMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_ActionMode = new System.Windows.Forms.Label();
            this.lbl_DispSetting_Title = new System.Windows.Forms.Label();
            this.pnl_SecretView.SuspendLayout();
            this.pnl_Duration.SuspendLayout();
            this.pnl_Disp4.SuspendLayout();
            this.pnl_Disp3.SuspendLayout();
            this.pnl_Disp2.SuspendLayout();
            this.pnl_Disp4_All.SuspendLayout();
            this.pnl_Disp3_All.SuspendLayout();
            this.pnl_Disp2_All.SuspendLayout();
            this.pnl_Disp1_All.SuspendLayout();
            this.pnl_Disp1.SuspendLayout();
            this.pnl_ActionMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_SecretView
            // 
            this.pnl_SecretView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SecretView.Controls.Add(this.cmb_SecretView);
            this.pnl_SecretView.Controls.Add(this.lbl_SecretView);
            this.pnl_SecretView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_SecretView.Location = new System.Drawing.Point(10, 357);
            this.pnl_SecretView.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_SecretView.Name = "pnl_SecretView";
            this.pnl_SecretView.Size = new System.Drawing.Size(671, 31);
            this.pnl_SecretView.TabIndex = 95;
            this.pnl_SecretView.Tag = "PANEL";
            // 
            // cmb_SecretView
            // 
            this.cmb_SecretView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SecretView.FormattingEnabled = true;
            this.cmb_SecretView.Location = new System.Drawing.Point(257, 4);
            this.cmb_SecretView.Name = "cmb_SecretView";
            this.cmb_SecretView.Size = new System.Drawing.Size(245, 23);
            this.cmb_SecretView.TabIndex = 0;
            // 
            // lbl_SecretView
            // 
            this.lbl_SecretView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SecretView.ForeColor = System.Drawing.Color.White;
            this.lbl_SecretView.Location = new System.Drawing.Point(0, 0);
            this.lbl_SecretView.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SecretView.Name = "lbl_SecretView";
            this.lbl_SecretView.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SecretView.Size = new System.Drawing.Size(250, 31);
            this.lbl_SecretView.TabIndex = 36;
            this.lbl_SecretView.Tag = "LABEL";
            this.lbl_SecretView.Text = "シークレットビュー";
            this.lbl_SecretView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Duration
            // 
            this.pnl_Duration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Duration.Controls.Add(this.cmb_Duration);
            this.pnl_Duration.Controls.Add(this.lbl_Duration);
            this.pnl_Duration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Duration.Location = new System.Drawing.Point(10, 106);
            this.pnl_Duration.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Duration.Name = "pnl_Duration";
            this.pnl_Duration.Size = new System.Drawing.Size(671, 31);
            this.pnl_Duration.TabIndex = 94;
            this.pnl_Duration.Tag = "PANEL";
            // 
            // cmb_Duration
            // 
            this.cmb_Duration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Duration.FormattingEnabled = true;
            this.cmb_Duration.Location = new System.Drawing.Point(254, 4);
            this.cmb_Duration.Name = "cmb_Duration";
            this.cmb_Duration.Size = new System.Drawing.Size(245, 23);
            this.cmb_Duration.TabIndex = 0;
            // 
            // lbl_Duration
            // 
            this.lbl_Duration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Duration.ForeColor = System.Drawing.Color.White;
            this.lbl_Duration.Location = new System.Drawing.Point(0, 0);
            this.lbl_Duration.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Duration.Name = "lbl_Duration";
            this.lbl_Duration.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Duration.Size = new System.Drawing.Size(250, 31);
            this.lbl_Duration.TabIndex = 36;
            this.lbl_Duration.Tag = "LABEL";
            this.lbl_Duration.Text = "表示間隔";
            this.lbl_Duration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Ch4
            // 
            this.lbl_Ch4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Ch4.ForeColor = System.Drawing.Color.White;
            this.lbl_Ch4.Location = new System.Drawing.Point(515, 215);
            this.lbl_Ch4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Ch4.Name = "lbl_Ch4";
            this.lbl_Ch4.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Ch4.Size = new System.Drawing.Size(82, 31);
            this.lbl_Ch4.TabIndex = 93;
            this.lbl_Ch4.Tag = "LABEL";
            this.lbl_Ch4.Text = "1";
            this.lbl_Ch4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp4
            // 
            this.pnl_Disp4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Disp4.Controls.Add(this.chk_Disp4);
            this.pnl_Disp4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp4.Location = new System.Drawing.Point(599, 215);
            this.pnl_Disp4.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp4.Name = "pnl_Disp4";
            this.pnl_Disp4.Size = new System.Drawing.Size(82, 31);
            this.pnl_Disp4.TabIndex = 92;
            this.pnl_Disp4.Tag = "PANEL";
            // 
            // chk_Disp4
            // 
            this.chk_Disp4.AutoSize = true;
            this.chk_Disp4.Location = new System.Drawing.Point(33, 8);
            this.chk_Disp4.Name = "chk_Disp4";
            this.chk_Disp4.Size = new System.Drawing.Size(15, 14);
            this.chk_Disp4.TabIndex = 65;
            this.chk_Disp4.UseVisualStyleBackColor = true;
            this.chk_Disp4.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
            // 
            // lbl_Ch3
            // 
            this.lbl_Ch3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Ch3.ForeColor = System.Drawing.Color.White;
            this.lbl_Ch3.Location = new System.Drawing.Point(347, 215);
            this.lbl_Ch3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Ch3.Name = "lbl_Ch3";
            this.lbl_Ch3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Ch3.Size = new System.Drawing.Size(82, 31);
            this.lbl_Ch3.TabIndex = 91;
            this.lbl_Ch3.Tag = "LABEL";
            this.lbl_Ch3.Text = "1";
            this.lbl_Ch3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp3
            // 
            this.pnl_Disp3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Disp3.Controls.Add(this.chk_Disp3);
            this.pnl_Disp3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp3.Location = new System.Drawing.Point(431, 215);
            this.pnl_Disp3.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp3.Name = "pnl_Disp3";
            this.pnl_Disp3.Size = new System.Drawing.Size(82, 31);
            this.pnl_Disp3.TabIndex = 90;
            this.pnl_Disp3.Tag = "PANEL";
            // 
            // chk_Disp3
            // 
            this.chk_Disp3.AutoSize = true;
            this.chk_Disp3.Location = new System.Drawing.Point(33, 8);
            this.chk_Disp3.Name = "chk_Disp3";
            this.chk_Disp3.Size = new System.Drawing.Size(15, 14);
            this.chk_Disp3.TabIndex = 65;
            this.chk_Disp3.UseVisualStyleBackColor = true;
            this.chk_Disp3.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
            // 
            // lbl_Ch2
            // 
            this.lbl_Ch2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Ch2.ForeColor = System.Drawing.Color.White;
            this.lbl_Ch2.Location = new System.Drawing.Point(178, 215);
            this.lbl_Ch2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Ch2.Name = "lbl_Ch2";
            this.lbl_Ch2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Ch2.Size = new System.Drawing.Size(82, 31);
            this.lbl_Ch2.TabIndex = 89;
            this.lbl_Ch2.Tag = "LABEL";
            this.lbl_Ch2.Text = "1";
            this.lbl_Ch2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp2
            // 
            this.pnl_Disp2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Disp2.Controls.Add(this.chk_Disp2);
            this.pnl_Disp2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp2.Location = new System.Drawing.Point(262, 215);
            this.pnl_Disp2.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp2.Name = "pnl_Disp2";
            this.pnl_Disp2.Size = new System.Drawing.Size(82, 31);
            this.pnl_Disp2.TabIndex = 88;
            this.pnl_Disp2.Tag = "PANEL";
            // 
            // chk_Disp2
            // 
            this.chk_Disp2.AutoSize = true;
            this.chk_Disp2.Location = new System.Drawing.Point(33, 8);
            this.chk_Disp2.Name = "chk_Disp2";
            this.chk_Disp2.Size = new System.Drawing.Size(15, 14);
            this.chk_Disp2.TabIndex = 65;
            this.chk_Disp2.UseVisualStyleBackColor = true;
            this.chk_Disp2.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
            // 
            // lbl_Ch1
            // 
            this.lbl_Ch1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Ch1.ForeColor = System.Drawing.Color.White;
            this.lbl_Ch1.Location = new System.Drawing.Point(10, 215);
            this.lbl_Ch1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Ch1.Name = "lbl_Ch1";
            this.lbl_Ch1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Ch1.Size = new System.Drawing.Size(82, 31);
            this.lbl_Ch1.TabIndex = 87;
            this.lbl_Ch1.Tag = "LABEL";
            this.lbl_Ch1.Text = "1";
            this.lbl_Ch1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp4_All
            // 
            this.pnl_Disp4_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_Disp4_All.Controls.Add(this.chk_Disp4_All);
            this.pnl_Disp4_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp4_All.ForeColor = System.Drawing.Color.White;
            this.pnl_Disp4_All.Location = new System.Drawing.Point(599, 172);
            this.pnl_Disp4_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp4_All.Name = "pnl_Disp4_All";
            this.pnl_Disp4_All.Size = new System.Drawing.Size(82, 41);
            this.pnl_Disp4_All.TabIndex = 85;
            this.pnl_Disp4_All.Tag = "LABEL";
            // 
            // chk_Disp4_All
            // 
            this.chk_Disp4_All.Location = new System.Drawing.Point(5, 2);
            this.chk_Disp4_All.Name = "chk_Disp4_All";
            this.chk_Disp4_All.Size = new System.Drawing.Size(72, 34);
            this.chk_Disp4_All.TabIndex = 64;
            this.chk_Disp4_All.Text = "表示";
            this.chk_Disp4_All.UseVisualStyleBackColor = true;
            this.chk_Disp4_All.CheckedChanged += new System.EventHandler(this.chkAll_CheckChanged);
            // 
            // lbl_Cam4
            // 
            this.lbl_Cam4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam4.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam4.Location = new System.Drawing.Point(515, 172);
            this.lbl_Cam4.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam4.Name = "lbl_Cam4";
            this.lbl_Cam4.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam4.Size = new System.Drawing.Size(82, 41);
            this.lbl_Cam4.TabIndex = 86;
            this.lbl_Cam4.Tag = "LABEL";
            this.lbl_Cam4.Text = "カメラ";
            this.lbl_Cam4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp3_All
            // 
            this.pnl_Disp3_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_Disp3_All.Controls.Add(this.chk_Disp3_All);
            this.pnl_Disp3_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp3_All.ForeColor = System.Drawing.Color.White;
            this.pnl_Disp3_All.Location = new System.Drawing.Point(431, 172);
            this.pnl_Disp3_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp3_All.Name = "pnl_Disp3_All";
            this.pnl_Disp3_All.Size = new System.Drawing.Size(82, 41);
            this.pnl_Disp3_All.TabIndex = 83;
            this.pnl_Disp3_All.Tag = "LABEL";
            // 
            // chk_Disp3_All
            // 
            this.chk_Disp3_All.Location = new System.Drawing.Point(5, 2);
            this.chk_Disp3_All.Name = "chk_Disp3_All";
            this.chk_Disp3_All.Size = new System.Drawing.Size(72, 34);
            this.chk_Disp3_All.TabIndex = 64;
            this.chk_Disp3_All.Text = "表示";
            this.chk_Disp3_All.UseVisualStyleBackColor = true;
            this.chk_Disp3_All.CheckedChanged += new System.EventHandler(this.chkAll_CheckChanged);
            // 
            // lbl_Cam3
            // 
            this.lbl_Cam3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam3.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam3.Location = new System.Drawing.Point(347, 172);
            this.lbl_Cam3.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam3.Name = "lbl_Cam3";
            this.lbl_Cam3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam3.Size = new System.Drawing.Size(82, 41);
            this.lbl_Cam3.TabIndex = 84;
            this.lbl_Cam3.Tag = "LABEL";
            this.lbl_Cam3.Text = "カメラ";
            this.lbl_Cam3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp2_All
            // 
            this.pnl_Disp2_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_Disp2_All.Controls.Add(this.chk_Disp2_All);
            this.pnl_Disp2_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp2_All.ForeColor = System.Drawing.Color.White;
            this.pnl_Disp2_All.Location = new System.Drawing.Point(262, 172);
            this.pnl_Disp2_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp2_All.Name = "pnl_Disp2_All";
            this.pnl_Disp2_All.Size = new System.Drawing.Size(82, 41);
            this.pnl_Disp2_All.TabIndex = 81;
            this.pnl_Disp2_All.Tag = "LABEL";
            // 
            // chk_Disp2_All
            // 
            this.chk_Disp2_All.Location = new System.Drawing.Point(5, 2);
            this.chk_Disp2_All.Name = "chk_Disp2_All";
            this.chk_Disp2_All.Size = new System.Drawing.Size(72, 34);
            this.chk_Disp2_All.TabIndex = 64;
            this.chk_Disp2_All.Text = "表示";
            this.chk_Disp2_All.UseVisualStyleBackColor = true;
            this.chk_Disp2_All.CheckedChanged += new System.EventHandler(this.chkAll_CheckChanged);
            // 
            // lbl_Cam2
            // 
            this.lbl_Cam2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam2.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam2.Location = new System.Drawing.Point(178, 172);
            this.lbl_Cam2.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam2.Name = "lbl_Cam2";
            this.lbl_Cam2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam2.Size = new System.Drawing.Size(82, 41);
            this.lbl_Cam2.TabIndex = 82;
            this.lbl_Cam2.Tag = "LABEL";
            this.lbl_Cam2.Text = "カメラ";
            this.lbl_Cam2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Disp1_All
            // 
            this.pnl_Disp1_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_Disp1_All.Controls.Add(this.chk_Disp1_All);
            this.pnl_Disp1_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp1_All.ForeColor = System.Drawing.Color.White;
            this.pnl_Disp1_All.Location = new System.Drawing.Point(94, 172);
            this.pnl_Disp1_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp1_All.Name = "pnl_Disp1_All";
            this.pnl_Disp1_All.Size = new System.Drawing.Size(82, 41);
            this.pnl_Disp1_All.TabIndex = 79;
            this.pnl_Disp1_All.Tag = "LABEL";
            // 
            // chk_Disp1_All
            // 
            this.chk_Disp1_All.Location = new System.Drawing.Point(5, 2);
            this.chk_Disp1_All.Name = "chk_Disp1_All";
            this.chk_Disp1_All.Size = new System.Drawing.Size(72, 34);
            this.chk_Disp1_All.TabIndex = 64;
            this.chk_Disp1_All.Text = "表示";
            this.chk_Disp1_All.UseVisualStyleBackColor = true;
            this.chk_Disp1_All.CheckedChanged += new System.EventHandler(this.chkAll_CheckChanged);
            // 
            // pnl_Disp1
            // 
            this.pnl_Disp1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Disp1.Controls.Add(this.chk_Disp1);
            this.pnl_Disp1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_Disp1.Location = new System.Drawing.Point(94, 215);
            this.pnl_Disp1.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Disp1.Name = "pnl_Disp1";
            this.pnl_Disp1.Size = new System.Drawing.Size(82, 31);
            this.pnl_Disp1.TabIndex = 78;
            this.pnl_Disp1.Tag = "PANEL";
            // 
            // chk_Disp1
            // 
            this.chk_Disp1.AutoSize = true;
            this.chk_Disp1.Location = new System.Drawing.Point(33, 8);
            this.chk_Disp1.Name = "chk_Disp1";
            this.chk_Disp1.Size = new System.Drawing.Size(15, 14);
            this.chk_Disp1.TabIndex = 65;
            this.chk_Disp1.UseVisualStyleBackColor = true;
            this.chk_Disp1.CheckedChanged += new System.EventHandler(this.chk_CheckChanged);
            // 
            // lbl_Cam1
            // 
            this.lbl_Cam1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam1.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam1.Location = new System.Drawing.Point(10, 172);
            this.lbl_Cam1.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam1.Name = "lbl_Cam1";
            this.lbl_Cam1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam1.Size = new System.Drawing.Size(82, 41);
            this.lbl_Cam1.TabIndex = 80;
            this.lbl_Cam1.Tag = "LABEL";
            this.lbl_Cam1.Text = "カメラ";
            this.lbl_Cam1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SelectCam_Title
            // 
            this.lbl_SelectCam_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SelectCam_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SelectCam_Title.Location = new System.Drawing.Point(10, 139);
            this.lbl_SelectCam_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SelectCam_Title.Name = "lbl_SelectCam_Title";
            this.lbl_SelectCam_Title.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SelectCam_Title.Size = new System.Drawing.Size(671, 31);
            this.lbl_SelectCam_Title.TabIndex = 77;
            this.lbl_SelectCam_Title.Tag = "LABEL";
            this.lbl_SelectCam_Title.Text = "カメラ選択";
            this.lbl_SelectCam_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ActionMode
            // 
            this.pnl_ActionMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_ActionMode.Controls.Add(this.chk_AspectRatio);
            this.pnl_ActionMode.Controls.Add(this.cmb_ActionMode);
            this.pnl_ActionMode.Controls.Add(this.lbl_ActionMode);
            this.pnl_ActionMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_ActionMode.Location = new System.Drawing.Point(10, 43);
            this.pnl_ActionMode.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_ActionMode.Name = "pnl_ActionMode";
            this.pnl_ActionMode.Size = new System.Drawing.Size(671, 61);
            this.pnl_ActionMode.TabIndex = 64;
            this.pnl_ActionMode.Tag = "PANEL";
            // 
            // chk_AspectRatio
            // 
            this.chk_AspectRatio.AutoSize = true;
            this.chk_AspectRatio.Location = new System.Drawing.Point(268, 33);
            this.chk_AspectRatio.Name = "chk_AspectRatio";
            this.chk_AspectRatio.Size = new System.Drawing.Size(134, 19);
            this.chk_AspectRatio.TabIndex = 37;
            this.chk_AspectRatio.Text = "アスペクト比を維持する";
            this.chk_AspectRatio.UseVisualStyleBackColor = true;
            // 
            // cmb_ActionMode
            // 
            this.cmb_ActionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ActionMode.FormattingEnabled = true;
            this.cmb_ActionMode.Location = new System.Drawing.Point(254, 4);
            this.cmb_ActionMode.Name = "cmb_ActionMode";
            this.cmb_ActionMode.Size = new System.Drawing.Size(280, 23);
            this.cmb_ActionMode.TabIndex = 0;
            this.cmb_ActionMode.SelectedIndexChanged += new System.EventHandler(this.cmb_ActionMode_SelectedIndexChanged);
            // 
            // lbl_ActionMode
            // 
            this.lbl_ActionMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_ActionMode.ForeColor = System.Drawing.Color.White;
            this.lbl_ActionMode.Location = new System.Drawing.Point(0, 0);
            this.lbl_ActionMode.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ActionMode.Name = "lbl_ActionMode";
            this.lbl_ActionMode.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_ActionMode.Size = new System.Drawing.Size(250, 61);
            this.lbl_ActionMode.TabIndex = 36;
            this.lbl_ActionMode.Tag = "LABEL";
            this.lbl_ActionMode.Text = "動作モード";
            this.lbl_ActionMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DispSetting_Title
            // 
            this.lbl_DispSetting_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_DispSetting_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_DispSetting_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_DispSetting_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_DispSetting_Title.Name = "lbl_DispSetting_Title";
            this.lbl_DispSetting_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_DispSetting_Title.Size = new System.Drawing.Size(671, 31);
            this.lbl_DispSetting_Title.TabIndex = 63;
            this.lbl_DispSetting_Title.Tag = "LABEL";
            this.lbl_DispSetting_Title.Text = "表示設定";
            this.lbl_DispSetting_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageMonitorSubMonitorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_SecretView);
            this.Controls.Add(this.pnl_Duration);
            this.Controls.Add(this.lbl_Ch4);
            this.Controls.Add(this.pnl_Disp4);
            this.Controls.Add(this.lbl_Ch3);
            this.Controls.Add(this.pnl_Disp3);
            this.Controls.Add(this.lbl_Ch2);
            this.Controls.Add(this.pnl_Disp2);
            this.Controls.Add(this.lbl_Ch1);
            this.Controls.Add(this.pnl_Disp4_All);
            this.Controls.Add(this.lbl_Cam4);
            this.Controls.Add(this.pnl_Disp3_All);
            this.Controls.Add(this.lbl_Cam3);
            this.Controls.Add(this.pnl_Disp2_All);
            this.Controls.Add(this.lbl_Cam2);
            this.Controls.Add(this.pnl_Disp1_All);
            this.Controls.Add(this.pnl_Disp1);
            this.Controls.Add(this.lbl_Cam1);
            this.Controls.Add(this.lbl_SelectCam_Title);
            this.Controls.Add(this.pnl_ActionMode);
            this.Controls.Add(this.lbl_DispSetting_Title);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageMonitorSubMonitorView";
            this.Size = new System.Drawing.Size(700, 540);
            this.pnl_SecretView.ResumeLayout(false);
            this.pnl_Duration.ResumeLayout(false);
            this.pnl_Disp4.ResumeLayout(false);
            this.pnl_Disp4.PerformLayout();
            this.pnl_Disp3.ResumeLayout(false);
            this.pnl_Disp3.PerformLayout();
            this.pnl_Disp2.ResumeLayout(false);
            this.pnl_Disp2.PerformLayout();
            this.pnl_Disp4_All.ResumeLayout(false);
            this.pnl_Disp3_All.ResumeLayout(false);
            this.pnl_Disp2_All.ResumeLayout(false);
            this.pnl_Disp1_All.ResumeLayout(false);
            this.pnl_Disp1.ResumeLayout(false);
            this.pnl_Disp1.PerformLayout();
            this.pnl_ActionMode.ResumeLayout(false);
            this.pnl_ActionMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_ActionMode;
        private System.Windows.Forms.Label lbl_ActionMode;
        private System.Windows.Forms.Panel pnl_ActionMode;
        private System.Windows.Forms.Label lbl_DispSetting_Title;
        private System.Windows.Forms.Label lbl_Ch4;
        private System.Windows.Forms.Panel pnl_Disp4;
        private System.Windows.Forms.CheckBox chk_Disp4;
        private System.Windows.Forms.Label lbl_Ch3;
        private System.Windows.Forms.Panel pnl_Disp3;
        private System.Windows.Forms.CheckBox chk_Disp3;
        private System.Windows.Forms.Label lbl_Ch2;
        private System.Windows.Forms.Panel pnl_Disp2;
        private System.Windows.Forms.CheckBox chk_Disp2;
        private System.Windows.Forms.Label lbl_Ch1;
        private System.Windows.Forms.Panel pnl_Disp4_All;
        private System.Windows.Forms.CheckBox chk_Disp4_All;
        private System.Windows.Forms.Label lbl_Cam4;
        private System.Windows.Forms.Panel pnl_Disp3_All;
        private System.Windows.Forms.CheckBox chk_Disp3_All;
        private System.Windows.Forms.Label lbl_Cam3;
        private System.Windows.Forms.Panel pnl_Disp2_All;
        private System.Windows.Forms.CheckBox chk_Disp2_All;
        private System.Windows.Forms.Label lbl_Cam2;
        private System.Windows.Forms.Panel pnl_Disp1_All;
        private System.Windows.Forms.CheckBox chk_Disp1_All;
        private System.Windows.Forms.Panel pnl_Disp1;
        private System.Windows.Forms.Label lbl_Cam1;
        private System.Windows.Forms.CheckBox chk_Disp1;
        private System.Windows.Forms.Label lbl_SelectCam_Title;
        private System.Windows.Forms.Panel pnl_Duration;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_Duration;
        private System.Windows.Forms.Label lbl_Duration;
        private System.Windows.Forms.Panel pnl_SecretView;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_SecretView;
        private System.Windows.Forms.Label lbl_SecretView;
        private System.Windows.Forms.CheckBox chk_AspectRatio;
    }
}
