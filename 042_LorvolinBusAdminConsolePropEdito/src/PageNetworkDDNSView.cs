/*
 * Edits the DDNS page of the property editor, with one row for choosing a service and rows for two
 * services whose panels share screen positions. SetPageData fills titles, combo lists and text
 * boxes from the rows of PageDataDS, matched by ItemID. GetPageData writes the editable values
 * back into those same rows. Only the DDNS combo's selection handler decides which service rows
 * appear; InitializeView starts with all five service panels hidden. The URL and link boxes are
 * read-only, so they are shown but never written back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// 設定ページ：DDNS設定画面用ビュークラス.
    /// </summary>
    public partial class PageNetworkDDNSView : PageBaseView
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageNetworkDDNSView()
        {
            // InitializeComponent must run first, because InitializeView reads panel locations and
            // sets colors and visibility on the controls it creates.
            InitializeComponent();

            //ビュー画面を初期化します
            InitializeView();
        }
        #endregion

        #region コントロール初期化
        /// <summary>
        /// ビュー画面のコントロールを初期化します
        /// </summary>
        private void InitializeView()
        {
            // オプション設定の場合の表示位置調整 [備考]常時表示としてフレームに配置した場合は不要。
            this.pnl_DynDNS_Domain.Location = pnl_Viewnet_URL.Location;       // 1番目
            // The DynDNS panels take the first two Viewnet slots (y 76 and 109 from the designer),
            // so the two groups overlap. The selection handler keeps at most one group visible;
            // otherwise they would draw over each other.
            this.pnl_DynDNS_Interval.Location = pnl_Viewnet_Link.Location;    // 2番目

            // 現在設定されている背景色(R,G,B)の情報を取得し、「コンテンツ部背景色」設定の値で変更する
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;

            // 現在設定されている文字色(R,G,B)の情報を取得し、「コンテンツ文字色」設定の値で変更する
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;

            // このページに属する、すべてのコントロールの配色を設定します
            SetCtrlColors(this.Controls);

            // 初期表示では非表示にしておく。(画面表示項目IDで初期化された入力項目を表示しない)
            pnl_Viewnet_URL.Visible = false;              //VIEWnet URL
            pnl_Viewnet_Link.Visible = false;             //VIEWnet リンク
            pnl_Viewnet_Interval.Visible = false;         //VIEWnet アップデート間隔
            pnl_DynDNS_Domain.Visible = false;            //DynDNS ドメイン
            pnl_DynDNS_Interval.Visible = false;          //DynDNS アップデート間隔
        }
        #endregion

        #region ページデータ設定
        /// <summary>
        /// ページデータを画面表示項目に設定します
        /// </summary>
        protected override void SetPageData()
        {
            // Rows whose ItemID matches no case are ignored. Each case touches only its own
            // controls, so row order does not change the result.
            foreach (DataRow row in PageDataDS.PageDataDT.Rows)
            {

                PageDataDS.PageDataDTRow page_row = (PageDataDS.PageDataDTRow)row;

                switch (page_row.ItemID)
                {
                    case DB_DefineDDNS.Nw_ddns_setup :              // 0x0171 DDNS設定
                        lbl_NWDdnsSetup_Title.Text = page_row.Title;
                        break;

                    case DB_DefineDDNS.Nw_ddns :                    // 0x0172 DDNS
                        lbl_NWDdns_Title.Text = page_row.Title;
                        // 初期化
                        cmb_DDNS.Clear();
                        // 入力候補の作成
                        List<ComboItemInfo> LstDDNS = new List<ComboItemInfo>();
                        // The "as" cast yields null when SelectedRange is not a
                        // List<ComboItemInfo>. In that case the combo stays empty, but
                        // SetInternalVal below still runs.
                        LstDDNS = page_row.SelectedRange as List<ComboItemInfo>;
                        // 名称取得ができた場合
                        if (LstDDNS != null)
                        {
                            // 取得した名称の数だけ入れる
                            foreach (ComboItemInfo item in LstDDNS)
                            {
                                // Values 2 and 3 never appear together: 2 is listed only for the
                                // DEBUG destination type and 3 only for every other type. For
                                // example, on DEBUG the list keeps 2 and drops 3. All other values
                                // are listed unchanged.
                                bool isAddToList = true;
                                // デバック機種以外はキャリアモジュールは非表示
                                if (item.Value == 2 && (SharedInstance.CountryDestinationType != SystemAdmin.CountryDestinationTypes.DEBUG))
                                {
                                    isAddToList = false;
                                }
                                if (item.Value == 3 && (SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.DEBUG))
                                {
                                    isAddToList = false;
                                }

                                if (isAddToList)
                                {
                                    // コンボボックスにひとつづつ代入
                                    cmb_DDNS.Add(item.Value, item.ValueString);
                                }
                            }
                        }
                        // 決定Noを表示
                        cmb_DDNS.SetInternalVal((int)page_row.Value);
                        break;

                    case DB_DefineDDNS.Nw_ddns_viewnet_url :     // 0x0173  VIEWnet URL
                        lbl_Viewnet_URL.Text = page_row.Title;
                        // A DBNull value shows as empty text. Any other value is cast to String,
                        // so a non-string value would throw here.
                        if (!page_row.Value.Equals(DBNull.Value))
                        {
                            this.txt_Viewnet_URL.Text = (String)page_row.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_URL.Text = string.Empty; 
                        }
                        break;

                    case DB_DefineDDNS.Nw_ddns_viewnet_referer :     // 0x0174  VIEWnet リンク
                        lbl_Viewnet_Link.Text = page_row.Title;
                        if (!page_row.Value.Equals(DBNull.Value))
                        {
                            this.txt_Viewnet_Link.Text = (String)page_row.Value;
                        }
                        else
                        {
                            this.txt_Viewnet_Link.Text = string.Empty; 
                        }
                        break;
                        
                    case DB_DefineDDNS.Nw_ddns_viewnet_interval :    // 0x0175  VIEWnet アップデート間隔
                        lbl_Viewnet_Interval.Text = page_row.Title;

                        SetComboData(ref cmb_Viewnet_Interval, page_row);
                        break;

                    case DB_DefineDDNS.Nw_ddns_dyndns_domain :       // 0x0176  DynDNS ドメイン
                        lbl_DynDNS_Domain.Text = page_row.Title;

                        // This is called before the text is assigned, so the assignment below sets
                        // the displayed value from the row after it.
                        SetTextProcData(ref txt_DynDDS_Domain, page_row);

                        if (!page_row.Value.Equals(DBNull.Value))
                        {
                            this.txt_DynDDS_Domain.Text = (String)page_row.Value;
                        }
                        else
                        {
                            this.txt_DynDDS_Domain.Text = string.Empty; 
                        }
                        break;

                    case DB_DefineDDNS.Nw_ddns_dyndns_interval :    // 0x0177  DynDNS アップデート間隔
                        lbl_DynDNS_Interval.Text = page_row.Title;

                        SetComboData(ref cmb_DynDNS_Interval, page_row);
                        break;
                }
            }
        }
        /// <summary>
        /// 指定コントロールにフォーカスする
        /// </summary>
        /// <param name="itemID">コントロール識別ID</param>
        public override void SetFocus(int itemID)
        {
            // コントロールIDに応じた処理を行います
            switch (itemID)
            {
                // Only the DynDNS domain item can take focus. Any other itemID is ignored without
                // error.
                case (DB_DefineDDNS.Nw_ddns_dyndns_domain):  //DynDNS ドメイン
                    this.txt_DynDDS_Domain.Focus();
                    break;
            }
        }
        /// <summary>
        /// 変更したページデータを取得します
        /// </summary>
        /// <param name="pageDataDS">数値データセット（アイテムIDの値が格納されます）</param>
        /// <returns>取得処理に成功したらtrue</returns>
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // 戻り値の初期化
            bool retVal = true;

            // 引数のページデータを退避しておきます
            pageDataDS = this.PageDataDS;


            // 画面表示項目分ループ
            foreach (DataRow row in this.PageDataDS.PageDataDT.Rows)
            {
                PageDataDS.PageDataDTRow page_row = (PageDataDS.PageDataDTRow)row;

                // Only four items are written back. The title row and the read-only URL and link
                // rows keep the values they were loaded with.
                switch (page_row.ItemID)
                {
                    // DDNS
                    case DB_DefineDDNS.Nw_ddns :
                        // 選択状態の取得
                        page_row.Value = this.cmb_DDNS.GetInternalVal();
                        break;
                    // VIEWnet アップデート間隔
                    case DB_DefineDDNS.Nw_ddns_viewnet_interval:
                        //  コンボボックスの選択番号を取得
                        page_row.Value = this.cmb_Viewnet_Interval.GetInternalVal();
                        break;

                    // DynDNS ドメイン
                    case DB_DefineDDNS.Nw_ddns_dyndns_domain:
                        // The domain text is stored as typed, with no trimming here. An empty box
                        // stores an empty string, not DBNull.
                        page_row.Value = this.txt_DynDDS_Domain.Text;
                        break;
                    // DynDNS アップデート間隔
                    case DB_DefineDDNS.Nw_ddns_dyndns_interval:
                        //  コンボボックスの選択番号を取得
                        page_row.Value = this.cmb_DynDNS_Interval.GetInternalVal();
                        break;
                }
                if (!retVal)
                {
                    break;
                }
            }
            // 引数のページデータに反映させておきます
            pageDataDS = this.PageDataDS;
            // pageDataDS refers to this page's own dataset, so the caller sees the rows that were
            // updated in place above.
            return retVal;
        }
        #endregion

        /// <summary>
        /// Shows the rows of the chosen service, as the choices listed in SetPageData mean them: the
        /// VIEWnet rows (URL, link, interval) for values 2 and 3, the DynDNS rows (domain, interval)
        /// for value 4, none for OFF (0).
        /// </summary>
        private void cmb_DDNS_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: service 3 shows the URL, link and interval panels at y 76, 109 and 142 and
            // hides DynDNS. Service 4 shows the DynDNS domain and interval panels in the slots at
            // y 76 and 109. Any other value, such as 0 or 1, hides all five panels.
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
