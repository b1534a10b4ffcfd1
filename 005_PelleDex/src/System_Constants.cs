using System;

namespace PelleDex
{
    /// <summary>
    /// Constants
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Option enumeration value
        /// </summary>
        public enum OptionFunction
        {
            /// <summary>
            /// None
            /// </summary>
            None = 0,
            /// <summary>
            /// Appear sticks map
            /// </summary>
            MapMultiMonitor = 1,
            /// <summary>
            /// Multi-screen display
            /// </summary>
            MultiPicture = 2,
            /// <summary>
            /// Raise camera
            /// </summary>
            ChannelUp = 3,
            /// <summary>
            /// GXD control
            /// </summary>
            GXD400Control = 4,
            /// <summary>
            /// Report reporting
            /// </summary>
            Reporting = 5,
            /// <summary>
            /// Three-dimensional control
            /// </summary>
            Mikami = 6,
            /// <summary>
            /// Face-to-face control
            /// </summary>
            FishEye = 7,
            /// <summary>
            /// Face recognition
            /// </summary>
            FaceSearch = 8,
            /// <summary>
            /// Visibility enhancement
            /// </summary>
            VisibilityEnhancement = 9,
            /// <summary>
            /// Heat map
            /// </summary>
            Heatmap = 10,
            /// <summary>
            /// POS search
            /// </summary>
            Pos = 11,
            /// <summary>
            /// PC-MOR linkage
            /// </summary>
            PcMor = 12,
            /// <summary>
            /// [Appendix] ViServer
            /// </summary>
            ViServer = 13,
            /// <summary>
            /// Report reporting 2
            /// </summary>
            Reporting2 = 14,
            /// <summary>
            /// GXD control 3
            /// </summary>
            GXD300Control = 15,
            /// <summary>
            /// DVR connection
            /// </summary>
            ExternalConnection = 16,
            /// <summary>
            /// User extension
            /// </summary>
            Plugin = 17
        }

        /// <summary>
        /// autonomous AP enumeration value
        /// </summary>
        public enum ExternalAnalyzedResult
        {
            /// <summary>
            /// Command completed in real time with normal end
            /// </summary>
            OK = 0,

            /// <summary>
            /// CGI? There are two or more 't' characters or 'ConversionError' was returned in the unexpected format method
            /// </summary>
            CGI_NAME_ERROR = 1,

            /// <summary>
            /// WmGotoMon or WmCamMon acquisition/setting information conversion error
            /// </summary>
            MON_PARAM_ERROR = 2,

            /// <summary>
            /// Number of parameters mismatch
            /// </summary>
            PARAM_NUMBER_ERROR = 3,

            /// <summary>
            /// Parameter content is outside the allowable range
            /// </summary>
            PARAM_VALUE_ERROR = 4,

            /// <summary>
            /// Other errors
            /// </summary>
            UNEXPECTED_ERROR = 5,

            /// <summary>
            /// ANALYZERESULT sent and empty is returned
            /// </summary>
            RECEIVE_CGI_NULL_ERROR = 6,

            /// <summary>
            /// Monitor width is 0 or OSD is not displayed
            /// </summary>
            NO_MONITOR_DISPLAY_ERROR = 7,

            /// <summary>
            /// Sequence execution error
            /// </summary>
            SEQUENCE_EXECUTION_ERROR = 8,

            /// <summary>
            /// Setting screen is displayed
            /// </summary>
            DISPLAYED_SETTING_SCREEN_ERROR = 9,

            /// <summary>
            /// Search screen is displayed
            /// </summary>
            SEARCHING_ERROR = 10,

            /// <summary>
            /// POS search screen isDisplay
            /// </summary>
            DISPLAYED_POS_SCREEN_ERROR = 11,

            /// <summary>
            /// POS search can not be completed and ended
            /// </summary>
            NO_CLOSE_PERMISSION_ERROR = 12,

            /// <summary>
            /// PC Mor screen is displayed
            /// </summary>
            DISPLAYED_PCMOR_SCREEN_ERROR = 13,

            /// <summary>
            /// [Appendix] This option function is not displayed because the fly-out menu is displayed or there is no function
            /// </summary>
            FLYOUT_MENU_SHOWING_ERROR = 14,

            /// <summary>
            /// Window is disabled
            /// </summary>
            UNENABLED_WINDOW_ERROR = 15,
            
            /// <summary>
            /// Camera is disabled
            /// </summary>
            UNENABLED_CAMERA_ERROR = 16,

            /// <summary>
            /// The area of ??the set number is displayed recoverably
            /// </summary>
            POSITION_EXCEED_SCREEN_DISPLAY_ERROR = 17,

            /// <summary>
            /// Number of new screens exceeds the maximum number of monitors
            /// </summary>
            SCREEN_COUNT_EXCEED_MAX_MONITER_COUNT_ERROR = 18,
            
            /// <summary>
            /// Because playback switching is handled by the unit in the playback state, it can not be switched dynamically in the camera
            /// </summary>
            CHANGE_SCREEN_DURING_PLAY_BACK_ERROR = 19,

            /// <summary>
            /// Group omission, invalid group, group for playback
            /// </summary>
            UNENABLED_GROUP_ERROR = 20,

            /// <summary>
            /// Sequence is omitted, Sequence is invalid, Sequence or Schedule is for playback
            /// </summary>
            UNENABLED_SEQUENCE_ERROR = 21,

            /// <summary>
            /// Sequence being activated
            /// </summary>
            SEQUENCE_STATE_ERROR = 22,

            /// <summary>
            /// Another user is already performing an exclusive operation
            /// </summary>
            EXCLUSION_CONTROL_ERROR = 23,

            /// <summary>
            /// Fisheye lens mode can not be changed during display transition
            /// </summary>
            UNENABLE_CHANGE_FISHEYE_MODE_ERROR = 24,

            /// <summary>
            /// Playback is disabled (area duplicate playback etc.)
            /// </summary>
            UNENABLE_PLAY_ERROR = 25,

            /// <summary>
            /// Because the whole camera operation is being played back
            /// </summary>
            PLAY_STATE_ERROR = 26,

            /// <summary>
            /// Alarm notification is invalid
            /// </summary>
            ALARM_NOTIFICATION_OFF_ERROR = 27,

            /// <summary>
            /// Alarm Linkage is running
            /// </summary>
            ALARMLINKAGE_EXECUTION_ERROR = 28,

            /// <summary>
            /// Alarm buzzer is effective
            /// </summary>
            ALARM_BUZZER_OFF_ERROR = 29,

            /// <summary>
            /// Hard disk panel is displayed
            /// </summary>
            HDD_PANEL_DISPLAY_ERROR = 30,

            /// <summary>
            /// Hard disk sleep confirmation dialog is displayed
            /// </summary>
            DISPLAYED_HDD_SLEEP_DIALOG_ERROR = 31,
            
            /// <summary>
            /// Setting is disabled
            /// </summary>
            UNENABLE_SET_ERROR = 32,

            /// <summary>
            /// Search set time is exceeding prerecord time
            /// </summary>
            UNENABLE_SEARCH_ERROR = 33,

            /// <summary>
            /// When exceeding Live 32ch in past 32ch setting
            /// </summary>
            SETTING_ERROR = 34,

            /// <summary>
            /// Exceeding number of camera display suspension
            /// </summary>
            EXCEED_MAX_COUNT_ERROR = 35
        }
    }

#region Camera Configuration

    /// <summary>
    /// Camera management information
    /// </summary>
    [Serializable]
    public sealed class PluginSDKCameraModel : ICloneable, System.Runtime.Serialization.ISerializable
    {
        /// <summary>
        ///Camera ID
        /// </summary>
        private int _cameraId = 0;
        
        /// <summary>
        /// Camera name
        /// </summary>
        private string _cameraName = null;
        
        /// <summary>
        /// channelId
        /// </summary>
        private int _channelId = 0;
        
        /// <summary>
        /// device ID
        /// </summary>
        private int _equipmentId = 0;
        
        /// <summary>
        /// Catalog name
        /// </summary>
        private string _dispCatalogName = null;
        
        /// <summary>
        /// Camera channel ID
        /// </summary>
        private int _encChannelId = 0;
        
        /// <summary>
        /// IP address
        /// </summary>
        private string _ipAddress = null;
        
        /// <summary>
        /// HTTP port
        /// </summary>
        private int _httpPortNo = 0;
        
        /// <summary>
        /// FTP port
        /// </summary>
        private int _ftpPortNo = 0;
        
        /// <summary>
        ///Get target
        /// </summary>
        private int _getTarget = 0;
        
        /// <summary>
        /// TimeZone
        /// </summary>
        private int _timeZone = 0;

        /// <summary>
        /// AI Privacy Guard
        /// </summary>
        public int _aiPrivacyGuard = 0;


        /// <summary>
        /// Constructor
        /// </summary>
        public PluginSDKCameraModel()
        {}
	
        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="source">Camera Configuration</param>
        public PluginSDKCameraModel(PluginSDKCameraModel source)
        {
            // ArgumentNullException is thrown for null input; the equipment copy constructor has
            // no such check.
            if(source != null)
            {
                this._cameraId = source.CameraId;
                this._cameraName = source.CameraName;
                this._channelId = source.ChannelId;
                this._equipmentId = source.EquipmentId;
                this._dispCatalogName = source.DispCatalogName;
                this._encChannelId = source.EncChannelId;
                this._ipAddress = source.IPAddress;
                this._httpPortNo = source.HttpPortNo;
                this._ftpPortNo = source.FtpPortNo;
                this._getTarget = source.GetTarget;
                this._timeZone = source.TimeZone;
                // Copies every field; a newly added field must also go here, into the
                // serialization constructor and into GetObjectData.
                this._aiPrivacyGuard = source.AIPrivacyGuard;
            }
            else
            {
                throw new ArgumentNullException("source");
            }
            
        }
		
        /// <summary>
        /// Constructor for serialization
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">context</param>
        private PluginSDKCameraModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }

            // These key strings must match those written in GetObjectData, or deserialization
            // throws SerializationException.
            this._cameraId = (int)info.GetValue("cameraId", typeof(int));
            this._cameraName = (string)info.GetValue("cameraName", typeof(string));
            this._channelId = (int)info.GetValue("channelId", typeof(int));
            this._equipmentId = (int)info.GetValue("equipmentId", typeof(int));
            this._dispCatalogName = (string)info.GetValue("dispCatalogName", typeof(string));
            this._encChannelId = (int)info.GetValue("encChannelId", typeof(int));
            this._ipAddress = (string)info.GetValue("ipAddress", typeof(string));
            this._httpPortNo = (int)info.GetValue("httpPortNo", typeof(int));
            this._ftpPortNo = (int)info.GetValue("ftpPortNo", typeof(int));
            this._getTarget = (int)info.GetValue("getTarget", typeof(int));
            this._timeZone = (int)info.GetValue("timeZone", typeof(int));
            this._aiPrivacyGuard = (int)info.GetValue("aiPrivacyGuard", typeof(int));
        }
	    
        /// <summary>
        /// Serialization Information
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">context</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }
            // The key names form the wire format shared with the host process, so renaming one
            // breaks compatibility with the other side.
            info.AddValue("cameraId", this._cameraId);
            info.AddValue("cameraName", this._cameraName);
            info.AddValue("channelId", this._channelId);
            info.AddValue("equipmentId", this._equipmentId);
            info.AddValue("dispCatalogName", this._dispCatalogName);
            info.AddValue("encChannelId", this._encChannelId);
            info.AddValue("ipAddress", this._ipAddress);
            info.AddValue("httpPortNo", this._httpPortNo);
            info.AddValue("ftpPortNo", this._ftpPortNo);
            info.AddValue("getTarget", this._getTarget);
            info.AddValue("timeZone", this._timeZone);
            info.AddValue("aiPrivacyGuard", this._aiPrivacyGuard);
        }
		
        /// <summary>
        /// Camera ID setting / acquisition
        /// </summary>
        public int CameraId
        {
            set { this._cameraId = value; }
            get { return this._cameraId; }
        }
		
        /// <summary>
        /// Camera name setting / acquisition
        /// </summary>
        public string CameraName
        {
            set { this._cameraName = value; }
            get { return this._cameraName; }
        }
		
        /// <summary>
        /// Channel ID setting / acquisition
        /// </summary>
        public int ChannelId
        {
            set { this._channelId = value; }
            get { return this._channelId; }
        }
		
        /// <summary>
        /// Device ID setting / acquisition
        /// </summary>
        public int EquipmentId
        {
            set { this._equipmentId = value; }
            get { return this._equipmentId; }
        }
		
        /// <summary>
        /// Catalog name setting/acquisition
        /// </summary>
        public string DispCatalogName
        {
            set { this._dispCatalogName = value; }
            get { return this._dispCatalogName; }
        }
		
        /// <summary>
        ///Camera Channel ID Configuration / Acquisition
        /// </summary>
        public int EncChannelId
        {
            set { this._encChannelId = value; }
            get { return this._encChannelId; }
        }
		
        /// <summary>
        /// IP address setting / acquisition
        /// </summary>
        public string IPAddress
        {
            set { this._ipAddress = value; }
            get { return this._ipAddress; }
        }
		
        /// <summary>
        /// HTTP port setting / acquisition
        /// </summary>
        public int HttpPortNo
        {
            set { this._httpPortNo = value; }
            get { return this._httpPortNo; }
        }
		
        /// <summary>
        /// FTP port setting / acquisition
        /// </summary>
        public int FtpPortNo
        {
            set { this._ftpPortNo = value; }
            get { return this._ftpPortNo; }
        }
		
        /// <summary>
        /// Getting the target
        /// </summary>
        public int GetTarget
        {
            get { return this._getTarget; }
            set { this._getTarget = value; }
        }

        /// <summary>
        /// TimeZone setting / acquisition
        /// </summary>
        public int TimeZone
        {
            get { return this._timeZone; }
            set { this._timeZone = value; }
        }

        /// <summary>
        /// AI Privacy Guard acquisition/setting
        /// </summary>
        public int AIPrivacyGuard
        {
	        get { return this._aiPrivacyGuard; }
	        set { this._aiPrivacyGuard = value; }
        }

        /// <summary>
        /// ToStringメソッドをオーバーライドする
        ///
        /// For string output during debugging, override the ToString method and return the contents of the property.
        /// </summary>
        /// <returns> Character string created from the content of the property value</returns>
        public override string ToString()
        {
            // Both null and empty names print as "--".
            if(null == this._cameraName)
            {
                return "--";
            }
            else if(0 >= this._cameraName.Length)
            {
                return "--";
            }
            else
            {
                return this._cameraName;
            }
        }
		
        /// <summary>
        /// When multiple instances are generated together, deeply copy
        /// </summary>
        /// <returns>Copied CameraDb data</returns>
        public object Clone()
        {
            // All fields are value types or immutable strings, so the copy constructor is already
            // a full deep copy.
            return new PluginSDKCameraModel(this);
        }
    }

#endregion

#region Unit Configuration

    /// <summary>
    /// Device configuration information
    /// </summary>
    [Serializable]
    public sealed class PluginSDKEquipmentModel : ICloneable, System.Runtime.Serialization.ISerializable
    {
        //----------------------
        // Member variable definition
        //----------------------
        /// <summary>
        /// device ID
        /// </summary>
        private int _equipmentId = 0;

        /// <summary>
        ///Catalog name
        /// </summary>
        private string _dispCatalogName = null;

        /// <summary>
        /// Unit name
        /// </summary>
        private string _equipmentName = null;

        /// <summary>
        ///Unit type
        /// </summary>
        private int _equipmentType = 0;

        /// <summary>
        /// IP address
        /// </summary>
        private string _ipAddress = null;

        /// <summary>
        /// HTTP port number
        /// </summary>
        private int _httpPortNo = 0;

        /// <summary>
        /// FTP port number
        /// </summary>
        private int _ftpPortNo = 0;

        /// <summary>
        /// Mac address
        /// </summary>
        private string _macAddress = null;

        /// <summary>
        ///Time zone
        /// </summary>
        private int _timeZone = 0;

        /// <summary>
        ///Time zone type
        /// </summary>
        private int _timeZoneType = 0;

        /// <summary>
        ///Camera configuration
        /// </summary>
        private System.Collections.Generic.SortedList<int, PluginSDKCameraModel> _cameraList = new System.Collections.Generic.SortedList<int, PluginSDKCameraModel>();

        //----------------------
        // Constructor definition
        //----------------------
	    
        /// <summary>
        /// Constructor
        /// </summary>
        public PluginSDKEquipmentModel()
        {
        }
	
        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="source">Unit Configuration</param>
        public PluginSDKEquipmentModel(PluginSDKEquipmentModel source)
        {
            // A null source throws NullReferenceException here, not ArgumentNullException.
            this._equipmentId = source.EquipmentId;
            this._dispCatalogName = source.DispCatalogName;
            this._equipmentName = source.EquipmentName;
            this._equipmentType = source.EquipmentType;
            this._ipAddress = source.IPAddress;
            this._httpPortNo = source.HttpPortNo;
            this._ftpPortNo = source.FtpPortNo;
            this._macAddress = source.MacAddress;
            this._timeZone = source.TimeZone;
            this._timeZoneType = source.TimeZoneType;

            // Each camera is cloned so that the copy shares no mutable camera objects with the
            // source; the keys are ints and are copied directly.
            foreach(System.Collections.Generic.KeyValuePair<int, PluginSDKCameraModel> targetData in source.CameraList)
            {
                // The list is filled on a fresh instance, so Add cannot hit duplicate keys unless
                // the source contained them.
                this._cameraList.Add(targetData.Key, (PluginSDKCameraModel)targetData.Value.Clone());
            }
        }
	
        /// <summary>
        /// Constructor for serialization
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">context</param>
        private PluginSDKEquipmentModel(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {

            if(info == null)
            {
                throw new ArgumentNullException("info");
            }

            this._equipmentId = (int)info.GetValue("equipmentId", typeof(int));
            this._dispCatalogName = (string)info.GetValue("dispCatalogName", typeof(string));
            this._equipmentName = (string)info.GetValue("equipmentName", typeof(string));
            this._equipmentType = (int)info.GetValue("equipmentType", typeof(int));
            this._ipAddress = (string)info.GetValue("ipAddress", typeof(string));
            this._httpPortNo = (int)info.GetValue("httpPortNo", typeof(int));
            this._ftpPortNo = (int)info.GetValue("ftpPortNo", typeof(int));
            this._macAddress = (string)info.GetValue("macAddress", typeof(string));
            this._timeZone = (int)info.GetValue("timeZone", typeof(int));
            this._timeZoneType = (int)info.GetValue("timeZoneType", typeof(int));
            // The list is deserialized as a whole; it arrives null if the sender's list was null.
            this._cameraList = (System.Collections.Generic.SortedList<int, PluginSDKCameraModel>)info.GetValue("cameraList", typeof(System.Collections.Generic.SortedList<int, PluginSDKCameraModel>));
        }

        //----------------------
        //Method definition
        //----------------------
        /// <summary>
        /// Serialization Information
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">context</param>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            if(info == null)
            {
                throw new ArgumentNullException("info");
            }

            info.AddValue("equipmentId", this._equipmentId);
            info.AddValue("dispCatalogName", this._dispCatalogName);
            info.AddValue("equipmentName", this._equipmentName);
            info.AddValue("equipmentType", this._equipmentType);
            info.AddValue("ipAddress", this._ipAddress);
            info.AddValue("httpPortNo", this._httpPortNo);
            info.AddValue("ftpPortNo", this._ftpPortNo);
            info.AddValue("macAddress", this._macAddress);
            info.AddValue("timeZone", this._timeZone);
            info.AddValue("timeZoneType", this._timeZoneType);
            // The SortedList is serialized by value together with its cameras, so the receiver
            // gets its own copy and no live reference.
            info.AddValue("cameraList", this._cameraList);
        }


        //----------------------
        // Property Configuration
        //----------------------

        /// <summary>
        /// Device ID setting / acquisition
        /// </summary>
        public int EquipmentId
        {
            set { this._equipmentId = value; }
            get { return this._equipmentId; }
        }
		
        /// <summary>
        /// Catalog name setting/acquisition
        /// </summary>
        public string DispCatalogName
        {
            set { this._dispCatalogName = value; }
            get { return this._dispCatalogName; }
        }
		
        /// <summary>
        /// Device name configuration / acquisition
        /// </summary>
        public string EquipmentName
        {
            set { this._equipmentName = value; }
            get { return this._equipmentName; }
        }
		
        /// <summary>
        /// Device type configuration/acquisition
        /// </summary>
        public int EquipmentType
        {
            set { this._equipmentType = value; }
            get { return this._equipmentType; }
        }
		
        /// <summary>
        /// IP address setting / acquisition
        /// </summary>
        public string IPAddress
        {
            set { this._ipAddress = value; }
            get { return this._ipAddress; }
        }
		
        /// <summary>
        /// acquisition / setting of HTTP port number
        /// </summary>
        public int HttpPortNo
        {
            set { this._httpPortNo = value; }
            get { return this._httpPortNo; }
        }
		
        /// <summary>
        /// FTP port number setting / acquisition
        /// </summary>
        public int FtpPortNo
        {
            set { this._ftpPortNo = value; }
            get { return this._ftpPortNo; }
        }
		
        /// <summary>
        /// Mac address setting / acquisition
        /// </summary>
        public string MacAddress
        {
            set { this._macAddress = value; }
            get { return this._macAddress; }
        }
		
        /// <summary>
        /// time zone configuration / acquisition
        /// </summary>
        public int TimeZone
        {
            set { this._timeZone = value; }
            get { return this._timeZone; }
        }
		
        /// <summary>
        /// Time zone type setting / acquisition
        /// </summary>
        public int TimeZoneType
        {
            set { this._timeZoneType = value; }
            get { return this._timeZoneType; }
        }
		
        /// <summary>
        /// Camera configuration setting / acquisition
        /// </summary>
        public System.Collections.Generic.SortedList<int, PluginSDKCameraModel> CameraList
        {
            // The setter stores the caller's list by reference and accepts null; Clone of an
            // instance with a null list throws.
            set { this._cameraList = value; }
            get { return this._cameraList; }
        }
		
        /// <summary>
        /// ToStringメソッドをオーバーライドします。
        ///
        /// For string output during debugging, override the ToString method and return the contents of the property.
        /// </summary>
        /// <returns>Character string created from the content of the property value</returns>
        public override string ToString()
        {
            // Both null and empty names print as "--".
            if(null == this._equipmentName)
            {
                return "--";
            }
            else if(0 >= this._equipmentName.Length)
            {
                return "--";
            }
            else
            {
                return this._equipmentName;
            }
        }
		
        /// <summary>
        /// When multiple instances are generated together, deeply copy
        /// </summary>
        /// <returns>Copied EquipmentDb data</returns>
        public object Clone()
        {
            // Deep copy: the camera entries are cloned through the copy constructor.
            return new PluginSDKEquipmentModel(this);
        }
    }

#endregion

#region Shared Environment Settings

    /// <summary>
    /// Common environment setting information
    /// </summary>
    [Serializable]
    public class SEQSettingModelSdk
    {
	    /// <summary>
        ///Security Management Category
        ///1:Display/Cancelation of Resolution Screen(AutoSwitch)
        ///2:Switching of drawing speed(on-screen)
        /// </summary>
        private int _managementSeq = 0;
        /// <summary>
        /// Base class of all setting models below; they share only this sequence value and
        /// [Serializable], with no custom serialization.
        /// </summary>
        public int ManagementSeq
        {
		    get { return this._managementSeq; }
		    set { this._managementSeq = value; }
        }
        /// <summary>
        /// The parameterless constructor leaves every field at its declared default of zero, false
        /// or null.
        /// </summary>
        public SEQSettingModelSdk()
        {
        }
    }
#endregion
	
#region Basic Environment

    /// <summary>
    /// Basic environment setting information
    /// </summary>
    [Serializable]
    public class BasicSettingModelSdk : SEQSettingModelSdk
    {
        /// <summary>
        /// Automatic login setting
        /// ON:True / OFF:False
        /// </summary>
        private bool _autoLogOnFlag = false;
        
        /// <summary>
        /// Authentication setting
        /// 0:Use account setting 1:Use Windows authentication
        /// </summary>
        private int _authenticationFlag = 0;
        
        /// <summary>
        /// Limited request setting
        /// ON:True / OFF:False
        /// </summary>
        private bool _limitDaysFlag = false;

        /// <summary>
        /// Automatically logged in user settings
        /// </summary>
        private int _autoLogOnUserSeq = 0;
        
        /// <summary>
        /// Limited request days
        /// </summary>
        private int _limitDays = 0;

        /// <summary>
        /// Login authentication count setting
        /// ON:True / OFF:False
        /// </summary>
        private bool _logOnAuthenticationFlag = false;
        /// <summary>
        /// Login authentication count setting count value
        /// </summary>
        private int _logOnAuthenticationCount = 0;

        /// <summary>
        /// Password security policy
        /// </summary>
        private int _passwordPolicy = 0;
        /// <summary>
        /// Automatic login setting
        /// </summary>
        public bool AutoLogOnFlag
        {
            // Plain field-backed property; the binary formatter serializes the private fields, so
            // renaming a field changes the wire format.
            get { return this._autoLogOnFlag; }
            set { this._autoLogOnFlag = value; }
        }
        /// <summary>
        /// Authentication setting
        /// </summary>
        public int AuthenticationFlag
        {
            get { return this._authenticationFlag; }
            set { this._authenticationFlag = value; }
        }
        /// <summary>
        /// Limited request setting
        /// </summary>
        public bool LimitDaysFlag
        {
            get { return this._limitDaysFlag; }
            set { this._limitDaysFlag = value; }
        }
        /// <summary>
        /// Automatically logged in user settings
        /// </summary>
        public int AutoLogOnUserSeq
        {
            get { return this._autoLogOnUserSeq; }
            set { this._autoLogOnUserSeq = value; }
        }
        /// <summary>
        /// Limited request days
        /// </summary>
        public int LimitDays
        {
            get { return this._limitDays; }
            set { this._limitDays = value; }
        }
        /// <summary>
        /// Login authentication count setting
        /// </summary>
        public bool LogOnAuthenticationFlag
        {
            get { return this._logOnAuthenticationFlag; }
            set { this._logOnAuthenticationFlag = value; }
        }
        /// <summary>
        /// Login authentication count setting count value
        /// </summary>
        public int LogOnAuthenticationCount
        {
            get { return this._logOnAuthenticationCount; }
            set { this._logOnAuthenticationCount = value; }
        }
        /// <summary>
        /// Password security policy
        /// </summary>
        public int PasswordPolicy
        {
            get { return this._passwordPolicy; }
            set { this._passwordPolicy = value; }
        }
    }

#endregion
	
#region Alarm settings

    /// <summary>
    /// Alarm setting information
    /// </summary>
    [Serializable]
    public class AlarmSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// Alarm display on/off setting
        /// </summary>
        private bool _alarmDispFlag = false; 
        
        /// <summary>
        /// Alarm sound setting
        /// </summary>
        private int _alarmSoundOutStatus = 0; 
        
        /// <summary>
        /// Auto live switch setting
        /// </summary>
        private bool _autoLiveSwitchFlag = false; 
        
        /// <summary>
        /// Auto Live Switch Type Setting
        /// </summary>
        private int _autoLiveSwitchType = 0; 
        
        /// <summary>
        /// Auto Live switch split screen setting
        /// </summary>
        private int _autoLiveScreenCount = 0; 
        
        /// <summary>
        ///Automatic playback setting
        /// </summary>
        private int _autoRetTime = 0; 

        /// <summary>
        ///Automatic map display setting
        /// </summary>
        private bool _autoMapSwitchFlag = false; 

        /// <summary>
        ///Alarm display setting display/cancel
        /// </summary>
        public bool AlarmDispFlag
        {
            get { return this._alarmDispFlag; }
            set { this._alarmDispFlag = value; }
        }

        /// <summary>
        ///Alarm Sounding Set Off / 1 time / Continuation
        /// </summary>
        public int AlarmSoundOutStatus
        {
            get { return this._alarmSoundOutStatus; }
            set { this._alarmSoundOutStatus = value; }
        }

        /// <summary>
        /// Auto Live switching display setting on/off
        /// </summary>
        public bool AutoLiveSwitchFlag
        {
            get { return this._autoLiveSwitchFlag; }
            set { this._autoLiveSwitchFlag = value; }
        }

        /// <summary>
        /// Automatic live watch type setting
        /// </summary>
        public int AutoLiveSwitchType
        {
            get { return this._autoLiveSwitchType; }
            set { this._autoLiveSwitchType = value; }
        }

        /// <summary>
        /// Auto Live switch split screen setting
        /// </summary>
        public int AutoLiveScreenCount
        {
            get { return this._autoLiveScreenCount; }
            set { this._autoLiveScreenCount = value; }
        }

        /// <summary>
        /// Automatic reproduction setting
        /// </summary>
        public int AutoRetTime
        {
            get { return this._autoRetTime; }
            set { this._autoRetTime = value; }
        }

        /// <summary>
        /// Automatic map display setting
        /// </summary>
        public bool AutoMapSwitchFlag
        {
            get { return this._autoMapSwitchFlag; }
            set { this._autoMapSwitchFlag = value; }
        }
    }

#endregion

#region Error settings

    /// <summary>
    /// Error setting information
    /// </summary>
    [Serializable]
    public class ErrorSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// Error display setting display/cancel
        /// </summary>
        private bool _troubleDispFlag = false;
        
        /// <summary>
        ///Error sound setting
        /// </summary>
        private int _troubleSoundOutStatus = 0;

        /// <summary>
        /// Error display setting
        /// </summary>
        public bool TroubleDispFlag
        {
            get { return this._troubleDispFlag; }
            set { this._troubleDispFlag = value; }
        }

        /// <summary>
        /// Error sound setting
        /// </summary>
        public int TroubleSoundOutStatus
        {
            get { return this._troubleSoundOutStatus; }
            set { this._troubleSoundOutStatus = value; }
        }
    }

#endregion
	
#region Network settings

    /// <summary>
    /// Network configuration information
    /// </summary>
    [Serializable]
    public class NetworkSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// HTTP Proxy Server Address Setting
        /// </summary>
        private string _httpProxyAddress = null;
        
        /// <summary>
        /// HTTP proxy server port setting
        /// </summary>
        private int _httpProxyPortNo = 0;
        
        /// <summary>
        /// FTP Proxy Server Address Setting
        /// </summary>
        private string _ftpProxyAddress = null;
        
        /// <summary>
        /// FTP proxy server port setting
        /// </summary>
        private int _ftpProxyPortNo = 0;

        /// <summary>
        /// FTP mode setting
        /// </summary>
        private bool _ftpMode = false;

        /// <summary>
        /// HTTP Proxy Server Address Setting
        /// </summary>
        public string HttpProxyAddress
        {
            get { return this._httpProxyAddress; }
            set { this._httpProxyAddress = value; }
        }
        /// <summary>
        /// HTTP proxy server port setting
        /// </summary>
        public int HttpProxyPortNo
        {
            get { return this._httpProxyPortNo; }
            set { this._httpProxyPortNo = value; }
        }
        /// <summary>
        /// FTP Proxy Server Address Setting
        /// </summary>
        public string FtpProxyAddress
        {
            get { return this._ftpProxyAddress; }
            set { this._ftpProxyAddress = value; }
        }
        /// <summary>
        /// FTP proxy server port setting
        /// </summary>
        public int FtpProxyPortNo
        {
            get { return this._ftpProxyPortNo; }
            set { this._ftpProxyPortNo = value; }
        }
        /// <summary>
        /// FTP mode setting
        /// </summary>
        public bool FtpMode
        {
            get { return this._ftpMode; }
            set { this._ftpMode = value; }
        }
    }

#endregion

#region Custom alarm settings

	/// <summary>
    /// 任意アラーム設定情報
    /// </summary>
    [Serializable]
    public class OriginalAlarmSettingModel : SEQSettingModelSdk
    {

        /// <summary>
        /// 任意アラーム受信有無
        /// </summary>
        private bool _originalAlarmReceptFlag = false;
        
        /// <summary>
        /// 任意アラーム受信ポート
        /// </summary>
        private int _originalPortNo = 0;

        /// <summary>
        /// 任意アラーム受信有無
        /// </summary>
        public bool OriginalAlarmReceptionFlag
        {
            get { return this._originalAlarmReceptFlag; }
            set { this._originalAlarmReceptFlag = value; }
        }
        /// <summary>
        /// 任意アラーム受信ポート番号
        /// </summary>
        public int OriginalPortNo
        {
            get { return this._originalPortNo; }
            set { this._originalPortNo = value; }
        }
    }

#endregion
	
#region 監視画面設定

    /// <summary>
    /// 監視画面設定情報
    /// </summary>
    [Serializable]
    public class LiveMonitorSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// 監視画面 初期表示情報利用フラグ
        /// </summary>
        private bool _monitorUseFlag = false;
        
        /// <summary>
        /// 監視画面 起動時表示モード
        /// </summary>
        private int _startMonitorStatus = 0;

        /// <summary>
        /// 監視画面 起動時グループ1～4
        /// </summary>
        private int _startGroupSeq = 0;
        /// <summary>
        /// Together with _startGroupSeq, these hold four start-up groups in order: no suffix is the
        /// first, suffix 3 is the fourth.
        /// </summary>
        private int _startGroupSeq1 = 0;
        private int _startGroupSeq2 = 0;
        private int _startGroupSeq3 = 0;

        /// <summary>
        /// 監視画面 起動時シーケンス1～4
        /// </summary>
        private int _startSequenceSeq = 0;
        /// <summary>
        /// The sequences use the same offset as the groups: no suffix is the first, suffix 3 is the
        /// fourth.
        /// </summary>
        private int _startSequenceSeq1 = 0;
        private int _startSequenceSeq2 = 0;
        private int _startSequenceSeq3 = 0;
        
        /// <summary>
        /// シーケンス間隔
        /// </summary>
        private int _sequenceInterval = 0;


        /// <summary>
        /// 監視画面 初期表示情報利用フラグ
        /// </summary>
        public bool MonitorUseFlag
        {
            get { return this._monitorUseFlag; }
            set { this._monitorUseFlag = value; }
        }

        /// <summary>
        /// 監視画面 起動時表示モード
        /// </summary>
        public int StartMonitorStatus
        {
            get { return this._startMonitorStatus; }
            set { this._startMonitorStatus = value; }
        }

        /// <summary>
        /// 監視画面 起動時グループ1
        /// </summary>
        public int StartGroupSeq
        {
            get { return this._startGroupSeq; }
            set { this._startGroupSeq = value; }
        }

        /// <summary>
        /// 監視画面 起動時グループ2
        /// </summary>
        public int StartGroupSeq1
        {
            get { return this._startGroupSeq1; }
            set { this._startGroupSeq1 = value; }
        }

        /// <summary>
        /// 監視画面 起動時グループ3
        /// </summary>
        public int StartGroupSeq2
        {
            get { return this._startGroupSeq2; }
            set { this._startGroupSeq2 = value; }
        }

        /// <summary>
        /// 監視画面 起動時グループ4
        /// </summary>
        public int StartGroupSeq3
        {
            get { return this._startGroupSeq3; }
            set { this._startGroupSeq3 = value; }
        }

        /// <summary>
        /// 監視画面 起動時シーケンス1
        /// </summary>
        public int StartSequenceSeq
        {
            get { return this._startSequenceSeq; }
            set { this._startSequenceSeq = value; }
        }

        /// <summary>
        /// 監視画面 起動時シーケンス2
        /// </summary>
        public int StartSequenceSeq1
        {
            get { return this._startSequenceSeq1; }
            set { this._startSequenceSeq1 = value; }
        }

        /// <summary>
        /// 監視画面 起動時シーケンス3
        /// </summary>
        public int StartSequenceSeq2
        {
            get { return this._startSequenceSeq2; }
            set { this._startSequenceSeq2 = value; }
        }

        /// <summary>
        /// 監視画面 起動時シーケンス4
        /// </summary>
        public int StartSequenceSeq3
        {
            get { return this._startSequenceSeq3; }
            set { this._startSequenceSeq3 = value; }
        }

        /// <summary>
        /// シーケンス間隔
        /// </summary>
        public int SequenceInterval
        {
            get { return this._sequenceInterval; }
            set { this._sequenceInterval = value; }
        }
    }

#endregion
	
#region パフォーマンス設定

    /// <summary>
    /// パフォーマンス設定情報
    /// </summary>
    [Serializable]
    public class PerformanceSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// 受信フレームレート
        /// </summary>
        private int _receptFrameRate = 0;

        /// <summary>
        /// 受信フレームレート
        /// </summary>
        public int ReceptionFrameRate
        {
            get { return this._receptFrameRate; }
            set { this._receptFrameRate = value; }
        }
    }

#endregion
	
#region コントローラ設定

    /// <summary>
    /// コントローラ設定情報
    /// </summary>
    [Serializable]
    public class ControllerSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// 制御利用フラグ
        /// </summary>
        private bool _controlUseFlag = false;
        
        /// <summary>
        /// COM ポート
        /// </summary>
        private string _comportNo = null;

        /// <summary>
        /// 制御利用フラグ
        /// </summary>
        public bool ControlUseFlag
        {
            get { return this._controlUseFlag; }
            set { this._controlUseFlag = value; }
        }
        /// <summary>
        /// COM ポート
        /// </summary>
        public string ComportNo
        {
            get { return this._comportNo; }
            set { this._comportNo = value; }
        }

    }

#endregion

#region ビューワログ自動削除設定

    /// <summary>
    /// ビューワログ自動削除設定情報
    /// </summary>
    [Serializable]
    public class AutoDeleteSettingModel : SEQSettingModelSdk
    {
        /// <summary>
        /// ビューワログ削除フラグ
        /// </summary>
        private bool _logAutoDelFlag = false;
        
        /// <summary>
        /// ビューワログ保持日数
        /// </summary>
        private int _logSaveDays = 0;

        /// <summary>
        /// ビューワログ削除フラグ
        /// </summary>
        public bool LogAutoDelFlag
        {
            get { return this._logAutoDelFlag; }
            set { this._logAutoDelFlag = value; }
        }
        /// <summary>
        /// ビューワログ保持日数
        /// </summary>
        public int LogSaveDays
        {
            get { return this._logSaveDays; }
            set { this._logSaveDays = value; }
        }
    }

#endregion
}
