using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // ********************************************************
    // common
    // ********************************************************
    public class RecPropertiesCommonNx006 : RecPropertiesCommonNx005
    {
        /// <summary>
        /// Stored as a byte, so the setter keeps only the low 8 bits of the int it is given.
        /// </summary>
        protected byte m_bNwCamComExtSt2Disable;
        /// <summary>
        /// One byte per camera detect slot. It stays null until Initialize runs, so the indexed
        /// accessors need Initialize first.
        /// </summary>
        protected byte[] m_bNwCamSetSubstitutes;

        /// <summary>
        /// These limits are redeclared in each class level, so a name used inside this class
        /// resolves to this class's copy.
        /// </summary>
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

        /// <summary>
        /// Nx4 differs from Nx1 to Nx3 only in RegCamera (128 instead of 32) and TermAlarm (32
        /// instead of 9).
        /// </summary>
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
        /// <summary>
        /// Model ids step by 100, so NX100 is 100 and NX400 is 400.
        /// </summary>
        protected enum RecModelId
        {
            Dummy = 0,
            NX100 = 100,
            NX200 = 200,
            NX300 = 300,
            NX400 = 400,
        }
        public RecPropertiesCommonNx006()
        {
            // Starts at 0. In these on/off tables 0 appears to be the default entry.
            m_bNwCamComExtSt2Disable = 0;
        }
        protected override void Initialize()
        {
            // The base runs first so its arrays exist before this level adds its own.
            base.Initialize();

            // The size 192 matches CamDetect, so valid indexes are 0 to 191.
            m_bNwCamSetSubstitutes = new byte[192];
        }
        protected override void CreateGetStringTable()
        {
            // The base fills its strings first. Ids 1016 and 1017 must not clash with any id it
            // registers.
            base.CreateGetStringTable();

            Hashtable idAndWordRotationTime = new Hashtable();
            // The keys 0 and 1 are the byte values the setter stores, and each key selects the
            // word shown for it.
            idAndWordRotationTime.Add(0, m_wordCtrl.GetWord(6000299)); //Default
            idAndWordRotationTime.Add(1, m_wordCtrl.GetWord(6000300)); //For setting
            // Both the rotation-time and rate tables use the same two words under separate
            // property ids.
            m_tblStrings.Add(1016, idAndWordRotationTime);

            Hashtable idAndWordRate = new Hashtable();
            idAndWordRate.Add(0, m_wordCtrl.GetWord(6000299));//Default
            idAndWordRate.Add(1, m_wordCtrl.GetWord(6000300));//For setting
            m_tblStrings.Add(1017, idAndWordRate);

        }

        protected override void CreateSetValueTable()
        {
            // Each id registered here must match the id used in the get, option and check tables
            // for the same property.
            base.CreateSetValueTable();

            // 1016 is a plain int property. 1017 is indexed, so its setter takes a camera index as
            // well as a value.
            m_fSetValue.Add(1016, new SetValInt(SetValNwCamComExtSt2DisableNx4));
            m_fSetValue.Add(1017, new SetValInt_Idx(SetValNwCamSetSubstitutesNx4));
        }

        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();

            m_fGetValue.Add(1016, new GetValInt(GetValNwCamComExtSt2DisableNx4));
            // The getter reads the same array that the 1017 setter writes.
            m_fGetValue.Add(1017, new GetValInt_Idx(GetValNwCamSetSubstitutesNx4));
        }

        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // Both properties offer the shared on/off option list rather than a list of their own.
            m_fGetOption.Add(1016, new GetOptNone(GetOptCAMAdvSt2DisableNx4));
            m_fGetOption.Add(1017, new GetOptNone(GetOptCAMSetSubstitutesNx4));
        }

        protected override void CreateCheckValueTable()
        {
            base.CreateCheckValueTable();

            // Both ids use the shared common check; no check specific to this level is added.
            m_fChkValue.Add(1016, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(1017, new ChkValIntEx(ChkValCommons));
        }

        protected override void CreateGetTextPropTable()
        {
            // This level adds no text limits, because neither property is text.
            base.CreateGetTextPropTable();
        }


        // SetValue *********************************
        protected virtual int SetValNwCamComExtSt2DisableNx4(int value)
        {
            // With the default unchecked cast, 256 becomes 0 and 300 becomes 44. Always returns 0.
            m_bNwCamComExtSt2Disable = (byte)value;
            return 0;
        }
        
        protected virtual int SetValNwCamSetSubstitutesNx4(int index, int value)
        {
            // The index must be 0 to 191. Any other index makes the array access throw
            // IndexOutOfRangeException.
            m_bNwCamSetSubstitutes[index] = (byte)value;
            return 0;
        }

        // GetValue *********************************
        protected virtual int GetValNwCamComExtSt2DisableNx4(ref int value)
        {
            // Widens the stored byte, so the result is always between 0 and 255.
            value = m_bNwCamComExtSt2Disable;
            return 0;
        }
        
        protected virtual int GetValNwCamSetSubstitutesNx4(int index, ref int value)
        {
            // Has the same 0 to 191 index rule as the setter.
            value = m_bNwCamSetSubstitutes[index];
            return 0;
        }

       

        // GetOption ********************************
        protected virtual int GetOptCAMAdvSt2DisableNx4(ref int[] propOptions)
        {
            // Returns the shared array itself, so a caller that changes it changes it for every
            // property using it.
            propOptions = m_optOnOff;
            return 0;
        }
        
        protected virtual int GetOptCAMSetSubstitutesNx4(ref int[] propOptions)
        {
            //SetOnOff
            propOptions = m_optOnOff;
            return 0;
        }


    }
}
