/*
 * Shows the error entries held by an ErrorInfoCtrl in a three-column list view and can save them
 * to a text file as tab-separated lines. The constructors set the button and title text and mark
 * every column visible. Form_Load then hides the second column for the Standard style, adds the
 * columns only when SharedInstance.Wording is set, and calls ApplyErrorList to fill the rows. Row
 * text comes from the virtual GetErrorText overloads, which return empty here, so derived forms
 * supply it. The column-width handlers read the shared VisibleDevListColumns flags to keep hidden
 * columns at width zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl.lib;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	public class CmnErrInfoForm : CmnForm
	{
		public enum ColumnType
		{
			No = 0,			//!< 番号
			Item = 1,		//!< 項目
			ErrorContents = 2,		//!< エラー内容
			/// <summary>
			/// NoOfColumns is not a real column: it sizes VisibleDevListColumns and is the
			/// exclusive upper bound checked in ShowColumn.
			/// </summary>
			NoOfColumns = 3,		//!< 列数
		};

		public ErrorInfoCtrl ErrorInfoCtrl
		{
			get { return m_errInfoCtrl; }
			set { m_errInfoCtrl = value; }
		}

		protected enum WordId
		{
			Dummy = 0,
			lblDevNo = 130000121,	// "番号"
			ColumnTextItem = 130000119,	// "項目"
			lblDevErrDescription = 110215002,	// "エラー内容"
			FormTitle = 170100141,
			lblBtnOK = 110200040,
			lblBtnSave = 110215001,	// "保存(&S)"
			lblExtTypeText = 170100301,
		}

		protected System.Windows.Forms.ListView lstVwError;
		protected System.Windows.Forms.Button btnOK;
		protected System.Windows.Forms.Button btnSave;
		#region コンストラクタ

		public CmnErrInfoForm()
		{
			InitializeComponent();

			// フォームテキストの設定
			this.btnOK.Text = GetWord((int)CmnErrInfoForm.WordId.lblBtnOK);
			this.btnSave.Text = GetWord((int)CmnErrInfoForm.WordId.lblBtnSave);
			this.Text = GetWord((int)CmnErrInfoForm.WordId.FormTitle);

			// 設定タグデータ反映
			for (int i = 0; i < VisibleDevListColumns.Length; i++)
			{
				VisibleDevListColumns[i] = true;
			}
		}

		public CmnErrInfoForm(ErrorInfoCtrl errInfo, CmnDefine.ErrorInformationFormStyle style)
			: this()
		{
			m_errInfoCtrl = errInfo;
			// Form_Load and btnSave_Click read the style, so it must be set before the form loads;
			// without it the field keeps its Extra1 default.
			this.m_formStyle = style;
		}

		public CmnErrInfoForm(ErrorInfoCtrl errInfo, CmnDefine.ErrorInformationFormStyle style, Form ownerForm)
			: this(errInfo, style)
		{
			Owner = ownerForm;		// 所有者フォーム設定
		}
		#endregion

		protected ErrorInfoCtrl m_errInfoCtrl = new ErrorInfoCtrl();
		private bool[] VisibleDevListColumns = new bool[(int)ColumnType.NoOfColumns];
		protected CmnDefine.ErrorInformationFormStyle m_formStyle = CmnDefine.ErrorInformationFormStyle.Extra1;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region フォーム操作
		protected virtual void Form_Load(object sender, System.EventArgs e)
		{
			// Only the Standard style hides the second column; any other style keeps all three
			// visible.
			if (CmnDefine.ErrorInformationFormStyle.Standard == m_formStyle)
			{
				VisibleDevListColumns[(int)ColumnType.Item] = false;
			}

			// Without Wording no columns are created, but ApplyErrorList still adds the rows.
			if (null != SharedInstance.Wording)
			{
				// カラム設定
				lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.lblDevNo), 50);
				lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.ColumnTextItem), 150);
				lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.lblDevErrDescription), 300);
				// A column flagged hidden above is set to width 0 once it exists.
				if (!VisibleDevListColumns[(int)ColumnType.Item])
				{
					ShowColumn(ColumnType.Item, false);
				}
			}

			ApplyErrorList();
		}

		public virtual string GetErrorText(int taskCode, int errorCode)
		{
			return string.Empty;
		}

		public virtual string GetErrorText(int taskCode, object errorInformation)
		{
			return string.Empty;
		}

		protected virtual void btnSave_Click(object sender, System.EventArgs e)
		{
			string strNamePath = null;
			// 操作保存の確認ダイアログ生成処理
			if (DialogResult.Cancel == ShowSelectSaveFileName(ref strNamePath))
			{
				return;
			}
			// File.CreateText replaces any existing file at the chosen path.
			StreamWriter smWriter = File.CreateText(strNamePath);
			int count = lstVwError.Items.Count;
			string strOutputTexts;
			for (int i = 0; i < count; i++)
			{
				// Standard output skips the second column, giving "1\t<error text>"; other styles
				// give "1\t<second>\t<error text>". The leading number is the row's position plus
				// one, not the text shown in column zero.
				if (CmnDefine.ErrorInformationFormStyle.Standard == m_formStyle)
				{
					strOutputTexts = string.Format("{0}\t{1}",
						Convert.ToString(i + 1, null),
						lstVwError.Items[i].SubItems[2].Text.ToString());
				}
				else
				{
					strOutputTexts = string.Format("{0}\t{1}\t{2}",
						Convert.ToString(i + 1, null),
						lstVwError.Items[i].SubItems[1].Text.ToString(),
						lstVwError.Items[i].SubItems[2].Text.ToString());
				}
				smWriter.WriteLine(strOutputTexts);
			}
			smWriter.Close();
		}

		protected virtual DialogResult ShowSelectSaveFileName(ref string saveFileName)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			if (null != SharedInstance.Wording)
			{
				dlg.Filter = SharedInstance.Wording.GetWord((int)CmnErrInfoForm.WordId.lblExtTypeText);
			}
			// FilterIndex is one-based, so the first description/pattern pair of the filter string
			// is selected.
			dlg.FilterIndex = 1;

			// 操作保存の確認ダイアログ生成
			if (DialogResult.Cancel == dlg.ShowDialog())
			{
				dlg.Dispose();
				return DialogResult.Cancel;
			}
			// saveFileName is assigned only on this path; on Cancel the caller's value is left
			// unchanged.
			saveFileName = dlg.FileName;
			dlg.Dispose();
			return DialogResult.OK;
		}

		public void ShowColumn(ColumnType col, bool bShow)
		{
			// Rejects any value outside 0..2, so the indexer below always stays within both the
			// flag array and the three columns.
			if (ColumnType.No > col || ColumnType.NoOfColumns <= col)
			{
				// 引数が範囲外のためエラー
				return;
			}
			VisibleDevListColumns[(int)col] = bShow;
			// A hidden column is set to width zero. A shown column at width zero is resized to
			// fit its header.
			if (!bShow)
			{
				lstVwError.Columns[(int)col].Width = 0;
			}
			else if (0 == lstVwError.Columns[(int)col].Width)
			{
				// A column shown again after being hidden has width zero, so it is sized to fit
				// its header text.
				lstVwError.Columns[(int)col].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
			}
		}

		private void lstVwError_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Resets the width of a hidden column that changed by any route the Changing handler
			// below did not cancel.
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
				if (0 != lstVwError.Columns[e.ColumnIndex].Width)
				{
					// 非表示にしたい列が表示されている
					lstVwError.Columns[e.ColumnIndex].Width = 0;
				}
			}
		}

		private void lstVwError_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
				// Any user drag of a hidden column is cancelled and its target width is forced to
				// zero.
				e.Cancel = true;
				if (0 != e.NewWidth)
				{
					// 0以外にはできない
					e.NewWidth = 0;
				}
			}
		}
		#endregion
		#region 個別仕様フォームで使用する処理

		protected virtual void ApplyErrorList()
		{
			int nCount = m_errInfoCtrl.GetCount();		// エラー情報数を取得
			StringBuilder sbError;
			string strErrHead;
			ErrorInformation errInfo = null;		// エラー情報構造体

			for (int nIdx = 0; nIdx < nCount; nIdx++)
			{
				// Entries that cannot be read are skipped, but the row number still uses nIdx + 1.
				// If entry 1 fails, the rows show 1 and 3.
				if (!m_errInfoCtrl.GetErrInfo(nIdx, ref errInfo))
				{
					// エラー情報構造体の取得失敗
					continue;
				}
				ListViewItem item;

				item = new System.Windows.Forms.ListViewItem(Convert.ToString(nIdx + 1, null));		// NO
				item.SubItems.Add(ConvertIp.ToString(errInfo.IPv4Address));		// IPアドレス
				if (null != errInfo.ErrorObject)
				{
					strErrHead = GetErrorText(errInfo.TaskCode, errInfo.ErrorObject);
				}
				else
				{
					strErrHead = GetErrorText(errInfo.TaskCode, errInfo.ErrorCode);
				}
				// The head text from GetErrorText is followed directly by ErrorText, with no
				// separator between them.
				sbError = new StringBuilder(strErrHead);
				if (!string.IsNullOrEmpty(errInfo.ErrorText))
				{
					sbError.Append(errInfo.ErrorText);
				}
				item.SubItems.Add(sbError.ToString());		// 設定エラー内容
				lstVwError.Items.Add(item);
			}
		}

		#endregion

		#region フォーム操作

		/// <summary> 
		/// 使用しているリソースをすべてクリーンアップします。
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lstVwError = new System.Windows.Forms.ListView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstVwError
			// 
			this.lstVwError.FullRowSelect = true;
			this.lstVwError.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstVwError.Location = new System.Drawing.Point(13, 13);
			this.lstVwError.Name = "lstVwError";
			this.lstVwError.Size = new System.Drawing.Size(560, 265);
			this.lstVwError.TabIndex = 0;
			this.lstVwError.UseCompatibleStateImageBehavior = false;
			this.lstVwError.View = System.Windows.Forms.View.Details;
			this.lstVwError.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lstVwError_ColumnWidthChanged);
			this.lstVwError.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.lstVwError_ColumnWidthChanging);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(255, 293);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSave.Location = new System.Drawing.Point(498, 293);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// CmnErrInfoForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
			this.ClientSize = new System.Drawing.Size(585, 331);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lstVwError);
			this.Font = new System.Drawing.Font("Arial", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CmnErrInfoForm";
			this.ShowInTaskbar = false;
			this.Text = "WizardConfirmErrorForm";
			this.Load += new System.EventHandler(this.Form_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
