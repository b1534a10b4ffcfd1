/*
 * Reads one registered equipment record through the shared ASDB remote object, returning that
 * call's status code and the model it fills in.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器情報取得コマンド（"EquipmentInfo"）
    /// </summary>
    public interface IEquipmentInfo
    {
        /// <summary>登録機器の情報を取得する（0:成功）</summary>
        int GetEquipmentInfo(int equipmentId, out EquipmentModel equipment);
    }

    /// <summary>
    /// 機器情報取得コマンド：登録機器の情報を ASDB から読む（機器の指定なしで PermissionController が渡す）
    /// </summary>
    public class EquipmentInfoCommand : IEquipmentInfo, ICommand
    {
        /// <summary>コマンド名</summary>
        public const string COMMAND_NAME = "EquipmentInfo";

        public int GetEquipmentInfo(int equipmentId, out EquipmentModel equipment)
        {
            // Passing by ref needs a definitely assigned variable, so equipment starts as null
            // before the ASDB call may fill it.
            equipment = null;
            return ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment);
        }
    }
}
