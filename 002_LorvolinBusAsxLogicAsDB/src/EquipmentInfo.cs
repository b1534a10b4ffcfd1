/*
 * Reads the registered devices through the shared ASDB remote object. The out collection starts
 * empty and is passed by ref to be filled, and the remote call's return code is passed back
 * unchanged. Dispose does nothing.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器情報（ASDB サービスに登録された機器を ASDB リモートオブジェクトから読む）
    /// </summary>
    public class EquipmentInfo : IDisposable
    {
        /// <summary>
        /// 登録済み機器の一覧を取得する（0:正常、それ以外:異常）
        /// </summary>
        public int GetEquipmentList(out Collection<EquipmentModel> equipments)
        {
            equipments = new Collection<EquipmentModel>();
            return ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipments);
        }

        public void Dispose()
        {
        }
    }
}
