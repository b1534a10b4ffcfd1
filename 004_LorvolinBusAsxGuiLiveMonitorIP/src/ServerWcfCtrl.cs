/*
 * Hosts the live-monitor WCF service in-process and routes every request it receives to the live
 * monitor form. The constructor hooks about a hundred form methods onto static events of
 * ServerImpl, opens a net.tcp ServiceHost for the IServer contract at the given URL, then parks a
 * thread-pool task in a wait loop for as long as the service is hosted. A TaskCompletionSource
 * hands the open result, or the open exception, back to the constructing thread, so construction
 * finishes only after the host is listening. Close is the counterpart: it clears the loop flag,
 * closes the host and signals the event that the parked task waits on.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
    using System;
    using System.ServiceModel;
    using System.Threading;
    
    /// <summary>
    /// ServerWcf制御クラス
    /// </summary>
    public class ServerWcfCtrl
    {
        private LiveMainFormIP server;                                      //ライブ監視フォームオブジェクト
        /// <summary>
        /// Keeps the hosting task's wait loop alive. Only Close clears it, and the loop reads it
        /// again each time it wakes, so once it is false the task ends at its next check.
        /// </summary>
        private Boolean _mainFlag = true;                                   //系判定フラグ

        public Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.IServer _service;   //ライブ監視サービスオブジェクト
        /// <summary>
        /// Assigned on the hosting task before the open result is published, so it is already set
        /// when the constructor returns. Close reads it from whatever thread calls Close.
        /// </summary>
        protected ServiceHost _sHost;                                       //ライブ監視接続
        /// <summary>
        /// Created only after the host has opened, so it stays null if opening failed. The loop
        /// blocks on it and Close signals it.
        /// </summary>
        private AutoResetEvent _autoEvent;                                  //接続情報

        /// <summary>
        /// Returns once the host has been opened: handler registration, opening the host and the
        /// wait loop all run on a thread-pool task. That task stays blocked for as long as the
        /// service is hosted. An exception from creating or opening the host is rethrown by the
        /// constructor.
        /// </summary>
        public ServerWcfCtrl(LiveMainFormIP server, string LiveMonitorUrl)
        {
            this.server = server;
            // Carries the outcome of the background open back to this thread: true on success, or
            // the exception thrown while building or opening the host.
            var opened = new System.Threading.Tasks.TaskCompletionSource<bool>();

            // The wait loop below never returns while the service is hosted. Running it on a pool
            // task keeps the caller's thread free once the host is open.
            System.Threading.Tasks.Task.Run(() =>
            {
                //コールバック登録
                ServerImpl.SvAreaImageNtyEvent += new WcfDataClass.DelegateSvAreaImageNtyEvent(server.SvAreaImageNtyEvent);                         //カメラ映像情報通知登録
                ServerImpl.SvStopAllAreaNtyEvent += new WcfDataClass.DelegateSvStopAllAreaNtyEvent(server.SvStopAllAreaNtyEvent);                   //全てのカメラエリアの停止通知登録
                ServerImpl.SvLiveStartNtyEvent += new SvLiveStartNtyData.DelegateSvLiveStartNtyEvent(server.SvLiveStartNtyEvent);                   //ライブ開始通知登録
                ServerImpl.SvImageInfoNtyEvent += new SvImageInfoNtyData.DelegateSvImageInfoNtyEvent(server.SvImageInfoNtyEvent);                    //ライブ映像情報表示設定通知登録
                ServerImpl.SvCamZoomNtyEvent += new SvCamZoomNtyData.DelegateSvCamZoomNtyEvent(server.SvCamZoomNtyEvent);                            //カメラ情報電子ズーム通知登録
                ServerImpl.SvCamFocusNtyEvent += new SvCamFocusNtyData.DelegateSvCamFocusNtyEvent(server.SvCamFocusNtyEvent);                         //カメラ情報フォーカス通知登録
                ServerImpl.SvCamAutoMoveNtyEvent += new SvCamAutoMoveNtyData.DelegateSvCamAutoMoveNtyEvent(server.SvCamAutoMoveNtyEvent);             //カメラオートモード通知登録
                ServerImpl.SvCamLumiNtyEvent += new SvCamLumiNtyData.DelegateSvCamLumiNtyEvent(server.SvCamLumiNtyEvent);                             //カメラ情報輝度通知登録
                ServerImpl.SvCamPresetReqEvent += new SvCamPresetReqData.DelegateSvCamPresetReqEvent(server.SvCamPresetReqEvent);                    //カメラプリセット通知登録
                ServerImpl.SvCamAuxNtyEvent += new SvCamAuxNtyData.DelegateSvCamAuxNtyEvent(server.SvCamAuxNtyEvent);                                //カメラAUX通知通知登録
                ServerImpl.SvCamPantiltNtyEvent += new SvCamPantiltNtyData.DelegateSvCamPantiltNtyEvent(server.SvCamPantiltNtyEvent);                //パン・チルト表示通知通知登録
                ServerImpl.SvJudgeImaegReqEvent += new SvJudgeImaegReqData.DelegateSvJudgeImaegReqEvent(server.SvJudgeImaegReqEvent);                //画像判別通知登録
                ServerImpl.SvCamTextNtyEvent += new WcfDataClass.DelegateSvCamTextNtyEvent(server.SvCamTextNtyEvent);                                //カメラ情報テキスト表示通知登録
                ServerImpl.SvSearchPlayNtyEvent += new SvSearchPlayNtyData.DelegateSvSearchPlayNtyEvent(server.SvSearchPlayNtyEvent);                //検索再生処理通知登録
                ServerImpl.SvPlayTimeNtyEvent += new SvPlayTimeNtyData.DelegateSvPlayTimeNtyEvent(server.SvPlayTimeNtyEvent);                        //再生時間タイム設定通知登録
                ServerImpl.SvPlayMultiNtyEvent += new SvPlayMultiNtyData.DelegateSvPlayMultiNtyEvent(server.SvPlayMultiNtyEvent);                    //マルチ通知登録
                ServerImpl.SvStopAreaNtyEvent += new SvStopAreaNtyData.DelegateSvStopAreaNtyEvent(server.SvStopAreaNtyEvent);                        //カメラエリアの停止通知登録
                ServerImpl.SvCtrlerPantiltNtyEvent += new SvCtrlerPantiltNtyData.DelegateSvCtrlerPantiltNtyEvent(server.SvCtrlerPantiltNtyEvent);     //パン・チルト（コントローラ）通知登録
                ServerImpl.SvDirectFirstPlayNtyEvent += new SvDirectFirstPlayNtyData.DelegateSvDirectFirstPlayNtyEvent(server.SvDirectFirstPlayNtyEvent);//ダイレクト再生／検索時再生開始通知登録
                ServerImpl.SvCamCompensationNtyEvent += new SvCamCompensationNtyData.DelegateSvCamCompensationNtyEvent(server.SvCamCompensationNtyEvent);//逆光補正通知登録
                ServerImpl.SvCamSuperdynamicNtyEvent += new SvCamSuperdynamicNtyData.DelegateSvCamSuperdynamicNtyEvent(server.SvCamSuperdynamicNtyEvent);//スーパーダイナミック通知登録
                ServerImpl.SvCamAutoBackForcusNtyEvent += new SvCamAutoBackForcusNtyData.DelegateSvCamAutoBackForcusNtyEvent(server.SvCamAutoBackForcusNtyEvent);//オートバックフォーカス通知登録
                ServerImpl.SvAreaSelectNtyEvent += new SvAreaSelectNtyData.DelegateSvAreaSelectNtyEvent(server.SvAreaSelectNtyEvent);                //エリア選択通知登録
                ServerImpl.SvCamPrivacyModeNtyEvent += new SvCamPrivacyModeNtyData.DelegateSvCamPrivacyModeNtyEvent(server.SvCamPrivacyModeNtyEvent);//プライバシーモード通知登録
                ServerImpl.SvPlayContinueNtyEvent += new SvPlayContinueNtyData.DelegateSvPlayContinueNtyEvent(server.SvPlayContinueNtyEvent);        //再生継続通知登録
                ServerImpl.SvPlayContinueStartNtyEvent += new SvPlayContinueStartNtyData.DelegateSvPlayContinueStartNtyEvent(server.SvPlayContinueStartNtyEvent);//再生継続開始時通知登録
                ServerImpl.SvPlayContinueEndNtyEvent += new SvPlayContinueEndNtyData.DelegateSvPlayContinueEndNtyEvent(server.SvPlayContinueEndNtyEvent);//再生継続終了時通知登録
                ServerImpl.SvEdgeRecordingNtyEvent += new SvEdgeRecordingNtyData.DelegateSvEdgeRecordingNtyEvent(server.SvEdgeRecordingNtyEvent);     //エッジ録画要求通知登録
                ServerImpl.SvEdgeRecordingCtlNtyEvent += new SvEdgeRecordingCtlNtyData.DelegateSvEdgeRecordingCtlNtyEvent(server.SvEdgeRecordingCtlNtyEvent);//ビデオクリップ録画制御要求通知登録
                ServerImpl.SvSdRecordingCtlNtyEvent += new SvSdRecordingCtlNtyData.DelegateSvSdRecordingCtlNtyEvent(server.SvSdRecordingCtlNtyEvent);//SD録画制御要求通知登録
                ServerImpl.SvVisibleEnhancementNtyEvent += new SvVisibleEnhancementNtyData.DelegateSvVisibleEnhancementNtyEvent(server.SvVisibleEnhancementNtyEvent);//見やすさ向上要求通知登録
                ServerImpl.SvImageSendNtyEvent += new SvImageSendNtyData.DelegateSvImageSendNtyEvent(server.SvImageSendNtyEvent);                    //画像送信要求通知登録
                ServerImpl.SvExtractionAudioNtyEvent += new SvExtractionAudioNtyData.DelegateSvExtractionAudioNtyEvent(server.SvExtractionAudioNtyEvent);//音声抽出要求通知登録
                ServerImpl.SvPresetLinkageNtyEvent += new SvPresetLinkageNtyData.DelegateSvPresetLinkageNtyEvent(server.SvPresetLinkageNtyEvent);   //カメラプリセット連動要求通知登録
                ServerImpl.SvChangeSelectAreaNtyEvent += new SvChangeSelectAreaNtyData.DelegateSvChangeSelectAreaNtyEvent(server.SvChangeSelectAreaNtyEvent);//画像切替処理要求通知登録
                ServerImpl.SvCroppingNtyEvent += new SvCroppingNtyData.DelegateSvCroppingNtyEvent(server.SvCroppingNtyEvent);                        //クロッピング処理要求通知登録
                ServerImpl.SvSelectCamIdNtyEvent += new SvSelectCamIdNtyData.DelegateSvSelectCamIdNtyEvent(server.SvSelectCamIdNtyEvent);           //選択状態のカメラID取得要求通知登録
                ServerImpl.SvMorPcNtyEvent += new SvMorPcNtyData.DelegateSvMorPcNtyEvent(server.SvMorPcNtyEvent);                                   //モルガルPC制御通知登録
                ServerImpl.SvJudgePcMorModeReqEvent += new SvJudgePcMorModeReqData.DelegateSvJudgePcMorModeReqEvent(server.SvJudgePcMorModeReqEvent);//モルガルPC状態通知登録
                ServerImpl.SvDistortionCorrectionReqEvent += new SvDistortionCorrectionReqData.DelegateSvDistortionCorrectionReqEvent(server.SvDistortionCorrectionReqEvent);//歪み補正要求通知登録
                ServerImpl.SvAreaChangeNtyEvent += new SvAreaChangeNtyData.DelegateSvAreaChangeNtyEvent(server.SvAreaChangeNtyEvent);                  //エリア変更通知登録
                ServerImpl.SvAreaChange4PtzNtyEvent += new SvAreaChange4PtzNtyData.DelegateSvAreaChange4PtzNtyEvent(server.SvAreaChange4PtzNtyEvent);//エリア変更通知登録
                ServerImpl.SvCamDateChangeNtyEvent += new SvCamDateChangeNtyData.DelegateSvCamDateChangeNtyEvent(server.SvCamDateChangeNtyEvent);     //カメラ再起動無しの主従切替 
                ServerImpl.SvHddCommandNtyEvent += new SvHddCommandNtyData.DelegateSvHddCommandNtyEvent(server.SvHddCommandNtyEvent);                //HDDコマンド応答
                ServerImpl.SvVolumeNtyEvent += new SvVolumeNtyData.DelegateSvVolumeNtyEvent(server.SvVolumeNtyEvent);                                //上下映像音量通知
                ServerImpl.SvFlgDownloadNtyEvent += new SvFlgDownloadNtyData.DelegateSvFlgDownloadNtyEvent(server.SvFlgDownloadNtyEvent);            //静止画ダウンロード通知
                ServerImpl.SvResetSelNtyEvent += new SvResetSelNtyData.DelegateSvResetSelNtyEvent(server.SvResetSelNtyEvent);                        //撮像系リセット通知
                ServerImpl.SvSdBackupNtyEvent += new SvSdBackupNtyData.DelegateSvSdBackupNtyEvent(server.SvSdBackupNtyEvent);                        //SDバックアップ／リストア状態通知
                ServerImpl.SvSoundNtyEvent += new SvSoundNtyData.DelegateSvSoundNtyEvent(server.SvSoundNtyEvent);                                    //サウンド開始通知
                ServerImpl.SvDelAndRestartNtyEvent += new SvDelAndRestartNtyData.DelegateSvDelAndRestartNtyEvent(server.SvDelAndRestartNtyEvent);    //起動確認通知
                // The delegate type here comes from SvDelAndRestartNtyData, not from a data class
                // named after this event, so look up its signature there.
                ServerImpl.SvDelAreaImageInfoNtyEvent += new SvDelAndRestartNtyData.DelegateSvDelAreaImageInfoNtyEvent(server.SvDelAreaImageInfoNtyEvent);  //エリア映像再接続通知
                ServerImpl.SvRestartNogoodNtyEvent += new SvRestartNogoodNtyData.DelegateSvRestartNogoodNtyEvent(server.SvRestartNogoodNtyEvent);    //不調による再起動通知
                ServerImpl.SvStillPictureNtyEvent += new SvStillPictureNtyData.DelegateSvStillPictureNtyEvent(server.SvStillPictureNtyEvent);        //静止画抽出・顔監視通知
                ServerImpl.SvVideoClearNtyEvent += new SvVideoClearNtyData.DelegateSvVideoClearNtyEvent(server.SvVideoClearNtyEvent);                //ビデオクリップ初期化通知
                ServerImpl.SvAreaRefleshNtyEvent += new SvAreaRefleshNtyData.DelegateSvAreaRefleshNtyEvent(server.SvAreaRefleshNtyEvent);            //エリアリフレッシュ通知
                ServerImpl.SvCamTextReqEvent += new SvCamTextReqData.DelegateSvCamTextReqEvent(server.SvCamTextReqEvent);                            //カメラテキスト情報(通知)
                ServerImpl.SvAvmdCheckNtyEvent += new SvAvmdCheckNtyData.DelegateSvAvmdCheckNtyEvent(server.SvAvmdCheckNtyEvent);                     //AVMD結果通知登録
                ServerImpl.SvFaceflameCheckNtyEvent += new SvFaceflameCheckNtyData.DelegateSvFaceflameCheckNtyEvent(server.SvFaceflameCheckNtyEvent);//顔枠表示通知登録
                ServerImpl.SvSelectFrameModeChangeNtyEvent += new SvSelectFrameModeChangeNtyData.DelegateSvSelectFrameModeChangeNtyEvent(server.SvSelectFrameModeChangeNtyEvent);//分割枠モード変更通知
                ServerImpl.SvEvmodeCheckNtyEvent += new SvEvmodeCheckNtyData.DelegateSvEvmodeCheckNtyEvent(server.SvEvmodeCheckNtyEvent);            //ライブレベル表示
                ServerImpl.SvRestartAllAreaNtyEvent += new SvRestartAllAreaNtyData.DelegateSvRestartAllAreaNtyEvent(server.SvRestartAllAreaNtyEvent);//全てのカメラエリアの再起動通知
                ServerImpl.SvGroupChangeNtyEvent += new SvGroupChangeNtyData.DelegateSvGroupChangeNtyEvent(server.SvGroupChangeNtyEvent);           //グループ変更通知（特別再生時のみ使用)
                ServerImpl.SvSequenceNtyEvent += new SvSequenceNtyData.DelegateSvSequenceNtyEvent(server.SvSequenceNtyEvent);                       //シーケンス(特別再生時のみ使用)
                ServerImpl.SvMoniCheckNtyEvent += new SvMoniCheckNtyData.DelegateSvMoniCheckNtyEvent(server.SvMoniCheckNtyEvent);                    //フルスクリーン解除
                ServerImpl.SvFullScreenNtyEvent += new WcfDataClass.DelegateSvFullScreenNtyEvent(server.SvFullScreenNtyEvent);                       //フルスクリーン
                ServerImpl.SvVideoOffNtyEvent += new SvVideoOffNtyData.DelegateSvVideoOffNtyEvent(server.SvVideoOffNtyEvent);                        //ビデオオフ
                ServerImpl.SvCamLayoutNtyEvent += new WcfDataClass.DelegateSvCamLayoutNtyEvent(server.SvCamLayoutNtyEvent);                          //レイアウト変更
                ServerImpl.SvAlarmAutoRetNtyEvent += new SvAlarmAutoRetNtyData.DelegateSvAlarmAutoRetNtyEvent(server.SvAlarmAutoRetNtyEvent);       //アラーム自動復帰通知登録
                ServerImpl.SvMoniRestartNtyEvent += new SvMoniRestartNtyData.DelegateSvMoniRestartNtyEvent(server.SvMoniRestartNtyEvent);           //モニタ再起動通知
                ServerImpl.SvAlarmLinkageNtyEvent += new WcfDataClass.DelegateSvAlarmLinkageNtyEvent(server.SvAlarmLinkageNtyEvent);                 //アラーム連動開始時通知
                ServerImpl.SvAreaClearNtyEvent += new SvAreaClearNtyData.DelegateSvAreaClearNtyEvent(server.SvAreaClearNtyEvent);                     //エリア初期化通知
                ServerImpl.SvLifeCheckReqEvent += new SvLifeCheckReqData.DelegateSvLifeCheckReqEvent(server.SvLifeCheckReqEvent);                     //ライフチェック
                ServerImpl.SvASR500PantiltCloseNtyEvent += new SvASR500PantiltCloseNtyData.DelegateSvASR500PantiltCloseNtyEvent(server.SvASR500PantiltCloseNtyEvent);//ASR500パンチル閉要求
                ServerImpl.SvFisheyeCtlNtyEvent += new SvFisheyeCtlNtyData.DelegateSvFisheyeCtlNtyEvent(server.SvFisheyeCtlNtyEvent);                //全方位歪み補正制御通知
                ServerImpl.SvImageAreaClearNtyEvent += new SvImageAreaClearNtyData.DelegateSvImageAreaClearNtyEvent(server.SvImageAreaClearNtyEvent);//画像エリア初期化通知
                ServerImpl.SvEquipExclusionClearNtyEvent += new SvEquipExclusionClearNtyData.DelegateSvEquipExclusionClearNtyEvent(server.SvEquipExclusionClearNtyEvent);//機器排他解除通知登録
                ServerImpl.SvHealthCheckNtyEvent += new SvHealthCheckNtyData.DelegateSvHealthCheckNtyEvent(server.SvHealthCheckNtyEvent);            //機器不調通知登録
                ServerImpl.SvForcusCamExistNtyEvent += new SvForcusCamExistNtyData.DelegateSvForcusCamExistNtyEvent(server.SvForcusCamExistNtyEvent);//フォーカスカメラ有無通知
                ServerImpl.SvGetStatusNtyEvent += new SvGetStatusReqData.DelegateSvGetStatusNtyEvent(server.SvGetStatusNtyEvent);                    //リトライ制御リトライ判定通知
                ServerImpl.SvAreaClearSearchNtyEvent += new SvAreaClearSearchNtyData.DelegateSvAreaClearSearchNtyEvent(server.SvAreaClearSearchNtyEvent);//検索時エリア初期化通知
                ServerImpl.SvPlaytimeReqEvent += new SvPlaytimeReqData.DelegateSvPlaytimeReqEvent(server.SvPlaytimeReqEvent);                         //プレイタイム
                ServerImpl.SvCloseNtyEvent += new SvCloseNtyData.DelegateSvCloseNtyEvent(server.SvCloseNtyEvent);                                     //GUI終了イベント
                ServerImpl.SvWiperNtyEvent += new SvWiperNtyData.DelegateSvWiperNtyEvent(server.SvWiperNtyEvent);                                     //ワイパー実行
                ServerImpl.SvClearFisheyeDecNtyEvent += new SvClearFisheyeDecNtyData.DelegateSvClearFisheyeDecNtyEvent(server.SvClearFisheyeDecNtyEvent);  //全方位復号初期化制御
                ServerImpl.SvSequenceStateNtyEvent += new SvSequenceStateNtyData.DelegateSvSequenceStateNtyEvent(server.SvSequenceStateNtyEvent);    //SEQ状態
                ServerImpl.SvLiveMonitorStateNtyEvent += new SvLiveMonitorStateNtyData.DelegateSvLiveMonitorStateNtyEvent(server.SvLiveMonitorStateNtyEvent);//ライブ監視状態
                ServerImpl.SvLiveAlarmExecNtyEvent += new SvLiveAlarmExecNtyData.DelegateSvLiveAlarmExecNtyEvent(server.SvLiveAlarmExecNtyEvent);    //ライブアラーム実施状態
                ServerImpl.SvSetContextMenuNtyEvent += new SvSetContextMenuNtyData.DelegateSvSetContextMenuNtyEvent(server.SvSetContextMenuNtyEvent);//コンテキストメニュー情報
                // The event and handler names differ here: SvAlarmFrameNtyEvent goes to the form's
                // SvSetFrameNtyEvent, so a search by event name will not find this handler.
                ServerImpl.SvAlarmFrameNtyEvent += new SvAlarmFrameNtyData.DelegateSvAlarmFrameNtyEvent(server.SvSetFrameNtyEvent);                  //枠表示
                ServerImpl.SvClearFrameNtyEvent += new SvClearFrameNtyData.DelegateSvClearFrameNtyEvent(server.SvClearFrameNtyEvent);                //枠クリア
                ServerImpl.SvSetSeqModeNtyEvent += new SvSetSeqModeNtyData.DelegateSvSetSeqModeNtyEvent(server.SvSetSeqModeNtyEvent);                //SEQ表示モード設定
                ServerImpl.SvChangeRaiseNumberOfAreaNtyEvent += new SvChangeRaiseNumberOfAreaData.DelegateSvChangeRaiseNumberOfAreaEvent(server.SvChangeRaiseNumberOfAreaEvent);//撮影系台数増減通知
                // The handler name here drops the Event suffix: the form method is
                // SvGetEnhancementNty.
                ServerImpl.SvGetEnhancementNtyEvent += new SvGetEnhancementNtyData.DelegateSvGetEnhancementNtyEvent(server.SvGetEnhancementNty);      //見やすさ向上状態通知
                ServerImpl.SvCamCtlJudgeImaegNtyEvent += new SvCamCtlJudgeImaegNtyData.DelegateSvCamCtlJudgeImaegNtyEvent(server.SvCamCtlJudgeImaegNtyEvent);//画像判別制御
                ServerImpl.SvSetDisplayScaleNtyEvent += new SvSetDisplayScaleNtyData.DelegateSvSetDisplayScaleNtyEvent(server.SvSetDisplayScaleNtyEvent);//ライブ重畳情報表示情報
                ServerImpl.SvSetStartGroupNtyEvent += new SvSetStartGroupNtyData.DelegateSvSetStartGroupNtyEvent(server.SvSetStartGroupNtyEvent);    //マルチ表示開始グループ指定通知
                ServerImpl.SvSetStartSequenceNtyEvent += new SvSetStartSequenceNtyData.DelegateSvSetStartSequenceNtyEvent(server.SvSetStartSequenceNtyEvent);//マルチ表示開始シーケンス指定通知
                ServerImpl.SvAudioStopNtyEvent += new SvAudioStopNtyData.DelegateSvAudioStopNtyEvent(server.SvAudioStopNtyEvent);                    //オーディオ停止通知 
                ServerImpl.SvSetCipherKeyNtyEvent += new SvSetCipherKeyNtyData.DelegateSvSetCipherKeyNtyEvent(server.SvSetCipherKeyNtyEvent);       //共通鍵情報設定要求
                ServerImpl.SvSetImageInfoDisplayNtyEvent += new SvSetImageInfoDisplayNtyData.DelegateSvSetImageInfoDisplayNtyEvent(server.SvSetImageInfoDisplayNtyEvent);//画像付加情報表示・非表示設定要求
                // The event is SvMenuPanelNtyDataEvent and the form method is SvMenuPanelNty;
                // neither follows the naming pattern of the other pairs.
                ServerImpl.SvMenuPanelNtyDataEvent += new SvMenuPanelNtyData.DelegateSvMenuPanelNtyDataEvent(server.SvMenuPanelNty);                    //操作パネル通知要求
                ServerImpl.SvSetSequenceTimerNtyEvent += new WcfDataClass.DelegateSvSetSequenceTimerNtyEvent(server.SvSetSequenceTimerNtyEvent);     //シーケンスタイマー再設定通知
                // This line and the next two share one delegate type,
                // DelegateEndExclusionCtlNtyEvent, but feed three separate form handlers, so their
                // signatures must change together.
                ServerImpl.EndExclusionCtlExternalNtyEvent += new WcfDataClass.DelegateEndExclusionCtlNtyEvent(server.SvEndExclusionCtlExternalNtyEvent);//機器排他終了制御通知
                ServerImpl.EndExclusionCtlEventNtyEvent += new WcfDataClass.DelegateEndExclusionCtlNtyEvent(server.SvEndExclusionCtlEventNtyEvent);//機器排他終了制御イベント通知
                ServerImpl.EndExclusionCtlGuiNtyEvent += new WcfDataClass.DelegateEndExclusionCtlNtyEvent(server.SvEndExclusionCtlGuiNtyEvent);    //機器排他終了制御UI通知
                ServerImpl.SvCloseContextMenuNtyEvent += new SvCloseContextMenuNtyData.DelegateSvCloseContextMenuNtyEvent(server.SvCloseContextMenuNtyEvent);//コンテキストメニュークローズ（外部）
                ServerImpl.SvChangeIndividualGroupInfoNtyEvent += new SvChangeIndividualGroupInfoNtyData.DelegateSvChangeIndividualGroupInfoNtyEvent(server.SvChangeIndividualGroupInfoNtyEvent);//個別グループ情報変更通知

                // Any failure while building, configuring or opening the host is caught and sent
                // to the waiting constructor rather than being lost on the pool thread.
                try
                {
                // No base addresses are given, so the endpoint address must be an absolute URI. A
                // relative LiveMonitorUrl makes AddServiceEndpoint throw, and that exception then
                // surfaces from the constructor.
                _sHost = new ServiceHost(typeof(ServerImpl));
                // The endpoint exposes the IServer contract, which ServerImpl must implement for
                // Open to succeed.
                _sHost.AddServiceEndpoint(
                    typeof(IServer),
                    // Mono's WCF has no Transport security on net.tcp: None there (the main application connects on 127.0.0.1).
                    new NetTcpBinding(Type.GetType("Mono.Runtime") == null ? SecurityMode.Transport : SecurityMode.None)
                    {
                        ReceiveTimeout = TimeSpan.MaxValue
                    },
                    LiveMonitorUrl);
                // Opening the host binds the listener at LiveMonitorUrl. A bad address or a port
                // already in use fails here and takes the catch path below.
                _sHost.Open();
                }
                catch (Exception ex)
                {
                    // The task returns without entering the wait loop. _autoEvent stays null, and
                    // the constructor rethrows this exception.
                    opened.SetException(ex);
                    return;
                }
                // The constructor is released only after the host is listening, and before the
                // wait loop begins; this is why the loop event may still be null if Close is
                // called right away.
                opened.SetResult(true);
                // Starts unsignaled, so WaitOne blocks until Close calls Set. An AutoResetEvent
                // stays signaled until one waiter takes the signal, so a Set that arrives before
                // WaitOne still lets the loop through.
                _autoEvent = new AutoResetEvent(false);
                // The flag is rechecked after every wake-up. A signal that arrives while the flag
                // is still true just sends the loop back to waiting.
                while (_mainFlag)
                {
                    // Holds this pool thread for the whole life of the host. The thread does no
                    // work while parked.
                    _autoEvent.WaitOne();
                }
            });
            // Blocks the calling thread until the background open either succeeds or fails.
            // GetAwaiter().GetResult() rethrows the original exception type, such as an address or
            // communication error, rather than wrapping it in an AggregateException. Callers
            // therefore get no ServerWcfCtrl object when hosting fails.
            opened.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// ライブ監視接続クローズ
        /// </summary>
        public void Close()
        {
            // The flag is cleared before the event is signaled, which covers both orderings. If
            // the loop has not yet checked the flag, it sees false and exits. If it is already
            // waiting, the Set below wakes it and it then sees false.
            _mainFlag = false;

            //ライブ監視Closeイベント
            if (_sHost != null)
            {
                // Stops the listener at LiveMonitorUrl. The null check covers a Close call on an
                // object whose host was never assigned.
                _sHost.Close();
            }

            //ループを終了する
            if (_autoEvent != null)
            {
                // Wakes the parked hosting task so it can read the cleared flag and end. When the
                // event is null, either opening failed and no loop exists, or the loop has not
                // started yet and will see the cleared flag at its first check.
                _autoEvent.Set();
            }
        }
    }
}
