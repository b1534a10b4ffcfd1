/*
 * Backs the DDNS settings page of the property editor. SetPageData fills labels, the service combo
 * box and the per-service fields from PageDataDS rows, picking each target by ItemID (223–229).
 * GetPageData writes the editable values back into those same rows. The service combo box decides
 * which rows are visible: its SelectedIndexChanged handler shows either the Viewnet group or the
 * DynDNS group. InitializeView must run after InitializeComponent, because it moves and hides the
 * designer-built panels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PageNetworkDDNSView : PageBaseView
    {
        public PageNetworkDDNSView()
        {
            InitializeComponent();

            InitializeView();
        }

        private void InitializeView()
        {
            // 表示位置合わせ
            this.pnl_DynDNS_Domain.Location = this.pnl_Viewnet_URL.Location;
            // Moves the DynDNS domain and interval rows from y=175 and y=208 up to y=76 and y=109,
            // the URL and link slots. The rows can overlap like this only because the selection
            // handler never shows both groups at once.
            this.pnl_DynDNS_Interval.Location = this.pnl_Viewnet_Link.Location;
            // Set property default colors
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;
            SetCtrlColors(this.Controls);

            this.pnl_Viewnet_URL.Visible = false;
            this.pnl_Viewnet_Link.Visible = false;
            this.pnl_Viewnet_Interval.Visible = false;
            this.pnl_DynDNS_Domain.Visible = false;
            // All service rows start hidden, and only cmb_DDNS_SelectedIndexChanged makes any of
            // them visible.
            this.pnl_DynDNS_Interval.Visible = false;
        }

        /// <summary>
        /// Used to Popualte XML Data to Controls
        /// </summary>
        protected override void SetPageData()
        {
            foreach (PageDataDS.PageDataDTRow pageDataRow in PageDataDS.PageDataDT.Rows)
            {
                switch (pageDataRow.ItemID)
                {
                    // Item 223 carries only the heading text of the section.
                    case 223:
                        this.lbl_NWDdnsSetup_Title.Text = pageDataRow.Title;
                        break;
                    case 224:
                        // 名称のセット
                        this.lbl_NWDdns_Title.Text = pageDataRow.Title;

                        // コンボボックスのクリア
                        this.cmb_DDNS.Clear();

                        // 列挙体の取得
                        List<ComboItemInfo> comboitemlist = new List<ComboItemInfo>();
                        comboitemlist = pageDataRow.SelectedRange as List<ComboItemInfo>;
                        if (comboitemlist != null)
                        {
                            // The offered items depend on the destination: value 2 only for
                            // HotelChina, value 3 for every other destination. For example, a list
                            // of 0,2,3,4 becomes 0,3,4 outside China and 0,2,4 in China.
                            foreach (ComboItemInfo comitem in comboitemlist)
                            {
                                // 中国以外の時は値2の項目は表示しない
                                if (comitem.Value == 2
                                        && SharedInstance.CountryDestinationType != SystemAdmin.CountryDestinationTypes.HotelChina)
                                {
                                    continue;
                                }
                                // 中国のとき値3の項目は表示しない
                                else if (comitem.Value == 3
                                        && SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.HotelChina)
                                {
                                    continue;
                                }
                                // コンボボックスにデータの登録
                                this.cmb_DDNS.Add(comitem.Value, comitem.ValueString);
                            }
                        }
                        // 現在のデータをセラクトする
                        this.cmb_DDNS.SetInternalVal((int)pageDataRow.Value);

                        break;
                    case 225:
                        this.lbl_Viewnet_URL.Text = pageDataRow.Title;
                        // DBNull means no stored value, so the box is set to an empty string
                        // instead of casting the value to string.
                        if (pageDataRow.Value.Equals(System.DBNull.Value) == false)
                        {
                            this.txt_Viewnet_URL.Text = (string)pageDataRow.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_URL.Text = string.Empty;
                        }
                        break;
                    case 226:
                        this.lbl_Viewnet_Link.Text = pageDataRow.Title;
                        if (pageDataRow.Value.Equals(System.DBNull.Value) == false)
                        {
                            this.txt_Viewnet_Link.Text = (string)pageDataRow.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_Link.Text = string.Empty;
                        }
                        break;
                    case 227:
                        this.lbl_Viewnet_Interval.Text = pageDataRow.Title;
                        // Filling and selecting the interval list is handed to the shared
                        // SetComboData helper rather than done inline as for cmb_DDNS.
                        this.SetComboData(ref cmb_Viewnet_Interval, pageDataRow);
                        break;
                    case 228:
                        this.lbl_DynDNS_Domain.Text = pageDataRow.Title;
                        // SetTextProcData gets the row before the text is assigned; the value
                        // itself is set below with the same DBNull rule as items 225 and 226.
                        this.SetTextProcData(ref this.txt_DynDDS_Domain, pageDataRow);
                        if (pageDataRow.Value.Equals(System.DBNull.Value) == false)
                        {
                            this.txt_DynDDS_Domain.Text = (string)pageDataRow.Value;
                        }
                        else
                        {
                            this.txt_DynDDS_Domain.Text = string.Empty;
                        }
                        break;
                    case 229:
                        this.lbl_DynDNS_Interval.Text = pageDataRow.Title;
                        this.SetComboData(ref cmb_DynDNS_Interval, pageDataRow);
                        break;
                }
            }
        }

        #region Set Focus
        /// <summary>
        /// Only item 228, the one editable text field, has a focus target; any other item ID does
        /// nothing.
        /// </summary>
        public override void SetFocus(int itemID)
        {
            switch (itemID)
            {
                case 228:
                    this.txt_DynDDS_Domain.Focus();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region GetPageData

        /// <summary>
        /// Reads back only items 224, 227, 228 and 229. The URL and link rows (225, 226) sit in
        /// disabled, read-only boxes and keep their loaded values. No branch sets SuccessFlag to
        /// false, so every row is visited and the method returns true.
        /// </summary>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            bool SuccessFlag = true;

            // The caller receives the page's own PageDataDS, and the loop below updates its rows
            // in place.
            pageDataDS = this.PageDataDS;
            foreach (PageDataDS.PageDataDTRow row in this.PageDataDS.PageDataDT.Rows)
            {
                switch (row.ItemID)
                {
                    case 224:
                        // コンボボックスの結果を取得する
                        row.Value = cmb_DDNS.GetInternalVal();
                        break;
                    case 227:
                        // コンボボックスの結果を取得する
                        row.Value = this.cmb_Viewnet_Interval.GetInternalVal();
                        break;
                    case 228:
                        row.Value = this.txt_DynDDS_Domain.Text;
                        break;
                    case 229:
                        // コンボボックスの結果を取得する
                        row.Value = this.cmb_DynDNS_Interval.GetInternalVal();
                        break;
                    default:
                        break;
                }
                if (SuccessFlag == false)
                {
                    break;
                }
            }
            pageDataDS = this.PageDataDS;
            return SuccessFlag;
        }
        #endregion

        /// <summary>
        /// Shows the rows of the chosen service: the Viewnet rows (URL, link, interval) for values 2
        /// and 3, the DynDNS rows (host name, interval) for value 4, none for Off (0).
        /// </summary>
        private void cmb_DDNS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compares against the item values registered through cmb_DDNS.Add in SetPageData, the
            // same 2, 3 and 4 used there for filtering by destination.
            int service = this.cmb_DDNS.GetInternalVal();
            bool viewnet = (service == 2 || service == 3);
            bool dynDns = (service == 4);
            this.pnl_Viewnet_URL.Visible = viewnet;
            this.pnl_Viewnet_Link.Visible = viewnet;
            this.pnl_Viewnet_Interval.Visible = viewnet;
            this.pnl_DynDNS_Domain.Visible = dynDns;
            this.pnl_DynDNS_Interval.Visible = dynDns;
        }
    }
}
