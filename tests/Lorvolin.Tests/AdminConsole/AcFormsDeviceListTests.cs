/*
 * Drives DeviceListForm as the tool does: it loads a CSV of devices, checks and unchecks rows,
 * sorts by clicking a column, deletes checked rows, adds typed rows, saves and reloads, merges a
 * detected device by its MAC, and pings the checked rows. The helpers read rows by column: 1 holds
 * the address, 2 the model, 3 the MAC, 4 the version and 10 the ping result. Each expected order
 * in the first test follows from the steps before it, so reordering or removing a step changes the
 * later expectations. Each test creates its own form.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>The device-list window as the example tool runs it (under xvfb-run).</summary>
    public class AcFormsDeviceListTests
    {
        /// <summary>
        /// A header and three rows that are not in address order, so the sort steps visibly change
        /// the order; the first octets 192 and 172 are over 127.
        /// </summary>
        private const string DeviceFile = "IP,Model,MAC,Version,Serial,User,HTTP,FTP,Telnet\n"
            + "192.168.30.21,NX400,00-80-F0-12-34-56,4.30,NX4A0012,ADMIN,80,21,23\n"
            + "10.0.5.7,CAM-BOX-HD,00-80-F0-AB-CD-01,1.10,CB000101,admin,8080,21,23\n"
            + "172.16.2.9,NV300,00-80-F0-00-00-01,1.42,NV300001,ADMIN,80,21,23\n";

        /// <summary>
        /// Returns one column's text for every row, in display order.
        /// </summary>
        private static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        private static void ClickColumn(ListView list, int column)
        {
            // OnColumnClick is protected on ListView, so it is invoked by reflection to raise
            // ColumnClick as a click on the header would.
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new ColumnClickEventArgs(column) });
        }

        [Fact]
        public void ListFromFileSelectSortDeleteSaveAndReopen()
        {
            AdminConsoleTestData.LoadWords();
            string dir = Path.Combine(Path.GetTempPath(), "acforms-list-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "devices.csv");
            File.WriteAllText(file, DeviceFile);
            using (DeviceListForm form = new DeviceListForm())
            {
                form.Show();
                form.LoadDeviceInfoFile(file);
                ListView list = form.DeviceList;
                // Rows keep the file's order, and all three start checked.
                Assert.Equal(new[] { "192.168.30.21", "10.0.5.7", "172.16.2.9" }, Column(list, 1));
                Assert.Equal("00-80-F0-AB-CD-01", list.Items[1].SubItems[3].Text);
                Assert.Equal(3, list.CheckedItems.Count);

                // select all off, then one row: the select-all box shows the mixed state
                form.SelectAll.Checked = false;
                // Unchecking select-all clears the check on every row.
                Assert.Equal(0, list.CheckedItems.Count);
                list.Items[1].Checked = true;
                Assert.Equal(CheckState.Indeterminate, form.SelectAll.CheckState);
                // Targets(false) gives the checked rows; Targets(true) gives the failed ones, and
                // there are none before any ping has run.
                Assert.Equal(new[] { "10.0.5.7" }, form.Targets(false).Select(d => d.IpAddress.ToString()).ToArray());
                Assert.Empty(form.Targets(true));

                // the address column sorts by number (first octet over 127 included), a second click reverses
                ClickColumn(list, 1);
                // The first click sorts ascending by numeric value, 10 before 172 before 192; the
                // second click gives the reverse order.
                Assert.Equal(new[] { "10.0.5.7", "172.16.2.9", "192.168.30.21" }, Column(list, 1));
                ClickColumn(list, 1);
                Assert.Equal(new[] { "192.168.30.21", "172.16.2.9", "10.0.5.7" }, Column(list, 1));

                form.DeleteChecked();
                Assert.Equal(new[] { "192.168.30.21", "172.16.2.9" }, Column(list, 1));

                // rows typed in the add dialog have no MAC (placed by the list's sort): they reopen as typed rows in the file's order and save back with the empty MAC
                form.AddTypedDevices(new[] { "10.0.30.1", "192.168.40.1" }.Select(ip => new TargetDeviceInfo { IpAddress = System.Net.IPAddress.Parse(ip), MacAddr = new byte[0], UserName = "admin", HttpPort = 80, FtpPort = 21, TelnetPort = 23 }));
                // The typed rows have an empty MAC array and no model, version or serial, so those
                // fields are written empty.
                string saved = Path.Combine(dir, "saved.csv");
                form.SaveDeviceInfoFile(saved);
                using (DeviceListForm reopened = new DeviceListForm())
                {
                    reopened.Show();
                    reopened.LoadDeviceInfoFile(saved);
                    Assert.Equal(new[] { "192.168.40.1", "192.168.30.21", "172.16.2.9", "10.0.30.1" }, Column(reopened.DeviceList, 1));
                    // The typed rows have an empty model column; the loaded rows keep their
                    // models.
                    Assert.Equal(new[] { "", "NX400", "NV300", "" }, Column(reopened.DeviceList, 2));
                    Assert.Equal("00-80-F0-00-00-01", reopened.DeviceList.Items[2].SubItems[3].Text);
                    string again = Path.Combine(dir, "again.csv");
                    reopened.SaveDeviceInfoFile(again);
                    // Saving the reopened list writes the same lines again, so load and save
                    // round-trip; a typed row is written as address, four empty fields, user and
                    // the three ports.
                    Assert.Equal(File.ReadAllLines(saved), File.ReadAllLines(again));
                    Assert.Contains("10.0.30.1,,,,,admin,80,21,23", File.ReadAllLines(again));
                }
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DetectedDeviceWithKnownMacReplacesItsRow()
        {
            AdminConsoleTestData.LoadWords();
            using (DeviceListForm form = new DeviceListForm())
            {
                form.Show();
                // Both devices have the same MAC, so the second AddDevices replaces the existing
                // row instead of adding one, taking the new address and version.
                TargetDeviceInfo first = new TargetDeviceInfo { IpAddress = System.Net.IPAddress.Parse("192.168.0.10"), MacAddr = ConvertMAC.ToByteArry("00-80-F0-AB-CD-01"), ModelName = "NX400" };
                TargetDeviceInfo moved = new TargetDeviceInfo { IpAddress = System.Net.IPAddress.Parse("192.168.0.11"), MacAddr = ConvertMAC.ToByteArry("00-80-F0-AB-CD-01"), ModelName = "NX400", Version = "4.31" };
                form.AddDevices(new[] { first });
                form.AddDevices(new[] { moved });
                Assert.Single(form.DeviceList.Items.Cast<ListViewItem>());
                Assert.Equal("192.168.0.11", form.DeviceList.Items[0].SubItems[1].Text);
                Assert.Equal("4.31", form.DeviceList.Items[0].SubItems[4].Text);
            }
        }

        [Fact]
        public void StartPingsTheCheckedDevicesAndOffersTheFailedOnes()
        {
            AdminConsoleTestData.LoadWords();
            using (DeviceListForm form = new DeviceListForm())
            {
                form.Show();
                form.AddTypedDevices(new[] { "127.0.0.1", "0.0.0.1", "127.0.0.2" }.Select(ip => new TargetDeviceInfo { IpAddress = System.Net.IPAddress.Parse(ip) }));
                ListView list = form.DeviceList;
                // a row with an invalid address starts unchecked; check it by hand, leave the third out
                Assert.False(list.Items[1].Checked);
                list.Items[1].Checked = true;
                list.Items[2].Checked = false;

                form.Start(false);
                Assert.Equal("OK", list.Items[0].SubItems[10].Text);
                Assert.Equal(1, list.Items[0].ImageIndex);
                Assert.StartsWith("NG", list.Items[1].SubItems[10].Text);
                Assert.Equal(2, list.Items[1].ImageIndex);
                Assert.Equal(string.Empty, list.Items[2].SubItems[10].Text);
                // After the ping, Targets(true) gives just the row that failed.
                Assert.Equal(new[] { "0.0.0.1" }, form.Targets(true).Select(d => d.IpAddress.ToString()).ToArray());
            }
        }
    }
}
