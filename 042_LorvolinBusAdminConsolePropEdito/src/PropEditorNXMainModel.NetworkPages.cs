/*
 * Builds the row tables for the device grouping, device advanced and network settings pages, with
 * one public method per page, from a RecProperties snapshot. Each method creates a new PageDataDS
 * and appends PageDataDT rows in display order. Each row gets an ItemID, usually a localized Title
 * from GetWord, and for editable items a value. The value is filled by the shared helpers
 * MakeComboData, MakeTextProp, MakeTextData, MakeCheckBoxData and MakeByteArray, or read directly
 * with recProp.GetValue. Optional rows are added only when a capability check such as
 * IsSupportedPortForwarding, Is_Spot2nd or a RecType comparison passes. Because every call returns
 * a fresh dataset, a page can be rebuilt at any time without clearing earlier results.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// データ処理クラス(PropEditorNMain)のページレイアウトデータ作成処理分割クラス
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// 装置グルーピング画面ページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageMonitorGroupingView(RecProperties recProp)
        {
            // A new dataset is created on every call, so no rows from an earlier build of this
            // page can leak into the result; the caller owns the returned object.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // lstString and lstInt stay null until a row needs a list, and a new list is created
            // for each such row. A row's Value therefore never shares a list instance with another
            // row's Value.
            List<string> lstString = null;
            List<int> lstInt = null;
            // propInt is the single ref buffer that every GetValue call in this method writes
            // into. Its value matters only right after each call.
            int propInt = 0;
            
            //本製品タイトル
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // Header row: it carries only an ItemID and a Title and gets no Value, so the page can
            // treat it as a label.
            row.ItemID = ItemID.TITLE_RECORDER;
            row.Title = GetWord((int)MsgN86.label_GROUPING_recorder_name);
            pageDS.PageDataDT.Rows.Add(row);
            //グループ名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_GROUPNAME;
            // The message number is passed straight to GetWord; the same number titles the
            // group-name row on the port forwarding page.
            row.Title = GetWord(6000170);
            pageDS.PageDataDT.Rows.Add(row);
            //カメラモデル
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_GROUPING_CAMERA_MODEL;
            row.Title = GetWord(6000175);
            // One entry is added per camera slot, so the list has exactly Define.RecCamNum
            // entries. Entry i describes slot i, which keeps it aligned with the channel list
            // built below.
            lstString = new List<string>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                // The indexed GetValue overload reads slot i's camera model code into propInt.
                recProp.GetValue((int)PropKind.ID_NXR_CAM_MODEL, i, ref propInt);
                // The code is resolved against CamData; a null result means no camera definition
                // matches that code.
                CameraData camInfo = CamData.SearchCameraData(propInt);
                // There are three outcomes per slot. A known code shows the model name, an
                // unmatched non-zero code shows the fixed GetWord(4000884) text, and zero shows an
                // empty string. For example, codes [known, 0, unmatched] give [ModelName, "", that
                // text].
                if (camInfo != null)
                {
                    lstString.Add(camInfo.ModelName);
                }
                else
                {
                    // Zero is handled as an unused slot and left blank. Any other unmatched code
                    // still gets visible text, so a configured but unknown camera is not shown as
                    // empty.
                    if (propInt != 0)
                    {
                        lstString.Add(GetWord(4000884));
                    }
                    else
                    {
                        lstString.Add(string.Empty);
                    }
                }
            }
            // The row's Value is the per-slot List<string> of display names, not the raw model
            // codes.
            row.Value = lstString;
            pageDS.PageDataDT.Rows.Add(row);
            //カメラCH
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_GROUPING_CAMERA;
            row.Title = GetWord(6050065);
            // MakeComboData prepares this row from ID_NXR_CAM_CH with the flags and -1 passed as
            // they stand. The assignment to row.Value further down runs after it.
            MakeComboData((int)PropKind.ID_NXR_CAM_CH, row, recProp, false, true, -1);
            // A fresh list holds the raw channel number of each camera slot, indexed the same way
            // as the model list above.
            lstInt = new List<int>();
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                // This reuses propInt, so each slot's channel overwrites the model code read in
                // the previous loop. That loop has already finished using it.
                recProp.GetValue((int)PropKind.ID_NXR_CAM_CH, i, ref propInt);
                lstInt.Add(propInt);
            }
            // Because this runs after MakeComboData, the per-slot List<int> is the Value the row
            // carries into the dataset, whatever Value the helper left on the row.
            row.Value = lstInt;
            pageDS.PageDataDT.Rows.Add(row);

            return pageDS;
        }

        /// <summary>
        /// 装置アドバンスド画面ページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageMonitorAdvancedView(RecProperties recProp)
        {
            // Rows are added in display order, and optional rows are simply left out. Later rows
            // move up and keep their relative order.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //HDMI解像度
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.HDMI_RESOLUTION;
            row.Title = GetWord((int)MsgN86.label_ADVANCED_hdmi_resolution);
            // The HDMI resolution combo is always present; both boolean flags are false here.
            MakeComboData((int)PropKind.ID_NXR_HDMI_RES, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //-SX400S181024 監視ビデオ形式
            if (IsSupportedVideoFormat())
            {
                // The video format row exists only when IsSupportedVideoFormat returns true. When
                // it does, it sits between the HDMI and device name rows.
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.VIDEO_FORMAT;
                row.Title = GetWord((int)MsgN86.label_ADVANCED_video_format);
                MakeComboData((int)PropKind.ID_NXR_VIDEO_FORMAT, row, recProp, false, false);
                pageDS.PageDataDT.Rows.Add(row);
            }
            //装置名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // The device name row gets no property data in this method, only its ItemID and Title.
            row.ItemID = ItemID.DEVICE_NAME;
            row.Title = GetWord((int)MsgN86.label_ADVANCED_device_name);
            pageDS.PageDataDT.Rows.Add(row);
            //停電検知
            if (IsSupportedDetectPowerOff())
            {
                // The power-off detection checkbox appears only when IsSupportedDetectPowerOff
                // returns true. Its state comes from ID_NXR_DETECT_POWER_OFF through
                // MakeCheckBoxData.
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.DETECT_POWEROFF;
                row.Title = GetWord((int)MsgN86.label_ADVANCED_ups_setting);
                MakeCheckBoxData((int)PropKind.ID_NXR_DETECT_POWER_OFF, row, recProp, false);
                pageDS.PageDataDT.Rows.Add(row);
            }
            //2画面仮想モード
            if (Is_Spot2nd())
            {
                // The two-screen mode checkbox depends on Is_Spot2nd. It reads
                // ID_NXR_DIRECT_2SCRN_MODE in the same way as the power-off row.
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.DIRECT_2SCRN;
                row.Title = GetWord((int)MsgN86.label_ADVANCED_direct_2scrn);
                MakeCheckBoxData((int)PropKind.ID_NXR_DIRECT_2SCRN_MODE, row, recProp, false);
                pageDS.PageDataDT.Rows.Add(row);
            }


            return pageDS;
        }

        /// <summary>
        /// ネットワーク基本情報ページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkBaseView(RecProperties recProp)
        {
            // The base network page mixes header rows, rows filled by helpers and rows that carry
            // only an ItemID and Title. The order of the Add calls is the order on the page.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //本製品タイトル
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // This is a section header row with no value.
            row.ItemID = ItemID.TITLE_RECORDER_SETTING;
            row.Title = GetWord((int)MsgN86.label_BASE_Recoder_setting);
            pageDS.PageDataDT.Rows.Add(row);
            //ホスト名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // The host name, domain name and port number rows are added with titles only; this
            // method attaches no property data to them.
            row.ItemID = ItemID.HOST_NAME;
            row.Title = GetWord((int)MsgN86.label_BASE_host_name);
            pageDS.PageDataDT.Rows.Add(row);
            //ドメイン名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DOMAIN_NAME;
            row.Title = GetWord((int)MsgN86.label_BASE_domain_name);
            pageDS.PageDataDT.Rows.Add(row);
            //ポート番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.PORT_NUM;
            row.Title = GetWord((int)MsgN86.label_BASE_port_no);
            pageDS.PageDataDT.Rows.Add(row);
            //CH1IPアドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.IPADDRESS_1;
            row.Title = GetWord((int)MsgN86.label_BASE_ip_address_ch1);
            // MakeByteArray reads entry 0 of ID_NXR_IP_ADDRESS for the first channel's address.
            // The last argument selects which entry of the multi-entry property is used.
            MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS, row, recProp, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //CH1IPアドレスマスク
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.IPADDRESS_1_MASK;
            row.Title = GetWord((int)MsgN86.label_BASE_ip_address_mask_ch1);
            // The mask uses the same index as the address row above it, so each address/mask pair
            // reads matching entries of the two properties.
            MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS_MASK, row, recProp, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //CH2IPアドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.IPADDRESS_2;
            row.Title = GetWord((int)MsgN86.label_BASE_ip_address_ch1);
            // Entry 1 of ID_NXR_IP_ADDRESS feeds the IPADDRESS_2 row; the title reuses the same
            // message as the first address row.
            MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS, row, recProp, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //CH2IPアドレスマスク
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.IPADDRESS_2_MASK;
            row.Title = GetWord((int)MsgN86.label_BASE_ip_address_mask_ch1);
            // Entry 1 of the mask property is paired with the entry 1 address above.
            MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS_MASK, row, recProp, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //DEFAULT_GATEWAY
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DEFAULT_GATEWAY;
            row.Title = GetWord((int)MsgN86.label_BASE_default_gateway);
            // The default gateway reads entry 0 of ID_NXR_DEFAULT_GATEWAY.
            MakeByteArray((int)PropKind.ID_NXR_DEFAULT_GATEWAY, row, recProp, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //OBJECT_SPEED_CH1(PP)
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SPEED_PPCONNECT_CH1;
            row.Title = GetWord((int)MsgN86.label_BASE_cctrvms_connect_ch1);
            // The speed combo for the first connection reads entry 0 of
            // ID_NXR_OBJECT_NET_SPEED_PP. The row after it reads entry 1 of the same property.
            MakeComboData((int)PropKind.ID_NXR_OBJECT_NET_SPEED_PP, row, recProp, false, false, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //OBJECT_SPEED_CH2(PP)
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SPEED_PPCONNECT_CH2;
            row.Title = GetWord((int)MsgN86.label_BASE_cctrvms_connect_ch1);
            // This is the same property and title as the row above, distinguished only by ItemID
            // and by the trailing index 1.
            MakeComboData((int)PropKind.ID_NXR_OBJECT_NET_SPEED_PP, row, recProp, false, false, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //CH4IPアドレス
            if (RecType == Define.NvRecType.NX400)
            {
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.IPADDRESS_4;
                row.Title = GetWord((int)MsgN86.label_BASE_ip_address_ch1);
                MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS, row, recProp, 2);
                pageDS.PageDataDT.Rows.Add(row);
                //CH4IPアドレスマスク
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.IPADDRESS_4_MASK;
                row.Title = GetWord((int)MsgN86.label_BASE_ip_address_mask_ch1);
                MakeByteArray((int)PropKind.ID_NXR_IP_ADDRESS_MASK, row, recProp, 2);
                pageDS.PageDataDT.Rows.Add(row);
            }
            //BW設定
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // A title-only row that comes before the bandwidth mode combo.
            row.ItemID = ItemID.NW_SETTING_BW;
            row.Title = GetWord((int)MsgN86.label_BASE_network_setting_bw_adjust);
            pageDS.PageDataDT.Rows.Add(row);
            //帯域調節モード
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.BANDWIDTH_MODE;
            row.Title = GetWord((int)MsgN86.label_BASE_bandwidth_mode);
            // The bandwidth mode combo uses ID_NXR_BANDWIDTH_MODE with both flags false.
            MakeComboData((int)PropKind.ID_NXR_BANDWIDTH_MODE, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //FTPポ－ト番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.FTP_PORT;
            row.Title = GetWord((int)MsgN86.label_BASE_port_number_ftp);
            // The FTP, SMTP and SNTP port rows are all text items built by MakeTextData, each with
            // its own PropKind and a true last argument.
            MakeTextData((int)PropKind.ID_NXR_FTP_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //SMTPポ－ト番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SMTP_PORT;
            row.Title = GetWord((int)MsgN86.label_BASE_port_number_mail);
            MakeTextData((int)PropKind.ID_NXR_SMTP_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //SNTPポ－ト番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SNTP_PORT;
            row.Title = GetWord((int)MsgN86.label_BASE_port_number_sntp);
            MakeTextData((int)PropKind.ID_NXR_SNTP_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            // DHCP
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // The DHCP header row has no value; the rows after it hold the DHCP-related items.
            row.ItemID = ItemID.DHCP_TITLE;
            row.Title = GetWord((int)MsgN86.label_BASE_title_dhcp);
            pageDS.PageDataDT.Rows.Add(row);
            // DHCP 設定項目1
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DHCP_SETTING_1;
            row.Title = GetWord(6060025);
            // Unlike the port rows above, the two DHCP setting text rows pass false as the last
            // MakeTextData argument.
            MakeTextData((int)PropKind.ID_NXR_DHCP_SETTING_1, row, recProp, false);
            pageDS.PageDataDT.Rows.Add(row);
            // DHCP 設定項目2
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DHCP_SETTING_2;
            row.Title = GetWord(6060026);
            MakeTextData((int)PropKind.ID_NXR_DHCP_SETTING_2, row, recProp, false);
            pageDS.PageDataDT.Rows.Add(row);
            // DHCP IPアドレス設定方法
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DHCP_IP_ADDRESS_SETTING;
            row.Title = GetWord((int)MsgN86.label_BASE_ip_address_setting);
            // This combo passes true as its first flag. The only other combo in this file doing
            // that is the NTP server row.
            MakeComboData((int)PropKind.ID_NXR_DHCP_IP_SETTING, row, recProp, true, false);
            pageDS.PageDataDT.Rows.Add(row);
            // SIPSV
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SYSTEM_SETTING_SIPSV;
            row.Title = GetWord((int)MsgN86.label_BASE_system_setting_sipsv);
            // The system setting combo reads ID_NXR_SIP_SV.
            MakeComboData((int)PropKind.ID_NXR_SIP_SV, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);

            // The port forwarding header and its port number row are added together or not at all.
            if (IsSupportedPortForwarding())
            {
                // ポートフォワーディング
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.PATH_FORWARDING;
                row.Title = GetWord((int)MsgN86.label_BASE_port_forwarding);
                pageDS.PageDataDT.Rows.Add(row);
                // 装置 ポート番号
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.FORWARDING_PORT_NUMBER;
                // The same message number titles the static routing item row below; both are
                // passed straight to GetWord.
                row.Title = GetWord(6010002);
                pageDS.PageDataDT.Rows.Add(row);
            }
            //RTSP設定
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // The RTSP row is both the section title and a combo filled from ID_NXR_RTP_PORT.
            row.ItemID = ItemID.TITLE_RTSP;
            row.Title = GetWord((int)MsgN86.label_BASE_rtsp);
            //UDP通信データ用ポート番号のベース番号 小さいチャンネルから1ポートずつ加算される
            MakeComboData((int)PropKind.ID_NXR_RTP_PORT, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            // The static routing header and its item-title row depend only on
            // IsSupportedStaticRoute. They come after the RTSP row, whether or not the port
            // forwarding rows were added.
            if (IsSupportedStaticRoute())
            {
                // スタティックルーティング
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.STATIC_ROUTING_TITLE;
                row.Title = GetWord((int)MsgN86.label_BASE_static_routing);
                pageDS.PageDataDT.Rows.Add(row);
                // スタティックルーティング項目行
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.STATIC_ROUTING_ITEM_TITLE;
                row.Title = GetWord(6010002);
                pageDS.PageDataDT.Rows.Add(row);
            }
            // The NET_SETTING row gets only an ItemID, with no Title and no value. Anything
            // reading it must recognize it by ID alone.
            if (IsSupportedNetSetPCPort())
            {
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.NET_SETTING;
                pageDS.PageDataDT.Rows.Add(row);
            }

            // The returned dataset's row count depends on RecType and on the four capability
            // checks in this method.
            return pageDS;
        }

        /// <summary>
        /// ネットワークDDNSページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkDDNSView(RecProperties recProp)
        {
            // The DDNS page is a fixed list with no optional rows, so every call gives the same
            // seven rows in the same order.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //DDNS設定タイトル
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_DDNS_CONFIG;
            row.Title = GetWord((int)MsgN86.label_DDNS_DDNS_Setting);
            pageDS.PageDataDT.Rows.Add(row);
            //DDNSモード
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DDNS_MODE;
            row.Title = GetWord((int)MsgN86.label_DDNS_DDNS_MODE);
            // DDNS mode is a combo from ID_NXR_DDNS_MODE.
            MakeComboData((int)PropKind.ID_NXR_DDNS_MODE, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //DDNSサーバ情報URL
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DDNS_SERVER_URL;
            row.Title = GetWord((int)MsgN86.label_DDNS_NVR_SERVER_URL);
            // The server URL and device name are text rows built by MakeTextData with a true last
            // argument and no preceding MakeTextProp call.
            MakeTextData((int)PropKind.ID_NXR_DDNS_URL, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //DDNSデバイス名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DDNS_DEVICE_NAME;
            row.Title = GetWord((int)MsgN86.label_DDNS_NVR_SERVER_NAME);
            MakeTextData((int)PropKind.ID_NXR_DDNS_NAME, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //ポートフォワーディング
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DDNS_PORT_FORWARDING;
            row.Title = GetWord(6060066);
            // This port forwarding combo reads ID_NXR_DDNS_PORTFORWARD. The RTSP variant below
            // uses the same title with a different property and ItemID.
            MakeComboData((int)PropKind.ID_NXR_DDNS_PORTFORWARD, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //-SX730HD180726 クライアントポート番号 B030
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.RTSP_PORT;
            row.Title = GetWord((int)MsgN86.label_BASE_client_port_number);
            // MakeTextProp and MakeTextData run on the same row with the same PropKind, with the
            // Prop call first, as in every other pair in this file.
            MakeTextProp((int)PropKind.ID_NXR_OBJECT_RTSP_PORT, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_OBJECT_RTSP_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            // SX730HD180726 ここまで
            //ポートフォワーディング(RTSP)
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DDNS_PORT_FORWARDING_RTSP;
            row.Title = GetWord(6060066);
            // The RTSP forwarding combo reuses the 6060066 title, so only the ItemID tells it
            // apart from the earlier forwarding row.
            MakeComboData((int)PropKind.ID_NXR_DDNS_PORTFORWARD_RTSP, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);

            return pageDS;
        }

        /// <summary>
        /// ネットワークメール通知ページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkMailView(RecProperties recProp)
        {
            // The mail page has a fixed sender/server block followed by four repeated groups of
            // three rows. Each group is indexed 0 to 3 into the same multi-entry properties.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //メール送信系設定
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_MAIL;
            // This header row opens the mail sending settings.
            row.Title = GetWord((int)MsgN86.label_MAIL_notice_mail_setting);
            pageDS.PageDataDT.Rows.Add(row);
            //送信先
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TO_ADDRESS;
            row.Title = GetWord((int)MsgN86.label_MAIL_notice_mail_address);
            // Each mail text row is prepared by MakeTextProp and then filled by MakeTextData with
            // the same PropKind.
            MakeTextProp((int)PropKind.ID_NXR_TO_ADDRESS, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_TO_ADDRESS, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //送信元
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.FROM_ADDRESS;
            row.Title = GetWord((int)MsgN86.label_MAIL_from_mail_address);
            MakeTextProp((int)PropKind.ID_NXR_FROM_ADDRESS, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_FROM_ADDRESS, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //件名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SUBJECT;
            row.Title = GetWord((int)MsgN86.label_MAIL_notice_title);
            MakeTextProp((int)PropKind.ID_NXR_SUBJECT, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_SUBJECT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //接続方法
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.CONNECTION_MODE;
            row.Title = GetWord((int)MsgN86.label_MAIL_connect_mode);
            // The connection mode is a combo between the recipient/sender/subject rows and the
            // server rows.
            MakeComboData((int)PropKind.ID_NXR_CONNECTION_MODE, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //サーバー名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_SERVER;
            row.Title = GetWord((int)MsgN86.label_MAIL_smtp_server);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_SERVER, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_MAIL_SERVER, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //ポート番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_SERVER_PORT;
            row.Title = GetWord((int)MsgN86.label_MAIL_port_number);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_SERVER_PORT, row, recProp);
            // The SMTP server port is handled as a text row here, like the server name, rather
            // than as a combo.
            MakeTextData((int)PropKind.ID_NXR_MAIL_SERVER_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //POP接続先
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_POP_SERVER;
            row.Title = GetWord((int)MsgN86.label_MAIL_pop_server);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_POP_SERVER, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_MAIL_POP_SERVER, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //認証方法
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.POP_AUTHENTICATION;
            row.Title = GetWord((int)MsgN86.label_MAIL_pop_auth_mode);
            // The POP authentication mode combo reads ID_NXR_MAIL_POP_AUTH.
            MakeComboData((int)PropKind.ID_NXR_MAIL_POP_AUTH, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準タイトル
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_MAIL_HOVER;
            // This group header has no value. The twelve rows after it belong to the repeated
            // groups.
            row.Title = GetWord(6060036);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.アドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ADDRESS;
            row.Title = GetWord(6060037);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp);
            // The trailing 0 selects the first entry of ID_NXR_MAIL_HOVER_ADDRESS. Groups two to
            // four pass 1, 2 and 3 with ItemIDs suffixed _2, _3 and _4.
            MakeTextData((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp, true, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に異常動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ABNORMAL_MOVIE;
            row.Title = GetWord(6060038);
            // The abnormal-movie checkbox for entry 0 is read from
            // ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE with index 0, matching the address row above.
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE, row, recProp, false, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に操作無動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_NO_MOVE_MOVIE;
            row.Title = GetWord(6060039);
            // The no-move-movie checkbox for entry 0 completes the first group of three rows.
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_NO_MOVE_MOVIE, row, recProp, false, 0);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.アドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ADDRESS_2;
            row.Title = GetWord(6060037);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp);
            // The second group starts here. Entry 1 of the same address property is paired with
            // ItemID MAIL_HOVER_ADDRESS_2, and the same three titles are reused.
            MakeTextData((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp, true, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に異常動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ABNORMAL_MOVIE_2;
            row.Title = GetWord(6060038);
            // Index 1 keeps this checkbox tied to the second group's address row.
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE, row, recProp, false, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に操作無動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_NO_MOVE_MOVIE_2;
            row.Title = GetWord(6060039);
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_NO_MOVE_MOVIE, row, recProp, false, 1);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.アドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ADDRESS_3;
            row.Title = GetWord(6060037);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp);
            // In the third group, index 2 maps to the _3 ItemIDs. For example, entry 2's address
            // lands in MAIL_HOVER_ADDRESS_3.
            MakeTextData((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp, true, 2);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に異常動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ABNORMAL_MOVIE_3;
            row.Title = GetWord(6060038);
            // The abnormal-movie checkbox for entry 2.
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE, row, recProp, false, 2);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に操作無動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_NO_MOVE_MOVIE_3;
            row.Title = GetWord(6060039);
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_NO_MOVE_MOVIE, row, recProp, false, 2);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.アドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ADDRESS_4;
            row.Title = GetWord(6060037);
            MakeTextProp((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp);
            // The fourth and last group uses index 3 and the _4 ItemIDs. Adding a fifth group
            // would need new ItemIDs and another set of rows.
            MakeTextData((int)PropKind.ID_NXR_MAIL_HOVER_ADDRESS, row, recProp, true, 3);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に異常動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_ABNORMAL_MOVIE_4;
            row.Title = GetWord(6060038);
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_ABNORMAL_MOVIE, row, recProp, false, 3);
            pageDS.PageDataDT.Rows.Add(row);
            //水平標準CH#.本文に操作無動画を添付する
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.MAIL_HOVER_NO_MOVE_MOVIE_4;
            row.Title = GetWord(6060039);
            // The last checkbox, for entry 3; the page ends after the fourth group.
            MakeCheckBoxData((int)PropKind.ID_NXR_MAIL_HOVER_NO_MOVE_MOVIE, row, recProp, false, 3);
            pageDS.PageDataDT.Rows.Add(row);
            return pageDS;
        }

        /// <summary>
        /// ネットワーク警報通知ページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkAlmView(RecProperties recProp)
        {
            // The alarm page has a fixed header block followed by eight generated URL rows.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            //警報通知設定
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_CONFIG;
            row.Title = GetWord((int)MsgN86.label_ALARM_notice_setting);
            pageDS.PageDataDT.Rows.Add(row);
            //通知先制御申請コードURL
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.URL;
            row.Title = GetWord((int)MsgN86.label_ALARM_notice_url);
            MakeTextProp((int)PropKind.ID_NXR_ALARM_URL, row, recProp);
            // The notification URL text row passes false as the last MakeTextData argument, unlike
            // the per-channel URL rows below.
            MakeTextData((int)PropKind.ID_NXR_ALARM_URL, row, recProp, false);
            pageDS.PageDataDT.Rows.Add(row);
            //再送信回数
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.RESEND_COUNT;
            row.Title = GetWord((int)MsgN86.label_ALARM_max_resend_count);
            // The resend count is chosen from a combo built from ID_NXR_ALARM_RESEND_COUNT.
            MakeComboData((int)PropKind.ID_NXR_ALARM_RESEND_COUNT, row, recProp, false, false);
            pageDS.PageDataDT.Rows.Add(row);
            //METADATA
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.METADATA;
            // A title-only row placed above the eight generated rows.
            row.Title = GetWord((int)MsgN86.label_ALARM_metadata);
            pageDS.PageDataDT.Rows.Add(row);
            //CH#.メタデータURL
            for (int i = 0; i < 8; ++i)
            {
                row = pageDS.PageDataDT.NewPageDataDTRow();
                // Because IDs are computed by offset, the seven ItemID values after METADATA_URL
                // are all taken by this loop. Reusing them for other rows on this page would make
                // two rows share an ID.
                row.ItemID = ItemID.METADATA_URL + i;
                row.Title = GetWord(6060037);
                MakeTextProp((int)PropKind.ID_NXR_FLICKER, row, recProp);
                // The loop index is also the property entry index, so row position and data entry
                // always match.
                MakeTextData((int)PropKind.ID_NXR_FLICKER, row, recProp, true, i);
                pageDS.PageDataDT.Rows.Add(row);
            }

            return pageDS;
        }

        /// <summary>
        /// ネットワークNTPページ作成
        /// </summary>
        /// <param name="recProp">ProeprtyCOntrol対象</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkNTPView(RecProperties recProp)
        {
            // The NTP page is always built. The SNMP rows are appended only when the capability
            // checks pass, and the v3 rows only when both SNMP checks pass.
            PageDataDS pageDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;

            // propInt is the shared ref buffer for the three direct GetValue reads further down.
            int propInt = 0;

            //NTP設定
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.TITLE_NTP;
            row.Title = GetWord((int)MsgN86.label_NTP_ntp_setting);
            pageDS.PageDataDT.Rows.Add(row);
            //NTPサーバー情報
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.NTP_SERVER;
            row.Title = GetWord((int)MsgN86.label_NTP_NXR_server);
            // The NTP server combo passes true as its first flag, like the DHCP IP setting combo
            // on the base page.
            MakeComboData((int)PropKind.ID_NXR_NTP_SERVER, row, recProp, true, false);
            pageDS.PageDataDT.Rows.Add(row);
            //URL
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.NTP_SERVER_URL;
            row.Title = GetWord(6060018);
            MakeTextProp((int)PropKind.ID_NXR_NTP_SERVER_URL, row, recProp);
            // The URL and port rows follow the MakeTextProp-then-MakeTextData pattern, with
            // ID_NXR_NTP_SERVER_URL and ID_NXR_NTP_SERVER_PORT.
            MakeTextData((int)PropKind.ID_NXR_NTP_SERVER_URL, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //ポート番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.NTP_SERVER_PORT;
            row.Title = GetWord(6060019);
            MakeTextProp((int)PropKind.ID_NXR_NTP_SERVER_PORT, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_NTP_SERVER_PORT, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //世界時間NTPサーバ通信周期
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.SERVER_PERIOD;
            row.Title = GetWord((int)MsgN86.label_NTP_NXR_server_cycle);
            // The server cycle row gets only a Title, with no property attached here.
            pageDS.PageDataDT.Rows.Add(row);
            //紐付装置NTPサーバー時刻参照周期
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.CAMERA_TIMESETTING_PERIOD;
            row.Title = GetWord((int)MsgN86.label_NTP_NXR_device_timeset_cycle);
            MakeTextProp((int)PropKind.ID_NXR_NTP_CAMERA_TIMESETTING_PERIOD, row, recProp);
            // The device time-set cycle and the server correction cycle below are text rows from
            // their own NTP properties.
            MakeTextData((int)PropKind.ID_NXR_NTP_CAMERA_TIMESETTING_PERIOD, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //世界時間NTPサーバー時刻修正周期(計数値)
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.CAMERA_TIMEMIN_PERIOD;
            row.Title = GetWord((int)MsgN86.label_NTP_NXR_server_timemin_cycle);
            MakeTextProp((int)PropKind.ID_NXR_NTP_CAMERA_TIMEMIN_PERIOD, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_NTP_CAMERA_TIMEMIN_PERIOD, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            //NTP設定項目1
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.NTP_OPTION_1;
            row.Title = GetWord(6060050);
            MakeTextProp((int)PropKind.ID_NXR_NTP_OPTION_1, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_NTP_OPTION_1, row, recProp, true);
            // NTP setting items 1 and 2 are plain text rows from ID_NXR_NTP_OPTION_1 and
            // ID_NXR_NTP_OPTION_2.
            pageDS.PageDataDT.Rows.Add(row);
            //NTP設定項目2
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.NTP_OPTION_2;
            row.Title = GetWord(6060051);
            MakeTextProp((int)PropKind.ID_NXR_NTP_OPTION_2, row, recProp);
            MakeTextData((int)PropKind.ID_NXR_NTP_OPTION_2, row, recProp, true);
            pageDS.PageDataDT.Rows.Add(row);
            // SNMP
            if (IsSupportedSNMPSetting())
            {
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.SNMP_SETTING_TITLE;
                row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_SNMP_SETTING);
                // The SNMP header row also carries the mode combo from ID_NXR_SNMP_MODE.
                MakeComboData((int)PropKind.ID_NXR_SNMP_MODE, row, recProp, false, false);
                pageDS.PageDataDT.Rows.Add(row);
                // SNMPバージョン情報表示
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.SNMP_VERSION_TITLE;
                row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_SNMP_VERSION);
                pageDS.PageDataDT.Rows.Add(row);
                // The v3 rows are nested, so they need both IsSupportedSNMPSetting and
                // IsSupportedSNMPv3.
                if (IsSupportedSNMPv3())
                {
                    // センサ/アクチュエータ系装置通知用
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_SENSOR_TITLE;
                    row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_SNMP_SENSOR_TITLE);
                    pageDS.PageDataDT.Rows.Add(row);
                    // ユーザ名
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_USER_NAME;
                    row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_SNMP_USER_NAME);
                    // Two different properties feed this row: MakeTextProp reads the _TEXT kind
                    // and MakeTextData reads ID_NXR_SNMP_USER_NAME.
                    MakeTextProp((int)PropKind.ID_NXR_SNMP_USER_NAME_TEXT, row, recProp);
                    MakeTextData((int)PropKind.ID_NXR_SNMP_USER_NAME, row, recProp, true);
                    pageDS.PageDataDT.Rows.Add(row);
                    // アクセスレベル
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_ACCESS_LEVEL;
                    // The access level row has no Title, and no property is read here. Its Value
                    // is a fixed two-item list where index 0 is the read-only word and index 1 is
                    // the read-write word.
                    List<string> lstString = new List<string>();
                    lstString.Add(GetWord((int)MsgN86.LABEL_NTP_NXR_ACS_LEVEL_READ));
                    lstString.Add(GetWord((int)MsgN86.LABEL_NTP_NXR_ACS_LEVEL_READWRITE));
                    row.Value = lstString;
                    pageDS.PageDataDT.Rows.Add(row);
                    //認証プロトコルラジオボタン
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_AUTH_PROTOCOL;
                    row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_VAL_AUTH_PROTO);
                    // The non-indexed GetValue overload is used here. row.Value is the raw int,
                    // not a list, so this row's value is a single number.
                    recProp.GetValue((int)PropKind.ID_NXR_SNMP_AUTH_PROTOCOL, ref propInt);
                    row.Value = propInt;
                    pageDS.PageDataDT.Rows.Add(row);
                    //暗号化プロトコルラジオボタン
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_ENC_PROTOCOL;
                    row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_VAL_VAL_ENC_PROTO);
                    // The encryption protocol is read the same way, and the new value replaces the
                    // authentication protocol value in propInt. That value has already been copied
                    // into its own row.
                    recProp.GetValue((int)PropKind.ID_NXR_SNMP_ENC_PROTOCOL, ref propInt);
                    row.Value = propInt;
                    pageDS.PageDataDT.Rows.Add(row);
                    //暗号鍵
                    row = pageDS.PageDataDT.NewPageDataDTRow();
                    row.ItemID = ItemID.SNMP_ENC_KEY;
                    // The encryption key row has no Title. Like the user name row, it combines the
                    // _TEXT kind for MakeTextProp with the base kind for MakeTextData.
                    MakeTextProp((int)PropKind.ID_NXR_SNMP_ENC_KEY_TEXT, row, recProp);
                    MakeTextData((int)PropKind.ID_NXR_SNMP_ENC_KEY, row, recProp, true);
                    pageDS.PageDataDT.Rows.Add(row);
                }
            }
            //-SX700S C019 サブネット内のみ送信
            if (IsSupportedNwSnmpSubNetOnly())
            {
                // SNMPサブネット内のみ送信
                row = pageDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = ItemID.SNMP_SUBNET;
                row.Title = GetWord((int)MsgN86.LABEL_NTP_NXR_SNMP_SUBNET_ONLY);
                // The value is read into the shared propInt and stored as a raw int on the row.
                recProp.GetValue((int)PropKind.ID_NXR_SNMP_SUBNET_ONLY, ref propInt);
                row.Value = propInt;
                pageDS.PageDataDT.Rows.Add(row);
            }

            return pageDS;
        }

        /// <summary>
        /// ネットワークポートフォワーディングページ作成
        /// </summary>
        /// <param name="recProp">PropertyControl対象データ</param>
        /// <returns>作成データ</returns>
        public PageDataDS GetPageData_PageNetworkPortForwardingView(RecProperties recProp)
        {
            // The port forwarding page reads one port per camera slot into an int array, and the
            // array becomes the port row's Value.
            PageDataDS pageDS = new PageDataDS();
            // NX640 ポートフォワーディング対応 20200703
            PageDataDS.PageDataDTRow row;
            // n_port is the ref buffer for each GetValue call. tmpn_port has one element per
            // camera slot, sized from Define.RecCamNum.
            int n_port = 0;
            int[] tmpn_port = new int[Define.RecCamNum];
            // NX640 ポートフォワーディング対応 20200703 ここまで

            //ネットワークポートフォワーディング
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.PATH_FORWARDING;
            row.Title = GetWord((int)MsgN86.label_BASE_port_forwarding);
            // The forwarding mode combo reads ID_NXR_OBJECT_DEVICE_PORT_FWD.
            MakeComboData((int)PropKind.ID_NXR_OBJECT_DEVICE_PORT_FWD, row, recProp, false, false);   //ComboBox表示
            pageDS.PageDataDT.Rows.Add(row);
            //IPアドレス
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DEVICE_ADDRESS;
            row.Title = GetWord((int)MsgN86.label_BASE_port_ip_address);
            // The address and group name rows carry titles only; this method attaches no property
            // data to them.
            pageDS.PageDataDT.Rows.Add(row);
            //グループ名
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DEVICE_GROUP_NAME;
            row.Title = GetWord(6000170);
            pageDS.PageDataDT.Rows.Add(row);

            //ポート番号
            row = pageDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = ItemID.DEVICE_PORT_NUMBER;
            row.Title = GetWord((int)MsgN86.label_BASE_port_number); 
            // Each slot's port is read through the indexed GetValue overload and copied into the
            // array right away. Without the copy, the next read would overwrite n_port.
            for (int i = 0; i < Define.RecCamNum; ++i)
            {
                recProp.GetValue((int)PropKind.ID_NXR_OBJECT_DEVICE_PORT, i, ref n_port);
                tmpn_port[i] = n_port;
            }
            // Value is an int[] here, while the grouping page stores per-slot channels as
            // List<int>. Code reading these rows must expect the matching type.
            row.Value = tmpn_port;

            pageDS.PageDataDT.Rows.Add(row);

            // 20200703 ポートフォワーディングに 再起動 追加
            row = pageDS.PageDataDT.NewPageDataDTRow();
            // The reload row is title-only and is added after the port row.
            row.ItemID = ItemID.DEVICE_RELOAD;
            row.Title = GetWord((int)MsgN86.label_BASE_port_reboot);
            pageDS.PageDataDT.Rows.Add(row);
            // NV 20200703 ここまで



            return pageDS;
        }
    }
}
