/*
 * Declares six one-purpose command interfaces: camera preset delete, privacy mode, SD recording,
 * manual alarm, reset and SD backup. Every method returns void, so none reports success or failure
 * through its signature, and modes travel as plain strings that the type system does not check.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>カメラのプリセット削除</summary>
    public interface ICameraPresetDelete
    {
        void PresetDelete(int cameraCh, int presetNo);
    }

    /// <summary>カメラのプライバシーモード（"on"/"off"）</summary>
    public interface ICameraPrivacyMode
    {
        void CameraPrivacyMode(int cameraCh, string mode);
    }

    /// <summary>カメラのSD記録（"start"/"end"）</summary>
    public interface ICameraSDRecording
    {
        void CameraSDRecording(int cameraCh, string mode);
    }

    /// <summary>手動アラーム送信</summary>
    public interface IManualAlarm
    {
        void Send(int channelNo);
    }

    /// <summary>機器のリセット</summary>
    public interface IReset
    {
        void Reset();
    }

    /// <summary>SDデータのバックアップ</summary>
    public interface ISdBackup
    {
        void QueryHasSdData();
        void BeginSdBackup();
    }
}
