/*
 * Builds the row set for one settings page at a time: mail and alarm notification destinations,
 * NTP time sync, basic user settings, user registration, administrator authentication and linked
 * system management. Each GetPageData method starts from a new PageDataDS and appends PageDataDT
 * rows in display order. Each row gets an ItemID from Define.PageItemID and usually a title from
 * GetWord. Editable rows also get data from the RecProperties passed in, either through GetValue
 * directly or through the shared MakeTextProp, MakeTextData, MakeComboData and MakeCheckBoxData
 * helpers. The page methods keep their working data in locals, so every call begins with an empty
 * data set. The final group of methods chooses between a base property kind and its NV3
 * counterpart using this model's RecType and RecVersion, and mirrors writes into both kinds when
 * the newer kind applies.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcFileIO;

using Lorvolin.Bus.AdminConsole.dbAccess;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのモデル
    /// </summary>
    /// <remarks>
    /// View表示用データ処理全般を行う
    /// </remarks>
    public partial class PropEditorNVMainModel
    {
        //--------------------
        // Public Method
        //--------------------
        #region ページデータ取得

        // #33878 文字列設定画面入力可能最大文字数対応 Start
        /// <summary>
        /// ネットワーク連携 通報先情報 メールページ データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>メールページ出力データ</returns>
        public PageDataDS GetPageData_PageNetworkMailView(RecProperties recProp)
        {
            // A fresh data set per call, so rows from an earlier call never carry over. The page's
            // row order is exactly the order of the Rows.Add calls below, so moving a block moves
            // that item on the page.
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow dr;

            // Header row: it has only an ItemID and a title and reads nothing from recProp. The
            // other title-only rows in these methods follow the same pattern.
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailName);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailIniUseRec1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailIniUseRec);

            // Text rows on this page call MakeTextProp and then MakeTextData for the same property
            // kind on the same row before adding it to the table. Both calls get the row and
            // recProp, so both must run before Rows.Add for the row to be complete when the view
            // reads it.
            this.MakeTextProp(Define.PropertyKind.PropMAIL_USE_REC_CAM_NAME, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_USE_REC_CAM_NAME, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailAddress;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAddress);

            // The mail address passes false as the fourth MakeTextData argument, while the other
            // text rows on this page pass true. Both calls use the same kind.
            this.MakeTextProp(Define.PropertyKind.PropMAIL_ADDRESS, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_ADDRESS, dr, recProp,
                false, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailUserName;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailUserName);

            this.MakeTextProp(Define.PropertyKind.PropMAIL_USER_NAME, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_USER_NAME, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailIntSendPort;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailIntSendPort);

            // The send port is a combo row, so MakeComboData alone fills it and no text property
            // is attached.
            this.MakeComboData(Define.PropertyKind.PropMAIL_INT_SEND_PORT, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailSmtpSsv;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailSmtpService);

            // SMTP and POP3 service rows follow the same text pattern as the user name row, with
            // true and -1, -1 as the trailing MakeTextData arguments.
            this.MakeTextProp(Define.PropertyKind.PropMAIL_SMTP_SERVICE, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_SMTP_SERVICE, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailPop3Ssv;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailPop3Service);

            this.MakeTextProp(Define.PropertyKind.PropMAIL_POP3_SERVICE, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_POP3_SERVICE, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailAuthPass;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAuthPass);

            // The authentication password row is built like the other text rows, with no extra
            // handling in this method.
            this.MakeTextProp(Define.PropertyKind.PropMAIL_AUTH_PASS, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropMAIL_AUTH_PASS, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailSslType;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailSslType);

            // Second combo row on the page, filled from PropMAIL_SSL_TYPE through the
            // three-argument MakeComboData form.
            this.MakeComboData(Define.PropertyKind.PropMAIL_SSL_TYPE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            // Section header for the destination groups; the four groups below each add three rows
            // under it.
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDestinationGroup);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // First of four destination groups. Each group adds three rows in a fixed order: a
            // name, a "use" check box and an attach-image check box. The group number goes in as
            // the index argument, 0 for the first group through 3 for the fourth.
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupName1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            // All four group name rows share PropMAIL_PROPERTY_GROUP. MakeTextProp receives only
            // the kind, so the index given to MakeTextData (0 here) is what separates one group's
            // name from the others.
            this.MakeTextProp(Define.PropertyKind.PropMAIL_PROPERTY_GROUP, dr, recProp);

            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(
                Define.PropertyKind.PropMAIL_PROPERTY_GROUP,
                dr,
                recProp,
                true,
                0,
                -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupUse1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailUse);

            // PropMAIL_USE_GROUP at index 0. The last argument has to match the group's name row
            // so that the three rows of one group refer to the same slot; the false before it is
            // the same for every check box on this page.
            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_USE_GROUP, dr, recProp, false, 0);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupImage1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAttachImage);

            // Attach-image flag for group 0, read from PropMAIL_FILE_FLAG_GROUP with the same
            // index as the use flag above.
            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_FILE_FLAG_GROUP, dr, recProp, false, 0);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Second group: name, use and image rows all pass index 1.
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupName2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropMAIL_PROPERTY_GROUP, dr, recProp);

            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(
                Define.PropertyKind.PropMAIL_PROPERTY_GROUP,
                dr,
                recProp,
                true,
                1,
                -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupUse2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailUse);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_USE_GROUP, dr, recProp, false, 1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupImage2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAttachImage);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_FILE_FLAG_GROUP, dr, recProp, false, 1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Third group: the name row passes index 2, and so do both check box calls below.
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupName3;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropMAIL_PROPERTY_GROUP, dr, recProp);

            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(
                Define.PropertyKind.PropMAIL_PROPERTY_GROUP,
                dr,
                recProp,
                true,
                2,
                -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupUse3;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailUse);
            ds.PageDataDT.Rows.Add(dr);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_USE_GROUP, dr, recProp, false, 2);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupImage3;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAttachImage);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_FILE_FLAG_GROUP, dr, recProp, false, 2);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Fourth and last group uses index 3, the highest slot these properties are read at on
            // this page.
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupName4;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropMAIL_PROPERTY_GROUP, dr, recProp);

            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(
                Define.PropertyKind.PropMAIL_PROPERTY_GROUP,
                dr,
                recProp,
                true,
                3,
                -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupUse4;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailUse);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_USE_GROUP, dr, recProp, false, 3);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdMailDestinationGroupImage4;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailAttachImage);

            this.MakeCheckBoxData(Define.PropertyKind.PropMAIL_FILE_FLAG_GROUP, dr, recProp, false, 3);

            ds.PageDataDT.Rows.Add(dr);

            // The data set holds the header, eight setting rows, the group header and twelve group
            // rows, in that order.
            return ds;
        }

        /// <summary>
        /// ネットワーク連携 警報通知先情報 メールページ データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>メールページ出力データ</returns>
        public PageDataDS GetPageData_PageNetworkAlmView(RecProperties recProp)
        {
            // Same build pattern as the mail page: a new data set, then rows added in display
            // order.
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow dr;

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SAlmNotifyName);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyNwType;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SAlmNotifyNwType);

            // The network type row passes false as the fourth MakeTextData argument, like the mail
            // address row; the group name rows below pass true.
            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_NW_TYPE, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_NW_TYPE, dr, recProp,
                false, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyType;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SAlmNotifyType);

            // The notification type is a combo, so only MakeComboData fills this row.
            this.MakeComboData(Define.PropertyKind.PropNOTIFY_TYPE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            // Header for the eight notification group rows that follow.
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SAlmNotifyGroup);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Eight rows, IdAlmNotifyGroup1 through IdAlmNotifyGroup8, all read PropNOTIFY_GROUP.
            // The MakeTextData index is always the number in the ItemID minus one; for example,
            // IdAlmNotifyGroup5 reads index 4. Every row uses the SMailDmailName title.
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            // MakeTextProp takes the kind without an index, so it gets the same input for all
            // eight rows.
            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 0, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Index 1 for the second group.
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 1, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup3;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 2, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup4;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 3, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup5;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 4, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup6;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 5, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Index 6 for the seventh group.
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup7;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 6, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Last group, index 7, the highest slot of PropNOTIFY_GROUP read here.
            dr.ItemID = (int)Define.PageItemID.IdAlmNotifyGroup8;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SMailDmailName);

            this.MakeTextProp(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNOTIFY_GROUP, dr, recProp,
                true, 7, -1);

            ds.PageDataDT.Rows.Add(dr);

            // Holds the header, the network type and type rows, the group header and the eight
            // group rows.
            return ds;
        }
        // #33878 文字列設定画面入力可能最大文字数対応 End

        /// <summary>
        /// ネットワーク連携 時刻同期 NTPサーバーページ データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>NTPサーバーページ出力データ</returns>
        public PageDataDS GetPageData_PageNetworkNTPView(RecProperties recProp)
        {
            // NTP page rows are built in display order, the same way as the notification pages.
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow dr;

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpName);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpActMode;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpServiceStatus);

            // This combo passes an extra true to MakeComboData, which the mail and alarm combos
            // leave out; the form chosen is handled inside MakeComboData.
            this.MakeComboData(Define.PropertyKind.PropNTP_ACT_MODE, dr, recProp, true);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpPriNtpSrvIp;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpPriNtpSrvIp);

            // Primary and secondary server address rows are text rows with -1 for both index
            // arguments, unlike the group rows on the notification pages, which pass a slot
            // number.
            this.MakeTextProp(Define.PropertyKind.PropNTP_PRI_NTP_SRV_IP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_PRI_NTP_SRV_IP, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpSecNtpSrvIp;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpSecNtpSrvIp);

            this.MakeTextProp(Define.PropertyKind.PropNTP_SEC_NTP_SRV_IP, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_SEC_NTP_SRV_IP, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only header for the automatic correction settings below it.
            dr.ItemID = (int)Define.PageItemID.IdNtpAutoCorrectInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpAutoCorrectInfo);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpCorrectTimeLimt;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpCorrectTimeLimt);

            // The correction limit and interval rows use the same text pattern as the server
            // addresses.
            this.MakeTextProp(Define.PropertyKind.PropNTP_CORRECT_TIME_LIMT, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_CORRECT_TIME_LIMT, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpCorrectTimeInterval;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpLimitInterval);

            this.MakeTextProp(Define.PropertyKind.PropNTP_CORRECT_TIME_INTERVAL, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_CORRECT_TIME_INTERVAL, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpSrvDelayCorrectInterval;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpSrvDelayCorrectInterval);

            // Delay correction interval and delay correction are the last two text rows on the
            // page.
            this.MakeTextProp(Define.PropertyKind.PropNTP_SRV_DELAY_CORRECT_INTERVAL, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_SRV_DELAY_CORRECT_INTERVAL, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdNtpSrvDelayCorrect;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SNtpSrvDelayCorrect);

            this.MakeTextProp(Define.PropertyKind.PropNTP_SRV_DELAY_CORRECT, dr, recProp);
            // #31716 文字列設定画面入力可能最大文字数対応
            this.MakeTextData(Define.PropertyKind.PropNTP_SRV_DELAY_CORRECT, dr, recProp,
                true, -1, -1);
            ds.PageDataDT.Rows.Add(dr);

            // Returns the header, the act mode combo, two server rows, the correction header and
            // four correction text rows.
            return ds;
        }

        /// <summary>
        /// システム設定 ユーザー設定 ユーザー基本設定ページ データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>ユーザー基本設定ページ出力データ</returns>
        public PageDataDS GetPageData_PageUserBaseView(RecProperties recProp)
        {
            // 極小の場合にコンボボックスにSelectedIndex -1で設定すると色が青くなる問題の障害対応
            PageDataDS ds = new PageDataDS();
            // The row variable is reused for every row; each NewPageDataDTRow call replaces it
            // after the previous row has been added.
            PageDataDS.PageDataDTRow dr;
            // Receives each string value read by GetValue, so after any read it holds the most
            // recent value.
            string strDefname = string.Empty;
            // Receives each flag read by GetValue and is reused by every loop in this method.
            bool bvalue = false;
            // Monitor flags for 4 indexes across every camera up to Define.RecCamNum; filled near
            // the end of the method and stored as a two-dimensional array in a row's Value.
            bool[,] bList = new bool[4, Define.RecCamNum];

            // Names for the user choice row: the name at slot 0 of PropUSER_NUM_NAME first, then
            // the names of registered user slots.
            List<string> strDefList = new List<string>();

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserNumInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserNum);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserNum;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserNumUer);

            // User count combo, using the MakeComboData form with a trailing true.
            this.MakeComboData(Define.PropertyKind.PropUSER_NUM, dr, recProp, true);
            ds.PageDataDT.Rows.Add(dr);

            #region 極小の場合にコンボボックスにSelectedIndex -1で設定すると色が青くなる問題の障害対応
            strDefList.Clear();

            // Slot 0 of PropUSER_NUM_NAME goes first in the list, and is added only when it is
            // neither null nor empty.
            recProp.GetValue(Define.PropertyKind.PropUSER_NUM_NAME, 0, ref strDefname);
            if (!string.IsNullOrEmpty(strDefname))
            {
                strDefList.Add(strDefname);
            }

            int i;
            // Scans all 16 user slots. A slot adds its name only when its PropENTRY_USER flag is
            // true and the name is not empty. Example: name "A" at slot 0 of PropUSER_NUM_NAME,
            // slots 0 and 3 registered as "B" and "C", slot 5 registered with an empty name and
            // the rest unregistered gives the list A, B, C.
            for (i = 0; i < 16; i++)
            {
                recProp.GetValue(Define.PropertyKind.PropENTRY_USER, i, ref bvalue);
                if (bvalue)
                {
                    // The name is read only for registered slots; for unregistered ones strDefname
                    // keeps whatever the last read left in it, and that is not added.
                    recProp.GetValue(Define.PropertyKind.PropUSER_LIST_NAME, i, ref strDefname);
                    if (!string.IsNullOrEmpty(strDefname))
                    {
                        strDefList.Add(strDefname);
                    }
                }
            }
            #endregion

            // No title on this row; its Value is the List<string> built above, so a reader looking
            // up IdUserNit must expect a list of strings.
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserNit;
            dr.Value = strDefList;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserNeId;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserNeId);

            // Uses the GetValue overload without an index. The string goes straight into Value,
            // with no Make helper involved.
            recProp.GetValue(Define.PropertyKind.PropUSER_NEWID, ref strDefname);
            dr.Value = strDefname;
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserFactoryDflGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserCmdGroup);

            // Group and start-time combos use the trailing-true MakeComboData form; the brightness
            // combo between them uses the plain form.
            this.MakeComboData(Define.PropertyKind.PropUSER_LEVEL1_DEF_GROUP, dr, recProp, true);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserFactoryDflBright;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserMoBright);

            this.MakeComboData(Define.PropertyKind.PropUSER_LEVEL1_DEF_BRITE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only header above the start-time combo.
            dr.ItemID = (int)Define.PageItemID.IdUserFactoryDflStart;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserStartupTime);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserFactoryDflAootm;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserOnemTime);

            this.MakeComboData(Define.PropertyKind.PropUSER_LEVEL1_DEF_START, dr, recProp, true);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // The management state rows up to IdUserMgmtEnableExt2 carry titles only; none of them
            // reads recProp in this method.
            dr.ItemID = (int)Define.PageItemID.IdUserMgmtEnableAdm;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserAdminState);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserMgmtEnableCntr;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserManageState);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserMgmtEnableDsp;
            // Two words joined with CR LF give this row a two-line title.
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserMonitorState) + "\r\n" 
                + this.GetWord((int)Define.CLCommonWord.SUserOnemTimeEx);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserMgmtEnableExt1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserMgmtStateExt1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserMgmtEnableExt2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserMgmtStateExt2);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only header above the seven live-update timer rows.
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnitSingle;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeMini);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit1;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup1);

            // Each of the seven live-update timer rows reads its own
            // PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP kind at indexes 0 to 3 into a new bool[4].
            // Array position i holds the flag read at index i.
            bool[] bList1 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                // bvalue is overwritten by each read before it is copied into the array.
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP1, index, ref bvalue);
                bList1[index] = bvalue;
            }
            dr.Value = bList1;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit2;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup2);

            // Group 2 follows the same four-index pattern with its own kind.
            bool[] bList2 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP2, index, ref bvalue);
                bList2[index] = bvalue;
            }
            dr.Value = bList2;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit3;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup3);

            // Group 3, same pattern.
            bool[] bList3 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP3, index, ref bvalue);
                bList3[index] = bvalue;
            }
            dr.Value = bList3;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit4;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup4);

            // Group 4, same pattern.
            bool[] bList4 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP4, index, ref bvalue);
                bList4[index] = bvalue;
            }
            dr.Value = bList4;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit5;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup5);

            // Group 5, same pattern.
            bool[] bList5 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP5, index, ref bvalue);
                bList5[index] = bvalue;
            }
            dr.Value = bList5;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit6;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup6);

            // Group 6, same pattern.
            bool[] bList6 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP6, index, ref bvalue);
                bList6[index] = bvalue;
            }
            dr.Value = bList6;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit7;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeGroup7);

            // Group 7 is the last row that carries flags; the row after it has only a title.
            bool[] bList7 = new bool[4];
            for (int index = 0; index < 4; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_LIVE_UPDATE_TIMER_GROUP7, index, ref bvalue);
                bList7[index] = bvalue;
            }
            dr.Value = bList7;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdLiveUpdateTimerUnit8;
            // Title-only row that follows the seven timer groups.
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserLiveUpdatetimeMiniUser);
            ds.PageDataDT.Rows.Add(dr);

            #region 極小の場合にコンボボックスにSelectedIndex -1で設定すると色が青くなる問題の障害対応
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserCntMonitorGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListSp);

            // The outer loop runs over the four indexes and the inner loop over every camera. The
            // GetValue overload with both index and camera fills bList[index, camera], so each
            // array cell matches one property slot. For example, index 2 with camera 0 goes to
            // bList[2, 0].
            for (int index = 0; index < 4; index++)
            {
                for (int camera = 0; camera < Define.RecCamNum; camera++)
                {
                    recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_MAX_MONITOR, index, camera, ref bvalue);
                    bList[index, camera] = bvalue;
                }
            }
            // Value receives the whole bool[,]; its size is 4 by Define.RecCamNum.
            dr.Value = bList;

            ds.PageDataDT.Rows.Add(dr);
            #endregion

            // Row Values on this page include a List<string>, a string, bool[] and bool[,], so
            // each ItemID has a fixed value type that readers must expect.
            return ds;
        }

        /// <summary>
        /// システム設定 ユーザー設定 ユーザー情報登録（一般）ページ データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>ユーザー情報登録（一般）ページ出力データ</returns>
        public PageDataDS GetPageData_PageUserEntryView(RecProperties recProp)
        {
            // 極小の場合にコンボボックスにSelectedIndex -1で設定すると色が青くなる問題の障害対応
            PageDataDS ds = new PageDataDS();
            // One row variable is reused for every row, as in the other page methods.
            PageDataDS.PageDataDTRow dr;

            // One list for each 16-slot property shown on the page. Each is filled in slot order,
            // so list position i is user slot i.
            List<string> strDef1List = new List<string>();
            List<string> strDef2List = new List<string>();
            List<int> numList1 = new List<int>();
            List<int> numList2 = new List<int>();
            List<bool> bList = new List<bool>();
            // Reused for every string read in this method.
            string strDefname = string.Empty;
            // Default ID read from PropUSER_NEWID; compared against every user name further down.
            string strDefid = string.Empty;
            // Reused for every integer read in the two group loops.
            int intDefval = 0;
            bool bvalue = false;

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserList);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Two title-only column header rows for the user list.
            dr.ItemID = (int)Define.PageItemID.IdUserListNumMiniUser;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNameMini);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListNumUser;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNeId);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListLevelGroupSel;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListLevelGroup);

            // Both group combos pass false and then true to MakeComboData, a different argument
            // pattern from the combos on the base page.
            this.MakeComboData(Define.PropertyKind.PropUSER_LEVEL2_DEF_GROUP, dr, recProp, false, true);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListCameraGroupSel;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserViewsGroup);

            this.MakeComboData(Define.PropertyKind.PropUSER_LEVEL2_CAMERA_GROUP, dr, recProp, false, true);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only header for the registration list rows below.
            dr.ItemID = (int)Define.PageItemID.IdUserListEntryInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListEntry);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListUse;

            // All 16 PropENTRY_USER flags are kept, false included, so the list always has 16
            // entries.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropENTRY_USER, index, ref bvalue);
                bList.Add(bvalue);
            }

            dr.Value = bList;
            ds.PageDataDT.Rows.Add(dr);

            // Name at slot 0 of PropUSER_NUM_NAME with no title; the admin setup page uses the
            // same ItemID for a row of its own.
            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupNit;
            recProp.GetValue(Define.PropertyKind.PropUSER_NUM_NAME, 0, ref strDefname);

            dr.Value = strDefname;
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListNameMiniUser;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNameMini);

            // All 16 names are kept whether empty or not, unlike the base page, which skips empty
            // names and unregistered slots.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LIST_NAME, index, ref strDefname);
                strDef1List.Add(strDefname);
            }

            // MakeTextProp runs after the loop; the list is then set as the Value.
            this.MakeTextProp(Define.PropertyKind.PropUSER_LIST_NAME, dr, recProp);

            dr.Value = strDef1List;
            ds.PageDataDT.Rows.Add(dr);

            // デフォルト値反映
            recProp.GetValue(Define.PropertyKind.PropUSER_NEWID, ref strDefid);
            // Adds one IdUserNeId row for every slot whose name equals the default ID. Duplicate
            // names give several rows, and no match gives none. With names x, y, x and default x,
            // two rows follow the names row. An empty default ID matches every empty name in the
            // list.
            for (int i = 0; i < strDef1List.Count; i++)
            {
                if (strDef1List[i] == strDefid)
                {
                    dr = ds.PageDataDT.NewPageDataDTRow();
                    dr.ItemID = (int)Define.PageItemID.IdUserNeId;
                    dr.Value = strDefid;

                    ds.PageDataDT.Rows.Add(dr);
                }
            }

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListNeId;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNeId);

            // All 16 IDs, empty ones included, in slot order.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LIST_NEID, index, ref strDefname);
                strDef2List.Add(strDefname);
            }

            // On this row Value is set before MakeTextProp runs, the reverse of the names row
            // above.
            dr.Value = strDef2List;
            this.MakeTextProp(Define.PropertyKind.PropUSER_LIST_NEID, dr, recProp);

            ds.PageDataDT.Rows.Add(dr);


            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListLevelGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListLevelGroup);


            // Level group number for each of the 16 slots, stored as List<int>.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_DEF_GROUP, index, ref intDefval);
                numList1.Add(intDefval);
            }

            dr.Value = numList1;

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListLevelCameraGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserViewsGroup);

            // Camera group number for each of the 16 slots, read the same way as the level groups.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropUSER_LEVEL2_CAMERA_GROUP, index, ref intDefval);
                numList2.Add(intDefval);
            }

            dr.Value = numList2;
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // The last three rows carry titles only, and this method reads no data for them.
            dr.ItemID = (int)Define.PageItemID.IdUserListCodeMgmt;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserCodeManage);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListCameraGroupInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListCameraGroup);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserListNote;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNote);
            ds.PageDataDT.Rows.Add(dr);

            // Returns 16-entry lists for the flags, names, IDs and both group numbers, plus any
            // default ID rows produced by the name match.
            return ds;
        }

        /// <summary>
        /// システム設定 ユーザー設定 ユーザー認証設定画面 データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>ユーザー認証設定画面出力データ</returns>
        public PageDataDS GetPageData_PageUserAdminSetupView(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow dr;
            // Holds the name at slot 0 of PropUSER_NUM_NAME first; later it is reused for the ID
            // and then for each user name in the loop.
            string strDefname = string.Empty;
            // Default ID from PropUSER_NEWID; used only in the comparison below.
            string defname = string.Empty;
            List<string> strDef1List = new List<string>();
            TextProperty prop = new TextProperty();
            // Receives each slot's registration flag in the loop near the end.
            bool bvalue = false;

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserAdmin);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupNit;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserNit);

            // The name at slot 0 of PropUSER_NUM_NAME becomes this row's Value before MakeTextProp
            // runs.
            recProp.GetValue(Define.PropertyKind.PropUSER_NUM_NAME, 0, ref strDefname);

            dr.Value = strDefname;
            this.MakeTextProp(Define.PropertyKind.PropUSER_NUM_NAME, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            // デフォルト値反映
            recProp.GetValue(Define.PropertyKind.PropUSER_NEWID, ref defname);
            // The IdUserNeId row appears only when the name at slot 0 of PropUSER_NUM_NAME equals
            // the default ID. This check must run before strDefname is overwritten with the ID
            // below, because it compares the name.
            if (strDefname == defname)
            {
                dr = ds.PageDataDT.NewPageDataDTRow();
                dr.ItemID = (int)Define.PageItemID.IdUserNeId;
                dr.Value = defname;
                ds.PageDataDT.Rows.Add(dr);
            }

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupNeId;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListNeId);

            // strDefname is reused: from here on it holds the ID at slot 0 of PropUSER_NUM_ID, not
            // the name.
            recProp.GetValue(Define.PropertyKind.PropUSER_NUM_ID, 0, ref strDefname);

            dr.Value = strDefname;
            this.MakeTextProp(Define.PropertyKind.PropUSER_NUM_ID, dr, recProp);

            ds.PageDataDT.Rows.Add(dr);


            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only row for the new ID entry.
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupNeid;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserNeIdNew);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Title-only header above the two group combos.
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupLevelInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserListLevelGroup);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupLevelGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserMonitorState);

            // Both group combos use the seven-argument MakeComboData form, with 0 and -1 as the
            // last two arguments; MakeComboData decides what those values select.
            this.MakeComboData(Define.PropertyKind.PropUSER_ADMIN_DEF_GROUP, dr, recProp, false, false, 0, -1);

            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupLevefCameraGroup;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserViewsGroup);

            this.MakeComboData(Define.PropertyKind.PropUSER_ADMIN_CAMERA_GROUP, dr, recProp, false, false, 0, -1);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupCntMonitorGroup;

            // Reads both the flag and the name for every slot, but adds the name only for
            // registered slots, empty names included. The list length therefore equals the number
            // of registered slots. Example: slots 2 and 9 registered with names P and an empty
            // string gives the list P followed by an empty string.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(Define.PropertyKind.PropENTRY_USER, index, ref bvalue);
                recProp.GetValue(Define.PropertyKind.PropUSER_LIST_NAME, index, ref strDefname);
                if (bvalue)
                {
                    strDef1List.Add(strDefname);
                }
            }
            // The row has no title; its Value is the list of registered names.
            dr.Value = strDef1List;
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            // Final title-only row on this page.
            dr.ItemID = (int)Define.PageItemID.IdUserAdminSetupCodeMgmt;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SUserCodeManage);

            ds.PageDataDT.Rows.Add(dr);

            // Returns the name and ID rows, the optional default ID row, the group combos, the
            // registered name list and the closing title rows.
            return ds;
        }

        /// <summary>
        /// システム設定 ユーザー設定 MC用連携システム管理画面 データ取得
        /// </summary>
        /// <param name="recProp">レコーダープロパティ</param>
        /// <returns>MC用連携システム管理画面出力データ</returns>
        public PageDataDS GetPageData_PageSystemManageView(RecProperties recProp)
        {
            // Linked system page: a header followed by six combo rows.
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow dr;

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysCooperateInfo;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysCooperateName);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysLocalId;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysLocalId);

            // The ID and port code rows use the plain three-argument MakeComboData form.
            this.MakeComboData(Define.PropertyKind.PropLOCAL_ID, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysDefOutId;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysDefOutId);

            this.MakeComboData(Define.PropertyKind.PropDEF_OUT_ID, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysDefOutPortCode;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysDefOutPortCode);

            this.MakeComboData(Define.PropertyKind.PropDEF_OUT_PORT_CODE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysAllOutPortCode;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysAllOutPortCode);

            this.MakeComboData(Define.PropertyKind.PropALL_OUT_PORT_CODE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysGrOutPortCode;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysGrOutPortCode);

            this.MakeComboData(Define.PropertyKind.PropGR_OUT_PORT_CODE, dr, recProp);
            ds.PageDataDT.Rows.Add(dr);

            dr = ds.PageDataDT.NewPageDataDTRow();
            dr.ItemID = (int)Define.PageItemID.IdSysVseState;
            dr.Title = this.GetWord((int)Define.CLCommonWord.SSysVseState);

            // The VSE state combo alone on this page passes the extra true.
            this.MakeComboData(Define.PropertyKind.PropVSE_STATE, dr, recProp, true);

            ds.PageDataDT.Rows.Add(dr);

            // Returns the header and the six combo rows in the order they were added.
            return ds;
        }
        #endregion

        #region コントロールのID変換（バージョン別対応）
        /// <summary>
        /// 予約録画一覧 内部登録カメラ解像度コントロールKind取得
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamResolveNv3()
        {
            // Starts from the base kind. The NV3 kind replaces it only when Is_120AndOver holds
            // for this model's RecType and RecVersion. The result is an int, so callers compare it
            // with kind numbers rather than the enum.
            int retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_RESOLVE;

            // RecType and RecVersion are read at call time, so the kind returned follows whatever
            // recorder this model currently holds.
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_RESOLVE_NV3;
            }

            return retKind;
        }

        /// <summary>
        /// 予約録画一覧 内部登録カメラ解像度コントロールValue設定
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamResolveNv3(RecProperties recProp, int index, int value)
        {
            // The base kind is always written. On recorders that pass the version check, the same
            // index and value also go to the NV3 kind, so both kinds hold the value. For example,
            // index 3 with value 5 sets slot 3 of both kinds to 5 on such a recorder and only the
            // base kind's slot 3 otherwise.
            recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_RESOLVE, index, value);
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_RESOLVE_NV3, index, value);
            }
        }
        /// <summary>
        /// 予約録画一覧 内部登録カメラフレームレートコントロールKind取得
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamRateNv3()
        {
            // Same rule as the resolution kind: the base frame rate kind unless the version check
            // selects the NV3 kind.
            int retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_RATE;

            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_RATE_NV3;
            }

            return retKind;
        }

        /// <summary>
        /// 予約録画一覧 内部登録カメラフレームレートコントロールValue設定
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamRateNv3(RecProperties recProp, int index, int value)
        {
            // The base frame rate kind is written first; the NV3 kind gets the same index and
            // value only when Is_120AndOver is true.
            recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_RATE, index, value);
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_RATE_NV3, index, value);
            }
        }

        /// <summary>
        /// 予約録画一覧 内部登録画像品位コントロールKind取得
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamQualityNv3()
        {
            // Quality kind chosen by the same version check as resolution and frame rate.
            int retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_QUALITY;

            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_QUALITY_NV3;
            }

            return retKind;
        }

        /// <summary>
        /// 予約録画一覧 内部登録画像品位コントロールValue設定
        /// </summary>
        public void SetValue_RECEvtSchAdvRecCamQualityNv3(RecProperties recProp, int index, int value)
        {
            // The base quality kind is always updated; the NV3 quality kind is also updated when
            // the recorder passes the version check.
            recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_QUALITY, index, value);
            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                recProp.SetValue((int)Define.PropertyKind.PropADVREC_COMMON_REC_QUALITY_NV3, index, value);
            }
        }

        /// <summary>
        /// 予約録画一覧 内部登録音声録音コントロールKind取得
        /// </summary>
        public int GetKind_RECEvtSchAdvRecCamAudioNv3()
        {
            // Audio kind: the base kind unless Is_120AndOver selects the NV3 kind, the same check
            // used by the other kind methods.
            int retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_AUDIO;

            if (Is_120AndOver(this.RecType, this.RecVersion))
            {
                retKind = (int)Define.PropertyKind.PropADVREC_COMMON_REC_AUDIO_NV3;
            }

            return retKind;
        }
        #endregion コントロールのID変換（バージョン別対応）
    }
}
