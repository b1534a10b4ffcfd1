using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

/// <summary>
/// The device-list window of an admin-console tool: the library's CmnMainFormWithDeviceList with
/// the columns, layout and button work a tool adds (add/edit through AcDeviceInfoForm, delete the
/// checked rows, open/save the device-info file, Options through the Option form, Start pings the
/// chosen devices).
/// Device-info file: CSV, one header line, then IP,model,MAC,version,serial,user,HTTP,FTP,Telnet.
/// </summary>
public class DeviceListForm : CmnMainFormWithDeviceList
{
    private static readonly string[] s_columns = { "No.", "IP address", "Model", "MAC address", "Version", "Serial", "User", "HTTP", "FTP", "Telnet", "Result" };
    private static readonly int[] s_widths = { 48, 110, 90, 120, 70, 70, 70, 50, 40, 50, 110 };

    public DeviceListForm()
    {
        Text = "Admin console - device list";
        ClientSize = new Size(900, 420);
        m_IPv4ListItemHash = new Dictionary<int, ListViewItem>();
        m_MacListItemHash = new Dictionary<string, ListViewItem>();
        for (int i = 0; i < s_columns.Length; i++)
        {
            lstVwDevices.Columns.Add(s_columns[i], s_widths[i]);
        }
        lstVwDevices.SetBounds(8, 8, 780, 330);
        chkBxSelAll.SetBounds(12, 344, 300, 20);
        lblSelDeviceCnt.SetBounds(618, 344, 170, 20);
        Button[] side = { btnSearch, btnOption, btnAdd, btnEdt, btnDel, btnOpenDeviceInfoFile, btnSaveDeviceInfoFile };
        for (int i = 0; i < side.Length; i++)
        {
            side[i].SetBounds(800, 8 + i * 34, 90, 26);
        }
        btnStart.SetBounds(700, 384, 90, 26);
        btnClose.SetBounds(800, 384, 90, 26);
        Controls.AddRange(new Control[] { lstVwDevices, chkBxSelAll, lblSelDeviceCnt, btnStart, btnClose });
        Controls.AddRange(side);
        callBackPopupMenuOnStartDeviceApproach = StartOn;
    }

    /// <summary>Rows of the list (for the tool's own use and the tests).</summary>
    public ListView DeviceList
    {
        get { return lstVwDevices; }
    }

    public CheckBox SelectAll
    {
        get { return chkBxSelAll; }
    }

    /// <summary>Path used by Open/Save instead of the file dialog (null shows the dialog).</summary>
    public string DeviceInfoFile { get; set; }

    /// <summary>The devices that Start would process for the given choice (the Start popup's entries).</summary>
    public DeviceInfoBasic[] Targets(bool errorsOnly)
    {
        return GetTargetDeviceInfoCollection(errorsOnly ? TargetDevice.Error : TargetDevice.CheckedCheckBox) ?? new TargetDeviceInfo[0];
    }

    /// <summary>Adds the devices as rows (new MAC/IP) or replaces the rows they match by MAC.</summary>
    public void AddDevices(IEnumerable<DeviceInfoBasic> devices)
    {
        AddDetectedInfomations(devices.ToArray());
        ChangeChkBxSelAll();
    }

    /// <summary>Adds devices typed in the add dialog (no MAC yet); an address already listed is skipped.</summary>
    public void AddTypedDevices(IEnumerable<DeviceInfoBasic> devices)
    {
        foreach (DeviceInfoBasic d in devices)
        {
            int ip = ConvertIp.ToInt(d.IpAddress);
            if (!m_IPv4ListItemHash.ContainsKey(ip))
            {
                m_IPv4ListItemHash[ip] = CreateListViewByDevInfo(lstVwDevices.Items.Count + 1, d);
                lstVwDevices.Items.Add(m_IPv4ListItemHash[ip]);
            }
        }
        ShowIconIPAddrColumn();
        ChangeChkBxSelAll();
    }

    public void LoadDeviceInfoFile(string path)
    {
        foreach (string line in File.ReadAllLines(path).Skip(1).Where(l => l.Trim().Length > 0))
        {
            string[] c = line.Split(',');
            TargetDeviceInfo d = new TargetDeviceInfo();
            d.IpAddress = IPAddress.Parse(c[0]);
            d.ModelName = c[1];
            int devType = -1, modelNo = -1;
            DeviceInfoBasic.ChangeModelNo(c[1], ref devType, ref modelNo);
            d.DevType = devType;
            d.ModelNo = modelNo;
            d.MacAddr = 0 == c[2].Length ? new byte[0] : ConvertMAC.ToByteArry(c[2]);
            d.Version = c[3];
            d.SerialNo = c[4];
            d.UserName = c[5];
            d.Password = DefPassword[Array.IndexOf(DefUserName, c[5]) < 0 ? 0 : Array.IndexOf(DefUserName, c[5])];
            d.HttpPort = int.Parse(c[6]);
            d.FtpPort = int.Parse(c[7]);
            d.TelnetPort = int.Parse(c[8]);
            // a row without a MAC was typed in (AddDevices keeps one row per MAC); rows go in in the file's order
            if (0 == d.MacAddr.Length)
            {
                AddTypedDevices(new[] { d });
            }
            else
            {
                AddDevices(new[] { d });
            }
        }
    }

    public void SaveDeviceInfoFile(string path)
    {
        List<string> lines = new List<string> { "IP,Model,MAC,Version,Serial,User,HTTP,FTP,Telnet" };
        foreach (ListViewItem lvi in lstVwDevices.Items)
        {
            DeviceInfoBasic d = (DeviceInfoBasic)lvi.Tag;
            lines.Add(string.Join(",", d.IpAddress, d.ModelName, ConvertMAC.ToString(d.MacAddr, "-"), d.Version, d.SerialNo, d.UserName, d.HttpPort, d.FtpPort, d.TelnetPort));
        }
        File.WriteAllLines(path, lines);
        SettingModifyFlag = false;
    }

    /// <summary>Removes the checked rows.</summary>
    public void DeleteChecked()
    {
        foreach (ListViewItem lvi in lstVwDevices.CheckedItems.Cast<ListViewItem>().ToList())
        {
            DeviceInfoBasic d = (DeviceInfoBasic)lvi.Tag;
            m_IPv4ListItemHash.Remove(ConvertIp.ToInt(d.IpAddress));
            m_MacListItemHash.Remove(ConvertMAC.ToString(d.MacAddr));
            lstVwDevices.Items.Remove(lvi);
        }
        base.btnDel_Click(this, EventArgs.Empty);
    }

    /// <summary>Devices for the add dialog's result: one per address of the From..To range.</summary>
    public static List<DeviceInfoBasic> FromDialog(AcDeviceInfoForm dlg, bool range)
    {
        uint from = (uint)IPAddress.HostToNetworkOrder(dlg.IPv4AddrFrom);
        uint to = range && dlg.IPv4AddrTo != 0 ? (uint)IPAddress.HostToNetworkOrder(dlg.IPv4AddrTo) : from;
        List<DeviceInfoBasic> devices = new List<DeviceInfoBasic>();
        for (uint ip = from; ip <= to && devices.Count < 256; ip++)
        {
            TargetDeviceInfo d = new TargetDeviceInfo();
            d.IpAddress = new IPAddress(ConvertIp.ToByteArray(IPAddress.NetworkToHostOrder((int)ip)));
            d.MacAddr = new byte[0];
            d.HttpPort = dlg.HttpPortNo;
            d.Https = dlg.HttpState;
            d.FtpPort = dlg.FtpPortNo;
            d.TelnetPort = dlg.TelnetPortNo;
            d.UserName = dlg.UserName;
            d.Password = dlg.Password;
            devices.Add(d);
        }
        return devices;
    }

    protected override void btnAdd_Click(object sender, EventArgs e)
    {
        using (AcDeviceInfoForm dlg = new AcDeviceInfoForm(AcDeviceInfoForm.ExeKind.PropUpload, AcDeviceInfoForm.ShowStyle.Add, false))
        {
            dlg.UserName = DefUserName[0];
            dlg.Password = DefPassword[0];
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                AddTypedDevices(FromDialog(dlg, true));
            }
        }
    }

    protected override void btnEdt_Click(object sender, EventArgs e)
    {
        ListViewItem lvi = lstVwDevices.CheckedItems.Cast<ListViewItem>().FirstOrDefault();
        if (null == lvi)
        {
            return;
        }
        DeviceInfoBasic d = (DeviceInfoBasic)lvi.Tag;
        using (AcDeviceInfoForm dlg = new AcDeviceInfoForm(AcDeviceInfoForm.ExeKind.PropUpload, AcDeviceInfoForm.ShowStyle.Edit, false))
        {
            dlg.IPv4AddrFrom = ConvertIp.ToInt(d.IpAddress);
            dlg.HttpPortNo = d.HttpPort;
            dlg.HttpState = d.Https;
            dlg.FtpPortNo = d.FtpPort;
            dlg.TelnetPortNo = d.TelnetPort;
            dlg.UserName = d.UserName;
            dlg.Password = d.Password;
            if (DialogResult.OK == dlg.ShowDialog(this))
            {
                // the row's device keeps what the dialog does not edit (model, MAC, version, serial…)
                DeleteChecked();
                DeviceInfoBasic typed = FromDialog(dlg, false)[0];
                d.IpAddress = typed.IpAddress;
                d.HttpPort = typed.HttpPort;
                d.Https = typed.Https;
                d.FtpPort = typed.FtpPort;
                d.TelnetPort = typed.TelnetPort;
                d.UserName = typed.UserName;
                d.Password = typed.Password;
                AddTypedDevices(new[] { d });
            }
        }
        base.btnEdt_Click(sender, e);
    }

    /// <summary>The tool's option file (its language) in the work folder; made from AdminConsoleConfig.xml's defaults when missing.</summary>
    public static string OptionFilePath
    {
        get { return Path.Combine(SharedInstance.WorkPath, "AdminConsoleOption.xml"); }
    }

    // What the Option form returned last (its tabs: detection, credentials, communication, general)
    private int m_processNum = 4;
    private int m_searchTime = 10;
    private bool m_ping;
    private bool m_nd400;
    private int m_nd400Start;
    private int m_nd400End;
    private bool m_forceBrowseIE;
    private bool m_directLaunch;
    private int m_nicNo;
    // Option's accounts: camera, HCM, recorder (HD/ND/NV), recorder (NX), other devices
    private string[] m_users;
    private string[] m_passwords;

    /// <summary>Options: the Option form on the tool's settings; OK keeps what it returns (the accounts become the list's defaults).</summary>
    protected override void btnOption_Click(object sender, EventArgs e)
    {
        OptionDataClass optionFile = new OptionDataClass();
        if (!optionFile.ExistFile(SharedInstance.WorkPath))
        {
            optionFile.SaveFile(SharedInstance.WorkPath);
        }
        XmlCtrl config = new XmlCtrl();
        XmlCtrl option = new XmlCtrl();
        config.Load(Path.Combine(SharedInstance.DataPath, "AdminConsoleConfig.xml"));
        option.Load(OptionFilePath);
        m_users = m_users ?? new[] { DefUserName[0], DefUserName[1], DefUserName[1], DefUserName[1], DefUserName[2] };
        m_passwords = m_passwords ?? new[] { DefPassword[0], DefPassword[1], DefPassword[1], DefPassword[1], DefPassword[2] };
        using (Option dlg = new Option(m_processNum, m_ping, m_nd400, m_nd400Start, m_nd400End, int.MinValue, int.MaxValue, m_searchTime,
            m_users, m_passwords, config, option, m_forceBrowseIE, m_directLaunch, SharedInstance.LimitedNIC))
        {
            dlg.NicNo = m_nicNo;
            if (DialogResult.OK != dlg.ShowDialog(this))
            {
                return;
            }
            m_processNum = dlg.ProcessNum;
            m_searchTime = dlg.SearchDeviceTime;
            m_ping = dlg.ChkBoxPing;
            m_nd400 = dlg.ND400Detect;
            m_nd400Start = dlg.ND400DetectAddrStart;
            m_nd400End = dlg.ND400DetectAddrEnd;
            m_forceBrowseIE = dlg.ForceBrowseIE;
            m_directLaunch = dlg.DirectLaunch;
            m_nicNo = dlg.NicNo;
            SharedInstance.LimitedNIC = dlg.LimitedNIC;
            m_users = new[] { dlg.CamUserDef, m_users[1], dlg.RecUserDef, dlg.RecUserDef_2, dlg.MNOUserDef };
            m_passwords = new[] { dlg.CamPassDef, m_passwords[1], dlg.RecPassDef, dlg.RecPassDef_2, dlg.MNOPassDef };
            DefUserName[0] = dlg.CamUserDef;
            DefUserName[1] = dlg.RecUserDef;
            DefUserName[2] = dlg.MNOUserDef;
            DefPassword[0] = dlg.CamPassDef;
            DefPassword[1] = dlg.RecPassDef;
            DefPassword[2] = dlg.MNOPassDef;
        }
    }

    protected override void btnDel_Click(object sender, EventArgs e)
    {
        DeleteChecked();
    }

    protected override void btnOpenDeviceInfoFile_Click(object sender, EventArgs e)
    {
        string path = DeviceInfoFile;
        if (null == path && DialogResult.OK != ShowFileSelectDialog(false, 0, "csv", ref path))
        {
            return;
        }
        LoadDeviceInfoFile(path);
        base.btnOpenDeviceInfoFile_Click(sender, e);
    }

    protected override void btnSaveDeviceInfoFile_Click(object sender, EventArgs e)
    {
        string path = DeviceInfoFile;
        if (null == path && DialogResult.OK != ShowFileSelectDialog(true, 0, "csv", ref path))
        {
            return;
        }
        SaveDeviceInfoFile(path);
    }

    /// <summary>Start (popup choice): pings the chosen devices on a worker thread.</summary>
    private void StartOn(TargetDevice typ)
    {
        new Thread(() => Start(TargetDevice.Error == typ)) { IsBackground = true }.Start();
    }

    /// <summary>Pings the checked devices (or those that ended with an error) and shows each result.</summary>
    public void Start(bool errorsOnly)
    {
        TargetDeviceInfo[] targets = GetTargetDeviceInfoCollection(errorsOnly ? TargetDevice.Error : TargetDevice.CheckedCheckBox);
        if (null == targets)
        {
            return;
        }
        new PingControl().PingDevices(targets);
        foreach (TargetDeviceInfo d in targets)
        {
            ApplyResultToDeviceList(d, (int)DeviceListColumn.Result, PingControl.IsSuccess);
        }
        ExistErrorTerminatedDevices = CheckErrorTerminatedDevices();
    }

    public override string ChangeErrorText(int errorCode)
    {
        return PingControl.IsSuccess(errorCode) ? "OK" : string.Format("NG ({0})", errorCode & 0xFFFF);
    }
}
