using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;

namespace Lorvolin.Bus.Asx.Logic.Equipments.MultiSensorCamera
{
	/// <summary>
	/// D-ImageecjlԑǗN[X
	/// </summary>
	public class SDPlayComponent : IPlay, FW.Common.ICommand
	{
		/// <summary>
		/// Written to MyPortString by the setup helpers and to AudioMyPortString in the multicast
		/// auto-start setup, where it also becomes the query key placed before "=" and the
		/// destination UDP port in the RTP audio URLs.
		/// </summary>
		private const string PORT_CAMERA = "my_port";

		// ActiveX`xϐ
        /// <summary>
        /// 1                   //  
        /// </summary>
        public const int ActiveXRetryTime = 10;

        /// <summary>
        /// ƎJWXgUg
        /// </summary>
        public const int ActiveXRetryCount = -1;

		// ՕiAccountj
		private const string CATEGORY_TYPE_AUDIO = "audio";							// IDB
		/// <summary>
		/// Passed to PermissionController.QueryCommandCategory in GoToDate. On a single-screen
		/// layout, a granted permission together with drag-zoom support or a fixed electronic zoom
		/// turns motion-detection drawing and drag zoom off on the control.
		/// </summary>
		private const string CATEGORY_TYPE_CONTROL = "control";						// J
		
        /// <summary>
        /// D-ImageecjlԑǗC𖾃R[hewԐ݊NX
        /// </summary>
        private MultiSensorCameraComponent _equipment;

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_1 = ConstantManager.Instance.GetAsString("JPEG_1.3M_1");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_2 = ConstantManager.Instance.GetAsString("JPEG_1.3M_2");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_4 = ConstantManager.Instance.GetAsString("JPEG_1.3M_4");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_5s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_5_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_5l");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_6s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_6l");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_6 = ConstantManager.Instance.GetAsString("JPEG_1.3M_6");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_9 = ConstantManager.Instance.GetAsString("JPEG_1.3M_9");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_12 = ConstantManager.Instance.GetAsString("JPEG_1.3M_12");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_16 = ConstantManager.Instance.GetAsString("JPEG_1.3M_16");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_25 = ConstantManager.Instance.GetAsString("JPEG_1.3M_25");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_36 = ConstantManager.Instance.GetAsString("JPEG_1.3M_36");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_49 = ConstantManager.Instance.GetAsString("JPEG_1.3M_49");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_64 = ConstantManager.Instance.GetAsString("JPEG_1.3M_64");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_3s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_3l");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_3_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_3v");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_7s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_7l");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_7_V = ConstantManager.Instance.GetAsString("JPEG_1.3M_7v");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_10s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_10_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_10l");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_S = ConstantManager.Instance.GetAsString("JPEG_1.3M_13s");

        /// <summary>
        /// JPEGTCYjMode13v
        /// </summary>
        private readonly string JPEG_RESOLUTION_13M_13_L = ConstantManager.Instance.GetAsString("JPEG_1.3M_13l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_1 = ConstantManager.Instance.GetAsString("JPEG_3M_1");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_2 = ConstantManager.Instance.GetAsString("JPEG_3M_2");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_4 = ConstantManager.Instance.GetAsString("JPEG_3M_4");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_S = ConstantManager.Instance.GetAsString("JPEG_3M_5s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_5_L = ConstantManager.Instance.GetAsString("JPEG_3M_5l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_S = ConstantManager.Instance.GetAsString("JPEG_3M_6s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6_L = ConstantManager.Instance.GetAsString("JPEG_3M_6l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_6 = ConstantManager.Instance.GetAsString("JPEG_3M_6");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_9 = ConstantManager.Instance.GetAsString("JPEG_3M_9");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_12 = ConstantManager.Instance.GetAsString("JPEG_3M_12");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_16 = ConstantManager.Instance.GetAsString("JPEG_3M_16");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_25 = ConstantManager.Instance.GetAsString("JPEG_3M_25");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_36 = ConstantManager.Instance.GetAsString("JPEG_3M_36");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_49 = ConstantManager.Instance.GetAsString("JPEG_3M_49");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_64 = ConstantManager.Instance.GetAsString("JPEG_3M_64");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_S = ConstantManager.Instance.GetAsString("JPEG_3M_3s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_L = ConstantManager.Instance.GetAsString("JPEG_3M_3l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_3_V = ConstantManager.Instance.GetAsString("JPEG_3M_3v");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_S = ConstantManager.Instance.GetAsString("JPEG_3M_7s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_L = ConstantManager.Instance.GetAsString("JPEG_3M_7l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_7_V = ConstantManager.Instance.GetAsString("JPEG_3M_7v");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_S = ConstantManager.Instance.GetAsString("JPEG_3M_10s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_10_L = ConstantManager.Instance.GetAsString("JPEG_3M_10l");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_S = ConstantManager.Instance.GetAsString("JPEG_3M_13s");

        /// <summary>
        /// JPEGTCYjMode3v
        /// </summary>
        private readonly string JPEG_RESOLUTION_3M_13_L = ConstantManager.Instance.GetAsString("JPEG_3M_13l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_1 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_1");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_2 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_2");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_4 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_4");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_5_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_5s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_5_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_5l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_6 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_6");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_9 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_9");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_12 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_12");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_16 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_16");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_25 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_25");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_36 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_36");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_49 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_49");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_64 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_64");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_3_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_3v");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_7_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_7v");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_10_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_10s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_10_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_10l");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_13_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_13s");

        /// <summary>
        /// JPEGTCYjMode2v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_13_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_13l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_1 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_1");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_2 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_2");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_4 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_4");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_5_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_5s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_5_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_5l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_6_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_6_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_6 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_6");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_9 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_9");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_12 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_12");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_16 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_16");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_25 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_25");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_36 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_36");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_49 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_49");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_64 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_64");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_3_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_3v");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_7_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_7v");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_10_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_10s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_10_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_10l");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_13_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_13s");

        /// <summary>
        /// JPEGTCYjMode2M_R16:9v
        /// </summary>
        private readonly string JPEG_RESOLUTION_2M_R16_9_13_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_2M_R16_9_13l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_1 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_1");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_2 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_2");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_3_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_3_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_3_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_3v");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_4 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_4");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_5_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_5s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_5_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_5l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_6_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_6_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_6 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_6");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_7_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_7_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_7_V = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_7v");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_9 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_9");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_10_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_10s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_10_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_10l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_12 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_12");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_13_S = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_13s");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_13_L = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_13l");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_16 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_16");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_25 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_25");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_36 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_36");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_49 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_49");

        /// <summary>
        /// JPEGTCYjMode8M15v
        /// </summary>
        private readonly string JPEG_RESOLUTION_8M15_64 = ConstantManager.Instance.GetAsString("MULTISENSOR_JPEG_8M15_64");

		/// <summary>
		/// 
		/// </summary>
		/// <param name="equipment"></param>
        public SDPlayComponent(IEquipment equipment)
		{
    		// Each method reads host, credentials, channel dictionary and settings through this
    		// reference, so the equipment must be a MultiSensorCameraComponent. Any other
    		// IEquipment throws InvalidCastException here, while a null equipment is accepted and
    		// fails later at the first _equipment access.
    		this._equipment = (MultiSensorCameraComponent) equipment;
		}

		/// <summary>
		/// GbvĶŏpUŠȂild{Cgő}[\vj
		/// </summary>
		/// <param name="shareMemName">Xbh(ړʏ𔭍sj</param>
		/// <param name="memMutex"></param>
		/// <param name="areaNo"></param>
		/// <param name="activeX"> TŒXȂȂ </param>
        /// <param name="screenNumber">{ȆȆȆȆȆȆȆȆȆȆȆȆȆȆȆȆȊɎgp</param>
		/// <returns></returns>
		public bool BackPlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
            // Reverse playback is not performed for this camera. The method returns false and
            // leaves the control and its SD state unchanged.
            return false;
		}

        /// <summary>
        /// GbvĶŏpUŠȂicɈ˗j
        /// </summary>
        /// <param name="activeX">ZbgĐ AGϐȑ</param>
        /// <param name="screenNumber">ʕ\Ŝ</param>
        /// <returns></returns>
        public bool BackPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Same as the longer BackPlay overload: returns false without touching the control.
            return false;
        }

		/// <summary>
		/// GbvĶŏpUŠ
		/// </summary>
		/// <returns></returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
		{
            // The shared-memory name, area number and mutex are not used. The call goes to the
            // two-argument Pause, which does the checks and the actual pause.
            return Pause(activeX, screenNumber);
		}

        /// <summary>
        /// GbvĶŏpUŠicɈ˗j
        /// </summary>
        /// <returns></returns>
        public bool Pause(IVideoActiveX[] activeX, int screenNumber)
        {
            // Logs the camera host so that pauses from different cameras can be told apart in the
            // debug log.
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.Pause() Start ip=" + this._equipment.HostName);

			// This guard and the length check below run only here. The navigation methods index
			// activeX[0] before they call Pause, so for them a null array fails earlier with
			// NullReferenceException.
			if(activeX == null)
			{
				// A null array throws ArgumentNullException. No control is touched and SDStatus is
				// not changed.
				throw new ArgumentNullException("activeX");
			}

            // Exactly one control is required. An empty array or one holding several controls
            // throws before the pause is sent.
            if (activeX.Length != 1)
			{
				// The exception text "ActiveXLengthError" is the only clue a caller gets about the
				// cause. This is an ArgumentException, not an ArgumentNullException.
				throw new ArgumentException("ActiveXLengthError");
			}

            // SDpQ RTSPI[v^CŜGÒjʈꎞ~ɂƉʈʒuړł.
            ((AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost).Pause();

			// Pause leaves SDStatus unchanged, so a session marked 1 still reads 1 afterwards.
			// Jump and BackJump rely on this: they test SDStatus after pausing to decide whether
			// to offset the last frame date.
			return true;
		}

		/// <summary>
		/// SDp
		/// </summary>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		/// <param name="shareMemName">Xbh</param>
		/// <param name="memMutex"></param>
		/// <param name="areaNo"></param>
		/// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
		/// <returns></returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // Forwards to the four-argument FastPlay. The shared-memory name, area number and
            // mutex are ignored.
            return FastPlay(activeX, screenNumber, sdStream, sdDstType);
		}

        /// <summary>
        /// SDpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
        /// <returns></returns>
        public bool FastPlay(IVideoActiveX[] activeX, int screenNumber, int sdStream, int sdDstType)
        {
            // The log names the host and the operation. The control index is fixed at 0 for the
            // rest of the method.
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.FastPlay() Start ip=" + this._equipment.HostName);

            // A running session (SDStatus 1) is paused first so the control is stopped before
            // GoToDate reconfigures it and calls StartLive again.
            if (activeX[0].SDStatus == 1)
            {
                // Pause also checks the array, so a wrong length throws here when a session is
                // running. Otherwise the length is checked only later in GoToDate.
                this.Pause(activeX, screenNumber);
            }

            // The host inside the IVideoActiveX must be an AxWebMedia. Any other host type throws
            // InvalidCastException.
            var webMedia = (AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost;
            // A null start time makes GoToDate skip RTSPPlayStartDate, so the control is not told
            // where to start in the recording.
            var asDateTime = (AsDateTime) null;
            // FrameDate holds the time of the last frame shown, if any. Without it, fast play
            // restarts with no explicit start time.
            if (activeX[0].FrameDate != null)
            {
                // The new AsDateTime is built from the frame's GMT value. GoToDate, called with
                // isUTC true, later sends this GMT value as the start date.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                // Logs the frame time in local form, which differs from the GMT value actually
                // sent to the camera.
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.FastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            // A stored speed of 0 counts as 1 so that the first fast-play step gives 2 rather than
            // 1.
            if (activeX[0].SDSpeed == 0)
            {
                // Example: SDSpeed 0 becomes 1 here and then 2 after the increment below. A stored
                // 1 also ends at 2.
                activeX[0].SDSpeed = 1;
            }

            // Each call raises the speed by one step. Starting from 1, repeated calls give 2, 3,
            // 4, 5 and then stay at 5.
            activeX[0].SDSpeed++;
            // The upper bound is 5. Example: 5 becomes 6 after the increment and is cut back to 5
            // here, so the speed never exceeds 5.
            if (activeX[0].SDSpeed > 5)
            {
                // There is no lower bound. A negative stored speed such as -3 becomes -2 and is
                // sent to the control as FastPlay.
                activeX[0].SDSpeed = 5;
            }

            // FastForward mode is set before GoToDate. GoToDate changes only FastPlay (from
            // SDSpeed), so the mode set here survives into the restarted session.
            webMedia.FastPlayMode = (int)ASDBPlayMode.FastForward;
            // The six-argument GoToDate passes isUTC true, so the frame's GMT time is used without
            // any camera time-zone or summer-time adjustment. SdSearchStatus.Still is always
            // passed.
            return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// tSDp
        /// </summary>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Reverse fast play is not performed. The method returns false and does not change the
            // control, SDSpeed or SDStatus.
            return false;
		}
        /// <summary>
        /// tSDpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool BackFastPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false without any action, like the longer BackFastPlay overload.
            return false;
        }


	    /// <summary>
		/// R}SDp
		/// </summary>
		/// <param name="shareMemName">Xbh</param>
		/// <param name="memMutex"></param>
		/// <param name="areaNo"></param>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		/// <param name="screenNumber"></param>
        /// <returns></returns>
		public bool FramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
		{
            // Frame-by-frame play is not performed here. The method always returns false.
            return false;
		}
        
        /// <summary>
        /// R}SDpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool FramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false without touching the control or the SD state.
            return false;
        }

        /// <summary>
        /// t[XLbvیp
        /// </summary>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int screenNumber)
        {
            // Reverse frame play is not performed. The method returns false.
            return false;
        }
        /// <summary>
        /// t[XLbvیpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool BackFramePlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false and leaves the session as it is.
            return false;
        }

        /// <summary>
        /// XLbvیp
        /// </summary>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Skip is not performed for this camera. The method always returns false.
            return false;
        }

        /// <summary>
        /// XLbvp
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool Skip(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false without changing the control.
            return false;
        }

        /// <summary>
        /// œXLP[hŔ΂jbvp
        /// </summary>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Backward skip is not performed. The method returns false.
            return false;
        }

        /// <summary>
        /// œXLP[hŔ΂jbvp
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool BackSkip(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false and does nothing else.
            return false;
        }

        /// <summary>
        /// WviSDp
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName, int areaNo,
                         Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // Shared memory, area number, mutex and st2 are dropped. The remaining arguments go to
            // the six-argument Jump.
            return this.Jump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// WviSDpicɈ˗j
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool Jump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Logs the start of a forward jump for this host.
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.Jump() Start ip=" + this._equipment.HostName);

            // A running session is paused before the jump. Pause leaves SDStatus at 1, so the test
            // below still sees a running session.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The cast throws InvalidCastException if the control host is not an AxWebMedia.
            var webMedia = (AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost;
            // With no running session or no frame date, this stays null. GoToDate then starts
            // playback without a start date instead of jumping.
            var asDateTime = (AsDateTime) null;
            // The offset applies only to a session that was running when Jump was called. Jumping
            // from a stopped control restarts it without a position.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // Adds the interval to the frame's GMT time. Example: a frame at 10:00:00 with a
                // 30-second interval gives a start of 10:00:30. TotalSeconds keeps fractions, so
                // 1.5 seconds moves the start by 1.5 seconds.
                asDateTime = new AsDateTime(
                    activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds), 0, false);
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.Jump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            // A jump always resumes at normal speed: SDSpeed 1 is written to FastPlay by GoToDate,
            // and Play mode below replaces any fast-forward mode left by FastPlay.
            activeX[0].SDSpeed = 1;
            // Play mode is set before GoToDate. GoToDate does not change FastPlayMode, so this
            // mode stays in effect.
            webMedia.FastPlayMode = (int)ASDBPlayMode.Play;
            // sdSearch is accepted but not used. GoToDate always receives SdSearchStatus.Still.
            return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// XvSDp
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, SharedMemoryName shareMemName,
                             int areaNo, Mutex memMutex, int screenNumber, int sdStream, int sdDstType, bool st2 = false)
        {
            // The shared-memory arguments and st2 are ignored. The call goes to the six-argument
            // BackJump.
            return this.BackJump(activeX, interval, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// XvSDpicɈ˗j
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool BackJump(IVideoActiveX[] activeX, TimeSpan interval, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Logs the start of a backward jump with the host name.
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "LiveComponent.BackJump() Start ip=" + this._equipment.HostName);

            // Same pause-before-restart rule as Jump. SDStatus stays 1 after the pause, which the
            // offset test below depends on.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The host must be an AxWebMedia, or the cast throws InvalidCastException.
            var webMedia = (AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost;
            var asDateTime = (AsDateTime) null;
            // Only a running session with a known frame gets a start time. Otherwise playback
            // restarts without one.
            if (activeX[0].SDStatus == 1 && activeX[0].FrameDate != null)
            {
                // Subtracts the interval by negating its seconds. Example: a frame at 10:00:00
                // with a 30-second interval gives 09:59:30. A negative interval would move forward
                // instead.
                asDateTime = new AsDateTime(
                    activeX[0].FrameDate.Gmt.AddSeconds(interval.TotalSeconds * -1), 0, false);
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.BackJump() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            // Resets to normal speed, as Jump does, so a backward jump made during fast play
            // continues at speed 1.
            activeX[0].SDSpeed = 1;
            webMedia.FastPlayMode = (int)ASDBPlayMode.Play;
            // Play mode set above is kept. GoToDate gets isUTC true and SdSearchStatus.Still.
            return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SDư
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <param name="asDateTime"></param>
        /// <returns></returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
        {
            // This overload is called with an explicit date. It normalises speed and mode before
            // forwarding, unlike the six-argument GoToDate, which keeps the control's current
            // settings.
            APLog.Print(
               MultiSensorCameraConst.LOGLABEL,
               APLog.LogLevel.Debug,
                          "SDPlayComponent.GoToDate() Start ip=" + this._equipment.HostName);

            // A running session is paused so StartLive in the inner GoToDate starts from a stopped
            // control.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            // The control must be an AxWebMedia, or the cast throws.
            var webMedia = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
            // Any fast-play speed is dropped: SDSpeed 1 becomes FastPlay 1 inside the inner
            // GoToDate.
            activeX[0].SDSpeed = 1;
            webMedia.FastPlayMode = (int)ASDBPlayMode.Play;

            // Shared memory, area number, mutex and st2 are ignored. The caller's sdSearch is
            // passed on, and the six-argument overload adds isUTC true.
            return GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// SDư
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <param name="asDateTime"></param>
        /// <returns></returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType)
        {
            // Fixes isUTC to true, so the camera's time-zone lookup and summer-time calculation
            // below run only for callers that pass false to the seven-argument overload. No method
            // in this class passes false.
            return this.GoToDate(activeX, asDateTime, sdSearch, screenNumber, sdStream, sdDstType, true);
        }

        /// <summary>
        /// SDư
        /// </summary>
        /// <param name="sdSearch"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        /// <param name="asDateTime"></param>
        /// <returns></returns>
        public bool GoToDate(IVideoActiveX[] activeX, AsDateTime asDateTime, SdSearchStatus sdSearch, int screenNumber, int sdStream, int sdDstType, bool isUTC)
        {
            // This is the method that does the work. It runs for every navigation call, after the
            // caller has set speed and FastPlayMode on the control.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.GoToDate() Start ip=" + this._equipment.HostName);

            // L}֘Ń`FbN
            if (!CapabilityInfoCommon.CheckSDPlay(_equipment.DispCatalogName, _equipment.Version))
            {
                // The model check runs before the argument checks. An unsupported catalog name or
                // version therefore returns false even when activeX is null or has the wrong
                // length.
                APLog.Print(
                    MultiSensorCameraConst.LOGLABEL,
                    APLog.LogLevel.Debug,
                               "SDPlayComponent.GoToDate() This Camera does not support.  DispCatalogName = " 
                               + _equipment.DispCatalogName + ", Version = " + _equipment.Version);

                // This is the only false result from this method. Logon failures later still
                // return true.
                return false;
            }

            // Holds the start tick count. At the end it is replaced by the elapsed milliseconds
            // for the closing log entry.
            var nullTime = Environment.TickCount;

			// Null is checked only after the capability test, so for a supported model a null
			// array throws ArgumentNullException.
			if(activeX == null)
			{
                throw new ArgumentNullException("activeX");
			}

            // Any array length other than 1 throws. The loop below therefore runs exactly once.
            if (activeX.Length != 1)
			{
				throw new ArgumentException("ActiveXLengthError");
			}

            // The loop is written for several controls, but the length check above limits it to
            // one pass at index 0.
            for (var i = 0; i < activeX.Length; i++)
			{
                // The session is marked running before the stream is chosen or the logon is
                // attempted. If a later step throws or the logon fails, SDStatus stays 1, and the
                // next navigation call will pause this control first.
                activeX[i].SDStatus = 1;

                // H.264 }ۂԂĂ
                if (_equipment.EncoderChDictionary[activeX[i].ChannelNo].BaseStreamType == 1)
                {
                    // auto̍lɌĂ
                    try
                    {
                        // This block runs only when the channel's BaseStreamType is 1, and then
                        // only for H.264 or H.265. For other formats the stream type is left as it
                        // is and must already be 2 or 3, or the range check below throws.
                        if (_equipment.ImageFormat == CompressType.H264 || _equipment.ImageFormat == CompressType.H265)
                        {
                            // The layout type separates single from large panes in the 3-, 5-, 6-,
                            // 7-, 10- and 13-pane layouts. Other pane counts ignore it.
                            var sizeRate = activeX[i].LayoutType;
                            // Maps the pane count to a configured stream index and stores index +
                            // 1 as the channel's StreamType. Any exception in this try, including
                            // a missing config key or the screen-count error below, is caught, and
                            // the catch falls back to a choice by rate type.
                            switch (screenNumber)
                            {
                                case 1:

                                    // Example: a configured value of 1 for one pane gives
                                    // StreamType 2, and 2 gives 3. The range check after this
                                    // block accepts only 2 or 3, so the configured values must be
                                    // 1 or 2.
                                    var stream1 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_1);
                                    // The value is written into the per-channel entry that setInfo
                                    // reads below. ChangeStreamModeSet also receives this same
                                    // entry later.
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream1 + 1;
                                    break;
                                case 2:
                                    var stream2 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_2);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream2 + 1;
                                    break;
                                case 4:
                                    var stream4 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_4);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream4 + 1;
                                    break;
                                // Five panes split by pane size. A layout that is neither Single
                                // nor Large leaves StreamType unchanged.
                                case 5:

                                    // Single uses the 5S key and Large the 5L key. Both apply the
                                    // same +1 offset.
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream5S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_5S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream5S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        // Large pane of a five-pane layout: the configured index +
                                        // 1 becomes the stream type.
                                        var stream5L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_5L);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream5L + 1;
                                    }
                                    // Falling through here with another layout type leaves
                                    // whatever StreamType the channel already had, which then has
                                    // to pass the 2-or-3 check.
                                    break;
                                // Six panes split by Single and Large in the same way. Other
                                // layout types leave the stream type unchanged.
                                case 6:
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream6S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_6S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream6S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        var stream6L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_6L);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream6L + 1;
                                    }
                                    break;
                                // Pane counts 9, 12, 16, 25, 36, 49 and 64 each have one key and
                                // ignore the layout type.
                                case 9:
                                    var stream9 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_9);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream9 + 1;
                                    break;
                                case 12:
                                    var stream12 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_12);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream12 + 1;
                                    break;
                                case 16:
                                    var stream16 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_16);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream16 + 1;
                                    break;
                                case 25:
                                    var stream25 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_25);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream25 + 1;
                                    break;
                                case 36:
                                    var stream36 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_36);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream36 + 1;
                                    break;
                                case 49:
                                    var stream49 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_49);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream49 + 1;
                                    break;
                                case 64:
                                    var stream64 = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_64);
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream64 + 1;
                                    break;
                                // Three panes: Single and Large each have a key. Unlike the 7-pane
                                // case, there is no vertical variant here.
                                case 3:
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream3S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_3S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream3S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        var stream3L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_3L);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream3L + 1;
                                    }
                                    break;
                                // Seven panes have three keys: Single uses 7S, Large with a
                                // vertical divider uses 7V, and any other Large uses 7L.
                                case 7:
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream7S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_7S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream7S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        // Only a Large pane checks the divider direction. A Single
                                        // pane always takes 7S whatever its QuoridorType.
                                        if (activeX[i].QuoridorType == AreaQuoridorType.Vertical)
                                        {
                                            var stream7V = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_7V);
                                            _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream7V + 1;
                                        }
                                        else
                                        {
                                            // Large panes with a horizontal or default divider use
                                            // the 7L key.
                                            var stream7L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_7L);
                                            _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream7L + 1;
                                        }
                                    }
                                    break;
                                // Ten panes: Single or Large each select their own key. Other
                                // layout types leave the value unchanged.
                                case 10:
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream10S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_10S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream10S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        var stream10L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_10L);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream10L + 1;
                                    }
                                    break;
                                // Thirteen panes follow the same Single/Large split as ten panes.
                                case 13:
                                    if (sizeRate == AreaLayoutType.Single)
                                    {
                                        var stream13S = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_13S);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream13S + 1;
                                    }
                                    else if (sizeRate == AreaLayoutType.Large)
                                    {
                                        var stream13L = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_STREAM_AUTO_13L);
                                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = stream13L + 1;
                                    }
                                    break;
                                // Any other pane count, such as 8, reaches the default branch.
                                default:
                                    // The exception thrown here does not leave GoToDate. The catch
                                    // below takes it and picks the stream from the rate type, so
                                    // an unlisted pane count still plays.
                                    throw new ArgumentException("screenNumberError");
                            }
                        }
                    }
                    catch
                    {
                        /////////////////////StreamTypeޏ/////////////////////////
                        if (_equipment.ImageFormat == CompressType.H264)
                        {
                            // Fallback by aspect type: Normal gives stream type 2. NormalLarge,
                            // Wide, WideLarge and any other value give 3. Both results pass the
                            // range check that follows.
                            switch (activeX[i].RateType)
                            {
                                case SizeRateType.Normal:
                                    // Normal-sized panes fall back to stream type 2.
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = 2;
                                    break;
                                case SizeRateType.NormalLarge:
                                case SizeRateType.Wide:
                                case SizeRateType.WideLarge:
                                default:
                                    // Every non-Normal rate type, including values not listed,
                                    // falls back to stream type 3.
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = 3;
                                    break;
                            }
                        }
                        else if (_equipment.ImageFormat == CompressType.H265)
                        {
                            // H.265 uses the same mapping as H.264. The catch only runs after an
                            // H.264 or H.265 attempt, so one of the two branches always applies.
                            switch (activeX[i].RateType)
                            {
                                case SizeRateType.Normal:
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = 2;
                                    break;
                                case SizeRateType.NormalLarge:
                                case SizeRateType.Wide:
                                case SizeRateType.WideLarge:
                                default:
                                    _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType = 3;
                                    break;
                            }
                        }
                        // Records that the config lookup failed or the pane count was not listed.
                        // The rate type is logged so the fallback stream choice can be traced.
                        APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                       "SDPlayComponent.GoToDate() Stream auto setting was not found in XML. " +
                                       "RateType : " + activeX[i].RateType + ", StreamType : " + _equipment.StreamType);
                    }
                
                    ////////////////////////////////////////////////////////////
                    if (_equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType != 2 &&
                        _equipment.EncoderChDictionary[activeX[i].ChannelNo].StreamType != 3)
                    {
                        // A stream type other than 2 or 3 escapes GoToDate as an
                        // ArgumentException. It is not caught, and SDStatus remains 1. Example: a
                        // configured index of 0 gives 1 and ends here.
                        throw new ArgumentException("StreamTypeXmlError");
                    }				
                }

                // All remaining settings are read from this per-channel entry, chosen by the
                // control's channel number, not from the equipment-wide logon info.
                var setInfo = _equipment.EncoderChDictionary[activeX[i].ChannelNo];

                // Called on every pass before the logon state is tested, whether or not a logon
                // follows.
                _equipment.StopLogOnRetry(setInfo);

                // Read once per pass. It selects which of the two logon paths below is used when
                // the channel is not logged on.
                var autoStart = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTICASTAUTOSTART);
             
                // OI
                if (setInfo.LogOnInfo.Result != LogOnResult.Ok)           
				{
                    // Logon only happens when this channel is not logged on. The mode
                    // depends on the multicast auto start setting: a normal logon followed by
                    // internet mode setup, or the auto start logon.
                    if (autoStart != MultiSensorCameraConst.MULTICASTAUTOSTART_YES)
                    {
                        // Normal logon path, taken when multicast auto start is not set to the YES
                        // value.
                        _equipment.LogOn(setInfo);      // }`L[gOłƂ̃OII

                        // Runs right after LogOn on the same entry, whatever LogOn returned.
                        // Success is checked only afterwards, through LogOnInfo.Result.
                        _equipment.InternetModeSet(setInfo);
                    }
                    else
                    {
                        // Auto-start path. It uses a single call in place of the LogOn plus
                        // InternetModeSet pair.
                        _equipment.LogOnAutoStart(setInfo);
                    }
				}

                // Re-tests the result after any logon attempt. A channel that was already logged
                // on goes straight here, and a failed attempt goes to the error branch at the end.
                if (setInfo.LogOnInfo.Result == LogOnResult.Ok)
				{
					// Same control object as the caller's webMedia. The FastPlayMode set by the
					// caller is already on it.
					var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia) activeX[i].AxHost;
                    // The RTSP port is a fixed constant, not the equipment's HTTP port. The HTTP
                    // port is set separately by the delivery helpers.
                    webVideoCtrl.RTSPPort = MultiSensorCameraConst.RTSP_PORT;
					// The mode value 1 is the same on every path through this method.
					webVideoCtrl.ShowMode = 1;

                    // This is where the caller's speed takes effect. Example: two FastPlay calls
                    // from a fresh control write 2 and then 3 to FastPlay. Jump, BackJump and
                    // StartPlay write 1.
                    webVideoCtrl.FastPlay = activeX[i].SDSpeed;
                    APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                   "SDPlayComponent.GoToDate() ShowMode = " + webVideoCtrl.ShowMode + ", Speed = " 
                                   + activeX[i].SDSpeed + ", FastPlayMode = " + webVideoCtrl.FastPlayMode);

					// With no start date, RTSPPlayStartDate is not assigned in this call and the
					// control keeps its previous value.
					if (asDateTime != null)
					{
						// ʉߎԂv
					    var playTime = DateTime.MinValue;
					    // The local-time path runs only for isUTC false. It asks the camera for
					    // its time-zone and summer-time settings and converts the local time with
					    // them.
					    if (!isUTC)
					    {
					        // Passed by reference to the CGI sender. Its value after the call is
					        // not read here.
					        var tryCount = 0;
					        // Z[ySDthpRtighg疗JԂlُ̈ꍇ̓gCuB
					        var dic = ControlCgiSender.PostEquipmentCgiRet(_equipment.HostName, _equipment.HttpPort,
					                                                   _equipment.UserName, _equipment.Password,
					                                                   _equipment.ProxySetting, _equipment.ProxyName,
					                                                   _equipment.ProxyPort,
					                                                   _equipment.HealthCheckResult, MultiSensorCameraConst.SET_DATA_CGI,
					                                                   _equipment.SslFlag, _equipment.Authentication,
					                                                   ref tryCount);

					        // Starts from the local time. If the camera reply is null or lacks any
					        // of the twelve keys tested below, this local time is sent unchanged,
					        // with no offset or summer-time correction.
					        playTime = asDateTime.LocalTime;
					        // LƂ܂ĂŎ擾f[^SĂ݂B
					        if (dic != null && dic.ContainsKey("TIMEZONE") && dic.ContainsKey("STIME") &&
					            dic.ContainsKey("STIMES_MON") && dic.ContainsKey("STIMES_WEEK") && dic.ContainsKey("STIMES_DOTW") &&
					            dic.ContainsKey("STIMES_HOUR") && dic.ContainsKey("STIMES_AMPM") && dic.ContainsKey("STIMEE_MON") &&
					            dic.ContainsKey("STIMEE_WEEK") && dic.ContainsKey("STIMEE_DOTW") && dic.ContainsKey("STIMEE_HOUR") &&
					            dic.ContainsKey("STIMEE_AMPM"))
					        {
					            // Logs the raw TIMEZONE and STIME values before they are parsed.
					            // int.Parse below throws FormatException on non-numeric replies,
					            // and nothing in this method catches it.
					            APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
					                                      "SDPlayComponent.GoToDate() : TIMEZONE = " + dic["TIMEZONE"] +
					                                      ", STIME = " + dic["STIME"]);

					            // TIMEZONE[g
					            var timeZone = int.Parse(dic["TIMEZONE"]);     // 90`90܂ł̊ԁi,  =˓AԂj
					            // TIMEZONE is used as an offset in minutes and subtracted.
					            // Example: 540 turns 12:00 local into 03:00, and -300 turns 12:00
					            // into 17:00.
					            playTime = playTime.AddMinutes(timeZone * -1);     // TIMEZONE̒lƗǂ悤ɐݒ肷邽߂ɃC烉x[^벸Zlɐݒ肷

					            // DST̗̎LLmP
					            var isSummerTime = false;
					            // With the camera DST type, summer time is taken from the camera's
					            // own STIME setting. Any other sdDstType uses the flag carried on
					            // asDateTime.
					            if (sdDstType == MultiSensorCameraConst.DstType_camera)
					            {
					                // STIME values 0, 1 and 2 are handled. Any other value leaves
					                // isSummerTime false, so no hour is subtracted.
					                switch (int.Parse(dic["STIME"]))
					                {
					                    // STIME 0: summer time is never applied.
					                    case 0:         // w¢vo^s̏ꍇ̓J܂A܂ů␳‚͓Kʂ
					                        isSummerTime = false;
					                        break;
					                    // STIME 1: the camera may name a system time-zone ID.
					                    // Summer time then follows the Windows rule for that zone
					                    // at the requested local time.
					                    case 1:         // wPCvIꍇ͎QƂ^COID̃LQƓꍇ̓Ԃ͔łB
					                        // If the camera omits PCTIMEZONEID, summer time is
					                        // treated as off rather than guessed.
					                        if (dic.ContainsKey("PCTIMEZONEID"))
					                        {
					                            // FindSystemTimeZoneById throws
					                            // TimeZoneNotFoundException for an ID unknown to
					                            // this machine. The exception is not caught and
					                            // leaves GoToDate.
					                            isSummerTime = TimeZoneInfo.FindSystemTimeZoneById(dic["PCTIMEZONEID"]).IsDaylightSavingTime(asDateTime.LocalTime);
                                            }
					                        else
					                        {
					                            // ŏÔŖ܂悤societimeݒǉB
					                            isSummerTime = false;
					                        }
					                        break;
					                    // STIME 2: the camera reports start and end rules as
					                    // month, week of month, day of week and hour with an AM/PM
					                    // flag. The requested local time is compared against both.
					                    case 2:         // wtHH:MMvwDay of Week\vSɐݒ̏ꍇ
					                        
					                        // Ԏæ
					                        var stimes_mon = int.Parse(dic["STIMES_MON"]);    
					                        // The week field counts the occurrence of the weekday
					                        // in the month. It is compared with now_week, which is
					                        // computed below as Day / 7 + 1.
					                        var stimes_week = int.Parse(dic["STIMES_WEEK"]);
					                        var stimes_dotw = int.Parse(dic["STIMES_DOTW"]);
					                        // The hour is read in 12-hour form and moved to
					                        // 24-hour form below.
					                        Int32 stimes_hour = int.Parse(dic["STIMES_HOUR"]);
                                            // An AMPM value of 1 adds 12. Example: hour 2 with
                                            // AMPM 1 becomes 14. Any other AMPM value keeps the
                                            // hour.
                                            if (int.Parse(dic["STIMES_AMPM"]) == 1)
					                        {
                                                // PM API32wǉ
					                            stimes_hour += 12;
                                            }

					                        // End-rule fields, read the same way as the start
					                        // rule.
					                        var stimee_mon = int.Parse(dic["STIMEE_MON"]);    
					                        var stimee_week = int.Parse(dic["STIMEE_WEEK"]);
					                        var stimee_dotw = int.Parse(dic["STIMEE_DOTW"]);
					                        var stimee_hour = int.Parse(dic["STIMEE_HOUR"]);
					                        // The same PM shift applies to the end hour. Example:
					                        // 11 with AMPM 1 becomes 23.
					                        if (int.Parse(dic["STIMEE_AMPM"]) == 1)
					                        {
					                            // PM API32wǉ
					                            stimee_hour += 12;
					                        }

					                        // colœԂ̎
					                        var now = asDateTime.LocalTime;
					                        // The month of the requested local time, before any
					                        // time-zone shift. It may be raised by 12 below to
					                        // handle a period that crosses the new year.
					                        var now_mon = now.Month;
					                        // Integer division: days 1–6 give week 1, days 7–13
					                        // week 2, days 14–20 week 3, days 28–31 week 5.
					                        // Example: day 13 gives 13 / 7 + 1 = 2.
					                        var now_week = now.Day / 7 + 1;                 // ̌SQƂċ߂ߌv
					                        // DayOfWeek as an int runs from Sunday = 0 to Saturday
					                        // = 6, which is the scale the camera's day-of-week
					                        // fields are compared on.
					                        var now_dotw = (int) now.DayOfWeek;
					                        // The requested local hour, 0–23. End-hour tests add
					                        // the time-zone hours to it, while start-hour tests
					                        // use it as it is.
					                        var now_hour = now.Hour;

					                        // JnԂ܂̂ŏ΂΂KxŒ(̓eLXgohp͂ĂȂ)
					                        if (stimes_mon > stimee_mon)
					                        {
					                            // A start month later than the end month means the
					                            // period crosses the year end. Moving the end 12
					                            // months ahead makes the range increasing. Example:
					                            // start 10, end 3 becomes end 15.
					                            stimee_mon += 12;
					                            // Months before the start month belong to the part
					                            // after the new year, so they are moved 12 ahead
					                            // too. Example: with start 10 and end 15, month 2
					                            // becomes 14 and lies inside, while month 5 becomes
					                            // 17 and lies outside.
					                            if (now_mon < stimes_mon)
					                            {
					                                // Months at or after the start keep their value.
					                                // Example: November stays 11, which is between 10
					                                // and 15.
					                                now_mon += 12;
					                            }
					                        }

					                        // ̌܂ŏmF
					                        if (stimes_mon < now_mon && stimee_mon > now_mon)
					                        {
					                            // A month strictly between the start and end months
					                            // is always in summer time, whatever the week, day
					                            // or hour.
					                            isSummerTime = true;
					                        }
					                        else if (stimes_mon == now_mon)
					                        {
					                            // In the start month, a later week than the start
					                            // week passes the start rule. Equal weeks fall
					                            // through to the day and hour tests below. Earlier
					                            // weeks leave summer time off.
					                            if (stimes_week < now_week)
					                            {
					                                // When start and end fall in the same month, the end
					                                // rule must also still be ahead. Otherwise having
					                                // passed the start is enough.
					                                if (stimee_mon == now_mon)
					                                {
					                                    // A later end week means the end has not been
					                                    // reached yet.
					                                    if (stimee_week > now_week)
					                                    {
					                                        isSummerTime = true;
					                                    }
					                                    else if (stimee_week == now_week)
					                                    {
					                                        // In the same week, the end weekday must still be
					                                        // ahead of today.
					                                        if (stimee_dotw > now_dotw)
					                                        {
					                                            isSummerTime = true;
					                                        }
					                                        else if (stimee_dotw == now_dotw)
					                                        {
					                                            // On the end day itself, the end hour is compared
					                                            // with the local hour plus whole time-zone hours
					                                            // plus 1. Example: local 1:00 with TIMEZONE 540
					                                            // gives 1 + 9 + 1 = 11, so an end hour of 12 keeps
					                                            // summer time and 11 does not. 330 / 60 truncates to
					                                            // 5.
					                                            if (stimee_hour > now_hour + timeZone / 60 + 1) // +1͊Kxo
					                                            {
					                                                isSummerTime = true;
					                                            }
					                                        }
					                                    }
					                                }
					                                else
					                                {
					                                    // Start rule passed and end in a later month, so the
					                                    // requested time is inside the period.
					                                    isSummerTime = true;
					                                }
					                            }
					                            // 񂩁Ej܂Ŏ̔ꍇ
					                            else if (stimes_week == now_week)
					                            {
					                                // In the start week, a weekday after the start
					                                // weekday passes. The start weekday itself goes to
					                                // the hour test. Earlier weekdays leave summer time
					                                // off.
					                                if (stimes_dotw < now_dotw)
					                                {
					                                    if (stimee_mon == now_mon)
					                                    {
					                                        if (stimee_week > now_week)
					                                        {
					                                            isSummerTime = true;
					                                        }
					                                        else if (stimee_week == now_week)
					                                        {
					                                            if (stimee_dotw > now_dotw)
					                                            {
					                                                isSummerTime = true;
					                                            }
					                                            else if (stimee_dotw == now_dotw)
					                                            {
					                                                if (stimee_hour > now_hour + timeZone / 60 + 1) // +1͊Kxo
					                                                {
					                                                    isSummerTime = true;
					                                                }
					                                            }
					                                        }
					                                    }
					                                    else
					                                    {
					                                        isSummerTime = true;
					                                    }
					                                }
					                                else if (stimes_dotw == now_dotw)
					                                {
					                                    // On the start day the start hour must be at or
					                                    // before the local hour, with no time-zone term.
					                                    // Example: start hour 2 matches local hours 2
					                                    // through 23.
					                                    if (stimes_hour <= now_hour)
					                                    {
					                                        if (stimee_mon == now_mon)
					                                        {
					                                            if (stimee_week > now_week)
					                                            {
					                                                isSummerTime = true;
					                                            }
					                                            else if (stimee_week == now_week)
					                                            {
					                                                if (stimee_dotw > now_dotw)
					                                                {
					                                                    isSummerTime = true;
					                                                }
					                                                else if (stimee_dotw == now_dotw)
					                                                {
					                                                    if (stimee_hour > now_hour + timeZone / 60 + 1) // +1͊Kxo
					                                                    {
					                                                        isSummerTime = true;
					                                                    }
					                                                }
					                                            }
					                                        }
					                                        else
					                                        {
					                                            // Start passed and the end lies in a later month, so
					                                            // summer time applies.
					                                            isSummerTime = true;
					                                        }
					                                    }
					                                }
					                            }
					                        }
					                        // ܂ ̏ꍇ
					                        else if (stimee_mon == now_mon)
					                        {
					                            // In the end month (when it is not also the start
					                            // month), only the end rule is tested: a later end
					                            // week means still in summer time.
					                            if (stimee_week > now_week)
					                            {
					                                isSummerTime = true;
					                                }
					                            else if (stimee_week == now_week)
					                            {
					                                if (stimee_dotw > now_dotw)
					                                {
					                                    isSummerTime = true;
					                                    }
					                                else if (stimee_dotw == now_dotw)
					                                {
					                                    // Same end-hour test as in the start-month branches:
					                                    // the end hour must exceed local hour + TIMEZONE /
					                                    // 60 + 1.
					                                    if (stimee_hour > now_hour + timeZone / 60 + 1) // +1͊Kxo
					                                    {
					                                        isSummerTime = true;
					                                    }
					                                }
					                            }
					                        }

					                        // Times that pass none of these tests, such as the
					                        // start month before the start week, leave
					                        // isSummerTime false.
					                        break;
					                   }
					            }
					            else
					            {
					                // For DST types other than the camera's own, the summer-time
					                // flag already on the requested AsDateTime is used as given.
					                isSummerTime = asDateTime.Summertime;
					            }


					            // Summer time removes one more hour after the time-zone offset.
					            // Example: 12:00 local with TIMEZONE 60 and summer time gives
					            // 12:00 − 60 − 60 = 10:00.
					            if (isSummerTime)
					            {
					                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
					                                           "SDPlayComponent.GoToDate() : SUMMER TIME IN");
					                // The correction is a fixed 60 minutes, whatever offset the
					                // camera's rule would give.
					                playTime = playTime.AddMinutes(-60);
					            }
					        }
					    }
					    else
					    {
					        // pgUTCɂȂ̂ł̂܂OMT
					        playTime = asDateTime.Gmt;
					    }

					    // Formats as year/month/day, 24-hour time, then a literal ":000" for
					    // milliseconds, using the culture named by CommonConst. Example: 14:05:09
					    // is sent as "…14:05:09:000", so any fraction of a second in playTime is
					    // dropped.
					    webVideoCtrl.RTSPPlayStartDate = playTime.ToString("yyyy/MM/dd HH:mm:ss", new CultureInfo(CommonConst.DATETIME_FORMAT_REGION)) + ":000";
					    // Logs both the string sent to the camera and the original local time, so
					    // the conversions above can be checked side by side.
					    APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
					                               "SDPlayComponent.GoToDate() RTSPPlayStartDate = " +
					                               webVideoCtrl.RTSPPlayStartDate + ", LocalTime = " +
					                               asDateTime.LocalTime.ToString());
					}

				    // UȂ SKIP~
					if (_equipment.AudioSetting)
					{
						// Audio can be on only if the equipment audio setting is on, this screen
						// may carry audio, the camera has an audio function and the channel is
						// number 1. Every other combination sets AudioMode to NONE.
						if (activeX[i].AudioPossibleScreen)
						{
							// AudioFunction 0 or less counts as no audio.
							if (_equipment.AudioFunction > 0)
							{
								// Only channel 1 of the multi-sensor camera carries audio. Other
								// channels are silenced in the else branch.
								if (setInfo.ChNumber == 1)
								{
								    // The audio status stored on the channel is updated only when
								    // the audio icon is shown on this monitor. The control's
								    // AudioMode below is set either way.
								    if (activeX[i].AudioIconDisplayMonitor)
									{
										// Delivery types not listed here leave the stored audio
										// status unchanged.
										switch (setInfo.LogOnInfo.Delivery)
										{
											// Multicast delivery records audio as disabled and not
											// supported, copying the logon's audio mode into the
											// status.
											case Delivery.Multicast:
												setInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disable;
												setInfo.AudioStatus.AudioInfo.AudioMode = setInfo.LogOnInfo.AudioMode;
												setInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.NotSupported;
												break;
											// For the two unicast modes and dual JPEG, audio mode
											// 0 is recorded as not supported. Other modes start
											// audio status monitoring.
											case Delivery.AutoUnicast:
											case Delivery.ManualUnicast:
											case Delivery.DualJpeg:
												// Mode0 stores the same disabled, not-supported
												// status as multicast.
												if (setInfo.LogOnInfo.AudioMode == AudioMode.Mode0)
												{
													setInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disable;
                                                    setInfo.AudioStatus.AudioInfo.AudioMode = setInfo.LogOnInfo.AudioMode;
                                                    setInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.NotSupported;
												}
												else
												{
													// Any non-zero audio mode on these deliveries hands
													// the channel to StartAudioStatus. StopPlay ends it
													// later with StopAudioStatus.
													_equipment.StartAudioStatus(setInfo);
												}
												break;
										}
									}

                                    // Sets the control's audio mode from the channel's logon audio
                                    // mode. Mode0, Mode2 and unknown modes give NONE. Mode1, Mode3
                                    // and Mode4 may give 1, depending on the auto-logon checks
                                    // below.
                                    switch (setInfo.LogOnInfo.AudioMode)
                                    {
                                        // No audio for mode 0.
                                        case AudioMode.Mode0 :	                // AŜȂ
                                            webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
                                            break;
                                        case AudioMode.Mode2:                   // ΘbȂāiďgpmF͂ ȂȂ@D-ImageV[Y͎gpmFLj
                                            webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
                                            break;
                                        // These three modes share one decision: no auto-logon
                                        // record means audio on, and with a record the equipment's
                                        // auto-audio check decides.
                                        case AudioMode.Mode1:                   // Agp
                                        case AudioMode.Mode3:                   // ΘbAĐUȂ
                                        case AudioMode.Mode4:                   // Mۂ̂݉faUȂ
                                            // DualJPEGŃg@CUȂ́AA[sƂȂ
                                            // LogOnInfoManagerĂAuvMہAEF_DEBUGŏFADEBUGOFF̏ꍇ
                                            // AUȂ悤ɂ.
                                            var manager = MultiAutoLogOnInfoManager.Instance;
                                            // The lookup key is the equipment ID, the channel's
                                            // stream type and the camera ID, each as a string. The
                                            // stream type here is the value set earlier in this
                                            // method.
                                            if (!manager.Search(_equipment.EquipmentId.ToString(),
                                                                setInfo.StreamType.ToString(),
                                                                setInfo.CameraId.ToString()))
                                            {
                                                // This break leaves the switch with audio on, so the
                                                // auto-audio check is skipped for channels that have
                                                // no auto-logon record.
                                                webVideoCtrl.AudioMode = 1; // 0FompD-ImageA[JŶLő faUȂ
                                                break;
                                            }

                                            // A true result keeps audio on. A false result turns
                                            // audio off and records Mode0 on the channel.
                                            var isDebug = _equipment.MulticastAutoAudioCheck(setInfo);
                                            if (isDebug)    // DEBUGMہAŶLő faUȂ߂
                                            {
                                                webVideoCtrl.AudioMode = 1; // 0FompD-ImageA[JŶLő faUȂ
                                            }
                                            else            // DEBUGM۔UȂ߁Aᑩ͚Ԃ͂ꑤAMAʂ
                                            {
                                                // With the check false, the control gets no audio
                                                // and the stored status is set to Mode0. Later
                                                // status readers then see audio as off for this
                                                // channel.
                                                webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
                                                // Only the stored mode changes. OutStatus and Result
                                                // set earlier on this pass are left as they are.
                                                setInfo.AudioStatus.AudioInfo.AudioMode = AudioMode.Mode0;
                                            }
                                            break;
                                        // Any audio mode not named above also gets no audio.
                                        default:                                // existɗp\ȓn͂
                                            webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
                                            break;
                                    }
								}
								else
								{
                                    // DualJPEG̏ꍇA
                                    // PPPPIDR`F[̂݉Bされた場合は音声出力を行わない．
                                    // ݒ胂[h̐fňopȂ悤ɂ.
									webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
								}
							}
							else
							{
								// The camera reports no audio function, so the control gets no
								// audio.
								webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
							}
						}
						else
						{
							// This screen is not allowed audio, so the control gets none whatever
							// the camera supports.
							webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
						}
					}
					else
					{
						// Audio is off for the whole equipment.
						webVideoCtrl.AudioMode = (int)AccessType.NONE;   // 0FompŶȂ
					}

                    // Ԑݒ
					switch (setInfo.LogOnInfo.Delivery)
					{
						// Only manual unicast uses the fixed-UDP-port setup. Every other delivery,
						// including multicast and dual JPEG, goes to the auto unicast setup.
						case Delivery.ManualUnicast:
							
                            // Passes the per-channel entry, the control's mute and volume, the SD
                            // stream selector and the channel number. The channel number becomes
                            // the last element of the RTSP path.
                            this.SetWebVideoManualUnicast(webVideoCtrl, setInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, sdStream, activeX[i].ChannelNo);
							break;
						// Multicast and auto unicast are set up by the same helper, so SD playback
						// from a multicast-delivered camera is configured as unicast.
						case Delivery.Multicast:
						case Delivery.AutoUnicast:
						default:
							
                            // The helper differs from the manual one only in setting the UDP port
                            // flexible rather than fixed.
                            this.SetWebVideoAutoUnicast(webVideoCtrl, setInfo, activeX[i].MuteLevel, activeX[i].VolumeLevel, sdStream, activeX[i].ChannelNo);
							break;
					}

					//Xƕ\y
					if ((activeX[0].DotByDotMode == 1) && (ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.DOTBYDOT_PANELNUMBER) >= screenNumber))
					{
						// ƕ\s

						var dispHorizontalNumber = 0;
                        // Dot-by-dot mode is used when the first control has DotByDotMode 1 and
                        // the configured panel limit is at least the pane count. The width is
                        // looked up only for H.264 or H.265. Other formats keep width 0, which
                        // gives a 0×0 decode size.
                        if (this._equipment.ImageFormat == CompressType.H264 || this._equipment.ImageFormat == CompressType.H265)
                        {
                            // Pane counts without a case here, such as 12, keep width 0 and fall
                            // to the 0×0 decode size.
                            switch (screenNumber)
                            {
                                case 1:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_1);
                                    break;
                                case 2:
                                    // Two panes split by divider direction: vertical uses the 2V
                                    // key, and horizontal, default or other values use 2H.
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_2V);
                                            break;
                                        case AreaQuoridorType.Default:
                                        case AreaQuoridorType.Horizontal:
                                        default:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_2H);
                                            break;
                                    }
                                    break;
                                case 4:
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_4V);
                                            break;
                                        case AreaQuoridorType.Default:
                                        case AreaQuoridorType.Horizontal:
                                        default:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_4);
                                            break;
                                    }
                                    break;
                                case 5:
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_5V);
                                            break;
                                        case AreaQuoridorType.Default:
                                        case AreaQuoridorType.Horizontal:
                                        default:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_5H);
                                            break;
                                    }
                                    break;
                                case 6:
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_6V);
                                            break;
                                        case AreaQuoridorType.Horizontal:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_6H);
                                            break;
                                        case AreaQuoridorType.Default:
                                        default:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_6);
                                            break;
                                    }
                                    break;
                                case 9:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_9);
                                    break;
                                case 16:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_16);
                                    break;
                                case 25:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_25);
                                    break;
                                case 36:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_36);
                                    break;
                                case 49:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_49);
                                    break;
                                case 64:
                                    dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_64);
                                    break;
                                // Three panes: vertical uses 3V. Horizontal and default choose 3L
                                // or 3S by pane size.
                                case 3:
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_3V);
                                            break;
                                        case AreaQuoridorType.Default:
                                        case AreaQuoridorType.Horizontal:
                                        default:
                                            // Any layout other than Large, including Single, uses
                                            // the 3S key.
                                            var layoutType = activeX[i].LayoutType;
                                            if (layoutType == AreaLayoutType.Large)
                                            {
                                                dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_3L);
                                            }
                                            else
                                            {
                                                dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_3S);
                                            }
                                            break;
                                    }
                                    break;
                                case 7:
                                    switch (activeX[i].QuoridorType)
                                    {
                                        case AreaQuoridorType.Vertical:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_7V);
                                            break;
                                        case AreaQuoridorType.Horizontal:
                                            dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_7H);
                                            break;
                                        case AreaQuoridorType.Default:
                                        default:
                                            var layoutType = activeX[i].LayoutType;
                                            if (layoutType == AreaLayoutType.Large)
                                            {
                                                dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_7L);
                                            }
                                            else
                                            {
                                                dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_7S);
                                            }
                                            break;
                                    }
                                    break;
                                // Ten and thirteen panes ignore the divider and choose by pane
                                // size only, with non-Large layouts taking the S key.
                                case 10:
                                    var layoutType10 = activeX[i].LayoutType;
                                    if (layoutType10 == AreaLayoutType.Large)
                                    {
                                        dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_10L);
                                    }
                                    else
                                    {
                                        dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_10S);
                                    }
                                    break;
                                case 13:
                                    var layoutType13 = activeX[i].LayoutType;
                                    if (layoutType13 == AreaLayoutType.Large)
                                    {
                                        dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_13L);
                                    }
                                    else
                                    {
                                        dispHorizontalNumber = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.MULTISENSOR_DOTBYDOT_DISP_13S);
                                    }
                                    break;
                            }
                            
                        }
                        // The configured width must equal one of the width constants. Any other
                        // value, like an unlisted pane count, sets 0×0.
                        switch (dispHorizontalNumber)
						{
							// Width 0 sets both decode dimensions to 0.
							case 0:
								webVideoCtrl.MPEG4DecWidth = 0;
								webVideoCtrl.MPEG4DecHeight = 0;
								break;
							// The 3840 width always pairs with the 2160 height constant.
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_3840:
								webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_3840;
                                webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_2160;
								break;
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_2992:
								webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_2992;
                                webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_2992;
								break;
							// The 1920 width picks its height by the first control's divider:
							// vertical gets the 1920 height, horizontal or default get 1280, and
							// other values 0×0.
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_1920:
								switch (activeX[0].QuoridorType)
								{
									case AreaQuoridorType.Vertical:
										webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_1920;
                                        webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_1920;
										break;
									case AreaQuoridorType.Default:
									case AreaQuoridorType.Horizontal:
										webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_1920;
                                        webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_1280;
										break;
									// A divider value other than the three named ones gives 0×0
									// rather than a guessed height.
									default:
										webVideoCtrl.MPEG4DecWidth = 0;
										webVideoCtrl.MPEG4DecHeight = 0;
										break;
								}
								break;
							// The 1280 width pairs with the 1920 height for vertical dividers.
							// Otherwise the height follows the logon ratio: ratio 0 gives 960, any
							// other ratio 720.
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_1280:
								if (activeX[0].QuoridorType != AreaQuoridorType.Vertical)
								{
									// Ratio 0 selects the taller heights. Example: 1280 with ratio
									// 0 gives 1280×960, and ratio 1 gives 1280×720.
									if ((int)setInfo.LogOnInfo.Ratio == 0)
									{
                                        webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_1280;
                                        webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_960;
									}
									else
									{
                                        webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_1280;
                                        webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_720;
									}
								}
								else
								{
                                    webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_1280;
                                    webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_1920;
								}
								break;
							// 640 wide becomes 640×480 for ratio 0 and 640×360 otherwise.
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_640:
								if ((int)setInfo.LogOnInfo.Ratio == 0)
								{
                                    webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_640;
                                    webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_480;
								}
								else
								{
                                    webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_640;
                                    webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_360;
								}
								break;
							// 320 wide becomes 320×240 for ratio 0 and 320×180 otherwise.
							case MultiSensorCameraConst.TERMINAL_DISPWIDTH_320:
								if ((int)setInfo.LogOnInfo.Ratio == 0)
								{
                                    webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_320;
                                    webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_240;
								}
								else
								{
                                    webVideoCtrl.MPEG4DecWidth = MultiSensorCameraConst.TERMINAL_DISPWIDTH_320;
                                    webVideoCtrl.MPEG4DecHeight = MultiSensorCameraConst.TERMINAL_DISPHEIGHT_180;
								}
								break;
							// Unlisted widths leave the decoder size at 0×0.
							default:
								webVideoCtrl.MPEG4DecWidth = 0;
								webVideoCtrl.MPEG4DecHeight = 0;
								break;
						}
						// Turns the control's dot-by-dot view on after the decode size is set.
						webVideoCtrl.DotByDotView(1);
					}
					else
					{
					    // t\s
					    var imageFormat = DecodeSizeCalculation.ImageFormat.MPEG;
                        // For the normal view, H.265 channels use the H264 format of the size
                        // calculator, and all other formats use MPEG. The channel's ImageFormat is
                        // compared as an int.
                        if (setInfo.ImageFormat == (int) CompressType.H265)
                        {
                            imageFormat = DecodeSizeCalculation.ImageFormat.H264;
                        }
                        // Width and height come from the same calculator with the same pane count,
                        // layout, divider and format, so the two stay a matching pair.
                        webVideoCtrl.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.DotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);
						webVideoCtrl.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.DotByDot, activeX[i].LayoutType, activeX[i].QuoridorType, imageFormat);

						// Dot-by-dot view is turned off for the fitted view.
						webVideoCtrl.DotByDotView(0);
						// Electronic zoom is reset to 1 on each restart in this view. The
						// dot-by-dot branch does not set it.
						webVideoCtrl.EleZoom = 1; 
					}

					// F؏ݒ
				    // F؏͕KݒɂȂ̂ŉ̂悤

				    // [UID/pXtJnAJI܂Ƀpi[h/pX}̏ꍇ͐؂̂y[Z[
				    // pX}̏ꍇ͐؂̂y[[htInternet Explorerƌ݊đΉ̂߁A
				    // 󔒂̏ꍇ͔FؕtȂs悤ɕύXB

					if (string.IsNullOrEmpty(_equipment.UserName))
					{
						// An empty or null user name sends empty credentials with the
						// no-authentication flag, so no password is decoded.
						webVideoCtrl.SetUserAuth("", "", (int)ActiveXCommandEnum.FLG_AUTH_NON);
					}
					else
					{
						// The stored password is decoded just before it is passed to the control.
						// The equipment converts its authentication setting into the control's
						// flag.
						webVideoCtrl.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
					}
					// Fԓݒ
					// SDpogÍ

					// ʃEBho40ȏ̂ꍇ͂[ݒglόXã߂ݒl24fpS
                    if (setInfo.LogOnInfo.ImageCaptureMode == ImageCapture.Mode8m_15)
                    {
                        // Only the Mode8m_15 capture mode passes true to the frame-rate
                        // calculation. Every other capture mode passes false with the same pane
                        // count, resolution and layout.
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForMultisensorCamera(screenNumber, setInfo.LogOnInfo.Resolution, activeX[i].LayoutType, activeX[i].QuoridorType, true);
                    }
                    else
                    {
                        webVideoCtrl.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForMultisensorCamera(screenNumber, setInfo.LogOnInfo.Resolution, activeX[i].LayoutType, activeX[i].QuoridorType, false);
                    }

                    // The H.264 decoder choice uses the catalog name, pane count and the first
                    // control's layout type, with null as the last argument.
                    webVideoCtrl.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.DispCatalogName, screenNumber, activeX[0].LayoutType, null);

                    // The HEVC decoder choice uses only the catalog name.
                    webVideoCtrl.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName, null);

					// RfFp2DA3DReadV[Y of
					webVideoCtrl.RecorderType = (int)ActiveXCommandEnum.RECORDER_OLD;

					// քݒ1sied2 0:KpCXύX, 1:sύXAKpCX,2:Kpɂύ
					var resolutionChangeMode = ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.CHANGE_RESOLUTION);
                    // CHANGE_RESOLUTION values 0 and 1 let the equipment adjust the stream mode
                    // for this pane count. Any other value skips the call.
                    if (resolutionChangeMode == MultiSensorCameraConst.CHANGE_RESOLUTION0 || resolutionChangeMode == MultiSensorCameraConst.CHANGE_RESOLUTION1)
					{
						// Receives the same per-channel entry whose StreamType was set earlier in
						// this method.
						_equipment.ChangeStreamModeSet(setInfo, screenNumber, resolutionChangeMode);
					}

                    // SSL on selects the HTTPS scheme for video and audio RTSP, and off selects
                    // HTTP. In both cases IgnoreSSLError is set to the same OFF value.
                    if (this._equipment.SslFlag)
                    {
                        // Certificate errors are not ignored, so an HTTPS camera with a bad
                        // certificate can fail to stream.
                        webVideoCtrl.IgnoreSSLError = (int)ActiveXCommandEnum.FLG_SSL_IGNORE_ERRORS_OFF;
                        webVideoCtrl.RTSPScheme = (int)ActiveXCommandEnum.RTSP_SCHEME_HTTPS;
                        webVideoCtrl.RTSPSchemeAudio = (int)ActiveXCommandEnum.RTSP_SCHEME_HTTPS;
                    }
                    else
                    {
                        webVideoCtrl.IgnoreSSLError = (int)ActiveXCommandEnum.FLG_SSL_IGNORE_ERRORS_OFF;
                        webVideoCtrl.RTSPScheme = (int)ActiveXCommandEnum.RTSP_SCHEME_HTTP;
                        webVideoCtrl.RTSPSchemeAudio = (int)ActiveXCommandEnum.RTSP_SCHEME_HTTP;
                    }

					// SDp[hݒ(HTTP/TCP)
					webVideoCtrl.SDRecorderMode = (int)SdPlayMode.UseUtpForTcp;

				    // With encryption on, the equipment's key is handed to the control. With it
				    // off, an empty password is set, so a key set during an earlier session is
				    // replaced.
				    if (this._equipment.Cipher)		// AESLꂸ݁H
				    {
                        // The key is passed as stored on the equipment.
                        webVideoCtrl.SetAESPassword(_equipment.CipherKey); // pX[hݒ
                    }
                    else
                    {
                        // pX[hł͐ݒϊLXgɎgpĂꍇATeXgRXg͂ӂɂȂ,悤ݒ
                        webVideoCtrl.SetAESPassword("");
                    }

                    // JnO
                    APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                               "SDPlayComponent webVideoCtrl.StartLive() Start");

					// Start of the timing for the StartLive call. The difference is logged in
					// milliseconds below.
					var beforeTime = Environment.TickCount;

                    // A[h𔭉^悤UDPpݒ̕ύXڂ摜ɐԂȊԂƂĂ͈ꎞ፬Ă
                    // ̂ŁAݒ0(static)KvB
                    var beforePort = webVideoCtrl.UDPPort;
					// StartLive is called only after all settings above are in place. The UDP port
					// is read before and after the call because the control may pick a different
					// one while starting.
					webVideoCtrl.StartLive();
                    // This read must follow StartLive to see any port the control chose during
                    // start.
                    var afterPort = webVideoCtrl.UDPPort;

					// RpsՓ˖ruUDP|[g̕ύXɌĂ
					if (beforePort != afterPort)
					{
						// A changed port is recorded with RandomUdpPort so the next port choice
						// starts from the one now in use.
						RandomUdpPort.SetCurPort(afterPort);
					}

					// End of the StartLive timing.
					var afterTime = Environment.TickCount;
					// Converts the tick reading into the elapsed milliseconds that the following
					// log entry reports.
					afterTime = afterTime - beforeTime;
                    APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                               "SDPlayComponent webVideoCtrl.StartLive() End time=" + afterTime);

					// A completed StartLive marks the equipment's health as Ok. After the zoom
					// settings below, the thread sleeps for CAMERA_SD_PLAY_WAIT_TIME milliseconds
					// before moving on.
					_equipment.HealthCheckResult = HealthCheckStatus.Ok;

                    // Ax}`1ʂgĂꂽɒǉ
                    if (screenNumber == MultiSensorCameraConst.SINGLE)
                    {
                        // Applies only when the screen shows a single pane and the user has the
                        // control permission category.
                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
                        {
                            // Either camera support for drag zoom or the control's fixed
                            // electronic zoom is enough to enter this block.
                            if (CapabilityInfoCommon.CheckDragZoomFunction(_equipment.DispCatalogName, _equipment.Version) || activeX[i].FixedEleZoomEnable)
                            {
                                // hbOY[Ȃ
                                APLog.Print(
                                    MultiSensorCameraConst.LOGLABEL,
                                    APLog.LogLevel.Debug,
                                               "SDPlayComponent.GoToDate() カメラ操作不可");

                                // CNx~XƓ悤ɁAmF£txbȈꍇ͉ɔpB
                                webVideoCtrl.VmdEnable = 0;
                                // The IVideoActiveX flag is cleared along with the control's VMD
                                // setting, so UI code that reads DragZoomEnable sees drag zoom as
                                // off.
                                activeX[i].DragZoomEnable = false;

                                // OɈړ̂ݗLɂ
                                webVideoCtrl.SetVMDAreaPattern(0, 1, 0, 0);
                            }
                        }
                    }

                    // SDGRȌăt[Xɂׂɑ҂
                    Thread.Sleep(ConstantManager.Instance.GetAsInt(MultiSensorCameraConst.CAMERA_SD_PLAY_WAIT_TIME));
    			}
				else
                {
                    // Logon failed. Nothing is set on the control and StartLive is not called, but
                    // SDStatus stays 1 and the method still returns true.
                    APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                               "SDPlayComponent ★ログイン失敗=" + setInfo.LogOnInfo.Result);
                    // Certificate errors (general, expired, name mismatch) and refused HTTPS
                    // connections are only logged. Every other failure raises a network error
                    // event with the logon result.
                    if (!setInfo.LogOnInfo.Result.Equals(LogOnResult.CertificateErr)
                        && !setInfo.LogOnInfo.Result.Equals(LogOnResult.CertificateErrExpiredDate)
                        && !setInfo.LogOnInfo.Result.Equals(LogOnResult.CertificateErrNameMismatch)
                        && !setInfo.LogOnInfo.Result.Equals(LogOnResult.HttpsConnectionRefused))
                    {
                        // The event carries InterruptLogOnError, the logon result and the channel
                        // entry so that listeners can tell which channel failed.
                        _equipment.FireNetworkErrorEvent(NetworkErrorStatus.InterruptLogOnError,
                                                         setInfo.LogOnInfo.Result, setInfo);
                    }
                    else
                    {
                        // No event is raised for the certificate and HTTPS cases. The failure is
                        // visible only in this log entry and the result stored on the channel.
                        APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                                   "SDPlayComponent ★証明書エラーの為イベントなし");
                    }
                }
            }

            // Replaces the start tick count with the total milliseconds spent in GoToDate,
            // including the logon, the CGI lookup and the post-start sleep.
            nullTime = Environment.TickCount - nullTime;
            // The closing log entry is labelled StartLive but reports the whole GoToDate duration.
            APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + nullTime);

            // Reached after both successful starts and logon failures, so true means only that the
            // model passed the capability check and no exception was thrown.
            return true;
        }


        /// <summary>
        /// SDőŌւ
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="screenNumber"></param>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Jumping to the latest recording is not performed. The method returns false.
            return false;
		}

        /// <summary>
        /// SDőŌւicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool GoToLast(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns false without changing the control.
            return false;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		public void SkipBlackImage(IVideoActiveX[] activeX)
		{
			// Does nothing for this camera.
			return;
		}

		/// <summary>
		/// enSDp
		/// </summary>
		/// <param name="shareMemName">Xbh</param>
		/// <param name="memMutex"></param>
		/// <param name="areaNo"></param>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		/// <param name="directStep"></param>
		/// <param name="screenNumber"></param>
        /// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
		/// <returns></returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType)
        {
            // Shared memory, area number and mutex are ignored. The direct step and stream
            // arguments go on unchanged.
            return this.DirectFastPlay(activeX, directStep, screenNumber, sdStream, sdDstType);
		}

        /// <summary>
        /// enSDpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="directStep"></param>
        /// <param name="screenNumber"></param>
        /// <param name="sdStream"></param>
        /// <param name="sdDstType"></param>
        /// <returns></returns>
        public bool DirectFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, int sdStream, int sdDstType)
        {
            // Logs under the FastPlay label, because this path sets the speed directly instead of
            // stepping it.
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.FastPlay() Start ip=" + this._equipment.HostName);

            // Pauses a running session before the restart, as the other navigation methods do.
            if (activeX[0].SDStatus == 1)
            {
                this.Pause(activeX, screenNumber);
            }

            var webMedia = (AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost;
            var asDateTime = (AsDateTime) null;
            // The last frame's GMT time becomes the restart point. Without a frame date, GoToDate
            // gets null and restarts without a start time.
            if (activeX[0].FrameDate != null)
            {
                // Same construction as in FastPlay, so both methods resume from the same moment.
                asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.DirectFastPlay() Get FrameDate OK FrameDate = " + asDateTime.LocalTime.ToString());
            }

            // Caps the requested step at 5. Example: 7 becomes 5, while 3 stays 3. There is no
            // lower bound, so 0 or a negative step is stored as it is.
            if (directStep > 5)
            {
                directStep = 5;
            }

            // Overwrites the stored speed instead of stepping it, so a later FastPlay continues
            // from this value.
            activeX[0].SDSpeed = directStep;

            // Fast-forward mode is set before GoToDate, which then writes SDSpeed to FastPlay.
            webMedia.FastPlayMode = (int)ASDBPlayMode.FastForward;
            // Uses the six-argument GoToDate, so isUTC is true and the GMT frame time is sent as
            // it is.
            return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
        }

        /// <summary>
        /// HSDp
        /// </summary>
        /// <param name="shareMemName">Xbh</param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="directStep"></param>
        /// <param name="screenNumber"></param>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex)
        {
            // Returns true without changing the control. Callers receive success although no
            // backward fast play takes place.
            return true;
		}

        /// <summary>
        /// HSDpicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="directStep"></param>
        /// <param name="screenNumber"></param>
        /// <returns></returns>
        public bool DirectBackFastPlay(IVideoActiveX[] activeX, int directStep, int screenNumber)
        {
            // Returns true and does nothing else.
            return true;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool StepUp()
		{
			// Returns false without any action.
			return false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public bool StepDown()
		{
			// Returns false without any action.
			return false;
		}

		/// <summary>
		/// SDpJn
		/// </summary>
		/// <param name="shareMemName">Xbh</param>
		/// <param name="memMutex"></param>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		/// <param name="screenNumber"></param>
		/// <param name="sdStream"></param>
		/// <param name="sdDstType"></param>
        /// <param name="st2"></param>
		public bool StartPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, int sdStream, int sdDstType, bool st2 = false)
		{
             // Oďggf
            APLog.Print(
                MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.StartPlay() Start ip=" + this._equipment.HostName);

			// The host must be an AxWebMedia, or the cast throws. The array is not checked for
			// null or length until GoToDate.
			var quad = (AxWEBMEDIALib.AxWebMedia)activeX[0].AxHost;
			var asDateTime = (AsDateTime)null;
			// A control that is not marked running starts fresh at speed 1 in Play mode with no
			// start date. The camera then chooses where playback begins.
			if (activeX[0].SDStatus != 1)
			{
				// Oďggfΰʂ[
				activeX[0].SDSpeed = 1;

				// SDt[h掾^ɕύXɁɂ[
				quad.FastPlayMode = (int)ASDBPlayMode.Play;

				// Calls the six-argument GoToDate with a null date, so RTSPPlayStartDate is not
				// set in this call.
				return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
			}

            // A running session is paused and then resumed from its last frame at normal speed,
            // which ends any fast-forward.
            this.Pause(activeX, screenNumber);

			// Without a frame date, the running session restarts like a fresh one, with no start
			// time.
			if (activeX[0].FrameDate != null)
			{
				asDateTime = new AsDateTime(activeX[0].FrameDate.Gmt, 0, false);
			}

			// The speed is reset to 1 on this path too, so StartPlay always leaves the control at
			// normal speed.
			activeX[0].SDSpeed = 1;
			quad.FastPlayMode = (int)ASDBPlayMode.Play;

			// Same call as on the fresh-start path, but with the last frame's GMT time when one
			// exists.
			return this.GoToDate(activeX, asDateTime, SdSearchStatus.Still, screenNumber, sdStream, sdDstType);
		}

        /// <summary>
        /// SDpJnicɈ˗j
        /// </summary>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        /// <param name="screenNumber"></param>
        public bool StartPlay(IVideoActiveX[] activeX, int screenNumber)
        {
            // Returns true without starting anything. Only the longer overload performs the start.
            return true;
        }

		/// <summary>
		/// Xgbv
		/// </summary>
		/// <param name="shareMemName"></param>
		/// <param name="memMutex"></param>
		/// <param name="networkErrorStatus"></param>
		/// <param name="procNo"></param>
		/// <param name="activeX"> TŒX }g`DҏzԂ </param>
		public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, int screenNumber)
		{ 
			// Shared memory, process number and mutex are ignored. The network error status is
			// used only for logging.
			return this.StopPlay(activeX, networkErrorStatus, screenNumber);
		}

        /// <summary>
        /// XgbvicɈ˗j
        /// </summary>
        /// <param name="networkErrorStatus"></param>
        /// <param name="activeX"> TŒX }g`DҏzԂ </param>
        public bool StopPlay(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, int screenNumber)
        {
            // The network error status appears only in this log entry and does not change the
            // shutdown steps.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                           "SDPlayComponent.StopPlay() Start ip=" + _equipment.HostName + 
                           ", NetworkErrorStatus=" + networkErrorStatus.ToString());

            // Start tick count for the total time logged at the end.
            var nullTime = Environment.TickCount;

			// A null array throws ArgumentNullException. There is no length check, so an empty
			// array skips the loop and returns true.
			if(activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

            // One pass per array entry. Each pass stops sending, stops the stream, clears the
            // picture and ends the channel's audio status.
            for (var i = 0; i < activeX.Length; i++)
			{
                // Marks the session stopped, so later navigation calls skip the pause and
                // StartPlay takes its fresh-start path.
                activeX[0].SDStatus = 0;
				var webVideoCtrl = (AxWEBMEDIALib.AxWebMedia) activeX[0].AxHost;   	

				// [mۗ~nˑɌĂ͔̂Kv2. [UDP / 2. TCP/HTTP]
				webVideoCtrl.StopSend();	
                
				// Xg~Ajĉ摜Sď	
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                           "SDPlayComponent webVideoCtrl.StopLive() Start");
				// Start of the timing for StopLive.
				var beforeTime = Environment.TickCount;
                // Stops the live stream after StopSend has been called, so audio sending ends
                // before the stream goes down.
                webVideoCtrl.StopLive();	// AgŠƂ
				var afterTime = Environment.TickCount;
				afterTime = afterTime - beforeTime;
                APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                                           "SDPlayComponent webVideoCtrl.StopLive() End time=" + afterTime);
			    
				// Turns off motion-detection drawing on the stopped control.
				webVideoCtrl.VmdEnable = 0;     // hbOY[
                // Removes the last frame from the control after the stream has stopped.
                webVideoCtrl.ClearImage();  // ʂNA ̂ݓ삷@

                // Ends the audio status monitoring that GoToDate may have started with
                // StartAudioStatus for this channel.
                _equipment.StopAudioStatus(_equipment.EncoderChDictionary[activeX[i].ChannelNo]);
			}

            // Total milliseconds spent in StopPlay for the closing log entry.
            nullTime = Environment.TickCount - nullTime;
            APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
                               "SDPlayComponent.StopPlay() End ip=" + _equipment.HostName + ", time=" + nullTime);

            // Always true once the null check passes. Failures inside the control calls surface
            // only as exceptions.
            return true;
        }

        /// <summary>
        /// wHealthCheckResultx̐
        /// </summary>
        public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
        {
            // Logs the call. The new status appears only in the next assignment.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.HealthCheckStatusSet()");

            // Overwrites the equipment's health status with the caller's value, including over the
            // Ok that GoToDate sets after StartLive.
            _equipment.HealthCheckResult = HealthCheckResult;
        }

		/// <summary>
		/// 
		/// </summary>
		/// <param name="webVideoCtrl"></param>
		/// <param name="mute"></param>
		/// <param name="volume"></param>
		private void SetWebVideoMulticast(
            AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
		{
            // Sets up multicast delivery from the equipment-wide logon info rather than from a
            // per-channel entry.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoMulticast() Start");

			// Direct access is the default. The proxy settings below switch the control to proxy
			// access only when the equipment has a proxy enabled.
			webVideoCtrl.AccessType = (int)FwAccessType.Direct;
			// Proxy name and port are copied only when a proxy is enabled. Otherwise the control
			// keeps any values it already had.
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)FwAccessType.Proxy;
			}
            
            // Only H.264 and H.265 set an image format here. Any other format leaves the control's
            // previous value.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H265;
            }

			// Rate estimation is set to the normal mode, as in each of the other setup helpers.
			webVideoCtrl.RateEstimateMode = (int)ActiveXCommandEnum.ESTIMATE_NORMAL;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			// The retry count comes from ActiveXRetryCount, which is -1.
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			// Retry time, HTTP timeout and microphone volume below all use ActiveXRetryTime, so
			// each is 10.
			webVideoCtrl.RetryTime = ActiveXRetryTime;
            // Video is sent as RTSP over HTTP to the converted host name.
            webVideoCtrl.TransMethod = (int)ActiveXCommandEnum.TRANS_RTSP_HTTP;
            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
            // The path is only the storage segment, with no codec, stream, card or channel parts,
            // unlike the unicast setups.
            webVideoCtrl.RTSPPathName = MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE;
			// Multicast mode with the group address and UDP port taken from the equipment's logon
			// info.
			webVideoCtrl.MultiCastMode = (int)ActiveXCommandEnum.FLG_MULTI;
			// A missing multicast address in the logon info goes to the control as it is.
			webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
			webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
			webVideoCtrl.MaxViewRate = MultiSensorCameraConst.ZERO;
			webVideoCtrl.MPEG4ViewMode = (int)ActiveXCommandEnum.FLG_MPEG4VIEW_NORMAL;
			webVideoCtrl.MyPortString = PORT_CAMERA;
			// HTTP timeout is ActiveXRetryTime, the same value as RetryTime.
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;

			// Suffix for the video CGI URLs. Auto stream type adds nothing, Stream2 adds
			// "&stream=2", and Stream1 or any other type adds "&stream=1".
			var streamChOfURL = string.Empty;
			// The equipment-wide stream type decides the suffix, not the channel's StreamType set
			// in GoToDate.
			if (_equipment.StreamType != StreamType.Auto)
			{
				switch (_equipment.StreamType)
				{
					case StreamType.H264Stream1:
                        streamChOfURL = "&stream=1";
                        break;
                    case StreamType.H264Stream2:
                        streamChOfURL = "&stream=2";
						break;
					// Stream types other than the two named ones are sent as stream 1.
					default:
                        streamChOfURL = "&stream=1";
                        break;
				}
			}

            // Start, stop and keep-alive URLs are built as SSLString + ":" + "//" + host + the CGI
            // prefix + the codec-specific CGI + STRING_TO + STRING_UID + logon UID + stream
            // suffix. H.265 only changes the CGI parts.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                // The start URL carries the logon UID and the stream suffix, so the camera starts
                // the chosen stream for this logon.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid + streamChOfURL;
                // The stop URL matches the start URL except for the stop CGI, so the same UID and
                // stream are stopped.
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid + streamChOfURL;

                // The video keep-alive URL is built from the same parts and uses the H.264
                // keep-alive segment.
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                               + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H264
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid + streamChOfURL;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH +
                                             _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID +
                                             _equipment.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH +
                                            _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid + streamChOfURL;

                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH +
                                               _equipment.ConvertedHostName
                                               + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H265
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID +
                                               _equipment.LogOnInfo.Uid + streamChOfURL;
            }

			// The health-check interval is a fixed enum value, the same in every setup helper.
			webVideoCtrl.HealthCheckTime = (int)ActiveXCommandEnum.HEALTH_CHECK_TIME;                                                               // wį䍀Ԃ
            // Audio sending is driven by HTTP events in this mode.
            webVideoCtrl.AudioTransSendMethod = (int)ActiveXCommandEnum.AUDIOSEND_EVT_HTTP;                                   // M@𔻒
            // The audio start and stop URLs carry the UID but no stream suffix, since audio is not
            // tied to a video stream.
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +                              // offer唗JnHTTPURL
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;                             // offer唗IHTTPURL
            // The speaker URL has neither UID nor stream suffix.
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                        + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.DELIVERY_AUDIO_URL;                                  // hAZ[Wo^ƉʂHTTPURL

            // The audio keep-alive URL adds the audio keep-alive segment and the UID.
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                                MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH
                                                + _equipment.ConvertedHostName + MultiSensorCameraConst.MSCSDCG
                                                + MultiSensorCameraConst.KEEP_ALIVE
                                                + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_AUDIO
                                                + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            // AAC is used for received audio here and for sent audio at the end of the method.
            webVideoCtrl.VoiceFormat = (int)ActiveXCommandEnum.AUDIO_AAC;			// AObt@Moded[̐ݒ[˗pĂ[B
			
            // The same logon bitrate is used for receiving and sending.
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;		// QIgpr[gi{1,000Ŏgpj
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;	// MQIgpr[gi{1,000Ŏgpj
			webVideoCtrl.AudioTransMethod = (int)ActiveXCommandEnum.TRANS_HTTP;
			// Mute and volume come straight from the IVideoActiveX values the caller passed. They
			// are not range-checked here.
			webVideoCtrl.Mute = mute;		// IXs}[N=0 قȊȌꍇ̓~[gB
			webVideoCtrl.Volume = volume;	// IXs[ 0`100
			webVideoCtrl.ErrorConcealment = (int)ActiveXCommandEnum.ADUIO_AAC_CONCEAL;
			webVideoCtrl.VoiceBuffer = (int)ActiveXCommandEnum.VOICE_BUFFER_SIZE;					// IXŃobt@[iAwjԁimValueangϐؕpj

			// Receive and send intervals are copied from the logon's InInterval and OutInterval.
			webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;		// IXŃobt@[iAwjԁimValueangϐؕpj
			webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;	// MŏthԁimValueangϐؕpj

			webVideoCtrl.VoiceSendFormat = (int)ActiveXCommandEnum.AUDIO_AAC;		// M`imValueangؕpj

			// 1.27f[^
			// Ax}`IXɗppẍݒ݂͌
			webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoMulticast() End");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="webVideoCtrl"></param>
		/// <param name="mute"></param>
		/// <param name="volume"></param>
		private void SetWebVideoMulticastAutoStart(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume)
		{
            // The multicast auto-start setup leaves the video URLs empty and sends audio over RTP
            // instead of HTTP events.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoMulticastAutoStart() Start");

			// Direct access unless the equipment has a proxy enabled, as in the other setups.
			webVideoCtrl.AccessType = (int)FwAccessType.Direct;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)FwAccessType.Proxy;
			}
            
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H265;
            }

			webVideoCtrl.RateEstimateMode = (int)ActiveXCommandEnum.ESTIMATE_NORMAL;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;
			// Plain HTTP transport is used, and no RTSP host or path is set in this helper.
			webVideoCtrl.TransMethod = (int)ActiveXCommandEnum.TRANS_HTTP;
			// Multicast group and port come from the equipment's logon info.
			webVideoCtrl.MultiCastMode = (int)ActiveXCommandEnum.FLG_MULTI;
			webVideoCtrl.MultiCastAddr = _equipment.LogOnInfo.MulticastAddress;
			webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
			// MaxViewRate uses the enum's initial value here, while the plain multicast setup uses
			// zero.
			webVideoCtrl.MaxViewRate = (int)ActiveXCommandEnum.INIT_VALUE;
			webVideoCtrl.MPEG4ViewMode = (int)ActiveXCommandEnum.FLG_MPEG4VIEW_NORMAL;
			webVideoCtrl.MyPortString = PORT_CAMERA;
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;

			// The suffix is not used for the empty video URLs below, but it is appended to the RTP
			// audio URLs at the end.
			var streamChOfURL = string.Empty;
			if (_equipment.StreamType != StreamType.Auto)
			{
				switch (_equipment.StreamType)
				{
					case StreamType.H264Stream1:
                        streamChOfURL = "&stream=1";
                        break;
                    case StreamType.H264Stream2:
                        streamChOfURL = "&stream=2";
						break;
					default:
                        streamChOfURL = "&stream=1";
                        break;
				}
			}

            // The video start and stop URLs are cleared for both codecs. The auto-start logon has
            // already arranged the stream.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.H264StartUrl = "";

                webVideoCtrl.H264StopUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = "";

                webVideoCtrl.H264StopUrl = "";
            }

			// The health-check interval is still set, but the health-check URL itself is cleared
			// below for both codecs.
			webVideoCtrl.HealthCheckTime = (int)ActiveXCommandEnum.HEALTH_CHECK_TIME;
		    if (_equipment.ImageFormat == CompressType.H264)
		    {
                webVideoCtrl.HealthCheckUrl = "";
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.HealthCheckUrl = "";
            }

			webVideoCtrl.VoiceFormat = (int)ActiveXCommandEnum.AUDIO_AAC;

			webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;
			webVideoCtrl.AudioTransMethod = (int)ActiveXCommandEnum.TRANS_HTTP;

			// Audio sending is driven by RTSP events, unlike the HTTP events used in the other
			// setups.
			webVideoCtrl.AudioTransSendMethod = (int)ActiveXCommandEnum.AUDIOSEND_EVT_RTSP;
			// Receive and send audio ports come from the logon info.
			webVideoCtrl.AudioUDPPort = _equipment.LogOnInfo.AudioUdpPort;
			// DstUDPPort must be set before the RTP send URLs are built, because those URLs read
			// it back from the control.
			webVideoCtrl.DstUDPPort = _equipment.LogOnInfo.OutPort;
            // Audio is sent to the converted host name.
            webVideoCtrl.DstHost = _equipment.ConvertedHostName;		
			webVideoCtrl.Mute = mute;
			webVideoCtrl.Volume = volume;
			webVideoCtrl.ErrorConcealment = (int)ActiveXCommandEnum.ADUIO_AAC_CONCEAL;
			webVideoCtrl.VoiceBuffer = (int)ActiveXCommandEnum.VOICE_BUFFER_SIZE;					// IXŃobt@[iAwj

			webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;	
			webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;	

			webVideoCtrl.VoiceSendFormat = (int)ActiveXCommandEnum.AUDIO_AAC;

			// 1.27f[^
			// Ax}`IXɗppẍݒ݂͌
			webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

			// AudioMyPortString must be set before the RTP URLs below, which read it back from the
			// control as the port parameter name.
			webVideoCtrl.AudioMyPortString = PORT_CAMERA;

			// rďobRpŎgȂ

			// }`Xg[Wo͓męȂAڑ͎sƂāAI
			// I([hłȂ)p̓_JPEG͂ŊmȂ

            webVideoCtrl.RTPUrl = "";
			// Receive-side RTP URLs are left empty. Only the send-side start and stop URLs are
			// filled.
			webVideoCtrl.RTPStopUrl = "";
            // Built from literal parts: scheme, "://", host, the audio CGI with connect=start,
            // protocol rtp and mode out, the UID, then the port parameter name "=" destination
            // port, then the stream suffix. Example: UID 5, port 10000 and Stream2 end with
            // "UID=5&my_port=10000&stream=2".
            webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                            + "/cgi-bin/audio?connect=start&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&"
                                            + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamChOfURL;
			// Same as the start URL with connect=stop, so the same UID and port are released.
			webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + "://" + _equipment.ConvertedHostName
                                            + "/cgi-bin/audio?connect=stop&protocol=rtp&mode=out&UID=" + _equipment.LogOnInfo.Uid + "&"
                                            + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + streamChOfURL;
			// The audio keep-alive URL is cleared in this mode.
			webVideoCtrl.AudioHealthCheckUrl = "";

            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoMulticastAutoStart() End");
		}

		/// <summary>
		/// Auholڑ̐ݒs
		/// </summary>
		/// <param name="webVideoCtrl"></param>
        /// <param name="multiSensorCameraChInfo"></param>
		/// <param name="mute"></param>
		/// <param name="volume"></param>
		/// <param name="ch"></param>
        /// <param name="sdStream"></param>
		private void SetWebVideoAutoUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int sdStream, int ch)
		{
            // Auto unicast setup. It reads UID, ports, bitrate and intervals from the channel's
            // logon info, and the path includes the channel number.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoAutoUnicast() Start");

			// Direct access unless a proxy is enabled on the equipment.
			webVideoCtrl.AccessType = (int)FwAccessType.Direct;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)FwAccessType.Proxy;
			}
            
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int) ActiveXCommandEnum.FORMAT_H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H265;
            }

			webVideoCtrl.RateEstimateMode = (int)ActiveXCommandEnum.ESTIMATE_NORMAL;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;
            // RTSP over HTTP to the converted host. The path below selects the recording on the
            // card.
            webVideoCtrl.TransMethod = (int)ActiveXCommandEnum.TRANS_RTSP_HTTP;
            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

            // Lς
		    if (_equipment.ImageFormat == CompressType.H264)
		    {
                // s[iw/Storage/h264/stream_1/SD1/ch_0xȂǁj
                if (sdStream == MultiSensorCameraConst.SD_PLAY_STREAM)
                {
                    // sdStream equal to SD_PLAY_STREAM selects the stream-2 path, and any other
                    // value selects stream 1. The path is slash, storage, slash, codec, slash,
                    // stream, slash, SD1, slash, then the channel prefix followed by the channel
                    // number, such as 3.
                    webVideoCtrl.RTSPPathName = 
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H264 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_2 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
                else
                {
                    // Same path with the stream-1 segment. For formats other than H.264 and H.265,
                    // no path is assigned and the control keeps its previous one.
                    webVideoCtrl.RTSPPathName =
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H264 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_1 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
		    }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                // s[iw/Storage/h265/stream_1/SD1/ch_0xȂǁj
                if (sdStream == MultiSensorCameraConst.SD_PLAY_STREAM)
                {
                    webVideoCtrl.RTSPPathName = 
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H265 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_2 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
                else
                {
                    webVideoCtrl.RTSPPathName =
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H265 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_1 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
            }
            // Unicast mode with the channel's UDP and destination ports.
            webVideoCtrl.MultiCastMode = (int)ActiveXCommandEnum.FLG_UNICAST;
			// Ports come from the channel's entry, so each channel of the multi-sensor camera can
			// use its own ports.
			webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
			webVideoCtrl.DstUDPPort = multiSensorCameraChInfo.LogOnInfo.OutPort;
			webVideoCtrl.MyPortString = PORT_CAMERA;
			// Flexible UDP port. This is the setting that separates this helper from the manual
			// unicast one, which fixes the port.
			webVideoCtrl.FixUDPPort = (int)ActiveXCommandEnum.UDP_PORT_FLEX;
			webVideoCtrl.MaxViewRate = (int)ActiveXCommandEnum.INIT_VALUE;
			webVideoCtrl.MPEG4ViewMode = (int)ActiveXCommandEnum.FLG_MPEG4VIEW_NORMAL;
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;

			// The stream suffix uses the equipment-wide stream type: Auto adds nothing, Stream2
			// adds "&stream=2", and anything else adds "&stream=1".
			var streamChOfURL = string.Empty;
			if (_equipment.StreamType != StreamType.Auto)
			{
				switch (_equipment.StreamType)
				{
					case StreamType.H264Stream1:
                        streamChOfURL = "&stream=1";
                        break;
                    case StreamType.H264Stream2:
                        streamChOfURL = "&stream=2";
						break;
					default:
                        streamChOfURL = "&stream=1";
                        break;
				}
			}

            // Video start, stop and keep-alive URLs use the channel's UID. For other formats none
            // of them is set.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                // Example layout: SSLString, "://", host, CGI prefix, H.264 CGI, STRING_TO,
                // STRING_UID, channel UID, then the stream suffix.
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                               + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H264
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID +
                                               multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                               + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H265
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID +
                                               multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
            }

			// Health-check interval and HTTP-event audio sending, as in the multicast setup.
			webVideoCtrl.HealthCheckTime = (int)ActiveXCommandEnum.HEALTH_CHECK_TIME;                                                               // wį䍀Ԃ
            webVideoCtrl.AudioTransSendMethod = (int)ActiveXCommandEnum.AUDIOSEND_EVT_HTTP;                                   // M@𔻒
            // The audio URLs use the channel's UID without a stream suffix.
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +                              // offer唗JnHTTPURL
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;   // offer唗IHTTPURL
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                        + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.DELIVERY_AUDIO_URL;                                  // hAZ[Wo^ƉʂHTTPURL

            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                                MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH
                                                + _equipment.ConvertedHostName + MultiSensorCameraConst.MSCSDCG
                                                + MultiSensorCameraConst.KEEP_ALIVE
                                                + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_AUDIO
                                                + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;
            webVideoCtrl.VoiceFormat = (int)ActiveXCommandEnum.AUDIO_AAC;			// AObt@Moded[̐ݒ[˗pĂ[B
			
            // Audio bitrate, mute, volume and intervals follow the same pattern as the multicast
            // setup, with bitrate and intervals from the channel's logon info.
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;		// QIgpr[gi{1,000Ŏgpj
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;	// MQIgpr[gi{1,000Ŏgpj
			webVideoCtrl.AudioTransMethod = (int)ActiveXCommandEnum.TRANS_HTTP;
			webVideoCtrl.Mute = mute;		// IXs}[N=0 قȊȌꍇ̓~[gB
			webVideoCtrl.Volume = volume;	// IXs[ 0`100
			webVideoCtrl.ErrorConcealment = (int)ActiveXCommandEnum.ADUIO_AAC_CONCEAL;
			webVideoCtrl.VoiceBuffer = (int)ActiveXCommandEnum.VOICE_BUFFER_SIZE;					// IXŃobt@[iAwjԁimValueangϐؕpj

			webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;		// IXŃobt@[iAwjԁimValueangϐؕpj
			webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;	// MŏthԁimValueangϐؕpj

			webVideoCtrl.VoiceSendFormat = (int)ActiveXCommandEnum.AUDIO_AAC;		// M`imValueangؕpj

			// 1.27f[^
			// Ax}`IXɗppẍݒ݂͌
			webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoAutoUnicast() End");
		}        
        
		/// <summary>
		/// Manualholڑ̐ݒs
		/// </summary>
		/// <param name="webVideoCtrl"></param>
        /// <param name="multiSensorCameraChInfo"></param>
		/// <param name="mute"></param>
		/// <param name="volume"></param>
        /// <param name="ch"></param>
        /// <param name="sdStream"></param>
		private void SetWebVideoManualUnicast(AxWEBMEDIALib.AxWebMedia webVideoCtrl, MultiSensorCameraChInfo multiSensorCameraChInfo, int mute, int volume, int sdStream, int ch)
		{
            // Manual unicast setup. It matches the auto unicast helper in every assignment except
            // FixUDPPort.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoManualUnicast() Start");

			webVideoCtrl.AccessType = (int)FwAccessType.Direct;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)FwAccessType.Proxy;
			}
            
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H264;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_H265;
            }

			webVideoCtrl.RateEstimateMode = (int)ActiveXCommandEnum.ESTIMATE_NORMAL;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;
			// RTSP over HTTP, with the RTSP host set to the converted host name.
			webVideoCtrl.TransMethod = (int)ActiveXCommandEnum.TRANS_RTSP_HTTP;
            webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;

            // Lς
		    if (_equipment.ImageFormat == CompressType.H264)
		    {
                // s[iw/Storage/h264/stream_1/ch_0xȂǁj
		        if (sdStream == MultiSensorCameraConst.SD_PLAY_STREAM)
		        {
                    // Same storage path rule as auto unicast: SD_PLAY_STREAM selects stream 2, and
                    // any other sdStream selects stream 1, followed by SD1 and the channel number.
                    webVideoCtrl.RTSPPathName = 
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H264 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_2 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
                else
                {
                    webVideoCtrl.RTSPPathName =
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H264 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_1 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
		    }
            else if (_equipment.ImageFormat == CompressType.H265)
		    {
                // s[iw/Storage/h265/stream_1/ch_0xȂǁj
		        if (sdStream == MultiSensorCameraConst.SD_PLAY_STREAM)
		        {
                    webVideoCtrl.RTSPPathName = 
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H265 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_2 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
                else
                {
                    webVideoCtrl.RTSPPathName =
                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STORAGE + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_H265 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_STREAM_1 + MultiSensorCameraConst.STRING_SLASH 
                        + MultiSensorCameraConst.STRING_SD1 + MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_CH + ch;
                }
            }
			// Unicast with the channel's UDP and destination ports.
			webVideoCtrl.MultiCastMode = (int)ActiveXCommandEnum.FLG_UNICAST;
			webVideoCtrl.UDPPort = multiSensorCameraChInfo.LogOnInfo.UdpPort;
			webVideoCtrl.DstUDPPort = multiSensorCameraChInfo.LogOnInfo.OutPort;
			webVideoCtrl.MyPortString = PORT_CAMERA;
            // The fixed UDP port makes the control use the configured port rather than choosing
            // one. GoToDate still records any port change seen across StartLive.
            webVideoCtrl.FixUDPPort = (int)ActiveXCommandEnum.UDP_PORT_FIXED;
			webVideoCtrl.MaxViewRate = (int)ActiveXCommandEnum.INIT_VALUE;
			webVideoCtrl.MPEG4ViewMode = (int)ActiveXCommandEnum.FLG_MPEG4VIEW_NORMAL;
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;

			// The suffix follows the equipment-wide stream type, defaulting to stream 1 for any
			// non-Auto type that is not named.
			var streamChOfURL = string.Empty;
			if (_equipment.StreamType != StreamType.Auto)
			{
				switch (_equipment.StreamType)
				{
					case StreamType.H264Stream1:
                        streamChOfURL = "&stream=1";
                        break;
                    case StreamType.H264Stream2:
                        streamChOfURL = "&stream=2";
						break;
					default:
                        streamChOfURL = "&stream=1";
                        break;
				}
			}

            // Video URLs use the channel's UID and the stream suffix. No URLs are set for formats
            // other than H.264 and H.265.
            if (_equipment.ImageFormat == CompressType.H264)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H264CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;

                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                               + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H264
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
            }
            else if (_equipment.ImageFormat == CompressType.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.H265CG_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                               MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH
                                               + _equipment.ConvertedHostName + MultiSensorCameraConst.MSCSDCG
                                               + MultiSensorCameraConst.KEEP_ALIVE
                                               + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_H265
                                               + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid + streamChOfURL;
            }

			// Audio setup matches the auto unicast helper, including HTTP-event sending and AAC in
			// both directions.
			webVideoCtrl.HealthCheckTime = (int)ActiveXCommandEnum.HEALTH_CHECK_TIME;                                                               // wį䍀Ԃ
            webVideoCtrl.AudioTransSendMethod = (int)ActiveXCommandEnum.AUDIOSEND_EVT_HTTP;                                   // M@𔻒
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;// offer唗IHTTPURL
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                        + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.DELIVERY_AUDIO_URL;  // hAZ[Wo^ƉʂHTTPURL

            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                                MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH
                                                + _equipment.ConvertedHostName + MultiSensorCameraConst.MSCSDCG
                                                + MultiSensorCameraConst.KEEP_ALIVE
                                                + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_AUDIO
                                                + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + multiSensorCameraChInfo.LogOnInfo.Uid;
            webVideoCtrl.VoiceFormat = (int)ActiveXCommandEnum.AUDIO_AAC;			// AObt@Moded[̐ݒ[˗pĂ[B		
            webVideoCtrl.VoiceBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;		// QIgpr[gi{1,000Ŏgpj
            webVideoCtrl.VoiceSendBitRate = multiSensorCameraChInfo.LogOnInfo.AudioBitrate;	// MQIgpr[gi{1,000Ŏgpj
			webVideoCtrl.AudioTransMethod = (int)ActiveXCommandEnum.TRANS_HTTP;
			webVideoCtrl.Mute = mute;		// IXs}[N=0 قȊȌꍇ̓~[gB
			webVideoCtrl.Volume = volume;	// IXs[ 0`100
			webVideoCtrl.ErrorConcealment = (int)ActiveXCommandEnum.ADUIO_AAC_CONCEAL;
			webVideoCtrl.VoiceBuffer = (int)ActiveXCommandEnum.VOICE_BUFFER_SIZE;					// IXŃobt@[iAwjԁimValueangϐؕpj

			webVideoCtrl.VoiceInterval = multiSensorCameraChInfo.LogOnInfo.InInterval;		// IXŃobt@[iAwjԁimValueangϐؕpj
			webVideoCtrl.VoiceSendInterval = multiSensorCameraChInfo.LogOnInfo.OutInterval;	// MŏthԁimValueangϐؕpj

			webVideoCtrl.VoiceSendFormat = (int)ActiveXCommandEnum.AUDIO_AAC;		// M`imValueangؕpj

			// 1.27f[^
			// Ax}`IXɗppẍݒ݂͌
			webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;

            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoManualUnicast() End");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="webVideoCtrl"></param>
		/// <param name="mute"></param>
		/// <param name="volume"></param>
		/// <param name="screenNumber"></param>
		private void SetWebVideoDualJPEG(AxWEBMEDIALib.AxWebMedia webVideoCtrl, int mute, int volume, int screenNumber)
		{
            // Dual-JPEG setup. It picks a JPEG width for the pane count and capture mode, computes
            // a frame rate, and builds the JPEG push, keep-alive and audio URLs from the
            // equipment's logon info.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoDualJPEG() Start");

			webVideoCtrl.AccessType = (int)FwAccessType.Direct;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;
				webVideoCtrl.AccessType = (int)FwAccessType.Proxy;
			}

            // Motion JPEG format with the JPEG transfer mode, unicast, a flexible UDP port and a
            // port string constant that differs from PORT_CAMERA.
            webVideoCtrl.ImageFormat = (int)ActiveXCommandEnum.FORMAT_MJPEG;
			webVideoCtrl.RateEstimateMode = (int)ActiveXCommandEnum.ESTIMATE_NORMAL;
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;
			// JPEG transfer mode. No RTSP host or path is set in this helper.
			webVideoCtrl.TransMethod = (int)ActiveXCommandEnum.JPEG_MODE;
			webVideoCtrl.MultiCastMode = (int)ActiveXCommandEnum.FLG_UNICAST;
			webVideoCtrl.UDPPort = _equipment.LogOnInfo.UdpPort;
            // Uses the STRING_PORT constant, not PORT_CAMERA, as the port string.
            webVideoCtrl.MyPortString = MultiSensorCameraConst.STRING_PORT;
			webVideoCtrl.FixUDPPort = (int)ActiveXCommandEnum.UDP_PORT_FLEX;
			webVideoCtrl.HttpTimeout = ActiveXRetryTime;
			// Holds a width as a decimal string. It is parsed with int.Parse for the frame-rate
			// calculation and appended to the push URL.
			string resolution; 
			int interval;

			// CPjbvׁԂƃebv̒ɂׁÂݒʂ
			switch (_equipment.JpegResolution)
			{
				// Only the USxGA resolution type looks at capture mode, pane count and layout.
				// Every other type maps straight to a fixed width.
				case ResolutionType.USxGA:
					// For each capture mode, the configured name for the pane count goes through
					// ChangeJpegResolution and then CheckJpegResolutionRange. An unlisted pane
					// count throws "screenNumberError".
					if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode3)
					{
						// Pane counts 1, 2, 4, 9, 12, 16, 25, 36, 49 and 64 have one key each.
						// Counts 3, 5, 6, 7, 10 and 13 also depend on layout.
						switch (screenNumber)
						{
							case 1:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_1);
								break;
							case 2:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_2);
								break;
							case 4:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_4);
								break;
							case 5:
                                // The layout is read by casting the control to IVideoActiveX.
                                // Large selects the L key and anything else the S key.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_5_S);
								}
								break;
							case 6:
                                // Six panes: Large takes the L key, a horizontal divider takes S,
                                // and anything else takes the plain 6 key.
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_L);
								}
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Horizontal)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6_S);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_6);
								}
								break;
							case 9:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_9);
								break;
							case 12:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_12);
								break;
							case 16:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_16);
								break;
							case 25:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_25);
								break;
							case 36:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_36);
								break;
							case 49:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_49);
								break;
							case 64:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_64);
								break;
							// Three panes: Large with a vertical divider takes V, other Large
							// takes L, and non-Large takes S. Seven panes follow the same rule.
							case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_3_S);
								}
								break;
							case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_7_S);
								}
								break;
							case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_10_S);
								}
								break;
							case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_3M_13_S);
								}
								break;
							default:
								// This ArgumentException is not caught here and leaves the method.
								throw new ArgumentException("screenNumberError");
						}
						// Replaces the width with "640" unless the model's resolution list
						// contains it. Example: "1920" stays "1920" only if the model lists
						// Full_HD.
						resolution = CheckJpegResolutionRange(resolution);
					}
					else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode13)
					{
						// Mode13 uses the 1.3M keys with the same pane and layout rules as Mode3.
						switch (screenNumber)
						{
							case 1:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_1);
								break;
							case 2:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_2);
								break;
							case 4:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_4);
								break;
							case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_5_S);
								}
								break;
							case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_L);
								}
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Horizontal)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6_S);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_6);
								}
								break;
							case 9:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_9);
								break;
							case 12:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_12);
								break;
							case 16:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_16);
								break;
							case 25:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_25);
								break;
							case 36:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_36);
								break;
							case 49:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_49);
								break;
							case 64:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_64);
								break;
							case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_3_S);
								}
								break;
							case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_7_S);
								}
								break;
							case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_10_S);
								}
								break;
							case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_13M_13_S);
								}
								break;
							default:
								throw new ArgumentException("screenNumberError");
						}
						resolution = CheckJpegResolutionRange(resolution);
					}
                    // J(݁AXGA)
					else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode2)
					{
						// Mode2 uses the 2M keys with the same rules.
						switch (screenNumber)
						{
							case 1:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_1);
								break;
							case 2:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_2);
								break;
							case 4:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_4);
								break;
							case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_5_S);
								}
								break;
							case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_L);
								}
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Horizontal)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6_S);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_6);
								}
								break;
							case 9:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_9);
								break;
							case 12:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_12);
								break;
							case 16:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_16);
								break;
							case 25:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_25);
								break;
							case 36:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_36);
								break;
							case 49:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_49);
								break;
							case 64:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_64);
								break;
							case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_3_S);
								}
								break;
							case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_7_S);
								}
								break;
							case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_10_S);
								}
								break;
							case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_13_S);
								}
								break;
							default:
								throw new ArgumentException("screenNumberError");
						}
						resolution = CheckJpegResolutionRange(resolution);
					}
					else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode2M_R16_9)
					{
						// Mode2M_R16_9 uses the 16:9 2M keys with the same rules.
						switch (screenNumber)
						{
							case 1:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_1);
								break;
							case 2:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_2);
								break;
							case 4:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_4);
								break;
							case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_5_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_5_S);
								}
								break;
							case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_6_L);
								}
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Horizontal)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_6_S);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_6);
								}
								break;
							case 9:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_9);
								break;
							case 12:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_12);
								break;
							case 16:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_16);
								break;
							case 25:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_25);
								break;
							case 36:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_36);
								break;
							case 49:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_49);
								break;
							case 64:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_64);
								break;
							case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_3_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_3_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_3_S);
								}
								break;
							case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_7_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_7_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_7_S);
								}
								break;
							case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_10_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_10_S);
								}
								break;
							case 13:
							    if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_13_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_2M_R16_9_13_S);
								}
								break;
							default:
								throw new ArgumentException("screenNumberError");
						}
						resolution = CheckJpegResolutionRange(resolution);
					}
					else if (_equipment.LogOnInfo.ImageCaptureMode == ImageCapture.Mode8m_15)
					{
						// Mode8m_15 uses the 8M15 keys with the same rules.
						switch (screenNumber)
						{
							case 1:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_1);
								break;
							case 2:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_2);
								break;
							case 4:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_4);
								break;
							case 5:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_5_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_5_S);
								}
								break;
							case 6:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_6_L);
								}
                                else if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Horizontal)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_6_S);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_6);
								}
								break;
							case 9:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_9);
								break;
							case 12:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_12);
								break;
							case 16:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_16);
								break;
							case 25:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_25);
								break;
							case 36:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_36);
								break;
							case 49:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_49);
								break;
							case 64:
								resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_64);
								break;
							case 3:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_3_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_3_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_3_S);
								}
								break;
							case 7:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
                                    if (((IVideoActiveX)webVideoCtrl).QuoridorType == AreaQuoridorType.Vertical)
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_7_V);
									}
									else
									{
										resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_7_L);
									}
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_7_S);
								}
								break;
							case 10:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_10_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_10_S);
								}
								break;
							case 13:
                                if (((IVideoActiveX)webVideoCtrl).LayoutType == AreaLayoutType.Large)
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_13_L);
								}
								else
								{
									resolution = ChangeJpegResolution(JPEG_RESOLUTION_8M15_13_S);
								}
								break;
							default:
								throw new ArgumentException("screenNumberError");
						}
						resolution = CheckJpegResolutionRange(resolution);
					}
					else
					{
						// Other capture modes skip the config: 9 or more panes (9, 16, 25, 36, 49,
						// 64) get 320, and everything else gets 640, including 12 panes. No range
						// check is applied on this path.
						switch (screenNumber)
						{
							case 9:
							case 16:
							case 25:
							case 36:
							case 49:
							case 64:
								// "320" is returned without checking the model's list.
								resolution = "320";
								break;

							default:
								// Any pane count not listed above, including 12, gets "640".
								resolution = "640";
								break;
						}
					}
					// Only USxGA goes through the capture-mode branches. The cases below set
					// widths directly without checking the model.
					break;
				// XGA maps to "2048", the same width CheckJpegResolutionRange uses for XGA.
				case ResolutionType.XGA:
					resolution = "2048";
					break;
				case ResolutionType.SXGA:
				case ResolutionType.HD:
				case ResolutionType.WXGASEC:
					resolution = "1280";
					break;
				case ResolutionType.UXGA:
					resolution = "800";
					break;
				case ResolutionType.VGA:
				case ResolutionType.M4:
				case ResolutionType.M1D4:
				case ResolutionType.M1D9:
				case ResolutionType.M1D16:
				case ResolutionType.M1D36:
					resolution = "640";
					break;
				case ResolutionType.QVGA:
				case ResolutionType.QQVGA:
				case ResolutionType.M1D64:
					resolution = "320";
					break;
				case ResolutionType.Full_HD:
					resolution = "1920";
					break;
                case ResolutionType.Q4XGA:
                    resolution = "1600";
                    break;
                case ResolutionType.WHD4K:
                    resolution = "3840";
                    break;
                case ResolutionType.WE_SVGA:
                    resolution = "2650";
                    break;
				// Unlisted resolution types default to "640".
				default:
					resolution = "640";
					break;
			}

            // ʐM׏A~REXN[~[hׁAraup[They̍BŒ2bɈ񏈗悤ɂׁA
            // ʕ\T\΂΂xɈ擾肢B

            // vZZbg𓯎Ȃ̂ŎʐMׁExN[~[hׁÃvZZbg
            // ΂͕ʃXbhɂKv͂i菇͉̔LQƁj
            // @i̗͂點Ȃvզō͌ɕKvG̓ꂽꍇAŃCNŗpvlܐݒDʂ肵Ƀ
            // lLEQEPHDAuꎞwvo^ĂB

			// SXGA̓C^[lbgn[hCSCGƓ̂
			// 43256172B@ꍇÕR[h͈͓ɂIɂB

			interval = FrameRateCalculation.GetCameraLiveRateForMultisensor(screenNumber, _equipment.AllFrameRate, int.Parse(resolution), _equipment.JpegFrameRate);
			
			// The interval was computed above from pane count, total frame rate, the parsed width
			// and the JPEG frame rate. It is divided by 100 to give the frame rate placed in the
			// push URL.
			webVideoCtrl.MaxViewRate = (int)ActiveXCommandEnum.INIT_VALUE;	

			// ʕ\JPEG[uʐM߂1000{ȊԂɖђ킹pj
            var frameRate = (float)interval / 100f;

            // Logs the interval before division together with the width string, so the value in
            // the URL can be checked against it.
            APLog.Print(MultiSensorCameraConst.LOGLABEL, APLog.LogLevel.Debug,
			    "LiveComponent CapabilityCameraLiveRate=" + interval + "Resolution=" + resolution);


			// The push URL ends with the frame-rate and resolution pairs. The frame rate is
			// formatted with the configured culture. Example: an interval of 150 gives 1.5, and 5
			// gives 0.05.
			webVideoCtrl.JPEGPushUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                        + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.JPEGICG
                                        + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid + CommonConst.STRING_TO +
                                        MultiSensorCameraConst.STRING_FRAMERATE + CommonConst.STRING_EQUAL + frameRate.ToString(new CultureInfo(CommonConst.DATETIME_FORMAT_REGION))+ CommonConst.STRING_TO +
                                        MultiSensorCameraConst.STRING_RESOLUTION + CommonConst.STRING_EQUAL + resolution;

			// The stop URL carries only the UID, without frame rate or resolution.
			webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                           MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                           + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.JPEGICG_STOP
                                           + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            // The JPEG keep-alive URL uses the JPEG keep-alive segment and the UID.
            webVideoCtrl.HealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                          MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                          + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.KEEP_ALIVE
                                          + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_JPEG
                                          + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HealthCheckTime = (int)ActiveXCommandEnum.HEALTH_CHECK_TIME;                                                               // wį䍀Ԃ
            webVideoCtrl.VoiceFormat = (int)ActiveXCommandEnum.AUDIO_AAC;			// AObt@Moded[̐ݒ[˗pĂ[B
			
            webVideoCtrl.VoiceBitRate = _equipment.LogOnInfo.AudioBitrate;		// QIgpr[gi{1,000Ŏgpj
            webVideoCtrl.VoiceSendBitRate = _equipment.LogOnInfo.AudioBitrate;	// MQIgpr[gi{1,000Ŏgpj
			// The receive-side audio transfer method is set to the literal 1. Sending uses HTTP
			// events.
			webVideoCtrl.AudioTransMethod = 1;
			webVideoCtrl.AudioTransSendMethod = (int)ActiveXCommandEnum.AUDIOSEND_EVT_HTTP;
			webVideoCtrl.Mute = mute;		// IXs}[N=0 قȊȌꍇ̓~[gB
			webVideoCtrl.Volume = volume;	// IXs[ 0`100
			webVideoCtrl.VoiceBuffer = (int)ActiveXCommandEnum.VOICE_BUFFER_SIZE;					// IXŃobt@[iAwjԁimValueangϐؕpj

			webVideoCtrl.VoiceInterval = _equipment.LogOnInfo.InInterval;		// IXŃobt@[iAwjԁimValueangϐؕpj
			webVideoCtrl.VoiceSendInterval = _equipment.LogOnInfo.OutInterval;	// MŏthԁimValueangϐؕpj

			webVideoCtrl.VoiceSendFormat = (int)ActiveXCommandEnum.AUDIO_AAC;		// M`imValueangؕpj

			// 1.27f[^
			// Ax}`IXɗppẍݒ݂͌
			webVideoCtrl.MicrophoneVolume = ActiveXRetryTime;
			// Public audio push start and stop URLs are set in addition to the send, keep-alive
			// and speaker URLs that follow.
			webVideoCtrl.HTTPPushUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                       MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                       + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_PUBLICA
                                       + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
			webVideoCtrl.HTTPPushStopUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_PUBLICA_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            // The audio send URLs match those of the other setups and carry the equipment-wide
            // UID.
            webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                             MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                             + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO
                                             + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                            MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                            + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.AUDIO_STOP
                                            + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid; // offer唗IHTTPURL
            webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON +
                                                MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH
                                                + _equipment.ConvertedHostName + MultiSensorCameraConst.MSCSDCG
                                                + MultiSensorCameraConst.KEEP_ALIVE
                                                + MultiSensorCameraConst.MSCSDCG_KEEP_ALIVE_AUDIO
                                                + CommonConst.STRING_TO + MultiSensorCameraConst.STRING_UID + _equipment.LogOnInfo.Uid;
            webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + MultiSensorCameraConst.STRING_COLON + 
                                        MultiSensorCameraConst.STRING_SLASH + MultiSensorCameraConst.STRING_SLASH + _equipment.ConvertedHostName
                                        + MultiSensorCameraConst.MSCSDCG + MultiSensorCameraConst.DELIVERY_AUDIO_URL;  // hAZ[Wo^ƉʂHTTPURL

            // Marks the end of the dual-JPEG setup in the debug log.
            APLog.Print(MultiSensorCameraConst.LOGLABEL,
                APLog.LogLevel.Debug,
                "LiveComponent.SetWebVideoDualJPEG() End");
		}

		/// <summary>
		/// JPEGɐMɕ´\ɕϊ
		/// </summary>
		/// <param name="resolution"></param>
        /// <returns>ʕ\ɂݒl</returns>
		private string ChangeJpegResolution(string resolution)
		{
			// Maps a configured resolution name to a width string: QVGA 320, VGA 640, SVGA 800,
			// SXVGA 1280, QXGA 2048, FHD 1920, and "3840" or "1600" unchanged.
			string buff;

			// A null input matches no case and reaches the default branch.
			switch (resolution)
			{
				case "QVGA":
					buff = "320";
					break;
				case "VGA":
					buff = "640";
					break;
				case "SVGA":
					buff = "800";
					break;
				case "SXVGA":
                    buff = "1280";
					break;
				case "QXGA":
                    buff = "2048";
					break;
				case "FHD":
                    buff = "1920";
					break;
				// "3840" and "1600" are already widths and pass through unchanged.
				case "3840":
                    buff = "3840";
					break;
				case "1600":
                    buff = "1600";
					break;
				default:
					// Any other name, including null or an empty string, throws
					// ArgumentNullException with "JpegResolutionError" as its parameter name. The
					// exception leaves SetWebVideoDualJPEG.
					throw new ArgumentNullException("JpegResolutionError");
			}
			// The result is always one of the eight width strings above.
			return buff;
		}

		/// <summary>
		/// JPEGɉ𑜓xL͈͒ɂ邩
		/// </summary>
		/// <param name="resolution"></param>
		/// <returns></returns>
		private string CheckJpegResolutionRange(string resolution)
		{
			// IɕԂ悤ɕύX
			// dNX
			const string defaultResolution = "640";			// ʏ̏ꍇ͕ύXȂ

			// "640" is returned when the model does not list the requested width.
			var buff = defaultResolution;

			// IEJEĆgHDH.264CẊmFs͂Ȃ悤Ɏgp𑜓
            var resTypes = CapabilityInfoCommon.GetResolutionTypes(_equipment.DispCatalogName, _equipment.Version);

			// Walks the resolution types the model supports for its catalog name and version,
			// stopping at the first that matches the request.
			foreach (ResolutionType resType in resTypes)
			{
				string resSize;
				// Uses the same type-to-width table as SetWebVideoDualJPEG, so a requested width
				// matches only if a listed type has that exact string.
				switch (resType)
				{
                    case ResolutionType.XGA:
                        resSize = "2048"; 
                        break;
                    case ResolutionType.SXGA:
                    case ResolutionType.HD:
                    case ResolutionType.WXGASEC:
                        resSize = "1280"; 
                        break;
                    case ResolutionType.UXGA:
                        resSize = "800"; 
                        break;
                    case ResolutionType.VGA:
                    case ResolutionType.M4:
                    case ResolutionType.M1D4:
                    case ResolutionType.M1D9:
                    case ResolutionType.M1D16:
                    case ResolutionType.M1D36:
                        resSize = "640"; 
                        break;
                    case ResolutionType.QVGA:
                    case ResolutionType.QQVGA:
                    case ResolutionType.M1D64:
                        resSize = "320"; 
                        break;
                    case ResolutionType.Full_HD:
                        resSize = "1920"; 
                        break;
                    case ResolutionType.Q4XGA:
                        resSize = "1600"; 
                        break;
                    case ResolutionType.WHD4K:
                        resSize = "3840"; 
                        break;
                    case ResolutionType.WE_SVGA:
                        resSize = "2650"; 
                        break;
                    // Types not in the table map to an empty string and are skipped.
                    default:
                        resSize = string.Empty; 
                        break;
				}

				// Skips the empty mappings, so only real widths are compared.
				if (!string.IsNullOrEmpty(resSize))
				{
					// JPEGɐMɕ´\ɕϊĔȂ悤ɁAЂԂgp
					if (resolution == resSize)
					{
						// A supported width is returned unchanged. Example: "1280" matches when
						// the model lists SXGA, HD or WXGASEC.
						buff = resolution;
						// Stops at the first match. Later entries cannot change the result.
						break;
					}
				}
			}

			// Either the requested width, if a listed type matches it, or the "640" default.
			return buff;
		}

        /// <summary>
        /// R}bvOJnio/or/fio)
        /// </summary>
        /// <param name="activeX">12ḻNX </param>
        /// <param name="shareMemName"></param>
        /// <param name="memMutex"></param>
        /// <param name="areaNo"></param>
        /// <param name="screenNumber"></param>
        public bool StartRecoveryPlay(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool st2 = false)
        {
            // Recovery playback is not performed for this camera. The method returns false.
            return false;
        }
	}
}
