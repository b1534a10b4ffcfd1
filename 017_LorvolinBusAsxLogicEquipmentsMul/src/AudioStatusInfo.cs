/*
 * Returns a snapshot of one encoder channel's audio status, read from the multi-sensor camera
 * component's shared per-channel state. Under a lock on that channel's audio info, it copies the
 * result, mode, output status and output id into a new object. Before copying, it rewrites license
 * and timer error modes in the shared state when the channel's Delivery value converts to zero.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// カメラステータス取得処理クラス
    /// </summary>
    public class AudioStatusInfo : ICameraStatus, ICommand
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
        /// <param name="equipment">MultiSensorCamera クラス</param>
        /// <admit></admit>
        public AudioStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException unless the equipment is a
            // MultiSensorCameraComponent.
            _equipment = (MultiSensorCameraComponent)equipment;
        }
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            // ログ出力
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Debug, "GetCameraStatusInfo.AcquisitionAudioInfo()");
            CameraAudioInfo audioinfo = new CameraAudioInfo();
            // Locking the shared AudioInfo instance keeps the copied fields consistent with each
            // other while other code that locks the same object updates them.
            lock (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo)
            {
                audioinfo.Result = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.Result;
                // The rewrite below changes the stored mode itself, not only the returned copy, so
                // every later reader also sees the replaced value.
                if (Convert.ToInt32(_equipment.EncoderChDictionary[ch].LogOnInfo.Delivery) == 0)
                {
                    switch (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode)
                    {
                        case AudioMode.TwoWayLicenseError:
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.T02;
                            break;
                        case AudioMode.T02LicenseError:
                        case AudioMode.TimerError: //TimerのエラーだったらT01のライセンスがあり、音声が出力出来たことを示すのでT01にセット
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.T01;
                            break;
                    }
                }
                // This is read after the possible rewrite, so a stored TimerError with Delivery 0
                // comes back as T01.
                audioinfo.AudioMode = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode;
                audioinfo.OutStatus = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutStatus;
                audioinfo.OutUid = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutUid;
            }
            return audioinfo;
        }
    }
}
