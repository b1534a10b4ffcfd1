/*
 * Implements a dialog for entering a device's connection settings: model, one IPv4 address or a
 * From–To range, HTTP and FTP ports, user name and password. The constructor builds the controls,
 * replaces their captions with words fetched through GetWord, and fills the model combo box from
 * the DeviceTypes flags it receives. Registered text boxes share one TextChanged handler that
 * enables the Set button only while every visible registered box has text. btnSave_Click then
 * validates the fields in a fixed order and sets DialogResult to OK only if all checks pass. The
 * caller reads the typed properties afterwards.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;


namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 機器情報入力部品の共通フォーム
    /// </summary>
    public class CmnDeviceInfoForm : CmnForm
    {
        /// <summary>
        /// Backing store for DeviceType. The ModelNo setter compares it with each combo item's
        /// device type, so it must be set before ModelNo is assigned.
        /// </summary>
        protected int m_nDeviceType;
        /// <summary>
        /// Backing store for FocusCtrl, read once in the Load handler. It defaults to 0, which is
        /// ControlId.None.
        /// </summary>
        protected int m_nFocusCtrl;
        protected System.Windows.Forms.Label lblSeqNo;
        protected System.Windows.Forms.Label lblModel;
        protected ComboBoxExt cmbModel;
        protected System.Windows.Forms.Label lblIPv4From;
        protected TextBoxExt txtIPv4From;
        protected TextBoxExt txtHttpPortNo;
        protected System.Windows.Forms.Label lblHttpPort;
        protected TextBoxExt txtUserName;
        protected System.Windows.Forms.Label lblUserName;
        protected TextBoxExt txtPassword;
        protected System.Windows.Forms.Label lblPassword;
        protected System.Windows.Forms.Button btnCancel;
        protected System.Windows.Forms.Button btnSave;
        protected TextBoxExt txtFtpPortNo;
        protected System.Windows.Forms.Label lblFtpPort;
        protected TextBoxExt txtIPv4To;
        protected System.Windows.Forms.Label lblIPv4To;
        protected System.Windows.Forms.Label lblRange;
        /// <summary>
        /// The lblBack* labels are coloured rectangles placed behind each caption/input pair. Only
        /// lblBackIPv4AddrTo is toggled at run time, together with the range fields.
        /// </summary>
        protected System.Windows.Forms.Label lblBackModel;
        protected System.Windows.Forms.Label lblBackIPv4AddrTo;
        protected System.Windows.Forms.Label lblBackIPv4AddrFrom;
        protected System.Windows.Forms.Label lblBackHttpPortNo;
        protected System.Windows.Forms.Label lblBackFtpPortNo;
        protected System.Windows.Forms.Label lblBackUserName;
        protected System.Windows.Forms.Label lblBackPassword;

        #region Enumeradores do tipo Protegido
        /// <MetodoDef DefType="Enum">
        ///     <Nancy>
        ///     ワードID
        ///     </Nancy>
        ///     <Uso><![CDATA[
        ///     ワードIDを格納する。
        ///     ]]></Uso>
        /// </MetodoDef>
        protected enum WordId
        {
            /// <summary>
            /// Each value is a word ID passed to GetWord to fetch the caption text shown on the
            /// form.
            /// </summary>
            Dummy = 0,
            /// <summary>1:番号</summary>
            lblDevNo = 130000121,
            /// <summary>2:型式</summary>
            lblModelName = 130000122,
            /// <summary>3:HTTPポート番号</summary>
            lblDevHTTPPortNo = 110230004,
            /// <summary>4:FTPポート番号</summary>
            lblDevFTPPortNo = 110230015,
            /// <summary>5:ユーザID</summary>
            lblUserName = 110213002,
            /// <summary>6:パスワード</summary>
            lblPassword = 110213003,
            /// <summary>7:～</summary>
            lblNumRangeSymbol = 130000123,
            /// <summary>8:設定</summary>
            lblBtnSet = 130000110,
            /// <summary>9:取消</summary>
            lblBtnCancel = 110200041,
            /// <summary>10:機器接続情報設定</summary>
            lblTiTleAdd = 130000109,
            /// <summary>11:IPアドレス(開始)</summary>
            lblIPAddrStart = 110230016,
            /// <summary>12:IPアドレス(終了)</summary>
            lblIPAddrEnd = 110230017,
        }
        #endregion

        /// <summary>
        /// 見つかったエラーのメッセージを表示するためのワードのID
        /// </summary>
        protected enum ErrorMessageWordId
        {
            /// <summary>ダミー</summary>
            Dummy = 0,
            /// <summary>入力エラー</summary>
            lblInputError = 140000002,
            /// <summary>入力エラーです。</summary>
            msgErrInputInvalidValue = 140000003,
        }

        /// <MetodoDef DefType="Enum">
        ///     <Nancy>
        ///     登録機器の種類
        ///     </Nancy>
        ///     <Uso><![CDATA[
        ///     登録機器の種類を格納する。
        ///     ]]></Uso>
        /// </MetodoDef>
        public enum DeviceTypes
        {
            Dummy = 0,
            Recorder = 0x01,
            RecorderWithoutHD300 = 0x02,
            Camera = 0x10,
            Decoder = 0x20,
            /// <summary>
            /// These values are used as bit flags: RecCam = 0x01 + 0x10 = 0x11 and All = 0x01 +
            /// 0x10 + 0x20 = 0x31. All does not contain the 0x02 bit, so a form built with All gets
            /// the full recorder list, not the reduced one.
            /// </summary>
            RecCam = Recorder + Camera,
            All = Recorder + Camera + Decoder
        }
        /// <MetodoDef DefType="Enum">
        ///     <Nancy>
        ///     IP登録方式
        ///     </Nancy>
        ///     <Uso><![CDATA[
        ///     iP登録方式を格納する。
        ///     ]]></Uso>
        /// </MetodoDef>
        public enum ShowStyle
        {
            /// <summary>
            /// Edit hides the IPv4 To field and its labels, so only a single address is entered.
            /// Add shows the range and sets the title from a word ID.
            /// </summary>
            Add = 0,
            Edit = 1,
        }

        /// <MetodoDef DefType="Enum">
        ///     <Nancy>
        ///     最小指定文字列
        ///     </Nancy>
        ///     <Uso><![CDATA[
        ///     指定可能な文字数の最小値を格納する
        ///     ]]></Uso>
        /// </MetodoDef>
        public enum MinimumLength
        {
            Dummy = 0,
            IpHttpFtp = 1,
        }

        /// <MetodoDef DefType="Enum">
        ///     <Nancy>
        ///     フォーカスを取得するコントロール
        ///     </Nancy>
        ///     <Uso><![CDATA[
        ///     フォーカスを取得するコントロールを格納する
        ///     ]]></Uso>
        /// </MetodoDef>
        public enum ControlId
        {
            /// <summary>
            /// SetFocus compares FocusCtrl against these values as plain ints. Default is an alias
            /// of None.
            /// </summary>
            ModelNo = 1,
            IP = 2,
            UserName = 3,
            Password = 4,
            None = 0,
            Default = None
        }

        /// <summary>
        /// 登録機器の種類
        /// </summary>
        public virtual int DeviceType
        {
            get { return m_nDeviceType; }
            set { m_nDeviceType = value; }
        }

        /// <summary>
        /// 番号
        /// </summary>
        public int SeqNo
        {
            get
            {
                // An empty label gives 0 instead of passing empty text to Convert.ToInt32.
                if (string.IsNullOrEmpty(lblSeqNo.Text))
                {
                    return 0;
                }
                // The label holds the lblDevNo word followed by the number, so the getter strips
                // that prefix before parsing. For example, SeqNo = 7 writes the prefix plus "7",
                // and reading it back strips the prefix and parses "7" as 7.
                var strText = lblSeqNo.Text;
                var strPrefix = GetWord((int)WordId.lblDevNo);
                if (strText.StartsWith(strPrefix, StringComparison.Ordinal))
                {
                    strText = strText.Substring(strPrefix.Length);
                }
                return Convert.ToInt32(strText);
            }
            set
            {
                lblSeqNo.Text = GetWord((int)WordId.lblDevNo) + Convert.ToString(value);
            }
        }

        /// <summary>
        /// 機種NO
        /// </summary>
        public virtual int ModelNo
        {
            get
            {
                var cdm = (ComboDeviceModel)cmbModel.SelectedItem;
                if (null == cdm)
                {
                    // Only when nothing is selected. The placeholder at index 0 is a real item, so
                    // it returns its own ModelNo.
                    return -1;
                }
                return cdm.ModelNo;
            }
            set
            {
                // An item matches only if both its device type and its model number match. If
                // nothing matches, the previous selection stays.
                var nDeviceType = DeviceType;
                foreach (ComboDeviceModel comboItem in cmbModel.Items)
                {
                    if (nDeviceType == (int)comboItem.DeviceType
                     && value == comboItem.ModelNo)
                    {
                        cmbModel.SelectedItem = comboItem;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        public virtual string ModelName
        {
            get
            {
                var cdm = (ComboDeviceModel)cmbModel.SelectedItem;
                if (null == cdm)
                {
                    // When the placeholder is selected, the item's ToString text is returned
                    // instead, because the placeholder is not null.
                    return "";      // 見つからない場合は空文字列を返す
                }
                return cdm.ToString();
            }
        }

        /// <summary>
        /// IPアドレス(Long) From
        /// </summary>
        public int IPv4AddrFrom
        {
            get
            {
                // ConvertIp turns the dotted text into an int and back. btnSave_Click checks the
                // text format before this getter is used there.
                return ConvertIp.ToInt(this.txtIPv4From.Text);
            }
            set
            {
                this.txtIPv4From.Text = ConvertIp.ToString(value);
            }
        }

        /// <summary>
        /// IPアドレス(Long) To
        /// </summary>
        public int IPv4AddrTo
        {
            get
            {
                return ConvertIp.ToInt(this.txtIPv4To.Text);
            }
            set
            {
                this.txtIPv4To.Text = ConvertIp.ToString(value);
            }
        }

        /// <summary>
        /// HTTPポート番号
        /// </summary>
        public int HttpPortNo
        {
            get
            {
                // Convert.ToInt32 throws on empty or non-numeric text. For that reason
                // btnSave_Click checks the length before it reads this property.
                return Convert.ToInt32(this.txtHttpPortNo.Text);
            }
            set
            {
                this.txtHttpPortNo.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// FTPポート番号
        /// </summary>
        public int FtpPortNo
        {
            get
            {
                return Convert.ToInt32(this.txtFtpPortNo.Text);
            }
            set
            {
                this.txtFtpPortNo.Text = Convert.ToString(value);
            }
        }

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string UserName
        {
            get
            {
                return this.txtUserName.Text;
            }
            set
            {
                this.txtUserName.Text = value;
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return this.txtPassword.Text;
            }
            set
            {
                this.txtPassword.Text = value;
            }
        }

        /// <summary>
        /// 初期フォーカスを設定するコントロールの番号
        /// </summary>
        public int FocusCtrl
        {
            get
            {
                return m_nFocusCtrl;
            }
            set
            {
                m_nFocusCtrl = value;
            }
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public CmnDeviceInfoForm() : this(DeviceTypes.All)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="supportDevType">サポート機器の種類</param>
        public CmnDeviceInfoForm(DeviceTypes supportDevType) : this(supportDevType, ShowStyle.Add)
        {
        }

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="supportDevType">サポート機器の種類</param>
        /// <param name="showStyle">画面表示スタイル</param>
        public CmnDeviceInfoForm(DeviceTypes supportDevType, ShowStyle showStyle)
        {
            // This must run first: every control field is null until InitializeComponent creates
            // it.
            InitializeComponent();

            // IPアドレスのレンジ指定欄を非表示にする
            if (ShowStyle.Edit == showStyle)
            {
                // With To hidden, btnSave_Click skips the To checks and the From/To range
                // comparison, because they test txtIPv4To.Visible.
                lblRange.Visible = false;
                lblIPv4To.Visible = false;
                lblBackIPv4AddrTo.Visible = false;
                txtIPv4To.Visible = false;
            }

            // 画面表示時の初期値を設定する
            lblModel.Text       = GetWord((int)WordId.lblModelName);
            // These captions overwrite the English default text set in InitializeComponent.
            lblIPv4From.Text    = GetWord((int)WordId.lblIPAddrStart);
            lblIPv4To.Text      = GetWord((int)WordId.lblIPAddrEnd);
            lblRange.Text       = GetWord((int)WordId.lblNumRangeSymbol);
            lblHttpPort.Text    = GetWord((int)WordId.lblDevHTTPPortNo);
            lblFtpPort.Text     = GetWord((int)WordId.lblDevFTPPortNo);
            lblUserName.Text    = GetWord((int)WordId.lblUserName);
            lblPassword.Text    = GetWord((int)WordId.lblPassword);
            btnSave.Text        = GetWord((int)WordId.lblBtnSet);
            btnCancel.Text      = GetWord((int)WordId.lblBtnCancel);

            // The defaults are written before the text boxes are registered, so these assignments
            // do not fire the save-enable check. The Set button is disabled explicitly further
            // down.
            HttpPortNo = 80;
            FtpPortNo  = 21;

            // 選択可能な機種リストの作成            
            this.m_eSupportDeviceType = supportDevType;
            // Placeholder at index 0. btnSave_Click rejects index 0, so the user has to pick a
            // real model.
            this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.None, -1));

            int n;
            // The reduced-recorder flag is tested first, so a value carrying both recorder bits
            // (0x03) gets the reduced list. Skipping 4–9 leaves 14 entries: 0–3 and 10–19.
            if (DeviceTypes.RecorderWithoutHD300 == (DeviceTypes.RecorderWithoutHD300 & supportDevType))
            {
                for (n = 0; n < 20; n++)
                {
                    if (4 == n ||
                        5 == n ||
                        6 == n ||
                        7 == n ||
                        8 == n ||
                        9 == n)
                    {
                        continue;
                    }
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Recorder, n));
                }
            }
            else if (DeviceTypes.Recorder == (DeviceTypes.Recorder & supportDevType))
            {
                // Full recorder list: 20 entries, model numbers 0–19.
                for (n = 0; n < 20; n++)
                {
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Recorder, n));
                }
            }

            if (DeviceTypes.Camera == (DeviceTypes.Camera & supportDevType))
            {
                // The loop runs 0 to 21 inclusive and skips eight numbers, which adds 14 camera
                // entries: 0–11, 16 and 21.
                for (n = 0; n <= 21; n++)
                {
                    if (12 == n ||
                        13 == n ||
                        14 == n ||
                        15 == n ||
                        17 == n ||
                        18 == n ||
                        19 == n ||
                        20 == n)
                    {
                        continue;
                    }
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Camera, n));
                }
            }

            if (DeviceTypes.Decoder == (DeviceTypes.Decoder & supportDevType))
            {
                // Adds exactly one decoder entry, model number 0.
                for (n = 0; n < 1; n++)
                {
                    this.cmbModel.Items.Add(new ComboDeviceModel(eSaDeviceKinds.Decorder, n));
                }
            }

            // Starts on the placeholder, so the model counts as unselected until the user changes
            // it.
            this.cmbModel.SelectedIndex = 0;


            // TextBoxの入力制限
            this.txtIPv4From.SetInputMode(2, ".");
            this.txtIPv4To.SetInputMode(2, ".");
            this.txtHttpPortNo.SetInputMode(2);
            this.txtFtpPortNo.SetInputMode(2);
            this.txtUserName.SetInputMode(3, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtPassword.SetInputMode(3, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            // These limits replace the MaxLength values set in InitializeComponent (14 and 8),
            // because they run after it.
            this.txtUserName.MaxLength = 32;
            this.txtPassword.MaxLength = 32;

            // 入力チェックをする項目をリストに登録
            this.AddTextBox(this.txtIPv4From);
            // Only registered boxes take part in the Set-button check. txtIPv4To is not
            // registered, so leaving it empty still allows saving and means a single address.
            this.AddTextBox(this.txtHttpPortNo);
            this.AddTextBox(this.txtFtpPortNo);
            this.AddTextBox(this.txtUserName);
            this.AddTextBox(this.txtPassword);

            // 全項目入力状態になるまで保存ボタンを無効にする
            this.btnSave.Enabled = false;


            // タイトルの設定
            if (ShowStyle.Add == showStyle)
            {
                // In Edit style the title stays at the text set in InitializeComponent.
                this.Text = GetWord((int)WordId.lblTiTleAdd);
            }
        }

        /// <summary>
        /// Load Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CmnDeviceInfoForm_Load(object sender, EventArgs e)
        {
            // A negative FocusCtrl skips the focus request entirely.
            if (0 <= this.m_nFocusCtrl)
            {
                // BeginInvoke queues SetFocus on the form's message loop, so it runs after the
                // Load handler returns rather than during it.
                this.BeginInvoke(new DelegateSetFocus(this.SetFocus), new object[] { this.m_nFocusCtrl });
            }
        }

        /// <summary>
        /// フォーカスを設定する。
        /// </summary>
        /// <param name="controlId">フォーカスを取得するコントロールを格納する</param>
        protected void SetFocus(int controlId)
        {
            // Values that match no branch, including None (0) and ModelNo (1), leave focus
            // unchanged.
            if (((int)ControlId.IP) == controlId)
            {
                this.txtIPv4From.Focus();
            }
            else if (((int)ControlId.UserName) == controlId)
            {
                this.txtUserName.Focus();
            }
            else if (((int)ControlId.Password) == controlId)
            {
                this.txtPassword.Focus();
            }
        }

        /// <summary>
        /// 設定ボタンを押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            // 入力値チェック
            if (cmbModel.Visible)
            {
                // Fails for the placeholder (index 0) and for no selection (index -1).
                if (!(0 < cmbModel.SelectedIndex))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    cmbModel.Focus();
                    return;
                }
            }

            if (txtHttpPortNo.Visible)
            {
                // The emptiness check has to come before the ProtocolPortNum check below. That
                // check reads HttpPortNo, whose Convert.ToInt32 would throw on empty text.
                if (1 > txtHttpPortNo.Text.Length)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtHttpPortNo.Focus();
                    return;
                }
            }
            if (txtFtpPortNo.Visible)
            {
                if (1 > txtFtpPortNo.Text.Length)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtFtpPortNo.Focus();
                    return;
                }
            }
            if (txtUserName.Visible)
            {
                // Whether the user name is valid is decided by SharedInstance.ChkParam. Any false
                // result rejects it.
                if (!SharedInstance.ChkParam.CheckDeviceAccessUserName(txtUserName.Text))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtUserName.Focus();
                    return;
                }
            }
            if (txtPassword.Visible)
            {
                if (!SharedInstance.ChkParam.CheckDeviceAccessPassword(txtPassword.Text))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtPassword.Focus();
                    return;
                }
            }

            // Each check below returns early on the first failure, after showing the error and
            // focusing the field at fault. DialogResult is then left unset, so the dialog stays
            // open.
            int nRet;
            if (txtIPv4From.Visible)
            {
                // Only a return value of exactly 5 counts as acceptable format. Any other value
                // rejects the text.
                nRet = AcCommon.CheckParam.IpFormat(txtIPv4From.Text);
                if (5 != nRet)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }
                // This runs after the format check, so IPv4AddrFrom converts text that has already
                // passed IpFormat. Any non-zero result rejects it.
                if (0 != AcCommon.CheckParam.IpValid(IPv4AddrFrom, 0, 0, 1))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }
            }

            // An empty To field skips both To checks, so a single From address is allowed.
            if (txtIPv4To.Visible  && string.Empty != txtIPv4To.Text)
            {
                nRet = AcCommon.CheckParam.IpFormat(txtIPv4To.Text);
                if (5 != nRet)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4To.Focus();
                    return;
                }

                if (0 != AcCommon.CheckParam.IpValid(IPv4AddrTo, 0, 0, 1))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4To.Focus();
                    return;
                }
            }
            // This runs only after both addresses have passed their own checks above.
            if (txtIPv4To.Visible && string.Empty != txtIPv4To.Text)
            {
                // HostToNetworkOrder reorders the bytes on a little-endian host. The cast to
                // UInt32 makes the comparison unsigned, so values with the top bit set do not
                // compare as negative.
                var ipFrom = (UInt32)IPAddress.HostToNetworkOrder(ConvertIp.ToInt(txtIPv4From.Text));
                var ipTo = (UInt32)IPAddress.HostToNetworkOrder(ConvertIp.ToInt(txtIPv4To.Text));
                // Equal From and To passes as a one-address range. Only From greater than To
                // fails, and focus goes to From.
                if (ipFrom > ipTo)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtIPv4From.Focus();
                    return;
                }
            }
            if (txtHttpPortNo.Visible)
            {
                // The port is checked against the reserved list from SaCommonDefine. Any non-zero
                // result rejects it.
                if (0 != AcCommon.CheckParam.ProtocolPortNum(HttpPortNo, SaCommonDefine.GetReservedHttpPorts()))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtHttpPortNo.Focus();
                    return;
                }
            }
            if (txtFtpPortNo.Visible)
            {
                if (0 != AcCommon.CheckParam.ProtocolPortNum(FtpPortNo, SaCommonDefine.GetReservedFtpPorts()))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    txtFtpPortNo.Focus();
                    return;
                }
            }

            // Setting DialogResult closes a modally shown form, and the caller then reads the
            // properties. The Cancel button gets its DialogResult from InitializeComponent.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// IPアドレス、ポート番号、ユーザー名、パスワードのいずれかが未入力の場合は、保存ボタンを無効にして、
        /// 入力済みならば、保存ボタンを有効にする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Hidden boxes are ignored. The first visible empty box ends the scan and disables the
            // Set button. For example, clearing the FTP port disables it, and typing one digit
            // back enables it again if the other visible boxes still have text.
            var isAllOk = true;
            for (var l = 0; l < m_textBoxList.Count; l++)
            {
                if (!m_textBoxList[l].Visible)
                {
                    continue;
                }
                if (string.IsNullOrEmpty(m_textBoxList[l].Text))
                {
                    isAllOk = false;
                    break;
                }
            }
            btnSave.Enabled = isAllOk;
        }

        /// <summary>
        /// 入力チェックをする値を入力する項目をリストに追加して、TextChangedイベントにチェック処理を登録する
        /// </summary>
        /// <param name="newTextBox">新規追加したいTextBox</param>
        protected void AddTextBox(TextBoxExt newTextBox)
        {
            // The handler is attached and the box recorded together. Registering the same box
            // twice would make it appear twice in the list and run the handler twice, with the
            // same result.
            newTextBox.TextChanged += new EventHandler(TextBox_TextChanged);
            this.m_textBoxList.Add(newTextBox);
        }

        /// <summary>
        /// Records the device types passed to the constructor.
        /// </summary>
        protected CmnDeviceInfoForm.DeviceTypes m_eSupportDeviceType = DeviceTypes.All;
        /// <summary>
        /// The initializer runs before the constructor body, so AddTextBox can add to this list
        /// during construction.
        /// </summary>
        protected List<TextBoxExt> m_textBoxList = new List<TextBoxExt>();

        #region Windows フォーム デザイナによって生成されたコード

        /// <MetodoDef DefType="I">
        ///     <Uso><![CDATA[
        ///     使われないリソースをクリアする
        ///     ]]></Uso>
        ///     <Argumento Nombre="disposing" DefType="I" Uso ="O">マネージ リソースを破棄する場合はtrue、それ以外の場合はfalse</Argumento>
        /// </MetodoDef>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, if one was created, before the base form
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <MetodoDef DefType="I">
        ///     <Uso><![CDATA[
        ///     デザイナ サポートに必要なメソッドです
        ///     ]]></Uso>
        /// </MetodoDef>
        private void InitializeComponent()
        {
            this.txtIPv4From = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv4From = new System.Windows.Forms.Label();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblHttpPort = new System.Windows.Forms.Label();
            this.txtUserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtFtpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblFtpPort = new System.Windows.Forms.Label();
            this.txtIPv4To = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblIPv4To = new System.Windows.Forms.Label();
            this.cmbModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblSeqNo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblRange = new System.Windows.Forms.Label();
            this.lblBackModel = new System.Windows.Forms.Label();
            this.lblBackIPv4AddrFrom = new System.Windows.Forms.Label();
            this.lblBackIPv4AddrTo = new System.Windows.Forms.Label();
            this.lblBackHttpPortNo = new System.Windows.Forms.Label();
            this.lblBackFtpPortNo = new System.Windows.Forms.Label();
            this.lblBackUserName = new System.Windows.Forms.Label();
            this.lblBackPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtIPv4From
            // 
            this.txtIPv4From.EnableCopyPaste = true;
            this.txtIPv4From.LimitedMode = true;
            this.txtIPv4From.Location = new System.Drawing.Point(163, 47);
            this.txtIPv4From.MaxLength = 15;
            this.txtIPv4From.Name = "txtIPv4From";
            this.txtIPv4From.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4From.TabIndex = 5;
            this.txtIPv4From.ValidCharcters = "";
            // 
            // lblIPv4From
            // 
            this.lblIPv4From.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblIPv4From.ForeColor = System.Drawing.Color.White;
            this.lblIPv4From.Location = new System.Drawing.Point(158, 10);
            this.lblIPv4From.Name = "lblIPv4From";
            this.lblIPv4From.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4From.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4From.TabIndex = 3;
            this.lblIPv4From.Text = "IP address";
            this.lblIPv4From.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(311, 130);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(133, 20);
            this.txtHttpPortNo.TabIndex = 18;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblHttpPort
            // 
            this.lblHttpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblHttpPort.ForeColor = System.Drawing.Color.White;
            this.lblHttpPort.Location = new System.Drawing.Point(305, 93);
            this.lblHttpPort.Name = "lblHttpPort";
            this.lblHttpPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblHttpPort.Size = new System.Drawing.Size(144, 29);
            this.lblHttpPort.TabIndex = 16;
            this.lblHttpPort.Text = "HTTP port";
            this.lblHttpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(16, 130);
            this.txtUserName.MaxLength = 14;
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.ShortcutsEnabled = false;
            this.txtUserName.Size = new System.Drawing.Size(133, 20);
            this.txtUserName.TabIndex = 12;
            this.txtUserName.ValidCharcters = "";
            // 
            // lblUserName
            // 
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Location = new System.Drawing.Point(11, 93);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblUserName.Size = new System.Drawing.Size(144, 29);
            this.lblUserName.TabIndex = 10;
            this.lblUserName.Text = "User name";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(163, 130);
            this.txtPassword.MaxLength = 8;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(133, 20);
            this.txtPassword.TabIndex = 15;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidCharcters = "";
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblPassword.ForeColor = System.Drawing.Color.White;
            this.lblPassword.Location = new System.Drawing.Point(158, 93);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblPassword.Size = new System.Drawing.Size(144, 29);
            this.lblPassword.TabIndex = 13;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtFtpPortNo
            // 
            this.txtFtpPortNo.EnableCopyPaste = true;
            this.txtFtpPortNo.LimitedMode = true;
            this.txtFtpPortNo.Location = new System.Drawing.Point(457, 130);
            this.txtFtpPortNo.MaxLength = 5;
            this.txtFtpPortNo.Name = "txtFtpPortNo";
            this.txtFtpPortNo.Size = new System.Drawing.Size(133, 20);
            this.txtFtpPortNo.TabIndex = 21;
            this.txtFtpPortNo.ValidCharcters = "";
            // 
            // lblFtpPort
            // 
            this.lblFtpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblFtpPort.ForeColor = System.Drawing.Color.White;
            this.lblFtpPort.Location = new System.Drawing.Point(452, 93);
            this.lblFtpPort.Name = "lblFtpPort";
            this.lblFtpPort.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFtpPort.Size = new System.Drawing.Size(144, 29);
            this.lblFtpPort.TabIndex = 19;
            this.lblFtpPort.Text = "FTP port";
            this.lblFtpPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4To
            // 
            this.txtIPv4To.EnableCopyPaste = true;
            this.txtIPv4To.LimitedMode = true;
            this.txtIPv4To.Location = new System.Drawing.Point(332, 47);
            this.txtIPv4To.MaxLength = 15;
            this.txtIPv4To.Name = "txtIPv4To";
            this.txtIPv4To.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4To.TabIndex = 9;
            this.txtIPv4To.ValidCharcters = "";
            // 
            // lblIPv4To
            // 
            this.lblIPv4To.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblIPv4To.ForeColor = System.Drawing.Color.White;
            this.lblIPv4To.Location = new System.Drawing.Point(327, 10);
            this.lblIPv4To.Name = "lblIPv4To";
            this.lblIPv4To.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4To.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4To.TabIndex = 7;
            this.lblIPv4To.Text = "IP address";
            this.lblIPv4To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownHeight = 257;
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.IntegralHeight = false;
            this.cmbModel.Location = new System.Drawing.Point(16, 46);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(133, 22);
            this.cmbModel.TabIndex = 2;
            // 
            // lblModel
            // 
            this.lblModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(50)))));
            this.lblModel.ForeColor = System.Drawing.Color.White;
            this.lblModel.Location = new System.Drawing.Point(11, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblModel.Size = new System.Drawing.Size(144, 29);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeqNo
            // 
            this.lblSeqNo.ForeColor = System.Drawing.Color.White;
            this.lblSeqNo.Location = new System.Drawing.Point(10, 170);
            this.lblSeqNo.Name = "lblSeqNo";
            this.lblSeqNo.Size = new System.Drawing.Size(145, 20);
            this.lblSeqNo.TabIndex = 22;
            this.lblSeqNo.Text = "999";
            this.lblSeqNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSeqNo.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(517, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(424, 167);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 23;
            this.btnSave.Text = "Set";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.ForeColor = System.Drawing.Color.White;
            this.lblRange.Location = new System.Drawing.Point(307, 49);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(19, 14);
            this.lblRange.TabIndex = 6;
            this.lblRange.Text = "～";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBackModel
            // 
            this.lblBackModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackModel.Location = new System.Drawing.Point(11, 40);
            this.lblBackModel.Name = "lblBackModel";
            this.lblBackModel.Size = new System.Drawing.Size(144, 34);
            this.lblBackModel.TabIndex = 1;
            // 
            // lblBackIPv4AddrFrom
            // 
            this.lblBackIPv4AddrFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackIPv4AddrFrom.Location = new System.Drawing.Point(158, 40);
            this.lblBackIPv4AddrFrom.Name = "lblBackIPv4AddrFrom";
            this.lblBackIPv4AddrFrom.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrFrom.TabIndex = 4;
            // 
            // lblBackIPv4AddrTo
            // 
            this.lblBackIPv4AddrTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackIPv4AddrTo.Location = new System.Drawing.Point(327, 40);
            this.lblBackIPv4AddrTo.Name = "lblBackIPv4AddrTo";
            this.lblBackIPv4AddrTo.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrTo.TabIndex = 8;
            // 
            // lblBackHttpPortNo
            // 
            this.lblBackHttpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackHttpPortNo.Location = new System.Drawing.Point(305, 123);
            this.lblBackHttpPortNo.Name = "lblBackHttpPortNo";
            this.lblBackHttpPortNo.Size = new System.Drawing.Size(144, 34);
            this.lblBackHttpPortNo.TabIndex = 17;
            // 
            // lblBackFtpPortNo
            // 
            this.lblBackFtpPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackFtpPortNo.Location = new System.Drawing.Point(452, 123);
            this.lblBackFtpPortNo.Name = "lblBackFtpPortNo";
            this.lblBackFtpPortNo.Size = new System.Drawing.Size(144, 34);
            this.lblBackFtpPortNo.TabIndex = 20;
            // 
            // lblBackUserName
            // 
            this.lblBackUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackUserName.Location = new System.Drawing.Point(11, 123);
            this.lblBackUserName.Name = "lblBackUserName";
            this.lblBackUserName.Size = new System.Drawing.Size(144, 34);
            this.lblBackUserName.TabIndex = 11;
            // 
            // lblBackPassword
            // 
            this.lblBackPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(142)))), ((int)(((byte)(171)))));
            this.lblBackPassword.Location = new System.Drawing.Point(158, 123);
            this.lblBackPassword.Name = "lblBackPassword";
            this.lblBackPassword.Size = new System.Drawing.Size(144, 34);
            this.lblBackPassword.TabIndex = 14;
            // 
            // CmnDeviceInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
            this.ClientSize = new System.Drawing.Size(606, 201);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblIPv4To);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.txtIPv4To);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblBackIPv4AddrTo);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblFtpPort);
            this.Controls.Add(this.txtFtpPortNo);
            this.Controls.Add(this.lblHttpPort);
            this.Controls.Add(this.txtHttpPortNo);
            this.Controls.Add(this.lblIPv4From);
            this.Controls.Add(this.txtIPv4From);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.cmbModel);
            this.Controls.Add(this.lblBackPassword);
            this.Controls.Add(this.lblBackUserName);
            this.Controls.Add(this.lblBackFtpPortNo);
            this.Controls.Add(this.lblBackHttpPortNo);
            this.Controls.Add(this.lblBackIPv4AddrFrom);
            this.Controls.Add(this.lblBackModel);
            this.Controls.Add(this.lblSeqNo);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CmnDeviceInfoForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Device information";
            this.Load += new System.EventHandler(this.CmnDeviceInfoForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Matches SetFocus's signature so that Load can pass it to BeginInvoke with the control ID
        /// as the single argument.
        /// </summary>
        protected delegate void DelegateSetFocus(int controlId);

        /// <summary>
        /// 必要なデザイナ変数です
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

    }
}
