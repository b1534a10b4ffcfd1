/*
 * Runs the NV property editor end to end on settings files written into a per-test temporary
 * folder. WriteSettings loads the bundled NV300_J.dat template into a RecPropertiesNv3V17x,
 * applies a change and saves the result. RunEditor creates the controller for a version key,
 * points its input and output paths at that file, and shows it modally while an EditorScript
 * drives the windows one step at a time. After ShowDialog returns, the tests read the files back
 * through the RecPropertiesRead helpers and compare the stored values with what the pages showed
 * or were given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Xunit;

namespace Lorvolin.Tests.PropEditorNV
{
    /// <summary>
    /// The NV property editor as the tools open it (CreateController, Initialize, ShowDialog) on an
    /// NV300 V2.30 settings file, driven through its windows (run under xvfb-run).
    /// </summary>
    public class PropEditorNVTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so tests do not share files; Dispose deletes it with
        /// its contents.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "propeditornv-" + Guid.NewGuid().ToString("N"));

        public PropEditorNVTests()
        {
            Directory.CreateDirectory(m_dir);
            // Template reads NV300_J.dat from this folder under the test output.
            SharedInstance.DataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", "AdminConsole");
            SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.Japan;
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        private static string Template
        {
            get { return Path.Combine(SharedInstance.DataPath, "NV300_J.dat"); }
        }

        /// <summary>A settings file: the bundled template with the changes applied</summary>
        private string WriteSettings(string name, Action<RecProperties> change)
        {
            // Both load and save go through DataFileNv30v14x with first argument 1, the same as
            // ReadSettings, so a written file reads back in the same format.
            RecProperties prop = new RecPropertiesNv3V17x();
            Assert.True(new DataFileNv30v14x().Load(1, Template, prop));
            // The change runs between load and save, so each test states only the values in which
            // its file differs from the template.
            change(prop);
            string path = Path.Combine(m_dir, name);
            Assert.True(new DataFileNv30v14x().Save(1, path, prop));
            return path;
        }

        private static RecProperties ReadSettings(string path)
        {
            RecProperties prop = new RecPropertiesNv3V17x();
            Assert.True(new DataFileNv30v14x().Load(1, path, prop));
            return prop;
        }

        /// <summary>Opens the editor on the file and runs the steps while it is shown</summary>
        private static PropEditorNVMainController RunEditor(string path, params Func<bool>[] steps)
        {
            // The default key is used by every editor test except the NV250 one.
            return RunEditor("Nv3V230", path, steps);
        }

        private static PropEditorNVMainController RunEditor(string version, string path, params Func<bool>[] steps)
        {
            // The editor loads its own word files when none are loaded.
            SharedInstance.Wording = null;
            // CreateController returns null for an unknown key, as the last test shows, so a wrong
            // key fails on the next line with a NullReferenceException.
            PropEditorNVMainController controller = PropEditorNVMainController.CreateController(version, Define.ActionMode.Edit, 0);
            controller.Initialize();
            // The input and output paths are the same file; the saving tests choose a new name in
            // the save dialog instead.
            controller.NewSetFilePath = Template;
            controller.InputBinPath = path;
            controller.OutPutBinPath = path;
            // The script's timer starts in its constructor, before ShowDialog, so the first steps
            // poll until the editor window appears.
            using (EditorScript script = new EditorScript(steps))
            {
                // Blocks until the editor closes; meanwhile the steps run inside its message loop.
                controller.ShowDialog();
                // A step's exception, or the script's 60-second timeout, surfaces here after the
                // script has closed the open windows.
                Assert.Null(script.Error);
                // Fails when the editor closed before every step had run, for example when a
                // dialog a step waits for never opened.
                Assert.True(script.Finished);
            }
            return controller;
        }

        private static Form Editor
        {
            // The newest visible editor window, or null before it opens.
            get { return EditorScript.Window("PropEditorNVMainView"); }
        }

        private static bool Shown(string typeName)
        {
            return EditorScript.Window(typeName) != null;
        }

        /// <summary>Fills the admin registration and saves it</summary>
        private static bool RegisterAdmin(List<string> order)
        {
            // Returns false until the registration window is open, so the script retries this step
            // on its next tick.
            Form form = EditorScript.Window("UsrAdminRegistForm");
            if (form == null)
            {
                return false;
            }
            // Logged only once the window is found, so the order list shows which dialog came
            // first.
            order.Add("admin");
            // The saving tests read these user name and password values back from the saved file.
            EditorScript.Find<TextBoxExt>(form, "txt_UserName").Text = "keeper1";
            EditorScript.Find<TextBoxExt>(form, "txtPassword").Text = "pass123";
            EditorScript.Find<TextBoxExt>(form, "txtChangePass").Text = "pass123";
            EditorScript.Find<Button>(form, "btnSave").PerformClick();
            return true;
        }

        /// <summary>Chooses the folder and file name in the save dialog</summary>
        private bool SaveAs(string fileName, List<string> order)
        {
            Form form = EditorScript.Window("SaveDialogForm");
            if (form == null)
            {
                return false;
            }
            order.Add("save");
            List<TextBox> boxes = new List<TextBox>();
            foreach (Control c in form.Controls)
            {
                if (c is TextBox)
                {
                    boxes.Add((TextBox)c);
                }
            }
            // The dialog's text boxes are taken in their Controls order: the first gets the folder
            // and the second gets the file name.
            boxes[0].Text = m_dir;
            boxes[1].Text = fileName;
            ((Button)form.AcceptButton).PerformClick();
            return true;
        }

        [Fact]
        public void OpenShowsTheFileOnTheMonitorAndDdnsPages()
        {
            // The final assertion expects the 848 and 849 values in the monitor page's combo
            // boxes, and the 604 and 618 values on the network page.
            string path = WriteSettings("open.bin", p =>
            {
                p.SetValue(848, 1);
                p.SetValue(849, 10);
                p.SetValue(604, 4);
                p.SetValue(618, "nv300.example");
            });
            int mode = -1, duration = -1, service = -1;
            string host = null;
            bool hostShown = false;

            // This step only waits: it returns false until the editor shows the monitor page.
            PropEditorNVMainController controller = RunEditor(path,
                () => Editor != null && EditorScript.CurrentPage(Editor) is PageMonitorLiveSequenceView,
                () =>
                {
                    Control page = EditorScript.CurrentPage(Editor);
                    mode = EditorScript.Find<ComboBoxExt>(page, "cmb_ActionMode").GetInternalVal();
                    duration = EditorScript.Find<ComboBoxExt>(page, "cmb_DisplayInterval").GetInternalVal();
                    // The next step reads whichever page is current after this click.
                    EditorScript.ClickMenu(Editor, "Network");
                    return true;
                },
                () =>
                {
                    Control page = EditorScript.CurrentPage(Editor);
                    service = EditorScript.Find<ComboBoxExt>(page, "cmb_DDNS").GetInternalVal();
                    host = EditorScript.Find<TextBoxExt>(page, "txt_DynDDS_Domain").Text;
                    hostShown = EditorScript.Find<Panel>(page, "pnl_DynDNS_Domain").Visible;
                    // Nothing changed: the editor closes without asking.
                    Editor.Close();
                    return true;
                });

            Assert.Equal(new object[] { 1, 10, 4, "nv300.example", true }, new object[] { mode, duration, service, host, hostShown });
            // Closing without a change is expected to leave the controller cancelled.
            Assert.True(controller.IsCancel());
        }

        [Fact]
        public void AnOutOfRangeHostNameIsRefusedWhenLeavingTheDdnsPage()
        {
            // Only 604 is set, so the file's 618 value stays the template's.
            string path = WriteSettings("edit.bin", p => p.SetValue(604, 4));
            string refusal = null;
            bool stayed = false, left = false;

            RunEditor(path,
                () => Editor != null,
                () => { EditorScript.ClickMenu(Editor, "Network"); return true; },
                () =>
                {
                    // A 65-character host name, which the test expects to be out of range.
                    EditorScript.Find<TextBoxExt>(EditorScript.CurrentPage(Editor), "txt_DynDDS_Domain").Text = new string('a', 65);
                    EditorScript.ClickMenu(Editor, "Monitor");
                    // PerformClick above returns only after the refusal box is answered, because
                    // the next step runs inside that box's loop. So the current page is checked
                    // after the refusal.
                    stayed = EditorScript.CurrentPage(Editor) is PageNetworkDDNSView;
                    return true;
                },
                () =>
                {
                    Form box = EditorScript.Window("MessageBoxForm");
                    if (box == null)
                    {
                        return false;
                    }
                    // The box's caption is kept for the assertion on the refusal.
                    refusal = box.Text;
                    EditorScript.Answer(box, DialogResult.OK);
                    return true;
                },
                () =>
                {
                    // A valid name lets the page change, which left confirms.
                    EditorScript.Find<TextBoxExt>(EditorScript.CurrentPage(Editor), "txt_DynDDS_Domain").Text = "nv300.example";
                    EditorScript.ClickMenu(Editor, "Monitor");
                    left = EditorScript.CurrentPage(Editor) is PageMonitorLiveSequenceView;
                    Editor.Close();
                    return true;
                },
                () =>
                {
                    // The host name changed: answer No to saving.
                    Form box = EditorScript.Window("MessageBoxForm");
                    if (box == null)
                    {
                        return false;
                    }
                    EditorScript.Answer(box, DialogResult.No);
                    return true;
                });

            Assert.Equal("Input error", refusal);
            Assert.True(stayed);
            Assert.True(left);
            // Answering No leaves the file as written, with 618 still empty.
            Assert.Equal(string.Empty, ReadSettings(path).GetValueString(618));
        }

        [Fact]
        public void ClosingWithYesSavesTheMonitorChangeAfterTheAdminRegistration()
        {
            // An unchanged template copy, so every change comes from the editor.
            string path = WriteSettings("save.bin", p => { });
            List<string> order = new List<string>();

            RunEditor(path,
                () => Editor != null && EditorScript.CurrentPage(Editor) is PageMonitorLiveSequenceView,
                () =>
                {
                    Control page = EditorScript.CurrentPage(Editor);
                    // The values are set through the combo boxes' internal values, and the same
                    // numbers are expected back from the file under 848 and 849.
                    EditorScript.Find<ComboBoxExt>(page, "cmb_ActionMode").SetInternalVal(1);
                    EditorScript.Find<ComboBoxExt>(page, "cmb_DisplayInterval").SetInternalVal(15);
                    Editor.Close();
                    return true;
                },
                () =>
                {
                    Form box = EditorScript.Window("MessageBoxForm");
                    if (box == null)
                    {
                        return false;
                    }
                    // Yes starts the save: the registration window opens, then the save dialog,
                    // and the last two steps poll for each in turn.
                    EditorScript.Answer(box, DialogResult.Yes);
                    return true;
                },
                () => RegisterAdmin(order),
                () => SaveAs("saved.bin", order));

            RecProperties saved = ReadSettings(Path.Combine(m_dir, "saved.bin"));
            // The order list proves the registration came before the save dialog.
            Assert.Equal(new[] { "admin", "save" }, order);
            // The registered user name and password are read back at index 0 of 665 and 666.
            Assert.Equal(new object[] { 1, 15, "keeper1", "pass123" },
                new object[] { saved.GetValueInt(848), saved.GetValueInt(849), saved.GetValueString(665, 0), saved.GetValueString(666, 0) });
        }

        [Fact]
        public void AnNv250V110FileOpensAndSavesWithTheNv300PropertiesTheEditorPicks()
        {
            // An NV300 property set filled from the template is written out in the NV250 V1.10
            // file format.
            RecProperties prop = new RecPropertiesNv3V11x();
            Assert.True(new DataFileNv30v14x().Load(1, Template, prop));
            prop.SetValue(848, 1);
            string path = Path.Combine(m_dir, "nv250.bin");
            Assert.True(new DataFileNv25v11x().Save(1, path, prop));
            int mode = -1;

            // Nv2V110 opens the NV250 file. This flow has no registration step, so the save dialog
            // must follow the Yes directly, or the script times out.
            RunEditor("Nv2V110", path,
                () => Editor != null && EditorScript.CurrentPage(Editor) is PageMonitorLiveSequenceView,
                () =>
                {
                    Control page = EditorScript.CurrentPage(Editor);
                    mode = EditorScript.Find<ComboBoxExt>(page, "cmb_ActionMode").GetInternalVal();
                    EditorScript.Find<ComboBoxExt>(page, "cmb_DisplayInterval").SetInternalVal(15);
                    Editor.Close();
                    return true;
                },
                () =>
                {
                    Form box = EditorScript.Window("MessageBoxForm");
                    if (box == null)
                    {
                        return false;
                    }
                    EditorScript.Answer(box, DialogResult.Yes);
                    return true;
                },
                () => SaveAs("nv250_saved.bin", new List<string>()));

            RecProperties saved = new RecPropertiesNv3V11x();
            Assert.True(new DataFileNv25v11x().Load(1, Path.Combine(m_dir, "nv250_saved.bin"), saved));
            // The mode read from the page matches the value written before opening, and the
            // interval change survives the NV250 format.
            Assert.Equal(new[] { 1, 15 }, new[] { mode, saved.GetValueInt(849) });
        }

        [Fact]
        public void NewStartsFromTheTemplateAndSaveAsAsksTheAdminRegistrationFirst()
        {
            // The file's 848 differs from the template's, so the test can tell after New which one
            // the page shows.
            string path = WriteSettings("changed.bin", p => p.SetValue(848, 1));
            List<string> order = new List<string>();
            int modeAfterNew = -1;

            RunEditor(path,
                () => Editor != null && EditorScript.CurrentPage(Editor) is PageMonitorLiveSequenceView,
                () =>
                {
                    MenuStrip menu = EditorScript.Find<MenuStrip>(Editor, m => true);
                    // The File menu is taken to be the first item of the menu strip.
                    ToolStripMenuItem file = (ToolStripMenuItem)menu.Items[0];
                    foreach (ToolStripItem item in file.DropDownItems)
                    {
                        if (item.Text == "New")
                        {
                            item.PerformClick();
                        }
                    }
                    // Read right after New: the page shows the template's 0 instead of the file's
                    // 1.
                    modeAfterNew = EditorScript.Find<ComboBoxExt>(EditorScript.CurrentPage(Editor), "cmb_ActionMode").GetInternalVal();
                    // The first tool strip that is not the menu strip holds the button whose
                    // tooltip is Save.
                    ToolStrip tools = EditorScript.Find<ToolStrip>(Editor, t => !(t is MenuStrip));
                    foreach (ToolStripItem item in tools.Items)
                    {
                        if (item.ToolTipText == "Save")
                        {
                            item.PerformClick();
                        }
                    }
                    // The Save click blocks while the registration and save dialogs run the next
                    // two steps, so Close is reached only after the file is written.
                    Editor.Close();
                    return true;
                },
                () => RegisterAdmin(order),
                () => SaveAs("new.bin", order));

            RecProperties saved = ReadSettings(Path.Combine(m_dir, "new.bin"));
            Assert.Equal(0, modeAfterNew);
            Assert.Equal(new[] { "admin", "save" }, order);
            Assert.Equal(new object[] { 0, "keeper1" }, new object[] { saved.GetValueInt(848), saved.GetValueString(665, 0) });
            // The opened file keeps its 1, because the save went to new.bin.
            Assert.Equal(1, ReadSettings(path).GetValueInt(848));
        }

        [Fact]
        public void CreateControllerPicksTheControllerOfTheVersionKey()
        {
            // Cleared as in RunEditor, so each controller loads its own word files.
            SharedInstance.Wording = null;
            PropEditorNVMainController latest = PropEditorNVMainController.CreateController("Nv3VLatest", Define.ActionMode.Edit, 0);
            PropEditorNVMainController old = PropEditorNVMainController.CreateController("Nv3V110", Define.ActionMode.Edit, 0);

            // The latest key gives the V12x controller with the template as input, while Nv3V110
            // gives V10x with an empty input path.
            Assert.IsType<PropEditorNVMainControllerV12x>(latest);
            Assert.Equal(Template, latest.InputBinPath);
            Assert.IsType<PropEditorNVMainControllerV10x>(old);
            Assert.Equal(string.Empty, old.InputBinPath);
            // An unknown key gives null instead of a controller.
            Assert.Null(PropEditorNVMainController.CreateController("Nx4V430", Define.ActionMode.Edit, 0));
        }
    }

    /// <summary>
    /// Read helpers that assert a zero result from GetValue, so a failed read stops the test there
    /// instead of returning the -1 or null start value.
    /// </summary>
    internal static class RecPropertiesRead
    {
        public static int GetValueInt(this RecProperties prop, int key)
        {
            int value = -1;
            Assert.Equal(0, prop.GetValue(key, ref value));
            return value;
        }

        public static string GetValueString(this RecProperties prop, int key)
        {
            string value = null;
            Assert.Equal(0, prop.GetValue(key, ref value));
            return value;
        }

        public static string GetValueString(this RecProperties prop, int key, int index)
        {
            string value = null;
            // This indexed read is used for the registered user name and password at index 0.
            Assert.Equal(0, prop.GetValue(key, index, ref value));
            return value;
        }
    }
}
