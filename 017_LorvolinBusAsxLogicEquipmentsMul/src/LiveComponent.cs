/*
 * Configures web media ActiveX controls to show live video from the channels of a multi-sensor
 * camera, and tears that set-up down again. StartLive handles one control at a time: it resolves
 * the channel's stream type, logs the channel on through the equipment component, and chooses
 * audio and delivery settings. It then sizes the decoder, sets decoder, buffer, SSL and cipher
 * options, and only then starts the control. StopLive decides whether to retry logon, stops the
 * control and logs the channel off. Per-channel state is kept in the equipment component's
 * EncoderChDictionary, keyed by each control's ChannelNo, and most tuning values come from
 * ConstantManager.
 */
using System;
using System.Globalization;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
    /// <summary>
    /// Live view component for the multi-sensor camera.
    /// </summary>
    public class LiveComponent : ILive, FW.Common.ICommand
    {
        #region Constants

        /// <summary>
        /// Used in three places: as the control's MyPortString, as its AudioMyPortString, and,
        /// because BuildRtpSendUrl reads AudioMyPortString back from the control, as the query
        /// parameter name that carries the destination UDP port in RTP send URLs. DualJPEG delivery
        /// uses its own literal instead.
        /// </summary>
        private const string PORT_CAMERA = "my_port";

        /// <summary>Retry interval of the ActiveX control</summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>Retry count of the ActiveX control</summary>
        public const int ActiveXRetryCount = -1;

        private const string CATEGORY_TYPE_AUDIO = "audio";

        /// <summary>
        /// Command category checked with the permission controller before drag zoom is offered on a
        /// single-screen layout. Without that permission, the whole drag zoom block in StartLive is
        /// skipped.
        /// </summary>
        private const string CATEGORY_TYPE_CONTROL = "control";

        /// <summary>
        /// Decode buffer count used when the fluctuation-buffer lookup doesn't apply, that is on
        /// layouts above 16 screens or when the control's MPEG4FluctionCtrl isn't 1.
        /// </summary>
        private const int DEC_BUF = 2;

        #endregion Constants

        #region Fields

        /// <summary>
        /// Set once by the constructor and read by every instance method. Its EncoderChDictionary
        /// holds the per-channel state (stream type, image format, logon info, audio status) that
        /// StartLive writes and the URL builders read back, so each control's channel must be
        /// registered there before the control is started.
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        #endregion Fields

        #region JPEG resolutions

        // 1.3M capture mode
        private readonly string JPEG_RESOLUTION_13M_1 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_1");
        /// <summary>
        /// Each field in these blocks is read from ConstantManager once, when the component is
        /// constructed, so later changes to the constants aren't seen by an existing instance. The
        /// values are resolution names that ChangeJpegResolution turns into pixel widths; a name it
        /// doesn't know makes GetAutoJpegResolution throw. This block is used for
        /// ImageCapture.Mode13. In every block, the number is the screen count, and the s, l and v
        /// suffixes follow the area's layout and Quoridor type.
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_2 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_2");
        private readonly string JPEG_RESOLUTION_13M_4 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_4");
        private readonly string JPEG_RESOLUTION_13M_5_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");
        private readonly string JPEG_RESOLUTION_13M_5_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");
        private readonly string JPEG_RESOLUTION_13M_6_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");
        private readonly string JPEG_RESOLUTION_13M_6_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");
        private readonly string JPEG_RESOLUTION_13M_6 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_6");
        private readonly string JPEG_RESOLUTION_13M_9 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_9");
        private readonly string JPEG_RESOLUTION_13M_12 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_12");
        private readonly string JPEG_RESOLUTION_13M_16 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_16");
        private readonly string JPEG_RESOLUTION_13M_25 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_25");
        private readonly string JPEG_RESOLUTION_13M_36 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_36");
        private readonly string JPEG_RESOLUTION_13M_49 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_49");
        private readonly string JPEG_RESOLUTION_13M_64 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_64");
        private readonly string JPEG_RESOLUTION_13M_3_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");
        private readonly string JPEG_RESOLUTION_13M_3_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");
        private readonly string JPEG_RESOLUTION_13M_3_V = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");
        private readonly string JPEG_RESOLUTION_13M_7_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");
        private readonly string JPEG_RESOLUTION_13M_7_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");
        private readonly string JPEG_RESOLUTION_13M_7_V = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");
        private readonly string JPEG_RESOLUTION_13M_10_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");
        private readonly string JPEG_RESOLUTION_13M_10_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");
        private readonly string JPEG_RESOLUTION_13M_13_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");
        private readonly string JPEG_RESOLUTION_13M_13_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");

        // 3M capture mode
        private readonly string JPEG_RESOLUTION_3M_1 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_1");
        /// <summary>
        /// Used by GetAutoJpegResolution when the channel's capture mode is ImageCapture.Mode3.
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_2 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_2");
        private readonly string JPEG_RESOLUTION_3M_4 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_4");
        private readonly string JPEG_RESOLUTION_3M_5_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_5s");
        private readonly string JPEG_RESOLUTION_3M_5_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_5l");
        private readonly string JPEG_RESOLUTION_3M_6_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_6s");
        private readonly string JPEG_RESOLUTION_3M_6_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_6l");
        private readonly string JPEG_RESOLUTION_3M_6 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_6");
        private readonly string JPEG_RESOLUTION_3M_9 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_9");
        private readonly string JPEG_RESOLUTION_3M_12 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_12");
        private readonly string JPEG_RESOLUTION_3M_16 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_16");
        private readonly string JPEG_RESOLUTION_3M_25 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_25");
        private readonly string JPEG_RESOLUTION_3M_36 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_36");
        private readonly string JPEG_RESOLUTION_3M_49 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_49");
        private readonly string JPEG_RESOLUTION_3M_64 = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_64");
        private readonly string JPEG_RESOLUTION_3M_3_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_3s");
        private readonly string JPEG_RESOLUTION_3M_3_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_3l");
        private readonly string JPEG_RESOLUTION_3M_3_V = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_3v");
        private readonly string JPEG_RESOLUTION_3M_7_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_7s");
        private readonly string JPEG_RESOLUTION_3M_7_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_7l");
        private readonly string JPEG_RESOLUTION_3M_7_V = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_7v");
        private readonly string JPEG_RESOLUTION_3M_10_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_10s");
        private readonly string JPEG_RESOLUTION_3M_10_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_10l");
        private readonly string JPEG_RESOLUTION_3M_13_S = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_13s");
        private readonly string JPEG_RESOLUTION_3M_13_L = FW.Common.ConstantManager.Instance.GetAsString("JPEG_3M_13l");

        // 2M capture mode
        private readonly string JPEG_RESOLUTION_2M_1 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_1");
        /// <summary>
        /// Used for ImageCapture.Mode2; unlike the two blocks above, these keys carry the
        /// MULTISENSOR_ prefix.
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_2 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_2");
        private readonly string JPEG_RESOLUTION_2M_4 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_4");
        private readonly string JPEG_RESOLUTION_2M_5_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_5s");
        private readonly string JPEG_RESOLUTION_2M_5_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_5l");
        private readonly string JPEG_RESOLUTION_2M_6_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6s");
        private readonly string JPEG_RESOLUTION_2M_6_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6l");
        private readonly string JPEG_RESOLUTION_2M_6 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6");
        private readonly string JPEG_RESOLUTION_2M_9 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_9");
        private readonly string JPEG_RESOLUTION_2M_12 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_12");
        private readonly string JPEG_RESOLUTION_2M_16 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_16");
        private readonly string JPEG_RESOLUTION_2M_25 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_25");
        private readonly string JPEG_RESOLUTION_2M_36 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_36");
        private readonly string JPEG_RESOLUTION_2M_49 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_49");
        private readonly string JPEG_RESOLUTION_2M_64 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_64");
        private readonly string JPEG_RESOLUTION_2M_3_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3s");
        private readonly string JPEG_RESOLUTION_2M_3_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3l");
        private readonly string JPEG_RESOLUTION_2M_3_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3v");
        private readonly string JPEG_RESOLUTION_2M_7_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7s");
        private readonly string JPEG_RESOLUTION_2M_7_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7l");
        private readonly string JPEG_RESOLUTION_2M_7_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7v");
        private readonly string JPEG_RESOLUTION_2M_10_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_10s");
        private readonly string JPEG_RESOLUTION_2M_10_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_10l");
        private readonly string JPEG_RESOLUTION_2M_13_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_13s");
        private readonly string JPEG_RESOLUTION_2M_13_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_13l");

        // 2M 16:9 capture mode
        private readonly string JPEG_RESOLUTION_2M_R16_9_1 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_1");
        /// <summary>
        /// Used for ImageCapture.Mode2M_R16_9, with the same screen counts and suffixes as the
        /// other blocks.
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_2 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_2");
        private readonly string JPEG_RESOLUTION_2M_R16_9_4 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_4");
        private readonly string JPEG_RESOLUTION_2M_R16_9_5_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_5s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_5_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_5l");
        private readonly string JPEG_RESOLUTION_2M_R16_9_6_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_6_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6l");
        private readonly string JPEG_RESOLUTION_2M_R16_9_6 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6");
        private readonly string JPEG_RESOLUTION_2M_R16_9_9 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_9");
        private readonly string JPEG_RESOLUTION_2M_R16_9_12 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_12");
        private readonly string JPEG_RESOLUTION_2M_R16_9_16 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_16");
        private readonly string JPEG_RESOLUTION_2M_R16_9_25 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_25");
        private readonly string JPEG_RESOLUTION_2M_R16_9_36 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_36");
        private readonly string JPEG_RESOLUTION_2M_R16_9_49 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_49");
        private readonly string JPEG_RESOLUTION_2M_R16_9_64 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_64");
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3l");
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3v");
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7l");
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7v");
        private readonly string JPEG_RESOLUTION_2M_R16_9_10_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_10s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_10_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_10l");
        private readonly string JPEG_RESOLUTION_2M_R16_9_13_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_13s");
        private readonly string JPEG_RESOLUTION_2M_R16_9_13_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_13l");

        // 8M 15fps capture mode
        private readonly string JPEG_RESOLUTION_8M15_1 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_1");
        /// <summary>
        /// Used for ImageCapture.Mode8m_15. This block covers the same screen counts as the others,
        /// declared in a different order.
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_2 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_2");
        private readonly string JPEG_RESOLUTION_8M15_3_S= FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3s");
        private readonly string JPEG_RESOLUTION_8M15_3_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3l");
        private readonly string JPEG_RESOLUTION_8M15_3_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3v");
        private readonly string JPEG_RESOLUTION_8M15_4 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_4");
        private readonly string JPEG_RESOLUTION_8M15_5_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_5s");
        private readonly string JPEG_RESOLUTION_8M15_5_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_5l");
        private readonly string JPEG_RESOLUTION_8M15_6_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6s");
        private readonly string JPEG_RESOLUTION_8M15_6_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6l");
        private readonly string JPEG_RESOLUTION_8M15_6 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6");
        private readonly string JPEG_RESOLUTION_8M15_7_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7s");
        private readonly string JPEG_RESOLUTION_8M15_7_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7l");
        private readonly string JPEG_RESOLUTION_8M15_7_V = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7v");
        private readonly string JPEG_RESOLUTION_8M15_9 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_9");
        private readonly string JPEG_RESOLUTION_8M15_10_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_10s");
        private readonly string JPEG_RESOLUTION_8M15_10_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_10l");
        private readonly string JPEG_RESOLUTION_8M15_12 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_12");
        private readonly string JPEG_RESOLUTION_8M15_13_S = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_13s");
        private readonly string JPEG_RESOLUTION_8M15_13_L = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_13l");
        private readonly string JPEG_RESOLUTION_8M15_16 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_16");
        private readonly string JPEG_RESOLUTION_8M15_25 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_25");
        private readonly string JPEG_RESOLUTION_8M15_36 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_36");
        private readonly string JPEG_RESOLUTION_8M15_49 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_49");
        private readonly string JPEG_RESOLUTION_8M15_64 = FW.Common.ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_64");


        #endregion JPEG resolutions

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="equipment">Multi-sensor camera component</param>
        public LiveComponent(FW.Equipments.IEquipment equipment)
        {
            // The cast throws InvalidCastException if the equipment isn't a
            // MultiSensorCameraComponent, so a mismatched equipment fails at construction rather
            // than on the first live call.
            this._equipment = (MultiSensorCameraComponent)equipment;
        }
        #endregion

        #region Methods

        #region StartLive

        /// <summary>
        /// Starts live view on the given ActiveX controls.
        /// </summary>
        public bool StartLive(FW.Equipments.IVideoActiveX[] activeX, int screenNumber)
        {
            // A new unnamed Mutex is never waited on along this path. The shared memory branch
            // only runs when a memory name other than None is given, and this overload always
            // passes None.
            Mutex memMutex = new Mutex();
            // Delegates with no shared memory name, so the area number and the mutex take no part
            // in the call.
            return StartLive(activeX, screenNumber, FW.Common.SharedMemoryName.None, 0, memMutex, false);
        }

        /// <summary>
        /// Starts live view on the given ActiveX controls.
        /// </summary>
        public bool StartLive(FW.Equipments.IVideoActiveX[] activeX, int screenNumber, FW.Common.SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);
            // The tick count is read at entry and subtracted at the end, so the closing log line
            // reports the duration of the whole call in milliseconds, including every control's
            // logon.
            int totalTime = Environment.TickCount;

            // A null array throws before any control or channel is touched. An empty array skips
            // the loop, and the method still returns true.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                // Status is set to Live before logon. A control whose channel fails to log on
                // therefore keeps the Live status while the loop moves on to the next control.
                activeX[i].Status = FW.Equipments.VideoActiveXStatus.Live;
                // Each control's ChannelNo must have an entry in EncoderChDictionary. The object
                // looked up is the shared channel state, so stream type changes made below persist
                // for later calls and for StopLive.
                MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];

                // BaseStreamType 1 turns on automatic stream choice from the screen layout. Any
                // other value leaves chInfo.StreamType as stored, apart from the per-control
                // override further down.
                if (chInfo.BaseStreamType == 1)
                {
                    try
                    {
                        // Only image formats 3 and 5, which SetVideoUrls maps to h264 and h265,
                        // take part in automatic selection. Other formats keep the stored stream
                        // type but still face the range check below.
                        if (chInfo.ImageFormat == 3 || chInfo.ImageFormat == 5)
                        {
                            // GetStreamAutoKey throws for an unsupported screen count, and the
                            // GetAsInt lookup may throw for a missing key. In either case the
                            // catch block takes over.
                            string autoKey = GetStreamAutoKey(activeX[i], screenNumber);
                            if (autoKey != null)
                            {
                                // The stored setting is offset by one: a configured value of 1
                                // gives StreamType 2, so values 1 to 4 give the 2 to 5 that the
                                // check below accepts. A null key, for an area whose layout is
                                // neither Small nor Large, leaves StreamType unchanged.
                                chInfo.StreamType = FW.Common.ConstantManager.Instance.GetAsInt(autoKey) + 1;
                            }
                        }
                    }
                    catch
                    {
                        // Fallback when no automatic setting could be read. The control's RateType
                        // picks the stream: Highest gives 2, High gives 3, Middle gives 4 and any
                        // other value gives 5, so the result always passes the range check.
                        if (chInfo.ImageFormat == 3 || chInfo.ImageFormat == 5)
                        {
                            switch (activeX[i].RateType)
                            {
                                case FW.Equipments.SizeRateType.Highest:
                                    chInfo.StreamType = 2;
                                    break;
                                case FW.Equipments.SizeRateType.High:
                                    chInfo.StreamType = 3;
                                    break;
                                case FW.Equipments.SizeRateType.Middle:
                                    chInfo.StreamType = 4;
                                    break;
                                default:
                                    chInfo.StreamType = 5;
                                    break;
                            }
                        }
                        // The log line reports the equipment-wide StreamType, not the channel
                        // value just assigned.
                        FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StartLive() [S2] Stream auto setting was not found in XML. RateType : " + activeX[i].RateType + ", StreamType : " + _equipment.StreamType);
                    }

                    // Whatever path was taken, a channel with BaseStreamType 1 must end up with a
                    // stream type from 2 to 5. Otherwise the whole StartLive call aborts with this
                    // exception, and controls earlier in the array stay started.
                    if (chInfo.StreamType != 2 && chInfo.StreamType != 3 && chInfo.StreamType != 4 && chInfo.StreamType != 5)
                    {
                        throw new ArgumentException("StreamTypeXmlError");
                    }
                }

                // A non-zero StreamType on the control overrides the automatic or stored value,
                // even one validated just above, and is written back into the shared channel
                // state.
                if (activeX[i].StreamType != 0)
                {
                    chInfo.StreamType = activeX[i].StreamType;
                }
                // ExecStreamType records on the control the stream type actually used for this
                // start.
                activeX[i].ExecStreamType = chInfo.StreamType;

                // Any pending logon retry for the channel is stopped first, so a retry running in
                // the background doesn't log on at the same time as the call below.
                _equipment.StopLogOnRetry(chInfo);
                // With MulticastAutoStart set to 1, the channel logs on through the auto-start
                // path. Otherwise a normal logon is followed by InternetModeSet, so the internet
                // mode settings are applied only after a logon attempt.
                if (FW.Common.ConstantManager.Instance.GetAsInt("MulticastAutoStart") != 1)
                {
                    _equipment.LogOn(chInfo);
                    _equipment.InternetModeSet(chInfo);
                }
                else
                {
                    _equipment.LogOnAutoStart(chInfo);
                }

                // The logon outcome is read from chInfo.LogOnInfo.Result, which the calls above
                // fill in. On failure, a LogOnError network event is raised and the control is
                // skipped without being configured or started.
                if (chInfo.LogOnInfo.Result != LogOnResult.Ok)
                {
                    FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent ★ログイン失敗=" + chInfo.LogOnInfo.Result);
                    _equipment.FireNetworkErrorEvent(NetworkErrorStatus.LogOnError, chInfo.LogOnInfo.Result, chInfo);
                    continue;
                }

                // The control's host must be an AxWebMedia; the cast throws otherwise. Every
                // setting from here on goes to this control object.
                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;

                // Shared memory bookkeeping runs only for equipment types whose IndependenceType
                // info is exactly "True" (the comparison is case-sensitive) and only when the
                // caller supplied a memory name.
                if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != FW.Common.SharedMemoryName.None)
                {
                    CameraLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX, chInfo);
                }

                // Audio
                if (_equipment.AudioSetting && activeX[i].AudioPossibleScreen && _equipment.AudioFunction > 0)
                {
                    // When the audio icon is shown, the channel's audio status is initialised by
                    // delivery mode. Multicast channels and audio-off channels are marked stopped
                    // and Ok directly. Unicast and DualJPEG channels with audio on start a status
                    // check through the equipment component.
                    if (activeX[i].AudioIconDisplayMonitor)
                    {
                        switch (chInfo.LogOnInfo.Delivery)
                        {
                            case Delivery.Multicast:
                                chInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Stop;
                                chInfo.AudioStatus.AudioInfo.AudioMode = chInfo.LogOnInfo.AudioMode;
                                chInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                break;
                            case Delivery.AutoUnicast:
                            case Delivery.ManualUnicast:
                            case Delivery.DualJpeg:
                                if (chInfo.LogOnInfo.AudioMode == AudioMode.Off)
                                {
                                    chInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Stop;
                                    chInfo.AudioStatus.AudioInfo.AudioMode = chInfo.LogOnInfo.AudioMode;
                                    chInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
                                }
                                else
                                {
                                    _equipment.StartAudioStatus(chInfo);
                                }
                                break;
                        }
                    }

                    // Separately from the status above, the control's own AudioMode is set to 1
                    // only for modes that receive audio; Off and any other value give 0.
                    switch (chInfo.LogOnInfo.AudioMode)
                    {
                        case AudioMode.Receive:
                        case AudioMode.FullDuplex:
                        case AudioMode.HalfDuplex:
                            // Reception is allowed when the channel has no multicast auto logon
                            // entry for this equipment, stream type and camera, or when the
                            // equipment's multicast auto audio check passes. The stream type used
                            // in the lookup is the one just resolved, so an entry registered under
                            // another stream type isn't found.
                            if (!FW.Equipments.MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), chInfo.StreamType.ToString(), chInfo.CameraId.ToString())
                                || _equipment.MulticastAutoAudioCheck(chInfo))
                            {
                                webVideoCtrl.AudioMode = 1;
                            }
                            else
                            {
                                // When a multicast auto logon entry exists and the audio check
                                // fails, audio is forced off both on the control and in the
                                // channel's audio status.
                                webVideoCtrl.AudioMode = 0;
                                chInfo.AudioStatus.AudioInfo.AudioMode = AudioMode.Off;
                            }
                            break;
                        default:
                            webVideoCtrl.AudioMode = 0;
                            break;
                    }
                }
                else
                {
                    // If audio is disabled on the equipment, isn't possible on this screen, or
                    // AudioFunction is zero or less, the control never receives audio.
                    webVideoCtrl.AudioMode = 0;
                }

                // Delivery
                switch (chInfo.LogOnInfo.Delivery)
                {
                    // Multicast uses the normal settings when no multicast auto logon entry is
                    // registered for this equipment, stream type and camera. When an entry exists,
                    // the auto-start variant is used instead, which leaves the video start and
                    // stop URLs empty.
                    case Delivery.Multicast:
                        if (!FW.Equipments.MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), chInfo.StreamType.ToString(), chInfo.CameraId.ToString()))
                        {
                            SetWebVideoMulticast(webVideoCtrl, chInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, activeX[i].ChannelNo);
                        }
                        else
                        {
                            SetWebVideoMulticastAutoStart(webVideoCtrl, chInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, activeX[i].ChannelNo);
                        }
                        break;
                    // Auto unicast and manual unicast differ only in the FixUDPPort value passed
                    // to SetWebVideoUnicast: 0 for auto, 1 for manual.
                    case Delivery.AutoUnicast:
                        SetWebVideoAutoUnicast(webVideoCtrl, chInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, activeX[i].ChannelNo);
                        break;
                    case Delivery.ManualUnicast:
                        SetWebVideoManualUnicast(webVideoCtrl, chInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, activeX[i].ChannelNo);
                        break;
                    // DualJPEG is the only delivery mode that also needs the screen number,
                    // because it picks the JPEG resolution and frame rate from the layout. A
                    // delivery value outside these four cases leaves the connection settings
                    // untouched.
                    case Delivery.DualJpeg:
                        SetWebVideoDualJPEG(webVideoCtrl, chInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, screenNumber, activeX[i].ChannelNo);
                        break;
                }

                // Decode size
                if (activeX[0].DotByDotMode == 1 && FW.Common.ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= screenNumber)
                {
                    // Dot-by-dot sizing is decided by the first control's DotByDotMode and applies
                    // only while the screen count doesn't exceed DotByDot_PanelNumber. The width
                    // stays 0 for formats other than H.264 and H.265, which SetDotByDotDecodeSize
                    // turns into a 0 x 0 decode size.
                    int decodeWidth = 0;
                    // This test uses the equipment-wide ImageFormat, whereas the non dot-by-dot
                    // branch below reads the channel's own format.
                    if (_equipment.ImageFormat == CompressType.H264 || _equipment.ImageFormat == CompressType.H265)
                    {
                        int decodeMode;
                        if (_equipment.ImageFormat == CompressType.H265)
                        {
                            // H.265 and H.264 each have their own decode mode registry value under
                            // ASM300_Setting. GetDotByDotWidth treats only mode 1 specially.
                            decodeMode = Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "H265DecodeMode");
                        }
                        else
                        {
                            decodeMode = Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DecodeMode");
                        }
                        // The width depends on this control's layout and Quoridor type. The height
                        // is derived later from the first control's Quoridor type.
                        decodeWidth = GetDotByDotWidth(activeX[i], screenNumber, decodeMode);
                    }
                    // The height comes from the width, the first control's Quoridor type, and
                    // whether the channel's logon Ratio is 0. Example: width 1280, Normal type and
                    // Ratio 0 give 1280 x 960.
                    SetDotByDotDecodeSize(webVideoCtrl, decodeWidth, activeX[0].QuoridorType, (int)chInfo.LogOnInfo.Ratio == 0);
                    // DotByDotView is switched on only after the decode size has been set.
                    webVideoCtrl.DotByDotView(1);
                }
                else
                {
                    // Outside dot-by-dot, the decode size comes from DecodeSizeCalculation using
                    // the channel's format: 5 selects H265, and every other value is treated as
                    // H264.
                    DecodeSizeCalculation.ImageFormat decodeFormat = DecodeSizeCalculation.ImageFormat.H264;
                    if (chInfo.ImageFormat == 5)
                    {
                        decodeFormat = DecodeSizeCalculation.ImageFormat.H265;
                    }
                    webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Off, activeX[i].LayoutType, activeX[i].QuoridorType, decodeFormat);
                    webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Off, activeX[i].LayoutType, activeX[i].QuoridorType, decodeFormat);
                    webVideoCtrl.DotByDotView(0);
                    // EleZoom is set to 1 only on this path; the dot-by-dot path leaves it
                    // unchanged.
                    webVideoCtrl.EleZoom = 1;
                }

                // Authentication
                if (string.IsNullOrEmpty(_equipment.UserName))
                {
                    // Without a user name, authentication is cleared with empty credentials and
                    // mode 0.
                    webVideoCtrl.SetUserAuth("", "", 0);
                }
                else
                {
                    // The stored password is decoded from its secure form only when it is handed
                    // to the control. ConvertAuthentication turns the equipment's authentication
                    // setting into the control's numeric form.
                    webVideoCtrl.SetUserAuth(_equipment.UserName, FW.Common.SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
                }

                // Decode mode depends on the first control's PcMorEnable. When it is off, the
                // frame-rate calculation uses the screen count, the channel's resolution, this
                // control's layout and Quoridor type, and whether the capture mode is Mode8m_15.
                if (!activeX[0].PcMorEnable)
                {
                    bool is8m15 = chInfo.LogOnInfo.ImageCaptureMode == ImageCapture.Mode8m_15;
                    webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForMultisensorCamera(screenNumber, chInfo.LogOnInfo.Resolution, activeX[i].LayoutType, activeX[i].QuoridorType, is8m15);
                }
                else
                {
                    // With PcMorEnable on, a PCMOR frame rate of 1 selects decode mode 2, and any
                    // other rate gives 0.
                    webVideoCtrl.MPEG4DecMode = PCMORComponent.Instance.PcMorFrameRate == 1 ? 2 : 0;
                }

                webVideoCtrl.RecorderType = 0;

                // ChangeResolution values 0 and 1 are passed through to ChangeStreamModeSet. Any
                // other value, for example 2, skips the stream mode change altogether.
                int changeResolution = FW.Common.ConstantManager.Instance.GetAsInt("ChangeResolution");
                if (changeResolution == 0 || changeResolution == 1)
                {
                    _equipment.ChangeStreamModeSet(chInfo, screenNumber, changeResolution);
                }

                // Decoder types come from the display catalog name; for H.264, they also depend on
                // the screen count and the first control's layout.
                webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.DispCatalogName, screenNumber, activeX[0].LayoutType, (string)null);
                webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName, (string)null);

                // A layout-specific decode buffer is used when the screen count is 16 or fewer and
                // the control reports MPEG4FluctionCtrl 1. The key depends on the equipment-wide
                // format: on a 4-screen layout, H.265 reads MPEG4FluctionBufferForMultisensor_4
                // and every other format reads MPEG4FluctionBuffer_4.
                if (screenNumber <= 16 && webVideoCtrl.MPEG4FluctionCtrl == 1)
                {
                    string bufferKey;
                    if (_equipment.ImageFormat == CompressType.H265)
                    {
                        bufferKey = "MPEG4FluctionBufferForMultisensor_" + screenNumber.ToString();
                    }
                    else
                    {
                        bufferKey = "MPEG4FluctionBuffer_" + screenNumber.ToString();
                    }
                    webVideoCtrl.DecodeBufferCount = FW.Common.ConstantManager.Instance.GetAsInt(bufferKey);
                }
                else
                {
                    // Otherwise the fixed DEC_BUF value of 2 applies.
                    webVideoCtrl.DecodeBufferCount = DEC_BUF;
                    webVideoCtrl.ReceiveWaitTime = 0;
                }

                // ReceiveWaitTime is set here in both branches, after the buffer block, so this is
                // the value the control keeps. Internet mode reads ReceiveBufferTime, and the
                // normal mode reads MultiSensorCameraReceiveBufferTime.
                if (_equipment.InternetModeSetting)
                {
                    webVideoCtrl.ReceiveWaitTime = FW.Common.ConstantManager.Instance.GetAsInt("ReceiveBufferTime");
                }
                else
                {
                    webVideoCtrl.ReceiveWaitTime = FW.Common.ConstantManager.Instance.GetAsInt("MultiSensorCameraReceiveBufferTime");
                }

                // HalfTone 1 selects interpolation mode 5; any other value gives 0.
                webVideoCtrl.InterpolationMode = activeX[i].HalfTone == 1 ? 5 : 0;

                // With SSL on, the control ignores SSL errors and switches both video and audio
                // RTSP to scheme 1. Without SSL, all three are set back to 0, so values left on
                // the control from an earlier SSL start don't carry over.
                if (_equipment.SslFlag)
                {
                    webVideoCtrl.IgnoreSSLError = 1;
                    webVideoCtrl.RTSPScheme = 1;
                    webVideoCtrl.RTSPSchemeAudio = 1;
                }
                else
                {
                    webVideoCtrl.IgnoreSSLError = 0;
                    webVideoCtrl.RTSPScheme = 0;
                    webVideoCtrl.RTSPSchemeAudio = 0;
                }

                ((WebMediaActiveX)webVideoCtrl).OutputWebMediaProperty();
                // SDRecorderMode is cleared after the property output above. The AES password is
                // set to the equipment's cipher key when encryption is on and to an empty string
                // otherwise, so an earlier key isn't kept.
                webVideoCtrl.SDRecorderMode = 0;
                webVideoCtrl.SetAESPassword(_equipment.Cipher ? _equipment.CipherKey : "");

                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent webVideoCtrl.StartLive() Start");
                int liveTime = Environment.TickCount;
                // The UDP port is read before and after StartLive because the control may pick a
                // different port while starting. When it does, the new port is passed to
                // RandomUdpPort.SetCurPort.
                int udpPortBefore = webVideoCtrl.UDPPort;
                // The control's own start is timed separately from the whole call, so the log
                // shows how long this step took.
                webVideoCtrl.StartLive();
                int udpPortAfter = webVideoCtrl.UDPPort;
                if (udpPortBefore != udpPortAfter)
                {
                    RandomUdpPort.SetCurPort(udpPortAfter);
                }
                liveTime = Environment.TickCount - liveTime;
                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent webVideoCtrl.StartLive() End time=" + liveTime);

                // Health is marked Ok after each control that reaches this point. It is an
                // equipment-wide value, so one started channel sets it for the whole equipment.
                _equipment.HealthCheckResult = HealthCheckStatus.Ok;

                // Drag zoom
                if (screenNumber == 1
                    && FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL)
                    && (CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version)
                        || activeX[i].FixedEleZoomEnable && (int)FW.Common.ConstantManager.Lineup == 300))
                {
                    // Drag zoom is considered only on a single-screen layout with the control
                    // category permitted, and only if the catalog and version support it or a
                    // fixed electronic zoom is enabled on lineup 300. Operation is then allowed
                    // when the control is on monitor 0 or LiveMonitorPTZEnable is non-zero, the
                    // control isn't part of a sequence, and the lineup is 300, or 290 with
                    // ASM20PTZEnable non-zero.
                    bool operable = (activeX[i].Monitor == 0 || FW.Common.ConstantManager.Instance.GetAsInt("LiveMonitorPTZEnable") != 0)
                        && !activeX[i].Sequence
                        && ((int)FW.Common.ConstantManager.Lineup == 300
                            || (int)FW.Common.ConstantManager.Lineup == 290 && FW.Common.ConstantManager.Instance.GetAsInt("ASM20PTZEnable") != 0);

                    // VmdEnable on the control and DragZoomEnable on the wrapper are switched
                    // together: 1 and true, or 0 and false.
                    if (operable)
                    {
                        FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StartLive() カメラ操作可能");
                        webVideoCtrl.VmdEnable = 1;
                        activeX[i].DragZoomEnable = true;
                    }
                    else
                    {
                        FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StartLive() カメラ操作不可");
                        webVideoCtrl.VmdEnable = 0;
                        activeX[i].DragZoomEnable = false;
                    }
                    // The VMD area pattern is set in both cases, after the enable flags are in
                    // place.
                    webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                }
            }

            totalTime = Environment.TickCount - totalTime;
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + totalTime);
            // True is returned whenever the loop finishes, even if some controls failed to log on.
            // Those failures reach callers only through the network error events.
            return true;
        }

        /// <summary>
        /// Returns the setting key of the automatic stream selection, or null when none applies.
        /// </summary>
        private static string GetStreamAutoKey(FW.Equipments.IVideoActiveX area, int screenNumber)
        {
            // Screen counts with one area size map straight to a key; for example, 9 gives
            // Multisensor_Stream_auto_9.
            switch (screenNumber)
            {
                case 1:
                case 2:
                case 4:
                case 9:
                case 12:
                case 16:
                case 25:
                case 36:
                case 49:
                case 64:
                    return "Multisensor_Stream_auto_" + screenNumber;
                // Layouts with mixed area sizes add s or l from the area's layout; for example, 5
                // with a Large area gives Multisensor_Stream_auto_5l. Any other layout type gives
                // null.
                case 3:
                case 5:
                case 6:
                case 10:
                case 13:
                    return AppendLayoutSuffix("Multisensor_Stream_auto_" + screenNumber, area.LayoutType);
                // Seven screens also split Large areas by Quoridor type: Vertical gives 7v, and
                // any other type gives 7l.
                case 7:
                    if (area.LayoutType == FW.Equipments.AreaLayoutType.Small)
                    {
                        return "Multisensor_Stream_auto_7s";
                    }
                    if (area.LayoutType == FW.Equipments.AreaLayoutType.Large)
                    {
                        return area.QuoridorType != FW.Equipments.AreaQuoridorType.Vertical
                            ? "Multisensor_Stream_auto_7l"
                            : "Multisensor_Stream_auto_7v";
                    }
                    // Null means no automatic setting applies, and the caller keeps the stored
                    // stream type.
                    return null;
                default:
                    // Unsupported counts such as 8 throw here. StartLive catches this and falls
                    // back to its RateType mapping.
                    throw new ArgumentException("screenNumberError");
            }
        }

        /// <summary>
        /// Returns null rather than the bare key when the layout is neither Small nor Large, so for
        /// these screen counts a key without a suffix is never looked up.
        /// </summary>
        private static string AppendLayoutSuffix(string key, FW.Equipments.AreaLayoutType layoutType)
        {
            if (layoutType == FW.Equipments.AreaLayoutType.Small)
            {
                return key + "s";
            }
            if (layoutType == FW.Equipments.AreaLayoutType.Large)
            {
                return key + "l";
            }
            return null;
        }

        /// <summary>
        /// Returns the decode width for dot-by-dot display.
        /// </summary>
        private static int GetDotByDotWidth(FW.Equipments.IVideoActiveX area, int screenNumber, int decodeMode)
        {
            // The width comes from Multisensor_DotByDot_ constants chosen by screen count,
            // Quoridor type and layout. Only the 1-screen layout and the vertical or large
            // 3-screen areas can be raised to 3840, and only when IsEnhancedDecodeEnabled holds.
            // Screen counts without a case, such as 12, give 0, which makes the dot-by-dot size 0
            // x 0.
            FW.Common.ConstantManager constants = FW.Common.ConstantManager.Instance;
            bool vertical = area.QuoridorType == FW.Equipments.AreaQuoridorType.Vertical;
            bool horizontal = area.QuoridorType == FW.Equipments.AreaQuoridorType.Horizontal;
            bool large = area.LayoutType == FW.Equipments.AreaLayoutType.Large;
            int width;

            switch (screenNumber)
            {
                case 1:
                    width = constants.GetAsInt("Multisensor_DotByDot_1");
                    // Example: decode mode 1 on a qualifying 64-bit system returns 3840 whatever
                    // Multisensor_DotByDot_1 holds; in every other case the constant is returned.
                    return IsEnhancedDecodeEnabled(decodeMode) ? 3840 : width;
                case 2:
                    // Two screens use the v key for Vertical and the h key for every other
                    // Quoridor type.
                    return constants.GetAsInt(vertical ? "Multisensor_DotByDot_2v" : "Multisensor_DotByDot_2h");
                case 4:
                    return constants.GetAsInt(vertical ? "Multisensor_DotByDot_4v" : "Multisensor_DotByDot_4");
                case 5:
                    return constants.GetAsInt(vertical ? "Multisensor_DotByDot_5v" : "Multisensor_DotByDot_5h");
                case 6:
                    // Six screens have three keys: one for Vertical, one for Horizontal, and the
                    // plain key for any other type.
                    if (vertical)
                    {
                        return constants.GetAsInt("Multisensor_DotByDot_6v");
                    }
                    return constants.GetAsInt(horizontal ? "Multisensor_DotByDot_6h" : "Multisensor_DotByDot_6");
                case 9:
                case 16:
                case 25:
                case 36:
                case 49:
                case 64:
                    // Uniform grids build the key from the screen count, for example
                    // Multisensor_DotByDot_16.
                    return constants.GetAsInt("Multisensor_DotByDot_" + screenNumber);
                case 3:
                    // For three screens, Vertical is tested before the layout, so a vertical area
                    // uses 3v whatever its size.
                    if (vertical)
                    {
                        width = constants.GetAsInt("Multisensor_DotByDot_3v");
                        return IsEnhancedDecodeEnabled(decodeMode) ? 3840 : width;
                    }
                    if (large)
                    {
                        width = constants.GetAsInt("Multisensor_DotByDot_3l");
                        return IsEnhancedDecodeEnabled(decodeMode) ? 3840 : width;
                    }
                    return constants.GetAsInt("Multisensor_DotByDot_3s");
                case 7:
                    // Seven screens check Vertical first, then Horizontal, and only then fall back
                    // to the layout size.
                    if (vertical)
                    {
                        return constants.GetAsInt("Multisensor_DotByDot_7v");
                    }
                    if (horizontal)
                    {
                        return constants.GetAsInt("Multisensor_DotByDot_7h");
                    }
                    return constants.GetAsInt(large ? "Multisensor_DotByDot_7l" : "Multisensor_DotByDot_7s");
                case 10:
                    return constants.GetAsInt(large ? "Multisensor_DotByDot_10l" : "Multisensor_DotByDot_10s");
                case 13:
                    return constants.GetAsInt(large ? "Multisensor_DotByDot_13l" : "Multisensor_DotByDot_13s");
                default:
                    return 0;
            }
        }

        /// <summary>
        /// All four conditions must hold: decode mode 1, an OS version check against
        /// QSVEnableVersion returning 1 or more, a 64-bit operating system, and a memory check
        /// against EnhancedModeEnableMemory returning 1 or more. The checks short-circuit, so the
        /// OS and memory checks run only for mode 1.
        /// </summary>
        private static bool IsEnhancedDecodeEnabled(int decodeMode)
        {
            FW.Common.ConstantManager constants = FW.Common.ConstantManager.Instance;
            return decodeMode == 1
                && constants.CheckOSVersion(constants.GetAsString("QSVEnableVersion")) >= 1
                && Environment.Is64BitOperatingSystem
                && constants.CheckTotalVisibleMemorySize(constants.GetAsString("EnhancedModeEnableMemory")) >= 1;
        }

        /// <summary>
        /// Maps a decode width to the height the control is given. Unknown widths, and 1920 with a
        /// Quoridor type other than Vertical, Normal or Horizontal, set both values to 0.
        /// </summary>
        private static void SetDotByDotDecodeSize(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int decodeWidth, FW.Equipments.AreaQuoridorType quoridorType, bool standardRatio)
        {
            int width = decodeWidth;
            int height;

            switch (decodeWidth)
            {
                // 3840 always gives 3840 x 2160, and 2992 gives a square 2992 x 2992.
                case 3840:
                    height = 2160;
                    break;
                case 2992:
                    height = 2992;
                    break;
                case 1920:
                    // 1920 is square for Vertical, and 1920 x 1280 for Normal or Horizontal.
                    if (quoridorType == FW.Equipments.AreaQuoridorType.Vertical)
                    {
                        height = 1920;
                    }
                    else if (quoridorType == FW.Equipments.AreaQuoridorType.Normal || quoridorType == FW.Equipments.AreaQuoridorType.Horizontal)
                    {
                        height = 1280;
                    }
                    else
                    {
                        width = 0;
                        height = 0;
                    }
                    break;
                case 1280:
                    // 1280 gives 1280 x 1920 for Vertical; otherwise standardRatio picks a height
                    // of 960 or 720.
                    if (quoridorType == FW.Equipments.AreaQuoridorType.Vertical)
                    {
                        height = 1920;
                    }
                    else
                    {
                        height = standardRatio ? 960 : 720;
                    }
                    break;
                case 640:
                    // 640 and 320 follow standardRatio the same way: 640 x 480 or 640 x 360, and
                    // 320 x 240 or 320 x 180.
                    height = standardRatio ? 480 : 360;
                    break;
                case 320:
                    height = standardRatio ? 240 : 180;
                    break;
                default:
                    width = 0;
                    height = 0;
                    break;
            }

            // Width and height are written together in every case, including the 0 x 0 result.
            webVideoCtrl.MPEG4DecWidth = width;
            webVideoCtrl.MPEG4DecHeight = height;
        }

        #endregion StartLive

        #region StopLive

        /// <summary>
        /// Stops live view on the given ActiveX controls.
        /// </summary>
        public bool StopLive(FW.Equipments.IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
        {
            // As in the StartLive overload, this mutex is never waited on, because the memory name
            // passed is None.
            Mutex memMutex = new Mutex();
            // Delegates with no shared memory name; statusReset is passed as false.
            return StopLive(activeX, networkErrorStatus, FW.Common.SharedMemoryName.None, 0, memMutex, false);
        }

        /// <summary>
        /// Stops live view on the given ActiveX controls.
        /// </summary>
        public bool StopLive(FW.Equipments.IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, FW.Common.SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus.ToString());
            int totalTime = Environment.TickCount;

            // A null array throws before any channel is touched. An empty array returns true
            // without doing anything.
            if (activeX == null)
            {
                throw new ArgumentNullException("activeX");
            }

            for (int i = 0; i < activeX.Length; i++)
            {
                MultiSensorCameraChInfo chInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];

                // For any status other than LogOnError, a pending logon retry for the channel is
                // stopped.
                if (networkErrorStatus != NetworkErrorStatus.LogOnError)
                {
                    _equipment.StopLogOnRetry(chInfo);
                }
                else
                {
                    // After a logon error, a retry is started unless the channel's result is one
                    // of the six listed here; for those results, no retry starts.
                    switch (chInfo.LogOnInfo.Result)
                    {
                        case LogOnResult.PortCompositeError:
                        case LogOnResult.ResolutionError:
                        case LogOnResult.G711Error:
                        case LogOnResult.MulticastAutoStartAuthenticationError:
                        case LogOnResult.InternetModeSetAuthenticationError:
                        case LogOnResult.ResolutionOver:
                            break;
                        default:
                            _equipment.StartLogOnRetry(_equipment.LogOnInfo.Result, chInfo);
                            break;
                    }
                }

                // On a logon error or a disconnect, any multicast auto logon entry for this
                // equipment, stream type and camera is deleted. The next StartLive on this channel
                // therefore takes the normal multicast path again.
                if (networkErrorStatus == NetworkErrorStatus.LogOnError || networkErrorStatus == NetworkErrorStatus.Disconnect)
                {
                    string equipmentId = _equipment.EquipmentId.ToString();
                    string streamType = chInfo.StreamType.ToString();
                    string cameraId = chInfo.CameraId.ToString();
                    if (FW.Equipments.MultiAutoLogOnInfoManager.Instance.Search(equipmentId, streamType, cameraId))
                    {
                        FW.Equipments.MultiAutoLogOnInfoManager.Instance.Delete(equipmentId, streamType, cameraId);
                    }
                }

                // The wrapper is marked stopped before the control itself is shut down.
                activeX[i].Status = FW.Equipments.VideoActiveXStatus.Stop;

                AxWEBMEDIALib.AxWebMedia webVideoCtrl = (AxWEBMEDIALib.AxWebMedia)activeX[i].AxHost;
                // Sending is stopped before live reception, and the live stop is then timed for
                // the log.
                webVideoCtrl.StopSend();

                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent webVideoCtrl.StopLive() Start");
                int stopTime = Environment.TickCount;
                webVideoCtrl.StopLive();
                stopTime = Environment.TickCount - stopTime;
                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent webVideoCtrl.StopLive() End time=" + stopTime);

                // VMD is switched off, undoing the drag zoom set-up from StartLive, and the
                // displayed image is cleared.
                webVideoCtrl.VmdEnable = 0;
                webVideoCtrl.ClearImage();

                // The audio status is stopped before the channel logs off.
                _equipment.StopAudioStatus(chInfo);
                _equipment.LogOff(chInfo);

                // Unlike StartLive, procNo is taken from the caller as given and combined with
                // each control's Tag. The Tag must hold a boxed int for the cast to succeed.
                if ("True" == _equipment.EquipmentType.GetInfo("IndependenceType") && shareMemName != FW.Common.SharedMemoryName.None)
                {
                    int shareMemAreaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[i].Tag);
                    CameraLogOffWithInfoShare(networkErrorStatus, shareMemName, shareMemAreaNo, memMutex);
                }
            }

            totalTime = Environment.TickCount - totalTime;
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + totalTime);
            return true;
        }

        #endregion StopLive

        /// <summary>
        /// Sets the health check status.
        /// </summary>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Overwrites the equipment-wide health state that StartLive sets to Ok.
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.HealthCheckStatusSet()");
            _equipment.HealthCheckResult = HealthCheckResult;
        }

        #region ActiveX settings

        /// <summary>
        /// Configures a control for plain multicast in this order: connection and transfer
        /// settings, then the multicast address and UDP port from the logon result, then video
        /// URLs, health check interval and audio URLs. The audio format fields are fixed values,
        /// except bit rate and intervals, which come from the logon result.
        /// </summary>
        private void SetWebVideoMulticast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int channel)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoMulticast() Start");

            // SetConnectionProperties throws for image formats other than 2, 3 and 5, and
            // SetVideoUrls later narrows that to 3 and 5.
            SetConnectionProperties(webVideoCtrl, channel);
            SetTransMethod(webVideoCtrl, channel);

            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = multiSensorCameraChInfo.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // The stream parameter is built from the channel's StreamType, which StartLive has
            // already resolved. The same parameter is passed to both the video and audio URLs, so
            // both request the same stream.
            string streamParameter = GetStreamParameter(_equipment.EncoderChDictionary[channel].StreamType);
            SetVideoUrls(webVideoCtrl, multiSensorCameraChInfo, channel, streamParameter);
            webVideoCtrl.HealthCheckTime = 30;
            SetAudioUrls(webVideoCtrl, multiSensorCameraChInfo, streamParameter);

            webVideoCtrl.VoiceFormat = 0;
            // Receive and send audio use the same bit rate from the logon result.
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;
            webVideoCtrl.MicrophoneVolume = 10;

            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoMulticast() End");
        }

        /// <summary>
        /// Used when a multicast auto logon entry exists. TransMethod is fixed at 0 without calling
        /// SetTransMethod, the video start, stop and health check URLs are emptied, and audio uses
        /// RTP with only the send URLs filled in.
        /// </summary>
        private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int channel)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

            SetConnectionProperties(webVideoCtrl, channel);

            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 1;
            webVideoCtrl.MultiCastAddr = multiSensorCameraChInfo.LogOnInfo.MulticastAddress;
            webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string streamParameter = GetStreamParameter(_equipment.EncoderChDictionary[channel].StreamType);

            int imageFormat = _equipment.EncoderChDictionary[channel].ImageFormat;
            // Only formats 3 and 5 are accepted here; any other format throws
            // ArgumentNullException with the CameraImageFormatError message.
            if (imageFormat != 3 && imageFormat != 5)
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.H264StartUrl = "";
            webVideoCtrl.H264StopUrl = "";
            webVideoCtrl.HealthCheckTime = 30;
            webVideoCtrl.HealthCheckUrl = "";

            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.AudioTransSendMethod = 0;
            webVideoCtrl.AudioUDPPort = multiSensorCameraChInfo.LogOnInfo.AudioUdpPort;
            // DstUDPPort and AudioMyPortString are set before the send URLs below are built,
            // because BuildRtpSendUrl reads both values back from the control.
            webVideoCtrl.DstUDPPort = multiSensorCameraChInfo.LogOnInfo.OutPort;
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;
            webVideoCtrl.MicrophoneVolume = 10;
            webVideoCtrl.AudioMyPortString = PORT_CAMERA;
            webVideoCtrl.RTPUrl = "";
            webVideoCtrl.RTPStopUrl = "";
            // The start and stop send URLs differ only in the connect value.
            webVideoCtrl.RTPStartSendUrl = BuildRtpSendUrl(webVideoCtrl, multiSensorCameraChInfo, "start", streamParameter);
            webVideoCtrl.RTPStopSendUrl = BuildRtpSendUrl(webVideoCtrl, multiSensorCameraChInfo, "stop", streamParameter);
            webVideoCtrl.AudioHealthCheckUrl = "";

            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoMulticastAutoStart() End");
        }

        /// <summary>
        /// Auto unicast passes FixUDPPort 0 to the shared unicast set-up.
        /// </summary>
        private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int channel)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoAutoUnicast() Start");
            SetWebVideoUnicast(webVideoCtrl, multiSensorCameraChInfo, mute, volume, channel, 0);
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoAutoUnicast() End");
        }

        /// <summary>
        /// Manual unicast passes FixUDPPort 1 to the shared unicast set-up.
        /// </summary>
        private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int channel)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoManualUnicast() Start");
            SetWebVideoUnicast(webVideoCtrl, multiSensorCameraChInfo, mute, volume, channel, 1);
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoManualUnicast() End");
        }

        /// <summary>
        /// Unicast settings shared by automatic and manual port assignment.
        /// </summary>
        private void SetWebVideoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int channel, int fixUdpPort)
        {
            // Unicast turns MultiCastMode off and sets both the receive UDP port and the
            // destination port from the logon result; FixUDPPort comes from the caller.
            SetConnectionProperties(webVideoCtrl, channel);
            SetTransMethod(webVideoCtrl, channel);

            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
            webVideoCtrl.DstUDPPort = multiSensorCameraChInfo.LogOnInfo.OutPort;
            webVideoCtrl.MyPortString = PORT_CAMERA;
            webVideoCtrl.FixUDPPort = fixUdpPort;
            webVideoCtrl.MaxViewRate = 0;
            webVideoCtrl.MPEG4ViewMode = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            // As in multicast, the same stream parameter goes into both the video and audio URLs.
            string streamParameter = GetStreamParameter(_equipment.EncoderChDictionary[channel].StreamType);
            SetVideoUrls(webVideoCtrl, multiSensorCameraChInfo, channel, streamParameter);
            webVideoCtrl.HealthCheckTime = 30;
            // SetAudioUrls sets AudioTransSendMethod and, outside internet mode, the audio ports.
            // AudioTransMethod is then fixed at 0 just below.
            SetAudioUrls(webVideoCtrl, multiSensorCameraChInfo, streamParameter);

            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.AudioTransMethod = 0;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.ErrorConcealment = 1;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;
            webVideoCtrl.MicrophoneVolume = 10;
        }

        /// <summary>
        /// Sets up JPEG delivery over HTTP. The control gets image format 0 plus its own proxy,
        /// port and retry values without calling SetConnectionProperties, so the channel's image
        /// format isn't checked here. When JpegResolution is Auto, the resolution comes from the
        /// layout; otherwise it comes from the equipment's fixed setting.
        /// </summary>
        private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int screenNumber, int channel)
        {
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoDualJPEG() Start");

            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }
            webVideoCtrl.ImageFormat = 0;
            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
            webVideoCtrl.TransMethod = 0;
            webVideoCtrl.ShowMode = 0;
            webVideoCtrl.MultiCastMode = 0;
            webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
            // This mode uses the literal PORT as MyPortString instead of PORT_CAMERA.
            webVideoCtrl.MyPortString = "PORT";
            webVideoCtrl.FixUDPPort = 0;
            webVideoCtrl.HttpTimeout = ActiveXRetryTime;

            string resolution;
            ResolutionType jpegResolution = _equipment.JpegResolution;
            // Auto hands the choice to GetAutoJpegResolution, which also caps the result to the
            // model's supported widths.
            if (jpegResolution == ResolutionType.Auto)
            {
                resolution = GetAutoJpegResolution(webVideoCtrl, screenNumber, channel);
            }
            else
            {
                resolution = ResolutionTypeToString(jpegResolution);
                if (string.IsNullOrEmpty(resolution))
                {
                    // An empty string from ResolutionTypeToString, for a type it has no case for,
                    // falls back to 640, so int.Parse below always receives a number.
                    resolution = "640";
                }
            }

            // The live rate is returned in hundredths: a returned 150 becomes a frame rate of 1.5
            // in the URL.
            int liveRate = FrameRateCalculation.GetCameraLiveRateForMultisensor(screenNumber, _equipment.AllFrameRate, int.Parse(resolution), multiSensorCameraChInfo.FrameRate);
            webVideoCtrl.MaxViewRate = 0;
            float frameRate = liveRate / 100f;
            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent CapabilityCameraLiveRate=" + liveRate + "Resolution=" + resolution);

            string baseUrl = GetBaseUrl();
            string uid = multiSensorCameraChInfo.LogOnInfo.Uid;
            string ch = "&ch=" + multiSensorCameraChInfo.ChNumber;

            // The frame rate is formatted with a fixed culture, so the decimal separator doesn't
            // follow the machine's regional settings. Example query:
            // connect=start&UID=<uid>&framerate=1.5&resolution=640&ch=1.
            webVideoCtrl.JPEGPushUrl = baseUrl + "/cgi-bin/jpeg?connect=start&UID=" + uid + "&framerate=" + frameRate.ToString(new CultureInfo("ja-JP")) + "&resolution=" + resolution + ch;
            webVideoCtrl.JPEGPushStopUrl = baseUrl + "/cgi-bin/jpeg?connect=stop&UID=" + uid + ch;
            webVideoCtrl.HealthCheckUrl = baseUrl + "/cgi-bin/keep_alive?mode=jpeg&protocol=http&UID=" + uid + ch;
            webVideoCtrl.HealthCheckTime = 30;

            webVideoCtrl.VoiceFormat = 0;
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;
            // Audio travels over HTTP in both directions here (method 1), with push URLs for audio
            // in and out, a keep-alive URL and a speaker URL for the channel.
            webVideoCtrl.AudioTransMethod = 1;
            webVideoCtrl.AudioTransSendMethod = 1;
            webVideoCtrl.Mute = mute;
            webVideoCtrl.Volume = volume;
            webVideoCtrl.VoiceBuffer = 500;
            webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;
            webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;
            webVideoCtrl.VoiceSendFormat = 0;
            webVideoCtrl.MicrophoneVolume = 10;
            webVideoCtrl.HTTPPushUrl = baseUrl + "/cgi-bin/audio?connect=start&protocol=http&mode=in&UID=" + uid + ch;
            webVideoCtrl.HTTPPushStopUrl = baseUrl + "/cgi-bin/audio?connect=stop&protocol=http&mode=in&UID=" + uid + ch;
            webVideoCtrl.HTTPStartSendUrl = baseUrl + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + uid + ch;
            webVideoCtrl.HTTPStopSendUrl = baseUrl + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + uid + ch;
            webVideoCtrl.AudioHealthCheckUrl = baseUrl + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + uid + ch;
            webVideoCtrl.HTTPSpkrUrl = baseUrl + "/cgi-bin/audio_out" + ch;

            FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.SetWebVideoDualJPEG() End");
        }

        /// <summary>
        /// Selects the JPEG resolution from the capture mode and the screen layout.
        /// </summary>
        private string GetAutoJpegResolution(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int screenNumber, int channel)
        {
            // Picks a resolution name field by the channel's capture mode and the screen count.
            // ChangeJpegResolution then maps the name to a width, and CheckJpegResolutionRange
            // limits it to the model's supported widths. The layout is read from the control
            // itself through IVideoActiveX. An unsupported screen count throws ArgumentException.
            string name;

            if (_equipment.EncoderChDictionary[channel].LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
            {
                switch (screenNumber)
                {
                    case 1: name = JPEG_RESOLUTION_3M_1; break;
                    case 2: name = JPEG_RESOLUTION_3M_2; break;
                    case 4: name = JPEG_RESOLUTION_3M_4; break;
                    // Five, ten and thirteen screens pick the l or s field from the layout alone.
                    case 5: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_5_L : JPEG_RESOLUTION_3M_5_S; break;
                    // Six screens: Large gives the l field, a Horizontal Quoridor gives the s
                    // field, and any other case gives the plain field.
                    case 6:
                        name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_6_L
                            : !IsHorizontalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_3M_6 : JPEG_RESOLUTION_3M_6_S;
                        break;
                    case 9: name = JPEG_RESOLUTION_3M_9; break;
                    case 12: name = JPEG_RESOLUTION_3M_12; break;
                    case 16: name = JPEG_RESOLUTION_3M_16; break;
                    case 25: name = JPEG_RESOLUTION_3M_25; break;
                    case 36: name = JPEG_RESOLUTION_3M_36; break;
                    case 49: name = JPEG_RESOLUTION_3M_49; break;
                    case 64: name = JPEG_RESOLUTION_3M_64; break;
                    // Three and seven screens: a non-Large area gives s; a Large area gives v when
                    // Vertical and l otherwise.
                    case 3:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_3_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_3M_3_L : JPEG_RESOLUTION_3M_3_V;
                        break;
                    case 7:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_7_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_3M_7_L : JPEG_RESOLUTION_3M_7_V;
                        break;
                    case 10: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_10_L : JPEG_RESOLUTION_3M_10_S; break;
                    case 13: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_3M_13_L : JPEG_RESOLUTION_3M_13_S; break;
                    default: throw new ArgumentException("screenNumberError");
                }
            }
            else if (_equipment.EncoderChDictionary[channel].LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
            {
                switch (screenNumber)
                {
                    case 1: name = JPEG_RESOLUTION_13M_1; break;
                    case 2: name = JPEG_RESOLUTION_13M_2; break;
                    case 4: name = JPEG_RESOLUTION_13M_4; break;
                    case 5: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_5_L : JPEG_RESOLUTION_13M_5_S; break;
                    case 6:
                        name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_6_L
                            : !IsHorizontalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_13M_6 : JPEG_RESOLUTION_13M_6_S;
                        break;
                    case 9: name = JPEG_RESOLUTION_13M_9; break;
                    case 12: name = JPEG_RESOLUTION_13M_12; break;
                    case 16: name = JPEG_RESOLUTION_13M_16; break;
                    case 25: name = JPEG_RESOLUTION_13M_25; break;
                    case 36: name = JPEG_RESOLUTION_13M_36; break;
                    case 49: name = JPEG_RESOLUTION_13M_49; break;
                    case 64: name = JPEG_RESOLUTION_13M_64; break;
                    case 3:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_3_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_13M_3_L : JPEG_RESOLUTION_13M_3_V;
                        break;
                    case 7:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_7_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_13M_7_L : JPEG_RESOLUTION_13M_7_V;
                        break;
                    case 10: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_10_L : JPEG_RESOLUTION_13M_10_S; break;
                    case 13: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_13M_13_L : JPEG_RESOLUTION_13M_13_S; break;
                    default: throw new ArgumentException("screenNumberError");
                }
            }
            else if (_equipment.EncoderChDictionary[channel].LogOnInfo.ImageCaptureMode == ImageCapture.Mode2)
            {
                switch (screenNumber)
                {
                    case 1: name = JPEG_RESOLUTION_2M_1; break;
                    case 2: name = JPEG_RESOLUTION_2M_2; break;
                    case 4: name = JPEG_RESOLUTION_2M_4; break;
                    case 5: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_5_L : JPEG_RESOLUTION_2M_5_S; break;
                    case 6:
                        name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_6_L
                            : !IsHorizontalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_6 : JPEG_RESOLUTION_2M_6_S;
                        break;
                    case 9: name = JPEG_RESOLUTION_2M_9; break;
                    case 12: name = JPEG_RESOLUTION_2M_12; break;
                    case 16: name = JPEG_RESOLUTION_2M_16; break;
                    case 25: name = JPEG_RESOLUTION_2M_25; break;
                    case 36: name = JPEG_RESOLUTION_2M_36; break;
                    case 49: name = JPEG_RESOLUTION_2M_49; break;
                    case 64: name = JPEG_RESOLUTION_2M_64; break;
                    case 3:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_3_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_3_L : JPEG_RESOLUTION_2M_3_V;
                        break;
                    case 7:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_7_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_7_L : JPEG_RESOLUTION_2M_7_V;
                        break;
                    case 10: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_10_L : JPEG_RESOLUTION_2M_10_S; break;
                    case 13: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_13_L : JPEG_RESOLUTION_2M_13_S; break;
                    default: throw new ArgumentException("screenNumberError");
                }
            }
            else if (_equipment.EncoderChDictionary[channel].LogOnInfo.ImageCaptureMode == ImageCapture.Mode2M_R16_9)
            {
                switch (screenNumber)
                {
                    case 1: name = JPEG_RESOLUTION_2M_R16_9_1; break;
                    case 2: name = JPEG_RESOLUTION_2M_R16_9_2; break;
                    case 4: name = JPEG_RESOLUTION_2M_R16_9_4; break;
                    case 5: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_5_L : JPEG_RESOLUTION_2M_R16_9_5_S; break;
                    case 6:
                        name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_6_L
                            : !IsHorizontalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_6 : JPEG_RESOLUTION_2M_R16_9_6_S;
                        break;
                    case 9: name = JPEG_RESOLUTION_2M_R16_9_9; break;
                    case 12: name = JPEG_RESOLUTION_2M_R16_9_12; break;
                    case 16: name = JPEG_RESOLUTION_2M_R16_9_16; break;
                    case 25: name = JPEG_RESOLUTION_2M_R16_9_25; break;
                    case 36: name = JPEG_RESOLUTION_2M_R16_9_36; break;
                    case 49: name = JPEG_RESOLUTION_2M_R16_9_49; break;
                    case 64: name = JPEG_RESOLUTION_2M_R16_9_64; break;
                    case 3:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_3_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_3_L : JPEG_RESOLUTION_2M_R16_9_3_V;
                        break;
                    case 7:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_7_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_7_L : JPEG_RESOLUTION_2M_R16_9_7_V;
                        break;
                    case 10: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_10_L : JPEG_RESOLUTION_2M_R16_9_10_S; break;
                    case 13: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_2M_R16_9_13_L : JPEG_RESOLUTION_2M_R16_9_13_S; break;
                    default: throw new ArgumentException("screenNumberError");
                }
            }
            else if (_equipment.EncoderChDictionary[channel].LogOnInfo.ImageCaptureMode == ImageCapture.Mode8m_15)
            {
                switch (screenNumber)
                {
                    case 1: name = JPEG_RESOLUTION_8M15_1; break;
                    case 2: name = JPEG_RESOLUTION_8M15_2; break;
                    case 4: name = JPEG_RESOLUTION_8M15_4; break;
                    case 5: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_5_L : JPEG_RESOLUTION_8M15_5_S; break;
                    case 6:
                        name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_6_L
                            : !IsHorizontalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_8M15_6 : JPEG_RESOLUTION_8M15_6_S;
                        break;
                    case 9: name = JPEG_RESOLUTION_8M15_9; break;
                    case 12: name = JPEG_RESOLUTION_8M15_12; break;
                    case 16: name = JPEG_RESOLUTION_8M15_16; break;
                    case 25: name = JPEG_RESOLUTION_8M15_25; break;
                    case 36: name = JPEG_RESOLUTION_8M15_36; break;
                    case 49: name = JPEG_RESOLUTION_8M15_49; break;
                    case 64: name = JPEG_RESOLUTION_8M15_64; break;
                    case 3:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_3_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_8M15_3_L : JPEG_RESOLUTION_8M15_3_V;
                        break;
                    case 7:
                        name = !IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_7_S
                            : !IsVerticalQuoridor(webVideoCtrl) ? JPEG_RESOLUTION_8M15_7_L : JPEG_RESOLUTION_8M15_7_V;
                        break;
                    case 10: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_10_L : JPEG_RESOLUTION_8M15_10_S; break;
                    case 13: name = IsLargeLayout(webVideoCtrl) ? JPEG_RESOLUTION_8M15_13_L : JPEG_RESOLUTION_8M15_13_S; break;
                    default: throw new ArgumentException("screenNumberError");
                }
            }
            else
            {
                // Capture modes without a table skip both conversion and the range check. Uniform
                // grids of 9 screens or more give 320, and everything else gives 640.
                switch (screenNumber)
                {
                    case 9:
                    case 16:
                    case 25:
                    case 36:
                    case 49:
                    case 64:
                        return "320";
                    default:
                        return "640";
                }
            }

            // Example: the name FHD becomes 1920, which is kept only if the model's resolution
            // types include R1920x1080; otherwise 640 is used.
            return CheckJpegResolutionRange(ChangeJpegResolution(name));
        }

        /// <summary>
        /// The layout helpers cast the control to IVideoActiveX, so the control instance must
        /// implement that interface, or InvalidCastException is thrown.
        /// </summary>
        private static bool IsLargeLayout(AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            return ((FW.Equipments.IVideoActiveX)webVideoCtrl).LayoutType == FW.Equipments.AreaLayoutType.Large;
        }

        private static bool IsVerticalQuoridor(AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            return ((FW.Equipments.IVideoActiveX)webVideoCtrl).QuoridorType == FW.Equipments.AreaQuoridorType.Vertical;
        }

        private static bool IsHorizontalQuoridor(AxWEBMEDIALib.AxWebMedia webVideoCtrl)
        {
            return ((FW.Equipments.IVideoActiveX)webVideoCtrl).QuoridorType == FW.Equipments.AreaQuoridorType.Horizontal;
        }

        /// <summary>
        /// Access, proxy, image format and retry settings.
        /// </summary>
        private void SetConnectionProperties(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int channel)
        {
            // AccessType is 1 by default and switches to 2 when a proxy is configured, together
            // with the proxy name and port.
            webVideoCtrl.AccessType = 1;
            if (_equipment.ProxySetting)
            {
                webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
                webVideoCtrl.ProxyPort = _equipment.ProxyPort;
                webVideoCtrl.AccessType = 2;
            }

            // Channel image formats 2, 3 and 5 map to control formats 1, 2 and 3. Any other format
            // throws before the retry settings are applied.
            switch (_equipment.EncoderChDictionary[channel].ImageFormat)
            {
                case 2:
                    webVideoCtrl.ImageFormat = 1;
                    break;
                case 3:
                    webVideoCtrl.ImageFormat = 2;
                    break;
                case 5:
                    webVideoCtrl.ImageFormat = 3;
                    break;
                default:
                    throw new ArgumentNullException("CameraImageFormatError");
            }

            webVideoCtrl.RateEstimateMode = 0;
            webVideoCtrl.HttpPort = _equipment.HttpPort;
            // Retry count and retry time come from the class constants; the callers also use the
            // same time as HttpTimeout.
            webVideoCtrl.RetryCount = ActiveXRetryCount;
            webVideoCtrl.RetryTime = ActiveXRetryTime;
        }

        /// <summary>
        /// Transfer method; RTSP over the internet mode.
        /// </summary>
        private void SetTransMethod(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int channel)
        {
            // Outside internet mode, the transfer method is 0 and no RTSP setting changes.
            if (!_equipment.InternetModeSetting)
            {
                webVideoCtrl.TransMethod = 0;
                return;
            }

            MultiSensorCameraChInfo encoderCh = _equipment.EncoderChDictionary[channel];
            // Internet mode uses transfer method 4 with RTSP to the converted host name, and
            // requires image format 3 or 5.
            webVideoCtrl.TransMethod = 4;
            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            if (encoderCh.ImageFormat != 3 && encoderCh.ImageFormat != 5)
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }
            webVideoCtrl.RTSPPathName = "/MediaInput";
            // A non-zero stream type extends the path: a stream type mapping to Stream2 on channel
            // number 1 gives /MediaInput/stream_2/ch_1. Stream type 0 keeps /MediaInput.
            if (encoderCh.StreamType != 0)
            {
                webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + "/stream_" + GetStreamNumber(encoderCh.StreamType) + "/ch_" + encoderCh.ChNumber;
            }
        }

        private static int GetStreamNumber(int streamType)
        {
            // The int is cast to StreamType. Stream2 to Stream4 map to 2 to 4; Stream1, and any
            // value not listed, gives 1.
            switch ((StreamType)streamType)
            {
                case StreamType.Stream2:
                    return 2;
                case StreamType.Stream3:
                    return 3;
                case StreamType.Stream4:
                    return 4;
                case StreamType.Stream1:
                default:
                    return 1;
            }
        }

        private static string GetStreamParameter(int streamType)
        {
            // Zero means no stream parameter at all. Any other value adds &stream=N, for example
            // &stream=3.
            if (streamType == 0)
            {
                return string.Empty;
            }
            return "&stream=" + GetStreamNumber(streamType);
        }

        private string GetBaseUrl()
        {
            // The scheme comes from the equipment's SSLString and the host from its converted host
            // name; every camera URL built in this class starts with this prefix.
            return _equipment.SSLString + "://" + _equipment.ConvertedHostName;
        }

        /// <summary>
        /// H.264/H.265 start, stop and health check URLs.
        /// </summary>
        private void SetVideoUrls(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int channel, string streamParameter)
        {
            // Format 3 uses the h264 CGI and format 5 the h265 CGI; any other format throws.
            // Start, stop and keep-alive share one query, for example
            // h264?connect=start&protocol=rtp&UID=<uid>&stream=2&ch=1, so the camera receives the
            // same UID, stream and channel on each request.
            int imageFormat = _equipment.EncoderChDictionary[channel].ImageFormat;
            string codec;
            if (imageFormat == 3)
            {
                codec = "h264";
            }
            else if (imageFormat == 5)
            {
                codec = "h265";
            }
            else
            {
                throw new ArgumentNullException("CameraImageFormatError");
            }

            string baseUrl = GetBaseUrl();
            string query = "&protocol=rtp&UID=" + multiSensorCameraChInfo.LogOnInfo.Uid + streamParameter + "&ch=" + multiSensorCameraChInfo.ChNumber;
            webVideoCtrl.H264StartUrl = baseUrl + "/cgi-bin/" + codec + "?connect=start" + query;
            webVideoCtrl.H264StopUrl = baseUrl + "/cgi-bin/" + codec + "?connect=stop" + query;
            webVideoCtrl.HealthCheckUrl = baseUrl + "/cgi-bin/keep_alive?mode=" + codec + query;
        }

        /// <summary>
        /// Audio URLs; HTTP in the internet mode, RTP otherwise.
        /// </summary>
        private void SetAudioUrls(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, string streamParameter)
        {
            // Every audio URL reuses the logon UID and the channel number.
            string baseUrl = GetBaseUrl();
            string uid = multiSensorCameraChInfo.LogOnInfo.Uid;
            string ch = "&ch=" + multiSensorCameraChInfo.ChNumber;

            // Internet mode sends audio over HTTP and sets only the send, speaker and keep-alive
            // URLs; the RTP receive URLs are left as they were.
            if (_equipment.InternetModeSetting)
            {
                webVideoCtrl.AudioTransSendMethod = 1;
                webVideoCtrl.HTTPStartSendUrl = baseUrl + "/cgi-bin/audio?connect=start&protocol=http&mode=out&UID=" + uid + ch;
                webVideoCtrl.HTTPStopSendUrl = baseUrl + "/cgi-bin/audio?connect=stop&protocol=http&mode=out&UID=" + uid + ch;
                webVideoCtrl.HTTPSpkrUrl = baseUrl + "/cgi-bin/audio_out" + ch;
                webVideoCtrl.AudioHealthCheckUrl = baseUrl + "/cgi-bin/keep_alive?mode=audio&protocol=http&UID=" + uid + ch;
            }
            else
            {
                // The RTP path sets the ports, host and port name before building the send URLs,
                // which read AudioMyPortString and DstUDPPort back from the control.
                webVideoCtrl.AudioTransSendMethod = 0;
                webVideoCtrl.AudioUDPPort = multiSensorCameraChInfo.LogOnInfo.AudioUdpPort;
                webVideoCtrl.DstUDPPort = multiSensorCameraChInfo.LogOnInfo.OutPort;
                webVideoCtrl.DstHost = _equipment.ConvertedHostName;
                webVideoCtrl.AudioMyPortString = PORT_CAMERA;
                webVideoCtrl.RTPUrl = baseUrl + "/cgi-bin/audio?connect=start&protocol=rtp&mode=in&UID=" + uid + streamParameter + ch;
                webVideoCtrl.RTPStopUrl = baseUrl + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=in&UID=" + uid + streamParameter + ch;
                webVideoCtrl.RTPStartSendUrl = BuildRtpSendUrl(webVideoCtrl, multiSensorCameraChInfo, "start", streamParameter);
                webVideoCtrl.RTPStopSendUrl = BuildRtpSendUrl(webVideoCtrl, multiSensorCameraChInfo, "stop", streamParameter);
                webVideoCtrl.AudioHealthCheckUrl = baseUrl + "/cgi-bin/keep_alive?mode=audio&protocol=rtp&UID=" + uid + streamParameter + ch;
            }
        }

        private string BuildRtpSendUrl(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, string connect, string streamParameter)
        {
            // Reads the port name and the destination port from the control, so a caller must set
            // both first. With PORT_CAMERA as the port name, the URL carries
            // &my_port=<DstUDPPort>.
            return GetBaseUrl() + "/cgi-bin/audio?connect=" + connect + "&protocol=rtp&mode=out&UID=" + multiSensorCameraChInfo.LogOnInfo.Uid
                + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamParameter + "&ch=" + multiSensorCameraChInfo.ChNumber;
        }

        #endregion ActiveX settings

        #region JPEG resolution

        /// <summary>
        /// Maps a configured resolution name to its width string. The values 3840 and 1600 are
        /// accepted as given, and any other unknown name throws.
        /// </summary>
        private string ChangeJpegResolution(string resolution)
        {
            switch (resolution)
            {
                case "QVGA":
                    return "320";
                case "VGA":
                    return "640";
                case "SVGA":
                    return "800";
                case "SXVGA":
                    return "1280";
                case "QXGA":
                    return "2048";
                case "FHD":
                    return "1920";
                case "3840":
                    return "3840";
                case "1600":
                    return "1600";
                default:
                    throw new ArgumentNullException("JpegResolutionError");
            }
        }

        /// <summary>
        /// Keeps the width only if one of the model's resolution types gives the same width string;
        /// otherwise returns 640. Several types share a width, for example R1280x960 and R1280x720
        /// both give 1280. An empty type list also returns 640.
        /// </summary>
        private string CheckJpegResolutionRange(string resolution)
        {
            string result = "640";
            foreach (ResolutionType resolutionType in CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version))
            {
                string supported = ResolutionTypeToString(resolutionType);
                if (!string.IsNullOrEmpty(supported) && resolution == supported)
                {
                    result = resolution;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Horizontal pixel count of a resolution type, or an empty string when none applies.
        /// </summary>
        private static string ResolutionTypeToString(ResolutionType resolutionType)
        {
            // Only the horizontal size is returned, so types with the same width but a different
            // height compare equal in CheckJpegResolutionRange.
            switch (resolutionType)
            {
                case ResolutionType.R2048x1536:
                    return "2048";
                case ResolutionType.R1280x960:
                case ResolutionType.R1280x720:
                case ResolutionType.R1280x1280:
                    return "1280";
                case ResolutionType.R800x600:
                    return "800";
                case ResolutionType.R640x480:
                case ResolutionType.R640x360:
                case ResolutionType.R640x640:
                case ResolutionType.R640x400:
                case ResolutionType.R640x512:
                case ResolutionType.R640x384:
                    return "640";
                case ResolutionType.R320x240:
                case ResolutionType.R320x180:
                case ResolutionType.R320x320:
                    return "320";
                case ResolutionType.R1920x1080:
                    return "1920";
                case ResolutionType.R160x120:
                case ResolutionType.R160x90:
                case ResolutionType.R160x160:
                    return "160";
                case ResolutionType.R400x400:
                    return "400";
                case ResolutionType.R1600x1200:
                    return "1600";
                case ResolutionType.R3840x2160:
                    return "3840";
                case ResolutionType.R2650:
                    return "2650";
                default:
                    return string.Empty;
            }
        }

        #endregion JPEG resolution

        /// <summary>
        /// Returns 0 without using the handle.
        /// </summary>
        public int setASR500CurrentMonitor(IntPtr WindowHandle)
        {
            return 0;
        }

        /// <summary>
        /// Returns null with no other effect.
        /// </summary>
        public FW.Equipments.IVideoActiveX getASR500MultiLiveUC()
        {
            return null;
        }

        #region Shared memory

        /// <summary>
        /// While holding the mutex, works out the process slot from areaNo and writes this
        /// channel's UID, parsed as an int, into the shared memory slot of every control in the
        /// list, taking each slot from the control's Tag. A non-numeric UID or a non-int Tag throws
        /// inside the try; the exception is logged and handed to ExceptionManager.
        /// </summary>
        private void CameraLogOnWithInfoShare(FW.Common.SharedMemoryName shareMemName, int areaNo, Mutex memMutex, FW.Equipments.IVideoActiveX[] activeXList, MultiSensorCameraChInfo multiSensorCameraChInfo)
        {
            try
            {
                WaitMutex(memMutex);
                // Example: areaNo 5 gives slot 1, so a control whose Tag is 2 writes to shared
                // area 6.
                int procNo = infoShareLocalProcCheck(areaNo);
                foreach (FW.Equipments.IVideoActiveX area in activeXList)
                {
                    int shareMemAreaNo = areaNoToShareMemAreaNo(procNo, (int)area.Tag);
                    SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, shareMemAreaNo, int.Parse(multiSensorCameraChInfo.LogOnInfo.Uid));
                }
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.CameraLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// Marks the area's slot with UID -1, then calls EquipmentIDSearch for the equipment while
        /// the mutex is still held.
        /// </summary>
        private void CameraLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, FW.Common.SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            int loggedOffUid = -1;
            try
            {
                WaitMutex(memMutex);
                SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName, _equipment.EquipmentId, areaNo, loggedOffUid);
                SharedMemoryComponent.EquipmentIDSearch(shareMemName, _equipment.EquipmentId);
                ReleaseMutex(memMutex);
            }
            catch (Exception ex)
            {
                FW.APLogLib.APLog.Print("MultiSensorCamera", FW.APLogLib.APLog.LogLevel.Info, "LiveComponent.CameraLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
                FW.Exceptions.ExceptionManager.Instance.ThrowException(ex);
            }
        }

        /// <summary>
        /// A null mutex returns false without waiting. An AbandonedMutexException is logged; in
        /// .NET that exception still gives the waiting thread ownership, so the caller's later
        /// ReleaseMutex still applies.
        /// </summary>
        private static bool WaitMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    return mutex.WaitOne();
                }
            }
            catch (AbandonedMutexException ex)
            {
                FW.APLogLib.APLog.Print("Program.WaitMutex", FW.APLogLib.APLog.LogLevel.Info, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// A null mutex is ignored. An AbandonedMutexException is logged rather than passed on.
        /// </summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            try
            {
                if (mutex != null)
                {
                    mutex.ReleaseMutex();
                }
            }
            catch (AbandonedMutexException ex)
            {
                FW.APLogLib.APLog.Print("Program.ReleaseMutex", FW.APLogLib.APLog.LogLevel.Info, ex.ToString());
            }
        }

        /// <summary>
        /// Areas below 32 give slot 0 or 1, and the rest give 2 or 3, split by areaNo % 8: a
        /// remainder of 0 to 3 gives the lower slot, 4 to 7 the upper. Example: 13 % 8 is 5, so
        /// area 13 gives 1; area 40 gives 2.
        /// </summary>
        private int infoShareLocalProcCheck(int areaNo)
        {
            if (areaNo < 32)
            {
                return areaNo % 8 < 4 ? 0 : 1;
            }
            return areaNo % 8 < 4 ? 2 : 3;
        }

        /// <summary>
        /// Offsets by slot: slot 0 adds 0, slot 1 adds 4, slot 2 adds 32 and slot 3 adds 36; any
        /// other slot returns 0. Example: slot 3 with area 2 gives 38.
        /// </summary>
        public int areaNoToShareMemAreaNo(int procNo, int areaNo)
        {
            switch (procNo)
            {
                case 0:
                    return areaNo;
                case 1:
                    return areaNo + 4;
                case 2:
                    return areaNo + 32;
                case 3:
                    return areaNo + 36;
                default:
                    return 0;
            }
        }

        #endregion Shared memory

        /// <summary>
        /// Applies the encryption key to the ActiveX controls of the given camera.
        /// </summary>
        public void setCipherKey(FW.Equipments.IVideoActiveX[] activeX, int cameraId, string cipherKey)
        {
            // Every exception, including those from the null and ID checks here, is caught and
            // only logged, so callers receive no error. The loop stops at the first control from
            // another equipment, after earlier matching controls have already been updated.
            try
            {
                if (activeX == null)
                {
                    throw new ArgumentNullException("activeX");
                }

                for (int i = 0; i < activeX.Length; i++)
                {
                    if (_equipment.EquipmentId != activeX[i].EquipmentId)
                    {
                        throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
                    }

                    // Only controls whose CameraId matches are changed; on each one,
                    // SetAESPassword and then CancelAESPassword are called, in that order.
                    if (activeX[i].CameraId == cameraId)
                    {
                        FW.APLogLib.APLog.PrintEx("LiveComponent", FW.APLogLib.APLog.LogLevel.Info, "IDが一致した。");
                        AxWEBMEDIALib.AxWebMedia webVideoCtrl = (WebMediaActiveX)activeX[i].AxHost;
                        webVideoCtrl.SetAESPassword(cipherKey);
                        webVideoCtrl.CancelAESPassword();
                    }
                }
            }
            catch (Exception ex)
            {
                FW.APLogLib.APLog.PrintEx("LiveComponent", FW.APLogLib.APLog.LogLevel.Info, ex.Message);
            }
        }

        #endregion Methods
    }
}
