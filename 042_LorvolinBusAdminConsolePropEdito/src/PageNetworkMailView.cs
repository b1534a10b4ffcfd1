/*
 * Fills and reads back a mail settings page (SMTP and POP server addresses, port, authentication,
 * user name, password, sender, security and four recipients with error/alarm check boxes) against
 * the rows of the inherited PageDataDS table, picking the control for each row by its ItemID.
 * SetPageData copies each row's Title into a label and its stored value into the matching text
 * box, combo box or check box. GetPageData walks the same rows the other way, writing text, combo
 * internal values and 0/1 check states back into row.Value in place, and stops at the first SMTP
 * port that fails validation. The constructor builds the controls, colours them and, for the Japan
 * destination type, hides the security row and closes the gap it leaves. A handler on the security
 * combo forces and locks the authentication combo whenever the security value is nonzero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNX.Properties;
using SystemAdmin = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// [PR0433]iPhoneコール帯に「メール設定(iOS)」タブ追加　
    /// [PR0433]可変項目“ネットワーク設定－メール”追加
    /// </summary>
    public partial class PageNetworkMailView : PageBaseView
    {
        #region "public method"

        /// <summary>
        /// constructor
        /// </summary>
        public PageNetworkMailView()
        {
            // Must run first: every control field used below, including the panels moved for the
            // Japan layout, is created here and is null until then.
            InitializeComponent();
            // Colours are applied to the child controls created above, so this call has to follow
            // InitializeComponent.
            InitializeView();

            //PR4319対応
            if (AcCommon.SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.Japan)
            {
                // For Japan the security panel is hidden and the rows under it are shifted up by
                // its height so no blank band remains. With the designer values (height 31), the
                // recipient header moves from y 315 to 284 and the first recipient panel from 348
                // to 317. The 10 px gap under the SMTP/POP block is kept, because the hidden panel
                // sat at y 274. Only these five controls move. A change to the security panel's
                // height or to the row order in the designer changes the offset applied here.
                this.pnl_Security.Visible = false;
                (this.lbl_ToMailAddr_Title).Location = new System.Drawing.Point(lbl_ToMailAddr_Title.Location.X, lbl_ToMailAddr_Title.Location.Y - pnl_Security.Height);
                (this.pnl_ToMailAddr1).Location = new System.Drawing.Point(pnl_ToMailAddr1.Location.X, pnl_ToMailAddr1.Location.Y - pnl_Security.Height);
                (this.pnl_ToMailAddr2).Location = new System.Drawing.Point(pnl_ToMailAddr2.Location.X, pnl_ToMailAddr2.Location.Y - pnl_Security.Height);
                (this.pnl_ToMailAddr3).Location = new System.Drawing.Point(pnl_ToMailAddr3.Location.X, pnl_ToMailAddr3.Location.Y - pnl_Security.Height);
                (this.pnl_ToMailAddr4).Location = new System.Drawing.Point(pnl_ToMailAddr4.Location.X, pnl_ToMailAddr4.Location.Y - pnl_Security.Height);
            }
        }

        #endregion "public method"

        #region "protected method"

        /// <summary>
        /// setting display and text
        /// </summary>
        private void InitializeView()
        {
            // Page background and text colours come from the application settings, not from the
            // designer values.
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            // Setting ForeColor on this control is inherited by children that do not set their
            // own, such as the check boxes; the labels keep their explicit white text.
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            //set label, textbox
            SetCtrlColors(this.Controls);
        }

        /// <summary>
        /// setting label color and data
        /// </summary>
        protected override void SetPageData()
        {
            // Each row of the inherited table is matched to a control by ItemID. Rows whose ItemID
            // has no case below are skipped. The order of the rows decides the order in which
            // controls are filled.
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // NETWORK_MAIL_ and TOMAILADDRESS_ rows only supply heading text. They have no
                // input control and are not written back by GetPageData.
                switch (row.ItemID)
                {
                    //ネットワーク設定 - メール
                    case (int)AcCommon.ItemID.ItemIDs.NETWORK_MAIL_:
                        {
                            this.lbl_NWMail_Title.Text = row.Title;
                            break;
                        }
                    //SMTPサーバーアドレス
                    case (int)AcCommon.ItemID.ItemIDs.SMTPSERVERADDRESS_S:
                        {
                            this.lbl_SMTPSvrAddr_Title.Text = row.Title;
                            // Every text field is passed first to SetTextProcData and then to
                            // SetTextData, both inherited. Keep this pair and its order when
                            // adding a new text row.
                            this.SetTextProcData(ref this.txt_SMTPSvrAddr, row);    //PR0455
                            SetTextData(ref this.txt_SMTPSvrAddr, row);
                            break;
                        }
                    //SMTPポート番号
                    case (int)AcCommon.ItemID.ItemIDs.SMTP_PORTNUMBER_D:
                        {
                            this.lbl_SMTPPort_Title.Text = row.Title;
                            this.SetTextProcData(ref this.txt_SMTPPort, row);    //PR0455
                            SetTextData(ref this.txt_SMTPPort, row);
                            break;
                        }	
                    //POPサーバーアドレス
                    case (int)AcCommon.ItemID.ItemIDs.POPSERVERADDRESS_S:
                        {
                            this.lbl_POPSvrAddr_Title.Text = row.Title;
                            this.SetTextProcData(ref this.txt_POPSvrAddr, row);    //PR0455
                            SetTextData(ref this.txt_POPSvrAddr, row);  
                            break;
                        }
                    //認証方法
                    case (int)AcCommon.ItemID.ItemIDs.AUTHENTICATIONEMTHODS_D:
                        {
                            this.lbl_Auth_Title.Text = row.Title;
                            // Combo rows are filled through the inherited SetComboData.
                            // GetPageData later reads the same combo back with GetInternalVal.
                            SetComboData(ref this.cmb_Auth, row);
                            break;
                        }
                    //ユーザー名
                    case (int)AcCommon.ItemID.ItemIDs.USERNAME_S:
                        {
                            this.lbl_MailUserName_Title.Text = row.Title;
                            this.SetTextProcData(ref this.txt_MailUserName, row);    //PR0455
                            SetTextData(ref this.txt_MailUserName, row);
                            break;
                        }
                    //パスワード
                    case (int)AcCommon.ItemID.ItemIDs.PASSWORD_S:
                        {
                            this.lbl_MailPassword_Title.Text = row.Title;
                            this.SetTextProcData(ref this.txt_MailPassword, row);    //PR0455
                            SetTextData(ref this.txt_MailPassword, row);
                            break;
                        }
                    //送信元メールアドレス
                    case (int)AcCommon.ItemID.ItemIDs.SENDINGFROMMAILADDRESS_S:
                        {
                            this.lbl_FromMailAddr_Title.Text = row.Title;
                            this.SetTextProcData(ref this.txt_FromMailAddr, row);    //PR0455
                            SetTextData(ref this.txt_FromMailAddr, row);  
                            break;
                        }
                    //PR4319 通知先の暗号はセキュリティの設定に従う
                    //セキュリティ
                    case (int)AcCommon.ItemID.ItemIDs.CONNECTION_SECURITY:
                        {
                            this.lbl_Security_Title.Text = row.Title;
                            // cmb_Security's SelectedIndexChanged is wired to
                            // cmb_Security_SelectedIndexChanged in the designer. Any selection
                            // change made while loading therefore runs that handler, which can set
                            // and disable cmb_Auth. If the auth row was loaded earlier, its shown
                            // value can be replaced this way.
                            this.SetComboData(ref this.cmb_Security, row);  
                            break;
                        }
                    //PR4319 通知先の暗号はセキュリティの設定に従う
                    //送信先メールアドレス
                    case (int)AcCommon.ItemID.ItemIDs.TOMAILADDRESS_:
                        {
                            // This heading is set from its own row. Recipient titles below are
                            // built separately from their own rows.
                            this.lbl_ToMailAddr_Title.Text = row.Title;
                            break;
                        }
                    //通知先1 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1MAILADDRESS1_S:
                        {
                            // The recipient label appends its slot number to the row title: a
                            // title "X" is shown as "X 1". Slots 2 to 4 do the same with their own
                            // number.
                            this.lbl_ToMailAddr1_Title.Text = string.Format("{0} 1", row.Title);
                            this.SetTextProcData(ref this.txt_ToMailAddr1, row);    //PR0455
                            SetTextData(ref this.txt_ToMailAddr1, row);
                            break;
                        }
                    //通知先1 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1_RECEPTIONSETTING_ERROR_T:
                        {
                            // Each check box takes both its caption and its checked state from its
                            // own row, so the Error/Alarm captions set in the designer are
                            // replaced when such a row exists.
                            this.chk_Error1.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Error1, row);
                            break;
                        }
                    //通知先1 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1_RECEPTIONSETTING_ALERM_T:
                        {
                            this.chk_Alarm1.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Alarm1, row);
                            break;
                        }
                    //通知先2 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2MAILADDRESS1_S:
                        {
                            this.lbl_ToMailAddr2_Title.Text = string.Format("{0} 2", row.Title);
                            this.SetTextProcData(ref this.txt_ToMailAddr2, row);    //PR0455
                            SetTextData(ref this.txt_ToMailAddr2, row);
                            break;
                        }
                    //通知先2 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2_RECEPTIONSETTING_ERROR_T:
                        {
                            this.chk_Error2.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Error2, row);
                            break;
                        }
                    //通知先2 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2_RECEPTIONSETTING_ALERM_T:
                        {
                            this.chk_Alarm2.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Alarm2, row);
                            break;
                        }
                    //通知先3 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3MAILADDRESS1_S:
                        {
                            this.lbl_ToMailAddr3_Title.Text = string.Format("{0} 3", row.Title);
                            this.SetTextProcData(ref this.txt_ToMailAddr3, row);    //PR0455
                            SetTextData(ref this.txt_ToMailAddr3, row);
                            break;
                        }
                    //通知先3 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3_RECEPTIONSETTING_ERROR_T:
                        {
                            this.chk_Error3.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Error3, row);
                            break;
                        }
                    //通知先3 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3_RECEPTIONSETTING_ALERM_T:
                        {
                            // This case sets the data before the caption, unlike the other check
                            // box cases. The two steps touch different properties, so the order
                            // does not change the result.
                            this.SetCheckBoxData(ref this.chk_Alarm3, row);
                            this.chk_Alarm3.Text = row.Title;
                            break;
                        }
                    //通知先4 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4MAILADDRESS1_S:
                        {
                            this.lbl_ToMailAddr4_Title.Text = string.Format("{0} 4", row.Title);
                            this.SetTextProcData(ref this.txt_ToMailAddr4, row);    //PR0455
                            SetTextData(ref this.txt_ToMailAddr4, row);
                            break;
                        }
                    //通知先4 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4_RECEPTIONSETTING_ERROR_T:
                        {
                            this.chk_Error4.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Error4, row);
                            break;
                        }
                    //通知先4 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4_RECEPTIONSETTING_ALERM_T:
                        {
                            this.chk_Alarm4.Text = row.Title;
                            this.SetCheckBoxData(ref this.chk_Alarm4, row);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// SetFocus
        /// </summary>
        /// <param name="itemID"></param>
        public override void SetFocus(int itemID)
        {
            // Moves focus to the input for the given ItemID. Only the text-box items listed have a
            // case. The port, combo and check box items, along with unknown IDs, leave the focus
            // unchanged.
            switch (itemID)
            {
                //ネットワーク設定 - メール
                //SMTPサーバーアドレス
                case (int)AcCommon.ItemID.ItemIDs.SMTPSERVERADDRESS_S:
                    {
                        (this.txt_SMTPSvrAddr).Focus();
                        break;
                    }
                //SMTPポート番号
                //認証方法
                //POPサーバーアドレス
                case (int)AcCommon.ItemID.ItemIDs.POPSERVERADDRESS_S:
                    {
                        (this.txt_POPSvrAddr).Focus();
                        break;
                    }
                //ユーザー名
                case (int)AcCommon.ItemID.ItemIDs.USERNAME_S:
                    {
                        (this.txt_MailUserName).Focus();
                        break;
                    }
                //パスワード
                case (int)AcCommon.ItemID.ItemIDs.PASSWORD_S:
                    {
                        (this.txt_MailPassword).Focus();
                        break;
                    }
                //送信元メールアドレス
                case (int)AcCommon.ItemID.ItemIDs.SENDINGFROMMAILADDRESS_S:
                    {
                        (this.txt_FromMailAddr).Focus();
                        break;
                    }
                //セキュリティ
                //送信先メールアドレス
                //通知先1 - メールアドレス 1
                case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1MAILADDRESS1_S:
                    {
                        (this.txt_ToMailAddr1).Focus();
                        break;
                    }
                //通知先1 - 受信設定(障害)
                //通知先1 - 受信設定(アラーム)
                //通知先2 - メールアドレス 1
                case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2MAILADDRESS1_S:
                    {
                        (this.txt_ToMailAddr2).Focus();
                        break;
                    }
                //通知先2 - 受信設定(障害)
                //通知先2 - 受信設定(アラーム)
                //通知先3 - メールアドレス 1
                case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3MAILADDRESS1_S:
                    {
                        (this.txt_ToMailAddr3).Focus();
                        break;
                    }
                //通知先3 - 受信設定(障害)
                //通知先3 - 受信設定(アラーム)
                //通知先4 - メールアドレス 1
                case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4MAILADDRESS1_S:
                    {
                        (this.txt_ToMailAddr4).Focus();
                        break;
                    }
                //通知先4 - 受信設定(障害)
                //通知先4 - 受信設定(アラーム)
            }
        }

        /// <summary>
        /// 変更中のデータ受け取りメソッド
        /// </summary>
        /// <param name="pageDataDS"></param>
        /// <returns></returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Starts as true and is cleared only by the SMTP port case. It is also the signal that
            // stops the row loop below.
            bool returnValue = true;
            string stringValue;
            int intValue;
            int mode;
            int result;

            // Both reading and writing use the inherited table, not the table passed in through
            // the ref parameter. Values are stored into the same row objects that SetPageData read
            // from.
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                // Text rows store the raw Text as is, with no trimming and no empty check. Only
                // the port is validated.
                switch (row.ItemID)
                {
                    //SMTPサーバーアドレス
                    case (int)AcCommon.ItemID.ItemIDs.SMTPSERVERADDRESS_S:
                        {
                            stringValue = (this.txt_SMTPSvrAddr).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //SMTPポート番号
                    case (int)AcCommon.ItemID.ItemIDs.SMTP_PORTNUMBER_D:
                        {
                            stringValue = (this.txt_SMTPPort).Text;
                            // An empty port fails at once. The text box gets focus so the user
                            // lands on the bad field, and the inner break leaves only the switch;
                            // the loop is ended by the check after it.
                            if (string.IsNullOrEmpty(stringValue))
                            {
                                (this.txt_SMTPPort).Focus();
                                returnValue = false;
                                break;
                            }
                            else if (int.TryParse(stringValue, out intValue))
                            {
                                // The parsed port counts as valid only when
                                // CheckParam.ProtocolPortNum returns 0; any other return value
                                // counts as a failure. Text such as "abc" never gets this far,
                                // because TryParse fails first and the else branch below runs.
                                result = CheckParam.ProtocolPortNum(intValue);
                                if (result == 0)
                                {
                                    // The port is stored as an int, while the address rows store
                                    // strings. The row's previous value stays unchanged on every
                                    // failure path.
                                    row.Value = intValue;
                                }
                                else
                                {
                                    (this.txt_SMTPPort).Focus();
                                    returnValue = false;
                                    break;
                                }
                            }
                            else
                            {
                                (this.txt_SMTPPort).Focus();
                                returnValue = false;
                                break;
                            }
                            // This is reached only on success, after row.Value was set. Failure
                            // paths have already left the switch through their own break.
                            break;
                        }
                    //POPサーバーアドレス
                    case (int)AcCommon.ItemID.ItemIDs.POPSERVERADDRESS_S:
                        {
                            stringValue = (this.txt_POPSvrAddr).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //認証方法
                    case (int)AcCommon.ItemID.ItemIDs.AUTHENTICATIONEMTHODS_D:
                        {
                            // Whatever internal value the combo holds is stored, including the
                            // fixed value forced by the security handler while cmb_Auth is
                            // disabled.
                            row.Value = this.cmb_Auth.GetInternalVal();
                            break;
                        }
                    //ユーザー名
                    case (int)AcCommon.ItemID.ItemIDs.USERNAME_S:
                        {
                            stringValue = (this.txt_MailUserName).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //パスワード
                    case (int)AcCommon.ItemID.ItemIDs.PASSWORD_S:
                        {
                            stringValue = (this.txt_MailPassword).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //送信元メールアドレス
                    case (int)AcCommon.ItemID.ItemIDs.SENDINGFROMMAILADDRESS_S:
                        {
                            stringValue = (this.txt_FromMailAddr).Text;
                            row.Value = stringValue;
                            break;
                        }
                    // セキュリティ
                    case (int)AcCommon.ItemID.ItemIDs.CONNECTION_SECURITY:
                        {
                            // The security row is read back even for the Japan destination type,
                            // where its panel is hidden, so the combo's current internal value is
                            // still saved.
                            row.Value = this.cmb_Security.GetInternalVal();
                            break;
                        }
                    //通知先1 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1MAILADDRESS1_S:
                        {
                            stringValue = (this.txt_ToMailAddr1).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //通知先1 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1_RECEPTIONSETTING_ERROR_T:
                        {
                            // Check boxes are saved as the int 1 when checked and 0 when not. The
                            // same mapping is repeated for each error and alarm row of recipients
                            // 1 to 4.
                            if (this.chk_Error1.Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先1 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION1_RECEPTIONSETTING_ALERM_T:
                        {
                            if ((this.chk_Alarm1).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先2 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2MAILADDRESS1_S:
                        {
                            stringValue = (this.txt_ToMailAddr2).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //通知先2 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2_RECEPTIONSETTING_ERROR_T:
                        {
                            if ((this.chk_Error2).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先2 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION2_RECEPTIONSETTING_ALERM_T:
                        {
                            if ((this.chk_Alarm2).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先3 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3MAILADDRESS1_S:
                        {
                            stringValue = (this.txt_ToMailAddr3).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //通知先3 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3_RECEPTIONSETTING_ERROR_T:
                        {
                            if ((this.chk_Error3).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先3 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION3_RECEPTIONSETTING_ALERM_T:
                        {
                            if ((this.chk_Alarm3).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先4 - メールアドレス 1
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4MAILADDRESS1_S:
                        {
                            stringValue = (this.txt_ToMailAddr4).Text;
                            row.Value = stringValue;
                            break;
                        }
                    //通知先4 - 受信設定(障害)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4_RECEPTIONSETTING_ERROR_T:
                        {
                            if ((this.chk_Error4).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                    //通知先4 - 受信設定(アラーム)
                    case (int)AcCommon.ItemID.ItemIDs.NOTIFICATIONDESTINATION4_RECEPTIONSETTING_ALERM_T:
                        {
                            if ((this.chk_Alarm4).Checked)
                            {
                                mode = 1;
                            }
                            else
                            {
                                mode = 0;
                            }
                            row.Value = mode;
                            break;
                        }
                }

                // Stops at the first failure. Rows after the port row keep their old values, and
                // rows before it have already been overwritten. For example, if the sender row
                // comes before a port "abc", the new sender text is stored but later recipient
                // rows are not.
                if (!returnValue)
                {
                    break;
                }
            }

            // The ref parameter is pointed at the inherited data set on success and on failure
            // alike, so callers must check the return value before trusting it.
            pageDataDS = this.PageDataDS;

            // False only when the SMTP port was empty, not an integer, or rejected by the port
            // check; focus is then on txt_SMTPPort.
            return returnValue;
        }

        #endregion "protected method"

        #region "jnote #12"

        /// <summary>
        /// Runs whenever the security combo's selection changes, including changes made while
        /// SetPageData loads it. It keeps cmb_Auth consistent with the security value.
        /// </summary>
        private void cmb_Security_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The direct cast throws if sender is not a ComboBoxExt. The null test below only
            // covers a null sender.
            ComboBoxExt target = (ComboBoxExt)sender;
            if (target == null) return;

            // Any nonzero security value locks authentication. Only the value 0 leaves the user
            // free to choose it.
            if (target.GetInternalVal() != 0) //  none	 
            {
                // Sets the auth combo to internal value 2 and disables it, so the user cannot
                // change it while security is nonzero. GetPageData then reads 2 for the auth row.
                // Choosing security 0 re-enables the combo but keeps the 2 until the user changes
                // it.
                this.cmb_Auth.SetInternalVal(2);   //  LOGIN
                (this.cmb_Auth).Enabled = false;
            }
            else //  starttls/ssltls	
            {
                (this.cmb_Auth).Enabled = true;
            }
        }

        #endregion "jnote #12"
    }   //class
}   //namespace
