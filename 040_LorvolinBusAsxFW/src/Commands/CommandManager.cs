/*
 * Forwards a command lookup to EquipmentManager, using the equipment id carried in the parameter.
 * A single instance is created lazily and shared by all callers. Its creation is locked so that
 * concurrent first calls still produce one instance.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.FW.Commands
{
    /// <summary>
    /// コマンド取得（パラメータの機器IDで EquipmentManager に問い合わせる）
    /// </summary>
    public sealed class CommandManager
    {
        private static readonly object _syncRoot = new object();
        private static CommandManager _instance;

        private CommandManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static CommandManager Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so the null check and the
                // creation cannot interleave between threads.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new CommandManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// パラメータの機器のコマンドを取得する（パラメータなしは NotFound）
        /// </summary>
        public CommandInfo QueryCommand(string commandName, QueryCommandParameter param)
        {
            // A missing parameter gives NotFound with no command, without asking EquipmentManager.
            if (param == null)
            {
                return new CommandInfo(CommandStatus.NotFound, null);
            }
            return EquipmentManager.Instance.QueryCommand(param.EquipmentId, commandName, param);
        }
    }
}
