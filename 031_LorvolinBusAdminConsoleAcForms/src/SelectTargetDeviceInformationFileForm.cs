/*
 * Dialog that asks which kind of device information to load and where it is: a file for the
 * network text type, or a folder for the system administrator CSV type. The combo box drives
 * everything else, choosing the label text, the browse dialog and whether the path box is reset.
 * The path can be typed or filled by Browse, and Load stays disabled while the box is empty. Load
 * copies the combo value and path into the two read-only properties and returns OK; Cancel returns
 * Cancel through the button's DialogResult and leaves the properties at their defaults
 * (NetworkText and null).
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	public class SelectTargetDeviceInformationFileForm : CmnForm
	{
		/// <summary>
		/// 取得するファイル種別
		/// </summary>
		public enum FileTypes
		{
			/// <summary>
			/// ネットワーク情報ファイル
			/// </summary>
			NetworkText = 0,
			/// <summary>
			/// システム管理者設定情報csvファイル
			/// </summary>
			SystemAdminSetupCsvFile
		}

		/// <summary>
		/// WordID定義
		/// </summary>
		protected enum eWordIDs
		{
			Dummy = 0,
			lblTiTleLoadDeviceInfo = 130001004,
			lblBtnBrowseToRefer = 130000113,
			lblBtnLoad = 130001003,
			lblBtnCancel = 110200041,
			FileTypeNetworkText = 130001000,
			FileTypeSystemAdminSetupCsvFile = 120001002,
			lblExtTypeText = 170100301,
			LblFileName = 110240008,
			lblFolderName = 112700001,
			LabelFileType = 130001002
		}

		private System.Windows.Forms.Label lblFolderOrFile;
		private Label lblFileType;
		private ComboBoxExt cmbFileType;
		private System.Windows.Forms.TextBox txtFolderOrFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Set only in btnLoad_Click; before that it holds the enum default, NetworkText.
		/// </summary>
		private FileTypes _selectedFileType;
		/// <summary>
		/// Set only in btnLoad_Click; null until the first Load.
		/// </summary>
		private string _selectedFolderOrFileName;
		private string _selectedFolderName;

		/// <summary>
		/// 選択した取得ファイル種別
		/// </summary>
		public FileTypes SelectedFileType
		{
			get
			{
				return _selectedFileType;
			}
		}

		/// <summary>
		/// 選択したフォルダ名またはファイル名
		/// </summary>
		public string SelectedFolderOrFileName
		{
			get
			{
				return _selectedFolderOrFileName;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelectTargetDeviceInformationFileForm() 
		{
			InitializeComponent();
			// Starts disabled because the path box is empty; txtFolderOrFile_TextChanged enables
			// it later.
			btnLoad.Enabled = false;

			this._selectedFolderName = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			this.Text = GetWord((int)eWordIDs.lblTiTleLoadDeviceInfo);
			this.lblFileType.Text = GetWord((int)eWordIDs.LabelFileType);
			// Items must be added before SetInternalVal below selects one by its internal value;
			// each item's value is the FileTypes number, which later handlers cast back to
			// FileTypes.
			cmbFileType.Clear();
			cmbFileType.Add((int)FileTypes.NetworkText, GetWord((int)eWordIDs.FileTypeNetworkText));
			cmbFileType.Add((int)FileTypes.SystemAdminSetupCsvFile, GetWord((int)eWordIDs.FileTypeSystemAdminSetupCsvFile));
			this.btnCancel.Text = GetWord((int)eWordIDs.lblBtnCancel);
			this.btnLoad.Text = GetWord((int)eWordIDs.lblBtnLoad);
			this.btnBrowse.Text = GetWord((int)eWordIDs.lblBtnBrowseToRefer);
			cmbFileType.SetInternalVal((int)FileTypes.NetworkText);
		}

		/// <summary>
		/// フォーム初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.cmbFileType = new ComboBoxExt();
			this.txtFolderOrFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblFolderOrFile = new System.Windows.Forms.Label();
			this.lblFileType = new System.Windows.Forms.Label();
			Panel palFolderOrFileName = new System.Windows.Forms.Panel();
			Panel pnlFileType = new System.Windows.Forms.Panel();
			palFolderOrFileName.SuspendLayout();
			pnlFileType.SuspendLayout();
			this.SuspendLayout();
#region Form : cmbFileType
			this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFileType.FormattingEnabled = true;
			this.cmbFileType.Location = new System.Drawing.Point(138, 5);
			this.cmbFileType.Name = "cmbFileType";
			this.cmbFileType.Size = new System.Drawing.Size(412, 22);
			this.cmbFileType.TabIndex = 1;
			this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
#endregion
#region Form : txtFolderOrFile
			this.txtFolderOrFile.Location = new System.Drawing.Point(140, 6);
			this.txtFolderOrFile.Name = "txtFolderOrFile";
			this.txtFolderOrFile.Size = new System.Drawing.Size(335, 20);
			this.txtFolderOrFile.TabIndex = 1;
			this.txtFolderOrFile.TextChanged += new System.EventHandler(this.txtFolderOrFile_TextChanged);
#endregion
#region Form : btnBrowse
			this.btnBrowse.Location = new System.Drawing.Point(481, 4);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(69, 24);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
#endregion
#region Form : btnLoad
			this.btnLoad.Location = new System.Drawing.Point(208, 85);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(76, 24);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
#endregion
#region Form : btnCancel
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(293, 85);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
#endregion
#region Form : palFolderOrFileName
			palFolderOrFileName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			palFolderOrFileName.Controls.Add(this.txtFolderOrFile);
			palFolderOrFileName.Controls.Add(this.lblFolderOrFile);
			palFolderOrFileName.Controls.Add(this.btnBrowse);
			palFolderOrFileName.Location = new System.Drawing.Point(8, 44);
			palFolderOrFileName.Name = "palFolderOrFileName";
			palFolderOrFileName.Size = new System.Drawing.Size(559, 32);
			palFolderOrFileName.TabIndex = 1;
#endregion
#region Form : lblFolderOrFile
			this.lblFolderOrFile.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
			this.lblFolderOrFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFolderOrFile.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFolderOrFile.ForeColor = System.Drawing.Color.White;
			this.lblFolderOrFile.Location = new System.Drawing.Point(0, 0);
			this.lblFolderOrFile.Name = "lblFolderOrFile";
			this.lblFolderOrFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblFolderOrFile.Size = new System.Drawing.Size(131, 32);
			this.lblFolderOrFile.TabIndex = 0;
			this.lblFolderOrFile.Text = "フォルダ";
			this.lblFolderOrFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
#endregion
#region Form : lblFileType
			this.lblFileType.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
			this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFileType.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblFileType.ForeColor = System.Drawing.Color.White;
			this.lblFileType.Location = new System.Drawing.Point(0, 0);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.lblFileType.Size = new System.Drawing.Size(131, 32);
			this.lblFileType.TabIndex = 0;
			this.lblFileType.Text = "ファイル種別";
			this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
#endregion
#region Form : pnlFileType
			pnlFileType.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			pnlFileType.Controls.Add(this.cmbFileType);
			pnlFileType.Controls.Add(this.lblFileType);
			pnlFileType.Location = new System.Drawing.Point(8, 9);
			pnlFileType.Name = "pnlFileType";
			pnlFileType.Size = new System.Drawing.Size(559, 32);
			pnlFileType.TabIndex = 0;
#endregion
#region Form : SelectTargetDeviceInformationFileForm
			this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
			ClientSize = new System.Drawing.Size(577, 116);
			this.Controls.Add(pnlFileType);
			this.Controls.Add(palFolderOrFileName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnLoad);
			this.Font = new System.Drawing.Font("Arial", 8F);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SelectTargetDeviceInformationFileForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			palFolderOrFileName.ResumeLayout(false);
			palFolderOrFileName.PerformLayout();
			pnlFileType.ResumeLayout(false);
			this.ResumeLayout(false);
#endregion
		}

		#region イベントハンドラ
		/// <summary>
		/// 参照ボタンクリック時イベント
		/// </summary>
		/// <param name="sender">呼出し元</param>
		/// <param name="e">イベントデータ</param>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Browsing for a network text file picks one file; any other type picks a folder.
			FileTypes fileType = (FileTypes)this.cmbFileType.GetInternalVal();
			if (fileType == FileTypes.NetworkText)
			{
				System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
				dlg.Filter = GetWord((int)eWordIDs.lblExtTypeText);
				dlg.FilterIndex = 1;
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				// On cancel the path box keeps its current text.
				if(System.Windows.Forms.DialogResult.Cancel == dlg.ShowDialog())
				{
				    dlg.Dispose();
					return;
				}
				// Writing the path raises TextChanged, which enables the Load button.
				txtFolderOrFile.Text = dlg.FileName;
				dlg.Dispose();
			}
			else
			{
				System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
				dlg.Description = lblFolderOrFile.Text;
				dlg.SelectedPath = lblFolderOrFile.Text;
				if(System.Windows.Forms.DialogResult.Cancel == dlg.ShowDialog())
					return;

				txtFolderOrFile.Text = dlg.SelectedPath;
			}
		}

		private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
		{
			FileTypes cmbFileTypeValue = (FileTypes)this.cmbFileType.GetInternalVal();
			// Switching to a type other than the last loaded one puts the last loaded path back
			// into the box. Before any Load that path is null, so, for example, moving to the CSV
			// type empties the box and disables Load, while moving back to NetworkText keeps what
			// was typed.
			if (cmbFileTypeValue != this.SelectedFileType) 
			{
				this.txtFolderOrFile.Text = this.SelectedFolderOrFileName;
			}
			// The label reads as a file name for NetworkText and as a folder name for every other
			// type.
			int wordId = ((int)cmbFileTypeValue == (int)FileTypes.NetworkText ? (int)eWordIDs.LblFileName : (int)eWordIDs.lblFolderName);
			this.lblFolderOrFile.Text = GetWord(wordId);
		}

		/// <summary>
		/// ロードボタンクリック時イベント
		/// </summary>
		/// <param name="sender">呼出し元</param>
		/// <param name="e">イベントデータ</param>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			_selectedFileType = (FileTypes)this.cmbFileType.GetInternalVal();
			_selectedFolderOrFileName = txtFolderOrFile.Text;
			// Setting DialogResult closes the form when it was shown with ShowDialog, and the
			// caller then reads the two properties.
			DialogResult= DialogResult.OK;
		}
		#endregion

		/// <summary>
		/// フォルダ名・ファイル名の変更時イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtFolderOrFile_TextChanged(object sender, EventArgs e)
		{
			this.btnLoad.Enabled = !string.IsNullOrEmpty(txtFolderOrFile.Text);
		}
	}
}
