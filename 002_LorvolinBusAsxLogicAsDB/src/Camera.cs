/*
 * Reads one device's cameras through the shared ASDB remote object. The out collection starts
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
    /// カメラ情報（ASDB サービスに登録されたカメラを ASDB リモートオブジェクトから読む）
    /// </summary>
    public class Camera : IDisposable
    {
        /// <summary>
        /// 機器のカメラ一覧を取得する（0:正常、それ以外:異常）
        /// </summary>
        public int GetCameraList(int equipmentId, out Collection<CameraModel> cameras)
        {
            cameras = new Collection<CameraModel>();
            return ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameras);
        }

        public void Dispose()
        {
        }
    }
}
