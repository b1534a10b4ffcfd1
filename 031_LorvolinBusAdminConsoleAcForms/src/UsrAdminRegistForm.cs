/*
 * A dialog that collects an admin name and a password typed twice. The caller supplies two
 * delegates: one configures the text boxes, and the other validates the input against a list of
 * existing users. Save stays disabled until all three boxes hold text. A save that passes
 * validation stores the name and password in AdminUser and AdminPass and closes with OK, while
 * Cancel closes with Cancel. The caller must assign SetTextProp, DataCheck and both text
 * properties before calling SetTextProperty or letting the user save.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using AcForms.Properties;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 管理者画面
    /// </summary>
    public partial class UsrAdminRegistForm : CmnForm
    {
        /// <summary>
        /// Takes the text box by ref, so the handler may replace the form's box field itself and
        /// not only change its settings.
        /// </summary>
        public delegate void SetTextProp_UserAdminRegist(ref TextBoxExt txtBox, TextProperty txtProp);
        /// <summary>
        /// Receives the user name, password, confirmation and registered user list. Returning true
        /// is the only way Save closes the form.
        /// </summary>
        public delegate bool DataCheck_UserAdminRegist(string user, string pass, string passCombi, List<string> registUser);

        public SetTextProp_UserAdminRegist SetTextProp;
        public DataCheck_UserAdminRegist DataCheck;

        #region  メンバー変数
        /// <summary>
        /// Replaced by the constructor's argument, so it refers to the caller's list rather than a
        /// copy. A null argument reaches DataCheck as null.
        /// </summary>
        List<string> m_UserList = new List<string>();
        private TextProperty textPropAdminUser;
        private TextProperty textPropPass;

        /// <summary>
        /// These stay empty until a save passes DataCheck, so read them only after the dialog
        /// returned OK.
        /// </summary>
        private string _adminUser = string.Empty;
        private string _adminPass = string.Empty;
        #endregion

        #region アクセサー
        public string AdminUser
        {
            get
            {
                return _adminUser;
            }
            set
            {
                _adminUser = value;
            }
        }

        public string AdminPass
        {
            get
            {
                return _adminPass;
            }
            set
            {
                _adminPass = value;
            }
        }
        public TextProperty TextPropAdminUser
        {
            get
            {
                return textPropAdminUser;
            }
            set
            {
                textPropAdminUser = value;
            }
        }
        public TextProperty TextPropPass
        {
            get
            {
                return textPropPass;
            }
            set
            {
                textPropPass = value;
            }
        }
        #endregion


        #region  イニシャライズ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsrAdminRegistForm(List<string> userList)
        {
            InitializeComponent();
            InitializeView();

            m_UserList = userList;
        }

        /// <summary>
        /// Viewの初期化
        /// </summary>
        private void InitializeView()
        {
            //icon
            this.Icon = Resources.AC;

            //ボタンEnableの初期化
            btnSave.Enabled = false;

            //イベント設定
            txt_UserName.TextChanged += new EventHandler(TextBox_TextChanged);
            // All three boxes share one handler, so any edit re-evaluates whether Save is enabled.
            txtPassword.TextChanged += new EventHandler(TextBox_TextChanged);
            txtChangePass.TextChanged += new EventHandler(TextBox_TextChanged);
        }
        #endregion

        #region Public関数

        /// <summary>
        /// メンーメニューの言語適応
        /// </summary>
        public void SetMenuWord(List<string> wordList)
        {
            //メニュー名称
            this.labelAdminName.Text = wordList[0];
            // wordList needs at least six entries, in this order: name label, password label,
            // change-password label, Save, Cancel, info label.
            this.labelPassword.Text = wordList[1];
            this.labelChangePass.Text = wordList[2];
            this.btnSave.Text = wordList[3];
            this.btnCancel.Text = wordList[4];

            this.labelInfo1.Text = wordList[5];
        }

        /// <summary>
        /// メンバー色定義
        /// </summary>
        public void SetMenuColor(List<Color> lstColor)
        {
            //Form
            this.BackColor = lstColor[0];
            // lstColor needs at least seven entries: form back, form fore, label back, label fore,
            // panel back, panel fore, button fore. labelAdminName gets only the back color.
            this.ForeColor = lstColor[1];

            //Label名称
            this.labelAdminName.BackColor = lstColor[2];
            this.labelChangePass.BackColor = lstColor[2];
            this.labelInfo1.BackColor = lstColor[2];
            this.labelPassword.BackColor = lstColor[2];

            this.labelChangePass.ForeColor = lstColor[3];
            this.labelInfo1.ForeColor = lstColor[3];
            this.labelPassword.ForeColor = lstColor[3];

            //Panel名称
            this.panelChangePass.BackColor = lstColor[4];
            this.panelUserName.BackColor = lstColor[4];
            this.panelPassword.BackColor = lstColor[4];

            this.panelChangePass.ForeColor = lstColor[5];
            this.panelUserName.ForeColor = lstColor[5];
            this.panelPassword.ForeColor = lstColor[5];

            //Button設定
            this.btnCancel.ForeColor = lstColor[6];
            this.btnSave.ForeColor = lstColor[6];
        }

        /// <summary>
        /// TextBoxの表示するテキストを設定する。AcDocumentにTEXTクラスへ設定する。
        /// </summary>
        public void SetTextProperty()
        {
            // SetTextProp must already be assigned, because the field is wrapped in a new delegate
            // here.
            SetTextProp_UserAdminRegist setTextProp = new SetTextProp_UserAdminRegist(SetTextProp);
            setTextProp(ref this.txt_UserName, this.textPropAdminUser);

            setTextProp(ref this.txtPassword, this.textPropPass);
            // The confirmation box gets the same property as the password box, so both are
            // configured alike.
            setTextProp(ref this.txtChangePass, this.textPropPass);
        }
        #endregion


        #region イベントリスナ
        /// <summary>
        /// 保存ボタンのクリックハンドラ
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            bool ret = false;
            // DataCheck must be assigned before Save can be clicked. If it returns false, the form
            // stays open with its contents untouched.
            DataCheck_UserAdminRegist dataCheck = new DataCheck_UserAdminRegist(DataCheck);
            ret = dataCheck(txt_UserName.Text, txtPassword.Text, txtChangePass.Text, m_UserList);
            if (ret == true)
            {
                _adminUser = txt_UserName.Text;
                // The password is taken from the first box; the confirmation only feeds DataCheck.
                _adminPass = txtPassword.Text;

                //パスワードが一致した場合
                this.DialogResult = DialogResult.OK;
                // Setting DialogResult before Close makes ShowDialog return OK to the caller.
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタンのクリックハンドラ
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// すべてのテキストボックスに文字列が含まれていたら、ボタンのEnableをTrueにする、一つでもなければfalse
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // For example, name "admin", password "x" and an empty confirmation disable Save, and
            // typing one character into the confirmation enables it.
            if (    (txt_UserName.Text == null || txt_UserName.Text == string.Empty) 
                ||  (txtPassword.Text == null || txtPassword.Text == string.Empty)
                ||  (txtChangePass.Text == null || txtChangePass.Text == string.Empty) )
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }
        #endregion

    }
}
