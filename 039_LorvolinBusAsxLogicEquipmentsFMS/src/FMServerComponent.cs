/*
 * Equipment for a face-matching server. Load reads the host, port, SSL flag and credentials from
 * the equipment record held in ASDB. It provides no video, so the video methods create nothing and
 * attach nothing.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// 顔照合サーバの装置コンポーネント。接続先（ホスト、ポート、認証情報）を機器情報（ASDB）から読む。
    /// </summary>
    public class FMServerComponent : IndependEquipment
    {
        /// <summary>
        /// 装置ロード：機器情報を ASDB から読込む
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The base load runs first, and the fields from the equipment record are then set over
            // it.
            base.Load(id, equipmentType, version);
            EquipmentModel equipmentModel = null;
            // equipmentModel starts as null and is filled through the ref argument by
            // GetEquipmentInfo.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(id, ref equipmentModel);
            // The same IP address is used as both the host name and the converted host name.
            _hostName = equipmentModel.IPAddress;
            _convertedHostName = equipmentModel.IPAddress;
            _httpPort = equipmentModel.HttpPortNo;
            _sslFlag = equipmentModel.SslFlag;
            _authentication = equipmentModel.Authentication;
            _userName = equipmentModel.EquipmentLoginId;
            // The login password is kept only in the form SecureStringConverter.Encode returns.
            _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
        }

        /// <summary>映像はない</summary>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // The server has no video, so no control is created whatever arguments are passed.
            return null;
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>映像コントロールのイベントはない</summary>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
        }
    }
}
