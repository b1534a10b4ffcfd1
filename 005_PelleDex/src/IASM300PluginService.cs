using System;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace PelleDex
{
    /// <summary>
    /// StarGプラグイン側が準備するメソッド郡
    /// すべてのメソッドはBasicHttpを使用しwindowsのWCFから利用できるようにすること
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IASM300PluginCallbackService))]
    public interface IASM300PluginService
    {
        #region プラグイン側が準備するメソッド

        /// <summary>
        /// プラグイン起動時初期化処理
        /// </summary>
        /// <param name="name">プラグイン識別子</param>
        /// <returns>bool</returns>
        [OperationContract]
        bool Init(string name);

        /// <summary>
        /// StarG処理用メッセージを受け取る
        /// </summary>
        /// <param name="msg">処理詳細格納XMLデータ</param>
        /// <returns>XML形式で返す</returns>
        [OperationContract]
        string ProcessData(string msg);

        /// <summary>
        /// 利用可能カメラリストを返します
        /// </summary>
        /// <returns>利用可能カメラリスト</returns>
        [OperationContract]
        AvailableCamera GetAvailableCameras();

        /// <summary>
        /// サポートコマンドリストを返します
        /// </summary>
        /// <returns>サポートコマンドリスト</returns>
        [OperationContract]
        Collection<string> GetAvailableCommands();

        /// <summary>
        /// サポートオプションリストを返します
        /// </summary>
        /// <returns>サポートオプションリスト</returns>
        [OperationContract]
        Collection<int> GetAvailableOptions();

        /// <summary>
        /// StarGクライアントが保存データを出す合図
        /// </summary>
        /// <returns>終了ステータス</returns>
        [OperationContract]
        int NotifySetting();

        /// <summary>
        /// StarG設定ファイルの設定倍率を返す
        /// </summary>
        /// <returns>設定倍率</returns>
        [OperationContract]
        double GetDisplayMagnification();

        #endregion

        #region プラグイン側が準備するメソッド（StarG2.8）
        /// <summary>
        /// カメラIDで指定したカメラ映像を指定ディスプレイでLive
        /// 監視モードの状態で呼びしてください
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="monitor">指定モニタID（0～19）</param>
        /// <returns>終了ステータス</returns>
        [OperationContract]
        int Live(int cameraId, int monitor);

        /// <summary>
        /// カメラIDで指定したカメラ映像を指定日時からの映像でタブ内再生
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="playTime">再生日時</param>
        /// <returns>終了ステータス</returns>
        [OperationContract]
        int Play(int cameraId, DateTime playTime);

        #endregion
    }
}
