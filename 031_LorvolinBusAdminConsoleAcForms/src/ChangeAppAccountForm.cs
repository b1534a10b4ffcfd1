/*
 * Shows a dialog that sets a new user name and password for this tool after checking the current
 * password. The constructor loads every caption from word IDs through CmnForm.GetWord, keeps the
 * expected current password, and sets the input limits of each box and links them in pairs. Text
 * changes (wired in the designer) and back-color changes (wired in the constructor) both recompute
 * the OK button state through ChangeEnableOKButton. On OK, the typed current password is compared
 * with the stored one. A match sets DialogResult.OK and closes the dialog; a mismatch shows a
 * warning and leaves it open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public partial class ChangeAppAccountForm : CmnForm
    {
        #region Fields
        /// <summary>
        /// Word IDs passed to CmnForm.GetWord; the trailing comments give the text each ID is
        /// expected to return.
        /// </summary>
        protected enum eWordIDs
        {
            Dummy = 0,
            
            lblMainTitle = 301000036,                     // 本ツールの起動ユーザー情報設定を行ってください。
            lblMenuChangeLoginUser = 301000037,           // 本ツールのログインユーザー情報変更
            lblNewUserName5to14Chars = 301000022,         // 新しいユーザー名(5～14文字)
            lblCurrentPassword = 301000023,               // 現在のパスワード
            lblNewPassword5to8Chars = 301000024,          // 新しいパスワード(5～8文字)
            lblRetypeNewPassword = 301000025,             // 新しいパスワード(再入力)
            lblDescPwdRule = 900118163,                  // *3種混合で入力してください。
            lblStorage = 301000031,                       // ユーザー名・パスワードは忘れない様に保管してください。
            lblBtnOK = 110200040,                         // &O
            lblBtnCancel = 110200041,                     // キャンセル
            lblInputError = 140000002,                    // 入力エラー
            msgErrInputInvalidValue = 301000057,          // 入力内容に誤りがあります。
            chkPasswordDisplayChange = 900118162,        // パスワードの表示切替
        }

        /// <summary>
        /// Set by the four-argument constructor; the three-argument constructor passes an empty
        /// string here.
        /// </summary>
        private string m_strCurUser = null;
        /// <summary>
        /// btnOK_Click compares this with the current-password box using string !=, which is exact
        /// and case-sensitive.
        /// </summary>
        private string m_strCurPass = null;
        #endregion

        #region Properties
        /// <summary>
        /// Setting this writes the box, which raises TextChanged when the text differs and so
        /// re-evaluates the OK button.
        /// </summary>
        public string NewUserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }
        /// <summary>
        /// Returns the box text as it is; the only checks it has passed are the back-color and
        /// current-password checks made before OK.
        /// </summary>
        public string NewPassword
        {
            get { return txtNewPasswd.Text; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 変更フォーム
        /// </summary>
        /// <param name="strCurPass"></param>
        /// <param name="nDialogTitle"></param>
        public ChangeAppAccountForm(string strCurPass, int nDialogTitle, System.Drawing.Icon icon)
            : this("", strCurPass, nDialogTitle, icon)
        {
        }

        /// <summary>
        /// 新規作成フォーム
        /// </summary>
        /// <param name="strCurPass"></param>
        /// <param name="nDialogTitle"></param>
        public ChangeAppAccountForm(string strCurUser, string strCurPass, int nDialogTitle, System.Drawing.Icon icon)
        {
            // Must run first, because the control fields stay null until InitializeComponent
            // creates them.
            InitializeComponent();

            this.lblMainTitle.Text = CmnForm.GetWord((Int32)eWordIDs.lblMainTitle); // 本ツールの起動ユーザー情報設定を行ってください。
            this.labelUserName.Text = CmnForm.GetWord((Int32)eWordIDs.lblNewUserName5to14Chars); // 新しいユーザー名(5～14文字)
            this.labelCurPassword.Text = CmnForm.GetWord((Int32)eWordIDs.lblCurrentPassword); // 現在のパスワード
            this.labelNewPassword.Text = CmnForm.GetWord((Int32)eWordIDs.lblNewPassword5to8Chars); // 新しいパスワード(5～8文字)
            this.labelConfirmPassword.Text = CmnForm.GetWord((Int32)eWordIDs.lblRetypeNewPassword); // 新しいパスワード(再入力)
            this.lblDescPwdRule.Text = CmnForm.GetWord((Int32)eWordIDs.lblDescPwdRule); // *3種混合で入力してください。
            this.lblStorage.Text = CmnForm.GetWord((Int32)eWordIDs.lblStorage); // ユーザー名・パスワードは忘れない様に保管してください。
            this.btnOK.Text = CmnForm.GetWord((Int32)eWordIDs.lblBtnOK); //"&O";
            this.btnCancel.Text = CmnForm.GetWord((Int32)eWordIDs.lblBtnCancel); // キャンセル
            this.chkPasswordDisplayChange.Text = CmnForm.GetWord((Int32)eWordIDs.chkPasswordDisplayChange); // パスワードの表示切替
            // Unlike the other captions, the window title uses a word ID supplied by the caller.
            this.Text = CmnForm.GetWord(nDialogTitle);

            m_strCurUser = strCurUser;
            m_strCurPass = strCurPass;

            // These limits repeat the designer's MaxLength of 32; the user name ends up 5 to 32
            // characters, whatever the ID-based label text says.
            txtUserName.SetInputMode(TextBoxExt.InputFormat.AlphanumericSingleByteSigns, SaCommonDefine.ValidSpecialStringsPSSCTAccessUserName);
            this.txtUserName.InputTarget = 0;
            this.txtUserName.MaxLength = 32;
            this.txtUserName.RequiredMinimum = 5;
            this.txtUserName.RequiredMaximum = 32;
            // Linked both ways with the new-password box (see also the line that sets
            // txtNewPasswd.PairTxtUserPassword).
            this.txtUserName.PairTxtUserPassword = txtNewPasswd;
            // Back-color handlers are added only to the three boxes that ChangeEnableOKButton
            // judges by color. A color change with no text change therefore still updates the OK
            // button.
            this.txtUserName.BackColorChanged += new System.EventHandler(TextBox_BackColorChanged);

            // The current-password box gets no length range or pairing; ChangeEnableOKButton only
            // needs it to be non-empty.
            this.txtCurPasswd.SetInputMode(TextBoxExt.InputFormat.AlphanumericSingleByteSigns, SaCommonDefine.ValidSpecialStringsPSSCTAccessUserName);
            this.txtCurPasswd.MaxLength = 32;

            this.txtNewPasswd.SetInputMode(TextBoxExt.InputFormat.AlphanumericSingleByteSigns, SaCommonDefine.ValidSpecialStringsPSSCTAccessPassword);
            this.txtNewPasswd.InputTarget = 1;
            this.txtNewPasswd.MaxLength = 32;
            this.txtNewPasswd.RequiredMinimum = 8;
            this.txtNewPasswd.RequiredMaximum = 32;
            this.txtNewPasswd.PasswordType = TextBoxExt.PasswordKeyType.Partial;
            this.txtNewPasswd.PairTxtUserPassword = txtUserName;
            // Together with the confirm box's PairTxtPassword, this links the two new-password
            // boxes to each other.
            this.txtNewPasswd.PairTxtPassword = txtConfirmNewPasswd;
            this.txtNewPasswd.BackColorChanged += new System.EventHandler(TextBox_BackColorChanged);

            this.txtConfirmNewPasswd.SetInputMode(TextBoxExt.InputFormat.AlphanumericSingleByteSigns, SaCommonDefine.ValidSpecialStringsPSSCTAccessPassword);
            this.txtConfirmNewPasswd.InputTarget = 2;
            this.txtConfirmNewPasswd.MaxLength = 32;
            this.txtConfirmNewPasswd.RequiredMinimum = 8;
            this.txtConfirmNewPasswd.RequiredMaximum = 32;
            this.txtConfirmNewPasswd.PairTxtPassword = txtNewPasswd;
            this.txtConfirmNewPasswd.BackColorChanged += new System.EventHandler(TextBox_BackColorChanged);

            // OK starts disabled; only the TextChanged and BackColorChanged handlers can enable
            // it.
            this.btnOK.Enabled = false;
            // Enter presses OK, which still runs btnOK_Click, so the current-password check cannot
            // be skipped.
            this.AcceptButton = this.btnOK;

			// The icon comes from the caller, so the dialog matches its owner.
			Icon = icon;
        }
        #endregion

        #region event handler
        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormLoad(object sender, EventArgs e)
        {
            // ラベルをBoldにする
            lblStorage.Font = new System.Drawing.Font(lblStorage.Font.FontFamily, lblStorage.Font.Size,
                                        System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="nMsgWordID"></param>
        /// <param name="nTitleWordID"></param>
        protected void ShowMsg(int nMsgWordID, int nTitleWordID)
        {
            // Passing this as owner makes the box modal over this dialog; the message and the
            // title are both resolved from word IDs.
            MessageBox.Show(this, GetWord(nMsgWordID),
                GetWord(nTitleWordID),
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                0);
        }

        /// <summary>
        /// The Designer gives btnOK no DialogResult, so the dialog closes only when this handler
        /// sets one.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the password is checked here; the stored current user name plays no part.
            if (m_strCurPass != txtCurPasswd.Text)
            {
                // Focus moves to the current-password box before the warning, so the user can
                // retype once it is dismissed.
                txtCurPasswd.Focus();
                ShowMsg((int)eWordIDs.msgErrInputInvalidValue, (int)eWordIDs.lblInputError);
            }
            else
            {
                // Setting DialogResult on a modal form closes it and returns OK to ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// ログインアカウントのテキストボックス変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserAccount_TextChanged(object sender, System.EventArgs e)
        {
            // OKボタンの有効無効制御
            btnOK.Enabled = ChangeEnableOKButton();
        }

        /// <summary>
        /// テキストボックスの背景色変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_BackColorChanged(object sender, System.EventArgs e)
        {
            // OKボタンの有効無効制御
            btnOK.Enabled = ChangeEnableOKButton();
        }

        /// <summary>
        /// Each check can only clear bRet, so the result is true only when all four pass. For
        /// example, name and new password LightGreen but confirm White gives false. All three
        /// LightGreen with an empty current password also gives false.
        /// </summary>
        private bool ChangeEnableOKButton()
        {
            // とりあえず、背景の色にて判断

            bool bRet = true;

            // ユーザー名
            if (this.txtUserName.BackColor != Color.LightGreen)
            {
                bRet = false;
            }

            // 新しいパスワード
            if (this.txtNewPasswd.BackColor != Color.LightGreen)
            {
                bRet = false;
            }

            // 新しいパスワード(再入力)
            if (this.txtConfirmNewPasswd.BackColor != Color.LightGreen)
            {
                bRet = false;
            }

            // 現在いのパスワード
            if (this.txtCurPasswd.Text.Length == 0)
            {
                bRet = false;
            }

            return bRet;
        }
        #endregion

        /// <summary>
        /// The user-name box is never masked, so this toggles only the three password boxes.
        /// </summary>
        private void chkPasswordDisplayChange_CheckedChanged(object sender, EventArgs e)
        {
            // The cast assumes the sender is a CheckBox; the Designer attaches this handler only
            // to chkPasswordDisplayChange.
            CheckBox objChkBox = (CheckBox)sender;

            //パスワードを見えるように設定
            if (objChkBox.Checked == true)
            {
                this.txtCurPasswd.UseSystemPasswordChar = false;
                this.txtNewPasswd.UseSystemPasswordChar = false;
                this.txtConfirmNewPasswd.UseSystemPasswordChar = false;
            }
            //パスワードを見えないように設定
            else
            {
                this.txtCurPasswd.UseSystemPasswordChar = true;
                this.txtNewPasswd.UseSystemPasswordChar = true;
                this.txtConfirmNewPasswd.UseSystemPasswordChar = true;
            }
        }
    }
}
