using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.FW.Account
{
    /// <summary>
    /// ログオンユーザの権限でコマンドを引き渡す。コマンド名の権限カテゴリは aplxml\CommandAuth.config
    /// （&lt;Command Command_Name="…" Category="…"/&gt;、記載のないコマンドは "default"）。
    /// </summary>
    public sealed class PermissionController
    {
        private const string TRACE_FILE_NAME = "PermissionController";

        /// <summary>権限設定ファイル名</summary>
        public const string COMMAND_AUTH_FILE_NAME = "CommandAuth.config";

        /// <summary>記載のないコマンドのカテゴリ</summary>
        public const string DEFAULT_CATEGORY = "default";

        private static readonly object _syncRoot = new object();
        private static PermissionController _instance;

        private readonly Dictionary<string, string> _categories = new Dictionary<string, string>();

        private PermissionController()
        {
            string fileName = Path.Combine(Path.GetDirectoryName(typeof(PermissionController).Assembly.Location), "aplxml", COMMAND_AUTH_FILE_NAME);
            if (!File.Exists(fileName))
            {
                APLog.Print(TRACE_FILE_NAME, APLog.LogLevel.Error, "PermissionController() not found " + fileName);
                return;
            }
            var doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement element in doc.GetElementsByTagName("Command"))
            {
                _categories[element.GetAttribute("Command_Name")] = element.GetAttribute("Category");
            }
        }

        /// <summary>インスタンス</summary>
        public static PermissionController Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new PermissionController();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>ログオン中のユーザ（ログオン時にアプリケーションが設定する、未ログオンはnull）</summary>
        public LogOnUserInfo LogOnUserInfo { get; set; }

        /// <summary>コマンド名の権限カテゴリ</summary>
        public string GetCategory(string commandName)
        {
            string category;
            return commandName != null && _categories.TryGetValue(commandName, out category) ? category : DEFAULT_CATEGORY;
        }

        /// <summary>
        /// ログオンユーザがカテゴリの操作権限を持つか（未ログオンは持たない）
        /// </summary>
        public bool QueryCommandCategory(string category)
        {
            LogOnUserInfo user = LogOnUserInfo;
            return user != null && user.EnableCategories.Contains(category);
        }

        /// <summary>
        /// 権限を確認してコマンドを取得する。パラメータ（機器ID）があればその機器のコマンドを、
        /// なければ権限の結果と、機器によらないコマンド（"EquipmentInfo"）を返す。
        /// </summary>
        public bool QueryCommand(string commandName, object param, out CommandInfo commandInfo)
        {
            if (!QueryCommandCategory(GetCategory(commandName)))
            {
                commandInfo = new CommandInfo(CommandStatus.NoPermission, null);
                return false;
            }
            var parameter = param as QueryCommandParameter;
            commandInfo = parameter != null ? CommandManager.Instance.QueryCommand(commandName, parameter)
                : new CommandInfo(CommandStatus.OK, commandName == EquipmentInfoCommand.COMMAND_NAME ? new EquipmentInfoCommand() : null);
            return commandInfo.CommandStatus == CommandStatus.OK;
        }
    }

    /// <summary>
    /// ログオン中のユーザ：ユーザ番号、操作権限のあるカテゴリ、表示できる機器・カメラ
    /// </summary>
    public class LogOnUserInfo
    {
        public LogOnUserInfo(int userSeq)
        {
            UserSeq = userSeq;
            EnableCategories = new Collection<string>();
            CameraPartition = new CameraPartition();
        }

        public int UserSeq { get; private set; }
        public Collection<string> EnableCategories { get; private set; }
        public CameraPartition CameraPartition { get; private set; }
    }

    /// <summary>
    /// ユーザの機器・カメラの区分け
    /// </summary>
    public class CameraPartition
    {
        public CameraPartition()
        {
            EnableCameras = new EnableCameraList();
        }

        public EnableCameraList EnableCameras { get; private set; }
    }

    /// <summary>
    /// 表示できる機器（種別 0）とカメラ（種別 1）のID
    /// </summary>
    public class EnableCameraList
    {
        private readonly HashSet<KeyValuePair<int, int>> _ids = new HashSet<KeyValuePair<int, int>>();

        public void Add(int kind, int id)
        {
            _ids.Add(new KeyValuePair<int, int>(kind, id));
        }

        public bool Contains(int kind, int id)
        {
            return _ids.Contains(new KeyValuePair<int, int>(kind, id));
        }
    }
}
