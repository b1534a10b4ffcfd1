/*
 * Reads key-value settings from XML files in an aplxml folder beside the application and exposes
 * them through singletons. Each settings instance loads its file once, in the base constructor,
 * mapping every root child element name to its trimmed text. A missing file is logged and leaves
 * the map empty. A separate helper formats visibility-enhancement parameters into one debug log
 * line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>魚眼デコードモードの設定値（None: 設定なし）</summary>
    public enum FishEyeDecodeModeReg
    {
        /// <summary>
        /// -1 marks no setting, kept apart from FishEye at 0.
        /// </summary>
        None = -1,
        FishEye = 0,
        Ptz1 = 1,
        Ptz4 = 2,
    }

    /// <summary>PC-MOR（動き検知）の学習モード</summary>
    public enum eMorLearnMode
    {
        NormalLearn = 0,
        InitialLearn = 1,
    }

    /// <summary>
    /// 設定ファイル（aplxml/ 下の XML、要素名がキーで本文が値）を読む共通部分
    /// </summary>
    public abstract class LiveMonitorXmlSettings
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        protected LiveMonitorXmlSettings(string fileName)
        {
            // Resolved against the application's base directory, not the current working
            // directory.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", fileName);
            if (!File.Exists(path))
            {
                APLog.Print(GetType().Name, APLog.LogLevel.Error, "not found: " + path);
                // No exception is thrown here: the instance stays empty, and later GetAsInt calls
                // throw KeyNotFoundException.
                return;
            }
            // Only direct children of the root are read; an element that has child elements
            // contributes all its descendant text joined together.
            foreach (XElement element in XDocument.Load(path).Root.Elements())
            {
                // A repeated element name overwrites the earlier entry, so the last one wins.
                _values[element.Name.LocalName] = element.Value.Trim();
            }
        }

        protected IDictionary<string, string> Values
        {
            get { return _values; }
        }

        public int GetAsInt(string key)
        {
            // Throws KeyNotFoundException for an unknown key and FormatException for non-integer
            // text; e.g. "1280" parses to 1280 whatever the user's culture.
            return int.Parse(_values[key], CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// 切り出しレイアウトの設定（aplxml/CroppingLayout.xml）：切り出しできる最小解像度など
    /// </summary>
    public sealed class CroppingLayoutManager : LiveMonitorXmlSettings
    {
        /// <summary>
        /// Lazy builds the instance on the first Instance access and is thread-safe by default; the
        /// file is read once, so later edits to it are not seen.
        /// </summary>
        private static readonly Lazy<CroppingLayoutManager> _instance = new Lazy<CroppingLayoutManager>(() => new CroppingLayoutManager());

        private CroppingLayoutManager()
            : base("CroppingLayout.xml")
        {
        }

        public static CroppingLayoutManager Instance
        {
            get { return _instance.Value; }
        }
    }

    /// <summary>
    /// 固定ズームを使わない（ズーム種別を持つ）機種の一覧（aplxml/CameraZoomType.xml、要素名が機種名、本文がズーム種別）
    /// </summary>
    public sealed class CameraZoomTypeManager : LiveMonitorXmlSettings
    {
        private static readonly Lazy<CameraZoomTypeManager> _instance = new Lazy<CameraZoomTypeManager>(() => new CameraZoomTypeManager());

        private CameraZoomTypeManager()
            : base("CameraZoomType.xml")
        {
        }

        public static CameraZoomTypeManager Instance
        {
            get { return _instance.Value; }
        }

        /// <summary>機種名 → ズーム種別</summary>
        public IDictionary<string, string> LineupList
        {
            // Returns the underlying dictionary, not a copy, so a change made by one caller is
            // seen by all.
            get { return Values; }
        }
    }

    /// <summary>
    /// 視認性向上の設定値のログ出力
    /// </summary>
    public sealed class VisibilityEnhancementDataManager
    {
        /// <summary>
        /// Built eagerly; the class holds no state.
        /// </summary>
        private static readonly VisibilityEnhancementDataManager _instance = new VisibilityEnhancementDataManager();

        public static VisibilityEnhancementDataManager Instance
        {
            get { return _instance; }
        }

        public void WriteDebugLogForVisibilityEnhancementParam(string className, string methodName, EnhancementInfo info)
        {
            if (info == null)
            {
                // A null info writes no log line.
                return;
            }
            // Each parameter group that is present is appended as name(values), and a null group
            // is skipped; e.g. with only snow set the line reads "<method> mode=<mode>
            // snow(<use>,<mode>,<level>)".
            StringBuilder text = new StringBuilder(methodName).Append(" mode=").Append(info.EnhancementSelectMode);
            if (info.ParamSnow != null)
            {
                text.AppendFormat(" snow({0},{1},{2})", info.ParamSnow.IsUse, info.ParamSnow.Mode, info.ParamSnow.Level);
            }
            if (info.ParamDtcc != null)
            {
                text.AppendFormat(" dtcc({0},{1},{2},{3},{4},{5})", info.ParamDtcc.IsUse, info.ParamDtcc.Mode, info.ParamDtcc.Level,
                    info.ParamDtcc.Brightness, info.ParamDtcc.ColorLevel, info.ParamDtcc.Size);
            }
            if (info.ParamFrmsyn != null)
            {
                text.AppendFormat(" frmsyn({0},{1},{2},{3},{4},{5},{6})", info.ParamFrmsyn.IsUse, info.ParamFrmsyn.Type, info.ParamFrmsyn.Precision,
                    info.ParamFrmsyn.Range, info.ParamFrmsyn.DetectMode, info.ParamFrmsyn.DetectLevel, info.ParamFrmsyn.NoiseLevel);
            }
            APLog.Print(className, APLog.LogLevel.Debug, text.ToString());
        }
    }
}
