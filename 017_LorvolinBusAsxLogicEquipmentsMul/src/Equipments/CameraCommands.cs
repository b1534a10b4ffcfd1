/*
 * Declares the command interfaces for a camera, one per kind of operation: pan-tilt, zoom, focus,
 * iris, AUX, auto modes, presets, direct PTZ, wipers, status, image and forced stop. Being split
 * into small interfaces, they let an implementation take on any subset. Channel numbers go in as
 * chNo, and many movement calls also carry fourPtzNo, while the End methods take only the channel.
 */
using System.Drawing;
using System.Threading;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>パン・チルト</summary>
    public interface ICameraPanTilt
    {
        /// <summary>
        /// Takes both a coordinate pair and fourPtzNo; End and PtPadEnd take only the channel.
        /// </summary>
        void Start(int chNo, int coordinatesX, int coordinatesY, int fourPtzNo);
        void Up(int chNo, int fourPtzNo);
        void Down(int chNo, int fourPtzNo);
        void Left(int chNo, int fourPtzNo);
        void Right(int chNo, int fourPtzNo);
        void LeftUp(int chNo, int fourPtzNo);
        void LeftDown(int chNo, int fourPtzNo);
        void RightUp(int chNo, int fourPtzNo);
        void RightDown(int chNo, int fourPtzNo);
        void End(int chNo);
        void PtPadEnd(int chNo);
        void DragAndZoom(int chNo, int sx, int sy, int ex, int ey);
        /// <summary>
        /// Receives both the coordinates and the _org pair as separate arguments.
        /// </summary>
        void ScreenPt(int chNo, int coordinatesX, int coordinatesY, int coordinatesX_org, int coordinatesY_org, int fourPtzNo);
        void Asr500PanTiltStandby(int chNo);
        void Asr500PanTiltStandbyEnd();
        void ASR500DirectStart(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo);
        /// <summary>
        /// The ASR500 preset calls mix types: register takes a uint channel but an int preset
        /// number, while set and delete take uint for both.
        /// </summary>
        void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName);
        void ASR500PresetSetRequest(uint chNo, uint presetNo);
        void ASR500PresetDelRequest(uint chNo, uint presetNo);
        /// <summary>
        /// Returns a bool, unlike the other pan-tilt members.
        /// </summary>
        bool Asr500PanTiltOpenCheck();
    }

    /// <summary>ズーム</summary>
    public interface ICameraZoom
    {
        void Wide(int chNo, int fourPtzNo);
        void Tele(int chNo, int fourPtzNo);
        void Reset(int chNo, int fourPtzNo);
        void End(int chNo);
    }

    /// <summary>フォーカス</summary>
    public interface ICameraFocus
    {
        void Auto(int chNo);
        void Far(int chNo);
        void Near(int chNo);
        void End(int chNo);
        bool ViFoucsOpenCheck();
    }

    /// <summary>アイリス</summary>
    public interface ICameraIris
    {
        void Open(int chNo);
        void Close(int chNo);
        void Reset(int chNo);
        void End(int chNo);
    }

    /// <summary>AUX</summary>
    public interface ICameraAux
    {
        void On(int chNo, int auxNo);
        void Off(int chNo, int auxNo);
    }

    /// <summary>オートモード（オートパン、追尾、ロックオン、プリセットシーケンス、パトロール）</summary>
    public interface ICameraAutoPan
    {
        void AutoPan(int chNo, int fourPtzNo);
        void AutoTrack(int chNo);
        void ManualLockOn(int chNo, int center_x, int center_y, int resolution);
        void PresetSequence(int chNo, int fourPtzNo);
        void AutoSort(int chNo);
        void Patrol(int chNo);
        void PatrolExtend(int chNo, int patrolNo);
        void End(int chNo, int fourPtzNo);
    }

    /// <summary>オートバックフォーカス</summary>
    public interface ICameraAutoBackFocus
    {
        void CameraAutoBackFocus(int chNo);
    }

    /// <summary>逆光補正</summary>
    public interface ICameraCompensation
    {
        void CameraCompensation(int chNo, int action, string compensationValue);
    }

    /// <summary>スーパーダイナミック</summary>
    public interface ICameraSuperDynamic
    {
        void CameraSuperDynamic(int chNo, int action);
    }

    /// <summary>プリセット呼出し</summary>
    public interface ICameraPresetSet
    {
        void PresetSet(int chNo, int presetNo, int fourPtzNo);
    }

    /// <summary>プリセット登録</summary>
    public interface ICameraPresetEntry
    {
        /// <summary>
        /// The only preset call with a return value, typed object, which callers have to test or
        /// cast.
        /// </summary>
        object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName);
    }

    /// <summary>ダイレクトPTZ</summary>
    public interface ICameraDirectCtrl
    {
        void Start(int chNo, int pan, int tilt, int zoom, string direct, int fourPtzNo);
        void End(int chNo);
    }

    /// <summary>ワイパー</summary>
    public interface ICameraWiper
    {
        void StartContinuousHigh(int chNo);
        void StartContinuousLow(int chNo);
        void OneShot(int chNo);
        void WithWasher(int chNo);
        void End(int chNo);
    }

    /// <summary>カメラ状態（音声）</summary>
    public interface ICameraStatus
    {
        CameraAudioInfo GetAudioInfo(int ch);
    }

    /// <summary>カメラ画像取得</summary>
    public interface ICameraImage
    {
        /// <summary>
        /// Needs an HttpConnection from the caller, unlike the command interfaces above, plus a
        /// privacyGuard switch for the image.
        /// </summary>
        Bitmap GetCameraImage(HttpConnection connection, int ch, bool privacyGuard);
    }

    /// <summary>強制停止</summary>
    public interface IForcedStop
    {
        /// <summary>
        /// This overload also receives a SharedMemoryName, a process number and a Mutex, the pair
        /// SharedMemoryComponent expects callers to use together; the other overload has none of
        /// them.
        /// </summary>
        bool ForcedStop(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int procNo, Mutex memMutex, NetworkErrorStatus networkErrorStatus);
        bool ForcedStop(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);
    }
}
