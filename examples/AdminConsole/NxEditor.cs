/*
 * Opens an NX recorder settings file in a tabbed WinForms editor and saves the edited values back
 * to the same file. The file's leading name picks an entry in Models, which supplies the file
 * reader/writer, a factory for an empty properties object, and the record type and version for the
 * page model. The loaded properties fill four page views through the model. The Save button checks
 * and merges each page into those properties in tab order, then writes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNX;

/// <summary>
/// The NX property editor's path (042): opens the NX model on an NX100–NX400 settings file and
/// shows its four pages in tabs, filled by the model's page builders (GetPageData_*) as the
/// editor's (absent) controller would; Save checks the pages through the model and writes them
/// back into the file.
/// Usage: mono AdminConsole.exe nx [settings file]   (a missing file is created as an NX400 one)
/// </summary>
internal static class NxEditor
{
    /// <summary>
    /// Keyed by the name stored at the start of a settings file; each entry holds one shared file
    /// reader/writer, a factory for a fresh properties object, and the record type and version
    /// handed to the page model.
    /// </summary>
    private static readonly Dictionary<string, Tuple<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>> Models =
        new Dictionary<string, Tuple<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>>
        {
            { "NX400", Tuple.Create<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>(new DataFileNx40v43x(), () => new RecPropertiesNx4V43x(), Define.NvRecType.NX400, Define.NvRecVersion.Nx4V430) },
            { "NX300", Tuple.Create<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>(new DataFileNx30v43x(), () => new RecPropertiesNx3V43x(), Define.NvRecType.NX300, Define.NvRecVersion.Nx3V430) },
            { "NX200", Tuple.Create<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>(new DataFileNx20v43x(), () => new RecPropertiesNx2V43x(), Define.NvRecType.NX200, Define.NvRecVersion.Nx2V430) },
            { "NX100", Tuple.Create<DataFileCtrl, Func<RecProperties>, Define.NvRecType, Define.NvRecVersion>(new DataFileNx10v43x(), () => new RecPropertiesNx1V43x(), Define.NvRecType.NX100, Define.NvRecVersion.Nx1V430) },
        };

    public static int Run(string[] args)
    {
        // With no arguments, the editor works on a fixed file in the temp folder.
        string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "nx400_editor.bin");
        if (!File.Exists(path))
        {
            // A missing file is written from empty NX400 properties, so the name check below finds
            // the key "NX400".
            Models["NX400"].Item1.Save(1, path, Models["NX400"].Item2());
        }
        // The first 16 bytes hold the model name padded with NUL characters; for example, "NX300"
        // followed by 11 NULs becomes "NX300".
        string name = Encoding.ASCII.GetString(File.ReadAllBytes(path), 0, 16).TrimEnd('\0');
        if (!Models.ContainsKey(name))
        {
            Console.WriteLine("{0}: not an NX settings file ({1})", path, name);
            return 1;
        }
        var kind = Models[name];
        RecProperties recProp = kind.Item2();
        if (!kind.Item1.Load(1, path, recProp))
        {
            Console.WriteLine("{0}: can't be read", path);
            return 1;
        }
        // RecType and RecVersion are assigned from the matched entry before LoadCamData and the
        // page builders run.
        PropEditorNXMainModel model = new PropEditorNXMainModel();
        model.RecType = kind.Item3;
        model.RecVersion = kind.Item4;
        model.LoadCamData();
        Console.WriteLine("{0} {1}: sub-stream recording page {2}, TSL 1.3 {3}", name, model.GetDispVersion(),
            model.IsDisp_SubStreamRecView(), model.IsSupportedExtSecTSL13());

        PageBaseView[] pages =
        {
            new PageEventAdvancedView { PageDataDS = model.GetPageData_PageEventAdvancedView(recProp) },
            new PageEventSubStreamRecView { PageDataDS = model.GetPageData_PageEventSubStreamRecView(recProp) },
            new PageNetworkDDNSView { PageDataDS = model.GetPageData_PageNetworkDDNSView(recProp) },
            new PageNetworkMailView { PageDataDS = model.GetPageData_PageNetworkMailView(recProp) },
        };
        // Parallel to pages: titles[i] labels the tab that holds pages[i].
        string[] titles = { "Event (advanced)", "Sub-stream recording", "DDNS", "Mail" };

        Form form = new Form { Text = "NX property editor - " + path, Width = 900, Height = 700 };
        TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        for (int i = 0; i < pages.Length; i++)
        {
            TabPage tab = new TabPage(titles[i]) { AutoScroll = true };
            tab.Controls.Add(pages[i]);
            tabs.TabPages.Add(tab);
        }
        Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
        save.Click += (s, e) =>
        {
            foreach (PageBaseView page in pages)
            {
                PageDataDS data = null;
                int errItemID = 0;
                // On the first page that fails, nothing is written to the file; pages before it
                // have already been merged into recProp in memory.
                if (!page.GetPageData(ref data) || !model.CheckRecProperties(recProp, data, ref errItemID))
                {
                    MessageBox.Show("An entry is invalid.");
                    // errItemID is the item that CheckRecProperties reported, or 0 when
                    // GetPageData failed first.
                    page.SetFocus(errItemID);
                    return;
                }
                model.SetRecProperties(ref recProp, data);
            }
            // Prints the result of Save.
            Console.WriteLine("saved {0}: {1}", path, kind.Item1.Save(1, path, recProp));
        };
        form.Controls.Add(tabs);
        // Added after the tabs, the button docks to the bottom first, and the tab control then
        // fills the space that is left.
        form.Controls.Add(save);
        if (args.Length > 1 && args[1] == "--show-tab")
        {
            // "--show-tab N" opens the editor with the zero-based tab N selected.
            tabs.SelectedIndex = int.Parse(args[2]);
        }
        Application.Run(form);
        return 0;
    }
}
