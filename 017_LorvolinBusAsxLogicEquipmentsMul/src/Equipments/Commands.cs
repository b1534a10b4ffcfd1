/*
 * Declares the capability contracts an equipment driver can implement: live view, playback
 * control, SD status, caption text, print images, recorder logs, decoder control, health checks,
 * recorder status, audio and manual recording. Nothing here holds state or fixes which
 * implementation serves a call. Many live and playback operations come as overload pairs. One
 * overload adds a SharedMemoryName, an area or process number and a Mutex, and the caller must
 * supply that mutex. The other works only on the IVideoActiveX array and screen number. Most of
 * these control calls report success as a bool.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>ライブ</summary>
    public interface ILive
    {
        /// <summary>
        /// The longer overload adds the shared-memory name, the area number, the mutex and a
        /// notStartSST flag. Both overloads return a bool.
        /// </summary>
        bool StartLive(IVideoActiveX[] activeX, int screenNumber);
        bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST);
        /// <summary>
        /// The caller passes a NetworkErrorStatus with each stop. None shares the value 0 with
        /// Normal, OK, SUCCESS, Succeed and NoEvent, so an implementation cannot tell those names
        /// apart.
        /// </summary>
        bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);
        /// <summary>
        /// This overload takes procNo where StartLive takes areaNo. areaNoToShareMemAreaNo is the
        /// member that takes both numbers and returns an int.
        /// </summary>
        bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset);
        /// <summary>
        /// ILive and IPlay declare this method with the same signature. A class implementing both
        /// therefore satisfies both with one public method, unless it implements them explicitly.
        /// </summary>
        void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult);
        int setASR500CurrentMonitor(IntPtr WindowHandle);
        IVideoActiveX getASR500MultiLiveUC();
        int areaNoToShareMemAreaNo(int procNo, int areaNo);
        void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey);
    }

    /// <summary>再生</summary>
    public interface IPlay
    {
        /// <summary>
        /// st2 is an optional parameter, and its default false is compiled into each call site.
        /// Changing the default therefore affects only callers that are recompiled.
        /// </summary>
        bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false);
        bool StartPlay(IVideoActiveX[] activeX, int screenNumber);
        bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber);
        bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber);
        /// <summary>
        /// Parameter order differs between methods. BackPlay, FramePlay and their backward forms
        /// put screenNumber last, while Pause, Skip and GoToLast put it second. Positional callers
        /// must follow each signature.
        /// </summary>
        bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);
        bool BackPlay(IVideoActiveX[] activeX, int screenNumber);
        bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool Pause(IVideoActiveX[] activeX, int screenNumber);
        /// <summary>
        /// Forward fast play takes sdStream and sdDstType, but BackFastPlay and DirectBackFastPlay
        /// do not.
        /// </summary>
        bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType);
        bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType);
        bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber);
        bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);
        bool FramePlay(IVideoActiveX[] activeX, int screenNumber);
        bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber);
        bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber);
        bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool Skip(IVideoActiveX[] activeX, int screenNumber);
        bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool BackSkip(IVideoActiveX[] activeX, int screenNumber);
        /// <summary>
        /// Jump and BackJump take a TimeSpan interval and an SdSearchStatus. Their shared-memory
        /// overloads also take the optional st2 flag.
        /// </summary>
        bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false);
        bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
        bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false);
        bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
        /// <summary>
        /// GoToDate has three overloads. Only the third states its time base, through isUTC. Each
        /// takes an AsDateTime, unlike IDecoderControl.Play, which takes a DateTime.
        /// </summary>
        bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false);
        bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType);
        bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC);
        bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool GoToLast(IVideoActiveX[] activeX, int screenNumber);
        void SkipBlackImage(IVideoActiveX[] activeX);
        bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType);
        bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType);
        bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex);
        bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber);
        /// <summary>
        /// StepUp and StepDown take no arguments, so whatever they change must be kept inside the
        /// implementation.
        /// </summary>
        bool StepUp();
        bool StepDown();
        void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult);
        bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false);
    }

    /// <summary>SDカード状態</summary>
    public interface ISDStatus
    {
        /// <summary>
        /// Status is read and written as a plain int per stream number. No enum limits the values.
        /// </summary>
        int GetSDStatus(int streamNo);
        void SetSDStatus(int streamNo, int SDStatus);
    }

    /// <summary>録画フレームのテキスト（キャプション）</summary>
    public interface IText
    {
        /// <summary>
        /// The result is a TextRet, whose OK and Success are both 0. The out string must be
        /// assigned on every return path, including failures.
        /// </summary>
        TextRet GetText(IVideoActiveX activeX, out string text);
        TextRet SetText(IVideoActiveX activeX, string text);
    }

    /// <summary>印刷用画像</summary>
    public interface IPrint
    {
        /// <summary>
        /// Each method returns a VideoImage that pairs an Image with its PrintDateTime. The
        /// fish-eye variant also takes a size.
        /// </summary>
        VideoImage GetImageData(IVideoActiveX activeX, int playState);
        VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState);
        VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState);
        VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState);
    }

    /// <summary>レコーダーのログ一覧</summary>
    public interface IRecorderLogList
    {
        int BeginGetLogList();
        void EndGetLogList();
        /// <summary>
        /// Each log getter returns an int and fills an out Collection of RecorderLog. Every
        /// implementation must assign that collection before returning.
        /// </summary>
        int GetAccessLogList(out Collection<RecorderLog> logList);
        int GetErrorLogList(out Collection<RecorderLog> logList);
        int GetEventLogList(out Collection<RecorderLog> logList);
        int GetNetworkLogList(out Collection<RecorderLog> logList);
    }

    /// <summary>デコーダー制御</summary>
    public interface IDecoderControl
    {
        bool DispTitle(string title);
        /// <summary>
        /// The credentials are passed as plain strings, and the result is only a bool.
        /// </summary>
        bool Live(int area, string ipAddress, int port, string codec, string user, string pass, string cameraTitle);
        bool Audio(int area, int mode);
        bool Play(int area, string ipAddress, int port, string user, string pass, int playCmd, DateTime playTime, string cameraTitle);
        bool Stop(int area);
        /// <summary>
        /// ChangeScreen and GetStatus return a DecoderControlData that carries Result, Screen, the
        /// error area numbers and the items per area.
        /// </summary>
        DecoderControlData ChangeScreen(int state, int screen, string param);
        DecoderControlData GetStatus();
    }

    /// <summary>ヘルスチェック</summary>
    public interface IHealthCheck
    {
        /// <summary>
        /// Both the check's result and the last result are HealthCheckStatus values. In that enum
        /// Ok equals Normal (0) and Error and Failure equal NG (1).
        /// </summary>
        HealthCheckStatus ExecuteHealthCheck(int value, Dictionary<string, object> healthCheckParams);
        HealthCheckStatus HealthCheckResult { get; }
        int HealthCheckReTry { get; }
    }

    /// <summary>機器状態（レコーダー情報）</summary>
    public interface IStatus
    {
        /// <summary>
        /// Status moves as a whole StatusInfoData. AcquisitionRecorderInfo produces one and
        /// NoticeRecorderInfo accepts one.
        /// </summary>
        StatusInfoData AcquisitionRecorderInfo();
        void NoticeRecorderInfo(StatusInfoData statusInfo);
        int GetMaxCameraCount();
    }

    /// <summary>音声（受話・送話、音量）</summary>
    public interface IAudio
    {
        /// <summary>
        /// The audio methods return void, so a failure can reach the caller only through an
        /// exception or some other side channel.
        /// </summary>
        void StartReceive(IVideoActiveX activeX);
        void StopReceive(IVideoActiveX activeX);
        void StartSend(IVideoActiveX activeX);
        void StopSend(IVideoActiveX activeX);
        void AdjustedVolume(IVideoActiveX activeX);
    }

    /// <summary>手動録画</summary>
    public interface IRecord
    {
        void RecordStart();
        void RecordStop();
    }
}
