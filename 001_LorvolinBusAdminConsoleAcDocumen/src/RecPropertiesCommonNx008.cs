using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // ********************************************************
    // common
    // ********************************************************
    public class RecPropertiesCommonNx008 : RecPropertiesCommonNx007
    {
        /// <summary>
        /// The two privacy arrays are parallel, with 192 entries each and one per camera slot.
        /// Index i in one corresponds to index i in the other.
        /// </summary>
        protected byte[] m_bPrivacyRecCam;
        protected byte[] m_bPrivacyPairCH;
        protected byte m_bViewCam;
        /// <summary>
        /// The alarm names are filled with empty strings in Initialize, so reads return a string,
        /// not null, until a setter stores null.
        /// </summary>
        protected string[] m_strExtraAlarmName;
        /// <summary>
        /// Message ids are held as ushort. The text limit keeps entries to 3 digits in the range 0
        /// to 255.
        /// </summary>
        protected ushort[] m_bExtraAlarmMsgId;

        public enum Nx1MaxValues
        {
            Dummy = 0,
            CamDetect = 192,
            Date = 7,
            TimeTable = 6,
            LayoutAllocate = 2,
            RegCamera = 32,
            CmdAlarm = 128,
            TermAlarm = 9,
            FullScreen = 40,
            NwPort = 3,
            SendMail = 4,
            SendPanp = 8,
            Levels = 4,
            Admin = 1,
            Users = 32,
            Hosts = 32,
            TimeScheduleTbl = 9,
            SpecialDay = 30,
            EventType = 4,				// event type : alarm2,key High,key Low,
            Schedule = 16,			// Schedule(program)
            FaceCam = 4,			// face camera max
            MacAddr = 6,			// mac address
            NetMelbetecAlarmRetry = 8,	//retry max
            DefFaceCamCh = 2,			// recorder default face camera
            CamGroup = 8,
            CamSummerTime = 2,	// (0:none; 1:more than one time zone from gmt; 2:for more than one zone)
            CamAudioHold = 64,
            NasDst = 2,			//for TimeZone list of NAS(NTP)
            NasScheduleNum = 2,	//number of schedules of NAS
            FailDst = 5,			//The number of destinations of email in case of sending failure 
            StaticRotes = 20,
            ExtralmNum = 8,
            ExtralmMesID = 255,
        }

        public enum Nx2MaxValues
        {
            Dummy = 0,
            CamDetect = 192,
            Date = 7,
            TimeTable = 6,
            LayoutAllocate = 2,
            RegCamera = 32,
            CmdAlarm = 128,
            TermAlarm = 9,
            FullScreen = 40,
            NwPort = 3,
            SendMail = 4,
            SendPanp = 8,
            Levels = 4,
            Admin = 1,
            Users = 32,
            Hosts = 32,
            TimeScheduleTbl = 9,
            SpecialDay = 30,
            EventType = 4,				// event type : alarm2,key High,key Low,
            Schedule = 16,			// Schedule(program)
            FaceCam = 4,			// face camera max
            MacAddr = 6,			// mac address
            NetMelbetecAlarmRetry = 8,	//retry max
            DefFaceCamCh = 2,			// recorder default face camera
            CamGroup = 8,
            CamSummerTime = 2,	// (0:none; 1:more than one time zone from gmt; 2:for more than one zone)
            CamAudioHold = 64,
            NasDst = 2,			//for TimeZone list of NAS(NTP)
            NasScheduleNum = 2,	//number of schedules of NAS
            FailDst = 5,			//The number of destinations of email in case of sending failure 
            StaticRotes = 20,
            ExtralmNum = 8,
        }

        public enum Nx3MaxValues
        {
            Dummy = 0,
            CamDetect = 192,
            Date = 7,
            TimeTable = 6,
            LayoutAllocate = 2,
            RegCamera = 32,
            CmdAlarm = 128,
            TermAlarm = 9,
            FullScreen = 40,
            NwPort = 3,
            SendMail = 4,
            SendPanp = 8,
            Levels = 4,
            Admin = 1,
            Users = 32,
            Hosts = 32,
            TimeScheduleTbl = 9,
            SpecialDay = 30,
            EventType = 4,				// event type : alarm2,key High,key Low,
            Schedule = 16,			// Schedule(program)
            FaceCam = 4,			// face camera max
            MacAddr = 6,			// mac address
            NetMelbetecAlarmRetry = 8,	//retry max
            DefFaceCamCh = 2,			// recorder default face camera
            CamGroup = 8,
            CamSummerTime = 2,	// (0:none; 1:more than one time zone from gmt; 2:for more than one zone)
            CamAudioHold = 64,
            NasDst = 2,			//for TimeZone list of NAS(NTP)
            NasScheduleNum = 2,	//number of schedules of NAS
            FailDst = 5,			//The number of destinations of email in case of sending failure 
            StaticRotes = 20,
            ExtralmNum = 8,
        }

        public enum Nx4MaxValues
        {
            Dummy = 0,
            CamDetect = 192,
            Date = 7,
            TimeTable = 6,
            LayoutAllocate = 2,
            RegCamera = 128,
            CmdAlarm = 128,
            TermAlarm = 32,
            FullScreen = 40,
            NwPort = 3,
            SendMail = 4,
            SendPanp = 8,
            Levels = 4,
            Admin = 1,
            Users = 32,
            Hosts = 32,
            TimeScheduleTbl = 9,
            SpecialDay = 30,
            EventType = 4,				// event type : alarm2,key High,key Low,
            Schedule = 16,			// Schedule(program)
            FaceCam = 4,			// face camera max
            MacAddr = 6,			// mac address
            NetMelbetecAlarmRetry = 8,	//retry max
            DefFaceCamCh = 2,			// recorder default face camera
            CamGroup = 8,
            CamSummerTime = 2,	// (0:none; 1:more than one time zone from gmt; 2:for more than one zone)
            CamAudioHold = 64,
            NasDst = 2,			//for TimeZone list of NAS(NTP)
            NasScheduleNum = 2,	//number of schedules of NAS
            FailDst = 5,			//The number of destinations of email in case of sending failure 
            StaticRotes = 20,
            ExtralmNum = 8,
            /// <summary>
            /// The name limit is 16 characters. The message id limit is up to 3 digits, with 255 as
            /// the largest value.
            /// </summary>
            ExtralmNameLen = 16,
            ExtralmMesID = 255,
            ExtralmMesIDLenMax = 3,
        }
        protected enum RecModelId
        {
            Dummy = 0,
            NX100 = 100,
            NX200 = 200,
            NX300 = 300,
            NX400 = 400,
        }
        public RecPropertiesCommonNx008()
        {

        }
        protected override void Initialize()
        {
            base.Initialize();

            // Sized to 192 to match the per-camera arrays of the earlier level.
            m_bPrivacyRecCam = new byte[192];
            m_bPrivacyPairCH = new byte[192];
            // Both alarm arrays hold ExtralmNum (8) entries, so valid indexes are 0 to 7.
            m_strExtraAlarmName = new string[(int)Nx4MaxValues.ExtralmNum];
            m_bExtraAlarmMsgId = new ushort[(int)Nx4MaxValues.ExtralmNum];

            for (int i = 0; i < (int)Nx4MaxValues.ExtralmNum; i++)
            {
                // The empty-string fill means callers do not need a null check after Initialize.
                m_strExtraAlarmName[i] = string.Empty;
            }

        }
        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            Hashtable idAndWordEvntViewCam = new Hashtable();
            // This string table has keys 0 and 1, which must match the options returned for 1025.
            idAndWordEvntViewCam.Add(0, m_wordCtrl.GetWord(6040079));
            idAndWordEvntViewCam.Add(1, m_wordCtrl.GetWord(6030245));
            m_tblStrings.Add(1025, idAndWordEvntViewCam);

        }

        protected override void CreateSetValueTable()
        {
            base.CreateSetValueTable();

            // Ids 1023, 1024, 1026 and 1027 are indexed. Only 1025 is a single value.
            m_fSetValue.Add(1023, new SetValInt_Idx(SetValNwCamSetPrivacyRecCamNx4));
            m_fSetValue.Add(1024, new SetValInt_Idx(SetValNwCamSetPrivacyPairCHNx4));
            m_fSetValue.Add(1025, new SetValInt(SetValRECEvtEvntViewCamNx4));
            m_fSetValue.Add(1026, new SetValString_Idx(SetValExtraAlarmNameNx4));
            m_fSetValue.Add(1027, new SetValInt_Idx(SetValExtraAlarmMsgIdNx4));
        }

        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();

            m_fGetValue.Add(1023, new GetValInt_Idx(GetValNwCamSetPrivacyRecCamNx4));
            m_fGetValue.Add(1024, new GetValInt_Idx(GetValNwCamSetPrivacyPairCHNx4));
            m_fGetValue.Add(1025, new GetValInt(GetValRECEvtEvntViewCamNx4));
            m_fGetValue.Add(1026, new GetValString_Idx(GetValExtraAlarmNameNx4));
            m_fGetValue.Add(1027, new GetValInt_Idx(GetValExtraAlarmMsgIdNx4));
        }

        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();
            // Only 1025 gets an option list. The others are per-index numbers or text.
            m_fGetOption.Add(1025, new GetOptNone(GetOptRECEvtEvntViewCamNx4));

        }

        protected override void CreateCheckValueTable()
        {
            base.CreateCheckValueTable();
        }

        protected override void CreateGetTextPropTable()
        {
            base.CreateGetTextPropTable();

            // Uses indexer assignment, which replaces any entry the base already holds for these
            // ids instead of adding a new one.
            m_fGetTxtProp[1026] = new GetTextProp(GetTxtPropExtraAlarmNameNx4);
            m_fGetTxtProp[1027] = new GetTextProp(GetTxtPropExtraAlarmMsgIdNx4);
        }


        // SetValue *********************************
        protected virtual int SetValNwCamSetPrivacyRecCamNx4(int index, int value)
        {
            // The index must be 0 to 191. The value is cut to its low 8 bits.
            m_bPrivacyRecCam[index] = (byte)value;
            return 0;
        }

        protected virtual int SetValNwCamSetPrivacyPairCHNx4(int index, int value)
        {
            m_bPrivacyPairCH[index] = (byte)value;
            return 0;
        }

        protected virtual int SetValRECEvtEvntViewCamNx4(int value)
        {
            // The value is stored as a byte. The options offered for it are 0 and 1.
            m_bViewCam = (byte)value;
            return 0;
        }

        protected virtual int SetValExtraAlarmNameNx4(int index, string value)
        {
            // The index must be 0 to 7. This setter does no length check itself; the 16-character
            // limit is set through the text property.
            m_strExtraAlarmName[index] = value;
            return 0;
        }

        protected virtual int SetValExtraAlarmMsgIdNx4(int index, int value)
        {
            // The unchecked cast to ushort keeps the low 16 bits, so 70000 is stored as 4464.
            m_bExtraAlarmMsgId[index] = (ushort)value;
            return 0;
        }


        // GetValue *********************************
        protected virtual int GetValNwCamSetPrivacyRecCamNx4(int index, ref int value)
        {
            value = m_bPrivacyRecCam[index];
            return 0;
        }

        protected virtual int GetValNwCamSetPrivacyPairCHNx4(int index, ref int value)
        {
            value = m_bPrivacyPairCH[index];
            return 0;
        }

        protected virtual int GetValRECEvtEvntViewCamNx4(ref int value)
        {
            value = m_bViewCam;
            return 0;
        }

        protected virtual int GetValExtraAlarmNameNx4(int index, ref string value)
        {
            // Returns an empty string for any slot that was never set, because of the fill in
            // Initialize.
            value = m_strExtraAlarmName[index];
            return 0;
        }

        protected virtual int GetValExtraAlarmMsgIdNx4(int index, ref int value)
        {
            // The ushort widens to an int between 0 and 65535.
            value = m_bExtraAlarmMsgId[index];
            return 0;
        }


        // GetOption ********************************
        protected virtual int GetOptRECEvtEvntViewCamNx4(ref int[] propOptions)
        {
            // A new array is built on each call, holding the keys of the 1025 string table.
            int[] options = { 0, 1 };
            propOptions = options;
            return 0;
        }

        protected int GetTxtPropExtraAlarmNameNx4(ref TextProperty properties)
        {
            // Limits an alarm name to at most ExtralmNameLen (16) characters.
            properties = new TextProperty(0, (uint)Nx4MaxValues.ExtralmNameLen, false, true, false, 0, "");
            return 0;
        }

        protected int GetTxtPropExtraAlarmMsgIdNx4(ref TextProperty properties)
        {
            // Limits the message id text to 3 characters and its value to 0 to 255.
            properties = new TextProperty(0, (uint)Nx4MaxValues.ExtralmMesIDLenMax, 0, (uint)Nx4MaxValues.ExtralmMesID, false, true, true, 2);

            return 0;
        }
    }
}
