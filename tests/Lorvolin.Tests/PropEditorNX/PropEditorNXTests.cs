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
        private static T Field<T>(object page, string name)
        {
            return (T)page.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        private static PageDataDS Rows(params object[] idAndValue)
        {
            PageDataDS ds = new PageDataDS();
            for (int i = 0; i < idAndValue.Length; i += 2)
            {
                PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)idAndValue[i];
                row.Title = "item " + idAndValue[i];
                row.Value = idAndValue[i + 1];
                ds.PageDataDT.Rows.Add(row);
            }
            return ds;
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
            Assert.True(model.IsSupportedExtSecTSL13());

            model.RecVersion = Define.NvRecVersion.Nx3V420;
            Assert.False(model.IsSupportedExtSecTSL13());
            model.RecType = Define.NvRecType.NX200;
            model.RecVersion = Define.NvRecVersion.Nx2V420;
            Assert.False(model.IsSupportedExtSecTSL13());
        }

        [Fact]
        public void PagesWriteChangesIntoModelAndSavedFileLoadsBack()
        {
            PropEditorNXMainModel model = new PropEditorNXMainModel();
            RecProperties recProp = new RecPropertiesNx4V43x();

            PageEventAdvancedView eventPage = new PageEventAdvancedView();
            eventPage.PageDataDS = Rows((int)PageDrcItemID.EveRecExtend, 0);
            Field<CheckBox>(eventPage, "chk_EveRecExtend").Checked = true;
            PageDataDS eventData = null;
            Assert.True(eventPage.GetPageData(ref eventData));

            PageNetworkDDNSView ddnsPage = new PageNetworkDDNSView();
            PageDataDS ddnsRows = Rows(DB_DefineDDNS.Nw_ddns, 0);
            ((PageDataDS.PageDataDTRow)ddnsRows.PageDataDT.Rows[0]).SelectedRange =
                new System.Collections.Generic.List<ComboItemInfo> { new ComboItemInfo(0, "off"), new ComboItemInfo(1, "on") };
            ddnsPage.PageDataDS = ddnsRows;
            Field<ComboBoxExt>(ddnsPage, "cmb_DDNS").SetInternalVal(1);
            PageDataDS ddnsData = null;
            Assert.True(ddnsPage.GetPageData(ref ddnsData));

            model.SetRecProperties(ref recProp, eventData);
            model.SetRecProperties(ref recProp, ddnsData);

            string path = Path.Combine(Path.GetTempPath(), "nx400_propeditornx_test.bin");
            DataFileCtrl file = new DataFileNx40v43x();
            Assert.True(file.Save(1, path, recProp));
            RecProperties loaded = new RecPropertiesNx4V43x();
            Assert.True(file.Load(1, path, loaded));
            int extend = -1, ddns = -1;
            loaded.GetValue(1031, ref extend);
            loaded.GetValue(604, ref ddns);
            Assert.Equal(1, extend);
            Assert.Equal(1, ddns);
            File.Delete(path);
        }

        [Fact]
        public void MailPageRefusesInvalidPortAndSubStreamPageRaisesChange()
        {
            PageNetworkMailView mailPage = new PageNetworkMailView();
            mailPage.PageDataDS = Rows((int)MailItem.SMTP_PORTNUMBER_D, 25);
            TextBoxExt port = Field<TextBoxExt>(mailPage, "txt_SMTPPort");
            PageDataDS data = null;
            port.Text = "abc";
            Assert.False(mailPage.GetPageData(ref data));
            port.Text = "587";
            Assert.True(mailPage.GetPageData(ref data));
            Assert.Equal(587, ((PageDataDS.PageDataDTRow)data.PageDataDT.Rows[0]).Value);

            PageEventSubStreamRecView subPage = new PageEventSubStreamRecView();
            PageDataDS subRows = Rows(232, 0);
            ((PageDataDS.PageDataDTRow)subRows.PageDataDT.Rows[0]).SelectedRange =
                new System.Collections.Generic.List<ComboItemInfo> { new ComboItemInfo(0, "off"), new ComboItemInfo(1, "on") };
            subPage.PageDataDS = subRows;
            int raised = 0;
            subPage.PageBaseViewEvent += (s, e) => raised = e.EventID;
            Field<ComboBoxExt>(subPage, "cmb_SubStmRec").SetInternalVal(1);
            Assert.True(subPage.GetPageData(ref data));
            Assert.Equal(PropEditorNXEvent.SUB_STREAM_REC_CHANGE, raised);
            Assert.Equal(1, ((PageDataDS.PageDataDTRow)data.PageDataDT.Rows[0]).Value);
        }
    }
}
