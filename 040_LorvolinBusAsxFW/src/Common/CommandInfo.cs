/*
 * Result and parameter types for command lookups. CommandStatus gives one numeric value, 0, to
 * many success spellings. CommandInfo pairs a status with an untyped command object.
 * QueryCommandParameter carries the equipment id and is marked Serializable.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 機器コマンドの目印（各コマンドコンポーネントが実装する）
    /// </summary>
    public interface ICommand
    {
    }

    /// <summary>
    /// コマンド取得結果の状態（成功の綴りはすべて同じ値）
    /// </summary>
    public enum CommandStatus
    {
        /// <summary>成功</summary>
        OK = 0,
        /// <summary>
        /// These aliases all equal OK, so comparisons treat them as one value. Two of them cannot
        /// appear as separate case labels in one switch. ToString on 0 may return any one of these
        /// names.
        /// </summary>
        Ok = OK, Success = OK, Successful = OK, SUCCESSFUL = OK, Succeeded = OK, Normal = OK, Enable = OK, Available = OK,
        /// <summary>コマンドなし（機器が未登録、またはその機器種別にないコマンド名）</summary>
        NotFound = 1,
        /// <summary>ログオンユーザに権限がない</summary>
        NoPermission = 2,
    }

    /// <summary>
    /// コマンド取得結果
    /// </summary>
    public class CommandInfo
    {
        public CommandInfo()
        {
            // The parameterless constructor starts at NotFound, so a result that is never filled
            // in does not read as success.
            CommandStatus = CommandStatus.NotFound;
        }

        /// <summary>
        /// Status and command are stored as given; nothing ties a non-null command to a success
        /// status.
        /// </summary>
        public CommandInfo(CommandStatus status, object command)
        {
            CommandStatus = status;
            Command = command;
        }

        /// <summary>状態</summary>
        public CommandStatus CommandStatus { get; set; }

        /// <summary>コマンド（成功時のみ）</summary>
        public object Command { get; set; }
    }

    /// <summary>
    /// コマンド取得パラメータ
    /// </summary>
    [Serializable]
    public class QueryCommandParameter
    {
        /// <summary>機器ID</summary>
        public int EquipmentId { get; set; }
    }
}
