using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.CameraDbSearch;
using Lorvolin.Bus.AdminConsole.dbAccess;

/// <summary>
/// Drives the admin console's libraries as their tools do.
/// Usage: mono AdminConsole.exe devicelist [device-info file]   (the device-list window)
///        mono AdminConsole.exe propeditornv [version key] [settings file]   (the NV property editor)
///        mono AdminConsole.exe data [model name] [version] [settings file]
///        mono AdminConsole.exe nx [settings file]   (the NX property editor's four pages, NxEditor.cs)
/// data: the camera-model database (search a model, list its setting items, compute a zone's
/// bitrate) and a recorder's settings file (set a value, save, load it back, list it as text).
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "propeditornv")
        {
            return PropEditorNVExample.Run(args.Skip(1).ToArray());
        }
        // the language the Option form saved in the tool's option file
        XmlCtrl option = new XmlCtrl();
        string language = null;
        if (option.Load(DeviceListForm.OptionFilePath) && option.GetXmlText2("Language", ref language))
        {
            SharedInstance.Language = (WordingCtrl.LanguageType)int.Parse(language);
        }
        SharedInstance.Wording = new WordingCtrl();
        SharedInstance.Wording.LoadFile((int)SharedInstance.Language, new[] { Path.Combine(SharedInstance.DataPath, "words_Common.csv") });
        string command = args.Length > 0 ? args[0] : "devicelist";
        string[] rest = args.Skip(1).ToArray();
        if (command == "data")
        {
            return RunData(rest);
        }
        if (command == "nx")
        {
            return NxEditor.Run(rest);
        }
        Application.EnableVisualStyles();
        DeviceListForm form = new DeviceListForm();
        if (rest.Length > 0)
        {
            form.DeviceInfoFile = rest[0];
            form.Shown += (s, e) => form.LoadDeviceInfoFile(rest[0]);
        }
        Application.Run(form);
        return 0;
    }

    private static int RunData(string[] args)
    {
        string modelName = args.Length > 0 ? args[0] : "LV-C400";
        string version = args.Length > 1 ? args[1] : "1.10";
        string binPath = args.Length > 2 ? args[2] : Path.Combine(Path.GetTempPath(), "nx400.bin");

        DBMemAccess db = new DBMemAccess();
        if (db.ExecFromFile(Path.Combine(SharedInstance.DataPath, "CameraModel.sql")) != 0)
        {
            Console.WriteLine("camera-model database script not found or broken");
            return 1;
        }
        foreach (MdlSrchInfo info in dbUtility.getSTCamModelData(db))
        {
            Console.WriteLine("supported camera: {0} (id {1})", info.ModelName, info.ModelId);
        }
        MdlSrchInfo model = dbUtility.searchModelId(db, modelName, version);
        Console.WriteLine("{0} {1}: model id {2}, version id {3}", modelName, version, model.ModelId, model.VersionId);
        Dictionary<int, ItemData> items = dbUtility.getModelItemData(db, new List<int> { 265, 58, 60, 62, 272, 282 }, model.ModelId, model.VersionId);
        foreach (KeyValuePair<int, ItemData> item in items)
        {
            List<string> choices = item.Value.Data.ConvertAll(d => d.cgiValue);
            Console.WriteLine("  item {0}: {1} of [{2}]", item.Key, item.Value.cgiValue, string.Join(", ", choices));
        }
        Console.WriteLine("zone bitrate: {0} kbps", CapacityCalc.CalcZoneBitrate(model, items));

        RecProperties prop = new RecPropertiesNx4V43x();
        prop.SetValue(1003, 0, 1);
        DataFileCtrl file = new DataFileNx40v43x();
        Console.WriteLine("saved {0}: {1}", binPath, file.Save(1, binPath, prop));
        RecProperties loaded = new RecPropertiesNx4V43x();
        int authMode = -1;
        Console.WriteLine("loaded: {0}", file.Load(1, binPath, loaded));
        loaded.GetValue(1003, 0, ref authMode);
        Console.WriteLine("camera 1 sign-in mode: {0} ({1})", authMode, loaded.GetString(1003, authMode));

        // the settings file as text (tab-separated, UTF-16) beside it, in the tool's language
        BinaryConvert convert = new BinaryConvert();
        convert.BinaryConvertText(binPath, Path.GetDirectoryName(Path.GetFullPath(binPath)), (int)BinaryConvert.eBinaryModelIds.NX400, (int)SharedInstance.Language);
        Console.WriteLine("text listing {0}: {1}", Path.ChangeExtension(binPath, ".csv"), convert.BinaryConvertResult());
        return 0;
    }
}
