using System.ServiceModel;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data;
using System.Runtime;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server
{
    /// <summary>
    /// WCFサーバー定義
    /// </summary>
    [ServiceContract(CallbackContract = typeof(Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Client.IClient))]
    public interface IServer
    {
        /// <summary>
        /// 初期化処理を行う
        /// </summary>
        [OperationContract]
        void Initialize();

        /// <summary>
        /// [サーバー]データ取得機能のDownloadQueue管理状態情報取得要求
        /// </summary>
        /// <returns>
        /// DownloadQueue管理状態情報
        /// </returns>
        [OperationContract]
        SvQueueingCountReqDataRes SvQueueingCountReq();

        /// <summary>
        /// [サーバー]DownloadQueueへDownloadQueue要素登録要求
        /// </summary>
        /// <param name="data"></param>
        /// <returns>
        /// なし
        /// </returns>
        [OperationContract(IsOneWay = true)]
        void SvDownloadInformationNty(SvDownloadInformationNtyData data);

        /// <summary>
        /// [サーバー]ダウンロード表示数通知
        /// </summary>
        /// <param name="size"></param>
        /// <returns>
        /// なし
        /// </returns>
        [OperationContract(IsOneWay = true)]
        void SvDisplaySizeNty(int size);

        /// <summary>
        /// [サーバー]通信遮断通知
        /// </summary>
        /// <returns>
        /// なし
        /// </returns>
        [OperationContract(IsOneWay = true)]
        void SvCloseNty();
    }
}

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data
{
    /// <summary>
    /// SvDownloadInformationNty処理で使われるデータ
    /// </summary>
    [DataContract()]
    public class SvDownloadInformationNtyData
    {
        /// <summary>
        /// ID・・・機器タイプにより、機器IDもしくはUserIDが入る
        /// </summary>
        [DataMember()]
        public int equipmentID;
        /// <summary>
        /// 保存フォルダのパス
        /// </summary>
        [DataMember()]
        public string dirPath = "";
        /// <summary>
        /// ダウンロード対象ファイル名
        /// </summary>
        [DataMember()]
        public string downloadFileName = "";
        /// <summary>
        /// 保存後のファイル名
        /// </summary>
        [DataMember()]
        public string saveFileName = "";
        /// <summary>
        /// レコーダ名
        /// </summary>
        [DataMember()]
        public string recorderName = "";
        /// <summary>
        /// カメラ名
        /// </summary>
        [DataMember()]
        public string cameraName = "";
        /// <summary>
        /// 再生プレビューモードフラグ<br/>
        /// 再生プレビューからの保存時True
        /// </summary>
        [DataMember()]
        public bool viewerFlg = false;
        /// <summary>
        /// 音声付き再生プレビューモードフラグ
        /// </summary>
        [DataMember()]
        public bool audioFlg = false;
        /// <summary>
        /// 予約SDカードデータダウンロードフラグ
        /// </summary>
        [DataMember()]
        public bool reservedSDFlg = false;
        /// <summary>
        /// ASR-500音声サーバーエラーフラグ
        /// </summary>
        [DataMember()]
        public bool asr500AudioErrorFlg = false;
        /// <summary>
        /// ファイルタイプ<br/>
        ///  CSK_DownloadQueue::DL_TYPE_PLAYVIEWER
        ///  CSK_DownloadQueue::DL_TYPE_PLAYEOTION
        ///  CSK_DownloadQueue::DL_TYPE_MOTION
        ///  CSK_DownloadQueue::DL_TYPE_MOTIONEMAIL
        ///  CSK_DownloadQueue::DL_TYPE_ONLINEPLAYBACK
        /// </summary>
        [DataMember()]
        public int fileType;
        /// <summary>
        /// SDダウンロード集合型
        /// </summary>
        [DataMember()]
        public Collection<SDDownloadInfo> downloadList = null;
        /// <summary>
        /// 予約SDカードID
        /// </summary>
        [DataMember()]
        public string uid;
        /// <summary>
        /// SDカードチャンネル
        /// </summary>
        [DataMember()]
        public string channel;
        /// <summary>
        /// 機器名を変更したかどうかのフラグ
        /// </summary>
        [DataMember()]
        public bool nameChanged = false;
        /// <summary>
        /// SD動画選択のカメラ番号(0-9ch)
        /// </summary>
        [DataMember()]
        public int cameraCH;
        /// <summary>
        /// SD動画選択のダウンロードタイプ
        /// </summary>
        [DataMember()]
        public int downloadType;
    }

    /// <summary>
    /// SvQueueingCountReq処理で返されるデータ
    /// </summary>
    [DataContract()]
    public class SvQueueingCountReqDataRes
    {
        /// <summary>
        /// 登録数
        /// </summary>
        [DataMember()]
        public int registCount;

        /// <summary>
        /// 空き数
        /// </summary>
        [DataMember()]
        public int freeCount;
    }
}
