using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client
{
    /// <summary>
    /// サーバからのWCF通信に使用するインレクウェスを定義するクラス
    /// </summary>
    public interface IClient
    {
        /// <summary>
        /// A two-way call, so the server blocks until the client returns. Because the result is
        /// declared as object, WCF can serialize the actual returned type only if it is a known
        /// type for the contract.
        /// </summary>
        [OperationContract]
        object Request(WcfDataClass data);

        /// <summary>
        /// A one-way call: the server does not wait, and it receives no return value or fault.
        /// Almost every callback here is one-way. Only Request and ClCheckExclusionControlNty are
        /// two-way and give an answer the server waits for.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Notify(WcfDataClass data);

        /// <summary>
        /// 排他制御終了通知
        ///   Externalから通知される
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClEndExclusionCtlExternalNty();

        /// <summary>
        /// 排他制御終了通知
        ///   GUIから通知される
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClEndExclusionCtlGuiNty();

        /// <summary>
        /// 排他制御終了通知
        ///   Eventから通知される
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClEndExclusionCtlEventNty();

        /// <summary>
        /// ダウンロード通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClDownloadNty(ClDownloadNtyData data);

        /// <summary>
        /// ネットワーク異常情報通知
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        [OperationContract(IsOneWay = true)]
        void ClNetworkErrorNty(ClNetworkErrorNtyData data, ClNetworkErrorNtyData.NetworkErrorType type);

        /// <summary>
        /// ハードウェア異常情報通知
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        [OperationContract(IsOneWay = true)]
        void ClHardwareErrorNty(ClHardwareErrorNtyData data, ClHardwareErrorNtyData.HardwareErrorType type);

        /// <summary>
        /// SDストリーム異常情報通知
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        [OperationContract(IsOneWay = true)]
        void ClSdStreamErrorNty(ClSdStreamErrorNtyData data, ClSdStreamErrorNtyData.SdStreamErrType type);

        /// <summary>
        /// エリア選択通知
        /// エリア選択通知をクライアントに通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClAreaSelectNty(ClAreaSelectNtyData data);

        /// <summary>
        /// エリア解除通知
        /// エリア解除通知をクライアントに通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClAreaClearNty();


        /// <summary>
        /// ダウンロードフラグダウン通知
        /// ダウンロードフラグダウン通知をクライアントに通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClFlgDownloadNty();

        /// <summary>
        /// ダウンロード継続通知
        /// ダウンロード継続通知をクライアントに通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClJudgeContinueNty(ClJudgeContinueNtyData data);

        /// <summary>
        /// モーダル画面Block制御通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClPopupNty(ClPopupNtyData data);

        /// <summary>
        /// フォーカスカメラの存在チェック要求通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClForcusCamExistChkNty(ClForcusCamExistChkNtyData data);

        /// <summary>
        /// フォーム上の各コンポーネントのenable/disableの設定を行う通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClFormEnableSetNty(ClFormEnableSetNtyData data);


        /// <summary>
        /// シーケンス再生専用タイマー設定要求通知
        /// </summary>
        /// <param name="tabId"></param>
        [OperationContract(IsOneWay = true)]
        void ClSetSequenceTimerNty(int tabId);

        /// <summary>
        /// 顔追跡開始通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClFaceTrackStartNty();

        /// <summary>
        /// 状態切り替え通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClStateChangeNty(ClStateChangeNtyData data);

        /// <summary>
        /// Mainから終了通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClMainExitNty();

        /// <summary>
        /// 切り出しエリアクリック通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClCroppingAreaClickNty();


        /// <summary>
        /// 現エリアが切り出し状態かどうかを返す通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClJudgeCroppingModeNty(ClJudgeCroppingModeNtyData data);

        /// <summary>
        /// PC-MoRモード通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClPcMorModeNty(ClPcMorModeNtyData data);

        /// <summary>
        /// 歪補正処理通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClDistortionCorrectionNty(ClDistortionCorrectionNtyData data);

        /// <summary>
        /// モザイクモード、個人情報モードの通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClMorRectEditPrevAreaModeNty();

        /// <summary>
        /// アラーム画面表示カメラ通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmCamDispNty(ClAlarmCamDispNtyData data);

        /// <summary>
        /// アラーム画面表示番号通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmDispNumberNty(ClAlarmDispNumberNtyData data);

        /// <summary>
        /// アラーム画面表示状態通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClAlarmDispStateNty(ClAlarmDispStateNtyData data);

        /// <summary>
        /// グループ変更通知クラス
        /// グループ変更通知クラス
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClGroupChangeNty(ClGroupChangeNtyData data);

        /// <summary>
        /// シーケンス状態通知
        /// </summary>
        /// <param name="data"></param>
        /// <param name="type"></param>
        [OperationContract(IsOneWay = true)]
        void ClSequenceNty(ClSequenceNtyData data, ClSequenceNtyData.SequenceType type);

        /// <summary>
        /// モニター表示通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClMoniVisibleNty(ClMoniVisibleNtyData data, ClMoniVisibleNtyData.VisibleType type);

        /// <summary>
        /// 動体解析枠の表示/非表示を切り替える通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClAVMDFrameVisibleNty(ClAVMDFrameVisibleNtyData data);

        /// <summary>
        /// アラームリセット通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClAlarmResetNty();

        /// <summary>
        /// フルスクリーン表示切り替え通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClFullScreenNty(ClFullScreenNtyData data);

        /// <summary>
        /// ビデオOFF通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClVideoOffNty();

        /// <summary>
        /// 映像表示ウィンドウ終了要求通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClLiveCloseNty();

        /// <summary>
        /// シーケンス画面を閉じる通知。
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClSequenceCloseNty();

        /// <summary>
        /// 録画補間未実施エリアへの切り替え通知。
        /// </summary>
        /// <param name="resData"></param>
        [OperationContract(IsOneWay = true)]
        void ClChangeRaiseNumberOfAreaNty(ClChangeRaiseNumberOfAreaData resData);

        /// <summary>
        /// カメラ映像強調制御の設定値通知
        /// </summary>
        /// <param name="res"></param>
        [OperationContract(IsOneWay = true)]
        void ClSvGetEnhancementNty(ClGetEnhancementNtyData res);

        /// <summary>
        /// カメライメージ制御判定要求通知
        /// </summary>
        /// <param name="type"></param>
        /// <param name="res"></param>
        [OperationContract(IsOneWay = true)]
        void ClCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, ClCamCtlJudgeImaegNtyData res);

        /// <summary>
        /// 状態通知
        /// </summary>
        /// <param name="res"></param>
        [OperationContract(IsOneWay = true)]
        void ClGetStatusNty(ClGetStatusNtyData res);

        /// <summary>
        /// プリセット成功通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ClPresetSuccessNty(ClPresetSuccessNtyData res);

        /// <summary>
        /// カメラテキスト応答
        /// </summary>
        /// <param name="res"></param>
        [OperationContract(IsOneWay = true)]
        void ClCamTextReqEvent(ClCamTextReqNtyData res);

        /// <summary>
        /// 排他制御チェック通知
        /// </summary>
        /// <param name="res"></param>
        [OperationContract]
        bool ClCheckExclusionControlNty(ClCheckExclusionControlNtyData res);

        /// <summary>
        /// 個別グルーピング登録開始通知
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClRegIndividualGroupNty(ClRegIndividualGroupNtyData data);

        /// <summary>
        /// カメラ映像の画面表示切り替え通知（リアルタイム再生動作中表示モード切り替え処理）
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void ClVideoDisplaySwitchingNty(ClVideoDisplaySwitchingNtyData data);
    }
}
