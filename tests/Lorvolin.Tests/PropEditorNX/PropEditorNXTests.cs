/*
 * Tests the NX property editor model against its settings pages. The model first needs RecType and
 * RecVersion set and then LoadCamData called, and only after that can it answer version checks or
 * build page data. Each page takes its PageDataDS from the model before its controls are edited.
 * Edits then go back through the page's GetPageData, then the model's CheckRecProperties and
 * SetRecProperties into a RecProperties. That object is saved to a file and loaded back.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNX;
using Xunit;
using MailItem = Lorvolin.Bus.AdminConsole.AcCommon.ItemID.ItemIDs;

namespace Lorvolin.Tests.PropEditorNX
{
    public class PropEditorNXTests
    {
        /// <summary>
        /// Reads a private instance field by reflection, so tests can drive page controls directly.
        /// If a control is renamed, GetField returns null and the test throws rather than failing
        /// an assertion.
        /// </summary>
        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        [Fact]
        public void ModelOpensSettingsFileAndAnswersChecksByModelAndVersion()
        {
            PropEditorNXMainModel model = new PropEditorNXMainModel();
            model.RecType = Define.NvRecType.NX300;
            model.RecVersion = Define.NvRecVersion.Nx3V430;
            model.LoadCamData();
            Assert.Equal("V4.30", model.GetDispVersion());
            Assert.NotNull(model.CamData.SearchCameraData(101));
            // The extended check is true here for NX300 at V4.30.
            Assert.True(model.IsSupportedExtSecTSL13());

            // Changing only the version, with no reload, flips the answer to false, so the check
            // reads the current RecType and RecVersion on each call.
            model.RecVersion = Define.NvRecVersion.Nx3V420;
            Assert.False(model.IsSupportedExtSecTSL13());
            model.RecType = Define.NvRecType.NX200;
            model.RecVersion = Define.NvRecVersion.Nx2V420;
            Assert.False(model.IsSupportedExtSecTSL13());
        }

        /// <summary>
        /// Shared setup giving an NX400 V4.30 model with its camera data already loaded.
        /// </summary>
        private static PropEditorNXMainModel Nx400Model()
        {
            PropEditorNXMainModel model = new PropEditorNXMainModel();
            model.RecType = Define.NvRecType.NX400;
            model.RecVersion = Define.NvRecVersion.Nx4V430;
            model.LoadCamData();
            return model;
        }

        [Fact]
        public void PagesBuiltByModelWriteChangesAndSavedFileLoadsBack()
        {
            PropEditorNXMainModel model = Nx400Model();
            RecProperties recProp = new RecPropertiesNx4V43x();
            // Presets the host name so the DDNS page shows it when the page is built.
            recProp.SetValue(618, "old-name.example.invalid");

            PageEventAdvancedView eventPage = new PageEventAdvancedView { PageDataDS = model.GetPageData_PageEventAdvancedView(recProp) };
            Field<CheckBox>(eventPage, "chk_EveRecExtend").Checked = true;
            PageEventSubStreamRecView subPage = new PageEventSubStreamRecView { PageDataDS = model.GetPageData_PageEventSubStreamRecView(recProp) };
            int raised = 0;
            // Keeps the ID of the last event the sub-stream page raises; it stays 0 if no event
            // fires.
            subPage.PageBaseViewEvent += (s, e) => raised = e.EventID;
            Field<ComboBoxExt>(subPage, "cmb_SubStmRec").SetInternalVal(1);
            PageNetworkDDNSView ddnsPage = new PageNetworkDDNSView { PageDataDS = model.GetPageData_PageNetworkDDNSView(recProp) };
            Field<ComboBoxExt>(ddnsPage, "cmb_DDNS").SetInternalVal(3);
            // the DDNS host name (618) is the DynDNS domain box, not the read-only VIEWnet link
            Assert.Equal("old-name.example.invalid", Field<TextBoxExt>(ddnsPage, "txt_DynDDS_Domain").Text);
            Field<TextBoxExt>(ddnsPage, "txt_DynDDS_Domain").Text = "nx400.example.invalid";
            PageNetworkMailView mailPage = new PageNetworkMailView { PageDataDS = model.GetPageData_PageNetworkMailView(recProp) };
            Field<TextBoxExt>(mailPage, "txt_ToMailAddr1").Text = "alarm@example.invalid";

            // For each page the order is fixed: collect the data, validate it against recProp,
            // then apply it. recProp is passed by ref, so the model may replace the instance that
            // later pages use.
            foreach (PageBaseView page in new PageBaseView[] { eventPage, subPage, ddnsPage, mailPage })
            {
                PageDataDS data = null;
                int errItemID = 0;
                Assert.True(page.GetPageData(ref data));
                Assert.True(model.CheckRecProperties(recProp, data, ref errItemID));
                model.SetRecProperties(ref recProp, data);
            }
            Assert.Equal(PropEditorNXEvent.SUB_STREAM_REC_CHANGE, raised);

            // Uses a fixed temp name, so runs overwrite the same file. A failed assertion skips
            // the delete at the end.
            string path = Path.Combine(Path.GetTempPath(), "nx400_propeditornx_test.bin");
            DataFileCtrl file = new DataFileNx40v43x();
            Assert.True(file.Save(1, path, recProp));
            RecProperties loaded = new RecPropertiesNx4V43x();
            Assert.True(file.Load(1, path, loaded));
            int extend = -1, subStream = -1, ddns = -1;
            string mailTo = null, hostName = null;
            loaded.GetValue(618, ref hostName);
            loaded.GetValue(1031, ref extend);
            loaded.GetValue(937, ref subStream);
            loaded.GetValue(604, ref ddns);
            loaded.GetValue(627, 0, ref mailTo);
            // Comparing the values as arrays lets one assertion report all five read-back values
            // together.
            Assert.Equal(new object[] { 1, 1, 3, "alarm@example.invalid", "nx400.example.invalid" }, new object[] { extend, subStream, ddns, mailTo, hostName });
            File.Delete(path);
        }

        [Fact]
        public void MailPageRefusesInvalidPortAndOverlongAddress()
        {
            PropEditorNXMainModel model = Nx400Model();
            RecProperties recProp = new RecPropertiesNx4V43x();
            PageNetworkMailView mailPage = new PageNetworkMailView { PageDataDS = model.GetPageData_PageNetworkMailView(recProp) };
            TextBoxExt port = Field<TextBoxExt>(mailPage, "txt_SMTPPort");
            // A new RecProperties shows 25 in the SMTP port box.
            Assert.Equal("25", port.Text);
            PageDataDS data = null;
            port.Text = "abc";
            // A non-numeric port makes the page itself refuse to hand out data.
            Assert.False(mailPage.GetPageData(ref data));
            port.Text = "587";
            // This address is 145 characters (129 plus 16). The page accepts it, and only the
            // model's check rejects it.
            Field<TextBoxExt>(mailPage, "txt_ToMailAddr1").Text = new string('a', 129) + "@example.invalid";
            Assert.True(mailPage.GetPageData(ref data));
            int errItemID = 0;
            Assert.False(model.CheckRecProperties(recProp, data, ref errItemID));
            // The rejection reports the item ID of the first destination address.
            Assert.Equal((int)MailItem.NOTIFICATIONDESTINATION1MAILADDRESS1_S, errItemID);
        }
    }
}
