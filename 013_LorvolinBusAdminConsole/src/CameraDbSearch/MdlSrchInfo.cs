/*
 * Carries the criteria for looking up one device model: model and version ids, display and search
 * names, device type and attributes, camera type, audio, VMD and microphone settings, and stream
 * mode. Four properties are int on the outside but keep a dbIDs enum inside, casting on each get
 * and set; the rest store what they are given. The constructor fills every field with a marker
 * value, so an unset criterion reads back as that default, for example ModelId 59999 or EnumID -1.
 */
using System;


namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// 機種検索条件
    /// </summary>
    public class MdlSrchInfo
    {
        public MdlSrchInfo()
        {
            // ModelId starts at dbIDs.idModelUnknown (59999) and VersionId at 1 rather than 0, so
            // the defaults are not all zero.
            this.m_iModelID  = dbIDs.idModelUnknown;
            this.m_iVerID    = 1;
            this.m_strVer    = string.Empty;

            this.m_strDispModel  = String.Empty;
            this.m_iMachaType    = dbIDs.ModelCode.eModelCode_Unknown;
            this.m_iMachaAttrib  = dbIDs.ModelAttrib.eModelAttrib_Unknown;
            // EnumID and EnumType start at -1, apart from the 0 used by the enum-backed Unknown
            // and Dummy defaults.
            this.m_iEnumID       = -1;

            this.m_strSearchName    = String.Empty;
            this.m_strSearchName2   = String.Empty;
            this.m_iEnumType     = -1;  //#
            this.m_iCamType      = dbIDs.ModelCamType.eCamType_Dummy; //#

            this.m_iAudio        = 0;       //#
            this.m_iVMD          = 0;       //#
            this.m_iOmniMic      = 0;
            this.m_iStream       = dbIDs.StreamMode.StMode_None;    //2014.02.26
        }

        #region ? プロパティ参照.

        public int ModelId
        {
            set
            {
                this.m_iModelID = value;
            }

            get
            {
                return this.m_iModelID;
            }
        }
        public int VersionId
        {
            set
            {
                this.m_iVerID = value;
            }

            get
            {
                return this.m_iVerID;
            }
        }

        public String Version
        {
            set
            {
                this.m_strVer = value;
            }

            get
            {
                return this.m_strVer;
            }
        }

        public String ModelName
        {
            set
            {
                this.m_strDispModel = value;
            }

            get
            {
                return this.m_strDispModel;
            }
        }

        /// <summary>
        /// The cast from int to ModelCode accepts any value: setting 42 stores an unnamed ModelCode
        /// and the getter returns 42.
        /// </summary>
        public int Type
        {
            set
            {
                this.m_iMachaType = (dbIDs.ModelCode)value;
            }

            get
            {
                return ((int)this.m_iMachaType);
            }
        }

        /// <summary>
        /// Same unchecked cast as Type; a stored 103 reads back as 103 and matches
        /// eModelAttrib_NoSupVersionNormal.
        /// </summary>
        public int Attrib
        {
            set
            {
                this.m_iMachaAttrib = (dbIDs.ModelAttrib)value;
            }

            get
            {
                return (int)this.m_iMachaAttrib;
            }
        }
        public int EnumID
        {
            set
            {
                this.m_iEnumID = value;
            }

            get
            {
                return this.m_iEnumID;
            }
        }

        public int EnumType
        {
            set
            {
                this.m_iEnumType = value;
            }

            get
            {
                return this.m_iEnumType;
            }
        }


        public String SearchName
        {
            set
            {
                this.m_strSearchName = value;
            }

            get
            {
                return this.m_strSearchName;
            }
        }

        /// <summary>
        /// A second, independent search string; neither search name is trimmed or changed here.
        /// </summary>
        public String SearchName2
        {
            set
            {
                this.m_strSearchName2 = value;
            }

            get
            {
                return this.m_strSearchName2;
            }
        }

        /// <summary>
        /// Unchecked cast as in Type; the default eCamType_Dummy reads back as 0.
        /// </summary>
        public int CamType
        {
            set
            {
                this.m_iCamType = (dbIDs.ModelCamType)value;
            }

            get
            {
                return (int)this.m_iCamType;
            }
        }

        /// <summary>
        /// Audio, VMD and OmniMic are plain ints with no enum behind them, all 0 by default.
        /// </summary>
        public int Audio
        {
            set
            {
                this.m_iAudio = value;
            }

            get
            {
                return this.m_iAudio;
            }
        }

        public int VMD
        {
            set
            {
                this.m_iVMD = value;
            }

            get
            {
                return this.m_iVMD;
            }
        }
        
        public int OmniMic
        {
            set
            {
                this.m_iOmniMic = value;
            }

            get
            {
                return this.m_iOmniMic;
            }
        }
        
        /// <summary>
        /// Only 0 (StMode_None, the default) and 4 (StMode_Stream) have names; any other int is
        /// kept as given.
        /// </summary>
        public int StreamMode
        {
            set
            {
                this.m_iStream = (dbIDs.StreamMode)value;
            }

            get
            {
                return (int)this.m_iStream;
            }
        }
        // StreamMode #

        #endregion

        //--- メンバー変数 ---//

        private int m_iModelID;                         ///< モデル種別
        private int m_iVerID;                           ///< バージョンID  //#
        private String m_strVer;                        ///< バージョン  //#
        
        private string m_strDispModel;                  ///< 機種名稱
        private dbIDs.ModelCode m_iMachaType;           ///< 機種大分類
        private dbIDs.ModelAttrib m_iMachaAttrib;       ///< 機種特徴
        private int m_iEnumID;                          ///< 機種Enum

        private string m_strSearchName;                 ///< 機種名稱索引
        private string m_strSearchName2; //##

        private int m_iEnumType;                        ///< 機種Enum Type  //20110815

        private dbIDs.ModelCamType m_iCamType;          ///< カメラ種別  //20110928

        private int m_iAudio;                           ///< オーディオ記録設定  //20110908
        private int m_iVMD;                             ///< VMD設定             //20110908
        private int m_iOmniMic;                         ///< OMNIマイク対応設定  //20111031

        private dbIDs.StreamMode m_iStream;             //2014.02.26   

    }
}
