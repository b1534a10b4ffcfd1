using System;
using System.ServiceModel;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server
{
    /// <summary>
    /// ライブ監視画面のWCFサービス定義 (ServerImpl が実装する)
    /// 管理側 (ClientImpl を持つ側) が呼び出し、IClient でコールバックを受ける。
    /// 値を返さない通知は片方向 (IsOneWay)、値を返す要求と Initialize は双方向。
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IClient))]
    public interface IServer
    {
        /// <summary>
        /// クライアント初期化
        /// </summary>
        [OperationContract]
        void Initialize();

        /// <summary>
        /// CAMERA映像調整_プリセット設定指令
        /// </summary>
        /// <param name="type">動作種別</param>
        /// <param name="data">受信データ</param>
        [OperationContract(IsOneWay = true)]
        void SvCamPresetReq(SvCamPresetReqData.PresetType type, SvCamPresetReqData data);

        /// <summary>
        /// CAMERA映像調整_○日付判定
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract]
        SvJudgeImaegReqDataRes SvJudgeImaegReq(SvJudgeImaegReqData data);

        /// <summary>
        /// CAMERA映像調整_画面選択状態判定
        /// </summary>
        [OperationContract]
        SvJudgePcMorModeReqDataRes SvJudgePcMorModeReq();

        /// <summary>
        /// CAMERA映像調整_レンズ歪補正指令
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract]
        SvDistortionCorrectionReqDataRes SvDistortionCorrectionReq(SvDistortionCorrectionReqData data);

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract(IsOneWay = true)]
        void SvCamTextReq(SvCamTextReqData data);

        /// <summary>
        /// CAMERA映像調整_カメラ時刻表示
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract(IsOneWay = true)]
        void SvCamDateTimeReq(SvCamDateTimeReqData data);

        /// <summary>
        /// CAMERA映像調整_再生画面幅数
        /// </summary>
        [OperationContract]
        SvPlaytimeReqDataRes SvPlaytimeReq();

        /// <summary>
        /// 生存確認
        /// </summary>
        [OperationContract]
        int SvLifeCheckReq();

        /// <summary>
        /// クライアントからの状態取得要求
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract(IsOneWay = true)]
        void SvGetStatusNty(SvGetStatusReqData data);

        /// <summary>
        /// MNG管理からの通知
        /// </summary>
        /// <param name="data">受信データ</param>
        [OperationContract(IsOneWay = true)]
        void Notify(WcfDataClass data);

        /// <summary>
        /// カメラ端末から排他制御終了通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void EndExclusionCtlExternalNty();

        /// <summary>
        /// 画面のGUIから排他制御終了通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void EndExclusionCtlGuiNty();

        /// <summary>
        /// 事象発生部より排他制御終了通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void EndExclusionCtlEventNty();

        /// <summary>
        /// リモートクライアントが画面タイプA以外がクリックした時メニューを閉じる
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCloseContextMenuEventNty();

        /// <summary>
        /// シーケンス残り時間を表示するように指令
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetSequenceTimerNty(int tabId);

        /// <summary>
        /// 映像取得開始/終了指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAreaImageNty(bool val);

        /// <summary>
        /// 取得停止指示を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvStopAllAreaNty(int val, bool isClose);

        /// <summary>
        /// LIVE映像調整開始要求を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvLiveStartNty(SvLiveStartNtyData.LiveType type, SvLiveStartNtyData data);

        /// <summary>
        /// 映像情報ダイアログ要求を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvImageInfoNty(SvImageInfoNtyData data);

        /// <summary>
        /// ズーム操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamZoomNty(SvCamZoomNtyData.ZoomType type, SvCamZoomNtyData data);

        /// <summary>
        /// フォーカス操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamFocusNty(SvCamFocusNtyData.FocusType type, SvCamFocusNtyData data);

        /// <summary>
        /// 自動調整指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamAutoMoveNty(SvCamAutoMoveNtyData.MoveType type, SvCamAutoMoveNtyData data);

        /// <summary>
        /// 輝度調整指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamLumiNty(SvCamLumiNtyData.LumiType type, SvCamLumiNtyData data);

        /// <summary>
        /// ワイパー発動を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamAuxNty(SvCamAuxNtyData.AuxType type, SvCamAuxNtyData data);

        /// <summary>
        /// カメラ操作旋回指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamPantiltNty(SvCamPantiltNtyData.PantiltPantiltType type, SvCamPantiltNtyData data);

        /// <summary>
        /// 日付テキスト指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamTextNty(string data);

        /// <summary>
        /// 再生一覧操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSearchPlayNty(SvSearchPlayNtyData.SearchPlayType type, SvSearchPlayNtyData data);

        /// <summary>
        /// シークバー操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvPlayTimeNty(SvPlayTimeNtyData data);

        /// <summary>
        /// 再生画面幅数変更指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvPlayMultiNty(SvPlayMultiNtyData data);

        /// <summary>
        /// エリア停止開始指示を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvStopAreaNty(SvStopAreaNtyData data);

        /// <summary>
        /// コントローラパンチルト操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCtrlerPantiltNty(SvCtrlerPantiltNtyData.PantiltType type, SvCtrlerPantiltNtyData data);

        /// <summary>
        /// 再生直接指示指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvDirectFirstPlayNty(SvDirectFirstPlayNtyData data);

        /// <summary>
        /// 補正制御指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamCompensationNty(SvCamCompensationNtyData.CompensationType type, SvCamCompensationNtyData data);

        /// <summary>
        /// 逆光補正指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamSuperdynamicNty(SvCamSuperdynamicNtyData.SuperdynamicType type, SvCamSuperdynamicNtyData data);

        /// <summary>
        /// オート戻し指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamAutoBackForcusNty(SvCamAutoBackForcusNtyData data);

        /// <summary>
        /// 選択エリア指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAreaSelectNty(SvAreaSelectNtyData data);

        /// <summary>
        /// プライバシーゾーン描画指令を受信にする
        /// </summary>
        /// <param name="type">プライバシーモード種別</param>
        [OperationContract(IsOneWay = true)]
        void SvCamPrivacyModeNty(SvCamPrivacyModeNtyData.PrivacyModeType type, SvCamPrivacyModeNtyData data);

        /// <summary>
        /// 再生制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvPlayContinueNty(SvPlayContinueNtyData data);

        /// <summary>
        /// 最新再生開始通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvPlayContinueStartNty();

        /// <summary>
        /// 画面状態通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvPlayContinueEndNty(SvPlayContinueEndNtyData data);

        /// <summary>
        /// 記録制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvEdgeRecordingNty(SvEdgeRecordingNtyData data);

        /// <summary>
        /// 記録制御通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvEdgeRecordingCtlNty(SvEdgeRecordingCtlNtyData data);

        /// <summary>
        /// SD記録制御通知を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSdRecordingCtlNty(SvSdRecordingCtlNtyData.SdRecordingType type, SvSdRecordingCtlNtyData data);

        /// <summary>
        /// 可視化指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvVisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType type, SvVisibleEnhancementNtyData data);

        /// <summary>
        /// パレット切替カラー送出指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvImageSendNty(SvImageSendNtyData.SendType type);

        /// <summary>
        /// 抽出音声変更指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvExtractionAudioNty(SvExtractionAudioNtyData.AudioType type, SvExtractionAudioNtyData data);

        /// <summary>
        /// プリセット連動指令を受信にする
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvPresetLinkageNty(SvPresetLinkageNtyData data);

        /// <summary>
        /// 選択エリア変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvChangeSelectAreaNty(SvChangeSelectAreaNtyData data);

        /// <summary>
        /// クロップ指令を受信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvCroppingNty(SvCroppingNtyData.CroppingAreaType type, SvCroppingNtyData data);

        /// <summary>
        /// 使用カメラ変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvSelectCamIdNty(SvSelectCamIdNtyData data);

        /// <summary>
        /// MorPC要求を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvMorPcNty(SvMorPcNtyData.MorPcType type, SvMorPcNtyData data);

        /// <summary>
        /// エリア変更指示を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvAreaChangeNty(SvAreaChangeNtyData data);

        /// <summary>
        /// 送信対象範囲を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvAreaChange4PtzNty(SvAreaChange4PtzNtyData data);

        /// <summary>
        /// カメラ時刻変更を受信にする
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvCamDateChangeNty(SvCamDateChangeNtyData data);

        /// <summary>
        /// エリア解除を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvAreaClearNty(SvAreaClearNtyData data);

        /// <summary>
        /// コントローラパンチルト操作指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvASR500PantiltCloseNty();

        /// <summary>
        /// 再生状態要求を受信する
        /// </summary>
        [OperationContract]
        SvPlayStatusReqDataRes SvPlayStatusReq();

        /// <summary>
        /// 魚眼補正制御指令を受信にする
        /// </summary>
        /// <param name="type">状態</param>
        /// <param name="data">データ</param>
        [OperationContract(IsOneWay = true)]
        void SvFisheyeCtlNty(SvFisheyeCtlNtyData.FisheyeCtlDataType type, SvFisheyeCtlNtyData data);

        /// <summary>
        /// 解除指示を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvImageAreaClearNty();

        /// <summary>
        /// 解除指示(機器排他解除も含む)を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvEquipExclusionClearNty();

        /// <summary>
        /// 監視モニタ/コントローラーのヘルスチェックを行うかいなかを送信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvHealthCheckNty(SvHealthCheckNtyData.HealthCheckSetType type, SvHealthCheckNtyData data);

        /// <summary>
        /// HDD開放指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvHddCommandNty(SvHddCommandNtyData.CommandType type, SvHddCommandNtyData data);

        /// <summary>
        /// 音量調節指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvVolumeNty(SvVolumeNtyData.VolumeType type, SvVolumeNtyData data);

        /// <summary>
        /// FLGファイルダウンロード指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvFlgDownloadNty(SvFlgDownloadNtyData data);

        /// <summary>
        /// 再設定指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvResetSelNty(SvResetSelNtyData.ResetType type, SvResetSelNtyData data);

        /// <summary>
        /// SDバックアップ指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSdBackupNty(SvSdBackupNtyData data);

        /// <summary>
        /// 警報音制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSoundNty(SvSoundNtyData.SoundType type, SvSoundNtyData data);

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア全体）を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvDelAndRestartNty(SvDelAndRestartNtyData data);

        /// <summary>
        /// 解除（削除） & 再表示指令（エリア部分）を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvDelAreaImageInfoNty(SvDelAndRestartNtyData data);

        /// <summary>
        /// 理想状態エラー要求指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvRestartNogoodNty(SvRestartNogoodNtyData data);

        /// <summary>
        /// 静止画印刷を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvStillPictureNty(SvStillPictureNtyData.PicutureType type, SvStillPictureNtyData data);

        /// <summary>
        /// フォーカスカメラの存在判定を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvForcusCamExistNty(SvForcusCamExistNtyData data);

        /// <summary>
        /// 映像クリアを受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvVideoClearNty(SvVideoClearNtyData data);

        /// <summary>
        /// エリア再表示指令を送信する
        /// </summary>
        /// <param name="visible">エリアの表示可否</param>
        [OperationContract(IsOneWay = true)]
        void SvAreaRefleshNty(bool visible);

        /// <summary>
        /// avmd検知指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAvmdCheckNty(SvAvmdCheckNtyData.AvmdType type, SvAvmdCheckNtyData data);

        /// <summary>
        /// 顔炎検出制御指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvFaceflameCheckNty(SvFaceflameCheckNtyData data);

        /// <summary>
        /// 分割数変更指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSelectFrameModeChangeNty(SvSelectFrameModeChangeNtyData data);

        /// <summary>
        /// 事象動作時系状態指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvEvmodeCheckNty(SvEvmodeCheckNtyData.EvmodeCheckType type, SvEvmodeCheckNtyData data);

        /// <summary>
        /// 取得拒絶指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvRestartAllAreaNty(SvRestartAllAreaNtyData data);

        /// <summary>
        /// グループ変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvGroupChangeNty(SvGroupChangeNtyData data);

        /// <summary>
        /// シーケンス変更指令を送信する
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvSequenceNty(SvSequenceNtyData data, SvSequenceNtyData.SequenceType type);

        /// <summary>
        /// 監視モニ状態指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvMoniCheckNty(SvMoniCheckNtyData.MoniCheckType type, SvMoniCheckNtyData data);

        /// <summary>
        /// 全画面表示 & 元に戻す要求 for PC-LIVE
        /// </summary>
        /// <param name="val">n番目に表示しているタブ</param>
        [OperationContract(IsOneWay = true)]
        void SvFullScreenNty(int val);

        /// <summary>
        /// 映像OFFを受信にする
        /// </summary>
        /// <param name="type">映像OFF種別</param>
        /// <param name="data">データ</param>
        [OperationContract(IsOneWay = true)]
        void SvVideoOffNty(SvVideoOffNtyData.VideoOffType type, SvVideoOffNtyData data);

        /// <summary>
        /// カメラグループ確認用のレイアウト変更指令受信
        /// </summary>
        /// <param name="val">n番目に表示されているタブ</param>
        [OperationContract(IsOneWay = true)]
        void SvCamLayoutNty(int val);

        /// <summary>
        /// アラーム自動復帰を送信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAlarmAutoRetNty(SvAlarmAutoRetNtyData val);

        /// <summary>
        /// 監視モニ状態指令(モニ切替)を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvMoniRestartNty(SvMoniRestartNtyData.RestartType type, SvMoniRestartNtyData data);

        /// <summary>
        /// アラーム連動指令の送信: 【video3】
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAlarmLinkageNty(int val);

        /// <summary>
        /// 解除(モニ更新なし)を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAreaClearSearchNty(SvAreaClearSearchNtyData data);

        /// <summary>
        /// 強制終了指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCloseNty();

        /// <summary>
        /// ワイパー動作指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvWiperNty(SvWiperNtyData.Type type, SvWiperNtyData data);

        /// <summary>
        /// 魚眼補正解除を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvClearFisheyeDecNty(SvClearFisheyeDecNtyData data);

        /// <summary>
        /// シーケンス制御状態指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSequenceStateNty(SvSequenceStateNtyData data);

        /// <summary>
        /// LIVE監視状態指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvLiveMonitorStateNty(SvLiveMonitorStateNtyData data);

        /// <summary>
        /// LIVE連動動作状態指令を受信にする
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvLiveAlarmExecNty(SvLiveAlarmExecNtyData data);

        /// <summary>
        /// コンテキストメニューの表示 & 選択カメラの変更を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetContextMenuNty(SvSetContextMenuNtyData.ContextMenuType type);

        /// <summary>
        /// アラーム枠表示制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAlarmFrameNty(SvAlarmFrameNtyData data);

        /// <summary>
        /// クリア枠表示制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvClearFrameNty(SvClearFrameNtyData data);

        /// <summary>
        /// シーケンス制御指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetSeqModeNty(int screenMode);

        /// <summary>
        /// 起動カメラ数変更を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvChangeRaiseNumberOfAreaNty(SvChangeRaiseNumberOfAreaData data);

        /// <summary>
        /// 可視化補正情報取得要求を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvGetEnhancementNty(SvGetEnhancementNtyData data);

        /// <summary>
        /// カメラ操作判定指令通知を送信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvCamCtlJudgeImaegNty(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data);

        /// <summary>
        /// 表示倍率表示変更要求
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetDisplayScaleNty(Double scale);

        /// <summary>
        /// グループを起動する要求
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvSetStartGroupNty(SvSetStartGroupNtyData data);

        /// <summary>
        /// シーケンスを起動する要求
        /// </summary>
        /// <param name="data"></param>
        [OperationContract(IsOneWay = true)]
        void SvSetStartSequenceNty(SvSetStartSequenceNtyData data);

        /// <summary>
        /// 放送停止中画像要求
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvAudioStopNty(SvAudioStopNtyData.AudioStatus status);

        /// <summary>
        /// 暗号化情報設定要求指令を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetCipherKeyNty(SvSetCipherKeyNtyData data);

        /// <summary>
        /// 映像情報表示変更を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvSetImageInfoDisplayNty(SvSetImageInfoDisplayNtyData data);

        /// <summary>
        /// メニューパネル表示変更を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvMenuPanelNty(Boolean open);

        /// <summary>
        /// グループ情報変更要求を受信する
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SvChangeIndividualGroupInfoNty();
    }
}
