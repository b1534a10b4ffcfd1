namespace Lorvolin.Bus.AdminConsole.PropEditorNV {
    partial class PageMonitorAdvancedView {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.pnl_AudioOutput = new System.Windows.Forms.Panel();
            this.cmb_AudioOutput = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_AudioOutput = new System.Windows.Forms.Label();
            this.lbl_OtherSetup_Title = new System.Windows.Forms.Label();
            this.pnl_DetectPowerOff = new System.Windows.Forms.Panel();
            this.chk_DetectPowerOff = new System.Windows.Forms.CheckBox();
            this.pnl_HighResol = new System.Windows.Forms.Panel();
            this.chk_HighResol = new System.Windows.Forms.CheckBox();
            this.pnl_AutoHide = new System.Windows.Forms.Panel();
            this.chk_AutoHide = new System.Windows.Forms.CheckBox();
            this.pnl_StretchImages = new System.Windows.Forms.Panel();
            this.chk_StretchImages = new System.Windows.Forms.CheckBox();
            this.pnl_WebDisp = new System.Windows.Forms.Panel();
            this.chk_WebDisp = new System.Windows.Forms.CheckBox();
            this.pnl_StopReceiving = new System.Windows.Forms.Panel();
            this.chk_StopReceiving = new System.Windows.Forms.CheckBox();
            this.pnl_HideSubMoni = new System.Windows.Forms.Panel();
            this.chk_HideSubMoni = new System.Windows.Forms.CheckBox();
            this.pnl_4KMonitor = new System.Windows.Forms.Panel();
            this.chk_4KMonitor = new System.Windows.Forms.CheckBox();
            this.pnl_ReEncoding = new System.Windows.Forms.Panel();
            this.chk_ReEncoding = new System.Windows.Forms.CheckBox();
            this.pnl_ActionMode = new System.Windows.Forms.Panel();
            this.chk_Screen_MixRate_4 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_MixRate_4 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_MixRate_3 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_MixRate_3 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_NonEqualDiv_16 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_NonEqualDiv_16 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_NonEqualDiv_9 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_NonEqualDiv_9 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_NonEqualDiv_3 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_NonEqualDiv_3 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_Side_16 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_Side_16 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_Side_12 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_Side_12 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_Side_9 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_Side_9 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_Side_4 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_Side_4 = new System.Windows.Forms.PictureBox();
            this.pic_Screen_Side_1 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_Side_1 = new System.Windows.Forms.CheckBox();
            this.chk_Screen_32 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_32 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_24 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_24 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_16 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_16 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_9 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_9 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_6 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_6 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_4 = new System.Windows.Forms.CheckBox();
            this.pic_Screen_4 = new System.Windows.Forms.PictureBox();
            this.pic_Screen_1 = new System.Windows.Forms.PictureBox();
            this.chk_Screen_1 = new System.Windows.Forms.CheckBox();
            this.lbl_SelectScreen_Title = new System.Windows.Forms.Label();
            this.pnl_AudioOutput.SuspendLayout();
            this.pnl_DetectPowerOff.SuspendLayout();
            this.pnl_HighResol.SuspendLayout();
            this.pnl_AutoHide.SuspendLayout();
            this.pnl_StretchImages.SuspendLayout();
            this.pnl_WebDisp.SuspendLayout();
            this.pnl_StopReceiving.SuspendLayout();
            this.pnl_HideSubMoni.SuspendLayout();
            this.pnl_4KMonitor.SuspendLayout();
            this.pnl_ReEncoding.SuspendLayout();
            this.pnl_ActionMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_MixRate_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_MixRate_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_AudioOutput
            // 
            this.pnl_AudioOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_AudioOutput.Controls.Add(this.cmb_AudioOutput);
            this.pnl_AudioOutput.Controls.Add(this.lbl_AudioOutput);
            this.pnl_AudioOutput.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_AudioOutput.Location = new System.Drawing.Point(10, 10);
            this.pnl_AudioOutput.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_AudioOutput.Name = "pnl_AudioOutput";
            this.pnl_AudioOutput.Size = new System.Drawing.Size(675, 31);
            this.pnl_AudioOutput.TabIndex = 61;
            this.pnl_AudioOutput.Tag = "PANEL";
            // 
            // cmb_AudioOutput
            // 
            this.cmb_AudioOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AudioOutput.FormattingEnabled = true;
            this.cmb_AudioOutput.Location = new System.Drawing.Point(254, 4);
            this.cmb_AudioOutput.Name = "cmb_AudioOutput";
            this.cmb_AudioOutput.Size = new System.Drawing.Size(245, 23);
            this.cmb_AudioOutput.TabIndex = 0;
            // 
            // lbl_AudioOutput
            // 
            this.lbl_AudioOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_AudioOutput.ForeColor = System.Drawing.Color.White;
            this.lbl_AudioOutput.Location = new System.Drawing.Point(0, 0);
            this.lbl_AudioOutput.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_AudioOutput.Name = "lbl_AudioOutput";
            this.lbl_AudioOutput.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_AudioOutput.Size = new System.Drawing.Size(250, 31);
            this.lbl_AudioOutput.TabIndex = 36;
            this.lbl_AudioOutput.Tag = "LABEL";
            this.lbl_AudioOutput.Text = "音声出力カメラ選択";
            this.lbl_AudioOutput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_OtherSetup_Title
            // 
            this.lbl_OtherSetup_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_OtherSetup_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_OtherSetup_Title.Location = new System.Drawing.Point(10, 202);
            this.lbl_OtherSetup_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_OtherSetup_Title.Name = "lbl_OtherSetup_Title";
            this.lbl_OtherSetup_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_OtherSetup_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_OtherSetup_Title.TabIndex = 76;
            this.lbl_OtherSetup_Title.Tag = "LABEL";
            this.lbl_OtherSetup_Title.Text = "その他の設定";
            this.lbl_OtherSetup_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_DetectPowerOff
            // 
            this.pnl_DetectPowerOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_DetectPowerOff.Controls.Add(this.chk_DetectPowerOff);
            this.pnl_DetectPowerOff.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_DetectPowerOff.Location = new System.Drawing.Point(10, 367);
            this.pnl_DetectPowerOff.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_DetectPowerOff.Name = "pnl_DetectPowerOff";
            this.pnl_DetectPowerOff.Size = new System.Drawing.Size(675, 31);
            this.pnl_DetectPowerOff.TabIndex = 63;
            this.pnl_DetectPowerOff.Tag = "PANEL";
            // 
            // chk_DetectPowerOff
            // 
            this.chk_DetectPowerOff.AutoSize = true;
            this.chk_DetectPowerOff.Location = new System.Drawing.Point(30, 6);
            this.chk_DetectPowerOff.Name = "chk_DetectPowerOff";
            this.chk_DetectPowerOff.Size = new System.Drawing.Size(222, 19);
            this.chk_DetectPowerOff.TabIndex = 0;
            this.chk_DetectPowerOff.Text = "サブモニター(HDMI)の電源オフを検出する";
            this.chk_DetectPowerOff.UseVisualStyleBackColor = true;
            // 
            // pnl_HighResol
            // 
            this.pnl_HighResol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_HighResol.Controls.Add(this.chk_HighResol);
            this.pnl_HighResol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_HighResol.Location = new System.Drawing.Point(10, 235);
            this.pnl_HighResol.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_HighResol.Name = "pnl_HighResol";
            this.pnl_HighResol.Size = new System.Drawing.Size(675, 31);
            this.pnl_HighResol.TabIndex = 64;
            this.pnl_HighResol.Tag = "PANEL";
            // 
            // chk_HighResol
            // 
            this.chk_HighResol.AutoSize = true;
            this.chk_HighResol.Location = new System.Drawing.Point(30, 6);
            this.chk_HighResol.Name = "chk_HighResol";
            this.chk_HighResol.Size = new System.Drawing.Size(333, 19);
            this.chk_HighResol.TabIndex = 0;
            this.chk_HighResol.Text = "1画面表示時のライブ画像を高解像度(SXVGA/HD)で表示する ";
            this.chk_HighResol.UseVisualStyleBackColor = true;
            // 
            // pnl_AutoHide
            // 
            this.pnl_AutoHide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_AutoHide.Controls.Add(this.chk_AutoHide);
            this.pnl_AutoHide.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_AutoHide.Location = new System.Drawing.Point(10, 268);
            this.pnl_AutoHide.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_AutoHide.Name = "pnl_AutoHide";
            this.pnl_AutoHide.Size = new System.Drawing.Size(675, 31);
            this.pnl_AutoHide.TabIndex = 64;
            this.pnl_AutoHide.Tag = "PANEL";
            // 
            // chk_AutoHide
            // 
            this.chk_AutoHide.AutoSize = true;
            this.chk_AutoHide.Location = new System.Drawing.Point(30, 6);
            this.chk_AutoHide.Name = "chk_AutoHide";
            this.chk_AutoHide.Size = new System.Drawing.Size(324, 19);
            this.chk_AutoHide.TabIndex = 0;
            this.chk_AutoHide.Text = "全画面表示時の状態表示パネルと操作パネルを自動的に隠す";
            this.chk_AutoHide.UseVisualStyleBackColor = true;
            // 
            // pnl_StretchImages
            // 
            this.pnl_StretchImages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_StretchImages.Controls.Add(this.chk_StretchImages);
            this.pnl_StretchImages.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_StretchImages.Location = new System.Drawing.Point(10, 301);
            this.pnl_StretchImages.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_StretchImages.Name = "pnl_StretchImages";
            this.pnl_StretchImages.Size = new System.Drawing.Size(675, 31);
            this.pnl_StretchImages.TabIndex = 64;
            this.pnl_StretchImages.Tag = "PANEL";
            // 
            // chk_StretchImages
            // 
            this.chk_StretchImages.AutoSize = true;
            this.chk_StretchImages.Location = new System.Drawing.Point(30, 6);
            this.chk_StretchImages.Name = "chk_StretchImages";
            this.chk_StretchImages.Size = new System.Drawing.Size(329, 19);
            this.chk_StretchImages.TabIndex = 0;
            this.chk_StretchImages.Text = "操作画面表示でアスペクト比が16:9の画像を拡大して表示する ";
            this.chk_StretchImages.UseVisualStyleBackColor = true;
            // 
            // pnl_WebDisp
            // 
            this.pnl_WebDisp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_WebDisp.Controls.Add(this.chk_WebDisp);
            this.pnl_WebDisp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_WebDisp.Location = new System.Drawing.Point(10, 334);
            this.pnl_WebDisp.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_WebDisp.Name = "pnl_WebDisp";
            this.pnl_WebDisp.Size = new System.Drawing.Size(675, 31);
            this.pnl_WebDisp.TabIndex = 64;
            this.pnl_WebDisp.Tag = "PANEL";
            // 
            // chk_WebDisp
            // 
            this.chk_WebDisp.AutoSize = true;
            this.chk_WebDisp.Location = new System.Drawing.Point(30, 6);
            this.chk_WebDisp.Name = "chk_WebDisp";
            this.chk_WebDisp.Size = new System.Drawing.Size(286, 19);
            this.chk_WebDisp.TabIndex = 0;
            this.chk_WebDisp.Text = "ウェブブラウザーの画像を16:9のアスペクト比で表示する ";
            this.chk_WebDisp.UseVisualStyleBackColor = true;
            // 
            // pnl_StopReceiving
            // 
            this.pnl_StopReceiving.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_StopReceiving.Controls.Add(this.chk_StopReceiving);
            this.pnl_StopReceiving.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_StopReceiving.Location = new System.Drawing.Point(10, 400);
            this.pnl_StopReceiving.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_StopReceiving.Name = "pnl_StopReceiving";
            this.pnl_StopReceiving.Size = new System.Drawing.Size(675, 31);
            this.pnl_StopReceiving.TabIndex = 64;
            this.pnl_StopReceiving.Tag = "PANEL";
            // 
            // chk_StopReceiving
            // 
            this.chk_StopReceiving.AutoSize = true;
            this.chk_StopReceiving.Location = new System.Drawing.Point(30, 6);
            this.chk_StopReceiving.Name = "chk_StopReceiving";
            this.chk_StopReceiving.Size = new System.Drawing.Size(297, 19);
            this.chk_StopReceiving.TabIndex = 0;
            this.chk_StopReceiving.Text = "モニター(HDMI)非接続時はライブ画像の受信を停止する ";
            this.chk_StopReceiving.UseVisualStyleBackColor = true;
            // 
            // pnl_HideSubMoni
            // 
            this.pnl_HideSubMoni.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_HideSubMoni.Controls.Add(this.chk_HideSubMoni);
            this.pnl_HideSubMoni.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_HideSubMoni.Location = new System.Drawing.Point(10, 433);
            this.pnl_HideSubMoni.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_HideSubMoni.Name = "pnl_HideSubMoni";
            this.pnl_HideSubMoni.Size = new System.Drawing.Size(675, 31);
            this.pnl_HideSubMoni.TabIndex = 65;
            this.pnl_HideSubMoni.Tag = "PANEL";
            // 
            // chk_HideSubMoni
            // 
            this.chk_HideSubMoni.AutoSize = true;
            this.chk_HideSubMoni.Location = new System.Drawing.Point(30, 6);
            this.chk_HideSubMoni.Name = "chk_HideSubMoni";
            this.chk_HideSubMoni.Size = new System.Drawing.Size(227, 19);
            this.chk_HideSubMoni.TabIndex = 0;
            this.chk_HideSubMoni.Text = "サブモニターのカメラタイトルを非表示にする ";
            this.chk_HideSubMoni.UseVisualStyleBackColor = true;
            // 
            // pnl_4KMonitor
            // 
            this.pnl_4KMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_4KMonitor.Controls.Add(this.chk_4KMonitor);
            this.pnl_4KMonitor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_4KMonitor.Location = new System.Drawing.Point(10, 466);
            this.pnl_4KMonitor.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_4KMonitor.Name = "pnl_4KMonitor";
            this.pnl_4KMonitor.Size = new System.Drawing.Size(675, 51);
            this.pnl_4KMonitor.TabIndex = 65;
            this.pnl_4KMonitor.Tag = "PANEL";
            // 
            // chk_4KMonitor
            // 
            this.chk_4KMonitor.Location = new System.Drawing.Point(30, 6);
            this.chk_4KMonitor.Name = "chk_4KMonitor";
            this.chk_4KMonitor.Size = new System.Drawing.Size(615, 39);
            this.chk_4KMonitor.TabIndex = 0;
            this.chk_4KMonitor.Text = "メインモニターに4Kモニターが接続されているときは4KのHDMI出力で全画面表示する";
            this.chk_4KMonitor.UseVisualStyleBackColor = true;
            // 
            // pnl_ReEncoding
            // 
            this.pnl_ReEncoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_ReEncoding.Controls.Add(this.chk_ReEncoding);
            this.pnl_ReEncoding.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_ReEncoding.Location = new System.Drawing.Point(10, 519);
            this.pnl_ReEncoding.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_ReEncoding.Name = "pnl_ReEncoding";
            this.pnl_ReEncoding.Size = new System.Drawing.Size(675, 31);
            this.pnl_ReEncoding.TabIndex = 65;
            this.pnl_ReEncoding.Tag = "PANEL";
            // 
            // chk_ReEncoding
            // 
            this.chk_ReEncoding.AutoSize = true;
            this.chk_ReEncoding.Location = new System.Drawing.Point(30, 6);
            this.chk_ReEncoding.Name = "chk_ReEncoding";
            this.chk_ReEncoding.Size = new System.Drawing.Size(349, 19);
            this.chk_ReEncoding.TabIndex = 0;
            this.chk_ReEncoding.Text = "QXGA(2048x1536)より高い解像度のデータを再エンコード配信する";
            this.chk_ReEncoding.UseVisualStyleBackColor = true;
            // 
            // pnl_ActionMode
            // 
            this.pnl_ActionMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_MixRate_4);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_MixRate_4);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_MixRate_3);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_MixRate_3);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_NonEqualDiv_16);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_NonEqualDiv_16);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_NonEqualDiv_9);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_NonEqualDiv_9);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_NonEqualDiv_3);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_NonEqualDiv_3);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_Side_16);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_Side_16);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_Side_12);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_Side_12);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_Side_9);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_Side_9);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_Side_4);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_Side_4);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_Side_1);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_Side_1);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_32);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_32);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_24);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_24);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_16);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_16);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_9);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_9);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_6);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_6);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_4);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_4);
            this.pnl_ActionMode.Controls.Add(this.pic_Screen_1);
            this.pnl_ActionMode.Controls.Add(this.chk_Screen_1);
            this.pnl_ActionMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_ActionMode.Location = new System.Drawing.Point(10, 84);
            this.pnl_ActionMode.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_ActionMode.Name = "pnl_ActionMode";
            this.pnl_ActionMode.Size = new System.Drawing.Size(675, 108);
            this.pnl_ActionMode.TabIndex = 77;
            this.pnl_ActionMode.Tag = "PANEL";
            // 
            // chk_Screen_MixRate_4
            // 
            this.chk_Screen_MixRate_4.AutoSize = true;
            this.chk_Screen_MixRate_4.Location = new System.Drawing.Point(306, 77);
            this.chk_Screen_MixRate_4.Name = "chk_Screen_MixRate_4";
            this.chk_Screen_MixRate_4.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_MixRate_4.TabIndex = 72;
            this.chk_Screen_MixRate_4.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_MixRate_4
            // 
            this.pic_Screen_MixRate_4.Location = new System.Drawing.Point(327, 72);
            this.pic_Screen_MixRate_4.Name = "pic_Screen_MixRate_4";
            this.pic_Screen_MixRate_4.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_MixRate_4.TabIndex = 71;
            this.pic_Screen_MixRate_4.TabStop = false;
            // 
            // chk_Screen_MixRate_3
            // 
            this.chk_Screen_MixRate_3.AutoSize = true;
            this.chk_Screen_MixRate_3.Location = new System.Drawing.Point(234, 77);
            this.chk_Screen_MixRate_3.Name = "chk_Screen_MixRate_3";
            this.chk_Screen_MixRate_3.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_MixRate_3.TabIndex = 70;
            this.chk_Screen_MixRate_3.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_MixRate_3
            // 
            this.pic_Screen_MixRate_3.Location = new System.Drawing.Point(255, 72);
            this.pic_Screen_MixRate_3.Name = "pic_Screen_MixRate_3";
            this.pic_Screen_MixRate_3.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_MixRate_3.TabIndex = 69;
            this.pic_Screen_MixRate_3.TabStop = false;
            // 
            // chk_Screen_NonEqualDiv_16
            // 
            this.chk_Screen_NonEqualDiv_16.AutoSize = true;
            this.chk_Screen_NonEqualDiv_16.Location = new System.Drawing.Point(162, 77);
            this.chk_Screen_NonEqualDiv_16.Name = "chk_Screen_NonEqualDiv_16";
            this.chk_Screen_NonEqualDiv_16.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_NonEqualDiv_16.TabIndex = 68;
            this.chk_Screen_NonEqualDiv_16.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_NonEqualDiv_16
            // 
            this.pic_Screen_NonEqualDiv_16.Location = new System.Drawing.Point(183, 72);
            this.pic_Screen_NonEqualDiv_16.Name = "pic_Screen_NonEqualDiv_16";
            this.pic_Screen_NonEqualDiv_16.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_NonEqualDiv_16.TabIndex = 67;
            this.pic_Screen_NonEqualDiv_16.TabStop = false;
            // 
            // chk_Screen_NonEqualDiv_9
            // 
            this.chk_Screen_NonEqualDiv_9.AutoSize = true;
            this.chk_Screen_NonEqualDiv_9.Location = new System.Drawing.Point(90, 77);
            this.chk_Screen_NonEqualDiv_9.Name = "chk_Screen_NonEqualDiv_9";
            this.chk_Screen_NonEqualDiv_9.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_NonEqualDiv_9.TabIndex = 66;
            this.chk_Screen_NonEqualDiv_9.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_NonEqualDiv_9
            // 
            this.pic_Screen_NonEqualDiv_9.Location = new System.Drawing.Point(111, 72);
            this.pic_Screen_NonEqualDiv_9.Name = "pic_Screen_NonEqualDiv_9";
            this.pic_Screen_NonEqualDiv_9.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_NonEqualDiv_9.TabIndex = 65;
            this.pic_Screen_NonEqualDiv_9.TabStop = false;
            // 
            // chk_Screen_NonEqualDiv_3
            // 
            this.chk_Screen_NonEqualDiv_3.AutoSize = true;
            this.chk_Screen_NonEqualDiv_3.Location = new System.Drawing.Point(18, 77);
            this.chk_Screen_NonEqualDiv_3.Name = "chk_Screen_NonEqualDiv_3";
            this.chk_Screen_NonEqualDiv_3.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_NonEqualDiv_3.TabIndex = 64;
            this.chk_Screen_NonEqualDiv_3.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_NonEqualDiv_3
            // 
            this.pic_Screen_NonEqualDiv_3.Location = new System.Drawing.Point(39, 72);
            this.pic_Screen_NonEqualDiv_3.Name = "pic_Screen_NonEqualDiv_3";
            this.pic_Screen_NonEqualDiv_3.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_NonEqualDiv_3.TabIndex = 63;
            this.pic_Screen_NonEqualDiv_3.TabStop = false;
            // 
            // chk_Screen_Side_16
            // 
            this.chk_Screen_Side_16.AutoSize = true;
            this.chk_Screen_Side_16.Location = new System.Drawing.Point(306, 46);
            this.chk_Screen_Side_16.Name = "chk_Screen_Side_16";
            this.chk_Screen_Side_16.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_Side_16.TabIndex = 62;
            this.chk_Screen_Side_16.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_Side_16
            // 
            this.pic_Screen_Side_16.Location = new System.Drawing.Point(327, 41);
            this.pic_Screen_Side_16.Name = "pic_Screen_Side_16";
            this.pic_Screen_Side_16.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_Side_16.TabIndex = 61;
            this.pic_Screen_Side_16.TabStop = false;
            // 
            // chk_Screen_Side_12
            // 
            this.chk_Screen_Side_12.AutoSize = true;
            this.chk_Screen_Side_12.Location = new System.Drawing.Point(234, 46);
            this.chk_Screen_Side_12.Name = "chk_Screen_Side_12";
            this.chk_Screen_Side_12.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_Side_12.TabIndex = 60;
            this.chk_Screen_Side_12.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_Side_12
            // 
            this.pic_Screen_Side_12.Location = new System.Drawing.Point(255, 41);
            this.pic_Screen_Side_12.Name = "pic_Screen_Side_12";
            this.pic_Screen_Side_12.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_Side_12.TabIndex = 59;
            this.pic_Screen_Side_12.TabStop = false;
            // 
            // chk_Screen_Side_9
            // 
            this.chk_Screen_Side_9.AutoSize = true;
            this.chk_Screen_Side_9.Location = new System.Drawing.Point(162, 46);
            this.chk_Screen_Side_9.Name = "chk_Screen_Side_9";
            this.chk_Screen_Side_9.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_Side_9.TabIndex = 58;
            this.chk_Screen_Side_9.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_Side_9
            // 
            this.pic_Screen_Side_9.Location = new System.Drawing.Point(183, 41);
            this.pic_Screen_Side_9.Name = "pic_Screen_Side_9";
            this.pic_Screen_Side_9.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_Side_9.TabIndex = 57;
            this.pic_Screen_Side_9.TabStop = false;
            // 
            // chk_Screen_Side_4
            // 
            this.chk_Screen_Side_4.AutoSize = true;
            this.chk_Screen_Side_4.Location = new System.Drawing.Point(90, 46);
            this.chk_Screen_Side_4.Name = "chk_Screen_Side_4";
            this.chk_Screen_Side_4.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_Side_4.TabIndex = 56;
            this.chk_Screen_Side_4.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_Side_4
            // 
            this.pic_Screen_Side_4.Location = new System.Drawing.Point(111, 41);
            this.pic_Screen_Side_4.Name = "pic_Screen_Side_4";
            this.pic_Screen_Side_4.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_Side_4.TabIndex = 55;
            this.pic_Screen_Side_4.TabStop = false;
            // 
            // pic_Screen_Side_1
            // 
            this.pic_Screen_Side_1.Location = new System.Drawing.Point(39, 41);
            this.pic_Screen_Side_1.Name = "pic_Screen_Side_1";
            this.pic_Screen_Side_1.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_Side_1.TabIndex = 54;
            this.pic_Screen_Side_1.TabStop = false;
            // 
            // chk_Screen_Side_1
            // 
            this.chk_Screen_Side_1.AutoSize = true;
            this.chk_Screen_Side_1.Location = new System.Drawing.Point(18, 46);
            this.chk_Screen_Side_1.Name = "chk_Screen_Side_1";
            this.chk_Screen_Side_1.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_Side_1.TabIndex = 53;
            this.chk_Screen_Side_1.UseVisualStyleBackColor = true;
            // 
            // chk_Screen_32
            // 
            this.chk_Screen_32.AutoSize = true;
            this.chk_Screen_32.Location = new System.Drawing.Point(450, 15);
            this.chk_Screen_32.Name = "chk_Screen_32";
            this.chk_Screen_32.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_32.TabIndex = 50;
            this.chk_Screen_32.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_32
            // 
            this.pic_Screen_32.Location = new System.Drawing.Point(471, 10);
            this.pic_Screen_32.Name = "pic_Screen_32";
            this.pic_Screen_32.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_32.TabIndex = 49;
            this.pic_Screen_32.TabStop = false;
            // 
            // chk_Screen_24
            // 
            this.chk_Screen_24.AutoSize = true;
            this.chk_Screen_24.Location = new System.Drawing.Point(378, 15);
            this.chk_Screen_24.Name = "chk_Screen_24";
            this.chk_Screen_24.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_24.TabIndex = 48;
            this.chk_Screen_24.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_24
            // 
            this.pic_Screen_24.Location = new System.Drawing.Point(399, 10);
            this.pic_Screen_24.Name = "pic_Screen_24";
            this.pic_Screen_24.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_24.TabIndex = 47;
            this.pic_Screen_24.TabStop = false;
            // 
            // chk_Screen_16
            // 
            this.chk_Screen_16.AutoSize = true;
            this.chk_Screen_16.Location = new System.Drawing.Point(306, 15);
            this.chk_Screen_16.Name = "chk_Screen_16";
            this.chk_Screen_16.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_16.TabIndex = 46;
            this.chk_Screen_16.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_16
            // 
            this.pic_Screen_16.Location = new System.Drawing.Point(327, 10);
            this.pic_Screen_16.Name = "pic_Screen_16";
            this.pic_Screen_16.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_16.TabIndex = 45;
            this.pic_Screen_16.TabStop = false;
            // 
            // chk_Screen_9
            // 
            this.chk_Screen_9.AutoSize = true;
            this.chk_Screen_9.Location = new System.Drawing.Point(234, 15);
            this.chk_Screen_9.Name = "chk_Screen_9";
            this.chk_Screen_9.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_9.TabIndex = 44;
            this.chk_Screen_9.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_9
            // 
            this.pic_Screen_9.Location = new System.Drawing.Point(255, 10);
            this.pic_Screen_9.Name = "pic_Screen_9";
            this.pic_Screen_9.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_9.TabIndex = 43;
            this.pic_Screen_9.TabStop = false;
            // 
            // chk_Screen_6
            // 
            this.chk_Screen_6.AutoSize = true;
            this.chk_Screen_6.Location = new System.Drawing.Point(162, 15);
            this.chk_Screen_6.Name = "chk_Screen_6";
            this.chk_Screen_6.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_6.TabIndex = 42;
            this.chk_Screen_6.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_6
            // 
            this.pic_Screen_6.Location = new System.Drawing.Point(183, 10);
            this.pic_Screen_6.Name = "pic_Screen_6";
            this.pic_Screen_6.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_6.TabIndex = 41;
            this.pic_Screen_6.TabStop = false;
            // 
            // chk_Screen_4
            // 
            this.chk_Screen_4.AutoSize = true;
            this.chk_Screen_4.Location = new System.Drawing.Point(90, 15);
            this.chk_Screen_4.Name = "chk_Screen_4";
            this.chk_Screen_4.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_4.TabIndex = 40;
            this.chk_Screen_4.UseVisualStyleBackColor = true;
            // 
            // pic_Screen_4
            // 
            this.pic_Screen_4.Location = new System.Drawing.Point(111, 10);
            this.pic_Screen_4.Name = "pic_Screen_4";
            this.pic_Screen_4.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_4.TabIndex = 39;
            this.pic_Screen_4.TabStop = false;
            // 
            // pic_Screen_1
            // 
            this.pic_Screen_1.Location = new System.Drawing.Point(39, 10);
            this.pic_Screen_1.Name = "pic_Screen_1";
            this.pic_Screen_1.Size = new System.Drawing.Size(45, 25);
            this.pic_Screen_1.TabIndex = 38;
            this.pic_Screen_1.TabStop = false;
            // 
            // chk_Screen_1
            // 
            this.chk_Screen_1.AutoSize = true;
            this.chk_Screen_1.Location = new System.Drawing.Point(18, 15);
            this.chk_Screen_1.Name = "chk_Screen_1";
            this.chk_Screen_1.Size = new System.Drawing.Size(15, 14);
            this.chk_Screen_1.TabIndex = 37;
            this.chk_Screen_1.UseVisualStyleBackColor = true;
            // 
            // lbl_SelectScreen_Title
            // 
            this.lbl_SelectScreen_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SelectScreen_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SelectScreen_Title.Location = new System.Drawing.Point(10, 51);
            this.lbl_SelectScreen_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SelectScreen_Title.Name = "lbl_SelectScreen_Title";
            this.lbl_SelectScreen_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_SelectScreen_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_SelectScreen_Title.TabIndex = 78;
            this.lbl_SelectScreen_Title.Tag = "LABEL";
            this.lbl_SelectScreen_Title.Text = "全画面表示の操作パネルに表示する画面分割ボタンの選択";
            this.lbl_SelectScreen_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageMonitorAdvancedView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lbl_SelectScreen_Title);
            this.Controls.Add(this.pnl_ActionMode);
            this.Controls.Add(this.pnl_ReEncoding);
            this.Controls.Add(this.pnl_4KMonitor);
            this.Controls.Add(this.pnl_HideSubMoni);
            this.Controls.Add(this.pnl_StopReceiving);
            this.Controls.Add(this.pnl_WebDisp);
            this.Controls.Add(this.pnl_StretchImages);
            this.Controls.Add(this.pnl_AutoHide);
            this.Controls.Add(this.pnl_HighResol);
            this.Controls.Add(this.pnl_DetectPowerOff);
            this.Controls.Add(this.lbl_OtherSetup_Title);
            this.Controls.Add(this.pnl_AudioOutput);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageMonitorAdvancedView";
            this.Size = new System.Drawing.Size(700, 600);
            this.pnl_AudioOutput.ResumeLayout(false);
            this.pnl_DetectPowerOff.ResumeLayout(false);
            this.pnl_DetectPowerOff.PerformLayout();
            this.pnl_HighResol.ResumeLayout(false);
            this.pnl_HighResol.PerformLayout();
            this.pnl_AutoHide.ResumeLayout(false);
            this.pnl_AutoHide.PerformLayout();
            this.pnl_StretchImages.ResumeLayout(false);
            this.pnl_StretchImages.PerformLayout();
            this.pnl_WebDisp.ResumeLayout(false);
            this.pnl_WebDisp.PerformLayout();
            this.pnl_StopReceiving.ResumeLayout(false);
            this.pnl_StopReceiving.PerformLayout();
            this.pnl_HideSubMoni.ResumeLayout(false);
            this.pnl_HideSubMoni.PerformLayout();
            this.pnl_4KMonitor.ResumeLayout(false);
            this.pnl_ReEncoding.ResumeLayout(false);
            this.pnl_ReEncoding.PerformLayout();
            this.pnl_ActionMode.ResumeLayout(false);
            this.pnl_ActionMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_MixRate_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_MixRate_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_NonEqualDiv_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_Side_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Screen_1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnl_AudioOutput;
        private AcForms.ComboBoxExt cmb_AudioOutput;
        private System.Windows.Forms.Label lbl_AudioOutput;
        private System.Windows.Forms.Label lbl_OtherSetup_Title;
        private System.Windows.Forms.Panel pnl_DetectPowerOff;
        private System.Windows.Forms.CheckBox chk_DetectPowerOff;
        private System.Windows.Forms.Panel pnl_HighResol;
        private System.Windows.Forms.CheckBox chk_HighResol;
        private System.Windows.Forms.Panel pnl_AutoHide;
        private System.Windows.Forms.CheckBox chk_AutoHide;
        private System.Windows.Forms.Panel pnl_StretchImages;
        private System.Windows.Forms.CheckBox chk_StretchImages;
        private System.Windows.Forms.Panel pnl_WebDisp;
        private System.Windows.Forms.CheckBox chk_WebDisp;
        private System.Windows.Forms.Panel pnl_StopReceiving;
        private System.Windows.Forms.CheckBox chk_StopReceiving;
        private System.Windows.Forms.Panel pnl_HideSubMoni;
        private System.Windows.Forms.CheckBox chk_HideSubMoni;
        private System.Windows.Forms.Panel pnl_4KMonitor;
        private System.Windows.Forms.CheckBox chk_4KMonitor;
        private System.Windows.Forms.Panel pnl_ReEncoding;
        private System.Windows.Forms.CheckBox chk_ReEncoding;
        private System.Windows.Forms.Panel pnl_ActionMode;
        private System.Windows.Forms.CheckBox chk_Screen_MixRate_4;
        private System.Windows.Forms.PictureBox pic_Screen_MixRate_4;
        private System.Windows.Forms.CheckBox chk_Screen_MixRate_3;
        private System.Windows.Forms.PictureBox pic_Screen_MixRate_3;
        private System.Windows.Forms.CheckBox chk_Screen_NonEqualDiv_16;
        private System.Windows.Forms.PictureBox pic_Screen_NonEqualDiv_16;
        private System.Windows.Forms.CheckBox chk_Screen_NonEqualDiv_9;
        private System.Windows.Forms.PictureBox pic_Screen_NonEqualDiv_9;
        private System.Windows.Forms.CheckBox chk_Screen_NonEqualDiv_3;
        private System.Windows.Forms.PictureBox pic_Screen_NonEqualDiv_3;
        private System.Windows.Forms.CheckBox chk_Screen_Side_16;
        private System.Windows.Forms.PictureBox pic_Screen_Side_16;
        private System.Windows.Forms.CheckBox chk_Screen_Side_12;
        private System.Windows.Forms.PictureBox pic_Screen_Side_12;
        private System.Windows.Forms.CheckBox chk_Screen_Side_9;
        private System.Windows.Forms.PictureBox pic_Screen_Side_9;
        private System.Windows.Forms.CheckBox chk_Screen_Side_4;
        private System.Windows.Forms.PictureBox pic_Screen_Side_4;
        private System.Windows.Forms.PictureBox pic_Screen_Side_1;
        private System.Windows.Forms.CheckBox chk_Screen_Side_1;
        private System.Windows.Forms.CheckBox chk_Screen_32;
        private System.Windows.Forms.PictureBox pic_Screen_32;
        private System.Windows.Forms.CheckBox chk_Screen_24;
        private System.Windows.Forms.PictureBox pic_Screen_24;
        private System.Windows.Forms.CheckBox chk_Screen_16;
        private System.Windows.Forms.PictureBox pic_Screen_16;
        private System.Windows.Forms.CheckBox chk_Screen_9;
        private System.Windows.Forms.PictureBox pic_Screen_9;
        private System.Windows.Forms.CheckBox chk_Screen_6;
        private System.Windows.Forms.PictureBox pic_Screen_6;
        private System.Windows.Forms.CheckBox chk_Screen_4;
        private System.Windows.Forms.PictureBox pic_Screen_4;
        private System.Windows.Forms.PictureBox pic_Screen_1;
        private System.Windows.Forms.CheckBox chk_Screen_1;
        private System.Windows.Forms.Label lbl_SelectScreen_Title;
    }
}
