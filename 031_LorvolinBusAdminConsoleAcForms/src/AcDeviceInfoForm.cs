/*
 * Runs a modal dialog that collects one IPv4 address or an address range, device credentials, and
 * HTTP or HTTPS, FTP and Telnet port numbers. The constructor fills in localized labels and
 * default ports, sets input filters, and registers the required text boxes in m_textBoxList, so
 * TextBox_TextChanged can keep Set disabled while any enabled registered box is empty. The caller
 * may set HttpPortNo and HttpState after construction, and the Load handler then writes that port
 * into the HTTP or HTTPS box that matches the state. btnSave_Click validates the fields in a fixed
 * order and returns at the first failure. When every check passes, it writes HttpState and
 * HttpPortNo back and closes with DialogResult.OK.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class AcDeviceInfoForm : CmnForm
    {
        /// <summary>
        /// Selects which port boxes the constructor disables. FirmVerUp disables FTP and Telnet,
        /// PropUpload disables Telnet, and LogDownload disables none. Disabled boxes are skipped by
        /// the empty-field check and by every save-time check.
        /// </summary>
        public enum ExeKind { FirmVerUp, LogDownload, PropUpload, }

        /// <summary>
        /// Add keeps the start and end address inputs. Edit hides the end-address controls and
        /// switches to edit wording, so only a single address is entered.
        /// </summary>
        public enum ShowStyle { Add, Edit, }

        #region コントロールID
        /// <summary>
        /// Passed to CheckPortNo to choose the reserved-port list. Telnet and None match no case
        /// there, so they get an empty list.
        /// </summary>
        public enum ControlId
        {
            None,
            IP,
            UserName,
            Password,
            Http,
            Https,
            Ftp,
            Telnet,
            Default = None,
        }
        #endregion

        #region 最小文字数
        /// <summary>
        /// The values are ordinal, so IpHttpFtp is 1. CheckMinimumLength called with it therefore
        /// rejects only an empty enabled box.
        /// </summary>
        public enum MinimumLength
        {
            Dummy,
            IpHttpFtp,
        }
        #endregion

        #region フィールド
        protected int m_nFocusCtrl;
        /// <summary>
        /// The getter converts the box text through ConvertIp each time it is read, so it always
        /// reflects what is currently typed. This is the value btnSave_Click passes to IpValid.
        /// </summary>
        public int IPv4AddrFrom
        {
            get { return ConvertIp.ToInt(txtIPv4From.Text); }
            set { txtIPv4From.Text = ConvertIp.ToString(value); }
        }
        public int IPv4AddrTo
        {
            get { return ConvertIp.ToInt(txtIPv4To.Text); }
            set { txtIPv4To.Text = ConvertIp.ToString(value); }
        }
        /// <summary>
        /// This property is not bound to a text box. The constructor seeds it, Load copies it into
        /// the HTTP or HTTPS box chosen by HttpState, and btnSave_Click overwrites it from the
        /// selected box.
        /// </summary>
        public int HttpPortNo { get; set; }
        /// <summary>
        /// false means HTTP and true means HTTPS, both when read in Load and when written in
        /// btnSave_Click.
        /// </summary>
        public bool HttpState { get; set; }
        /// <summary>
        /// Convert.ToInt32 throws a FormatException on empty or non-numeric text, so the getter
        /// assumes the box holds digits.
        /// </summary>
        public int FtpPortNo
        {
            get { return Convert.ToInt32(txtFtpPortNo.Text); }
            set { txtFtpPortNo.Text = Convert.ToString(value); }
        }
        public int TelnetPortNo
        {
            get { return Convert.ToInt32(txtTelnetPortNo.Text); }
            set { txtTelnetPortNo.Text = Convert.ToString(value); }
        }
        public string UserName
        {
            get { return this.txtUserName.Text; }
            set { this.txtUserName.Text = value; }
        }
        public string Password
        {
            get { return this.txtPassword.Text; }
            set { this.txtPassword.Text = value; }
        }
        #endregion

        #region プロパティ
        public int FocusCtrl
        {
            get { return m_nFocusCtrl; }
            set { m_nFocusCtrl = value; }
        }
        #endregion

        #region 管理コントロール
        protected List<TextBoxExt> m_textBoxList = new List<TextBoxExt>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// When isHTTPOnly is true, the constructor hides both radio buttons and the HTTPS input.
        /// radioButtonHttp stays checked, so saving always takes the HTTP box.
        /// </summary>
        public AcDeviceInfoForm(ExeKind exeKind, ShowStyle showStyle, bool isHTTPOnly)
        {
            InitializeComponent();

            //ラベル
            this.lblDescription.Text = GetWord((int)WordId.lblDescription_New);
            this.lblIPv4From.Text = GetWord((int)WordId.lblIPAddrStart);
            this.lblRange.Text = GetWord((int)WordId.lblNumRangeSymbol);
            this.lblIPv4To.Text = GetWord((int)WordId.lblIPAddrEnd);
            this.lblCredentials.Text = GetWord((int)WordId.lblCredentials);
            this.lblUser.Text = GetWord((int)WordId.lblUserName);
            this.lblPassword.Text = GetWord((int)WordId.lblPassword);
            this.labelHttpTitle.Text = GetWord((int)WordId.lblDevHTTPPortNo);
            this.lblHttpPortNo.Text = GetWord((int)WordId.lblHTTP);
            this.lblHttpsPortNo.Text = GetWord((int)WordId.lblHTTPS);
            this.lblFtpPortNo.Text = GetWord((int)WordId.lblFTPPortNo);
            this.lblTelnetPortNo.Text = GetWord((int)WordId.lblTelnetPortNo);
            this.btnSave.Text = GetWord((int)WordId.lblBtnSet);
            this.btnCancel.Text = GetWord((int)WordId.lblBtnCancel);

            // Replaces two of the texts set just above with the edit-mode wording.
            if (showStyle == ShowStyle.Edit)
            {
                this.lblDescription.Text = GetWord((int)WordId.lblDescription_Edit);
                this.lblIPv4From.Text = GetWord((int)WordId.lblIPAddr);
            }

            //ポート番号 初期値
            txtHttpPortNo.Text = 80.ToString();
            txtHttpsPortNo.Text = 443.ToString();
            txtFtpPortNo.Text = 21.ToString();
            txtTelnetPortNo.Text = 23.ToString();

            //HTTP
            this.radioButtonHttp.Checked = true;

            // Checking radioButtonHttp just above raises radioHttp_CheckedChanged, which disables
            // the HTTPS box. The default port 80 is then copied into HttpPortNo, so Load restores
            // 80 if the caller sets nothing.
            HttpPortNo = Convert.ToInt32(txtHttpPortNo.Text);
            HttpState = false;

            //入力形式
            txtIPv4From.SetInputMode(TextBoxExt.InputMode.Numeric, ".");
            txtIPv4To.SetInputMode(TextBoxExt.InputMode.Numeric, ".");
            txtHttpPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtHttpsPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtFtpPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtTelnetPortNo.SetInputMode(TextBoxExt.InputMode.Numeric);
            txtUserName.SetInputMode(TextBoxExt.InputMode.Limited, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            txtPassword.SetInputMode(TextBoxExt.InputMode.Limited, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            //最大文字数
            this.txtUserName.MaxLength = 32;
            this.txtPassword.MaxLength = 32;

            //入力制御用テキストボックスを追加
            AddTextBox(this.txtIPv4From);
            // txtIPv4To is not registered, so an empty end address never disables Set.
            // btnSave_Click treats that field as optional.
            AddTextBox(this.txtHttpPortNo);
            AddTextBox(this.txtHttpsPortNo);
            AddTextBox(this.txtFtpPortNo);
            AddTextBox(this.txtTelnetPortNo);
            AddTextBox(this.txtUserName);
            AddTextBox(this.txtPassword);

            // Forced off here because the radio change above ran TextBox_TextChanged while the
            // list was still empty, which enabled the button. It is recomputed on the next text or
            // radio change.
            this.btnSave.Enabled = false;

            // Disabled boxes are skipped by TextBox_TextChanged, CheckMinimumLength and
            // CheckPortNo alike. The defaults they hold are never checked.
            switch (exeKind)
            {
                case ExeKind.FirmVerUp:
                    this.txtFtpPortNo.Enabled = false;
                    this.txtTelnetPortNo.Enabled = false;

                    break;
                case ExeKind.LogDownload:
                    break;
                case ExeKind.PropUpload:
                    this.txtTelnetPortNo.Enabled = false;
                    break;
            }

            switch (showStyle)
            {
                case ShowStyle.Add:
                    this.Text = GetWord((int)WordId.lblTiTleAdd);
                    break;
                case ShowStyle.Edit:
                    // Hiding txtIPv4To makes btnSave_Click skip the end-address format check and
                    // the range-order check, because both test Visible.
                    this.lblRange.Visible = false;
                    this.lblIPv4To.Visible = false;
                    this.lblBackIPv4AddrTo.Visible = false;
                    this.txtIPv4To.Visible = false;
                    break;
            }

            if (isHTTPOnly == true)
            {
                // Hooked only in HTTP-only mode, so the group box is repainted as a plain area.
                gbHTTP.Paint += gbHTTP_Paint;

                this.radioButtonHttp.Hide();
                this.radioButtonHttps.Hide();
                this.lblHttpsPortNo.Hide();
                this.txtHttpsPortNo.Hide();
            }

            // These controls are only hidden, not disabled. The FTP and Telnet defaults, 21 and
            // 23, still pass through the empty check and the port validation.
            if (SharedInstance.SVTTool == true)
            {
                this.lblFtpPortNo.Visible = false;
                this.txtFtpPortNo.Visible = false;
                this.lblTelnetPortNo.Visible = false;
                this.txtTelnetPortNo.Visible = false;
            }
        }
        #endregion

        #region フォームイベントハンドラ
        /// <summary>
        /// Runs after the caller has set HttpState and HttpPortNo. For example, with true and 8443,
        /// the HTTPS radio is checked, its handler disables the HTTP box, and the HTTPS box shows
        /// 8443 while the HTTP box keeps 80.
        /// </summary>
        private void AcDeviceInfoForm_Load(object sender, EventArgs e)
        {
            if (HttpState == false)
            {
                this.radioButtonHttp.Checked = true;
                this.txtHttpPortNo.Text = Convert.ToString(HttpPortNo);
            }
            else
            {
                this.radioButtonHttps.Checked = true;
                this.txtHttpsPortNo.Text = Convert.ToString(HttpPortNo);
            }
        }
        #endregion

        #region テキストボックスイベントハンドラ
        /// <summary>
        /// テキストボックス_ChangeTextイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Set stays enabled only if every enabled registered box has text. For example,
            // clearing the FTP box during LogDownload disables Set, while during FirmVerUp that
            // box is disabled and ignored.
            bool boEnabled = true;

            for (int i = 0; i < m_textBoxList.Count; i++)
            {
                if (!m_textBoxList[i].Enabled)
                {
                    continue;
                }

                if (string.IsNullOrEmpty(m_textBoxList[i].Text))
                {
                    boEnabled = false;
                    break;
                }
            }

            this.btnSave.Enabled = boEnabled;
        }
        #endregion

        #region ラジオボタンイベントハンドラ
        /// <summary>
        /// ラジオボタン変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioHttp_CheckedChanged(object sender, EventArgs e)
        {
            // The handler branches on which button raised the event, not on its Checked value, and
            // it runs for both buttons.
            RadioButton radioButton = sender as RadioButton;
            if (radioButton == null)
            {
                return;
            }

            if (radioButton == this.radioButtonHttp)
            {
                this.txtHttpPortNo.Enabled = true;
                this.txtHttpsPortNo.Enabled = false;
            }
            else
            {
                this.txtHttpPortNo.Enabled = false;
                this.txtHttpsPortNo.Enabled = true;
            }

            // Re-evaluates Set because the set of enabled boxes has just changed. The sender and
            // arguments are ignored by that handler.
            this.TextBox_TextChanged(null, new System.EventArgs());
        }
        #endregion

        #region イベントハンドラ追加
        /// <summary>
        /// A box added here both enables or disables Set through its text and joins the list that
        /// TextBox_TextChanged scans.
        /// </summary>
        protected void AddTextBox(TextBoxExt newTextBox)
        {
            newTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            m_textBoxList.Add(newTextBox);
        }
        #endregion

        #region ボタンイベントハンドラ
        /// <summary>
        /// The checks run in this order: minimum lengths, user name, password, start address, end
        /// address, range order, then port numbers. A failure shows an error, focuses the offending
        /// box and returns without setting DialogResult, so the dialog stays open.
        /// </summary>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            // With a minimum length of 1, this rejects an empty enabled port box before
            // CheckPortNo converts its text to a number.
            if (false == CheckMinimumLength(txtHttpPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (false == CheckMinimumLength(txtHttpsPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (false == CheckMinimumLength(txtFtpPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (false == CheckMinimumLength(txtTelnetPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // The user name and password rules come from SharedInstance.ChkParam, not from this
            // form.
            if (this.txtUserName.Enabled == true)
            {
                if (SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtUserName.Text) == false)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtUserName.Focus();
                    return;
                }
            }

            if (this.txtPassword.Enabled == true)
            {
                if (SharedInstance.ChkParam.CheckDeviceAccessPassword(this.txtPassword.Text) == false)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtPassword.Focus();
                    return;
                }
            }

            int ret;

            if (this.txtIPv4From.Visible == true)
            {
                ret = CheckParam.IpFormat(txtIPv4From.Text);
                if (5 != ret)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }

                ret = CheckParam.IpValid(IPv4AddrFrom, 0, 0, 1);
                if (0 != ret)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }
            }

            // The end address is optional. When it is empty, its checks and the range comparison
            // are skipped.
            if ((this.txtIPv4To.Visible == true) && (!String.IsNullOrEmpty(txtIPv4To.Text)))
            {
                ret = CheckParam.IpFormat(txtIPv4To.Text);
                if (5 != ret)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4To.Focus();
                    return;
                }

                ret = CheckParam.IpValid(IPv4AddrTo, 0, 0, 1);
                if (0 != ret)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4To.Focus();
                    return;
                }
            }

            if ((this.txtIPv4To.Visible == true) && (!String.IsNullOrEmpty(txtIPv4To.Text)))
            {
                // HostToNetworkOrder reverses the byte order on little-endian hosts, and the cast
                // to uint compares without sign, so a packed value with the top bit set is not
                // treated as negative. A start above the end is rejected, with focus on the start
                // box.
                uint ipv4From = (uint)IPAddress.HostToNetworkOrder(ConvertIp.ToInt(txtIPv4From.Text));
                uint ipv4To = (uint)IPAddress.HostToNetworkOrder(ConvertIp.ToInt(txtIPv4To.Text));
                if (ipv4From > ipv4To)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }
            }

            if (CheckPortNo(txtHttpPortNo, ControlId.Http, (int)ErrorMessageWordId.lblInputError) == false)
            {
                return;
            }

            if (CheckPortNo(txtHttpsPortNo, ControlId.Https, (int)ErrorMessageWordId.lblInputError) == false)
            {
                return;
            }

            if (CheckPortNo(txtFtpPortNo, ControlId.Ftp, (int)ErrorMessageWordId.lblInputError) == false)
            {
                return;
            }

            if (CheckPortNo(txtTelnetPortNo, ControlId.Telnet, (int)ErrorMessageWordId.lblInputError) == false)
            {
                return;
            }

            // HttpState is taken from the radio button at save time, overriding any value the
            // caller set.
            if (this.radioButtonHttp.Checked == true)
            {
                HttpState = false;
            }
            else
            {
                HttpState = true;
            }

            // Only the selected protocol's box supplies the saved port. The other box is disabled
            // and was not validated.
            if (HttpState == false)
            {
                HttpPortNo = Convert.ToInt32(txtHttpPortNo.Text);
            }
            else
            {
                HttpPortNo = Convert.ToInt32(txtHttpsPortNo.Text);
            }

            // Setting DialogResult closes the modal dialog, because btnSave itself has no
            // DialogResult assigned.
            DialogResult = DialogResult.OK;
        }

        #region 最小文字数チェック
        /// <summary>
        /// A disabled box always passes, whatever its length.
        /// </summary>
        private bool CheckMinimumLength(TextBox textbox, int minimumLength, int messageID)
        {
            if (true == textbox.Enabled)
            {
                if (minimumLength > textbox.Text.Length)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, messageID);
                    textbox.Focus();
                    return false;
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// HTTP and HTTPS share the reserved HTTP list. Any nonzero result from ProtocolPortNum is
        /// treated as an error. The Convert.ToInt32 call relies on the minimum-length check having
        /// already ruled out empty text, and MaxLength 5 keeps the value within int range.
        /// </summary>
        private bool CheckPortNo(TextBox textbox, ControlId ctrlID, int messageID)
        {
            if (textbox.Enabled == true)
            {
                List<int> reservedPorts = new List<int>();

                switch (ctrlID)
                {
                    case ControlId.Http:
                        reservedPorts.AddRange(SaCommonDefine.GetReservedHttpPorts());
                        break;
                    case ControlId.Https:
                        reservedPorts.AddRange(SaCommonDefine.GetReservedHttpPorts());
                        break;
                    case ControlId.Ftp:
                        reservedPorts.AddRange(SaCommonDefine.GetReservedFtpPorts());
                        break;
                    default:
                        break;
                }

                int nPort = Convert.ToInt32(textbox.Text);

                int ret = CheckParam.ProtocolPortNum(nPort, reservedPorts.ToArray());
                if (false == (0 == ret))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, messageID);
                    textbox.Focus();
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region 描画イベント
        /// <summary>
        /// The fill covers the whole client area, including what DrawBorder3D has just drawn, so
        /// the group box shows only panel6's colour. Its child controls paint themselves on top.
        /// </summary>
        private void gbHTTP_Paint(object sender, PaintEventArgs e)
        {
            GroupBox groupbox = sender as GroupBox;
            if (groupbox == null)
            {
                return;
            }

            Rectangle rect = groupbox.ClientRectangle;

            ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.Flat, Border3DSide.Middle);
            SolidBrush b = new SolidBrush(this.panel6.BackColor);
            e.Graphics.FillRectangle(b, rect);
            b.Dispose();
        }
        #endregion

        /// <summary>
        /// components stays null in InitializeComponent, so only base.Dispose does any work here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        private IContainer components = null;

        /// <summary>
        /// The values are keys passed to GetWord. The constructor uses them to replace the
        /// designer's placeholder texts.
        /// </summary>
        protected enum WordId
        {
            Dummy,
            lblTiTleAdd = 130000109,
            lblDevNo = 130000121,
            lblDescription_New = 77501220,
            lblDescription_Edit = 77501227,
            lblIPAddr = 110230003,
            lblIPAddrStart = 110230016,
            lblNumRangeSymbol = 130000123,
            lblIPAddrEnd = 110230017,
            lblCredentials = 77501221,
            lblUserName = 110213002,
            lblPassword = 110213003,
            lblDevHTTPPortNo = 77501222,
            lblHTTP = 77501223,
            lblHTTPS = 77501224,
            lblFTPPortNo = 77501225,
            lblTelnetPortNo = 77501226,
            lblBtnSet = 130000110,
            lblBtnCancel = 110200041,
        }

        /// <summary>
        /// Used in pairs with ShowErrMsg: msgErrInputInvalidValue is the message and lblInputError
        /// is the caption argument.
        /// </summary>
        protected enum ErrorMessageWordId
        {
            Dummy,
            lblInputError = 140000002,
            msgErrInputInvalidValue = 140000003,
        }

        private Label lblDescription;

        protected Label lblIPv4To;
        protected Label lblRange;
        protected TextBoxExt txtIPv4To;
        protected Label lblBackIPv4AddrTo;
        protected Label lblIPv4From;
        protected TextBoxExt txtIPv4From;
        protected Label lblBackIPv4AddrFrom;
        private Panel panel4;
        private Label lblPassword;
        private Label lblUser;
        private TextBoxExt txtPassword;
        private TextBoxExt txtUserName;
        private Label lblCredentials;
        private Panel panel6;
        private Label lblTelnetPortNo;
        private GroupBox gbHTTP;
        private Label lblHttpsPortNo;
        private Label lblHttpPortNo;
        private RadioButton radioButtonHttps;
        private TextBoxExt txtHttpsPortNo;
        private RadioButton radioButtonHttp;
        private TextBoxExt txtHttpPortNo;
        private Label lblFtpPortNo;
        private TextBoxExt txtTelnetPortNo;
        private TextBoxExt txtFtpPortNo;
        private Label labelHttpTitle;
        protected Button btnCancel;
        protected Button btnSave;

        private void InitializeComponent()
        {
            this.lblDescription = new Label();
            this.lblIPv4To = new Label();
            this.lblRange = new Label();
            this.txtIPv4To = new TextBoxExt();
            this.lblBackIPv4AddrTo = new Label();
            this.lblIPv4From = new Label();
            this.txtIPv4From = new TextBoxExt();
            this.lblBackIPv4AddrFrom = new Label();
            this.panel4 = new Panel();
            this.lblPassword = new Label();
            this.lblUser = new Label();
            this.txtPassword = new TextBoxExt();
            this.txtUserName = new TextBoxExt();
            this.lblCredentials = new Label();
            this.panel6 = new Panel();
            this.lblTelnetPortNo = new Label();
            this.gbHTTP = new GroupBox();
            this.lblHttpsPortNo = new Label();
            this.lblHttpPortNo = new Label();
            this.radioButtonHttps = new RadioButton();
            this.txtHttpsPortNo = new TextBoxExt();
            this.radioButtonHttp = new RadioButton();
            this.txtHttpPortNo = new TextBoxExt();
            this.lblFtpPortNo = new Label();
            this.txtTelnetPortNo = new TextBoxExt();
            this.txtFtpPortNo = new TextBoxExt();
            this.labelHttpTitle = new Label();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbHTTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(10, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(345, 32);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Please set configurations of the device to be added.";
            // 
            // lblIPv4To
            // 
            this.lblIPv4To.BackColor = System.Drawing.Color.FromArgb(48, 48, 50);
            this.lblIPv4To.ForeColor = System.Drawing.Color.White;
            this.lblIPv4To.Location = new System.Drawing.Point(201, 42);
            this.lblIPv4To.Name = "lblIPv4To";
            this.lblIPv4To.Padding = new Padding(5, 0, 5, 0);
            this.lblIPv4To.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4To.TabIndex = 5;
            this.lblIPv4To.Text = "IP address";
            this.lblIPv4To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.ForeColor = System.Drawing.Color.White;
            this.lblRange.Location = new System.Drawing.Point(168, 81);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(19, 14);
            this.lblRange.TabIndex = 4;
            this.lblRange.Text = "～";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4To
            // 
            this.txtIPv4To.EnableCopyPaste = true;
            this.txtIPv4To.LimitedMode = true;
            this.txtIPv4To.Location = new System.Drawing.Point(206, 78);
            this.txtIPv4To.MaxLength = 15;
            this.txtIPv4To.Name = "txtIPv4To";
            this.txtIPv4To.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4To.TabIndex = 7;
            this.txtIPv4To.ValidCharcters = "";
            // 
            // lblBackIPv4AddrTo
            // 
            this.lblBackIPv4AddrTo.BackColor = System.Drawing.Color.FromArgb(134, 142, 171);
            this.lblBackIPv4AddrTo.Location = new System.Drawing.Point(201, 71);
            this.lblBackIPv4AddrTo.Name = "lblBackIPv4AddrTo";
            this.lblBackIPv4AddrTo.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrTo.TabIndex = 6;
            // 
            // lblIPv4From
            // 
            this.lblIPv4From.BackColor = System.Drawing.Color.FromArgb(48, 48, 50);
            this.lblIPv4From.ForeColor = System.Drawing.Color.White;
            this.lblIPv4From.Location = new System.Drawing.Point(10, 42);
            this.lblIPv4From.Name = "lblIPv4From";
            this.lblIPv4From.Padding = new Padding(5, 0, 5, 0);
            this.lblIPv4From.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4From.TabIndex = 1;
            this.lblIPv4From.Text = "IP address";
            this.lblIPv4From.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4From
            // 
            this.txtIPv4From.EnableCopyPaste = true;
            this.txtIPv4From.LimitedMode = true;
            this.txtIPv4From.Location = new System.Drawing.Point(15, 78);
            this.txtIPv4From.MaxLength = 15;
            this.txtIPv4From.Name = "txtIPv4From";
            this.txtIPv4From.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4From.TabIndex = 3;
            this.txtIPv4From.ValidCharcters = "";
            // 
            // lblBackIPv4AddrFrom
            // 
            this.lblBackIPv4AddrFrom.BackColor = System.Drawing.Color.FromArgb(134, 142, 171);
            this.lblBackIPv4AddrFrom.Location = new System.Drawing.Point(10, 71);
            this.lblBackIPv4AddrFrom.Name = "lblBackIPv4AddrFrom";
            this.lblBackIPv4AddrFrom.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrFrom.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(134, 142, 171);
            this.panel4.Controls.Add(this.lblPassword);
            this.panel4.Controls.Add(this.lblUser);
            this.panel4.Controls.Add(this.txtPassword);
            this.panel4.Controls.Add(this.txtUserName);
            this.panel4.Location = new System.Drawing.Point(10, 150);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(335, 61);
            this.panel4.TabIndex = 9;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Location = new System.Drawing.Point(12, 35);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(12, 9);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(59, 14);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "User name";
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(89, 33);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(231, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidCharcters = "";
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(89, 6);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(231, 20);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ValidCharcters = "";
            // 
            // lblCredentials
            // 
            this.lblCredentials.AutoEllipsis = true;
            this.lblCredentials.BackColor = System.Drawing.Color.FromArgb(48, 48, 50);
            this.lblCredentials.ForeColor = System.Drawing.Color.White;
            this.lblCredentials.Location = new System.Drawing.Point(10, 120);
            this.lblCredentials.Name = "lblCredentials";
            this.lblCredentials.Padding = new Padding(5, 0, 5, 0);
            this.lblCredentials.Size = new System.Drawing.Size(335, 29);
            this.lblCredentials.TabIndex = 8;
            this.lblCredentials.Text = "Credentials to access devices";
            this.lblCredentials.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(134, 142, 171);
            this.panel6.Controls.Add(this.lblTelnetPortNo);
            this.panel6.Controls.Add(this.gbHTTP);
            this.panel6.Controls.Add(this.lblFtpPortNo);
            this.panel6.Controls.Add(this.txtTelnetPortNo);
            this.panel6.Controls.Add(this.txtFtpPortNo);
            this.panel6.Location = new System.Drawing.Point(10, 255);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(335, 79);
            this.panel6.TabIndex = 11;
            // 
            // lblTelnetPortNo
            // 
            this.lblTelnetPortNo.ForeColor = System.Drawing.Color.White;
            this.lblTelnetPortNo.Location = new System.Drawing.Point(188, 42);
            this.lblTelnetPortNo.Name = "lblTelnetPortNo";
            this.lblTelnetPortNo.Size = new System.Drawing.Size(60, 20);
            this.lblTelnetPortNo.TabIndex = 2;
            this.lblTelnetPortNo.Text = "TELNET:";
            this.lblTelnetPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbHTTP
            // 
            this.gbHTTP.Controls.Add(this.lblHttpsPortNo);
            this.gbHTTP.Controls.Add(this.lblHttpPortNo);
            this.gbHTTP.Controls.Add(this.radioButtonHttps);
            this.gbHTTP.Controls.Add(this.txtHttpsPortNo);
            this.gbHTTP.Controls.Add(this.radioButtonHttp);
            this.gbHTTP.Controls.Add(this.txtHttpPortNo);
            this.gbHTTP.Location = new System.Drawing.Point(8, 0);
            this.gbHTTP.Name = "gbHTTP";
            this.gbHTTP.Size = new System.Drawing.Size(173, 70);
            this.gbHTTP.TabIndex = 0;
            this.gbHTTP.TabStop = false;
            // 
            // lblHttpsPortNo
            // 
            this.lblHttpsPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpsPortNo.Location = new System.Drawing.Point(33, 42);
            this.lblHttpsPortNo.Name = "lblHttpsPortNo";
            this.lblHttpsPortNo.Size = new System.Drawing.Size(55, 20);
            this.lblHttpsPortNo.TabIndex = 3;
            this.lblHttpsPortNo.Text = "HTTPS:";
            this.lblHttpsPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHttpPortNo
            // 
            this.lblHttpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpPortNo.Location = new System.Drawing.Point(33, 15);
            this.lblHttpPortNo.Name = "lblHttpPortNo";
            this.lblHttpPortNo.Size = new System.Drawing.Size(55, 20);
            this.lblHttpPortNo.TabIndex = 2;
            this.lblHttpPortNo.Text = "HTTP:";
            this.lblHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButtonHttps
            // 
            this.radioButtonHttps.AutoSize = true;
            this.radioButtonHttps.Location = new System.Drawing.Point(13, 43);
            this.radioButtonHttps.Name = "radioButtonHttps";
            this.radioButtonHttps.Size = new System.Drawing.Size(14, 13);
            this.radioButtonHttps.TabIndex = 1;
            this.radioButtonHttps.UseVisualStyleBackColor = true;
            this.radioButtonHttps.CheckedChanged += new System.EventHandler(this.radioHttp_CheckedChanged);
            // 
            // txtHttpsPortNo
            // 
            this.txtHttpsPortNo.EnableCopyPaste = true;
            this.txtHttpsPortNo.LimitedMode = true;
            this.txtHttpsPortNo.Location = new System.Drawing.Point(97, 42);
            this.txtHttpsPortNo.MaxLength = 5;
            this.txtHttpsPortNo.Name = "txtHttpsPortNo";
            this.txtHttpsPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtHttpsPortNo.TabIndex = 5;
            this.txtHttpsPortNo.ValidCharcters = "";
            // 
            // radioButtonHttp
            // 
            this.radioButtonHttp.AutoSize = true;
            this.radioButtonHttp.Location = new System.Drawing.Point(13, 16);
            this.radioButtonHttp.Name = "radioButtonHttp";
            this.radioButtonHttp.Size = new System.Drawing.Size(14, 13);
            this.radioButtonHttp.TabIndex = 0;
            this.radioButtonHttp.UseVisualStyleBackColor = true;
            this.radioButtonHttp.CheckedChanged += new System.EventHandler(this.radioHttp_CheckedChanged);
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(97, 15);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtHttpPortNo.TabIndex = 4;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblFtpPortNo
            // 
            this.lblFtpPortNo.ForeColor = System.Drawing.Color.White;
            this.lblFtpPortNo.Location = new System.Drawing.Point(188, 15);
            this.lblFtpPortNo.Name = "lblFtpPortNo";
            this.lblFtpPortNo.Size = new System.Drawing.Size(60, 20);
            this.lblFtpPortNo.TabIndex = 1;
            this.lblFtpPortNo.Text = "FTP:";
            this.lblFtpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelnetPortNo
            // 
            this.txtTelnetPortNo.EnableCopyPaste = true;
            this.txtTelnetPortNo.LimitedMode = true;
            this.txtTelnetPortNo.Location = new System.Drawing.Point(257, 42);
            this.txtTelnetPortNo.MaxLength = 5;
            this.txtTelnetPortNo.Name = "txtTelnetPortNo";
            this.txtTelnetPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtTelnetPortNo.TabIndex = 4;
            this.txtTelnetPortNo.ValidCharcters = "";
            // 
            // txtFtpPortNo
            // 
            this.txtFtpPortNo.EnableCopyPaste = true;
            this.txtFtpPortNo.LimitedMode = true;
            this.txtFtpPortNo.Location = new System.Drawing.Point(257, 15);
            this.txtFtpPortNo.MaxLength = 5;
            this.txtFtpPortNo.Name = "txtFtpPortNo";
            this.txtFtpPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtFtpPortNo.TabIndex = 3;
            this.txtFtpPortNo.ValidCharcters = "";
            // 
            // labelHttpTitle
            // 
            this.labelHttpTitle.AutoEllipsis = true;
            this.labelHttpTitle.BackColor = System.Drawing.Color.FromArgb(48, 48, 50);
            this.labelHttpTitle.ForeColor = System.Drawing.Color.White;
            this.labelHttpTitle.Location = new System.Drawing.Point(10, 225);
            this.labelHttpTitle.Name = "labelHttpTitle";
            this.labelHttpTitle.Padding = new Padding(5, 0, 5, 0);
            this.labelHttpTitle.Size = new System.Drawing.Size(335, 29);
            this.labelHttpTitle.TabIndex = 10;
            this.labelHttpTitle.Text = "Protocol / Port Number";
            this.labelHttpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(90, 350);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Set";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AcDeviceInfoForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 31);
            this.ClientSize = new System.Drawing.Size(362, 388);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.labelHttpTitle);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblCredentials);
            this.Controls.Add(this.lblIPv4To);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtIPv4To);
            this.Controls.Add(this.lblBackIPv4AddrTo);
            this.Controls.Add(this.lblIPv4From);
            this.Controls.Add(this.txtIPv4From);
            this.Controls.Add(this.lblBackIPv4AddrFrom);
            this.Controls.Add(this.lblDescription);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcDeviceInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "Device information";
            this.Load += new EventHandler(this.AcDeviceInfoForm_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gbHTTP.ResumeLayout(false);
            this.gbHTTP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
