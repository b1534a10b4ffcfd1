/*
 * Loads a multi-sensor camera's settings from the database into one channel record per camera,
 * logs each channel on through HTTP CGI requests, and can also switch on multicast auto-start,
 * internet mode and stream-mode changes. It builds WebMediaActiveX playback controls, listens to
 * their Err event, and turns the numeric codes into network-error events and database log rows.
 * The shared state is EncoderChDictionary, keyed by channel, and each record's LogOnInfo.Result,
 * which carries the outcome of one step to the next and picks the message id that gets logged.
 * Load must run before any other call. InternetModeSet and ChangeStreamModeSet do nothing unless
 * an earlier logon left Result at Ok, and every network step is skipped while the inherited
 * health-check status is NG.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Collections.ObjectModel;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Equipment component for one multi-sensor camera. It owns a channel record for each sensor
    /// and funnels every logon, CGI and playback-control error through FireNetworkErrorEvent, so
    /// the logging and event raising happen in one place. It implements IDisposable because each
    /// channel holds a LogOnRetry and an AudioStatusComponent that must be disposed.
    /// </summary>
    public class MultiSensorCameraComponent : IndependEquipment, IDisposable
    {
        /// <summary>
        /// Codes that the playback control's Err event reports in errCode. activeX_Err switches on
        /// these private and public constants. The two port codes map to PortCompositeError, the
        /// resolution codes map to ResolutionChange or ResolutionOver, and the connection codes map
        /// to NG or Timeout results.
        /// </summary>
        private const int MULTIPORT_SAME = 35;
        private const int UNIPORT_SAME = 36;
        private const int RESOLUTION_CHANGE = 901;
        private const int RESOLUTION_CHANGE_FROM_FISHEYE = 902;
        private const int RESOLUTION_OVER = 911;
        private const int KEEPALIVE_LOST = 2011;
        private const int CAMCONNECT_LOST = 2012;
        private const int ERR_HTTP_START = 2013;
        private const int ERR_VIDEO_LOSS = 2021;
        /// <summary>
        /// ERR_DECODE raises an ActivexDecodeError event with no message id. The 5001 to 5004 codes
        /// further down are only written to the log.
        /// </summary>
        private const int ERR_DECODE = 2200;
        /// <summary>
        /// The eight RTSP codes from 3001 to 3008 share one switch branch. Each of them sets
        /// ActivexRtspError, which GetMessageId turns into the camera-timeout message id.
        /// </summary>
        private const int ERR_RTSP_3001 = 3001;
        private const int ERR_RTSP_3002 = 3002;
        private const int ERR_RTSP_3003 = 3003;
        private const int ERR_RTSP_3004 = 3004;
        private const int ERR_RTSP_3005 = 3005;
        private const int ERR_RTSP_3006 = 3006;
        private const int ERR_RTSP_3007 = 3007;
        private const int ERR_RTSP_3008 = 3008;
        /// <summary>
        /// Reported when the stream type does not match. The handler raises StreamTypeMismatchError
        /// without changing the channel's stored Result.
        /// </summary>
        private const int ERR_IMAGE_FORMAT = 921;
        /// <summary>
        /// HealthCheckTime is 30 and is also the starting frame value that ChangeStreamModeSet
        /// passes to StreamModeCalculation.GetSreamMode.
        /// </summary>
        public const int HealthCheckTime = 30;
        public const int HttpTimeout = 10;
        /// <summary>
        /// Decoder, buffer-underflow and decoder-switch notifications. The handler only writes
        /// these to the error log and raises no event.
        /// </summary>
        public const int DECODE_ERR_5001 = 5001;
        public const int DECODE_ERR_5002 = 5002;
        public const int DECODE_ERR_5003 = 5003;
        public const int DECODE_ERR_5004 = 5004;
        public const int BUFFER_UNDERFLOW = 5106;
        public const int CHANGE_QSVtoIPP = 5107;
        /// <summary>
        /// Learning notifications from the control. The handler answers them by setting the
        /// control's PCMORLinestep and then raises a PCMOR or PCMORInitialize event.
        /// </summary>
        private const int PC_MOR_FINISH_STUDY = 9010;
        private const int PC_MOR_INITIALIZE_STUDY = 9011;
        /// <summary>
        /// Codes from 13000 upward describe pipeline failures inside the control. Only 13000, the
        /// state mismatch, changes the channel's Result and raises an event. Every other code in
        /// this range is only logged together with the host name.
        /// </summary>
        public const int ACTIVEX_STATE_ERR = 13000;
        public const int ACTIVEX_CREATE_PIN_ERR = 13001;
        public const int ACTIVEX_FILTER_SET_ERR = 13002;
        public const int ACTIVEX_FILTER_CONF_ERR = 13003;
        public const int ACTIVEX_FILTER_CONNECT_ERR = 13004;
        public const int ACTIVEX_FILTER_RUN_ERR = 13005;
        public const int ACTIVEX_MEDIA_CONTROL_RUN_ERR = 13006;
        public const int ACTIVEX_FILTER_STOP_ERR = 13200;
        public const int ACTIVEX_MEDIA_CONTROL_STOP_ERR = 13201;
        public const int ACTIVEX_FILTER_RELEASE_ERR = 13202;
        public const int ACTIVEX_DISCONNECT_ERR_13203 = 13203;
        public const int ACTIVEX_DISCONNECT_ERR_13204 = 13204;
        public const int ACTIVEX_DISCONNECT_ERR_13205 = 13205;
        public const int ACTIVEX_DISCONNECT_ERR_13206 = 13206;
        public const int ACTIVEX_DISCONNECT_ERR_13207 = 13207;
        public const int ACTIVEX_DISCONNECT_ERR_13208 = 13208;
        public const int ACTIVEX_DISCONNECT_ERR_13209 = 13209;
        public const int ACTIVEX_DISCONNECT_ERR_13210 = 13210;
        public const int ACTIVEX_DISCONNECT_ERR_13211 = 13211;
        public const int ACTIVEX_DISCONNECT_ERR_13212 = 13212;
        public const int ACTIVEX_DISCONNECT_ERR_13213 = 13213;
        public const int ACTIVEX_DISCONNECT_ERR_13214 = 13214;
        public const int ACTIVEX_DISCONNECT_ERR_13215 = 13215;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216 = 13216;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217 = 13217;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218 = 13218;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219 = 13219;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220 = 13220;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221 = 13221;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222 = 13222;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223 = 13223;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224 = 13224;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225 = 13225;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226 = 13226;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227 = 13227;
        public const int ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228 = 13228;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13300 = 13300;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13301 = 13301;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13302 = 13302;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13303 = 13303;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13304 = 13304;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13305 = 13305;
        public const int ACTIVEX_REMOVE_FILTER_ERR_13306 = 13306;

        #region ŒöŠJƒƒ“ƒo
        /// <summary>
        /// Channel records keyed by the camera's channel id, filled by ReadDbInfo or
        /// ReadDbInfoForUnderRecorder during Load. activeX_Err looks a record up with the sending
        /// control's ChannelNo, so a control whose ChannelNo has no entry makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<int, MultiSensorCameraChInfo> EncoderChDictionary
        {
            get { return _multiSensorChInfoDictionary; }
        }

        /// <summary>
        /// Plain storage that callers set and read. No method in this class reads or writes these
        /// two status values.
        /// </summary>
        public int SDStreamStatus1
        {
            get
            {
                return _SDStreamStatus1;
            }
            set
            {
                _SDStreamStatus1 = value;
            }
        }

        public int SDStreamStatus2
        {
            get
            {
                return _SDStreamStatus2;
            }
            set
            {
                _SDStreamStatus2 = value;
            }
        }
        
        /// <summary>
        /// Component-level logon info, separate from the per-channel LogOnInfo records.
        /// MulticastAutoCheck reads its MultiAutoSetting modes.
        /// </summary>
        public LogOnInfo LogOnInfo
        {
            get { return _logOnInfo; }
            set { _logOnInfo = value; }
        }
        
        /// <summary>
        /// Filled from the camera rows during Load. ReadDbInfo assigns the values in a loop, so
        /// when the equipment has several cameras these component-level values come from the last
        /// row.
        /// </summary>
        public CompressType ImageFormat
        {
            get { return _imageFormat; }
        }

        public float JpegFrameRate
        {
            get { return _jpegFrameRate; }
        }

        /// <summary>端末全体で受信するフレームレート（定数 AllFrameRate）</summary>
        public int AllFrameRate
        {
            // Read from ConstantManager on every access rather than cached, so a changed constant
            // is seen on the next read.
            get { return ConstantManager.Instance.GetAsInt("AllFrameRate"); }
        }

        public ResolutionType JpegResolution
        {
            get { return _jpegResolution; }
        }

        public AudioStatusComponent AudioStatus
        {
            get { return _cameraAudioStatus; }
        }

        public bool AudioSetting
        {
            get { return _audioSetting; }
        }

        public int AudioFunction
        {
            get { return _audioFunction; }
        }
        
        public EquipmentType EquipmentType
        {
            get { return _equipmentType; }
        }

        /// <summary>
        /// Both stream types start from the same database value. Only StreamType has a setter, so
        /// BaseStreamType keeps the loaded value after callers change StreamType.
        /// </summary>
        public StreamType BaseStreamType
        {
            get { return _baseStreamType; }
        }

        public StreamType StreamType
        {
            get { return _streamType; }
            set { _streamType = value; }
        }
        #endregion  ŒöŠJƒƒ“ƒo

        /// <summary>
        /// Takes one of two paths. An equipment whose type info reports IndependenceType as the
        /// exact string "True" loads its own record and its camera list. Any other equipment is
        /// loaded under its parent's id as a "Camera" child and reads a single camera row. The
        /// audio fields are set after the database read because CheckAudioFunction needs
        /// _dispCatalogName, which that read assigns.
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version)
        {
            // The comparison is an exact, case-sensitive string match. A null or "true" result
            // therefore takes the under-recorder path.
            if ("True" == equipmentType.GetInfo("IndependenceType"))
            {
                base.Load(id, equipmentType, version);

                ReadDbInfo(id);
            }
            else
            {
                // The parent equipment id is passed to the base, and this camera's own id is
                // passed as the last argument.
                base.Load(EquipmentManager.GetParentEquipmentId(id), equipmentType, version, "Camera", id);

                ReadDbInfoForUnderRecorder(id);
            }

            // Convert.ToBoolean turns the registry integer into true for any nonzero value, so for
            // example 1 or 2 enables live audio and 0 disables it.
            _audioSetting = Convert.ToBoolean(RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay"));
            _audioFunction = CapabilityInfoCommon.CheckAudioFunction(_dispCatalogName, _version);
        }

        /// <summary>
        /// Stores the connection string first and then runs the normal three-argument Load.
        /// </summary>
        public override void Load(int id, EquipmentType equipmentType, string version, string connection)
        {
            _connection = connection;
            Load(id, equipmentType, version);
        }

        /// <summary>
        /// Activex¶¬
        /// </summary>
        /// <param name="cameraId"></param>
        /// <param name="type"></param>
        /// <param name="dewarpCheckResult"></param>
        /// <returns></returns>
        public override IVideoActiveX NewVideoActiveX(int cameraId, string type, bool dewarpCheckResult)
        {
            // The created control is cast to WebMediaActiveX, so a type string that yields any
            // other control throws InvalidCastException. The equipment id, camera id and channel
            // number are set before the control is returned so that activeX_Err can map its events
            // back to a channel record.
            WebMediaActiveX newActiveX = (WebMediaActiveX)_equipmentType.NewControl(type);
            newActiveX.EquipmentId = _equipmentId;
            newActiveX.CameraId = cameraId;
            CameraKey camera = EquipmentManager.GetCameraKeyFromId(_equipmentId, cameraId);
            // With no camera key, the channel number falls back to 0. activeX_Err then needs a
            // record keyed 0 in EncoderChDictionary.
            newActiveX.ChannelNo = camera == null ? 0 : camera.ChannelNo;

            // In debug mode the stream-status display takes the debug-mode value itself and a
            // fixed colour. Otherwise both values come from the ASM300_Setting registry entries.
            if (ConstantManager.Instance.GetAsInt("WebVideoDebugMode") == (int)WebVideoDebugModeType.DebugMode)
            {
                newActiveX.ShowStreamStatus = ConstantManager.Instance.GetAsInt("WebVideoDebugMode");
                newActiveX.StreamStatusColor = 0xC8FF;
            }
            else
            {
                newActiveX.ShowStreamStatus = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplay");
                newActiveX.StreamStatusColor = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageInfoDisplayColor");
            }

            newActiveX.AutoTrackSetting = _autoTracking;

            // Each control gets one Err subscription here. AddActiveXEvent adds another, so a
            // control that gets both has its errors handled twice.
            newActiveX.Err += new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);
            return newActiveX;
        }

        /// <summary>
        /// ActiveXóVú³Ø‰Ç
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        public override void DeleteActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            ((WebMediaActiveX)activeX).Err -= new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);
        }

        /// <summary>
        /// ActiveXóVú³Ø‰Ç
        /// </summary>
        /// <param name="activeX"></param>
        /// <param name="cameraId"></param>
        public override void AddActiveXEvent(IVideoActiveX activeX, int cameraId)
        {
            ((WebMediaActiveX)activeX).Err += new AxWEBMEDIALib._DWebMediaEvents_ErrEventHandler(activeX_Err);
        }
        
        /// <summary>
        /// Activexƒnƒ“ƒhƒ‰
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void activeX_Err(object sender, AxWEBMEDIALib._DWebMediaEvents_ErrEvent e)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.activeX_Err() Start ip=" + this._hostName + ", err=" + e.errCode);
            // The channel record is looked up before the health check, so an unknown ChannelNo
            // throws even while the health check is NG.
            MultiSensorCameraChInfo multiSensorCameraChInfo = this.EncoderChDictionary[((WebMediaActiveX)sender).ChannelNo];

            // Every code is handled only while the health check is not NG. Otherwise the error is
            // only logged in the else branch. Codes not listed reach the default case, which does
            // nothing beyond the start and end log lines. Where the default sits among the cases
            // does not matter in C#.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                switch (e.errCode)
                {
                    // For codes that raise a message, Result is set before FireNetworkErrorEvent
                    // because that method builds the message id from the channel's stored Result.
                    case MULTIPORT_SAME:
                    case UNIPORT_SAME:
                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.PortCompositeError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.PortCompositeError, multiSensorCameraChInfo);
                        break;
                    case KEEPALIVE_LOST:
                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.NG;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.NG, multiSensorCameraChInfo);
                        break;
                    // No event is raised for this code. The control is told not to keep its last
                    // image, and its picture is cleared.
                    case ERR_HTTP_START:
                        WebMediaActiveX httpStartActiveX = (WebMediaActiveX)sender;
                        httpStartActiveX.LeaveImageEnable = 0;
                        httpStartActiveX.ClearImage();
                        break;
                    case ERR_VIDEO_LOSS:
                        // CheckFirstVideoLossError also records the current time for the camera.
                        // The returned flag decides whether the event carries a message id and a
                        // database log row.
                        bool firstVideoLoss = CheckFirstVideoLossError(multiSensorCameraChInfo.CameraId);
                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.ActivexVideoLossError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.ActivexVideoLossError, multiSensorCameraChInfo, firstVideoLoss);
                        break;
                    case CAMCONNECT_LOST:
                        // The 60-second window is measured against the previous connection-lost
                        // error on this component. The first error only records its time. A second
                        // error 45 seconds later gives a span of 45, which is within 60, so
                        // Timeout is raised. A third error 155 seconds after that raises nothing
                        // but still updates the stored time. The time is kept per component, so
                        // errors from different channels share one window.
                        DateTime activexCameraConnectLostClearDate = DateTime.Now;
                        if (!this._activexErrorTime.Equals(DateTime.MinValue))
                        {
                            TimeSpan span = activexCameraConnectLostClearDate - this._activexErrorTime;
                            long webPlugInCameraConLossCheckTime = 60;
                            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent 計算時刻=" + webPlugInCameraConLossCheckTime.ToString() + "発生時刻差=" + span.TotalSeconds.ToString());
                            if (span.TotalSeconds <= webPlugInCameraConLossCheckTime)
                            {
                                multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                                FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.Timeout, multiSensorCameraChInfo);
                            }
                        }
                        // The time is stored whether or not an event was raised, so the window is
                        // always measured from the most recent error.
                        this._activexErrorTime = activexCameraConnectLostClearDate;
                        break;
                    case ERR_RTSP_3001:
                    case ERR_RTSP_3002:
                    case ERR_RTSP_3003:
                    case ERR_RTSP_3004:
                    case ERR_RTSP_3005:
                    case ERR_RTSP_3006:
                    case ERR_RTSP_3007:
                    case ERR_RTSP_3008:
                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.ActivexRtspError;
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, LogOnResult.ActivexRtspError, multiSensorCameraChInfo);
                        break;
                    // Result is not changed here, and GetMessageId maps ResolutionChange to an
                    // empty id. The message is therefore built from whatever Result the channel
                    // already holds.
                    case RESOLUTION_CHANGE:
                    case RESOLUTION_CHANGE_FROM_FISHEYE:
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexResolutionChange, LogOnResult.ResolutionChange, multiSensorCameraChInfo);
                        break;
                    // The same resolution-over code is split by the component-wide image format.
                    // H265 records ResolutionErrorOfH265 and every other format records
                    // ResolutionOver.
                    case RESOLUTION_OVER:
                        if (_imageFormat == CompressType.H265)
                        {
                            multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.ResolutionErrorOfH265;
                            FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, multiSensorCameraChInfo.LogOnInfo.Result, multiSensorCameraChInfo);
                        }
                        else
                        {
                            multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.ResolutionOver;
                            FireNetworkErrorEvent(NetworkErrorStatus.ActivexError, multiSensorCameraChInfo.LogOnInfo.Result, multiSensorCameraChInfo);
                        }
                        break;
                    case DECODE_ERR_5001:
                    case DECODE_ERR_5002:
                    case DECODE_ERR_5003:
                    case DECODE_ERR_5004:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Decode Err:" + e.errCode);
                        break;
                    case BUFFER_UNDERFLOW:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "Buffer underflow in ActiveX");
                        break;
                    case CHANGE_QSVtoIPP:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "QSVからIPPへデコーダーの切り替わりが発生");
                        break;
                    // Passing false for message gives an empty message id, so no database log row
                    // is written, but listeners still receive the ActivexDecodeError event.
                    case ERR_DECODE:
                        FireNetworkErrorEvent(NetworkErrorStatus.ActivexDecodeError, LogOnResult.NG, multiSensorCameraChInfo, false);
                        break;
                    default:
                        break;
                    // Result is left unchanged and message defaults to true, so the logged id
                    // comes from the channel's current Result and not from
                    // StreamTypeMismatchError.
                    case ERR_IMAGE_FORMAT:
                        FireNetworkErrorEvent(NetworkErrorStatus.StreamTypeMismatchError, LogOnResult.StreamTypeMismatchError, multiSensorCameraChInfo);
                        break;
                    // The learning value comes from the control's CameraId, not from the channel
                    // record. A per-camera value is read only when the learning-time mode is
                    // MorLearning and the feature is enabled for that camera. A value of 0,
                    // whether read or defaulted, falls back to PcMorAfterLearningTime. For
                    // example, a stored normal-learn value of 0 still gives the after-learning
                    // default.
                    case PC_MOR_FINISH_STUDY:
                        WebMediaActiveX sendActiveX = (WebMediaActiveX)sender;
                        int learnSetVal = 0;
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMORLearningTimeType.MorLearning && PCMORComponent.Instance.GetPCMOREnable(sendActiveX.CameraId))
                        {
                            learnSetVal = PCMORComponent.Instance.GetPCMORNormalLearn(sendActiveX.CameraId);
                        }
                        if (learnSetVal == 0)
                        {
                            sendActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorAfterLearningTime;
                        }
                        else
                        {
                            sendActiveX.PCMORLinestep = learnSetVal;
                        }
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMOR, LogOnResult.Ok, multiSensorCameraChInfo, false);
                        break;
                    // Works like the finish case but uses the initial-learn value.
                    // PcMorBeforeLearningTime is the fallback when that value is 0.
                    case PC_MOR_INITIALIZE_STUDY:
                        WebMediaActiveX initActiveX = (WebMediaActiveX)sender;
                        int initSetVal = 0;
                        if (PCMORComponent.Instance.PCMORLearningTimefromSettingSoftware == (int)PCMORLearningTimeType.MorLearning && PCMORComponent.Instance.GetPCMOREnable(initActiveX.CameraId))
                        {
                            initSetVal = PCMORComponent.Instance.GetPCMORInitialLearn(initActiveX.CameraId);
                        }
                        if (initSetVal == 0)
                        {
                            initActiveX.PCMORLinestep = PCMORComponent.Instance.PcMorBeforeLearningTime;
                        }
                        else
                        {
                            initActiveX.PCMORLinestep = initSetVal;
                        }
                        FireNetworkErrorEvent(NetworkErrorStatus.PCMORInitialize, LogOnResult.Ok, multiSensorCameraChInfo, false);
                        break;

                    // The only pipeline code that changes the channel's Result. Its event is
                    // raised with message false, so no database row is written.
                    case ACTIVEX_STATE_ERR:
                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.ActiveXStateMissmatchError;
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13000: Status error (Not INITIALIZE) ,IP =" + this._hostName);
                        FireNetworkErrorEvent(NetworkErrorStatus.ActiveXStateMissmatch, LogOnResult.ActiveXStateMissmatchError, multiSensorCameraChInfo, false);
                        break;
                    // Codes 13001 to 13306 are written to the error log with the host name and
                    // change no state.
                    case ACTIVEX_CREATE_PIN_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13001: CreatePin error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_SET_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13002: FilterSet error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_CONF_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13003: FilterConf error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_CONNECT_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13004: FilterConnect error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_RUN_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13005: FilterRun error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_MEDIA_CONTROL_RUN_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13006: m_pMediaControl->Run error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_STOP_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13200: FilterStop error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_MEDIA_CONTROL_STOP_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13201: m_pMediaControl->Stop error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_FILTER_RELEASE_ERR:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13202: FilterRelease error ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13203:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13203: Disconnect error E_FAIL (RTPReceiverOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13204:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13204: Disconnect error E_FAIL (RTSPReceiverOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13205:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13205: Disconnect error E_FAIL (H264RPHInputPin1) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13206:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13206: Disconnect error E_FAIL (H264RPHOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13207:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13207: Disconnect error E_FAIL (H264DecInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13208:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13208: Disconnect error E_FAIL (H264DecOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13209:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13209: Disconnect error E_FAIL (H265DecInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13210:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13210: Disconnect error E_FAIL (H265DecOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13211:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13211: Disconnect error E_FAIL (PlaybackInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13212:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13212: Disconnect error E_FAIL (PlaybackOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13213:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13213: Disconnect error E_FAIL (SampleGrabberInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13214:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13214: Disconnect error E_FAIL (SampleGrabberOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_13215:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13215: Disconnect error E_FAIL (RenderInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13216:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13216: Disconnect error Not Stopped (RTPReceiverOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13217:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13217: Disconnect error Not Stopped (RTSPReceiverOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13218:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13218: Disconnect error Not Stopped (H264RPHInputPin1) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13219:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13219: Disconnect error Not Stopped (H264RPHOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13220:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13220: Disconnect error Not Stopped (H264DecInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13221:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13221: Disconnect error Not Stopped (H264DecOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13222:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13222: Disconnect error Not Stopped (H265DecInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13223:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13223: Disconnect error Not Stopped (H265DecOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13224:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13224: Disconnect error Not Stopped (PlaybackInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13225:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13225: Disconnect error Not Stopped (PlaybackOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13226:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13226: Disconnect error Not Stopped (SampleGrabberInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13227:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13227: Disconnect error Not Stopped (SampleGrabberOutputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_DISCONNECT_ERR_NOT_STOP_13228:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13228: Disconnect error Not Stopped (RenderInputPin) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13300:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13300: RemoveFilter error (RTPReceiver) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13301:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13301: RemoveFilter error (RTSPReceiver) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13302:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13302: RemoveFilter error (H264RTPRPH) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13303:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13303: RemoveFilter error (H264DecodeFilter) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13304:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13304: RemoveFilter error (H265DecodeFilter) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13305:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13305: RemoveFilter error (Playback) ,IP =" + this._hostName);
                        break;
                    case ACTIVEX_REMOVE_FILTER_ERR_13306:
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Error, "ActiveX Notify = 13306: RemoveFilter error (SampleGrabber) ,IP =" + this._hostName);
                        break;
                }
            }
            else
            {
                // While the health check is NG, every code, including learning notifications, is
                // only logged.
                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.activeX_Err() ヘルスチェックOK以外の為処理なし ip=" + this._hostName + ", err=" + e.errCode);
            }
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.activeX_Err() End ip=" + this._hostName + ", err=" + e.errCode);
        }
        /// <summary>
        /// qÝŠÖ”
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        private bool CheckFirstVideoLossError(int cameraId)
        {
            // Returns true when no earlier video-loss time exists for the camera or when the
            // earlier one is older than three times the VideoLossInterval constant. With an
            // interval of 10, the window is 30 seconds. A loss 20 seconds after the previous one
            // returns false, and a loss 40 seconds after it returns true.
            bool checkFirstVideoLossResult = true;

            if (this._activexVideoLossErrorTime.ContainsKey(cameraId))
            {
                TimeSpan span = DateTime.Now - this._activexVideoLossErrorTime[cameraId];
                long webVideoLossCheckTime = ConstantManager.Instance.GetAsInt("VideoLossInterval") * 3;

                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "CapabilityCamera.CheckFirstVideoLossError() 計算時刻=" + webVideoLossCheckTime.ToString() + ", 発生時刻差=" + span.TotalSeconds.ToString());

                if (span.TotalSeconds <= webVideoLossCheckTime)
                {
                    checkFirstVideoLossResult = false;
                }

                // Both branches store the current time, so every call moves the window forward,
                // even when the caller's event is later suppressed.
                this._activexVideoLossErrorTime[cameraId] = DateTime.Now;
            }
            else
            {
                this._activexVideoLossErrorTime[cameraId] = DateTime.Now;
            }

            return checkFirstVideoLossResult;
        }

        #region ƒlƒbƒgƒ[ƒNˆÙíƒCƒxƒ“ƒg¶¬ 
        /// <summary>
        /// ƒlƒbƒgƒ[ƒNˆÙíƒCƒxƒ“ƒgƒŒƒCƒY
        /// </summary>
        /// <param name="networkErrorInfo"></param>
        /// <param name="result"></param>
        /// <param name="multiSensorCameraChInfo"></param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            // Shorthand that always asks for a message id and a database log row.
            FireNetworkErrorEvent(networkErrorInfo, result, multiSensorCameraChInfo, true);
        }


        /// <summary>
        /// ƒlƒbƒgƒ[ƒNˆÙíƒCƒxƒ“ƒgƒŒƒCƒY
        /// </summary>
        /// <param name="networkErrorInfo"></param>
        /// <param name="result"></param>
        /// <param name="multiSensorCameraChInfo"></param>
        public void FireNetworkErrorEvent(NetworkErrorStatus networkErrorInfo, LogOnResult result, MultiSensorCameraChInfo multiSensorCameraChInfo, bool message)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.FireNetworkErrorEvent() Start ip=" + this._hostName);

            // A null channel record skips the logging and the event and produces only the start
            // and end trace lines.
            if (multiSensorCameraChInfo != null)
            {
                string networkErrorMessage;
                // The message id comes from the channel's stored LogOnInfo.Result. The result
                // argument plays no part in choosing it, so callers must update Result first to
                // get the matching id.
                if (message)
                {
                    networkErrorMessage = GetMessageId(multiSensorCameraChInfo.LogOnInfo.Result);
                }
                else
                {
                    networkErrorMessage = "";
                }

                AsDateTime nowTime = AsDateTime.FromNow();

                // An empty id and the logon-OK id are not written to the network error log. The
                // event below is still raised for both.
                if (networkErrorMessage != "" &&networkErrorMessage != "NW_LOG_CAMERAUID_OK")
                {
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(nowTime.Gmt, networkErrorMessage, this._equipmentId, multiSensorCameraChInfo.CameraId, nowTime.Summertime, nowTime.TimeZone);
                }

                APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent ネットワーク障害ログ出力=" + networkErrorMessage);

                // The same timestamp is used for the database row and the event. The trailing
                // false is passed as-is into NetworkErrorEventArgs.
                NetworkErrorEventArgs e = new NetworkErrorEventArgs(this._equipmentId, multiSensorCameraChInfo.CameraId, networkErrorMessage, networkErrorInfo, nowTime, false);
                ErrorEventManager.Instance.FireNetworkErrorEvent(e);
            }
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.FireNetworkErrorEvent() End ip=" + this._hostName);
        }
        #endregion  ƒlƒbƒgƒ[ƒNˆÙíƒCƒxƒ“ƒg¶¬

        /// <summary>
        /// ƒƒOƒIƒ“ˆ—
        /// </summary>
        /// <param name="encoderChInfo"></param>
        public void LogOn(MultiSensorCameraChInfo encoderChInfo)
        {
            // Environment.TickCount counts milliseconds, so the logged Time is the elapsed
            // milliseconds for the whole logon.
            int startTime = Environment.TickCount;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.CameraLogOn() Start ip=" + this._hostName);

            // Sets the channel's Result to one of three kinds of value. Health check NG gives NG.
            // A non-empty Uid is treated as already logged on and gives Ok without contacting the
            // camera. An empty Uid sends the logon CGI and replaces the whole LogOnInfo with the
            // object it returns.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                {
                    // When the host name cannot be converted to an address, the channel records
                    // Timeout and no request is sent.
                    if (ConvertHostNameToIpAddress().Equals(true))
                    {
                        encoderChInfo.LogOnInfo = LogOnCgiSender.SendCgi(
                            LogOnCgiSender.RetryState.NotRetry,
                            this._hostName,
                            this._httpPort,
                            this._userName,
                            this._password,
                            (CompressType)encoderChInfo.ImageFormat,
                            (ResolutionType)encoderChInfo.JpegResolution,
                            (StreamType)encoderChInfo.StreamType,
                            encoderChInfo.ChNumber,
                            this._proxyName,
                            this._proxyPort,
                            this._proxySetting,
                            this._audioSetting,
                            this._ssl,
                            this._authentication);
                    }
                    else
                    {
                        APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.CameraLogOn() ★ホスト名変換失敗");
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                    }
                }
                //ƒƒOƒIƒ“Ï‚Ý
                else
                {
                    // Clearing the Uid, as StartLogOnRetry does, is what forces the next call to
                    // send the CGI again.
                    encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                }
            }
            else
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.CameraLogOn() End ip=" + this._hostName + ", ★Time=" + startTime);
        }

        public void LogOnAutoStart(MultiSensorCameraChInfo encoderChInfo)
        {
            int startTime = Environment.TickCount;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.LogOnAutoStart() Start ip=" + this._hostName);

            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                // Logon info is cached by the string forms of equipment id, stream type and camera
                // id. On a cache hit the channel gets a clone of the cached info and no logon
                // request is sent.
                if (!MultiAutoLogOnInfoManager.Instance.Search(this._equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString()))
                {
                    // On a cache miss this repeats the LogOn steps: an empty Uid sends the CGI,
                    // and a non-empty Uid counts as Ok.
                    if (string.IsNullOrEmpty(encoderChInfo.LogOnInfo.Uid))
                    {
                        if (ConvertHostNameToIpAddress().Equals(true))
                        {
                            encoderChInfo.LogOnInfo = LogOnCgiSender.SendCgi(
                                LogOnCgiSender.RetryState.NotRetry,
                                this._hostName,
                                this._httpPort,
                                this._userName,
                                this._password,
                                (CompressType)encoderChInfo.ImageFormat,
                                (ResolutionType)encoderChInfo.JpegResolution,
                                (StreamType)encoderChInfo.StreamType,
                                encoderChInfo.ChNumber,
                                this._proxyName,
                                this._proxyPort,
                                this._proxySetting,
                                this._audioSetting,
                                this._ssl,
                                this._authentication);
                        }
                        else
                        {
                            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.LogOnAutoStart() ★ホスト名変換失敗");
                            encoderChInfo.LogOnInfo.Result = LogOnResult.Timeout;
                        }
                    }
                    else
                    {
                        encoderChInfo.LogOnInfo.Result = LogOnResult.Ok;
                    }
                    if (encoderChInfo.LogOnInfo != null)
                    {
                        if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                        {
                            if (encoderChInfo.LogOnInfo.Delivery == DeliveryType.Unicast)
                            {
                                // A successful unicast logon is cached only when
                                // MulticastAutoCheck finds a multicast auto setting other than
                                // None.
                                if (MulticastAutoCheck())
                                {
                                    MultiAutoLogOnInfoManager.Instance.Add(this._equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                                }
                            }
                        }
                    }
                }
                else
                {
                    LogOnInfo loginfo = (LogOnInfo)MultiAutoLogOnInfoManager.Instance.GetValue(this._equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                    encoderChInfo.LogOnInfo = loginfo;
                    // Cloning gives the channel its own object, so the mode changes
                    // AutoStartOnCgiCheck makes below land on the clone and not on the object held
                    // in the cache.
                    encoderChInfo.LogOnInfo = (LogOnInfo)encoderChInfo.LogOnInfo.Clone();
                }
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // AutoStartOnCgiCheck also switches the channel's Off mode to On, or Off_image
                    // to On_image, before the request. A successful request then caches the
                    // updated info, so a later hit sees On and sends no second request.
                    if (AutoStartOnCgiCheck(encoderChInfo))
                    {
                        if (CameraAutoStartCgiSender.SendCgi(this._hostName, _httpPort, this._userName, this._password, (CompressType)encoderChInfo.ImageFormat, (StreamType)encoderChInfo.StreamType, this._proxyName, this._proxyPort, _proxySetting, _sslFlag, _authentication))
                        {
                            MultiAutoLogOnInfoManager.Instance.Add(this._equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString(), encoderChInfo.LogOnInfo.Clone());
                        }
                        else
                        {
                            // When the auto-start request fails, the cache entry is removed so the
                            // next call logs on afresh, and the channel records
                            // MulticastAutoStartAuthenticationError.
                            MultiAutoLogOnInfoManager.Instance.Delete(this._equipmentId.ToString(), encoderChInfo.StreamType.ToString(), encoderChInfo.CameraId.ToString());
                            encoderChInfo.LogOnInfo.Result = LogOnResult.MulticastAutoStartAuthenticationError;
                        }
                    }
                }
            }
            else
            {
                this.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.LogOnAutStart() End ip=" + this._hostName + ", ★Time=" + startTime);
        }

        /// <summary>
        /// ²Ý¿Þ»ÄÞ°ÓÄÞ…Üİ”Ý½ÄÀÝÄÞÇ°¼®Á°Ý¸Þ°
        /// </summary>
        /// <param name="encoderChInfo"></param>
        public void InternetModeSet(MultiSensorCameraChInfo encoderChInfo)
        {
            int startTime = Environment.TickCount;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.InternetModeSet() Start ip=" + this._hostName);

            // Acts only after a successful logon and only when InternetModeSetCgiCheck approves. A
            // failed request replaces Ok with InternetModeSetAuthenticationError, and an NG health
            // check sets NG.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                if (encoderChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    if (InternetModeSetCgiCheck(encoderChInfo))
                    {
                        if (!CameraInternetModeSetCgiSender.SendCgi(this._hostName, _httpPort, this._userName, this._password, (CompressType)encoderChInfo.ImageFormat, (StreamType)encoderChInfo.StreamType, this._proxyName, this._proxyPort, this._proxySetting, _sslFlag, _authentication))
                        {
                            encoderChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                        }
                    }
                }
            }
            else
            {
                encoderChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.InternetModeSet() End ip=" + this._hostName + ", ★Time=" + startTime);
        }
        /// <summary>
        /// ÛªÄ
        /// </summary>
        /// <param name="multiSensorCameraChInfo"></param>
        public void LogOff(MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.CameraLogOff() Start ip=" + this._hostName);

            // Clears the camera data held in the channel's LogOnInfo. A null record is ignored.
            if (multiSensorCameraChInfo != null)
            {
                multiSensorCameraChInfo.LogOnInfo.CameraDataClear();
            }

            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.CameraLogOff() End ip=" + this._hostName);
        }

        /// <summary>
        /// ÛªÄ‚ÌÝ¸É²Ý
        /// </summary>
        /// <param name="result"></param>
        /// <param name="multiSensorCameraChInfo"></param>
        public void StartLogOnRetry(LogOnResult result, MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            // Nothing happens while the health check is NG or the record is null.
            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                if (null != multiSensorCameraChInfo)
                {
                    // The Uid is cleared first so that, when the retry calls LogOn, LogOn sends
                    // the CGI instead of reporting Ok. The retry receives the channel's stored
                    // Result.
                    multiSensorCameraChInfo.LogOnInfo.Uid = string.Empty;
                    multiSensorCameraChInfo.LogOnRetry.StartLogOnRetry(multiSensorCameraChInfo.LogOnInfo.Result);
                }
            }
        }

        /// <summary>
        /// ÛªÄ‚ÌÝ¸²Ý’âŽ~
        /// </summary>
        /// <param name="encoderChInfo"></param>
        public void StopLogOnRetry(MultiSensorCameraChInfo encoderChInfo)
        {
            // A null record is ignored here. StartAudioStatus and StopAudioStatus below have no
            // null check, and after Dispose the AudioStatus they use is null.
            if (encoderChInfo != null)
            {
                encoderChInfo.LogOnRetry.StopLogOnRetry();
            }
        }

        public void StartAudioStatus(MultiSensorCameraChInfo encoderChInfo)
        {
            encoderChInfo.AudioStatus.StartCgi();
        }

        public void StopAudioStatus(MultiSensorCameraChInfo encoderChInfo)
        {
            encoderChInfo.AudioStatus.StopCgi();
        }

        private void ReadDbInfo(int equipmentId)
        {
            EquipmentModel equipmentModel = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipmentModel);
            // Proxy settings are copied only when the equipment's UseHttpFlag is set. Otherwise
            // _proxyName and _proxyPort keep the values they already had.
            _proxySetting = equipmentModel.UseHttpFlag;

            SystemSettingModel systemSettingModel = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel);
            if (_proxySetting)
            {
                _proxyName = systemSettingModel.HttpProxyAddress;
                _convertedProxyName = systemSettingModel.HttpProxyAddress;
                // A missing proxy address becomes an empty string, so later string use never sees
                // null.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }
            // The internet-mode setting comes from UseFtpFlag, and InternetModeSetCgiCheck tests
            // it.
            _internetModeSetting = equipmentModel.UseFtpFlag;
            _sslFlag = equipmentModel.SslFlag;
            _authentication = equipmentModel.Authentication;
            _autoTracking = equipmentModel.AutoTracking;
            _fourStreamMode = equipmentModel.FourStreamMode;

            Collection<CameraModel> cameraList = new Collection<CameraModel>();
            // Cameras are read only when GetCameraList returns 0. With any other return code the
            // dictionary stays empty and no channel can be logged on.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentId, ref cameraList) == 0)
            {
                // Each row overwrites the shared host, credential and format fields, so after the
                // loop those fields hold the values of the last row. Each channel keeps its own
                // format, frame rate, resolution and stream type in its record.
                foreach (CameraModel cameraModel in cameraList)
                {
                    _hostName = cameraModel.IPAddress;
                    _convertedHostName = cameraModel.IPAddress;
                    _httpPort = cameraModel.HttpPortNo;
                    _userName = equipmentModel.EquipmentLoginId;
                    // The login password is stored in its encoded form and passed as-is to the CGI
                    // senders.
                    _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);
                    _imageFormat = (CompressType)cameraModel.CompressType;
                    _jpegFrameRate = cameraModel.FrameRate;
                    _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
                    _cameraId = cameraModel.CameraId;
                    _baseStreamType = (StreamType)cameraModel.StreamType;
                    _streamType = (StreamType)cameraModel.StreamType;
                    _dispCatalogName = cameraModel.DispCatalogName;
                    // Only the value 1 enables SSL or cipher, and every other value disables it.
                    if (cameraModel.Ssl == 1)
                    {
                        _ssl = true;
                    }
                    else
                    {
                        _ssl = false;
                    }
                    if (cameraModel.Cipher == 1)
                    {
                        _cipher = true;
                    }
                    else
                    {
                        _cipher = false;
                    }
                    _cipherKey = cameraModel.CipherKey;
                    _mikami = (MikamiType)cameraModel.Mikami;

                    // The record is keyed by ChannelId. Two rows with the same channel id make
                    // Dictionary.Add throw ArgumentException and stop the load.
                    short channelId = (short)cameraModel.ChannelId;
                    MultiSensorCameraChInfo chInfo = new MultiSensorCameraChInfo(channelId, cameraModel.CompressType, cameraModel.FrameRate, cameraModel.CameraId, cameraModel.ResolutionType, cameraModel.StreamType);
                    // The retry and audio helpers get this component and the channel id, and
                    // Dispose later releases them.
                    chInfo.LogOnRetry = new LogOnRetry(this, channelId);
                    chInfo.AudioStatus = new AudioStatusComponent(this, channelId);
                    chInfo.LogOnInfo = new LogOnInfo();
                    EncoderChDictionary.Add(channelId, chInfo);
                }
            }
        }

        private void ReadDbInfoForUnderRecorder(int cameraId)
        {
            CameraModel cameraModel = null;
            // Fills the fields only when GetCameraInfo returns 0. Otherwise the component has no
            // channel record.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == 0)
            {
                _cameraId = cameraId;
                _hostName = cameraModel.IPAddress;
                _convertedHostName = cameraModel.IPAddress;
                _httpPort = cameraModel.HttpPortNo;
                _userName = cameraModel.CameraLogId;
                _password = SecureStringConverter.Encode(cameraModel.CameraLogPass);
                _imageFormat = (CompressType)cameraModel.FtpPortNo;
                _jpegFrameRate = cameraModel.FrameRate;
                _jpegResolution = (ResolutionType)cameraModel.ResolutionType;
                _baseStreamType = (StreamType)cameraModel.StreamType;
                _streamType = (StreamType)cameraModel.StreamType;
                _dispCatalogName = cameraModel.DispCatalogName;
                _authentication = cameraModel.Authentication;
                // Internet mode, SSL and cipher are each enabled only when the value is 1.
                if (cameraModel.InternetModeType == 1)
                {
                    _internetModeSetting = true;
                }
                else
                {
                    _internetModeSetting = false;
                }
                if (cameraModel.Ssl == 1)
                {
                    _ssl = true;
                }
                else
                {
                    _ssl = false;
                }
                if (cameraModel.Cipher == 1)
                {
                    _cipher = true;
                }
                else
                {
                    _cipher = false;
                }
                _cipherKey = cameraModel.CipherKey;
                _autoTracking = cameraModel.AutoTracking;
                _mikami = (MikamiType)cameraModel.Mikami;

                // The record is built with the encoder channel id, but the dictionary key and the
                // helpers use ChannelId.
                short encChannelId = (short)cameraModel.EncChannelId;
                MultiSensorCameraChInfo chInfo = new MultiSensorCameraChInfo(encChannelId, cameraModel.FtpPortNo, cameraModel.FrameRate, cameraId, cameraModel.ResolutionType, cameraModel.StreamType);
                chInfo.LogOnRetry = new LogOnRetry(this, cameraModel.ChannelId);
                chInfo.AudioStatus = new AudioStatusComponent(this, cameraModel.ChannelId);
                chInfo.LogOnInfo = new LogOnInfo();
                EncoderChDictionary.Add(cameraModel.ChannelId, chInfo);
            }
        }

        /// <summary>
        /// CGI“ì•Ȉٙíƒƒbƒ
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        private static string GetMessageId(LogOnResult result)
        {
            // Maps a logon result to a network-log message id. NG, Timeout, ResolutionChange and
            // any unlisted result give an empty string, and FireNetworkErrorEvent writes no
            // database row for an empty id.
            string message_id;

            switch (result)
            {
                // This id is returned but FireNetworkErrorEvent filters it out, so it reaches
                // listeners without a database row.
                case LogOnResult.Ok:
                    message_id = "NW_LOG_CAMERAUID_OK";
                    break;
                case LogOnResult.NG:
                    message_id = "";
                    break;
                case LogOnResult.UserAttestationError:
                    message_id = "NW_LOG_CAMERAUSER_ERR";
                    break;
                case LogOnResult.AuthenticationErr:
                    message_id = "NW_LOG_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.PortCompositeError:
                    message_id = "NW_LOG_PORT_COMPOSITE";
                    break;
                case LogOnResult.UserExcess:
                    message_id = "NW_LOG_EXCESS_ERR";
                    break;
                case LogOnResult.Timeout:
                    message_id = "";
                    break;
                case LogOnResult.ResolutionError:
                    message_id = "NW_LOG_CAMERA_RESOLUTION_ERR";
                    break;
                case LogOnResult.StreamTypeMismatchError:
                    message_id = "NW_LOG_CAMERA_STREAMTYPE_MISMATCH_ERR";
                    break;
                case LogOnResult.StreamTypeOffError:
                    message_id = "NW_LOG_CAMERA_STREAMTYPE_OFF_ERR";
                    break;
                case LogOnResult.ActivexVideoLossError:
                    message_id = "NW_LOG_ACTIVEX_VIDEO_LOSS_ERR";
                    break;
                case LogOnResult.G711Error:
                    message_id = "NW_LOG_G711_ERR";
                    break;
                case LogOnResult.MulticastAutoStartAuthenticationError:
                    message_id = "NW_LOG_MULTICAST_AUTO_START_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ActivexRtspError:
                    message_id = "NW_LOG_CAMERA_TIMEOUT_ERR";
                    break;
                case LogOnResult.InternetModeSetAuthenticationError:
                    message_id = "NW_LOG_INTERNET_MODE_SET_AUTHENTICATION_ERR";
                    break;
                case LogOnResult.ResolutionChange:
                    message_id = "";
                    break;
                case LogOnResult.ResolutionOver:
                    message_id = "NW_LOG_CAMERA_RESOLUTION_OVER";
                    break;
                case LogOnResult.ResolutionErrorOfH265:
                    message_id = "NW_LOG_CAMERA_RESOLUTION_ERR_OF_H265";
                    break;
                case LogOnResult.CertificateErr:
                    message_id = "NW_LOG_CERTIFICATE_ERR";
                    break;
                case LogOnResult.CertificateErrExpiredDate:
                    message_id = "NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE";
                    break;
                case LogOnResult.CertificateErrNameMismatch:
                    message_id = "NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH";
                    break;
                case LogOnResult.HttpsConnectionRefused:
                    message_id = "NW_LOG_HTTPS_CONNECTION_REFUSED";
                    break;
                default:
                    message_id = "";
                    break;
            }

            return message_id;
        }

        /// <summary>
        /// Š„èqÝŠÖ”
        /// </summary>
        /// <returns></returns>
        private bool MulticastAutoCheck()
        {
            // Tests the component-level format, stream type and LogOnInfo, not a channel's. It
            // returns true when the multicast auto setting for that H264 or H265 stream is
            // anything other than None. Other formats, and streams outside First to Fourth, return
            // false.
            if (_imageFormat == CompressType.H264)
            {
                if (_streamType == StreamType.First)
                {
                    if (LogOnInfo.MultiAutoSettingMode_H264_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Second)
                {
                    if (LogOnInfo.MultiAutoSettingMode_H264_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Third)
                {
                    if (LogOnInfo.MultiAutoSettingMode_H264_3 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Fourth)
                {
                    if (LogOnInfo.MultiAutoSettingMode_H264_4 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            else if (_imageFormat == CompressType.H265)
            {
                if (_streamType == StreamType.First)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_1 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Second)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_2 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Third)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_3 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
                else if (_streamType == StreamType.Fourth)
                {
                    if (this.LogOnInfo.MultiAutoSettingMode_H265_4 != MultiAutoSetting.None)
                    {
                        return true;
                    }
                }
            }
            // Reached when no branch matched, including a matching branch whose setting was None.
            return false;
        }

        /// <summary>
        /// ‚Ü‚Æ‚Ü·¼Þ¬±Ø— ØÐ°Ñ«ÏÁ
        /// </summary>
        /// <param name="multiSensorCameraChInfo"></param>
        /// <returns></returns>
        private bool AutoStartOnCgiCheck(MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            // Picks the mode field for the channel's format and stream number and flips Off to On,
            // or Off_image to On_image, returning true. Any other value is left unchanged and
            // returns false. The change is made in place, so a second call on the same info
            // returns false.
            if ((CompressType)multiSensorCameraChInfo.ImageFormat == CompressType.H264)
            {
                if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.First)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Second)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Third)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Fourth)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            else if ((CompressType)multiSensorCameraChInfo.ImageFormat == CompressType.H265)
            {
                if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.First)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Second)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Third)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
                else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Fourth)
                {
                    if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On;
                        return true;
                    }
                    else if (multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off_image)
                    {
                        multiSensorCameraChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 = MultiAutoSetting.On_image;
                        return true;
                    }
                }
            }
            // Formats other than H264 and H265 fall through to false.
            return false;
        }

        /// <summary>
        /// Šind‘¤»ËÞ®ÝÆÛ¸ÞÐÝË²Ä²½»ËÞ®Ý
        /// </summary>
        /// <param name="encoderChInfo"></param>
        /// <returns></returns>
        public bool MulticastAutoAudioCheck(MultiSensorCameraChInfo encoderChInfo)
        {
            // Returns true when the channel's mode for its format and stream is On or Off. The
            // image variants, None, and other formats return false.
            if ((CompressType)encoderChInfo.ImageFormat == CompressType.H264)
            {
                if ((StreamType)encoderChInfo.StreamType == StreamType.First)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_1 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Second)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_2 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Third)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_3 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Fourth)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H264_4 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
            }
            else if ((CompressType)encoderChInfo.ImageFormat == CompressType.H265)
            {
                if ((StreamType)encoderChInfo.StreamType == StreamType.First)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_1 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Second)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_2 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Third)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_3 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
                else if ((StreamType)encoderChInfo.StreamType == StreamType.Fourth)
                {
                    if (encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.On || encoderChInfo.LogOnInfo.MultiAutoSettingMode_H265_4 == MultiAutoSetting.Off)
                    {
                        return true;
                    }
                }
            }
            return false;

        }

        /// <summary>
        /// ²Ý¿Þ»ÄÞ°ÓÄÞ…Üİ”Ý½ÄÀÝÄÞÇÝ¾°ÝÙ
        /// </summary>
        /// <param name="multiSensorCameraChInfo"></param>
        private bool InternetModeSetCgiCheck(MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            // Returns true only when internet mode was enabled at load and the channel's RTSP mode
            // for its format and stream equals 2. Every other combination returns false.
            if (_internetModeSetting)
            {
                if ((CompressType)multiSensorCameraChInfo.ImageFormat == CompressType.H264)
                {
                    if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.First)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h264_1 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Second)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h264_2 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Third)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h264_3 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Fourth)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h264_4 == 2)
                        {
                            return true;
                        }
                    }
                }
                else if ((CompressType)multiSensorCameraChInfo.ImageFormat == CompressType.H265)
                {
                    if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.First)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h265_1 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Second)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h265_2 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Third)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h265_3 == 2)
                        {
                            return true;
                        }
                    }
                    else if ((StreamType)multiSensorCameraChInfo.StreamType == StreamType.Fourth)
                    {
                        if (multiSensorCameraChInfo.LogOnInfo.RtspMode_h265_4 == 2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #region ½ÄÚ¯¸ÄØ°Þ°Ñ°š³
        /// <summary>
        /// ½ÄÚ¯¸ÄØ°Þ°Ñ°š³
        /// </summary>
        /// <param name="multiSensorCameraChInfo"></param>
        /// <param name="screenNumber"></param>
        /// <param name="priority"></param>
        public void ChangeStreamModeSet(MultiSensorCameraChInfo multiSensorCameraChInfo, int screenNumber, int priority)
        {
            int startTime = Environment.TickCount;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.ChangeStreamModeSet() Start ip=" + this._hostName);

            if (_healthCheckStatus != HealthCheckStatus.NG)
            {
                if (multiSensorCameraChInfo.LogOnInfo.Result == LogOnResult.Ok)
                {
                    // Starting values that GetSreamMode receives by ref and may overwrite for the
                    // given screen number. Whatever it leaves is sent in the stream-mode CGI
                    // together with the priority.
                    int cgibit = 4096;
                    int cgipixs = 1280;
                    string cginame = "fine";
                    int cgiimageframe = HealthCheckTime;

                    StreamModeCalculation.GetSreamMode(screenNumber, ref cgibit, ref cgipixs, ref cginame, ref cgiimageframe);

                    // A failed request is recorded as InternetModeSetAuthenticationError, the same
                    // result a failed internet-mode request gives.
                    if (!CameraChangeStreamModeCgiSender.SendCgi(this._hostName, _httpPort, this._userName, this._password, (CompressType)multiSensorCameraChInfo.ImageFormat, (StreamType)multiSensorCameraChInfo.StreamType, this._proxyName, this._proxyPort, this._proxySetting, priority, cgibit, cgipixs, cginame, cgiimageframe, _ssl, _authentication))
                    {

                        multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.InternetModeSetAuthenticationError;
                    }
                }
            }
            else
            {
                multiSensorCameraChInfo.LogOnInfo.Result = LogOnResult.NG;
            }

            startTime = Environment.TickCount - startTime;
            APLog.Print("MultiSensorCamera", APLog.LogLevel.Info, "MultiSensorCameraComponent.ChangeStreamModeSet() End ip=" + this._hostName + ", ★Time=" + startTime);
        }
        #endregion

        /// <summary>
        /// HTTP/HTTPSÚÝÊÃÞØ°ÄÞÌ§²Ã¯¸ˆ—
        /// </summary>
        /// <param name="info"></param>
        /// <param name="encoderChKey"></param>
        public void Certificate_CameraAudioInfo_Error(CameraAudioInfo info,int encoderChKey)
        {
            // Writes a network-log row for the four certificate and HTTPS results and ignores any
            // other result or a null info. It uses the AddNetworkErrorLog overload without a
            // timestamp and raises no ErrorEventManager event. encoderChKey must be a key in
            // EncoderChDictionary.
            if (info != null)
            {
                if (info.Result == CameraAudioResult.CertificateErr)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み");
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrExpiredDate)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(期限切れ)");
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.CertificateErrNameMismatch)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(名前不一致)");
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                }
                else if (info.Result == CameraAudioResult.HttpsConnectionRefused)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(HTTPS通信エラー)");
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                }
            }
        }

        /// <summary>
        /// ik@OneMac‘Ü‰ž@°ÙÊßÙ•ÏŠ·‚·‚Á‚Æ—@‰Õ“{Z•ç
        /// </summary>
        /// <param name="e"></param>
        /// <param name="encoderChKey"></param>
        public void Certificate_WebException_Error(WebException e, int encoderChKey)
        {
            if (e != null)
            {

                // Acts only when the exception's Data holds "errcode". The value is unboxed with a
                // cast, so a non-int value throws InvalidCastException.
                if (e.Data.Contains("errcode") == true)
                {
                    // 1, 2, 4 and 16 map to the certificate, expired, name-mismatch and
                    // HTTPS-refused ids. Any other code writes nothing.
                    int error = (int)e.Data["errcode"];
                    if (error == 1)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み");
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (error == 2)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(期限切れ)");
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (error == 4)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(名前不一致)");
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                    }
                    else if (error == 16)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(HTTPS通信エラー)");
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
                    }
                }
            }       
        }

        /// <summary>
        /// ik@OneMac‘Ü‰ž@Ô°ÊÞÝ‚É‚æ‚é‚ÌÌ§²Ã¯¸ƒGƒ‰[
        /// </summary>
        /// <param name="error"></param>
        /// <param name="encoderChKey"></param>
        public void Certificate_Error(int error, int encoderChKey)
        {
            // Uses a different numbering from the WebException variant: here 3 selects
            // name-mismatch and 4 selects HTTPS-refused. Any other value writes nothing.
            if (error == 1)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み");
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 2)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(期限切れ)");
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_EXPIRED_DATE", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 3)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(名前不一致)");
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_CERTIFICATE_ERR_NAME_MISMATCH", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
            }
            else if (error == 4)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Info, "証明書エラーログ書き込み(HTTPS通信エラー)");
                ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog("NW_LOG_HTTPS_CONNECTION_REFUSED", this._equipmentId, this.EncoderChDictionary[encoderChKey].CameraId);
            }
        }

        #region IDisposableÚÝÀŲ°¹Ù

        /// <summary>
        /// IDisposableӲ́»é¯Ä«Ý½Ä××°
        /// </summary>
        public void Dispose()
        {
            // Runs the managed cleanup and then stops the finalizer from running for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposableӲ́»é¯Ä«Ý½Ä××°
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Each helper is set to null after disposal, so a second Dispose call skips it.
            if (disposing)
            {
                if (_cameraRetryUid != null)
                {
                    _cameraRetryUid.Dispose();
                    _cameraRetryUid = null;
                }

                if (_cameraAudioStatus != null)
                {
                    _cameraAudioStatus.Dispose();
                    _cameraAudioStatus = null;
                }

                // The channel records stay in the dictionary. Only their AudioStatus and
                // LogOnRetry helpers are disposed and cleared, and both only when LogOnRetry is
                // still set.
                foreach (MultiSensorCameraChInfo multiSensorCameraChInfo in this.EncoderChDictionary.Values)
                {
                    if (multiSensorCameraChInfo.LogOnRetry != null)
                    {
                        multiSensorCameraChInfo.AudioStatus.Dispose();
                        multiSensorCameraChInfo.AudioStatus = null;
                        multiSensorCameraChInfo.LogOnRetry.Dispose();
                        multiSensorCameraChInfo.LogOnRetry = null;
                    }
                }
            }
        }
        #endregion

        #region ÃÅÝÊÞÝã–œ

        private int _cameraId;

        /// <summary>
        /// Backs EncoderChDictionary. It is created with the component and filled once during Load.
        /// </summary>
        private Dictionary<int, MultiSensorCameraChInfo> _multiSensorChInfoDictionary = new Dictionary<int, MultiSensorCameraChInfo>();
        private CompressType _imageFormat;
        private float _jpegFrameRate;
        private ResolutionType _jpegResolution;

        private LogOnRetry _cameraRetryUid;

        private LogOnInfo _logOnInfo = new LogOnInfo();

        /// <summary>
        /// DateTime.MinValue means no connection-lost error has been seen yet. The CAMCONNECT_LOST
        /// branch then only records the time and raises nothing.
        /// </summary>
        private DateTime _activexErrorTime = DateTime.MinValue;

        private AudioStatusComponent _cameraAudioStatus;

        private bool _audioSetting;

        private int _audioFunction;

        private StreamType _baseStreamType;

        private StreamType _streamType;

        private int _SDStreamStatus1;

        private int _SDStreamStatus2;

        /// <summary>
        /// Time of the last video-loss error for each camera id, written by
        /// CheckFirstVideoLossError.
        /// </summary>
        private Dictionary<int, DateTime> _activexVideoLossErrorTime = new Dictionary<int, DateTime>();

        /// <summary>
        /// Set by the four-argument Load before it delegates.
        /// </summary>
        private string _connection = "";

        #endregion  ÃÅÝÊÞÝã–œ
    }
}
