/*
 * Tests four AdminConsole helpers on their own, each working in a new temp folder made by NewDir.
 * BinaryConvert writes a saved NX400 settings file as a tab-separated text table; DiffControl
 * writes and returns only the settings that changed; PingControl records a result for the loopback
 * and for an unusable address; AuthenticationDataClass saves the credential file and reads it
 * back. The word table is loaded first in the tests whose output uses the display names of
 * settings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Xunit;

namespace Lorvolin.Tests.AdminConsole
{
    /// <summary>AcForms helpers: settings file to text, CGI diff, ping, credential file.</summary>
    public class AcFormsHelperTests
    {
        private static string NewDir(string name)
        {
            // The random suffix gives every call its own folder, so repeated or parallel runs
            // never share files.
            string dir = Path.Combine(Path.GetTempPath(), name + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void BinaryConvertWritesTheSettingsFileAsText()
        {
            AdminConsoleTestData.LoadWords();
            string dir = NewDir("acforms-bin");
            string bin = Path.Combine(dir, "nx400.bin");
            RecProperties prop = new RecPropertiesNx4V43x();
            // Three SetValue calls by property index, each returning 0 on success; indexes 618 and
            // 627 are the ones looked for in the text output below.
            Assert.Equal(0, prop.SetValue(1003, 0, 1));
            Assert.Equal(0, prop.SetValue(618, "nx400.example.invalid"));
            Assert.Equal(0, prop.SetValue(627, 1, "alarm@example.invalid"));
            Assert.True(new DataFileNx40v43x().Save(1, bin, prop));

            // in a given language (the words of the property editors), as the maintenance tool asks
            BinaryConvert convert = new BinaryConvert();
            convert.BinaryConvertText(bin, Path.Combine(dir, "out"), (int)BinaryConvert.eBinaryModelIds.NX400, (int)WordingCtrl.LanguageType.eMelbetecLang_EN);
            // The output is UTF-16 (Encoding.Unicode), a .csv named after the input file inside
            // the out folder.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "out", "nx400.csv"), Encoding.Unicode);
            List<RecStructData> items;
            new DataFileNx40v43x().LoadBinNx4(bin, out items, "NX400");
            // One header line plus one line per record read back from the same binary, and field 6
            // of each line holds the record's value.
            Assert.Equal(items.Count + 1, lines.Length);
            Assert.Equal(items[0].Val, lines[1].Split('\t')[6]);
            // name words, index and value of the DDNS host name and of the second mail destination
            Assert.Contains("DDNS setup\tDynDNS\tHost name\t\t\t\tnx400.example.invalid\t618", lines);
            Assert.Contains("\t\t\t\t2\t\talarm@example.invalid\t627", lines);
            // A successful conversion leaves this fixed result text.
            Assert.Equal("完了", convert.BinaryConvertResult());

            // a file of another model is refused
            convert.BinaryConvertText(bin, Path.Combine(dir, "out2"), (int)BinaryConvert.eBinaryModelIds.NX300, -1);
            Assert.False(File.Exists(Path.Combine(dir, "out2", "nx400.csv")));
            Assert.NotEqual(string.Empty, convert.BinaryConvertResult());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DiffControlWritesTheChangedSettings()
        {
            AdminConsoleTestData.LoadWords();
            string dir = NewDir("acforms-diff");
            Dictionary<int, string> ip = new Dictionary<int, string> { { 1, "192.168.0.10" } };
            Dictionary<int, string> before = new Dictionary<int, string> { { 1, "resolution,1920x1080\r\nframerate,30\r\nbitrate,4096\r\n" } };
            Dictionary<int, string> after = new Dictionary<int, string> { { 1, "resolution,1280x720\r\nframerate,30\r\nbitrate,4096\r\n" } };
            // Both sides use key 1 for the same address; only the resolution line differs between
            // before and after.
            new DiffControl().SaveDiffFile(ip, before, ip, after, dir);
            string[] lines = File.ReadAllLines(Path.Combine(dir, "CGI_diff.csv"), Encoding.Unicode);
            // The CSV shows a changed setting under its display name with the old and the new
            // value; the unchanged frame rate is left out.
            Assert.Contains(lines, l => l.Contains("Resolution") && l.Contains("1920x1080") && l.Contains("1280x720"));
            Assert.DoesNotContain(lines, l => l.Contains("Frame rate"));

            // Only the changed key comes back, paired with its new value, taken from the
            // name,value lines.
            Assert.Equal(new Dictionary<string, string> { { "resolution", "1280x720" } }, new DiffControl().MakeSetdataCGIDiffData(before[1], after[1]));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void PingControlPingsTheLoopbackAndRefusesABadAddress()
        {
            TargetDeviceInfo local = new TargetDeviceInfo { IpAddress = IPAddress.Loopback };
            TargetDeviceInfo bad = new TargetDeviceInfo { IpAddress = IPAddress.Parse("0.0.0.1") };
            PingControl ping = new PingControl();
            // PingDevices stores each outcome in the device's Result, and IsSuccess judges that
            // value.
            ping.PingDevices(new[] { local, bad });
            Assert.True(PingControl.IsSuccess(local.Result));
            Assert.False(PingControl.IsSuccess(bad.Result));
        }

        [Fact]
        public void CredentialFileSavedAndReadBack()
        {
            string dir = NewDir("acforms-cif");
            AuthenticationDataClass auth = new AuthenticationDataClass();
            auth.Recorder.User = "ADMIN2";
            auth.Recorder.Password = "pass-2";
            Assert.Equal((int)AuthenticationDataClass.RetCode.Ok, auth.Save(dir));
            byte[] file = File.ReadAllBytes(Path.Combine(dir, AuthenticationDataClass.FILENAME));
            // The password must not appear as plain UTF-8 text in the saved file.
            Assert.DoesNotContain("pass-2", Encoding.UTF8.GetString(file));

            AuthenticationDataClass read = new AuthenticationDataClass();
            Assert.True(read.Load(dir));
            Assert.Equal("ADMIN2", read.Recorder.User);
            Assert.Equal("pass-2", read.Recorder.Password);

            // Load must reject the file once its last byte is altered.
            file[file.Length - 1] ^= 0x55;
            File.WriteAllBytes(Path.Combine(dir, AuthenticationDataClass.FILENAME), file);
            Assert.False(new AuthenticationDataClass().Load(dir));

            // a file of an unknown version is refused and the loaded data still saves
            file[(int)AuthenticationDataClass.HeaderIndex.MajorVer] = 9;
            File.WriteAllBytes(Path.Combine(dir, AuthenticationDataClass.FILENAME), file);
            // With the major version byte set to 9, Load returns false; read still holds its
            // earlier data and saves a file that loads again.
            Assert.False(read.Load(dir));
            Assert.Equal((int)AuthenticationDataClass.RetCode.Ok, read.Save(dir));
            Assert.True(new AuthenticationDataClass().Load(dir));
            Directory.Delete(dir, true);
        }
    }
}
