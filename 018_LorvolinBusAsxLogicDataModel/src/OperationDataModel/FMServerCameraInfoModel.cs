using System;
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// FM-Serverに登録されたカメラの情報
    /// </summary>
    public static class FMServerCameraInfoModel
    {
        /// <summary>FM-Serverのカメラ１件</summary>
        [Serializable]
        public struct FMSERVER_CAMERA_INFO
        {
            /// <summary>FM-Serverの機器ID</summary>
            public int EquipmentId;
            /// <summary>FM-Server上のカメラ番号</summary>
            public int CameraNo;
            /// <summary>カメラ名称</summary>
            public string CameraName;
        }
    }
}
