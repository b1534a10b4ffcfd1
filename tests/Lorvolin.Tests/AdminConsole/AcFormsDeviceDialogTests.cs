/*
 * Tests the add/edit device dialog through a subclass that fills the protected IPv4 text boxes and
 * calls the Set button's handler while message boxes are closed and counted. Each invalid entry
 * must show exactly one message and leave DialogResult at None; a valid one shows none and sets
 * OK. The add test then turns the accepted range into list rows through DeviceListForm.FromDialog,
 * and the edit test checks that a refused port is corrected and the other values are kept.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>The add/edit device dialog and the rows the tool makes of it (under xvfb-run).</summary>
    public class AcFormsDeviceDialogTests
    {
        /// <summary>
        /// Subclassing gives the tests the dialog's protected text boxes and btnSave_Click without
        /// reflection.
        /// </summary>
        private sealed class Dialog : AcDeviceInfoForm
        {
            public Dialog(ShowStyle style) : base(ExeKind.PropUpload, style, false)
            {
            }

            public string From { set { txtIPv4From.Text = value; } }
            public string To { set { txtIPv4To.Text = value; } }

            /// <summary>Clicks Set; returns how many error messages it showed.</summary>
            public int Save()
            {
                // MessageBoxCloser closes each message box that the handler opens and counts them,
                // so Save neither blocks the test nor hides an error.
                using (MessageBoxCloser closer = new MessageBoxCloser())
                {
                    btnSave_Click(this, EventArgs.Empty);
                    return closer.Shown;
                }
            }
        }

        [Fact]
        public void AddChecksTheFieldsAndAddsTheRange()
        {
            AdminConsoleTestData.LoadWords();
            using (DeviceListForm list = new DeviceListForm())
            using (Dialog dlg = new Dialog(AcDeviceInfoForm.ShowStyle.Add))
            {
                list.Show();
                dlg.Show();
                dlg.UserName = "admin";
                dlg.Password = "12345";

                // Each step sets one bad value and expects one message: an empty start address, an
                // octet over 255, a multicast address, an end address below the start, and a
                // password containing a space.
                dlg.From = string.Empty;
                Assert.Equal(1, dlg.Save());
                dlg.From = "192.168.0.300";
                Assert.Equal(1, dlg.Save());
                dlg.From = "224.0.0.1";
                Assert.Equal(1, dlg.Save());
                dlg.From = "192.168.0.9";
                dlg.To = "192.168.0.7";
                Assert.Equal(1, dlg.Save());
                dlg.To = "192.168.0.11";
                dlg.Password = "pass word";
                Assert.Equal(1, dlg.Save());
                // After the failed checks the dialog is still open with no result.
                Assert.Equal(DialogResult.None, dlg.DialogResult);

                dlg.Password = "12345";
                Assert.Equal(0, dlg.Save());
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // No HTTP port was entered, and the accepted dialog reports port 80.
                Assert.Equal(80, dlg.HttpPortNo);

                list.AddTypedDevices(DeviceListForm.FromDialog(dlg, true));
                Assert.Equal(new[] { "192.168.0.9", "192.168.0.10", "192.168.0.11" },
                    list.DeviceList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
                Assert.Equal("admin", ((DeviceInfoBasic)list.DeviceList.Items[2].Tag).UserName);
            }
        }

        [Fact]
        public void EditRefusesAReservedPortAndKeepsTheOthers()
        {
            AdminConsoleTestData.LoadWords();
            using (Dialog dlg = new Dialog(AcDeviceInfoForm.ShowStyle.Edit))
            {
                dlg.Show();
                // Edit mode takes the address as an integer; after the save, ConvertIp.ToString
                // must give back the same text.
                dlg.IPv4AddrFrom = ConvertIp.ToInt("192.168.0.20");
                dlg.UserName = "ADMIN";
                dlg.Password = "12345";
                // FTP port 80 is refused with one message; 2121 is accepted, and both the address
                // and the new port are kept.
                dlg.FtpPortNo = 80;
                Assert.Equal(1, dlg.Save());
                dlg.FtpPortNo = 2121;
                Assert.Equal(0, dlg.Save());
                Assert.Equal("192.168.0.20", ConvertIp.ToString(dlg.IPv4AddrFrom));
                Assert.Equal(2121, dlg.FtpPortNo);
            }
        }
    }
}
