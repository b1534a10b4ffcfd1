/*
 * Represents one decoder as equipment and loads its connection settings from the database when
 * Load runs. Load first lets the base class load, then ReadDbInfo fills the inherited fields:
 * proxy flag, name and port, SSL and authentication settings, host address, HTTP port, login name,
 * encoded password and camera id. DecoderControlComponent later reads these fields through the
 * equipment's properties. The ActiveX hooks do nothing, because this equipment shows no video
 * control. Disposal holds no resources.
 */
using System;
using System.Text;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoder装置コンポーネントクラス
    /// </summary>
    public class DecoderComponent : IndependEquipment, IDisposable
    {
        /// <summary>
        /// Decoder装置生成
        /// </summary>
        public DecoderComponent()
            : base()
        {
        }

        /// <summary>
        /// 装置種別ゲッター
        /// </summary>
        public EquipmentType EquipmentType
        {
            get
            {
                // Returns the equipment type held by the base class. The base part of Load
                // receives that type.
                return base._equipmentType;
            }
        }

        /// <summary>
        /// 装置ロード共通
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            //スーパークラスのLoad呼び出し
            base.Load(id, equipmentType, version);

            //声掛けデータベースから装置コンポーネントに必要な情報を取得
            ReadDbInfo(id);
        }

        /// <summary>
        /// 装置ロード共通(DB直接参照用)
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            // The DB connection text is stored first. Then the three-argument Load runs the base
            // load and ReadDbInfo.
            this._connection = connection;

            //装置ロード共通の呼び出し
            this.Load(id, equipmentType, version);
        }

        /// <summary>
        /// 装置のActiveXインスタンス生成
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">種別</param>
        /// <param name="dewarpCheckResult">デワープ対応可フラグ</param>
        /// <returns>装置のActiveXインスタンス</returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // No video control exists for a decoder, so callers always get null and must handle
            // it.
            return null;
        }

        /// <summary>
        /// 装置のActiveXカメラ変更イベント削除
        /// </summary>
        /// <param name="activeX">装置のActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            // This has no effect, since no video control was ever created for this equipment.
            return;
        }

        /// <summary>
        /// 装置のActiveXカメラ変更イベント追加
        /// </summary>
        /// <param name="activeX">装置のActiveX</param>
        /// <param name="cameraId">カメラID</param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            // This has no effect; no camera-change events are wired for a decoder.
            return;
        }

        /// <summary>
        /// DBより装置情報を読込
        /// </summary>
        /// <param name="equipmentId">装置ID</param>
        private void ReadDbInfo(int equipmentId)
        {
            //装置情報取得
            EquipmentModel equipmentModel = null;
            // The equipment row is returned through the ref argument, which starts as null. The
            // reads below assume the call filled it, or they throw NullReferenceException.
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel);

            //プロキシ設定フラグ
            this._proxySetting = equipmentModel.UseHttpFlag;

            //DBよりシステム設定を取得
            SystemSettingModel systemSetting = null;
            // The proxy address and port come from the system-wide setting, not the equipment row.
            // They are used only when the equipment's proxy flag is set.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSetting);

            //プロキシ設定が有効の場合
            if (this._proxySetting == true)
            {
                //プロキシ名
                this._proxyName = systemSetting.HttpProxyAddress;
                // The converted name starts out identical to the raw proxy address.
                this._convertedProxyName = systemSetting.HttpProxyAddress;
                // A null address becomes an empty string in both fields, so later users see a
                // non-null proxy name.
                if (this._proxyName == null)
                {
                    // Both names are reset together so the pair stays consistent.
                    this._proxyName = String.Empty;
                    this._convertedProxyName = String.Empty;
                }
                //プロキシポート番号
                this._proxyPort = systemSetting.HttpProxyPortNo;
            }

            //インターネットモード設定フラグ
            this._internetModeSetting = equipmentModel.UseFtpFlag;
            //SSL通信フラグ
            this._sslFlag = equipmentModel.SslFlag;
            //認証通信方法
            this._authentication = equipmentModel.Authentication;
            //三上操作の場合
            this._mikami = MikamiType.NONE;

            //カメラ情報取得
            Collection<CameraModel> cameraModelList = new Collection<CameraModel>();
            // The camera fields are filled only when GetCameraList returns 0. On any other return
            // value, host, port, login and camera id keep their earlier values.
            if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraModelList))
            {
                // Every camera writes the same fields, so the last camera in the list wins. For
                // example, with two cameras the host and port are those of the second. The login
                // name and password come from the equipment row on every pass.
                foreach (CameraModel cameraModel in cameraModelList)
                {
                    //IPアドレス
                    this._hostName = cameraModel.IPAddress;
                    // The converted host name starts out equal to the camera's IP address.
                    this._convertedHostName = cameraModel.IPAddress;
                    //HTTPポート番号
                    this._httpPort = cameraModel.HttpPortNo;
                    //ログインユーザID
                    this._userName = equipmentModel.EquipmentLoginId;
                    //ログインパスワード
                    this._password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);

                    //カメラID
                    this._cameraId = cameraModel.CameraId;
                }
            }

            return;
        }

        /// <summary>
        /// 明示的な破棄処理用のメソッド
        /// </summary>
        public void Dispose()
        {
            //破棄処理
            Dispose(true);
            //このインスタンスが破棄された事をGCに対して通知
            //これによりGCが自動実行された時にFinalizeメソッドを呼ばないようにしている
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 破棄処理メソッド
        /// </summary>
        /// <param name="disposing">Disposeメソッドから呼ばれた場合はTrue
        /// Finalizeメソッドから呼ばれた場合はFalse</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// DBへのconnectionの情報(DB直接参照用)
        /// </summary>
        private string _connection = "";

        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;
    }
}
