using System;
using System.Collections.ObjectModel;
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// サーバ機器（FM-Server等）のノード情報
    /// </summary>
    [Serializable]
    public class ServerNodeInfoData
    {
        public ServerNodeInfoData(CatalogInfoCallCgiResult result)
            : this(result, new Collection<ServerNodeInfoItem>(), "", 0, 0, "", 0, "")
        {
        }

        public ServerNodeInfoData(CatalogInfoCallCgiResult result, Collection<ServerNodeInfoItem> nodes, string version,
            int serverTime, int emergency, string message, int authentication, string license)
        {
            Result = result;
            Nodes = nodes;
            Version = version;
            ServerTime = serverTime;
            Emergency = emergency;
            Message = message;
            Authentication = authentication;
            License = license;
        }

        /// <summary>取得結果</summary>
        public CatalogInfoCallCgiResult Result { get; set; }
        /// <summary>カメラ（ノード）一覧</summary>
        public Collection<ServerNodeInfoItem> Nodes { get; set; }
        /// <summary>サーバのバージョン</summary>
        public string Version { get; set; }
        /// <summary>サーバ時刻</summary>
        public int ServerTime { get; set; }
        /// <summary>緊急モード</summary>
        public int Emergency { get; set; }
        /// <summary>メッセージ</summary>
        public string Message { get; set; }
        /// <summary>認証（-1:取得失敗）</summary>
        public int Authentication { get; set; }
        /// <summary>ライセンス</summary>
        public string License { get; set; }
        /// <summary>インタフェースのバージョン</summary>
        public int IFVersion { get; set; }
    }

    /// <summary>
    /// サーバ機器のカメラ（ノード）１件
    /// </summary>
    [Serializable]
    public class ServerNodeInfoItem
    {
        public ServerNodeInfoItem(int cameraNo, string cameraName)
        {
            CameraNo = cameraNo;
            CameraName = cameraName;
        }

        /// <summary>カメラ番号</summary>
        public int CameraNo { get; set; }
        /// <summary>カメラ名称</summary>
        public string CameraName { get; set; }
    }
}
