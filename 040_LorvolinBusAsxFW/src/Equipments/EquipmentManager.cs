/*
 * Keeps a process-wide registry of devices and turns each registered device into a loaded
 * component plus named command objects. Device keys are added through static methods under one
 * shared lock. On first access, the singleton reads EquipmentTypes.xml from an aplxml folder
 * beside its assembly. Load then snapshots the keys, finds each key's type by catalog name and
 * version, creates and loads its component, and builds its commands. QueryCommand and the
 * video-control methods look those results up by device ID, so they find nothing until keys are
 * registered and Load has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 機器管理。登録された機器（EquipmentKey）毎に、機器種別（aplxml\EquipmentTypes.xml）の
    /// 装置コンポーネントとそのコマンドコンポーネントを作成し、機器IDとコマンド名で引き渡す。
    /// </summary>
    public sealed class EquipmentManager
    {
        /// <summary>
        /// Log name passed to APLog.Print for this class's errors.
        /// </summary>
        private const string TRACE_FILE_NAME = "EquipmentManager";

        /// <summary>機器種別ファイル名</summary>
        public const string EQUIPMENT_TYPES_FILE_NAME = "EquipmentTypes.xml";

        /// <summary>
        /// 映像エリアに表示する機器の種類
        /// </summary>
        public enum EquipmentIndex
        {
            RECORDER = 0,
            CAMERA = 1,
        }

        /// <summary>
        /// One lock guards the static key list, the singleton's lazy creation, and the instance's
        /// component and command maps.
        /// </summary>
        private static readonly object _syncRoot = new object();
        /// <summary>
        /// Static, so devices can be registered before the singleton exists. AddEquipmentKey keeps
        /// at most one entry per EquipmentId.
        /// </summary>
        private static readonly List<EquipmentKey> _equipmentKeys = new List<EquipmentKey>();
        private static EquipmentManager _instance;

        /// <summary>
        /// Filled only by the constructor, in file order, and read afterwards without locking.
        /// </summary>
        private readonly Collection<EquipmentType> _equipmentTypes = new Collection<EquipmentType>();
        /// <summary>
        /// Device ID maps to its loaded component. Load writes it under the lock; the video-control
        /// methods read it without the lock.
        /// </summary>
        private readonly Dictionary<int, IEquipment> _equipments = new Dictionary<int, IEquipment>();
        /// <summary>
        /// Device ID maps to a dictionary of command name to command object. Only commands whose
        /// creation returned non-null are present.
        /// </summary>
        private readonly Dictionary<int, Dictionary<string, object>> _commands = new Dictionary<int, Dictionary<string, object>>();

        private EquipmentManager()
        {
            // Resolved next to the assembly file rather than the working directory.
            string fileName = Path.Combine(Path.GetDirectoryName(typeof(EquipmentManager).Assembly.Location), "aplxml", EQUIPMENT_TYPES_FILE_NAME);
            // With no file the type list stays empty but the singleton is still created. Every
            // type lookup then returns null, and Load logs and skips each device.
            if (!File.Exists(fileName))
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "EquipmentManager() not found " + fileName);
                return;
            }
            var doc = new XmlDocument();
            // Malformed XML throws here, inside the Instance getter. _instance stays null and the
            // next access tries again.
            doc.Load(fileName);
            // Finds EquipmentType elements at any depth, in document order. The order matters
            // because GetEquipmentType returns the first match.
            foreach (XmlElement element in doc.GetElementsByTagName("EquipmentType"))
            {
                _equipmentTypes.Add(new EquipmentType(element));
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static EquipmentManager Instance
        {
            get
            {
                // The lock ensures that concurrent first calls build only one instance. The XML
                // file is read while the lock is held, so key registration waits for it.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new EquipmentManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// ロード済みの装置（機器ID → 装置コンポーネント）
        /// </summary>
        public Dictionary<int, IEquipment> Equipments
        {
            // Returns the live dictionary, not a copy, so callers see later Load results and can
            // change its contents.
            get { return _equipments; }
        }

        #region 機器登録情報

        /// <summary>機器を登録する（Load前）</summary>
        public static void AddEquipmentKey(EquipmentKey key)
        {
            lock (_syncRoot)
            {
                // Removing any earlier key with the same ID first makes re-registration a
                // replacement. The new key goes to the end of the list.
                _equipmentKeys.RemoveAll(k => k.EquipmentId == key.EquipmentId);
                _equipmentKeys.Add(key);
            }
        }

        /// <summary>登録をすべて消す</summary>
        public static void ClearEquipmentKeyList()
        {
            lock (_syncRoot)
            {
                // Clears only the registrations. Components and commands already loaded stay in
                // the instance's maps until a later Load overwrites them.
                _equipmentKeys.Clear();
            }
        }

        /// <summary>機器IDの登録情報（未登録はnull）</summary>
        public static EquipmentKey GetEquipmentKey(int equipmentId)
        {
            lock (_syncRoot)
            {
                return _equipmentKeys.Find(k => k.EquipmentId == equipmentId);
            }
        }

        /// <summary>カメラIDからカメラ登録情報（未登録はnull）</summary>
        public static CameraKey GetCameraKeyFromId(int equipmentId, int cameraId)
        {
            var key = GetEquipmentKey(equipmentId);
            // Returns the first camera in list order with that ID, or null when the device or
            // camera is missing.
            return key == null ? null : FindCamera(key, c => c.CameraId == cameraId);
        }

        /// <summary>チャンネル番号からカメラ登録情報（未登録はnull）</summary>
        public static CameraKey GetCameraKeyFromChannel(int equipmentId, int channelNo)
        {
            var key = GetEquipmentKey(equipmentId);
            // The int channel is compared with the short ChannelNo after widening. A value outside
            // the short range never matches.
            return key == null ? null : FindCamera(key, c => c.ChannelNo == channelNo);
        }

        private static CameraKey FindCamera(EquipmentKey key, Predicate<CameraKey> match)
        {
            foreach (var camera in key.CameraKeys)
            {
                if (match(camera)) return camera;
            }
            return null;
        }

        /// <summary>
        /// レコーダー配下の機器の親機器ID（独立機器、未登録は自分のID）
        /// </summary>
        public static int GetParentEquipmentId(int equipmentId)
        {
            var key = GetEquipmentKey(equipmentId);
            // Device 7 registered with ParentEquipmentId 3 gives 3. Device 7 with
            // ParentEquipmentId 0, or with no key, gives 7.
            return key != null && key.ParentEquipmentId != 0 ? key.ParentEquipmentId : equipmentId;
        }

        /// <summary>
        /// 機器のローカル時刻を、機器のタイムゾーンとサマータイム期間で日時にする
        /// （未登録の機器はこのPCのタイムゾーン）
        /// </summary>
        public static AsDateTime ToAsDateTime(int equipmentId, DateTime localTime)
        {
            var key = GetEquipmentKey(equipmentId);
            // Without a key or time info, the value is read as this PC's local time and converted
            // with this PC's offset and daylight-saving state.
            if (key == null || key.TimeInfo == null)
            {
                return new AsDateTime(DateTime.SpecifyKind(localTime, DateTimeKind.Local));
            }
            TimeInfo info = key.TimeInfo;
            bool summertime = false;
            // Checks each on/off pair up to the shorter array length. A null entry makes the
            // comparison false, so that pair never sets summertime.
            for (int i = 0; info.SummerOnDateTime != null && info.SummerOffDateTime != null
                && i < Math.Min(info.SummerOnDateTime.Length, info.SummerOffDateTime.Length); i++)
            {
                // The period includes its start and excludes its end. With on 03:00 and off 04:00,
                // 03:00 counts as summertime and 04:00 does not.
                if (info.SummerOnDateTime[i] <= localTime && localTime < info.SummerOffDateTime[i])
                {
                    summertime = true;
                }
            }
            // Local 12:00 with TimeZone 60 and summertime true gives GMT 10:00.
            return AsDateTime.FromLocalTime(localTime, info.TimeZone, summertime);
        }

        #endregion

        #region 機器種別

        /// <summary>機器種別一覧</summary>
        public Collection<EquipmentType> EquipmentTypes
        {
            get { return _equipmentTypes; }
        }

        /// <summary>
        /// 機種名・バージョンの機器種別（該当なしはnull）
        /// </summary>
        public EquipmentType GetEquipmentType(string catalogName, string version)
        {
            // Returns the first type in file order that accepts the name and version, so an
            // earlier, broader entry hides later ones.
            foreach (var type in _equipmentTypes)
            {
                if (type.Matches(catalogName, version)) return type;
            }
            return null;
        }

        /// <summary>
        /// 種類（情報 "Type"）が一致する機器種別の一覧
        /// </summary>
        public Collection<EquipmentType> FindEquipmentTypeCollection(string type)
        {
            var result = new Collection<EquipmentType>();
            foreach (var equipmentType in _equipmentTypes)
            {
                // Compares by string value. A null type matches only the types for which GetInfo
                // returns null.
                if (equipmentType.GetInfo("Type") == type) result.Add(equipmentType);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 登録された機器の装置コンポーネントを作成・ロードし、そのコマンドを作成する。
        /// 作成できない機器はログに残して飛ばす。
        /// </summary>
        public void Load()
        {
            List<EquipmentKey> keys;
            lock (_syncRoot)
            {
                // Copies the keys under the lock so registration during Load cannot break the
                // loop, and component loading runs outside the lock. Keys added after the copy
                // wait for the next Load.
                keys = new List<EquipmentKey>(_equipmentKeys);
            }
            foreach (var key in keys)
            {
                try
                {
                    EquipmentType type = GetEquipmentType(key.CatalogName, key.VersionNo);
                    // An unknown type and a type that yields no component are logged and skipped
                    // the same way.
                    IEquipment equipment = type == null ? null : type.NewComponent();
                    if (equipment == null)
                    {
                        APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "EquipmentManager.Load() no component for " + key.CatalogName + " " + key.VersionNo);
                        continue;
                    }
                    // Loaded before any command is created, so every command receives an already
                    // loaded component.
                    equipment.Load(key.EquipmentId, type, key.VersionNo);

                    var commands = new Dictionary<string, object>();
                    foreach (string name in type.CommandNames)
                    {
                        object command = type.NewCommand(name, equipment);
                        // Commands whose creation returned null are left out. A repeated name
                        // keeps the last command created.
                        if (command != null) commands[name] = command;
                    }
                    lock (_syncRoot)
                    {
                        // Published only after the component and every command succeed. If a step
                        // throws, any earlier entries for this ID stay as they were.
                        _equipments[key.EquipmentId] = equipment;
                        _commands[key.EquipmentId] = commands;
                    }
                }
                catch (Exception ex)
                {
                    // Caught per device, so one failing device does not stop the rest from
                    // loading.
                    APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "EquipmentManager.Load() id=" + key.EquipmentId + " " + ex);
                }
            }
        }

        /// <summary>
        /// 機器のコマンドを取得する（機器またはコマンドがなければ NotFound）
        /// </summary>
        public CommandInfo QueryCommand(int equipmentId, string commandName, object param = null)
        {
            lock (_syncRoot)
            {
                Dictionary<string, object> commands;
                object command;
                // commandName is checked for null first because Dictionary.TryGetValue throws on a
                // null key.
                if (commandName != null && _commands.TryGetValue(equipmentId, out commands) && commands.TryGetValue(commandName, out command))
                {
                    return new CommandInfo(CommandStatus.OK, command);
                }
            }
            // Returned when the device was never loaded, the command name is unknown, or
            // commandName is null.
            return new CommandInfo(CommandStatus.NotFound, null);
        }

        /// <summary>
        /// 機器の機器種別情報を取得する（未登録、未定義はnull）
        /// </summary>
        public string GetInfo(int equipmentId, string key, object param = null)
        {
            var equipmentKey = GetEquipmentKey(equipmentId);
            // The type is found from the registered key on each call, so this works before Load
            // and for devices whose component failed to load.
            var type = equipmentKey == null ? null : GetEquipmentType(equipmentKey.CatalogName, equipmentKey.VersionNo);
            return type == null ? null : type.GetInfo(key);
        }

        /// <summary>
        /// 機器の映像コントロールを作成する（機器がなければnull）
        /// </summary>
        public IVideoActiveX NewVideoActiveX(int equipmentId, int cameraId, string type, bool dewarpCheckResult)
        {
            IEquipment equipment;
            // Returns null for a device that has no loaded component.
            return _equipments.TryGetValue(equipmentId, out equipment) ? equipment.NewVideoActiveX(cameraId, type, dewarpCheckResult) : null;
        }

        /// <summary>映像コントロールに機器のイベントを付ける</summary>
        public void AddActiveXEvent(IVideoActiveX activeX, int equipmentId, int cameraId)
        {
            IEquipment equipment;
            // Does nothing for a device that has no loaded component; the same holds for
            // DeleteActiveXEvent below.
            if (_equipments.TryGetValue(equipmentId, out equipment)) equipment.AddActiveXEvent(activeX, cameraId);
        }

        /// <summary>映像コントロールから機器のイベントを外す</summary>
        public void DeleteActiveXEvent(IVideoActiveX activeX, int equipmentId, int cameraId)
        {
            IEquipment equipment;
            if (_equipments.TryGetValue(equipmentId, out equipment)) equipment.DeleteActiveXEvent(activeX, cameraId);
        }
    }
}
