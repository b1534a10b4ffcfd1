namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 装置コンポーネント（機器1台）。EquipmentManagerが機器種別の装置クラスから作成し、Loadする。
    /// </summary>
    public interface IEquipment
    {
        /// <summary>機器ID</summary>
        int EquipmentId { get; }

        /// <summary>装置ロード</summary>
        void Load(int id, EquipmentType equipmentType, string version);

        /// <summary>装置ロード（DB直接参照用）</summary>
        void Load(int id, EquipmentType equipmentType, string version, string connection);

        /// <summary>装置ロード（レコーダー配下の機器：親機器IDと自分の種別、ID）</summary>
        void Load(int id, EquipmentType equipmentType, string version, string childType, int childId);

        /// <summary>機器種別の情報</summary>
        string GetInfo(string key, object param);

        /// <summary>ログオン後処理</summary>
        void AfterLogOn(int mode);

        /// <summary>装置のActiveXインスタンス生成</summary>
        IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult);

        /// <summary>装置のActiveXカメラ変更イベント追加</summary>
        void AddActiveXEvent(IVideoActiveX activeX, int cameraId);

        /// <summary>装置のActiveXカメラ変更イベント削除</summary>
        void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId);
    }
}
