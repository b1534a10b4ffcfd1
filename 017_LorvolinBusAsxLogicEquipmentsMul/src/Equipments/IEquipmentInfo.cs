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
}
