namespace Lorvolin.Bus.AdminConsole.AcForms
{
    partial class Option
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Option));
            this.tabDisplay = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpND400Detect = new System.Windows.Forms.GroupBox();
            this.labelRange = new System.Windows.Forms.Label();
            this.txtEndIP4 = new TextBoxExt();
            this.txtEndIP3 = new TextBoxExt();
            this.txtEndIP2 = new TextBoxExt();
            this.txtEndIP1 = new TextBoxExt();
            this.txtStartIP4 = new TextBoxExt();
            this.txtStartIP3 = new TextBoxExt();
            this.txtStartIP2 = new TextBoxExt();
            this.txtStartIP1 = new TextBoxExt();
            this.labelND400Detect = new System.Windows.Forms.Label();
            this.chkND400Detect = new System.Windows.Forms.CheckBox();
            this.grpPingMonitoring = new System.Windows.Forms.GroupBox();
            this.chkPingSelect = new System.Windows.Forms.CheckBox();
            this.grpDeviceDetect = new System.Windows.Forms.GroupBox();
            this.nmSearchTime = new System.Windows.Forms.NumericUpDown();
            this.labelSearchTime = new System.Windows.Forms.Label();
            this.labelSecond = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.grpRecDef_2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef_2 = new TextBoxExt();
            this.labelRecPassDef_2 = new System.Windows.Forms.Label();
            this.txtRecUserDef_2 = new TextBoxExt();
            this.labelRecUserDef_2 = new System.Windows.Forms.Label();
            this.labelAuthDescription = new System.Windows.Forms.Label();
            this.labelUserPassDef = new System.Windows.Forms.Label();
            this.grpMiscDef = new System.Windows.Forms.GroupBox();
            this.txtMiscPassDef = new TextBoxExt();
            this.labelMiscPassDef = new System.Windows.Forms.Label();
            this.txtMiscUserDef = new TextBoxExt();
            this.labelMiscUserDef = new System.Windows.Forms.Label();
            this.grpRecDef = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef = new TextBoxExt();
            this.labelRecPassDef = new System.Windows.Forms.Label();
            this.txtRecUserDef = new TextBoxExt();
            this.labelRecUserDef = new System.Windows.Forms.Label();
            this.grpCamDef = new System.Windows.Forms.GroupBox();
            this.txtCamPassDef = new TextBoxExt();
            this.labelCamPassDef = new System.Windows.Forms.Label();
            this.txtCamUserDef = new TextBoxExt();
            this.labelCamUserDef = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.labelAuthDescription2 = new System.Windows.Forms.Label();
            this.grpMiscDef2 = new System.Windows.Forms.GroupBox();
            this.txtMiscPassDef2 = new TextBoxExt();
            this.labelMiscPassDef2 = new System.Windows.Forms.Label();
            this.txtMiscUserDef2 = new TextBoxExt();
            this.labelMiscUserDef2 = new System.Windows.Forms.Label();
            this.grpHcmDef = new System.Windows.Forms.GroupBox();
            this.txtHcmPassDef = new TextBoxExt();
            this.labelHcmPassDef = new System.Windows.Forms.Label();
            this.txtHcmUserDef = new TextBoxExt();
            this.labelHcmUserDef = new System.Windows.Forms.Label();
            this.grpRecDef2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef2 = new TextBoxExt();
            this.labelRecPassDef2 = new System.Windows.Forms.Label();
            this.txtRecUserDef2 = new TextBoxExt();
            this.labelRecUserDef2 = new System.Windows.Forms.Label();
            this.grpRecDef2_2 = new System.Windows.Forms.GroupBox();
            this.txtRecPassDef2_2 = new TextBoxExt();
            this.labelRecPassDef2_2 = new System.Windows.Forms.Label();
            this.txtRecUserDef2_2 = new TextBoxExt();
            this.labelRecUserDef2_2 = new System.Windows.Forms.Label();
            this.grpCamDef2 = new System.Windows.Forms.GroupBox();
            this.txtCamPassDef2 = new TextBoxExt();
            this.labelCamPassDef2 = new System.Windows.Forms.Label();
            this.txtCamUserDef2 = new TextBoxExt();
            this.labelCamUserDef2 = new System.Windows.Forms.Label();
            this.labelUserPassDef2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.grpNIC = new System.Windows.Forms.GroupBox();
            this.chkNICSelect = new System.Windows.Forms.CheckBox();
            this.btnNIC = new System.Windows.Forms.Button();
            this.labelNIC = new System.Windows.Forms.Label();
            this.grpOperationNum = new System.Windows.Forms.GroupBox();
            this.nmNum = new System.Windows.Forms.NumericUpDown();
            this.labelNum = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grpVerUpCam = new System.Windows.Forms.GroupBox();
            this.labelInitial = new System.Windows.Forms.Label();
            this.linkLaSite = new System.Windows.Forms.LinkLabel();
            this.labelLink = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.grpUploadRec = new System.Windows.Forms.GroupBox();
            this.chkRecUpNetwork = new System.Windows.Forms.CheckBox();
            this.grpUploadCam = new System.Windows.Forms.GroupBox();
            this.chkCamUpH264mladd = new System.Windows.Forms.CheckBox();
            this.chkCamUpCamtitle = new System.Windows.Forms.CheckBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnBrowseFolder2 = new System.Windows.Forms.Button();
            this.lblSavePath2 = new System.Windows.Forms.Label();
            this.labelInfo4 = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.lblSavePath = new System.Windows.Forms.Label();
            this.labelInfo3 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labelInfo1 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnCGIListResponseFolder = new System.Windows.Forms.Button();
            this.labelCGIListResponsePath = new System.Windows.Forms.Label();
            this.labelCGIListResponse = new System.Windows.Forms.Label();
            this.cmbCGIListResponseSave = new ComboBoxExt();
            this.labelCGIListResponseSave = new System.Windows.Forms.Label();
            this.cmbHttpMethods = new ComboBoxExt();
            this.labelHttpMethods = new System.Windows.Forms.Label();
            this.btnSendCGIFolder = new System.Windows.Forms.Button();
            this.labelSendCGIPath = new System.Windows.Forms.Label();
            this.labelSendCGI = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.grpJpegSize = new System.Windows.Forms.GroupBox();
            this.labelJpegSize = new System.Windows.Forms.Label();
            this.cmbJpegSize = new ComboBoxExt();
            this.grpRepStrLimit = new System.Windows.Forms.GroupBox();
            this.nmRepStrLimit = new System.Windows.Forms.NumericUpDown();
            this.lblRepStrLimit = new System.Windows.Forms.Label();
            this.lblString = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.grpDirectLaunch = new System.Windows.Forms.GroupBox();
            this.chkDirectLaunch = new System.Windows.Forms.CheckBox();
            this.grpBrowser = new System.Windows.Forms.GroupBox();
            this.radioBrowseWin = new System.Windows.Forms.RadioButton();
            this.radioBrowseIE = new System.Windows.Forms.RadioButton();
            this.grpLang = new System.Windows.Forms.GroupBox();
            this.radioCHN = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.radioJPN = new System.Windows.Forms.RadioButton();
            this.radioENG = new System.Windows.Forms.RadioButton();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.labelKMSComments = new System.Windows.Forms.Label();
            this.groupBoxKMSFolderPath = new System.Windows.Forms.GroupBox();
            this.buttonKMSFolderPath = new System.Windows.Forms.Button();
            this.labelKMSFolderPath = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabDisplay.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpND400Detect.SuspendLayout();
            this.grpPingMonitoring.SuspendLayout();
            this.grpDeviceDetect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmSearchTime)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.grpRecDef_2.SuspendLayout();
            this.grpMiscDef.SuspendLayout();
            this.grpRecDef.SuspendLayout();
            this.grpCamDef.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grpMiscDef2.SuspendLayout();
            this.grpHcmDef.SuspendLayout();
            this.grpRecDef2.SuspendLayout();
            this.grpRecDef2_2.SuspendLayout();
            this.grpCamDef2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpNIC.SuspendLayout();
            this.grpOperationNum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmNum)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.grpVerUpCam.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.grpUploadRec.SuspendLayout();
            this.grpUploadCam.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.grpJpegSize.SuspendLayout();
            this.grpRepStrLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRepStrLimit)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.grpDirectLaunch.SuspendLayout();
            this.grpBrowser.SuspendLayout();
            this.grpLang.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.groupBoxKMSFolderPath.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabDisplay
            // 
            this.tabDisplay.Controls.Add(this.tabPage2);
            this.tabDisplay.Controls.Add(this.tabPage5);
            this.tabDisplay.Controls.Add(this.tabPage7);
            this.tabDisplay.Controls.Add(this.tabPage1);
            this.tabDisplay.Controls.Add(this.tabPage3);
            this.tabDisplay.Controls.Add(this.tabPage4);
            this.tabDisplay.Controls.Add(this.tabPage8);
            this.tabDisplay.Controls.Add(this.tabPage9);
            this.tabDisplay.Controls.Add(this.tabPage10);
            this.tabDisplay.Controls.Add(this.tabPage11);
            this.tabDisplay.Controls.Add(this.tabPage6);
            this.tabDisplay.Controls.Add(this.tabPage12);
            this.tabDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabDisplay.Location = new System.Drawing.Point(3, 3);
            this.tabDisplay.Name = "tabDisplay";
            this.tabDisplay.SelectedIndex = 0;
            this.tabDisplay.Size = new System.Drawing.Size(640, 525);
            this.tabDisplay.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage2.Controls.Add(this.grpND400Detect);
            this.tabPage2.Controls.Add(this.grpPingMonitoring);
            this.tabPage2.Controls.Add(this.grpDeviceDetect);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(632, 499);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "機器検出";
            // 
            // grpND400Detect
            // 
            this.grpND400Detect.Controls.Add(this.labelRange);
            this.grpND400Detect.Controls.Add(this.txtEndIP4);
            this.grpND400Detect.Controls.Add(this.txtEndIP3);
            this.grpND400Detect.Controls.Add(this.txtEndIP2);
            this.grpND400Detect.Controls.Add(this.txtEndIP1);
            this.grpND400Detect.Controls.Add(this.txtStartIP4);
            this.grpND400Detect.Controls.Add(this.txtStartIP3);
            this.grpND400Detect.Controls.Add(this.txtStartIP2);
            this.grpND400Detect.Controls.Add(this.txtStartIP1);
            this.grpND400Detect.Controls.Add(this.labelND400Detect);
            this.grpND400Detect.Controls.Add(this.chkND400Detect);
            this.grpND400Detect.ForeColor = System.Drawing.Color.White;
            this.grpND400Detect.Location = new System.Drawing.Point(4, 204);
            this.grpND400Detect.Name = "grpND400Detect";
            this.grpND400Detect.Size = new System.Drawing.Size(620, 152);
            this.grpND400Detect.TabIndex = 4;
            this.grpND400Detect.TabStop = false;
            this.grpND400Detect.Text = "ND400の検出";
            // 
            // labelRange
            // 
            this.labelRange.AutoSize = true;
            this.labelRange.ForeColor = System.Drawing.Color.White;
            this.labelRange.Location = new System.Drawing.Point(175, 98);
            this.labelRange.Name = "labelRange";
            this.labelRange.Size = new System.Drawing.Size(17, 12);
            this.labelRange.TabIndex = 22;
            this.labelRange.Text = "～";
            // 
            // txtEndIP4
            // 
            this.txtEndIP4.EnableCopyPaste = true;
            this.txtEndIP4.LimitedMode = true;
            this.txtEndIP4.Location = new System.Drawing.Point(134, 118);
            this.txtEndIP4.Name = "txtEndIP4";
            this.txtEndIP4.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP4.TabIndex = 21;
            this.txtEndIP4.ValidCharcters = "";
            // 
            // txtEndIP3
            // 
            this.txtEndIP3.EnableCopyPaste = true;
            this.txtEndIP3.LimitedMode = true;
            this.txtEndIP3.Location = new System.Drawing.Point(93, 118);
            this.txtEndIP3.Name = "txtEndIP3";
            this.txtEndIP3.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP3.TabIndex = 20;
            this.txtEndIP3.ValidCharcters = "";
            // 
            // txtEndIP2
            // 
            this.txtEndIP2.EnableCopyPaste = true;
            this.txtEndIP2.LimitedMode = true;
            this.txtEndIP2.Location = new System.Drawing.Point(52, 118);
            this.txtEndIP2.Name = "txtEndIP2";
            this.txtEndIP2.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP2.TabIndex = 19;
            this.txtEndIP2.ValidCharcters = "";
            // 
            // txtEndIP1
            // 
            this.txtEndIP1.EnableCopyPaste = true;
            this.txtEndIP1.LimitedMode = true;
            this.txtEndIP1.Location = new System.Drawing.Point(11, 118);
            this.txtEndIP1.Name = "txtEndIP1";
            this.txtEndIP1.Size = new System.Drawing.Size(35, 21);
            this.txtEndIP1.TabIndex = 18;
            this.txtEndIP1.ValidCharcters = "";
            // 
            // txtStartIP4
            // 
            this.txtStartIP4.EnableCopyPaste = true;
            this.txtStartIP4.LimitedMode = true;
            this.txtStartIP4.Location = new System.Drawing.Point(134, 91);
            this.txtStartIP4.Name = "txtStartIP4";
            this.txtStartIP4.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP4.TabIndex = 17;
            this.txtStartIP4.ValidCharcters = "";
            // 
            // txtStartIP3
            // 
            this.txtStartIP3.EnableCopyPaste = true;
            this.txtStartIP3.LimitedMode = true;
            this.txtStartIP3.Location = new System.Drawing.Point(93, 91);
            this.txtStartIP3.Name = "txtStartIP3";
            this.txtStartIP3.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP3.TabIndex = 16;
            this.txtStartIP3.ValidCharcters = "";
            // 
            // txtStartIP2
            // 
            this.txtStartIP2.EnableCopyPaste = true;
            this.txtStartIP2.LimitedMode = true;
            this.txtStartIP2.Location = new System.Drawing.Point(52, 91);
            this.txtStartIP2.Name = "txtStartIP2";
            this.txtStartIP2.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP2.TabIndex = 15;
            this.txtStartIP2.ValidCharcters = "";
            // 
            // txtStartIP1
            // 
            this.txtStartIP1.EnableCopyPaste = true;
            this.txtStartIP1.LimitedMode = true;
            this.txtStartIP1.Location = new System.Drawing.Point(11, 91);
            this.txtStartIP1.Name = "txtStartIP1";
            this.txtStartIP1.Size = new System.Drawing.Size(35, 21);
            this.txtStartIP1.TabIndex = 14;
            this.txtStartIP1.ValidCharcters = "";
            // 
            // labelND400Detect
            // 
            this.labelND400Detect.ForeColor = System.Drawing.Color.White;
            this.labelND400Detect.Location = new System.Drawing.Point(10, 70);
            this.labelND400Detect.Name = "labelND400Detect";
            this.labelND400Detect.Size = new System.Drawing.Size(600, 20);
            this.labelND400Detect.TabIndex = 7;
            this.labelND400Detect.Text = "ND400の検出範囲";
            // 
            // chkND400Detect
            // 
            this.chkND400Detect.AutoEllipsis = true;
            this.chkND400Detect.ForeColor = System.Drawing.Color.White;
            this.chkND400Detect.Location = new System.Drawing.Point(3, 28);
            this.chkND400Detect.Name = "chkND400Detect";
            this.chkND400Detect.Padding = new System.Windows.Forms.Padding(5);
            this.chkND400Detect.Size = new System.Drawing.Size(600, 30);
            this.chkND400Detect.TabIndex = 6;
            this.chkND400Detect.Text = "PINGコマンドを使用してND400を検出します。";
            this.chkND400Detect.UseVisualStyleBackColor = true;
            // 
            // grpPingMonitoring
            // 
            this.grpPingMonitoring.Controls.Add(this.chkPingSelect);
            this.grpPingMonitoring.ForeColor = System.Drawing.Color.White;
            this.grpPingMonitoring.Location = new System.Drawing.Point(4, 111);
            this.grpPingMonitoring.Name = "grpPingMonitoring";
            this.grpPingMonitoring.Size = new System.Drawing.Size(620, 87);
            this.grpPingMonitoring.TabIndex = 3;
            this.grpPingMonitoring.TabStop = false;
            this.grpPingMonitoring.Text = "PINGコマンド";
            // 
            // chkPingSelect
            // 
            this.chkPingSelect.AutoEllipsis = true;
            this.chkPingSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkPingSelect.ForeColor = System.Drawing.Color.White;
            this.chkPingSelect.Location = new System.Drawing.Point(3, 17);
            this.chkPingSelect.Name = "chkPingSelect";
            this.chkPingSelect.Padding = new System.Windows.Forms.Padding(5);
            this.chkPingSelect.Size = new System.Drawing.Size(614, 67);
            this.chkPingSelect.TabIndex = 6;
            this.chkPingSelect.Text = "PINGコマンドを使用して機器の生存確認を行います。";
            this.chkPingSelect.UseVisualStyleBackColor = true;
            this.chkPingSelect.CheckedChanged += new System.EventHandler(this.chkPing_CheckedChanged);
            // 
            // grpDeviceDetect
            // 
            this.grpDeviceDetect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.grpDeviceDetect.Controls.Add(this.nmSearchTime);
            this.grpDeviceDetect.Controls.Add(this.labelSearchTime);
            this.grpDeviceDetect.Controls.Add(this.labelSecond);
            this.grpDeviceDetect.ForeColor = System.Drawing.Color.White;
            this.grpDeviceDetect.Location = new System.Drawing.Point(4, 6);
            this.grpDeviceDetect.Name = "grpDeviceDetect";
            this.grpDeviceDetect.Size = new System.Drawing.Size(620, 99);
            this.grpDeviceDetect.TabIndex = 2;
            this.grpDeviceDetect.TabStop = false;
            this.grpDeviceDetect.Text = "検出時間";
            // 
            // nmSearchTime
            // 
            this.nmSearchTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmSearchTime.Location = new System.Drawing.Point(7, 65);
            this.nmSearchTime.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nmSearchTime.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nmSearchTime.Name = "nmSearchTime";
            this.nmSearchTime.Size = new System.Drawing.Size(75, 22);
            this.nmSearchTime.TabIndex = 13;
            this.nmSearchTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nmSearchTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelSearchTime
            // 
            this.labelSearchTime.AutoEllipsis = true;
            this.labelSearchTime.ForeColor = System.Drawing.Color.White;
            this.labelSearchTime.Location = new System.Drawing.Point(5, 17);
            this.labelSearchTime.Name = "labelSearchTime";
            this.labelSearchTime.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.labelSearchTime.Size = new System.Drawing.Size(600, 47);
            this.labelSearchTime.TabIndex = 3;
            this.labelSearchTime.Text = "機器検出の時間を入力してください。\r\n";
            // 
            // labelSecond
            // 
            this.labelSecond.AutoSize = true;
            this.labelSecond.ForeColor = System.Drawing.Color.White;
            this.labelSecond.Location = new System.Drawing.Point(89, 70);
            this.labelSecond.Name = "labelSecond";
            this.labelSecond.Size = new System.Drawing.Size(55, 12);
            this.labelSecond.TabIndex = 10;
            this.labelSecond.Text = "秒(5～30)";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage5.Controls.Add(this.grpRecDef_2);
            this.tabPage5.Controls.Add(this.labelAuthDescription);
            this.tabPage5.Controls.Add(this.labelUserPassDef);
            this.tabPage5.Controls.Add(this.grpMiscDef);
            this.tabPage5.Controls.Add(this.grpRecDef);
            this.tabPage5.Controls.Add(this.grpCamDef);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(632, 499);
            this.tabPage5.TabIndex = 5;
            this.tabPage5.Text = "認証設定";
            // 
            // grpRecDef_2
            // 
            this.grpRecDef_2.Controls.Add(this.txtRecPassDef_2);
            this.grpRecDef_2.Controls.Add(this.labelRecPassDef_2);
            this.grpRecDef_2.Controls.Add(this.txtRecUserDef_2);
            this.grpRecDef_2.Controls.Add(this.labelRecUserDef_2);
            this.grpRecDef_2.ForeColor = System.Drawing.Color.White;
            this.grpRecDef_2.Location = new System.Drawing.Point(6, 110);
            this.grpRecDef_2.Name = "grpRecDef_2";
            this.grpRecDef_2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef_2.TabIndex = 2;
            this.grpRecDef_2.TabStop = false;
            this.grpRecDef_2.Text = "レコーダー(NXシリーズ)";
            // 
            // txtRecPassDef_2
            // 
            this.txtRecPassDef_2.EnableCopyPaste = true;
            this.txtRecPassDef_2.LimitedMode = true;
            this.txtRecPassDef_2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef_2.MaxLength = 8;
            this.txtRecPassDef_2.Name = "txtRecPassDef_2";
            this.txtRecPassDef_2.ShortcutsEnabled = false;
            this.txtRecPassDef_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef_2.TabIndex = 3;
            this.txtRecPassDef_2.UseSystemPasswordChar = true;
            this.txtRecPassDef_2.ValidCharcters = "";
            // 
            // labelRecPassDef_2
            // 
            this.labelRecPassDef_2.AutoEllipsis = true;
            this.labelRecPassDef_2.ForeColor = System.Drawing.Color.White;
            this.labelRecPassDef_2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef_2.Name = "labelRecPassDef_2";
            this.labelRecPassDef_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef_2.TabIndex = 2;
            this.labelRecPassDef_2.Text = "パスワード";
            this.labelRecPassDef_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef_2
            // 
            this.txtRecUserDef_2.EnableCopyPaste = true;
            this.txtRecUserDef_2.LimitedMode = true;
            this.txtRecUserDef_2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef_2.MaxLength = 14;
            this.txtRecUserDef_2.Name = "txtRecUserDef_2";
            this.txtRecUserDef_2.ShortcutsEnabled = false;
            this.txtRecUserDef_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef_2.TabIndex = 1;
            this.txtRecUserDef_2.ValidCharcters = "";
            // 
            // labelRecUserDef_2
            // 
            this.labelRecUserDef_2.AutoEllipsis = true;
            this.labelRecUserDef_2.ForeColor = System.Drawing.Color.White;
            this.labelRecUserDef_2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef_2.Name = "labelRecUserDef_2";
            this.labelRecUserDef_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef_2.TabIndex = 0;
            this.labelRecUserDef_2.Text = "ユーザー名";
            this.labelRecUserDef_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelAuthDescription
            // 
            this.labelAuthDescription.ForeColor = System.Drawing.Color.White;
            this.labelAuthDescription.Location = new System.Drawing.Point(6, 342);
            this.labelAuthDescription.Name = "labelAuthDescription";
            this.labelAuthDescription.Size = new System.Drawing.Size(619, 148);
            this.labelAuthDescription.TabIndex = 5;
            this.labelAuthDescription.Text = "【重要】上記で設定した資格情報については、次回以降の通信でも継続的に使用されます。設定時と異なるシステムに接続する場合には、ネットワーク接続に先立ち、設定を適切に実施しなおしてください。\r\n\r\n";
            // 
            // labelUserPassDef
            // 
            this.labelUserPassDef.AutoEllipsis = true;
            this.labelUserPassDef.ForeColor = System.Drawing.Color.White;
            this.labelUserPassDef.Location = new System.Drawing.Point(5, 3);
            this.labelUserPassDef.Name = "labelUserPassDef";
            this.labelUserPassDef.Padding = new System.Windows.Forms.Padding(5);
            this.labelUserPassDef.Size = new System.Drawing.Size(600, 26);
            this.labelUserPassDef.TabIndex = 0;
            this.labelUserPassDef.Text = "機器との通信で使用する資格情報(認証情報)を設定する";
            this.labelUserPassDef.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // grpMiscDef
            // 
            this.grpMiscDef.Controls.Add(this.txtMiscPassDef);
            this.grpMiscDef.Controls.Add(this.labelMiscPassDef);
            this.grpMiscDef.Controls.Add(this.txtMiscUserDef);
            this.grpMiscDef.Controls.Add(this.labelMiscUserDef);
            this.grpMiscDef.ForeColor = System.Drawing.Color.White;
            this.grpMiscDef.Location = new System.Drawing.Point(6, 270);
            this.grpMiscDef.Name = "grpMiscDef";
            this.grpMiscDef.Size = new System.Drawing.Size(620, 69);
            this.grpMiscDef.TabIndex = 4;
            this.grpMiscDef.TabStop = false;
            this.grpMiscDef.Text = "その他の機器";
            // 
            // txtMiscPassDef
            // 
            this.txtMiscPassDef.EnableCopyPaste = true;
            this.txtMiscPassDef.LimitedMode = true;
            this.txtMiscPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtMiscPassDef.MaxLength = 8;
            this.txtMiscPassDef.Name = "txtMiscPassDef";
            this.txtMiscPassDef.ShortcutsEnabled = false;
            this.txtMiscPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtMiscPassDef.TabIndex = 3;
            this.txtMiscPassDef.UseSystemPasswordChar = true;
            this.txtMiscPassDef.ValidCharcters = "";
            // 
            // labelMiscPassDef
            // 
            this.labelMiscPassDef.AutoEllipsis = true;
            this.labelMiscPassDef.ForeColor = System.Drawing.Color.White;
            this.labelMiscPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelMiscPassDef.Name = "labelMiscPassDef";
            this.labelMiscPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelMiscPassDef.TabIndex = 2;
            this.labelMiscPassDef.Text = "パスワード";
            this.labelMiscPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiscUserDef
            // 
            this.txtMiscUserDef.EnableCopyPaste = true;
            this.txtMiscUserDef.LimitedMode = true;
            this.txtMiscUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtMiscUserDef.MaxLength = 14;
            this.txtMiscUserDef.Name = "txtMiscUserDef";
            this.txtMiscUserDef.ShortcutsEnabled = false;
            this.txtMiscUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtMiscUserDef.TabIndex = 1;
            this.txtMiscUserDef.ValidCharcters = "";
            // 
            // labelMiscUserDef
            // 
            this.labelMiscUserDef.AutoEllipsis = true;
            this.labelMiscUserDef.ForeColor = System.Drawing.Color.White;
            this.labelMiscUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelMiscUserDef.Name = "labelMiscUserDef";
            this.labelMiscUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelMiscUserDef.TabIndex = 0;
            this.labelMiscUserDef.Text = "ユーザー名";
            this.labelMiscUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef
            // 
            this.grpRecDef.Controls.Add(this.txtRecPassDef);
            this.grpRecDef.Controls.Add(this.labelRecPassDef);
            this.grpRecDef.Controls.Add(this.txtRecUserDef);
            this.grpRecDef.Controls.Add(this.labelRecUserDef);
            this.grpRecDef.ForeColor = System.Drawing.Color.White;
            this.grpRecDef.Location = new System.Drawing.Point(6, 190);
            this.grpRecDef.Name = "grpRecDef";
            this.grpRecDef.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef.TabIndex = 2;
            this.grpRecDef.TabStop = false;
            this.grpRecDef.Text = "レコーダー(HD/ND/NVシリーズ)";
            // 
            // txtRecPassDef
            // 
            this.txtRecPassDef.EnableCopyPaste = true;
            this.txtRecPassDef.LimitedMode = true;
            this.txtRecPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef.MaxLength = 8;
            this.txtRecPassDef.Name = "txtRecPassDef";
            this.txtRecPassDef.ShortcutsEnabled = false;
            this.txtRecPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef.TabIndex = 3;
            this.txtRecPassDef.UseSystemPasswordChar = true;
            this.txtRecPassDef.ValidCharcters = "";
            // 
            // labelRecPassDef
            // 
            this.labelRecPassDef.AutoEllipsis = true;
            this.labelRecPassDef.ForeColor = System.Drawing.Color.White;
            this.labelRecPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef.Name = "labelRecPassDef";
            this.labelRecPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef.TabIndex = 2;
            this.labelRecPassDef.Text = "パスワード";
            this.labelRecPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef
            // 
            this.txtRecUserDef.EnableCopyPaste = true;
            this.txtRecUserDef.LimitedMode = true;
            this.txtRecUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef.MaxLength = 14;
            this.txtRecUserDef.Name = "txtRecUserDef";
            this.txtRecUserDef.ShortcutsEnabled = false;
            this.txtRecUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef.TabIndex = 1;
            this.txtRecUserDef.ValidCharcters = "";
            // 
            // labelRecUserDef
            // 
            this.labelRecUserDef.AutoEllipsis = true;
            this.labelRecUserDef.ForeColor = System.Drawing.Color.White;
            this.labelRecUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef.Name = "labelRecUserDef";
            this.labelRecUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef.TabIndex = 0;
            this.labelRecUserDef.Text = "ユーザー名";
            this.labelRecUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCamDef
            // 
            this.grpCamDef.Controls.Add(this.txtCamPassDef);
            this.grpCamDef.Controls.Add(this.labelCamPassDef);
            this.grpCamDef.Controls.Add(this.txtCamUserDef);
            this.grpCamDef.Controls.Add(this.labelCamUserDef);
            this.grpCamDef.ForeColor = System.Drawing.Color.White;
            this.grpCamDef.Location = new System.Drawing.Point(6, 30);
            this.grpCamDef.Name = "grpCamDef";
            this.grpCamDef.Size = new System.Drawing.Size(620, 69);
            this.grpCamDef.TabIndex = 1;
            this.grpCamDef.TabStop = false;
            this.grpCamDef.Text = "カメラ / エンコーダー / SDカードレコーダー / ネットワークマイク";
            // 
            // txtCamPassDef
            // 
            this.txtCamPassDef.EnableCopyPaste = true;
            this.txtCamPassDef.LimitedMode = true;
            this.txtCamPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtCamPassDef.MaxLength = 8;
            this.txtCamPassDef.Name = "txtCamPassDef";
            this.txtCamPassDef.ShortcutsEnabled = false;
            this.txtCamPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtCamPassDef.TabIndex = 3;
            this.txtCamPassDef.UseSystemPasswordChar = true;
            this.txtCamPassDef.ValidCharcters = "";
            // 
            // labelCamPassDef
            // 
            this.labelCamPassDef.AutoEllipsis = true;
            this.labelCamPassDef.ForeColor = System.Drawing.Color.White;
            this.labelCamPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelCamPassDef.Name = "labelCamPassDef";
            this.labelCamPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelCamPassDef.TabIndex = 2;
            this.labelCamPassDef.Text = "パスワード";
            this.labelCamPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCamUserDef
            // 
            this.txtCamUserDef.EnableCopyPaste = true;
            this.txtCamUserDef.LimitedMode = true;
            this.txtCamUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtCamUserDef.MaxLength = 14;
            this.txtCamUserDef.Name = "txtCamUserDef";
            this.txtCamUserDef.ShortcutsEnabled = false;
            this.txtCamUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtCamUserDef.TabIndex = 1;
            this.txtCamUserDef.ValidCharcters = "";
            // 
            // labelCamUserDef
            // 
            this.labelCamUserDef.AutoEllipsis = true;
            this.labelCamUserDef.ForeColor = System.Drawing.Color.White;
            this.labelCamUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelCamUserDef.Name = "labelCamUserDef";
            this.labelCamUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelCamUserDef.TabIndex = 0;
            this.labelCamUserDef.Text = "ユーザー名";
            this.labelCamUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage7.Controls.Add(this.labelAuthDescription2);
            this.tabPage7.Controls.Add(this.grpMiscDef2);
            this.tabPage7.Controls.Add(this.grpHcmDef);
            this.tabPage7.Controls.Add(this.grpRecDef2);
            this.tabPage7.Controls.Add(this.grpRecDef2_2);
            this.tabPage7.Controls.Add(this.grpCamDef2);
            this.tabPage7.Controls.Add(this.labelUserPassDef2);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(632, 499);
            this.tabPage7.TabIndex = 7;
            this.tabPage7.Text = "認証設定";
            // 
            // labelAuthDescription2
            // 
            this.labelAuthDescription2.ForeColor = System.Drawing.Color.White;
            this.labelAuthDescription2.Location = new System.Drawing.Point(6, 422);
            this.labelAuthDescription2.Name = "labelAuthDescription2";
            this.labelAuthDescription2.Size = new System.Drawing.Size(619, 74);
            this.labelAuthDescription2.TabIndex = 6;
            this.labelAuthDescription2.Text = "【重要】上記で設定した資格情報については、次回以降の通信でも継続的に使用されます。設定時と異なるシステムに接続する場合には、ネットワーク接続に先立ち、設定を適切に実施しなおしてください。\r\n\r\n";
            // 
            // grpMiscDef2
            // 
            this.grpMiscDef2.Controls.Add(this.txtMiscPassDef2);
            this.grpMiscDef2.Controls.Add(this.labelMiscPassDef2);
            this.grpMiscDef2.Controls.Add(this.txtMiscUserDef2);
            this.grpMiscDef2.Controls.Add(this.labelMiscUserDef2);
            this.grpMiscDef2.ForeColor = System.Drawing.Color.White;
            this.grpMiscDef2.Location = new System.Drawing.Point(6, 350);
            this.grpMiscDef2.Name = "grpMiscDef2";
            this.grpMiscDef2.Size = new System.Drawing.Size(620, 69);
            this.grpMiscDef2.TabIndex = 5;
            this.grpMiscDef2.TabStop = false;
            this.grpMiscDef2.Text = "その他の機器";
            // 
            // txtMiscPassDef2
            // 
            this.txtMiscPassDef2.EnableCopyPaste = true;
            this.txtMiscPassDef2.LimitedMode = true;
            this.txtMiscPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtMiscPassDef2.MaxLength = 8;
            this.txtMiscPassDef2.Name = "txtMiscPassDef2";
            this.txtMiscPassDef2.ShortcutsEnabled = false;
            this.txtMiscPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtMiscPassDef2.TabIndex = 3;
            this.txtMiscPassDef2.UseSystemPasswordChar = true;
            this.txtMiscPassDef2.ValidCharcters = "";
            // 
            // labelMiscPassDef2
            // 
            this.labelMiscPassDef2.AutoEllipsis = true;
            this.labelMiscPassDef2.ForeColor = System.Drawing.Color.White;
            this.labelMiscPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelMiscPassDef2.Name = "labelMiscPassDef2";
            this.labelMiscPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelMiscPassDef2.TabIndex = 2;
            this.labelMiscPassDef2.Text = "パスワード";
            this.labelMiscPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiscUserDef2
            // 
            this.txtMiscUserDef2.EnableCopyPaste = true;
            this.txtMiscUserDef2.LimitedMode = true;
            this.txtMiscUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtMiscUserDef2.MaxLength = 14;
            this.txtMiscUserDef2.Name = "txtMiscUserDef2";
            this.txtMiscUserDef2.ShortcutsEnabled = false;
            this.txtMiscUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtMiscUserDef2.TabIndex = 1;
            this.txtMiscUserDef2.ValidCharcters = "";
            // 
            // labelMiscUserDef2
            // 
            this.labelMiscUserDef2.AutoEllipsis = true;
            this.labelMiscUserDef2.ForeColor = System.Drawing.Color.White;
            this.labelMiscUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelMiscUserDef2.Name = "labelMiscUserDef2";
            this.labelMiscUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelMiscUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelMiscUserDef2.TabIndex = 0;
            this.labelMiscUserDef2.Text = "ユーザー名";
            this.labelMiscUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpHcmDef
            // 
            this.grpHcmDef.Controls.Add(this.txtHcmPassDef);
            this.grpHcmDef.Controls.Add(this.labelHcmPassDef);
            this.grpHcmDef.Controls.Add(this.txtHcmUserDef);
            this.grpHcmDef.Controls.Add(this.labelHcmUserDef);
            this.grpHcmDef.ForeColor = System.Drawing.Color.White;
            this.grpHcmDef.Location = new System.Drawing.Point(6, 270);
            this.grpHcmDef.Name = "grpHcmDef";
            this.grpHcmDef.Size = new System.Drawing.Size(620, 69);
            this.grpHcmDef.TabIndex = 4;
            this.grpHcmDef.TabStop = false;
            this.grpHcmDef.Text = "BB-HCM7xx/5xx";
            // 
            // txtHcmPassDef
            // 
            this.txtHcmPassDef.EnableCopyPaste = true;
            this.txtHcmPassDef.LimitedMode = true;
            this.txtHcmPassDef.Location = new System.Drawing.Point(170, 41);
            this.txtHcmPassDef.MaxLength = 8;
            this.txtHcmPassDef.Name = "txtHcmPassDef";
            this.txtHcmPassDef.ShortcutsEnabled = false;
            this.txtHcmPassDef.Size = new System.Drawing.Size(440, 21);
            this.txtHcmPassDef.TabIndex = 3;
            this.txtHcmPassDef.UseSystemPasswordChar = true;
            this.txtHcmPassDef.ValidCharcters = "";
            // 
            // labelHcmPassDef
            // 
            this.labelHcmPassDef.AutoEllipsis = true;
            this.labelHcmPassDef.ForeColor = System.Drawing.Color.White;
            this.labelHcmPassDef.Location = new System.Drawing.Point(6, 40);
            this.labelHcmPassDef.Name = "labelHcmPassDef";
            this.labelHcmPassDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelHcmPassDef.Size = new System.Drawing.Size(160, 21);
            this.labelHcmPassDef.TabIndex = 2;
            this.labelHcmPassDef.Text = "パスワード";
            this.labelHcmPassDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHcmUserDef
            // 
            this.txtHcmUserDef.EnableCopyPaste = true;
            this.txtHcmUserDef.LimitedMode = true;
            this.txtHcmUserDef.Location = new System.Drawing.Point(170, 16);
            this.txtHcmUserDef.MaxLength = 14;
            this.txtHcmUserDef.Name = "txtHcmUserDef";
            this.txtHcmUserDef.ShortcutsEnabled = false;
            this.txtHcmUserDef.Size = new System.Drawing.Size(440, 21);
            this.txtHcmUserDef.TabIndex = 1;
            this.txtHcmUserDef.ValidCharcters = "";
            // 
            // labelHcmUserDef
            // 
            this.labelHcmUserDef.AutoEllipsis = true;
            this.labelHcmUserDef.ForeColor = System.Drawing.Color.White;
            this.labelHcmUserDef.Location = new System.Drawing.Point(6, 15);
            this.labelHcmUserDef.Name = "labelHcmUserDef";
            this.labelHcmUserDef.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelHcmUserDef.Size = new System.Drawing.Size(160, 21);
            this.labelHcmUserDef.TabIndex = 0;
            this.labelHcmUserDef.Text = "ユーザー名";
            this.labelHcmUserDef.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef2
            // 
            this.grpRecDef2.Controls.Add(this.txtRecPassDef2);
            this.grpRecDef2.Controls.Add(this.labelRecPassDef2);
            this.grpRecDef2.Controls.Add(this.txtRecUserDef2);
            this.grpRecDef2.Controls.Add(this.labelRecUserDef2);
            this.grpRecDef2.ForeColor = System.Drawing.Color.White;
            this.grpRecDef2.Location = new System.Drawing.Point(6, 190);
            this.grpRecDef2.Name = "grpRecDef2";
            this.grpRecDef2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef2.TabIndex = 3;
            this.grpRecDef2.TabStop = false;
            this.grpRecDef2.Text = "レコーダー(HD/ND/NVシリーズ)";
            // 
            // txtRecPassDef2
            // 
            this.txtRecPassDef2.EnableCopyPaste = true;
            this.txtRecPassDef2.LimitedMode = true;
            this.txtRecPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef2.MaxLength = 8;
            this.txtRecPassDef2.Name = "txtRecPassDef2";
            this.txtRecPassDef2.ShortcutsEnabled = false;
            this.txtRecPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef2.TabIndex = 3;
            this.txtRecPassDef2.UseSystemPasswordChar = true;
            this.txtRecPassDef2.ValidCharcters = "";
            // 
            // labelRecPassDef2
            // 
            this.labelRecPassDef2.AutoEllipsis = true;
            this.labelRecPassDef2.ForeColor = System.Drawing.Color.White;
            this.labelRecPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef2.Name = "labelRecPassDef2";
            this.labelRecPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef2.TabIndex = 2;
            this.labelRecPassDef2.Text = "パスワード";
            this.labelRecPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef2
            // 
            this.txtRecUserDef2.EnableCopyPaste = true;
            this.txtRecUserDef2.LimitedMode = true;
            this.txtRecUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef2.MaxLength = 14;
            this.txtRecUserDef2.Name = "txtRecUserDef2";
            this.txtRecUserDef2.ShortcutsEnabled = false;
            this.txtRecUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef2.TabIndex = 1;
            this.txtRecUserDef2.ValidCharcters = "";
            // 
            // labelRecUserDef2
            // 
            this.labelRecUserDef2.AutoEllipsis = true;
            this.labelRecUserDef2.ForeColor = System.Drawing.Color.White;
            this.labelRecUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef2.Name = "labelRecUserDef2";
            this.labelRecUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef2.TabIndex = 0;
            this.labelRecUserDef2.Text = "ユーザー名";
            this.labelRecUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpRecDef2_2
            // 
            this.grpRecDef2_2.Controls.Add(this.txtRecPassDef2_2);
            this.grpRecDef2_2.Controls.Add(this.labelRecPassDef2_2);
            this.grpRecDef2_2.Controls.Add(this.txtRecUserDef2_2);
            this.grpRecDef2_2.Controls.Add(this.labelRecUserDef2_2);
            this.grpRecDef2_2.ForeColor = System.Drawing.Color.White;
            this.grpRecDef2_2.Location = new System.Drawing.Point(6, 110);
            this.grpRecDef2_2.Name = "grpRecDef2_2";
            this.grpRecDef2_2.Size = new System.Drawing.Size(620, 69);
            this.grpRecDef2_2.TabIndex = 2;
            this.grpRecDef2_2.TabStop = false;
            this.grpRecDef2_2.Text = "レコーダー(NXシリーズ)";
            // 
            // txtRecPassDef2_2
            // 
            this.txtRecPassDef2_2.EnableCopyPaste = true;
            this.txtRecPassDef2_2.LimitedMode = true;
            this.txtRecPassDef2_2.Location = new System.Drawing.Point(170, 41);
            this.txtRecPassDef2_2.MaxLength = 8;
            this.txtRecPassDef2_2.Name = "txtRecPassDef2_2";
            this.txtRecPassDef2_2.ShortcutsEnabled = false;
            this.txtRecPassDef2_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecPassDef2_2.TabIndex = 3;
            this.txtRecPassDef2_2.UseSystemPasswordChar = true;
            this.txtRecPassDef2_2.ValidCharcters = "";
            // 
            // labelRecPassDef2_2
            // 
            this.labelRecPassDef2_2.AutoEllipsis = true;
            this.labelRecPassDef2_2.ForeColor = System.Drawing.Color.White;
            this.labelRecPassDef2_2.Location = new System.Drawing.Point(6, 40);
            this.labelRecPassDef2_2.Name = "labelRecPassDef2_2";
            this.labelRecPassDef2_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecPassDef2_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecPassDef2_2.TabIndex = 2;
            this.labelRecPassDef2_2.Text = "パスワード";
            this.labelRecPassDef2_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRecUserDef2_2
            // 
            this.txtRecUserDef2_2.EnableCopyPaste = true;
            this.txtRecUserDef2_2.LimitedMode = true;
            this.txtRecUserDef2_2.Location = new System.Drawing.Point(170, 16);
            this.txtRecUserDef2_2.MaxLength = 14;
            this.txtRecUserDef2_2.Name = "txtRecUserDef2_2";
            this.txtRecUserDef2_2.ShortcutsEnabled = false;
            this.txtRecUserDef2_2.Size = new System.Drawing.Size(440, 21);
            this.txtRecUserDef2_2.TabIndex = 1;
            this.txtRecUserDef2_2.ValidCharcters = "";
            // 
            // labelRecUserDef2_2
            // 
            this.labelRecUserDef2_2.AutoEllipsis = true;
            this.labelRecUserDef2_2.ForeColor = System.Drawing.Color.White;
            this.labelRecUserDef2_2.Location = new System.Drawing.Point(6, 15);
            this.labelRecUserDef2_2.Name = "labelRecUserDef2_2";
            this.labelRecUserDef2_2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelRecUserDef2_2.Size = new System.Drawing.Size(160, 21);
            this.labelRecUserDef2_2.TabIndex = 0;
            this.labelRecUserDef2_2.Text = "ユーザー名";
            this.labelRecUserDef2_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpCamDef2
            // 
            this.grpCamDef2.Controls.Add(this.txtCamPassDef2);
            this.grpCamDef2.Controls.Add(this.labelCamPassDef2);
            this.grpCamDef2.Controls.Add(this.txtCamUserDef2);
            this.grpCamDef2.Controls.Add(this.labelCamUserDef2);
            this.grpCamDef2.ForeColor = System.Drawing.Color.White;
            this.grpCamDef2.Location = new System.Drawing.Point(6, 30);
            this.grpCamDef2.Name = "grpCamDef2";
            this.grpCamDef2.Size = new System.Drawing.Size(620, 69);
            this.grpCamDef2.TabIndex = 1;
            this.grpCamDef2.TabStop = false;
            this.grpCamDef2.Text = "カメラ / エンコーダー / SDカードレコーダー / ネットワークマイク";
            // 
            // txtCamPassDef2
            // 
            this.txtCamPassDef2.EnableCopyPaste = true;
            this.txtCamPassDef2.LimitedMode = true;
            this.txtCamPassDef2.Location = new System.Drawing.Point(170, 41);
            this.txtCamPassDef2.MaxLength = 8;
            this.txtCamPassDef2.Name = "txtCamPassDef2";
            this.txtCamPassDef2.ShortcutsEnabled = false;
            this.txtCamPassDef2.Size = new System.Drawing.Size(440, 21);
            this.txtCamPassDef2.TabIndex = 3;
            this.txtCamPassDef2.UseSystemPasswordChar = true;
            this.txtCamPassDef2.ValidCharcters = "";
            // 
            // labelCamPassDef2
            // 
            this.labelCamPassDef2.AutoEllipsis = true;
            this.labelCamPassDef2.ForeColor = System.Drawing.Color.White;
            this.labelCamPassDef2.Location = new System.Drawing.Point(6, 40);
            this.labelCamPassDef2.Name = "labelCamPassDef2";
            this.labelCamPassDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamPassDef2.Size = new System.Drawing.Size(160, 21);
            this.labelCamPassDef2.TabIndex = 2;
            this.labelCamPassDef2.Text = "パスワード";
            this.labelCamPassDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCamUserDef2
            // 
            this.txtCamUserDef2.EnableCopyPaste = true;
            this.txtCamUserDef2.LimitedMode = true;
            this.txtCamUserDef2.Location = new System.Drawing.Point(170, 16);
            this.txtCamUserDef2.MaxLength = 14;
            this.txtCamUserDef2.Name = "txtCamUserDef2";
            this.txtCamUserDef2.ShortcutsEnabled = false;
            this.txtCamUserDef2.Size = new System.Drawing.Size(440, 21);
            this.txtCamUserDef2.TabIndex = 1;
            this.txtCamUserDef2.ValidCharcters = "";
            // 
            // labelCamUserDef2
            // 
            this.labelCamUserDef2.AutoEllipsis = true;
            this.labelCamUserDef2.ForeColor = System.Drawing.Color.White;
            this.labelCamUserDef2.Location = new System.Drawing.Point(6, 15);
            this.labelCamUserDef2.Name = "labelCamUserDef2";
            this.labelCamUserDef2.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelCamUserDef2.Size = new System.Drawing.Size(160, 21);
            this.labelCamUserDef2.TabIndex = 0;
            this.labelCamUserDef2.Text = "ユーザー名";
            this.labelCamUserDef2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelUserPassDef2
            // 
            this.labelUserPassDef2.AutoEllipsis = true;
            this.labelUserPassDef2.ForeColor = System.Drawing.Color.White;
            this.labelUserPassDef2.Location = new System.Drawing.Point(5, 3);
            this.labelUserPassDef2.Name = "labelUserPassDef2";
            this.labelUserPassDef2.Padding = new System.Windows.Forms.Padding(5);
            this.labelUserPassDef2.Size = new System.Drawing.Size(600, 26);
            this.labelUserPassDef2.TabIndex = 1;
            this.labelUserPassDef2.Text = "機器との通信で使用する資格情報(認証情報)を設定する";
            this.labelUserPassDef2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage1.Controls.Add(this.grpNIC);
            this.tabPage1.Controls.Add(this.grpOperationNum);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(632, 499);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "通信";
            // 
            // grpNIC
            // 
            this.grpNIC.Controls.Add(this.chkNICSelect);
            this.grpNIC.Controls.Add(this.btnNIC);
            this.grpNIC.Controls.Add(this.labelNIC);
            this.grpNIC.ForeColor = System.Drawing.Color.White;
            this.grpNIC.Location = new System.Drawing.Point(5, 121);
            this.grpNIC.Name = "grpNIC";
            this.grpNIC.Size = new System.Drawing.Size(620, 91);
            this.grpNIC.TabIndex = 15;
            this.grpNIC.TabStop = false;
            this.grpNIC.Text = "ネットワークアダプタ設定";
            // 
            // chkNICSelect
            // 
            this.chkNICSelect.AutoEllipsis = true;
            this.chkNICSelect.Location = new System.Drawing.Point(6, 55);
            this.chkNICSelect.Name = "chkNICSelect";
            this.chkNICSelect.Padding = new System.Windows.Forms.Padding(5);
            this.chkNICSelect.Size = new System.Drawing.Size(374, 30);
            this.chkNICSelect.TabIndex = 7;
            this.chkNICSelect.Text = "有線以外のネットワークアダプタを表示しない。";
            this.chkNICSelect.UseVisualStyleBackColor = true;
            // 
            // btnNIC
            // 
            this.btnNIC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNIC.Location = new System.Drawing.Point(530, 62);
            this.btnNIC.Name = "btnNIC";
            this.btnNIC.Size = new System.Drawing.Size(75, 23);
            this.btnNIC.TabIndex = 4;
            this.btnNIC.Text = "設定";
            this.btnNIC.UseVisualStyleBackColor = true;
            this.btnNIC.Click += new System.EventHandler(this.btnNIC_Click);
            // 
            // labelNIC
            // 
            this.labelNIC.AutoEllipsis = true;
            this.labelNIC.ForeColor = System.Drawing.Color.White;
            this.labelNIC.Location = new System.Drawing.Point(6, 18);
            this.labelNIC.Name = "labelNIC";
            this.labelNIC.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelNIC.Size = new System.Drawing.Size(600, 41);
            this.labelNIC.TabIndex = 0;
            this.labelNIC.Text = "機器との通信に使うネットワークアダプタを選択します";
            this.labelNIC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // grpOperationNum
            // 
            this.grpOperationNum.Controls.Add(this.nmNum);
            this.grpOperationNum.Controls.Add(this.labelNum);
            this.grpOperationNum.ForeColor = System.Drawing.Color.White;
            this.grpOperationNum.Location = new System.Drawing.Point(5, 5);
            this.grpOperationNum.Name = "grpOperationNum";
            this.grpOperationNum.Size = new System.Drawing.Size(620, 110);
            this.grpOperationNum.TabIndex = 0;
            this.grpOperationNum.TabStop = false;
            this.grpOperationNum.Text = "同時実行処理数";
            // 
            // nmNum
            // 
            this.nmNum.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nmNum.Location = new System.Drawing.Point(530, 80);
            this.nmNum.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nmNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmNum.Name = "nmNum";
            this.nmNum.Size = new System.Drawing.Size(75, 22);
            this.nmNum.TabIndex = 12;
            this.nmNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmNum.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // labelNum
            // 
            this.labelNum.AutoEllipsis = true;
            this.labelNum.ForeColor = System.Drawing.Color.White;
            this.labelNum.Location = new System.Drawing.Point(5, 17);
            this.labelNum.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNum.Name = "labelNum";
            this.labelNum.Padding = new System.Windows.Forms.Padding(5);
            this.labelNum.Size = new System.Drawing.Size(600, 60);
            this.labelNum.TabIndex = 1;
            this.labelNum.Text = "「開始」ボタンをクリックするとカメラと並列に通信します。並列処理数を選択してください。\r\n";
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage3.Controls.Add(this.grpVerUpCam);
            this.tabPage3.Controls.Add(this.linkLaSite);
            this.tabPage3.Controls.Add(this.labelLink);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(632, 499);
            this.tabPage3.TabIndex = 3;
            this.tabPage3.Text = "ファームウェアの更新";
            // 
            // grpVerUpCam
            // 
            this.grpVerUpCam.Controls.Add(this.labelInitial);
            this.grpVerUpCam.ForeColor = System.Drawing.Color.White;
            this.grpVerUpCam.Location = new System.Drawing.Point(5, 6);
            this.grpVerUpCam.Name = "grpVerUpCam";
            this.grpVerUpCam.Size = new System.Drawing.Size(620, 102);
            this.grpVerUpCam.TabIndex = 3;
            this.grpVerUpCam.TabStop = false;
            this.grpVerUpCam.Text = "機器設定データの初期化について";
            // 
            // labelInitial
            // 
            this.labelInitial.AutoEllipsis = true;
            this.labelInitial.ForeColor = System.Drawing.Color.White;
            this.labelInitial.Location = new System.Drawing.Point(6, 21);
            this.labelInitial.Name = "labelInitial";
            this.labelInitial.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelInitial.Size = new System.Drawing.Size(600, 60);
            this.labelInitial.TabIndex = 7;
            this.labelInitial.Text = "「機器の一括設定」の「その他:メンテナンス」メニューをご利用ください。";
            this.labelInitial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLaSite
            // 
            this.linkLaSite.AutoEllipsis = true;
            this.linkLaSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.linkLaSite.ForeColor = System.Drawing.Color.Aqua;
            this.linkLaSite.LinkArea = new System.Windows.Forms.LinkArea(37, 0);
            this.linkLaSite.LinkColor = System.Drawing.Color.Aqua;
            this.linkLaSite.Location = new System.Drawing.Point(6, 192);
            this.linkLaSite.Name = "linkLaSite";
            this.linkLaSite.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.linkLaSite.Size = new System.Drawing.Size(600, 55);
            this.linkLaSite.TabIndex = 7;
            this.linkLaSite.Text = "ここをクリックするとWebサイトへジャンプし最新版をダウンロードできます。";
            this.linkLaSite.UseCompatibleTextRendering = true;
            this.linkLaSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLaSite_LinkClicked);
            // 
            // labelLink
            // 
            this.labelLink.AutoEllipsis = true;
            this.labelLink.ForeColor = System.Drawing.Color.White;
            this.labelLink.Location = new System.Drawing.Point(6, 125);
            this.labelLink.Name = "labelLink";
            this.labelLink.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.labelLink.Size = new System.Drawing.Size(600, 67);
            this.labelLink.TabIndex = 4;
            this.labelLink.Text = "最新のバージョンアップ用ソフトウェアは以下のベンダーサポートウェブサイトに掲載されています。\r\n注：インターネットに接続していない場合は表示できません。\r\n";
            this.labelLink.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage4.Controls.Add(this.grpUploadRec);
            this.tabPage4.Controls.Add(this.grpUploadCam);
            this.tabPage4.ForeColor = System.Drawing.Color.White;
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(632, 499);
            this.tabPage4.TabIndex = 4;
            this.tabPage4.Text = "設定のアップロード";
            // 
            // grpUploadRec
            // 
            this.grpUploadRec.Controls.Add(this.chkRecUpNetwork);
            this.grpUploadRec.ForeColor = System.Drawing.Color.White;
            this.grpUploadRec.Location = new System.Drawing.Point(5, 118);
            this.grpUploadRec.Name = "grpUploadRec";
            this.grpUploadRec.Size = new System.Drawing.Size(620, 68);
            this.grpUploadRec.TabIndex = 5;
            this.grpUploadRec.TabStop = false;
            this.grpUploadRec.Text = "レコーダー";
            // 
            // chkRecUpNetwork
            // 
            this.chkRecUpNetwork.AutoEllipsis = true;
            this.chkRecUpNetwork.ForeColor = System.Drawing.Color.White;
            this.chkRecUpNetwork.Location = new System.Drawing.Point(6, 16);
            this.chkRecUpNetwork.Name = "chkRecUpNetwork";
            this.chkRecUpNetwork.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkRecUpNetwork.Size = new System.Drawing.Size(600, 43);
            this.chkRecUpNetwork.TabIndex = 0;
            this.chkRecUpNetwork.Text = "ネットワークに関する設定内容も上書きする";
            this.chkRecUpNetwork.UseVisualStyleBackColor = true;
            // 
            // grpUploadCam
            // 
            this.grpUploadCam.Controls.Add(this.chkCamUpH264mladd);
            this.grpUploadCam.Controls.Add(this.chkCamUpCamtitle);
            this.grpUploadCam.ForeColor = System.Drawing.Color.White;
            this.grpUploadCam.Location = new System.Drawing.Point(5, 5);
            this.grpUploadCam.Name = "grpUploadCam";
            this.grpUploadCam.Size = new System.Drawing.Size(620, 99);
            this.grpUploadCam.TabIndex = 4;
            this.grpUploadCam.TabStop = false;
            this.grpUploadCam.Text = "カメラ";
            // 
            // chkCamUpH264mladd
            // 
            this.chkCamUpH264mladd.AutoEllipsis = true;
            this.chkCamUpH264mladd.Checked = true;
            this.chkCamUpH264mladd.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCamUpH264mladd.ForeColor = System.Drawing.Color.White;
            this.chkCamUpH264mladd.Location = new System.Drawing.Point(6, 51);
            this.chkCamUpH264mladd.Name = "chkCamUpH264mladd";
            this.chkCamUpH264mladd.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkCamUpH264mladd.Size = new System.Drawing.Size(600, 40);
            this.chkCamUpH264mladd.TabIndex = 1;
            this.chkCamUpH264mladd.Text = "「H.264/MPEG-4－マルチキャストアドレス」を上書きする";
            this.chkCamUpH264mladd.UseVisualStyleBackColor = true;
            // 
            // chkCamUpCamtitle
            // 
            this.chkCamUpCamtitle.AutoEllipsis = true;
            this.chkCamUpCamtitle.Checked = true;
            this.chkCamUpCamtitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCamUpCamtitle.ForeColor = System.Drawing.Color.White;
            this.chkCamUpCamtitle.Location = new System.Drawing.Point(6, 14);
            this.chkCamUpCamtitle.Name = "chkCamUpCamtitle";
            this.chkCamUpCamtitle.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.chkCamUpCamtitle.Size = new System.Drawing.Size(600, 40);
            this.chkCamUpCamtitle.TabIndex = 0;
            this.chkCamUpCamtitle.Text = "「基本－カメラタイトル」を上書きする";
            this.chkCamUpCamtitle.UseVisualStyleBackColor = true;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage8.Controls.Add(this.btnBrowseFolder2);
            this.tabPage8.Controls.Add(this.lblSavePath2);
            this.tabPage8.Controls.Add(this.labelInfo4);
            this.tabPage8.Controls.Add(this.btnBrowseFolder);
            this.tabPage8.Controls.Add(this.lblSavePath);
            this.tabPage8.Controls.Add(this.labelInfo3);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(632, 499);
            this.tabPage8.TabIndex = 8;
            this.tabPage8.Text = "保存場所";
            // 
            // btnBrowseFolder2
            // 
            this.btnBrowseFolder2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowseFolder2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseFolder2.Location = new System.Drawing.Point(543, 392);
            this.btnBrowseFolder2.Name = "btnBrowseFolder2";
            this.btnBrowseFolder2.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseFolder2.TabIndex = 9;
            this.btnBrowseFolder2.Text = "Browse";
            this.btnBrowseFolder2.UseVisualStyleBackColor = true;
            this.btnBrowseFolder2.Click += new System.EventHandler(this.btnBrowseFolder2_Click);
            // 
            // lblSavePath2
            // 
            this.lblSavePath2.AutoEllipsis = true;
            this.lblSavePath2.BackColor = System.Drawing.SystemColors.Window;
            this.lblSavePath2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSavePath2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSavePath2.Location = new System.Drawing.Point(3, 265);
            this.lblSavePath2.Margin = new System.Windows.Forms.Padding(4);
            this.lblSavePath2.Name = "lblSavePath2";
            this.lblSavePath2.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblSavePath2.Size = new System.Drawing.Size(620, 120);
            this.lblSavePath2.TabIndex = 8;
            this.lblSavePath2.Text = "c:\\temp";
            // 
            // labelInfo4
            // 
            this.labelInfo4.AutoEllipsis = true;
            this.labelInfo4.ForeColor = System.Drawing.Color.White;
            this.labelInfo4.Location = new System.Drawing.Point(3, 234);
            this.labelInfo4.Name = "labelInfo4";
            this.labelInfo4.Size = new System.Drawing.Size(600, 30);
            this.labelInfo4.TabIndex = 7;
            this.labelInfo4.Text = "カメラから取得した設定情報を保存する場所を選択してください。";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnBrowseFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowseFolder.Location = new System.Drawing.Point(543, 164);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(80, 23);
            this.btnBrowseFolder.TabIndex = 4;
            this.btnBrowseFolder.Text = "Browse";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoEllipsis = true;
            this.lblSavePath.BackColor = System.Drawing.SystemColors.Window;
            this.lblSavePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSavePath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSavePath.Location = new System.Drawing.Point(3, 37);
            this.lblSavePath.Margin = new System.Windows.Forms.Padding(4);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblSavePath.Size = new System.Drawing.Size(620, 120);
            this.lblSavePath.TabIndex = 5;
            this.lblSavePath.Text = "c:\\temp";
            // 
            // labelInfo3
            // 
            this.labelInfo3.AutoEllipsis = true;
            this.labelInfo3.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo3.ForeColor = System.Drawing.Color.White;
            this.labelInfo3.Location = new System.Drawing.Point(3, 3);
            this.labelInfo3.Name = "labelInfo3";
            this.labelInfo3.Size = new System.Drawing.Size(626, 30);
            this.labelInfo3.TabIndex = 6;
            this.labelInfo3.Text = "変更レポートの保存場所を選択してください。";
            this.labelInfo3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage9
            // 
            this.tabPage9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage9.Controls.Add(this.treeView1);
            this.tabPage9.Controls.Add(this.labelInfo1);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(632, 499);
            this.tabPage9.TabIndex = 9;
            this.tabPage9.Text = "表示";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.treeView1.Location = new System.Drawing.Point(3, 35);
            this.treeView1.Margin = new System.Windows.Forms.Padding(4);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(626, 461);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // labelInfo1
            // 
            this.labelInfo1.AutoEllipsis = true;
            this.labelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelInfo1.ForeColor = System.Drawing.Color.White;
            this.labelInfo1.Location = new System.Drawing.Point(3, 3);
            this.labelInfo1.Name = "labelInfo1";
            this.labelInfo1.Size = new System.Drawing.Size(626, 30);
            this.labelInfo1.TabIndex = 2;
            this.labelInfo1.Text = "機器一覧に表示する項目を選択します。";
            this.labelInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage10
            // 
            this.tabPage10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage10.Controls.Add(this.btnCGIListResponseFolder);
            this.tabPage10.Controls.Add(this.labelCGIListResponsePath);
            this.tabPage10.Controls.Add(this.labelCGIListResponse);
            this.tabPage10.Controls.Add(this.cmbCGIListResponseSave);
            this.tabPage10.Controls.Add(this.labelCGIListResponseSave);
            this.tabPage10.Controls.Add(this.cmbHttpMethods);
            this.tabPage10.Controls.Add(this.labelHttpMethods);
            this.tabPage10.Controls.Add(this.btnSendCGIFolder);
            this.tabPage10.Controls.Add(this.labelSendCGIPath);
            this.tabPage10.Controls.Add(this.labelSendCGI);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage10.Size = new System.Drawing.Size(632, 499);
            this.tabPage10.TabIndex = 10;
            this.tabPage10.Text = "CGIリスト";
            // 
            // btnCGIListResponseFolder
            // 
            this.btnCGIListResponseFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCGIListResponseFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCGIListResponseFolder.Location = new System.Drawing.Point(543, 444);
            this.btnCGIListResponseFolder.Name = "btnCGIListResponseFolder";
            this.btnCGIListResponseFolder.Size = new System.Drawing.Size(80, 23);
            this.btnCGIListResponseFolder.TabIndex = 19;
            this.btnCGIListResponseFolder.Text = "Browse";
            this.btnCGIListResponseFolder.UseVisualStyleBackColor = true;
            this.btnCGIListResponseFolder.Click += new System.EventHandler(this.btnCGIListResponseFolder_Click);
            // 
            // labelCGIListResponsePath
            // 
            this.labelCGIListResponsePath.AutoEllipsis = true;
            this.labelCGIListResponsePath.BackColor = System.Drawing.SystemColors.Window;
            this.labelCGIListResponsePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelCGIListResponsePath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCGIListResponsePath.Location = new System.Drawing.Point(3, 348);
            this.labelCGIListResponsePath.Margin = new System.Windows.Forms.Padding(4);
            this.labelCGIListResponsePath.Name = "labelCGIListResponsePath";
            this.labelCGIListResponsePath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.labelCGIListResponsePath.Size = new System.Drawing.Size(620, 89);
            this.labelCGIListResponsePath.TabIndex = 16;
            this.labelCGIListResponsePath.Text = "c:\\temp";
            // 
            // labelCGIListResponse
            // 
            this.labelCGIListResponse.ForeColor = System.Drawing.Color.White;
            this.labelCGIListResponse.Location = new System.Drawing.Point(3, 317);
            this.labelCGIListResponse.Name = "labelCGIListResponse";
            this.labelCGIListResponse.Size = new System.Drawing.Size(600, 30);
            this.labelCGIListResponse.TabIndex = 17;
            this.labelCGIListResponse.Text = "CGIレスポンスデータを保存する場所を選択してください。";
            // 
            // cmbCGIListResponseSave
            // 
            this.cmbCGIListResponseSave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCGIListResponseSave.FormattingEnabled = true;
            this.cmbCGIListResponseSave.Location = new System.Drawing.Point(17, 269);
            this.cmbCGIListResponseSave.Name = "cmbCGIListResponseSave";
            this.cmbCGIListResponseSave.Size = new System.Drawing.Size(121, 20);
            this.cmbCGIListResponseSave.TabIndex = 12;
            // 
            // labelCGIListResponseSave
            // 
            this.labelCGIListResponseSave.ForeColor = System.Drawing.Color.White;
            this.labelCGIListResponseSave.Location = new System.Drawing.Point(3, 238);
            this.labelCGIListResponseSave.Name = "labelCGIListResponseSave";
            this.labelCGIListResponseSave.Size = new System.Drawing.Size(600, 30);
            this.labelCGIListResponseSave.TabIndex = 11;
            this.labelCGIListResponseSave.Text = "CGIレスポンスデータを保存するか選択してください。";
            // 
            // cmbHttpMethods
            // 
            this.cmbHttpMethods.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHttpMethods.FormattingEnabled = true;
            this.cmbHttpMethods.Location = new System.Drawing.Point(17, 187);
            this.cmbHttpMethods.Name = "cmbHttpMethods";
            this.cmbHttpMethods.Size = new System.Drawing.Size(121, 20);
            this.cmbHttpMethods.TabIndex = 5;
            // 
            // labelHttpMethods
            // 
            this.labelHttpMethods.ForeColor = System.Drawing.Color.White;
            this.labelHttpMethods.Location = new System.Drawing.Point(3, 156);
            this.labelHttpMethods.Name = "labelHttpMethods";
            this.labelHttpMethods.Size = new System.Drawing.Size(600, 30);
            this.labelHttpMethods.TabIndex = 10;
            this.labelHttpMethods.Text = "HTTPリクエストのメソッドを選択してください。";
            // 
            // btnSendCGIFolder
            // 
            this.btnSendCGIFolder.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSendCGIFolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendCGIFolder.Location = new System.Drawing.Point(543, 120);
            this.btnSendCGIFolder.Name = "btnSendCGIFolder";
            this.btnSendCGIFolder.Size = new System.Drawing.Size(80, 23);
            this.btnSendCGIFolder.TabIndex = 9;
            this.btnSendCGIFolder.Text = "Browse";
            this.btnSendCGIFolder.UseVisualStyleBackColor = true;
            this.btnSendCGIFolder.Click += new System.EventHandler(this.btnCGIListFolder_Click);
            // 
            // labelSendCGIPath
            // 
            this.labelSendCGIPath.AutoEllipsis = true;
            this.labelSendCGIPath.BackColor = System.Drawing.SystemColors.Window;
            this.labelSendCGIPath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelSendCGIPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSendCGIPath.Location = new System.Drawing.Point(3, 24);
            this.labelSendCGIPath.Margin = new System.Windows.Forms.Padding(4);
            this.labelSendCGIPath.Name = "labelSendCGIPath";
            this.labelSendCGIPath.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.labelSendCGIPath.Size = new System.Drawing.Size(620, 89);
            this.labelSendCGIPath.TabIndex = 8;
            this.labelSendCGIPath.Text = "c:\\temp";
            // 
            // labelSendCGI
            // 
            this.labelSendCGI.AutoEllipsis = true;
            this.labelSendCGI.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSendCGI.ForeColor = System.Drawing.Color.White;
            this.labelSendCGI.Location = new System.Drawing.Point(3, 3);
            this.labelSendCGI.Name = "labelSendCGI";
            this.labelSendCGI.Size = new System.Drawing.Size(626, 19);
            this.labelSendCGI.TabIndex = 7;
            this.labelSendCGI.Text = "CGI送信リストを選択してください。";
            this.labelSendCGI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage11
            // 
            this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage11.Controls.Add(this.grpJpegSize);
            this.tabPage11.Controls.Add(this.grpRepStrLimit);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(632, 499);
            this.tabPage11.TabIndex = 11;
            this.tabPage11.Text = "サイズ設定";
            // 
            // grpJpegSize
            // 
            this.grpJpegSize.Controls.Add(this.labelJpegSize);
            this.grpJpegSize.Controls.Add(this.cmbJpegSize);
            this.grpJpegSize.ForeColor = System.Drawing.Color.White;
            this.grpJpegSize.Location = new System.Drawing.Point(5, 5);
            this.grpJpegSize.Name = "grpJpegSize";
            this.grpJpegSize.Size = new System.Drawing.Size(620, 99);
            this.grpJpegSize.TabIndex = 12;
            this.grpJpegSize.TabStop = false;
            this.grpJpegSize.Text = "画像サイズ";
            // 
            // labelJpegSize
            // 
            this.labelJpegSize.AutoEllipsis = true;
            this.labelJpegSize.ForeColor = System.Drawing.Color.White;
            this.labelJpegSize.Location = new System.Drawing.Point(6, 17);
            this.labelJpegSize.Name = "labelJpegSize";
            this.labelJpegSize.Size = new System.Drawing.Size(598, 30);
            this.labelJpegSize.TabIndex = 8;
            this.labelJpegSize.Text = "JPEG静止画取得サイズを選択してください。";
            this.labelJpegSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbJpegSize
            // 
            this.cmbJpegSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJpegSize.FormattingEnabled = true;
            this.cmbJpegSize.Location = new System.Drawing.Point(9, 50);
            this.cmbJpegSize.Name = "cmbJpegSize";
            this.cmbJpegSize.Size = new System.Drawing.Size(172, 20);
            this.cmbJpegSize.TabIndex = 9;
            // 
            // grpRepStrLimit
            // 
            this.grpRepStrLimit.Controls.Add(this.nmRepStrLimit);
            this.grpRepStrLimit.Controls.Add(this.lblRepStrLimit);
            this.grpRepStrLimit.Controls.Add(this.lblString);
            this.grpRepStrLimit.ForeColor = System.Drawing.Color.White;
            this.grpRepStrLimit.Location = new System.Drawing.Point(4, 110);
            this.grpRepStrLimit.Name = "grpRepStrLimit";
            this.grpRepStrLimit.Size = new System.Drawing.Size(620, 99);
            this.grpRepStrLimit.TabIndex = 10;
            this.grpRepStrLimit.TabStop = false;
            this.grpRepStrLimit.Text = "画角レポート表紙文字数";
            // 
            // nmRepStrLimit
            // 
            this.nmRepStrLimit.Location = new System.Drawing.Point(10, 69);
            this.nmRepStrLimit.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.nmRepStrLimit.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nmRepStrLimit.Name = "nmRepStrLimit";
            this.nmRepStrLimit.Size = new System.Drawing.Size(57, 21);
            this.nmRepStrLimit.TabIndex = 11;
            this.nmRepStrLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nmRepStrLimit.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // lblRepStrLimit
            // 
            this.lblRepStrLimit.AutoEllipsis = true;
            this.lblRepStrLimit.ForeColor = System.Drawing.Color.White;
            this.lblRepStrLimit.Location = new System.Drawing.Point(5, 17);
            this.lblRepStrLimit.Name = "lblRepStrLimit";
            this.lblRepStrLimit.Padding = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.lblRepStrLimit.Size = new System.Drawing.Size(600, 52);
            this.lblRepStrLimit.TabIndex = 3;
            this.lblRepStrLimit.Text = "画角レポート表紙「自由入力」欄 1行あたりの最大文字数を設定してください\r\n(範囲:20-40)";
            // 
            // lblString
            // 
            this.lblString.AutoSize = true;
            this.lblString.ForeColor = System.Drawing.Color.White;
            this.lblString.Location = new System.Drawing.Point(73, 69);
            this.lblString.Name = "lblString";
            this.lblString.Size = new System.Drawing.Size(29, 12);
            this.lblString.TabIndex = 10;
            this.lblString.Text = "文字";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage6.Controls.Add(this.grpDirectLaunch);
            this.tabPage6.Controls.Add(this.grpBrowser);
            this.tabPage6.Controls.Add(this.grpLang);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(632, 499);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "全般";
            // 
            // grpDirectLaunch
            // 
            this.grpDirectLaunch.Controls.Add(this.chkDirectLaunch);
            this.grpDirectLaunch.ForeColor = System.Drawing.Color.White;
            this.grpDirectLaunch.Location = new System.Drawing.Point(6, 223);
            this.grpDirectLaunch.Name = "grpDirectLaunch";
            this.grpDirectLaunch.Size = new System.Drawing.Size(620, 88);
            this.grpDirectLaunch.TabIndex = 11;
            this.grpDirectLaunch.TabStop = false;
            this.grpDirectLaunch.Text = "機器一括設定の直接起動設定";
            // 
            // chkDirectLaunch
            // 
            this.chkDirectLaunch.Location = new System.Drawing.Point(6, 20);
            this.chkDirectLaunch.Name = "chkDirectLaunch";
            this.chkDirectLaunch.Size = new System.Drawing.Size(608, 56);
            this.chkDirectLaunch.TabIndex = 0;
            this.chkDirectLaunch.Text = "本ツールの起動時に、機能別ランチャー(選択画面)を表示せずに、「機器一括設定」を直接起動する\r\n(設定結果は、次回のツール起動以降に反映されます)";
            this.chkDirectLaunch.UseVisualStyleBackColor = true;
            // 
            // grpBrowser
            // 
            this.grpBrowser.Controls.Add(this.radioBrowseWin);
            this.grpBrowser.Controls.Add(this.radioBrowseIE);
            this.grpBrowser.ForeColor = System.Drawing.Color.White;
            this.grpBrowser.Location = new System.Drawing.Point(5, 113);
            this.grpBrowser.Name = "grpBrowser";
            this.grpBrowser.Size = new System.Drawing.Size(620, 96);
            this.grpBrowser.TabIndex = 10;
            this.grpBrowser.TabStop = false;
            this.grpBrowser.Text = "連携ブラウザの選択";
            // 
            // radioBrowseWin
            // 
            this.radioBrowseWin.AutoEllipsis = true;
            this.radioBrowseWin.Checked = true;
            this.radioBrowseWin.ForeColor = System.Drawing.Color.White;
            this.radioBrowseWin.Location = new System.Drawing.Point(8, 17);
            this.radioBrowseWin.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioBrowseWin.Name = "radioBrowseWin";
            this.radioBrowseWin.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioBrowseWin.Size = new System.Drawing.Size(598, 32);
            this.radioBrowseWin.TabIndex = 6;
            this.radioBrowseWin.TabStop = true;
            this.radioBrowseWin.Text = "Windowsで指定した規定のブラウザを使う";
            this.radioBrowseWin.UseVisualStyleBackColor = true;
            // 
            // radioBrowseIE
            // 
            this.radioBrowseIE.AutoEllipsis = true;
            this.radioBrowseIE.ForeColor = System.Drawing.Color.White;
            this.radioBrowseIE.Location = new System.Drawing.Point(8, 48);
            this.radioBrowseIE.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radioBrowseIE.Name = "radioBrowseIE";
            this.radioBrowseIE.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioBrowseIE.Size = new System.Drawing.Size(598, 32);
            this.radioBrowseIE.TabIndex = 5;
            this.radioBrowseIE.Text = "常に Internet Explorer を使う";
            this.radioBrowseIE.UseVisualStyleBackColor = true;
            // 
            // grpLang
            // 
            this.grpLang.Controls.Add(this.radioCHN);
            this.grpLang.Controls.Add(this.label1);
            this.grpLang.Controls.Add(this.radioJPN);
            this.grpLang.Controls.Add(this.radioENG);
            this.grpLang.ForeColor = System.Drawing.Color.White;
            this.grpLang.Location = new System.Drawing.Point(5, 6);
            this.grpLang.Name = "grpLang";
            this.grpLang.Size = new System.Drawing.Size(620, 95);
            this.grpLang.TabIndex = 8;
            this.grpLang.TabStop = false;
            this.grpLang.Text = "言語選択";
            // 
            // radioCHN
            // 
            this.radioCHN.AutoEllipsis = true;
            this.radioCHN.ForeColor = System.Drawing.Color.White;
            this.radioCHN.Location = new System.Drawing.Point(242, 22);
            this.radioCHN.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioCHN.Name = "radioCHN";
            this.radioCHN.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioCHN.Size = new System.Drawing.Size(100, 25);
            this.radioCHN.TabIndex = 6;
            this.radioCHN.Text = "中国語";
            this.radioCHN.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.label1.Size = new System.Drawing.Size(600, 35);
            this.label1.TabIndex = 7;
            this.label1.Text = "選択結果は次回起動以降に反映されます";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radioJPN
            // 
            this.radioJPN.AutoEllipsis = true;
            this.radioJPN.Checked = true;
            this.radioJPN.ForeColor = System.Drawing.Color.White;
            this.radioJPN.Location = new System.Drawing.Point(8, 22);
            this.radioJPN.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.radioJPN.Name = "radioJPN";
            this.radioJPN.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioJPN.Size = new System.Drawing.Size(100, 25);
            this.radioJPN.TabIndex = 5;
            this.radioJPN.TabStop = true;
            this.radioJPN.Text = "日本語";
            this.radioJPN.UseVisualStyleBackColor = true;
            // 
            // radioENG
            // 
            this.radioENG.AutoEllipsis = true;
            this.radioENG.ForeColor = System.Drawing.Color.White;
            this.radioENG.Location = new System.Drawing.Point(127, 22);
            this.radioENG.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.radioENG.Name = "radioENG";
            this.radioENG.Padding = new System.Windows.Forms.Padding(5, 2, 2, 2);
            this.radioENG.Size = new System.Drawing.Size(100, 25);
            this.radioENG.TabIndex = 4;
            this.radioENG.Text = "英語";
            this.radioENG.UseVisualStyleBackColor = true;
            // 
            // tabPage12
            // 
            this.tabPage12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.tabPage12.Controls.Add(this.labelKMSComments);
            this.tabPage12.Controls.Add(this.groupBoxKMSFolderPath);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(632, 499);
            this.tabPage12.TabIndex = 12;
            this.tabPage12.Text = "機能拡張ソフトウェア";
            // 
            // labelKMSComments
            // 
            this.labelKMSComments.AutoSize = true;
            this.labelKMSComments.ForeColor = System.Drawing.SystemColors.Control;
            this.labelKMSComments.Location = new System.Drawing.Point(5, 9);
            this.labelKMSComments.Name = "labelKMSComments";
            this.labelKMSComments.Size = new System.Drawing.Size(276, 12);
            this.labelKMSComments.TabIndex = 1;
            this.labelKMSComments.Text = "※機能拡張ソフトウェアの保存場所を設定してください";
            // 
            // groupBoxKMSFolderPath
            // 
            this.groupBoxKMSFolderPath.Controls.Add(this.buttonKMSFolderPath);
            this.groupBoxKMSFolderPath.Controls.Add(this.labelKMSFolderPath);
            this.groupBoxKMSFolderPath.ForeColor = System.Drawing.Color.White;
            this.groupBoxKMSFolderPath.Location = new System.Drawing.Point(7, 35);
            this.groupBoxKMSFolderPath.Name = "groupBoxKMSFolderPath";
            this.groupBoxKMSFolderPath.Size = new System.Drawing.Size(620, 98);
            this.groupBoxKMSFolderPath.TabIndex = 0;
            this.groupBoxKMSFolderPath.TabStop = false;
            this.groupBoxKMSFolderPath.Text = "機能拡張ソフトウェアの保存場所の指定";
            // 
            // buttonKMSFolderPath
            // 
            this.buttonKMSFolderPath.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonKMSFolderPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonKMSFolderPath.Location = new System.Drawing.Point(539, 40);
            this.buttonKMSFolderPath.Name = "buttonKMSFolderPath";
            this.buttonKMSFolderPath.Size = new System.Drawing.Size(75, 23);
            this.buttonKMSFolderPath.TabIndex = 1;
            this.buttonKMSFolderPath.Text = "参照...";
            this.buttonKMSFolderPath.UseVisualStyleBackColor = false;
            this.buttonKMSFolderPath.Click += new System.EventHandler(this.buttonKMSFolderPath_Click);
            // 
            // labelKMSFolderPath
            // 
            this.labelKMSFolderPath.AutoSize = true;
            this.labelKMSFolderPath.Location = new System.Drawing.Point(17, 40);
            this.labelKMSFolderPath.Name = "labelKMSFolderPath";
            this.labelKMSFolderPath.Size = new System.Drawing.Size(0, 12);
            this.labelKMSFolderPath.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(478, 536);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(559, 536);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Option
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(644, 562);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabDisplay);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Option";
            this.tabDisplay.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpND400Detect.ResumeLayout(false);
            this.grpND400Detect.PerformLayout();
            this.grpPingMonitoring.ResumeLayout(false);
            this.grpDeviceDetect.ResumeLayout(false);
            this.grpDeviceDetect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmSearchTime)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.grpRecDef_2.ResumeLayout(false);
            this.grpRecDef_2.PerformLayout();
            this.grpMiscDef.ResumeLayout(false);
            this.grpMiscDef.PerformLayout();
            this.grpRecDef.ResumeLayout(false);
            this.grpRecDef.PerformLayout();
            this.grpCamDef.ResumeLayout(false);
            this.grpCamDef.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.grpMiscDef2.ResumeLayout(false);
            this.grpMiscDef2.PerformLayout();
            this.grpHcmDef.ResumeLayout(false);
            this.grpHcmDef.PerformLayout();
            this.grpRecDef2.ResumeLayout(false);
            this.grpRecDef2.PerformLayout();
            this.grpRecDef2_2.ResumeLayout(false);
            this.grpRecDef2_2.PerformLayout();
            this.grpCamDef2.ResumeLayout(false);
            this.grpCamDef2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.grpNIC.ResumeLayout(false);
            this.grpOperationNum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmNum)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.grpVerUpCam.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.grpUploadRec.ResumeLayout(false);
            this.grpUploadCam.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.grpJpegSize.ResumeLayout(false);
            this.grpRepStrLimit.ResumeLayout(false);
            this.grpRepStrLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmRepStrLimit)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.grpDirectLaunch.ResumeLayout(false);
            this.grpBrowser.ResumeLayout(false);
            this.grpLang.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage12.PerformLayout();
            this.groupBoxKMSFolderPath.ResumeLayout(false);
            this.groupBoxKMSFolderPath.PerformLayout();
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.TabControl tabDisplay;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Label labelNum;
        protected System.Windows.Forms.TabPage tabPage2;
        protected System.Windows.Forms.Label labelSecond;
        protected System.Windows.Forms.Label labelSearchTime;
        protected System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.Label labelLink;
        protected System.Windows.Forms.LinkLabel linkLaSite;
        protected System.Windows.Forms.GroupBox grpOperationNum;
        protected System.Windows.Forms.GroupBox grpDeviceDetect;
        protected System.Windows.Forms.TabPage tabPage4;
        protected System.Windows.Forms.GroupBox grpUploadCam;
        protected System.Windows.Forms.CheckBox chkCamUpH264mladd;
        protected System.Windows.Forms.CheckBox chkCamUpCamtitle;
        protected System.Windows.Forms.GroupBox grpUploadRec;
        protected System.Windows.Forms.CheckBox chkRecUpNetwork;
        protected System.Windows.Forms.GroupBox grpNIC;
        private System.Windows.Forms.Button btnNIC;
        protected System.Windows.Forms.Label labelNIC;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label labelAuthDescription;
        protected System.Windows.Forms.Label labelUserPassDef;
        protected System.Windows.Forms.GroupBox grpMiscDef;
        protected TextBoxExt txtMiscPassDef;
        protected System.Windows.Forms.Label labelMiscPassDef;
        protected TextBoxExt txtMiscUserDef;
        protected System.Windows.Forms.Label labelMiscUserDef;
        protected System.Windows.Forms.GroupBox grpRecDef;
        protected TextBoxExt txtRecPassDef;
        protected System.Windows.Forms.Label labelRecPassDef;
        protected TextBoxExt txtRecUserDef;
        protected System.Windows.Forms.Label labelRecUserDef;
        protected System.Windows.Forms.GroupBox grpCamDef;
        protected TextBoxExt txtCamPassDef;
        protected System.Windows.Forms.Label labelCamPassDef;
        protected TextBoxExt txtCamUserDef;
        protected System.Windows.Forms.Label labelCamUserDef;
        protected System.Windows.Forms.GroupBox grpRecDef_2;
        protected TextBoxExt txtRecPassDef_2;
        protected System.Windows.Forms.Label labelRecPassDef_2;
        protected TextBoxExt txtRecUserDef_2;
        protected System.Windows.Forms.Label labelRecUserDef_2;
        protected System.Windows.Forms.GroupBox grpND400Detect;
        private System.Windows.Forms.Label labelRange;
        private TextBoxExt txtEndIP4;
        private TextBoxExt txtEndIP3;
        private TextBoxExt txtEndIP2;
        private TextBoxExt txtEndIP1;
        private TextBoxExt txtStartIP4;
        private TextBoxExt txtStartIP3;
        private TextBoxExt txtStartIP2;
        private TextBoxExt txtStartIP1;
        private System.Windows.Forms.Label labelND400Detect;
        protected System.Windows.Forms.CheckBox chkND400Detect;
        protected System.Windows.Forms.GroupBox grpPingMonitoring;
        protected System.Windows.Forms.CheckBox chkPingSelect;
        private System.Windows.Forms.TabPage tabPage6;
        protected System.Windows.Forms.GroupBox grpLang;
        protected System.Windows.Forms.RadioButton radioCHN;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.RadioButton radioJPN;
        protected System.Windows.Forms.RadioButton radioENG;
        private System.Windows.Forms.TabPage tabPage7;
        protected System.Windows.Forms.Label labelUserPassDef2;
        protected System.Windows.Forms.GroupBox grpCamDef2;
        protected TextBoxExt txtCamPassDef2;
        protected System.Windows.Forms.Label labelCamPassDef2;
        protected TextBoxExt txtCamUserDef2;
        protected System.Windows.Forms.Label labelCamUserDef2;
        protected System.Windows.Forms.GroupBox grpRecDef2;
        protected TextBoxExt txtRecPassDef2;
        protected System.Windows.Forms.Label labelRecPassDef2;
        protected TextBoxExt txtRecUserDef2;
        protected System.Windows.Forms.Label labelRecUserDef2;
        protected System.Windows.Forms.GroupBox grpRecDef2_2;
        protected TextBoxExt txtRecPassDef2_2;
        protected System.Windows.Forms.Label labelRecPassDef2_2;
        protected TextBoxExt txtRecUserDef2_2;
        protected System.Windows.Forms.Label labelRecUserDef2_2;
        protected System.Windows.Forms.GroupBox grpHcmDef;
        protected TextBoxExt txtHcmPassDef;
        protected System.Windows.Forms.Label labelHcmPassDef;
        protected TextBoxExt txtHcmUserDef;
        protected System.Windows.Forms.Label labelHcmUserDef;
        protected System.Windows.Forms.GroupBox grpMiscDef2;
        protected TextBoxExt txtMiscPassDef2;
        protected System.Windows.Forms.Label labelMiscPassDef2;
        protected TextBoxExt txtMiscUserDef2;
        protected System.Windows.Forms.Label labelMiscUserDef2;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Label labelAuthDescription2;
        private System.Windows.Forms.Label labelInfo3;
        private System.Windows.Forms.Label lblSavePath;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Label labelInfo4;
        private System.Windows.Forms.Label lblSavePath2;
        private System.Windows.Forms.Button btnBrowseFolder2;
        private System.Windows.Forms.Label labelInfo1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Label labelSendCGI;
        private System.Windows.Forms.Label labelSendCGIPath;
        private System.Windows.Forms.Button btnSendCGIFolder;
        private System.Windows.Forms.Label labelHttpMethods;
        protected ComboBoxExt cmbHttpMethods;
        private System.Windows.Forms.Label labelCGIListResponseSave;
        protected ComboBoxExt cmbCGIListResponseSave;
        private System.Windows.Forms.Label labelCGIListResponse;
        private System.Windows.Forms.Label labelCGIListResponsePath;
        private System.Windows.Forms.Button btnCGIListResponseFolder;
        private System.Windows.Forms.Label labelJpegSize;
        protected ComboBoxExt cmbJpegSize;
        protected System.Windows.Forms.GroupBox grpBrowser;
        protected System.Windows.Forms.RadioButton radioBrowseWin;
        protected System.Windows.Forms.RadioButton radioBrowseIE;
        protected System.Windows.Forms.GroupBox grpJpegSize;
        protected System.Windows.Forms.GroupBox grpRepStrLimit;
        private System.Windows.Forms.NumericUpDown nmRepStrLimit;
        protected System.Windows.Forms.Label lblRepStrLimit;
        protected System.Windows.Forms.Label lblString;
        protected System.Windows.Forms.GroupBox grpVerUpCam;
        protected System.Windows.Forms.Label labelInitial;
        protected System.Windows.Forms.CheckBox chkNICSelect;
        private System.Windows.Forms.NumericUpDown nmNum;
        private System.Windows.Forms.NumericUpDown nmSearchTime;
        protected System.Windows.Forms.GroupBox grpDirectLaunch;
        private System.Windows.Forms.CheckBox chkDirectLaunch;
        protected System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.GroupBox groupBoxKMSFolderPath;
        private System.Windows.Forms.Button buttonKMSFolderPath;
        private System.Windows.Forms.Label labelKMSFolderPath;
        private System.Windows.Forms.Label labelKMSComments;
    }
}
