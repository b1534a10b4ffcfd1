using System;
using System.IO;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

/// <summary>
/// Opens the NV property editor as the admin console's tools do: CreateController(version key,
/// action mode, color mode), Initialize(), ShowDialog(). The editor loads its own word files.
/// Usage: mono AdminConsole.exe propeditornv [version key] [settings file]
/// version key: Nv3VLatest (default; the bundled NV300 template), Nv3V230, Nv2VLatest, ...
/// With a settings file the editor opens it; File > New starts again from the bundled template.
/// </summary>
internal static class PropEditorNVExample
{
    public static int Run(string[] args)
    {
        string version = args.Length > 0 ? args[0] : "Nv3VLatest";
        if (SharedInstance.CountryDestinationType == SystemAdmin.CountryDestinationTypes.None)
        {
            SharedInstance.CountryDestinationType = SystemAdmin.CountryDestinationTypes.Japan;
        }
        Application.EnableVisualStyles();
        PropEditorNVMainController controller = PropEditorNVMainController.CreateController(version, Define.ActionMode.Edit, 0);
        if (controller == null)
        {
            Console.WriteLine("unknown version key: {0}", version);
            return 1;
        }
        controller.Initialize();
        string template = version.StartsWith(Define.ModelKeyNV250) ? "NV250_J.dat" : "NV300_J.dat";
        controller.NewSetFilePath = Path.Combine(SharedInstance.DataPath, template);
        if (args.Length > 1)
        {
            controller.InputBinPath = args[1];
            controller.OutPutBinPath = args[1];
        }
        controller.ShowDialog();
        Console.WriteLine(controller.IsCancel() ? "closed without saving" : "saved: " + controller.OutPutBinPath);
        return 0;
    }
}
