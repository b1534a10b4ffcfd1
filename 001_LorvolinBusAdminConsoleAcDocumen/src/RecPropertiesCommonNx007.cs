using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // ********************************************************
    // common
    // ********************************************************
    public class RecPropertiesCommonNx007 : RecPropertiesCommonNx006
    {
        /// <summary>
        /// The version, auth and encryption types are stored as bytes. Each is an index into its
        /// string table.
        /// </summary>
        protected byte m_bNwSnmpExtVersion;
        protected byte m_bNwSnmpExtAuthType;
        protected byte m_bNwSnmpExtEncType;
        /// <summary>
        /// The user name and password are kept as given. This level does no length check and
        /// registers no text limit for them.
        /// </summary>
        protected string m_bNwSnmpExtUserName;
        protected string m_bNwSnmpExtPassword;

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
        }
        protected enum RecModelId
        {
            Dummy = 0,
            NX100 = 100,
            NX200 = 200,
            NX300 = 300,
            NX400 = 400,
        }
        public RecPropertiesCommonNx007()
        {
        }
        protected override void Initialize()
        {
            // Adds no state, because every new field is a scalar or a string.
            base.Initialize();
        }
        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            Hashtable idAndWordSnmpExtVer = new Hashtable();
            // The keys 0, 1 and 2 must stay in step with the options returned by
            // GetOptNwCamSetSnmpVersionNx4.
            idAndWordSnmpExtVer.Add(0, m_wordCtrl.GetWord(6060111)); //"V2c"
            idAndWordSnmpExtVer.Add(1, m_wordCtrl.GetWord(6060112)); //"V3(No Encryption)"
            idAndWordSnmpExtVer.Add(2, m_wordCtrl.GetWord(6060113)); //"V3(Encryption)"
            // Ids 1018, 1019 and 1020 also have entries in the option table. 1021 and 1022 are
            // strings and have none.
            m_tblStrings.Add(1018, idAndWordSnmpExtVer);

            Hashtable idAndWordSnmpExtAuthType = new Hashtable();
            // Keys 0 and 1 must match the auth-type options.
            idAndWordSnmpExtAuthType.Add(0, m_wordCtrl.GetWord(6060118)); //"MD5"
            idAndWordSnmpExtAuthType.Add(1, m_wordCtrl.GetWord(6060119)); //"SHA"
            m_tblStrings.Add(1019, idAndWordSnmpExtAuthType);

            Hashtable idAndWordSnmpExtEncType = new Hashtable();
            // Keys 0 and 1 must match the encryption-type options.
            idAndWordSnmpExtEncType.Add(0, m_wordCtrl.GetWord(6060121)); //"DES"
            idAndWordSnmpExtEncType.Add(1, m_wordCtrl.GetWord(6060122)); //"AES"
            m_tblStrings.Add(1020, idAndWordSnmpExtEncType);
        }

        protected override void CreateSetValueTable()
        {
            base.CreateSetValueTable();

            // The three int properties use plain setters. There is no range check, so a value
            // outside the option list is stored unchanged after the byte cast.
            m_fSetValue.Add(1018, new SetValInt(SetValNwSnmpExtVersionNx4));
            m_fSetValue.Add(1019, new SetValInt(SetValNwSnmpExtAuthTypeNx4));
            m_fSetValue.Add(1020, new SetValInt(SetValNwSnmpExtEncTypeNx4));
            // Ids 1021 and 1022 are strings with no option, check or text-prop entry at this
            // level.
            m_fSetValue.Add(1021, new SetValString(SetValNwSnmpExtUserNameNx4));
            m_fSetValue.Add(1022, new SetValString(SetValNwSnmpExtPasswordNx4));
        }

        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();

            // Each getter must use the same id as its setter so that a value read back matches
            // what was written.
            m_fGetValue.Add(1018, new GetValInt(GetValNwSnmpExtVersionNx4));
            m_fGetValue.Add(1019, new GetValInt(GetValNwSnmpExtAuthTypeNx4));
            m_fGetValue.Add(1020, new GetValInt(GetValNwSnmpExtEncTypeNx4));
            m_fGetValue.Add(1021, new GetValString(GetValNwSnmpExtUserNameNx4));
            m_fGetValue.Add(1022, new GetValString(GetValNwSnmpExtPasswordNx4));
        }

        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // Only the list-type properties get an option entry, because the string ones have no
            // fixed choices.
            m_fGetOption.Add(1018, new GetOptNone(GetOptNwCamSetSnmpVersionNx4));
            m_fGetOption.Add(1019, new GetOptNone(GetOptNwCamSetSnmpAuthTypeNx4));
            m_fGetOption.Add(1020, new GetOptNone(GetOptNwCamSetSnmpEncTypeNx4));
        }

        protected override void CreateCheckValueTable()
        {
            // Nothing is added to the check table, so these five ids fall back to whatever the
            // base does for ids it does not know.
            base.CreateCheckValueTable();

        }

        protected override void CreateGetTextPropTable()
        {
            base.CreateGetTextPropTable();
        }


        // SetValue *********************************
        protected virtual int SetValNwSnmpExtVersionNx4(int value)
        {
            // With the default unchecked cast only the low 8 bits are kept. For example, 258 is
            // stored as 2, which reads back as a valid version option.
            m_bNwSnmpExtVersion = (byte)value;
            return 0;
        }

        protected virtual int SetValNwSnmpExtAuthTypeNx4(int value)
        {
            m_bNwSnmpExtAuthType = (byte)value;
            return 0;
        }

        protected virtual int SetValNwSnmpExtEncTypeNx4(int value)
        {
            m_bNwSnmpExtEncType = (byte)value;
            return 0;
        }

        protected virtual int SetValNwSnmpExtUserNameNx4(string value)
        {
            // A null value is stored as null. The getter would then return null.
            m_bNwSnmpExtUserName = value;
            return 0;
        }

        protected virtual int SetValNwSnmpExtPasswordNx4(string value)
        {
            m_bNwSnmpExtPassword = value;
            return 0;
        }


        // GetValue *********************************
        protected virtual int GetValNwSnmpExtVersionNx4(ref int value)
        {
            // Widening the byte means the result is always between 0 and 255.
            value = m_bNwSnmpExtVersion;
            return 0;
        }

        protected virtual int GetValNwSnmpExtAuthTypeNx4(ref int value)
        {
            value = m_bNwSnmpExtAuthType;
            return 0;
        }

        protected virtual int GetValNwSnmpExtEncTypeNx4(ref int value)
        {
            value = m_bNwSnmpExtEncType;
            return 0;
        }

        protected virtual int GetValNwSnmpExtUserNameNx4(ref string value)
        {
            // May return null if nothing was set or null was stored, because the field has no
            // initial value here.
            value = m_bNwSnmpExtUserName;
            return 0;
        }

        protected virtual int GetValNwSnmpExtPasswordNx4(ref string value)
        {
            value = m_bNwSnmpExtPassword;
            return 0;
        }

        // GetOption ********************************
        protected virtual int GetOptNwCamSetSnmpVersionNx4(ref int[] propOptions)
        {
            // A new array is built on each call, so callers may change it without affecting later
            // calls. The values are the string table keys 0 to 2.
            int[] options = { 0, 1, 2 };
            propOptions = options;
            return 0;
        }


        protected virtual int GetOptNwCamSetSnmpAuthTypeNx4(ref int[] propOptions)
        {
            // Only keys 0 and 1 are offered, matching the two auth-type strings.
            int[] options = { 0, 1 };
            propOptions = options;
            return 0;
        }


        protected virtual int GetOptNwCamSetSnmpEncTypeNx4(ref int[] propOptions)
        {
            // Only keys 0 and 1 are offered, matching the two encryption-type strings.
            int[] options = { 0, 1 };
            propOptions = options;
            return 0;
        }


    }
}
