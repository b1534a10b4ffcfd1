/*
 * Stops video and audio for display controls whose channels were requested to stop, and logs each
 * channel off. The shared-memory overload ignores its memory, process and mutex arguments and
 * forwards to the two-argument version. For each control, it adjusts log-on retry according to the
 * network error status and marks the control stopped. It then halts the media control's sending
 * and live view, clears its image, stops audio status and logs off through the camera component.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using AxWEBMEDIALib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// マルチセンサーカメラ強制停止制御処理クラス
    /// </summary>
    public class ForcedStopComponent : IForcedStop, ICommand
    {
        //------------------------------------------------------------
        // フィールド
        //------------------------------------------------------------
        MultiSensorCameraComponent _equipment;
        //------------------------------------------------------------
        // 初期化（メソッド呼び出し前処理）
        //------------------------------------------------------------
        /// <summary>
        /// コンポーネントコンストラクタ
        /// </summary>
        /// <param name="equipment">IEquipment クラス</param>
        /// <admit></admit>
        public ForcedStopComponent(IEquipment equipment)
        {
            _equipment = (MultiSensorCameraComponent)equipment;
        }
        #region IForcedStop の実装
        /// <summary>
        /// 【IRecoveryForcedStop.ForcedStop メソッド】 公開メソッド
        /// [インターフェースの実装メソッド]
        /// 強制停止要求された ActiveX の映像を停止し、ログオフする
        /// </summary>
        /// <param name="activeX">強制停止要求された ActiveX 配列</param>
        /// <param name="shareMemName">共有メモリ名称</param>
        /// <param name="procNo">AP 毎の固有番号</param>
        /// <param name="memMutex">排他制御用のミューテックス</param>
        /// <answer>true:処理成功 false:処理失敗</answer>
        public bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus)
        {
            return ForcedStop(activeX, networkErrorStatus);
        }

        /// <summary>
        /// 【IRecoveryForcedStop.ForcedStop メソッド】 公開メソッド
        /// [インターフェースの実装メソッド]
        /// 強制停止要求された ActiveX の映像を停止し、ログオフする
        /// </summary>
        /// <param name="activeX">強制停止要求された ActiveX 配列</param>
        /// <answer>true:処理成功 false:処理失敗</answer>
        public bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // ログ出力
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() Start");
            // TickCount is an int of milliseconds that wraps around, and the subtraction at the
            // end still yields the elapsed time across a wrap.
            int iStpWath = System.Environment.TickCount;
            // Null is rejected before any channel is touched, while an empty array skips the loop
            // and returns true.
            if (activeX == null) { throw new ArgumentNullException("activeX"); }

            // 強制停止処理
            for (Int32 i = 0; i < activeX.Length; i++)
            {
                // チャネル情報を取得
                MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];
                // Any status other than PingCheckError stops log-on retry for the channel. On a
                // ping failure, retry is started instead, unless the channel's log-on result is
                // one of the listed errors, in which case retry is left as it is.
                if (networkErrorStatus != NetworkErrorStatus.PingCheckError)
                {
                    _equipment.StopLogOnRetry(chInfo);
                }
                else if ((chInfo.LogOnInfo.Result != LogOnResult.PortCompositeError)
                && (chInfo.LogOnInfo.Result != LogOnResult.ResolutionError)
                && (chInfo.LogOnInfo.Result != LogOnResult.G711Error)
                && (chInfo.LogOnInfo.Result != LogOnResult.MulticastAutoStartAuthenticationError)
                && (chInfo.LogOnInfo.Result != LogOnResult.InternetModeSetAuthenticationError)
                && (chInfo.LogOnInfo.Result != LogOnResult.ResolutionOver))
                {
                    // Retry is started with the component-level log-on result, not the channel's
                    // own result.
                    _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result, chInfo);
                }

                // ステータスを停止中に設定
                activeX[i].Status = VideoActiveXStatus.Stop;

                // 停止処理
                AxWebMedia webMedia = (AxWebMedia)activeX[i].AxHost;
                webMedia.StopSend();
                webMedia.StopLive();
                // StopSend and StopLive sit outside this try, so an exception from them leaves the
                // loop and skips the remaining channels; only ClearImage failures are logged and
                // passed over.
                try
                {
                    webMedia.ClearImage(); // エラー時に描画画面Activexのキャプチャ画像を消すため、強制終了時でも例外になった場合は従う
                }
                catch (Exception ex) 
                {
                    APLog.Print("MultiSensorCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() ★Exception ex=" + ex.ToString());
                }
                // 音声出力停止
                _equipment.StopAudioStatus(chInfo);
                // ログオフ
                _equipment.LogOff(chInfo);
            }
            iStpWath = System.Environment.TickCount - iStpWath;
            // ログ出力
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Debug, "ForcedStopComponent.ForcedStop() End time=" + iStpWath);

            // True is returned whenever the loop finishes, and failures surface as exceptions
            // rather than as false.
            return true;
        }
        #endregion
    }
}
