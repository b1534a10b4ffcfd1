/*
 * Answers per-model capability questions from an XML file loaded once, from the aplxml folder next
 * to this assembly. Find indexes every Camera element by DispCatalogName on first use. It then
 * returns a model's element unless the given version is numerically below its MinVersion. Values
 * lazily yields one attribute from each matching descendant. HasFunction and the Check methods
 * look for a Function with a given Name. The Get methods parse values into enums or ints. An
 * unknown model, a null name or a version that is too old yields false, 0 or an empty collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラの能力情報（aplxml\CapabilityInfo.xml）。機種（表示機種名）毎に、対応する機能、解像度、
    /// ストリーム、既定のパン・チルト種別を持つ。
    /// </summary>
    /// <remarks>
    /// &lt;Camera DispCatalogName="…" MinVersion="…"&gt; with &lt;Function Name="CamCtrl"/&gt;,
    /// &lt;Resolution Value="VGA_4_3"/&gt;, &lt;Stream Value="First"/&gt;, &lt;PresetMax Value="256"/&gt;,
    /// &lt;PanTiltType Value="0"/&gt;. A version below MinVersion has no function of that entry.
    /// </remarks>
    public static class CapabilityInfoCommon
    {
        /// <summary>能力情報ファイル名</summary>
        public const string CAPABILITY_INFO_FILE_NAME = "CapabilityInfo.xml";

        /// <summary>
        /// Serialises the one-time load so that concurrent first callers do not each read the file.
        /// </summary>
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// Stays null until the first Find. After that it is non-null even if the file was missing,
        /// so the file is never read again.
        /// </summary>
        private static Dictionary<string, XmlElement> _cameras;

        private static XmlElement Find(string dispCatalogName, string version)
        {
            lock (_syncRoot)
            {
                if (_cameras == null)
                {
                    _cameras = new Dictionary<string, XmlElement>();
                    // The file is located from the assembly's own directory, not the working
                    // directory, so changing the current directory does not affect where it is
                    // read from.
                    string fileName = Path.Combine(Path.GetDirectoryName(typeof(CapabilityInfoCommon).Assembly.Location), "aplxml", CAPABILITY_INFO_FILE_NAME);
                    if (File.Exists(fileName))
                    {
                        var doc = new XmlDocument();
                        // The dictionary is assigned before Load runs. A malformed file therefore
                        // throws to this caller, and every later call sees the empty dictionary.
                        doc.Load(fileName);
                        foreach (XmlElement camera in doc.GetElementsByTagName("Camera"))
                        {
                            // Uses the indexer rather than Add, so a repeated DispCatalogName does
                            // not throw and the last entry in the file wins.
                            _cameras[camera.GetAttribute("DispCatalogName")] = camera;
                        }
                    }
                    else
                    {
                        // This is logged only on the first call, because the non-null dictionary
                        // stops the load branch from running again.
                        APLog.Print("CapabilityInfoCommon", APLog.LogLevel.Error, "not found " + fileName);
                    }
                }
            }
            XmlElement element;
            // The null check comes first because TryGetValue throws ArgumentNullException for a
            // null key.
            if (dispCatalogName == null || !_cameras.TryGetValue(dispCatalogName, out element))
            {
                return null;
            }
            double min, current;
            // Versions are compared as numbers, not as dotted parts. MinVersion "2.5" rejects
            // version "2.4". If either string fails to parse, or version is null, the entry is
            // returned with no version limit.
            if (version != null && element.HasAttribute("MinVersion")
                && double.TryParse(element.GetAttribute("MinVersion"), NumberStyles.Any, CultureInfo.InvariantCulture, out min)
                && double.TryParse(version, NumberStyles.Any, CultureInfo.InvariantCulture, out current) && current < min)
            {
                return null;
            }
            return element;
        }

        /// <summary>
        /// An iterator, so Find runs only when enumeration starts. GetElementsByTagName matches
        /// descendants at any depth, not only direct children.
        /// </summary>
        private static IEnumerable<string> Values(string dispCatalogName, string version, string tag, string attribute)
        {
            var element = Find(dispCatalogName, version);
            if (element == null) yield break;
            foreach (XmlElement child in element.GetElementsByTagName(tag))
            {
                yield return child.GetAttribute(attribute);
            }
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. "Audio" does not match "audio".
        /// </summary>
        private static bool HasFunction(string dispCatalogName, string version, string function)
        {
            foreach (string name in Values(dispCatalogName, version, "Function", "Name"))
            {
                if (name == function) return true;
            }
            return false;
        }

        /// <summary>能力情報のある機種か</summary>
        public static bool ExistCapabilityInfo(string dispCatalogName)
        {
            // Passing a null version skips the MinVersion check, so any model listed in the file
            // counts as present.
            return Find(dispCatalogName, null) != null;
        }

        /// <summary>
        /// Each of these Check methods is a lookup for one Function Name. Because the match is
        /// exact, "DirectCtrl" does not match an entry named "DirectCtrl16".
        /// </summary>
        public static bool Check4StreamFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "4Stream"); }
        public static bool CheckAutoBackFocus(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoBackFocus"); }
        public static bool CheckAutoFocusFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoFocus"); }
        public static bool CheckAutoModeFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoMode"); }
        public static bool CheckAutoPanFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoPan"); }
        public static bool CheckAutoSortFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoSort"); }
        public static bool CheckAutoTrack2Function(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoTrack2"); }
        public static bool CheckAutoTrackFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "AutoTrack"); }
        public static bool CheckAuxFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Aux"); }
        public static bool CheckCamCtrlFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "CamCtrl"); }
        public static bool CheckClickCenteringFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "ClickCentering"); }
        public static bool CheckCompensation(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Compensation"); }
        public static bool CheckDirectCtrl16Function(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "DirectCtrl16"); }
        public static bool CheckDirectCtrl256dFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "DirectCtrl256"); }
        public static bool CheckDirectCtrlFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "DirectCtrl"); }
        public static bool CheckDragZoomFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "DragZoom"); }
        public static bool CheckFocusFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Focus"); }
        public static bool CheckIrisFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Iris"); }
        public static bool CheckMetaTypeSdrec(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "MetaTypeSdrec"); }
        public static bool CheckPatrolExtendFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "PatrolExtend"); }
        public static bool CheckPatrolFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Patrol"); }
        public static bool CheckPresetFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Preset"); }
        public static bool CheckPresetSequenceFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "PresetSequence"); }
        public static bool CheckRS485Function(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "RS485"); }
        public static bool CheckSDInfomation(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "SDInfomation"); }
        public static bool CheckSDPlay(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "SDPlay"); }
        public static bool CheckSDStream2(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "SDStream2"); }
        public static bool CheckSuperDynamic(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "SuperDynamic"); }
        public static bool CheckWiperFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Wiper"); }
        public static bool CheckZoomFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "Zoom"); }
        public static bool CheckZoomResetFunction(string dispCatalogName, string version) { return HasFunction(dispCatalogName, version, "ZoomReset"); }

        /// <summary>音声機能の種別（Function Name="Audio" の Value、Value なしは1、非対応は0）</summary>
        public static int CheckAudioFunction(string dispCatalogName, string version)
        {
            // Unlike the plain Check methods, this one reads the Value attribute as well as the
            // name, so it walks the Function elements directly.
            var element = Find(dispCatalogName, version);
            if (element == null) return 0;
            foreach (XmlElement function in element.GetElementsByTagName("Function"))
            {
                if (function.GetAttribute("Name") == "Audio")
                {
                    // The first Audio entry decides the result. Value="2" gives 2, a missing Value
                    // gives 1, and a non-integer Value throws FormatException.
                    return function.HasAttribute("Value") ? int.Parse(function.GetAttribute("Value"), CultureInfo.InvariantCulture) : 1;
                }
            }
            return 0;
        }

        /// <summary>プリセット番号が機種の上限（PresetMax）以内か</summary>
        public static bool CheckPresetNumberFunction(string dispCatalogName, string version, int presetNo)
        {
            // The loop returns on its first element, so only the first PresetMax counts. With a
            // maximum of 256, preset 256 passes and 257 fails.
            foreach (string max in Values(dispCatalogName, version, "PresetMax", "Value"))
            {
                // Only the upper limit is compared. Preset support is still required, which costs
                // a second Find.
                return HasFunction(dispCatalogName, version, "Preset") && presetNo <= int.Parse(max, CultureInfo.InvariantCulture);
            }
            // A model without PresetMax accepts any preset number if it supports Preset.
            return HasFunction(dispCatalogName, version, "Preset");
        }

        /// <summary>機種の解像度</summary>
        public static Collection<ResolutionType> GetResolutionTypes(string dispCatalogName, string version)
        {
            var result = new Collection<ResolutionType>();
            foreach (string value in Values(dispCatalogName, version, "Resolution", "Value"))
            {
                // Enum.Parse is case-sensitive and throws ArgumentException for a name not in
                // ResolutionType. File order and any duplicates are kept.
                result.Add((ResolutionType)Enum.Parse(typeof(ResolutionType), value));
            }
            return result;
        }

        /// <summary>機種のストリーム</summary>
        public static Collection<StreamType> GetStreamTypes(string dispCatalogName, string version)
        {
            var result = new Collection<StreamType>();
            foreach (string value in Values(dispCatalogName, version, "Stream", "Value"))
            {
                // Stream values follow the same rules: exact enum names, file order, and an
                // exception for an unknown name.
                result.Add((StreamType)Enum.Parse(typeof(StreamType), value));
            }
            return result;
        }

        /// <summary>機種の既定のパン・チルト種別（未定義は0）</summary>
        public static int GetDefaultPanTiltType(string dispCatalogName, string version)
        {
            foreach (string value in Values(dispCatalogName, version, "PanTiltType", "Value"))
            {
                // Only the first PanTiltType is used. int.Parse throws for a non-integer value.
                return int.Parse(value, CultureInfo.InvariantCulture);
            }
            return 0;
        }
    }
}
