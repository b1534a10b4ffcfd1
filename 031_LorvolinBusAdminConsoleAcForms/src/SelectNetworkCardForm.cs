/*
 * Lets the user pick one network adapter from an array of interface records and shows the chosen
 * adapter's MAC and IPv4 address. The constructor stores the array and sets the localized texts.
 * Load lists every record in the combo box and preselects NicNo. Each selection change writes the
 * chosen record's NicNo back, so the caller can read it after OK closes the dialog.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;


using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;


namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public partial class SelectNetworkCardForm : CmnForm
    {
        private AcProtocol.NetworkInterfaceInfo[] m_pNetworkCardInfoCollection = null;
        /// <summary>
        /// Set before the form loads to choose the first entry, where it is used as a list
        /// position; after a selection it holds the record's own NicNo.
        /// </summary>
        public int NicNo
        {
            get { return m_nNicNo; }
            set { m_nNicNo = value; }
        }
        private int m_nNicNo = 0;

        public SelectNetworkCardForm(AcProtocol.NetworkInterfaceInfo[] NetworkCardInfoCollection)
        {
            InitializeComponent();
            m_pNetworkCardInfoCollection = NetworkCardInfoCollection;
            this.Text = GetWord((int)eWordID.lblTitleSelectNIC);
            this.btnOK.Text = GetWord((int)eWordID.lblBtnOK);
            this.slblDescription.Text = GetWord((int)eWordID.msgToSelectNIC);
            this.lblMacAddress.Text = GetWord((int)eWordID.lblDevMacAddr);
            this.lblIPv4Address.Text = GetWord((int)eWordID.lblDevIPv4Address);
            this.slblStartDetectExposition.Text = GetWord((int)eWordID.LblStartDetectExposition);
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 31);	
			m_WatchTimer.Tick += new System.EventHandler( OnWatchTimerTick );				
        }

        private void SelectNetworkCardForm_Load(object sender, EventArgs e)
        {
            // Enter presses OK, whose designer DialogResult of OK closes the dialog.
            this.AcceptButton = this.btnOK;

            int nCount = m_pNetworkCardInfoCollection.Length;

            for (int i = 0; i < nCount; i++)
            {
                // The combo's internal value is the array index i, which
                // cmbNic_SelectedIndexChanged reads back to find the record.
                this.cmbNic.Add(i, m_pNetworkCardInfoCollection[i].NicName);
            }

            // Out-of-range start values fall back to the first entry: with 3 adapters and NicNo 5,
            // index 0 is selected.
            if ((m_nNicNo < 0) || (nCount <= m_nNicNo))
            {
                m_nNicNo = 0;
            }

            // Setting SelectedIndex raises cmbNic_SelectedIndexChanged, which fills the address
            // labels over the designer's sample values.
            this.cmbNic.SelectedIndex = m_nNicNo;
        }

        private void cmbNic_SelectedIndexChanged(object sender, EventArgs e)
        {
            AcProtocol.NetworkInterfaceInfo Info = m_pNetworkCardInfoCollection[this.cmbNic.GetInternalVal()];

            m_nNicNo = Info.NicNo;
            this.lblSelectedNicMacAddress.Text = ConvertMAC.ToString(Info.MacAddr, "-");
            this.lblSelectedNicIPv4Address.Text = ConvertIp.ToString(Info.IPv4Address);
        }


        protected enum eWordID : int
        {
            Dummy = 0,
            lblTitleSelectNIC = 170200004,  // ネットワークの選択
            msgToSelectNIC = 170200005,  // 使用するネットワークアダプタを選択して下さい。
            lblBtnOK = 110200040,  //OK
            lblDevMacAddr = 130000124,  // MAC Address
            lblDevIPv4Address = 170200006,  // IPv4 Address
            LblStartDetectExposition = 170200200, // 次回から選択された状態にて動作致します。
        };
    }
}
