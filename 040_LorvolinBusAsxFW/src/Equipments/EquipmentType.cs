/*
 * Builds one equipment-type record from an XML element and creates objects from the class names it
 * holds. The record keeps three maps: info key to value, command name to class name, and control
 * type to class name. FindType turns a class name into a Type: it tries Type.GetType first, then
 * scans every loaded assembly, and logs an error when both fail. NewComponent, NewCommand and
 * NewControl use FindType and create the instance with Activator. They return null when a name is
 * not mapped or cannot be resolved. Matches lets a caller choose the record for a catalog name and
 * version.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器種別（aplxml\EquipmentTypes.xml の1件）：機種名、バージョン、情報、装置コンポーネント、
    /// コマンド名からコマンドコンポーネントへの対応表、映像コントロールの対応表
    /// </summary>
    public class EquipmentType
    {
        private const string TRACE_FILE_NAME = "EquipmentType";

        /// <summary>
        /// Filled only by the constructor. A repeated Key overwrites the earlier entry, so the last
        /// Info element with a given Key wins; the two maps below behave the same way.
        /// </summary>
        private readonly Dictionary<string, string> _info = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _commands = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _controls = new Dictionary<string, string>();

        /// <summary>
        /// &lt;EquipmentType CatalogName Version Component&gt; 要素から作成する
        /// </summary>
        public EquipmentType(XmlElement element)
        {
            CatalogName = element.GetAttribute("CatalogName");
            Version = element.GetAttribute("Version");
            Component = element.GetAttribute("Component");
            // Only element children are read; text and comment nodes fail the cast and are skipped
            // at the null check, and elements with other names fall through the switch.
            foreach (XmlNode node in element.ChildNodes)
            {
                var child = node as XmlElement;
                if (child == null) continue;
                switch (child.Name)
                {
                    // GetAttribute returns an empty string for a missing attribute, so an Info
                    // element without Key is stored under "".
                    case "Info": _info[child.GetAttribute("Key")] = child.GetAttribute("Value"); break;
                    case "Command": _commands[child.GetAttribute("Name")] = child.GetAttribute("Class"); break;
                    // A Control element with no Type attribute is stored under "", and NewControl
                    // falls back to that entry.
                    case "Control": _controls[child.GetAttribute("Type")] = child.GetAttribute("Class"); break;
                }
            }
        }

        /// <summary>機種名</summary>
        public string CatalogName { get; private set; }
        /// <summary>バージョン（空はすべてのバージョン）</summary>
        public string Version { get; private set; }
        /// <summary>装置コンポーネントのクラス名</summary>
        public string Component { get; private set; }
        /// <summary>コマンド名</summary>
        public ICollection<string> CommandNames { get { return _commands.Keys; } }

        /// <summary>
        /// 情報を取得する（未定義はnull）
        /// </summary>
        public string GetInfo(string key)
        {
            string value;
            // The null check is needed because Dictionary.TryGetValue throws ArgumentNullException
            // for a null key; a null key therefore reads as undefined.
            return key != null && _info.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// コマンド名のコマンドコンポーネントを装置に対して作成する（コンストラクタ (IEquipment)、なければ引数なし。未定義、作成できない場合null）
        /// </summary>
        public object NewCommand(string commandName, IEquipment equipment)
        {
            string className;
            // A null commandName is not checked first, so TryGetValue throws ArgumentNullException
            // for it.
            if (!_commands.TryGetValue(commandName, out className))
            {
                return null;
            }
            Type type = FindType(className);
            if (type == null)
            {
                return null;
            }
            // Commands that need no equipment (CatalogInfo…) have only a parameterless constructor.
            return type.GetConstructor(new[] { typeof(IEquipment) }) != null ? Activator.CreateInstance(type, equipment) : Activator.CreateInstance(type);
        }

        /// <summary>
        /// 映像コントロールを作成する（種別が未定義なら既定 "" のもの）
        /// </summary>
        public object NewControl(string type)
        {
            string className;
            // Example: with entries for "" and "Fish", NewControl("Fish") uses the "Fish" class,
            // while NewControl("Dome") and NewControl(null) both use the "" class. If neither
            // lookup succeeds, the result is null.
            if (!_controls.TryGetValue(type ?? string.Empty, out className) && !_controls.TryGetValue(string.Empty, out className))
            {
                return null;
            }
            Type controlType = FindType(className);
            return controlType == null ? null : Activator.CreateInstance(controlType);
        }

        /// <summary>
        /// 装置コンポーネントを作成する
        /// </summary>
        public IEquipment NewComponent()
        {
            Type type = FindType(Component);
            // An empty Component makes FindType return null, so the result is null. A resolved
            // type that does not implement IEquipment fails the cast with InvalidCastException.
            return type == null ? null : (IEquipment)Activator.CreateInstance(type);
        }

        /// <summary>
        /// 機種名・バージョンが一致するか（Version 空は全バージョン）
        /// </summary>
        public bool Matches(string catalogName, string version)
        {
            // Example: with Version "", Matches("X", "1.2") is true. With Version "1.0", only
            // Matches("X", "1.0") is true. Both comparisons are ordinal and case-sensitive.
            return CatalogName == catalogName && (string.IsNullOrEmpty(Version) || Version == version);
        }

        internal static Type FindType(string className)
        {
            if (string.IsNullOrEmpty(className)) return null;
            // A name that is not assembly-qualified is searched only in the calling assembly and
            // mscorlib, so the loop below also covers classes in other loaded assemblies.
            Type type = Type.GetType(className);
            if (type == null)
            {
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    // Assemblies are tried in the order GetAssemblies returns them, and the first
                    // one that defines the name wins.
                    type = assembly.GetType(className);
                    if (type != null) break;
                }
            }
            if (type == null)
            {
                // The error is logged only after both lookups fail; callers receive null and must
                // handle it themselves.
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "EquipmentType class not found " + className);
            }
            return type;
        }
    }
}
