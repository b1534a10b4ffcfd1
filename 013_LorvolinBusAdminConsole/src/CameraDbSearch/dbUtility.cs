/*
 * Reads a device-model database through a caller-supplied DBAccess and turns the rows into
 * MdlSrchInfo model descriptions and ItemData setting items for an admin console. Model lookups
 * run by search name, by id or by MAC prefix, then map machine type to an enum type, parse the
 * stored enum name and pick a version row. Item lookups join pattern, item and item-kind tables
 * into selectable choices with a preselected default. The recorder helpers chain compression type,
 * resolution, frame rate and quality, so a caller picks each value and passes its id into the next
 * query; getRecordersBitrate then turns the chosen values into one number. Every method builds its
 * SQL with string.Format, and text parameters go through escapeSqlText before they are placed
 * inside quotes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.dbAccess;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.CameraDbSearch
{
    /// <summary>
    /// Stateless helper: every member is static and every query method takes the DBAccess to use,
    /// so the caller owns the connection and its lifetime.
    /// </summary>
    public class dbUtility
    {
        /// <summary>
        /// Default frame-rate key: getRecordersFrameRate preselects the choice whose conv_char
        /// equals this text, and falls back to the last choice when none does.
        /// </summary>
        private const string DEF_PARAM_IPS = "10";
        /// <summary>
        /// Default quality key, compared with conv_char by getRecordersQuality in the same way as
        /// the frame-rate default.
        /// </summary>
        private const string DEF_PARAM_QUAL = "FQ";
        /// <summary>
        /// MAC prefixes checked by searchRoughModelId against the start of the trimmed address; the
        /// match is exact and case-sensitive, so only the hyphen-separated uppercase form shown
        /// here is recognised.
        /// </summary>
        private const string DEF_POE_SWITCH_1 = "00-C0-8F";
        private const string DEF_POE_SWITCH_2 = "00-50-40";

        /// <summary>
        /// Private constructor so the class is never instantiated; all access goes through the
        /// static methods.
        /// </summary>
        private dbUtility()
        {
        }

        /// <summary>
        /// Escapes a text value for use inside a quoted SQL literal.
        /// </summary>
        /// <param name="_strValue">Text value.</param>
        /// <returns>Escaped text.</returns>
        private static string escapeSqlText(string _strValue)
        {
            // Doubles every single quote so the value can sit inside a '...' literal, e.g. it's
            // becomes it''s; null becomes an empty string instead of throwing.
            return (_strValue ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Model name, Enum name search for Cameras.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <returns>Found model data array.</returns>
        public static List<MdlSrchInfo> getSTCamModelData( DBAccess _objDB )
        {
            string strSel;
            string strFormat;
            int idModel;

            MdlSrchInfo mdfindData = new MdlSrchInfo();
            DataTable dtResult = new DataTable();
            List<MdlSrchInfo> lstfind = new List<MdlSrchInfo>();

            // List Initialization
            lstfind.Clear();

            // DB検索式生成
            strFormat = "select {0}.id_models ";
            strFormat += " from {0} ";
            strFormat += " where {0}.supported=1 ";
            strFormat += " and {0}.macha_type={1} ";
            strFormat += " order by {0}.id_models;";

            // Lists only rows with supported=1 and the camera machine type, ordered by id_models,
            // so the returned list follows ascending model id.
            strSel = string.Format(strFormat, Consts.DB_TABLE_MODELS, (int)dbIDs.ModelCode.eModelCode_CAMERA );

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);
 
            // DataTable から　List<Data>へ変換
            for (int recCnt = 0; recCnt < dtResult.Rows.Count;++recCnt)
            {
                DataRow dr = dtResult.Rows[recCnt];

                idModel = Convert.ToInt32( dr[0] );

                // Each id gets a full searchModelId(int) lookup, which is one models query plus
                // one version query per camera, so every entry arrives with EnumType, EnumID and
                // newest version filled; an empty table gives an empty list, not null.
                mdfindData = searchModelId( _objDB, idModel );

                lstfind.Add(mdfindData);
            }

            return lstfind;
        }

        /// <summary>
        /// Model name, Enum name search for Recorders.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <returns>Found model data array.</returns>
        public static List<MdlSrchInfo> getSTRecModelData(DBAccess _objDB)
        {
            string strSel;
            string strFormat;
            int idModel;

            MdlSrchInfo mdfindData = new MdlSrchInfo();
            DataTable dtResult = new DataTable();
            List<MdlSrchInfo> lstfind = new List<MdlSrchInfo>();

            // List Initialization
            lstfind.Clear();

            // DB検索式生成
            strFormat = "select {0}.id_models ";
            strFormat += " from {0} ";
            strFormat += " where {0}.supported=1 ";
            strFormat += " and {0}.macha_type={1} ";
            strFormat += " order by {0}.id_models;";

            // Same listing as the camera method, filtered on the recorder machine type instead.
            strSel = string.Format(strFormat, Consts.DB_TABLE_MODELS, (int)dbIDs.ModelCode.eModelCode_RECORDER);

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);

            // DataTable から　List<Data>へ変換
            for (int recCnt = 0; recCnt < dtResult.Rows.Count; ++recCnt)
            {
                DataRow dr = dtResult.Rows[recCnt];

                idModel = Convert.ToInt32(dr[0]);

                // Each recorder id is expanded through searchModelId(int), so a recorder without
                // version rows comes back with its ModelId replaced by the generic recorder id.
                mdfindData = searchModelId(_objDB, idModel);

                lstfind.Add(mdfindData);
            }

            return lstfind;
        }

        /// <summary>
        /// Model name, Enum name search for Microphone.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <returns>Found model data array.</returns>
        public static List<MdlSrchInfo> getSTMicModelData(DBAccess _objDB)
        {
            string strSel;
            string strFormat;
            int idModel;

            MdlSrchInfo mdfindData = new MdlSrchInfo();
            DataTable dtResult = new DataTable();
            List<MdlSrchInfo> lstfind = new List<MdlSrchInfo>();

            // List Initialization
            lstfind.Clear();

            // DB検索式生成
            strFormat = "select {0}.id_models ";
            strFormat += " from {0} ";
            strFormat += " where {0}.supported=1 ";
            strFormat += " and {0}.macha_type={1} ";
            strFormat += " order by {0}.id_models;";

            // Same listing as the camera method, filtered on the microphone machine type;
            // microphones later get the camera enum type in searchModelId.
            strSel = string.Format(strFormat, Consts.DB_TABLE_MODELS, (int)dbIDs.ModelCode.eModelCode_MICROPHONE);

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);

            // DataTable から　List<Data>へ変換
            for (int recCnt = 0; recCnt < dtResult.Rows.Count; ++recCnt)
            {
                DataRow dr = dtResult.Rows[recCnt];

                idModel = Convert.ToInt32(dr[0]);

                // Each microphone id is expanded through searchModelId(int) in ascending id order.
                mdfindData = searchModelId(_objDB, idModel);

                lstfind.Add(mdfindData);
            }

            return lstfind;
        }
        
        /// <summary>
        /// Model name, Enum name search for Encoders.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <returns>Found model data array.</returns>
        public static List<MdlSrchInfo> getSTEncoderModelData(DBAccess _objDB)
        {
            int idModel;

            MdlSrchInfo mdfindData = new MdlSrchInfo();
            DataTable dtResult = new DataTable();
            List<MdlSrchInfo> lstfind = new List<MdlSrchInfo>();

            // List Initialization
            lstfind.Clear();

            // DB検索式生成
            string strFormat = "select {0}.id_models ";
            strFormat += " from {0} ";
            strFormat += " where {0}.supported=1 ";
            strFormat += " and {0}.macha_type={1} ";
            strFormat += " order by {0}.id_models;";

            string strTest = string.Format(strFormat, Consts.DB_TABLE_MODELS, (int)dbIDs.ModelCode.eModelCode_ENCODER);

            // The list is built from one fixed id, eMdlId_Encoder, and not from listed rows, so it
            // always holds exactly one entry; if that id has no models row the entry is a default
            // MdlSrchInfo.
            idModel = (int)dbIDs.ModelId.eMdlId_Encoder;
            mdfindData = searchModelId( _objDB, idModel );
            lstfind.Add(mdfindData);

            return lstfind;
        }

        /// <summary>
        /// DBから情報を抽出
        /// </summary>
        public static MdlSrchInfo searchModelId(DBAccess _objDB, string _strModel, string _strVer, int _iModelId = (int)dbIDs.ModelId.eMdlId_Camera)
        {
            // Finds a model by search name and fills MdlSrchInfo step by step: alias id, enum
            // type, support status, parsed enum id, optional capability flags, and finally the
            // newest version row not newer than _strVer. _iModelId defaults to the generic camera
            // id and only matters for the alias step.
            string strSel;
            string strFormat;
            int    idModel;
            MdlSrchInfo mdfindData = new MdlSrchInfo();

            // DB検索式生成
            strFormat = "select id_models,search_name,model_name,a_version,a_id_model,macha_type,attrib,enum_name, supported, cam_type, recording, vmd, omni_mic, img_attrib,search_name_2";
            strFormat += " from {0} ";
            strFormat += " where search_name='{1}' ";
            strFormat += " or search_name_2='{1}' ";
            strFormat += " or search_name_3='{1}'; ";

            // The escaped name is tested against search_name, search_name_2 and search_name_3; if
            // several rows match, only the first row returned is used.
            strSel = string.Format(strFormat
                                , Consts.DB_TABLE_MODELS
                                , escapeSqlText(_strModel));

            DataTable dtResult = new DataTable();

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);

            // 検索結果あり？
            if (dtResult.Rows.Count == 0)
            {
                // A miss returns a fresh MdlSrchInfo rather than null, so callers have to check a
                // field such as ModelId to tell a miss from a hit.
                return mdfindData;
            }

            DataRow dr = dtResult.Rows[0];

            mdfindData.ModelId = Convert.ToInt32(dr["id_models"]);

            // A model ？
            if (!dr["a_id_model"].Equals(System.DBNull.Value))
            {
                // a_id_model links this row to another model id; only when it equals _iModelId
                // does the result take that id, e.g. a_id_model 5 with _iModelId 5 gives ModelId 5
                // instead of the row's own id_models. The version query further down uses this
                // replaced id.
                idModel = Convert.ToInt32( dr["a_id_model"] );
                if (idModel == _iModelId)
                {
                    mdfindData.ModelId = _iModelId;
                }
            }

            mdfindData.ModelName = dr["model_name"].ToString();
            mdfindData.Type = Convert.ToInt32(dr["macha_type"]);
            mdfindData.Attrib = Convert.ToInt32(dr["attrib"]);
            // 2015/06/15 Add Search Name
            mdfindData.SearchName = dr["search_name"].ToString();
            // search_name_2 is optional; on NULL SearchName2 keeps its initial value.
            if (!dr["search_name_2"].Equals(System.DBNull.Value))
            {
                mdfindData.SearchName2 = dr["search_name_2"].ToString();
            }

            if( !dr["img_attrib"].Equals(System.DBNull.Value) )
            {
                // StreamMode becomes 4 when img_attrib contains 4ST anywhere, ignoring case (a
                // value such as abc,4st matches); otherwise StreamMode is left unchanged.
                if( dr["img_attrib"].ToString().IndexOf("4ST", StringComparison.CurrentCultureIgnoreCase) >= 0 )
                {
                    mdfindData.StreamMode = 4;
                }
            }


            // Maps the machine type to an enum category; microphones share the camera category,
            // and any code not listed gets MODEL_ENUM_MAX.
            switch( mdfindData.Type )
            {
                case (int)dbIDs.ModelCode.eModelCode_RECORDER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_RECORDER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_ENCODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_ENCODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_DECODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_DECODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_CAMERA:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_MICROPHONE:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_SWITCH:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_MNO_SWITCH;
                    break;

                default:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_ENUM_MAX;
                    break;
            }

            // DB上非対応
            if (Convert.ToInt32(dr["supported"]) == (int)dbIDs.ModelSupported.eModelSupported_Non)
            {
                // An unsupported model has its attribute moved from the unsupported AUTH or SETUP
                // code to the matching TO_ variant, and any other attribute stays as read. The
                // early return leaves EnumID, CamType, Audio, VMD, OmniMic and VersionId unset.
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_AUTH)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_AUTH;
                }
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_SETUP)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_SETUP;
                }
                return mdfindData;
            }

            // A NULL enum_name becomes an empty string here, which Enum.Parse rejects with
            // ArgumentException, so EnumID ends as -1.
            string strEnumName = dr["enum_name"].ToString();
            int iEnumID;
            try
            {
                // Encoders, cameras and microphones parse against ModelCamera, recorders against
                // ModelRecorder and switches against ModelMNO. Enum.Parse matches names
                // case-sensitively and also accepts a numeric string. Decoders and unknown types
                // take the -1 branch.
                switch( (dbIDs.ModelCode)mdfindData.Type )
                {
                    case dbIDs.ModelCode.eModelCode_ENCODER :
                    case dbIDs.ModelCode.eModelCode_CAMERA :
                    case dbIDs.ModelCode.eModelCode_MICROPHONE :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelCamera), strEnumName );
                        break;
                    case dbIDs.ModelCode.eModelCode_RECORDER :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelRecorder), strEnumName );
                        break;
                    case dbIDs.ModelCode.eModelCode_SWITCH :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelMNO), strEnumName );
                        break;
                    default :
                        iEnumID = -1;
                        break;
                }
            }
            catch (ArgumentNullException)
            {
                // Every parse failure collapses to -1, the same value the default branch gives, so
                // -1 means no usable enum id whatever the cause.
                iEnumID = -1;
            }
            catch (ArgumentException)
            {
                iEnumID = -1;
            }
            catch (OverflowException)
            {
                iEnumID = -1;
            }

            mdfindData.EnumID = iEnumID;

            // cam_type, recording, vmd and omni_mic are all optional; each NULL column leaves its
            // field untouched.
            if (!dr["cam_type"].Equals(System.DBNull.Value))
            {
                mdfindData.CamType = Convert.ToInt32(dr["cam_type"]);
            }

            // 2015/10/26 Add 録音可否
            if (!dr["recording"].Equals(System.DBNull.Value))
            {
                mdfindData.Audio = Convert.ToInt32(dr["recording"]);
            }

            // 2015/10/26 Add 画像表示の可否
            if (!dr["vmd"].Equals(System.DBNull.Value))
            {
                mdfindData.VMD = Convert.ToInt32(dr["vmd"]);
            }

            if( !dr["omni_mic"].Equals(System.DBNull.Value) )
            {
                mdfindData.OmniMic = Convert.ToInt32(dr["omni_mic"]);
            }

            // 2013/03/06 Corresponds to multi-version.
            // Refers the version data at the descending sort.
            strSel = string.Format("select id_models, id_version,  ver_data  from {0} where id_models={1} order by ver_data desc;"
                                    ,Consts.DB_TABLE_VERSION
                                    ,mdfindData.ModelId );

            // The version rows for this model come back newest first, sorted by the database on
            // ver_data.
            DataTable dtResultVer = new DataTable();

            // データベース検索
            _objDB.SelectDB(dtResultVer, strSel);

            // Walks the newest-first rows and stops at the first ver_data that is not greater than
            // _strVer by String.CompareTo, a culture-aware text comparison, not a numeric one.
            // Example: rows 0300, 0200, 0100 with _strVer 0250: 0300 is greater, 0200 passes, so
            // VersionId takes that row's id_version and the method returns. A null _strVer makes
            // every comparison positive, so no row qualifies.
            for (int recCnt = 0; recCnt < dtResultVer.Rows.Count; ++recCnt)
            {
                DataRow drVer = dtResultVer.Rows[recCnt];

                // When the record is found below the specified version, mdfindData.VersionId is not updated.
                // It means SupportedModel format version is one version before than SettingTool format version or more.
                if( drVer["ver_data"].ToString().CompareTo(_strVer) <= 0)
                {
                    mdfindData.VersionId = Convert.ToInt32(drVer["id_version"]);
                    return mdfindData;
                }
            }

            // Discrepancy in number of items on SettingTool
            if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_AUTH)
            {
                // Reached only when no version row is at or below _strVer, which includes a model
                // with no version rows at all.
                mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_AUTH;
            }
            if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_SETUP)
            {
                mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_SETUP;
            }

            // In that case the specific model id is dropped for a generic one: the recorder id for
            // recorders and the camera id for every other machine type, including switches and
            // microphones.
            if (mdfindData.Type == (int)dbIDs.ModelCode.eModelCode_RECORDER)
            {
                mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Recorder;
            }
            else
            {
                mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Camera;
            }

            return mdfindData;
        }

        /// <summary>
        /// IDから情報を抽出
        /// </summary>
        public static MdlSrchInfo searchModelId(DBAccess _objDB, int _iModelId)
        {
            // Same field extraction as the name lookup but keyed by id_models, with three
            // differences: there is no a_id_model alias step, an unsupported model is not returned
            // early, and the version step takes the newest row without comparing it against a
            // requested version.
            string strSel;
            string strFormat;
            string strTempEnum;
            int    iEnumID;
            MdlSrchInfo mdfindData = new MdlSrchInfo();

            // DB検索式生成
            strFormat = "select id_models,search_name,model_name,a_version,a_id_model,macha_type,attrib,enum_name, supported, cam_type, recording, vmd, omni_mic, img_attrib,search_name_2";
            strFormat += " from {0} ";
            strFormat += " where id_models='{1}' ";
            
            // The integer id goes inside quotes in the where clause, so the database compares it
            // as a literal against id_models.
            strSel = string.Format(strFormat
                                , Consts.DB_TABLE_MODELS
                                , _iModelId);

            DataTable dtResult = new DataTable();

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);

            // 検索結果あり？
            if (dtResult.Rows.Count == 0)
            {
                // An unknown id returns a default MdlSrchInfo, which getSTCamModelData and the
                // other listing methods still add to their lists.
                return mdfindData;
            }

            DataRow dr = dtResult.Rows[0];

            mdfindData.ModelId = Convert.ToInt32(dr["id_models"]);
            mdfindData.ModelName = dr["model_name"].ToString();
            mdfindData.Type = Convert.ToInt32(dr["macha_type"]);
            mdfindData.Attrib = Convert.ToInt32(dr["attrib"]);
            // 2015/06/15 Add Search Name
            mdfindData.SearchName = dr["search_name"].ToString();
            if (!dr["search_name_2"].Equals(System.DBNull.Value))
            {
                mdfindData.SearchName2 = dr["search_name_2"].ToString();
            }

            if( !dr["img_attrib"].Equals(System.DBNull.Value) )
            {
                if( dr["img_attrib"].ToString().IndexOf("4ST", StringComparison.CurrentCultureIgnoreCase) >= 0 )
                {
                    mdfindData.StreamMode = 4;
                }
            }

            switch( mdfindData.Type )
            {
                case (int)dbIDs.ModelCode.eModelCode_RECORDER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_RECORDER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_ENCODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_ENCODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_DECODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_DECODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_CAMERA:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_MICROPHONE:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_SWITCH:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_MNO_SWITCH;
                    break;

                default:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_ENUM_MAX;
                    break;
            }

            // DB上非対応
            if (Convert.ToInt32(dr["supported"]) == (int)dbIDs.ModelSupported.eModelSupported_Non)
            {
                // Unlike the name lookup, this branch does not return, so an unsupported model
                // still gets EnumID, capability flags and a version.
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_AUTH)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_AUTH;
                }
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_SETUP)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_SETUP;
                }
            }

            // Parses enum_name into EnumID with the same enum per machine type as the name lookup;
            // a NULL or unknown name gives -1.
            strTempEnum = dr["enum_name"].ToString();
            try
            {
                switch( (dbIDs.ModelCode)mdfindData.Type )
                {
                    case dbIDs.ModelCode.eModelCode_ENCODER :
                    case dbIDs.ModelCode.eModelCode_CAMERA :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelCamera), strTempEnum );
                        break;
                    case dbIDs.ModelCode.eModelCode_MICROPHONE :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelCamera), strTempEnum );
                        break;
                    case dbIDs.ModelCode.eModelCode_RECORDER :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelRecorder), strTempEnum );
                        break;
                    case dbIDs.ModelCode.eModelCode_SWITCH :
                        iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelMNO), strTempEnum );
                        break;
                    default :
                        iEnumID = -1;
                        break;
                }
            }
            catch (ArgumentNullException)
            {
                iEnumID = -1;
            }
            catch (ArgumentException)
            {
                iEnumID = -1;
            }
            catch (OverflowException)
            {
                iEnumID = -1;
            }

            mdfindData.EnumID = iEnumID;

            if (!dr["cam_type"].Equals(System.DBNull.Value))
            {
                mdfindData.CamType = Convert.ToInt32(dr["cam_type"]);
            }

            // 2015/10/26 Add 録音可否
            if (!dr["recording"].Equals(System.DBNull.Value))
            {
                mdfindData.Audio = Convert.ToInt32(dr["recording"]);
            }

            // 2015/10/26 Add 画像表示の可否
            if (!dr["vmd"].Equals(System.DBNull.Value))
            {
                mdfindData.VMD = Convert.ToInt32(dr["vmd"]);
            }

            if( !dr["omni_mic"].Equals(System.DBNull.Value) )
            {
                mdfindData.OmniMic = Convert.ToInt32(dr["omni_mic"]);
            }

            // 2013/03/06 Corresponds to multi-version.

            strSel = string.Format("select id_models, id_version,  ver_data  from {0} where id_models={1} order by ver_data desc;"
                                    ,Consts.DB_TABLE_VERSION
                                    ,mdfindData.ModelId );

            DataTable dtResultVer = new DataTable();

            // データベース検索
            _objDB.SelectDB(dtResultVer, strSel);

            // Rows are newest first, so row 0 is the newest version; both VersionId and the
            // Version text are filled here, whereas the name lookup fills only VersionId.
            if( dtResultVer.Rows.Count > 0 )
            {
                DataRow drVer = dtResultVer.Rows[0];
                mdfindData.VersionId = Convert.ToInt32(drVer["id_version"]);
                mdfindData.Version = drVer["ver_data"].ToString();
                return mdfindData;
            }

            // Discrepancy in number of items on SettingTool
            if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_AUTH)
            {
                mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_AUTH;
            }
            if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_SETUP)
            {
                mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_SETUP;
            }

            // Only a model with no version rows reaches here; its attribute is moved to the
            // SUPPORTED TO_ variant and its id is replaced by the generic recorder or camera id.
            if (mdfindData.Type == (int)dbIDs.ModelCode.eModelCode_RECORDER)
            {
                mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Recorder;
            }
            else
            {
                mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Camera;
            }

            return mdfindData;
        }

        /// <summary>
        /// ラフ検索（完全一致に対してFWのフォーマットバージョンが上位でなくても検索できるようにしている）
        /// </summary>
        /// <param name="_objDB">DBオブジェクト</param>
        /// <param name="_strModel">モデル名</param>
        /// <param name="_strVer">バージョン</param>
        /// <param name="_strMacAddr">MACアドレス</param>
        /// <returns>モデル検索結果情報</returns>
        public static MdlSrchInfo searchRoughModelId(DBAccess _objDB, string _strModel, string _strMacAddr, string _strVer = "")
        {
            // Like the name lookup but looser: a MAC prefix can short-circuit to a switch, only
            // two search-name columns are tried, a NULL enum name is skipped, and the version
            // check runs only when _strVer is given. _strMacAddr must not be null, because Trim is
            // called on it.
            MdlSrchInfo mdfindData = new MdlSrchInfo();

            // Mac Addr : 00-C0-8F- : 雷SWitch/MNO-CL020, 00-50-40- : MNO-CL01XC
            string strTempMac = _strMacAddr.Trim();
            // The length guard keeps Substring from throwing on short input; a trimmed address of
            // five characters or fewer cannot match either prefix and falls through to the
            // database search.
            if (strTempMac.Length >= DEF_POE_SWITCH_1.Length)
            {
                if (strTempMac.Substring(0, DEF_POE_SWITCH_1.Length).Equals(DEF_POE_SWITCH_1))
                {
                    // A switch is described entirely in code with no query: fixed switch id, the
                    // caller's model text as the name, switch type and enum type, and the
                    // unsupported TO_AUTH attribute. EnumID, VersionId and the flags stay at their
                    // initial values.
                    mdfindData.ModelId   = (int)dbIDs.ModelId.eMdlId_PoeSwitch_SS;
                    mdfindData.ModelName = _strModel;
                    mdfindData.Type      = (int)dbIDs.ModelCode.eModelCode_SWITCH;
                    mdfindData.Attrib    = Consts.MDL_ATTRIB_UNSUPPORTED_TO_AUTH;
                    mdfindData.EnumType  = (int)SystemAdmin.ModelEnumType.MODEL_MNO_SWITCH;
                    return mdfindData;
                }
            }

            if (strTempMac.Length >= DEF_POE_SWITCH_2.Length)
            {
                // The second prefix gives exactly the same fixed switch description as the first.
                if (strTempMac.Substring(0, DEF_POE_SWITCH_2.Length).Equals(DEF_POE_SWITCH_2))
                {
                    mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_PoeSwitch_SS;
                    mdfindData.ModelName = _strModel;
                    mdfindData.Type = (int)dbIDs.ModelCode.eModelCode_SWITCH;
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_AUTH;
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_MNO_SWITCH;
                    return mdfindData;
                }
            }

            // DB検索式生成
            string strFormat = "select id_models,search_name,model_name,a_version,a_id_model,macha_type,attrib,enum_name, supported, cam_type, recording, vmd, omni_mic, img_attrib,search_name_2";
            strFormat += " from {0} ";
            strFormat += " where search_name='{1}' ";
            strFormat += " or search_name_2='{1}' ";

            // Only search_name and search_name_2 are matched here, so a model reachable only
            // through search_name_3 is found by searchModelId but not by this method.
            string strSel = string.Format(strFormat
                                , Consts.DB_TABLE_MODELS
                                , escapeSqlText(_strModel));

            DataTable dtResult = new DataTable();

            // データベース検索
            _objDB.SelectDB(dtResult, strSel);

            // 検索結果あり？
            if (dtResult.Rows.Count == 0)
            {
                // No match returns a default MdlSrchInfo; note that a MAC match has already
                // returned before this query runs.
                return mdfindData;
            }

            DataRow dr = dtResult.Rows[0];

            mdfindData.ModelId      = Convert.ToInt32(dr["id_models"]);
            mdfindData.ModelName    = dr["model_name"].ToString();
            mdfindData.Type         = Convert.ToInt32(dr["macha_type"]);
            mdfindData.Attrib       = Convert.ToInt32(dr["attrib"]);
            // 2015/06/15 Add Search Name
            mdfindData.SearchName   = dr["search_name"].ToString();

            if (!dr["search_name_2"].Equals(System.DBNull.Value))
            {
                mdfindData.SearchName2 = dr["search_name_2"].ToString();
            }

            if (!dr["img_attrib"].Equals(System.DBNull.Value))
            {
                if (dr["img_attrib"].ToString().IndexOf("4ST", StringComparison.CurrentCultureIgnoreCase) >= 0)
                {
                    mdfindData.StreamMode = 4;
                }
            }

            // Same machine-type to enum-category mapping as the other lookups, written in a
            // different case order.
            switch (mdfindData.Type)
            {
                case (int)dbIDs.ModelCode.eModelCode_ENCODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_ENCODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_DECODER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_DECODER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_RECORDER:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_RECORDER;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_CAMERA:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_MICROPHONE:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_BK_CAMERA;
                    break;

                case (int)dbIDs.ModelCode.eModelCode_SWITCH:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_MNO_SWITCH;
                    break;

                default:
                    mdfindData.EnumType = (int)SystemAdmin.ModelEnumType.MODEL_ENUM_MAX;
                    break;
            }

            // DB上非対応
            if (Convert.ToInt32(dr["supported"]) == (int)dbIDs.ModelSupported.eModelSupported_Non)
            {
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_AUTH)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_AUTH;
                }
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_UNSUPPORTED_SETUP)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_UNSUPPORTED_TO_SETUP;
                }
                // An unsupported model returns here with its attribute rewritten and nothing
                // beyond the enum type filled.
                return mdfindData;
            }

            // Parsing is skipped when enum_name is NULL, so EnumID keeps its initial value rather
            // than becoming -1 as it does in the other two lookups.
            if (!dr["enum_name"].Equals(System.DBNull.Value))
            {
                string strEnumName  = dr["enum_name"].ToString();
                int iEnumID;
                try
                {
                    switch ((dbIDs.ModelCode)mdfindData.Type)
                    {
                        case dbIDs.ModelCode.eModelCode_ENCODER:
                        case dbIDs.ModelCode.eModelCode_CAMERA:
                            iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelCamera), strEnumName);
                            break;
                        case dbIDs.ModelCode.eModelCode_RECORDER:
                            iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelRecorder), strEnumName);
                            break;
                        case dbIDs.ModelCode.eModelCode_MICROPHONE:
                            iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelCamera), strEnumName);
                            break;
                        case dbIDs.ModelCode.eModelCode_SWITCH:
                            iEnumID = (int)Enum.Parse(typeof(SystemAdmin.ModelMNO), strEnumName);
                            break;
                        default:
                            iEnumID = -1;
                            break;
                    }
                }
                catch (ArgumentNullException)
                {
                    iEnumID = -1;
                }
                catch (ArgumentException)
                {
                    iEnumID = -1;
                }
                catch (OverflowException)
                {
                    iEnumID = -1;
                }

                // An enum name that is present but not a member of the chosen enum still gives -1.
                mdfindData.EnumID = iEnumID;
            }

            // The optional capability columns are copied only when they are not NULL, as in the
            // other lookups.
            if (!dr["cam_type"].Equals(System.DBNull.Value))
            {
                mdfindData.CamType = Convert.ToInt32(dr["cam_type"]);
            }

            // 2015/10/26 Add 録音可否
            if (!dr["recording"].Equals(System.DBNull.Value))
            {
                mdfindData.Audio = Convert.ToInt32(dr["recording"]);
            }

            // 2015/10/26 Add 画像表示の可否
            if (!dr["vmd"].Equals(System.DBNull.Value))
            {
                mdfindData.VMD = Convert.ToInt32(dr["vmd"]);
            }

            if (!dr["omni_mic"].Equals(System.DBNull.Value))
            {
                mdfindData.OmniMic = Convert.ToInt32(dr["omni_mic"]);
            }

            // 2015/09/28 Add バージョンが指定されていない場合にはMACHAのバージョンチェックをしない
            if (!string.IsNullOrEmpty(_strVer))
            {

                // 2013/03/06 Corresponds to multi-version.
                // Refers the version data at the descending sort.
                strSel = string.Format("select id_models, id_version,  ver_data  from {0} where id_models={1} order by ver_data desc;"
                                        , Consts.DB_TABLE_VERSION
                                        , mdfindData.ModelId);

                // This block runs only for a non-empty _strVer; with the default empty version the
                // result keeps its specific ModelId, VersionId is not set and the attribute is not
                // rewritten.
                DataTable dtResultVer = new DataTable();

                // データベース検索
                _objDB.SelectDB(dtResultVer, strSel);

                // Same newest-first walk as searchModelId: the first ver_data that is textually
                // not greater than _strVer supplies VersionId and ends the method.
                for (int recCnt = 0; recCnt < dtResultVer.Rows.Count; ++recCnt)
                {
                    DataRow drVer = dtResultVer.Rows[recCnt];

                    // When the record is found below the specified version, mdfindData.VersionId is not updated.
                    // It means SupportedModel format version is one version before than SettingTool format version or more.
                    if (drVer["ver_data"].ToString().CompareTo(_strVer) <= 0)
                    {
                        mdfindData.VersionId = Convert.ToInt32(drVer["id_version"]);
                        return mdfindData;
                    }
                }

                // Discrepancy in number of items on SettingTool
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_AUTH)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_AUTH;
                }
                if (mdfindData.Attrib == (int)Consts.MDL_ATTRIB_SUPPORTED_SETUP)
                {
                    mdfindData.Attrib = Consts.MDL_ATTRIB_SUPPORTED_TO_SETUP;
                }

                // With a version given and none at or below it, the attribute moves to its TO_
                // variant and the id falls back to the generic recorder or camera id.
                if (mdfindData.Type == (int)dbIDs.ModelCode.eModelCode_RECORDER)
                {
                    mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Recorder;
                }
                else
                {
                    mdfindData.ModelId = (int)dbIDs.ModelId.eMdlId_Camera;
                }
            }
            // Also reached directly when _strVer is empty, returning the specific model as found.
            return mdfindData;
        }

        /// <summary>
        /// Retrieves item specification information to be required.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_lstIdItem">List of item ID to retrieve.</param>
        /// <param name="_idModels">Connected model.</param>
        /// <param name="_idMdlVer">Connected model version ID.</param>
        /// <returns>Key is ItemID and retrieves a dictionary holding the specified ItemData.</returns>
        public static Dictionary<int, ItemData> getModelItemData(DBAccess _objDB, List<int> _lstIdItem, int _idModels, int _idMdlVer)
        {
            // Builds setting items for several item ids in one pattern query, then expands each
            // row according to its item attribute into choices, a number range, a text limit or an
            // address. It throws when no row comes back or an attribute or stored value does not
            // fit its expected form.
            string strSel;
            string strFormat;
            Dictionary<int,ItemData> dicItem = new Dictionary<int,ItemData>();

            // Make Item string
            string strFind  = string.Empty;
            string strInitValue;
            // Joins the ids with commas, unquoted, for the IN clause, e.g. [3, 7, 12] becomes
            // 3,7,12.
            for (int i = 0; i < _lstIdItem.Count; ++i)
            {
                if (i != 0)
                {
                    strFind += ",";
                }
                strFind += _lstIdItem[i];
            }

            // Confirm Matrix table and Item table
            strFormat = "select {0}.id_models, {0}.id_version, {0}.id_item, {0}.id_kind, {0}.item_values, {0}.id_init, {1}.item_attrib, {1}.id_name from {0}, {1}  ";
            strFormat += " where {0}.id_item in ({2}) ";
            // Pattern rows count for the generic model 0 or for _idModels at versions up to
            // _idMdlVer; grouping by id_item leaves one row per item, and sorting puts
            // model-specific and newer rows first.
            strFormat += " and ({0}.id_models=0 or {0}.id_models={3}) and {0}.id_version<={4} ";
            strFormat += " and {1}.id_item={0}.id_item ";
            strFormat += " group by {0}.id_item ";
            strFormat += "order by {0}.id_models desc, {0}.id_version desc;";

            strSel = string.Format(strFormat
                                , Consts.DB_TABLE_PATTERN
                                , Consts.DB_TABLE_ITEM_DATA
                                , strFind
                                , _idModels
                                , _idMdlVer );

            DataTable dtResult = new DataTable();

            // Search DB
            _objDB.SelectDB(dtResult, strSel);
            if (dtResult.Rows.Count == 0)
            {
                // Throws only when no requested item has a row at all; items that are simply
                // absent are left out of the dictionary without an error.
                throw new Exception("DB registration error. ");
            }

            // Convert DataTable to List<Data>
            for (int recNo = 0; recNo < dtResult.Rows.Count; ++recNo)
            {
                DataRow dr = dtResult.Rows[recNo];

                // Gets setting value
                int iAttrib         = Convert.ToInt32(dr[6]);
                // Columns are read by their position in the select list (2 id_item, 3 id_kind, 4
                // item_values, 5 id_init, 6 item_attrib, 7 id_name), so changing the select order
                // changes what these reads mean.
                int iKind           = Convert.ToInt32(dr[3]);
                int iName           = Convert.ToInt32(dr[7]);
                int iItemID         = Convert.ToInt32(dr[2]);
                string strDataValues = dr[4].ToString();

                // A NULL id_init becomes an empty string, which every branch below treats as no
                // previous value.
                if (!dr[5].Equals(System.DBNull.Value))
                {
                    strInitValue = dr[5].ToString();
                }
                else
                {
                    strInitValue = string.Empty;
                }


                // Make item information
                ItemData itemData = new ItemData();
                // One ItemData per row; the attribute branch below fills its Data list and its
                // current and default values.
                itemData.Attrib = iAttrib;
                itemData.idItem = iItemID;
                itemData.idWord = iName;

                // Generate CMD information using the attribute
                switch ((dbIDs.ItemAttrib)iAttrib)
                {
                    // Outputs choices using drop-down list
                    case dbIDs.ItemAttrib.eItemAttrib_Select :

                        // For a drop-down, item_values holds the allowed id_values as a comma
                        // list, e.g. 0,1,2, placed into the IN clause; the matching item-kind rows
                        // become choices in id_values order.
                        strSel = string.Format("select id_kind, id_values, item_value, id_name from {0} where id_kind={1} and id_values in( {2} ) order by id_values;"
                                , Consts.DB_TABLE_ITEM_KIND
                                , iKind
                                , strDataValues );

                        DataTable dtResultST = new DataTable();

                        _objDB.SelectDB(dtResultST, strSel);

                        for (int recNoST = 0; recNoST < dtResultST.Rows.Count;++recNoST)
                        {
                            DataRow drST = dtResultST.Rows[recNoST];

                            ItemSelectData selectData = new ItemSelectData();
                            selectData.idKind = Convert.ToInt32(drST["id_kind"]);
                            selectData.idValue = Convert.ToInt32(drST["id_values"]);
                            // A NULL item_value gives the choice an empty cgiValue instead of
                            // failing.
                            if (!drST["item_value"].Equals(System.DBNull.Value))
                            {
                                selectData.cgiValue = drST["item_value"].ToString();
                            }
                            else
                            {
                                selectData.cgiValue = string.Empty;
                            }
                            selectData.idWord = Convert.ToInt32(drST["id_name"]);

                            itemData.Data.Add(selectData);

                            // Generate previous setting value
                            if (!string.IsNullOrEmpty(strInitValue))
                            {
                                int iIdValue;
                                // id_init holds an id_values number; the choice carrying that id
                                // becomes selected, and since it was just added its position is
                                // Count-1. Example: init 2 with choices of id 0, 1, 2 selects
                                // Index 2. A non-numeric id_init never selects anything.
                                if (int.TryParse(strInitValue, out iIdValue))
                                {
                                    if (selectData.idValue == iIdValue)
                                    {
                                        int iTemp = itemData.Data.Count();
                                        itemData.Index = iTemp - 1;
                                        itemData.DefaultIndex = itemData.Index;
                                    }
                                }
                                // Runs after every added choice; once Index is set, both
                                // DefaultValue and cgiValue are copied from the selected choice,
                                // and later passes copy the same values again.
                                if (itemData.Index != CommonIDs.INT_UNDEFINED)
                                {
                                    itemData.DefaultValue = itemData.Data[itemData.DefaultIndex].cgiValue;
                                    itemData.cgiValue = itemData.Data[itemData.Index].cgiValue;
                                }
                            }
                        }

                        break;
                    // Outputs numerical value by input form having a numerical upper limit.
                    case dbIDs.ItemAttrib.eItemAttrib_NumInput :

                        // The number range must be three integers separated by colon or comma,
                        // e.g. 1:100:5 gives Min 1, Max 100, Step 5, and 0,255,1 works too. The
                        // match may sit anywhere in the text, so only the first run of three
                        // numbers is used.
                        Regex reg = new Regex(@"(\d+)[:,](\d+)[:,](\d+)");

                        if (reg.IsMatch(strDataValues))
                        {
                            Match mt = reg.Match(strDataValues);

                            // With this pattern a successful match always has four groups: the
                            // whole match plus the three captures.
                            if (mt.Groups.Count == 4)
                            {
                                ItemSelectData inputNum = new ItemSelectData();
                                inputNum.Min = Convert.ToInt32(mt.Groups[1].Value);
                                inputNum.Max = Convert.ToInt32(mt.Groups[2].Value);
                                inputNum.Step = Convert.ToInt32(mt.Groups[3].Value);
                                // Generate previous setting value
                                if (!string.IsNullOrEmpty(strInitValue))
                                {
                                    int iTemp;
                                    // The choice's cgiValue is set only for an integer id_init,
                                    // while the item-level DefaultValue and cgiValue take any
                                    // non-empty id_init text.
                                    if (int.TryParse(strInitValue, out iTemp))
                                    {
                                        inputNum.cgiValue = strInitValue;
                                    }
                                    itemData.DefaultValue = strInitValue;
                                    itemData.cgiValue = strInitValue;
                                }
                                itemData.Data.Add(inputNum);
                            }
                        }
                        else
                        {
                            // A numeric item whose stored range does not match the pattern aborts
                            // the whole call.
                            throw new Exception("DB registration error #2. ");
                        }

                        break;
                    // Outputs character literal by input form having a character upper limit.
                    case dbIDs.ItemAttrib.eItemAttrib_TextInput :

                        // Gets upper limit of number of character
                        int iMax;
                        // For text input, item_values must be just the maximum length as an
                        // integer, e.g. 32; anything else throws.
                        if (!int.TryParse(strDataValues, out iMax))
                        {
                            throw new Exception("DB registration error #3. ");
                        }

                        ItemSelectData inputText = new ItemSelectData();
                        inputText.MaxLength = iMax;
                        // Generate previous setting value
                        if (!string.IsNullOrEmpty(strInitValue))
                        {
                            inputText.cgiValue = strInitValue;
                        }
                        // Unlike the numeric branch, the item-level values are assigned even when
                        // id_init is empty, so they become an empty string.
                        itemData.DefaultValue = strInitValue;
                        itemData.cgiValue = strInitValue;

                        itemData.Data.Add(inputText);

                        break;
                    // Outputs IP address and MAC address by form of character string.
                    case dbIDs.ItemAttrib.eItemAttrib_IPAddress :
                    // IP and MAC items share one branch; without an id_init value no entry is
                    // added to Data, so the item has an empty choice list.
                    case dbIDs.ItemAttrib.eItemAttrib_MACAddress :

                        // Generate previous setting value
                        if( !string.IsNullOrEmpty(strInitValue) )
                        {
                            ItemSelectData format = new ItemSelectData();
                            format.cgiValue = strInitValue;
                            itemData.Data.Add(format);
                            itemData.DefaultValue = strInitValue;
                            itemData.cgiValue = strInitValue;
                        }

                        break;

                    // When attribute including in DB table is other than above, system error.
                    default :
                        // An attribute outside the four handled kinds throws and discards all
                        // items built so far in this call.
                        throw new Exception("DB registration error #4. ");
                }

                // If an item id appears twice, the later row replaces the earlier one instead of
                // making Dictionary.Add throw.
                if (dicItem.ContainsKey(iItemID))
                {
                    dicItem[iItemID] = itemData;
                }
                else
                {
                    dicItem.Add(iItemID, itemData);
                }
            }

            return dicItem;
        }

        /// <summary>
        /// Retrieves item specification information using the one specified by the item ID.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idItem">Item index</param>
        /// <param name="_idModels">Connect model.</param>
        /// <param name="_idMdlVer">Connect model version.</param>
        /// <returns>Setting data of specified item.</returns>
        public static ItemData getModelItemData(DBAccess _objDB, int _idItem, int _idModels, int _idMdlVer)
        {
            // Single-item wrapper around the list version: it wraps the id in a one-element list
            // and returns a new empty ItemData when the id is absent; the no-row exception from
            // the list version still propagates.
            List<int> dicItem = new List<int>();

            ItemData itemData = new ItemData();
            dicItem.Add(_idItem);

            Dictionary<int,ItemData> dicItemData = getModelItemData(_objDB, dicItem, _idModels, _idMdlVer);

            if (dicItemData.ContainsKey(_idItem))
            {
                itemData = dicItemData[_idItem];
            }

            return itemData;
        }
        
        /// <summary>
        /// Gets possible combination of compression type and resolution.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idModels">Connected model.</param>
        /// <param name="_idVersion">Connected version.</param>
        /// <returns>Item data for compression setting.</returns>
        public static ItemData getRecordersCompressType(DBAccess _objDB, int _idModels, int _idVersion)
        {
            // Builds the compression-type drop-down for a recorder: first the compress codes the
            // model supports, then the matching choices of the compression-type item, then the
            // preselected choice taken from id_init.
            string strSel;
            string strFormat;
            DataTable dtCam = new DataTable();
            DataTable dtResult = new DataTable();

            ItemData itemData = new ItemData();
            string strWhere = string.Empty;
            
            // innerDBOpen and innerDBClose bracket the queries; getRecordersResolution uses the
            // same pairing.
            _objDB.innerDBOpen();
            
            // Device capability table
            strFormat = "select {0}.compress ";
            strFormat += " from {0} ";
            strFormat += " where {0}.id_models={1} ";
            strFormat += " group by {0}.compress; ";

            strSel = string.Format(strFormat
                                , Consts.DB_TABLE_CAPACITY
                                , _idModels );

            
            _objDB.SelectDB(dtCam, strSel);

            // The distinct compress codes are joined unquoted, e.g. rows 1 and 2 give 1,2, which
            // then limits the choices below. Without capacity rows the ItemData is returned with
            // no choices.
            if (dtCam.Rows.Count > 0)
            {
                for (int iCam = 0; iCam < dtCam.Rows.Count; ++iCam)
                {
                    DataRow drCam = dtCam.Rows[iCam];

                    if (!string.IsNullOrEmpty(strWhere))
                    {
                        strWhere += ",";
                    }
                    strWhere += drCam[0].ToString();
                }

                // Compression type information table
                // Item kind table
                // Item table
                strFormat = "select {2}.item_attrib,{2}.id_name,{0}.id_kind,{0}.id_values,{0}.item_value,{0}.id_name,{1}.id_init,{2}.item_enum ";
                strFormat += " from {0}, {1}, {2} ";
                strFormat += " where ({1}.id_models=0 or {1}.id_models={3}) and {1}.id_version<={4} ";
                strFormat += " and {0}.id_kind={1}.id_kind and {1}.id_item and {1}.id_item={2}.id_item and {2}.id_item={5} ";
                strFormat += " and {0}.id_values in ({6}) ";
                strFormat += " order by {0}.id_values; ";

                // Joins item kinds, patterns and item data for the compression-type item, limited
                // to generic or model-specific patterns up to _idVersion and to the supported
                // codes, ordered by id_values so Data follows id order.
                strSel = string.Format(strFormat
                                         , Consts.DB_TABLE_ITEM_KIND
                                         , Consts.DB_TABLE_PATTERN
                                         , Consts.DB_TABLE_ITEM_DATA
                                         , _idModels
                                         , _idVersion
                                         , (int)dbIDs.ItemId.eItemID_COMPRESS_TYPE
                                         , strWhere);

                _objDB.SelectDB(dtResult, strSel);

                if (dtResult.Rows.Count > 0)
                {
                    int iInitValue = 0;
                    for (int i = 0; i < dtResult.Rows.Count; ++i)
                    {
                        DataRow dr = dtResult.Rows[i];
                        // Select positions: 0 item_attrib, 1 item id_name, 2 id_kind, 3 id_values,
                        // 4 item_value, 5 kind id_name, 6 id_init, 7 item_enum; a NULL column
                        // leaves its field at its initial value.
                        ItemSelectData itemSelectData = new ItemSelectData();

                        // Generate setting value
                        if (!dr[2].Equals(System.DBNull.Value))
                        {
                            itemSelectData.idKind = Convert.ToInt32(dr[2]);
                        }
                        if (!dr[3].Equals(System.DBNull.Value))
                        {
                            itemSelectData.idValue = Convert.ToInt32(dr[3]);
                        }
                        if (!dr[4].Equals(System.DBNull.Value))
                        {
                            itemSelectData.cgiValue = dr[4].ToString();
                        }
                        if (!dr[5].Equals(System.DBNull.Value))
                        {
                            itemSelectData.idWord = Convert.ToInt32(dr[5]);
                        }

                        // The first row supplies the item-level attribute, word id and id_init,
                        // and gives a provisional selection of index 0.
                        if (i == 0)
                        {
                            itemData.idItem      = (int)dbIDs.ItemId.eItemID_COMPRESS_TYPE;
                            // Item attribute
                            if (!dr[0].Equals(System.DBNull.Value))
                            {
                                itemData.Attrib = Convert.ToInt32(dr[0]);
                            }
                            // Reserved word
                            if (!dr[1].Equals(System.DBNull.Value))
                            {
                                itemData.idWord = Convert.ToInt32(dr[1]);
                            }
                            // Initial value
                            if (!dr[6].Equals(System.DBNull.Value))
                            {
                                iInitValue    = Convert.ToInt32(dr[6]);
                            }

                            itemData.Index        = 0;
                            itemData.DefaultIndex = 0;
                            itemData.cgiValue     = itemSelectData.cgiValue;
                            itemData.DefaultValue = itemSelectData.cgiValue;
                        }



                        // Register data
                        itemData.Data.Add(itemSelectData);
                    }

                    // Serch previous setting index
                    itemData.Index = CommonIDs.INT_UNDEFINED;
                    // Index is reset and then set to the choice whose idValue equals id_init, or 0
                    // when id_init was NULL; the last match wins. Example: id_init 2 with choices
                    // 1, 2 gives Index 1. With no match Index stays INT_UNDEFINED while
                    // DefaultIndex, cgiValue and DefaultValue keep the row-0 values set above.
                    for (int iTemp=0;iTemp < itemData.Data.Count;++iTemp)
                    {
                        if(itemData.Data[iTemp].idValue == iInitValue)
                        {
                            itemData.Index        = iTemp;
                            itemData.DefaultIndex = iTemp;
                            itemData.cgiValue     = itemData.Data[iTemp].cgiValue;
                            itemData.DefaultValue = itemData.Data[iTemp].cgiValue;
                        }
                    }
                 
                }
            }

            // Closes the inner connection opened at the start after both the filled and the empty
            // path.
            _objDB.innerDBClose();

            return itemData;
        }

        /// <summary>
        /// Gets possible combination of compression type and resolution.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idModels">Connected model.</param>
        /// <param name="_eCmpMd">Setting compression mode.</param>
        /// <returns>Item data for resolution setting.</returns>
        public static ItemData getRecordersResolution(DBAccess _objDB, int _idModels, dbIDs.CompressMode _eCmpMd)
        {
            // Builds the resolution drop-down for one compression mode; the default choice comes
            // from the model's def_pict_size column, whose first part serves continuous recording
            // and whose second part serves snapshots.
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            DataTable dtDev = new DataTable();
            ItemData itemData = new ItemData();
            
            _objDB.innerDBOpen();
            
            // Capability table
            // Backup table
            strFormat = "select {0}.def_pict_size ";
            strFormat += " from {0} ";
            strFormat += " where {0}.id_models={1};";

            strSel = string.Format(strFormat
                                , Consts.DB_TABLE_MODELS
                                , _idModels );

            _objDB.SelectDB(dtDev, strSel);

            string strDefanceRoll = string.Empty;
            string strDefaneSnap  = string.Empty;

            if (dtDev.Rows.Count != 0)
            {
                DataRow dr = dtDev.Rows[0];
                if (!dr[0].Equals(System.DBNull.Value))
                {
                    string strTemp = dr[0].ToString();
                    // def_pict_size is split on commas, e.g. X,Y gives the recording default X and
                    // the snapshot default Y; any parts beyond the second are ignored.
                    string[] strDefault = strTemp.Split(new char[1] { ',' });
                    if (strDefault.Length > 0)
                    {
                        strDefanceRoll = strDefault[0];
                    }
                    if (strDefault.Length > 1)
                    {
                        strDefaneSnap = strDefault[1];
                    }
                }
            }
            // The snapshot default falls back to the recording default when it is missing or
            // contains ceiling, wall or desktop in any letter case, e.g. X,wall gives X for both.
            if (string.IsNullOrEmpty(strDefaneSnap))
            {
                strDefaneSnap = strDefanceRoll;
            }
            else if (strDefaneSnap.IndexOf("ceiling", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                strDefaneSnap = strDefanceRoll;
            }
            else if (strDefaneSnap.IndexOf("wall", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                strDefaneSnap = strDefanceRoll;
            }
            else if (strDefaneSnap.IndexOf("desktop", StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
                strDefaneSnap = strDefanceRoll;
            }

            string strDefaultResol;
            // MJPEG uses the snapshot default and every other compression mode uses the recording
            // default.
            if (_eCmpMd == dbIDs.CompressMode.eCompressMode_MJPEG)
            {
                strDefaultResol = strDefaneSnap;
            }
            else
            {
                strDefaultResol = strDefanceRoll;
            }

            // Device capability table
            // Resolution conversion table
            // Item kind table
            strFormat = "select {0}.id_models, {0}.compress, {0}.pict_size, {1}.id_kind, {1}.id_values ";
            strFormat += " ,{2}.id_name, {2}.item_value, {1}.pict_mode ";
            strFormat += " from {0},{1},{2} where {0}.id_models={3} ";
            strFormat += " and {0}.compress={1}.compress and {1}.compress={4} ";
            strFormat += " and {0}.pict_size={1}.conv_char ";
            strFormat += " and {2}.id_kind={1}.id_kind and {2}.id_values={1}.id_values ";
            strFormat += " order by {1}.id_values;";

            // Joins capacity, resolution conversion and item kind rows for this model and mode,
            // linking the capacity pict_size to conv_char; the choices come out in id_values
            // order.
            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_CAPACITY
                                     , Consts.DB_TABLE_RESOL_CONV
                                     , Consts.DB_TABLE_ITEM_KIND
                                     , _idModels
                                     , (int)_eCmpMd );

            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count == 0)
            {
                // Having no rows throws; when there are rows, Data[iLastValue] below always
                // exists.
                throw new Exception("DB registration error. ");
            }
            
            // Capability conversion table
            int iLastValue = 0;

            for (int i = 0; i < dtResult.Rows.Count; i ++)
            {
                DataRow dr = dtResult.Rows[i];
                
                ItemSelectData itemSelectData = new ItemSelectData();

                // Generate setting value
                itemSelectData.idKind = Convert.ToInt32(dr[3]);
                itemSelectData.idValue = Convert.ToInt32(dr[4]);
                itemSelectData.idWord = Convert.ToInt32(dr[5]);
                itemSelectData.cgiValue = dr[6].ToString();

                // The pict_mode column is compared with the chosen default text; the last matching
                // row wins, and with no match index 0, the lowest id_values, is selected.
                if( dr[7].ToString().Equals(strDefaultResol) )
                {
                    iLastValue = i;
                }

                // Register data
                itemData.Data.Add(itemSelectData);
            }

            itemData.DefaultIndex = iLastValue;
            itemData.Index        = iLastValue;
            itemData.DefaultValue = itemData.Data[iLastValue].cgiValue;
            itemData.cgiValue     = itemData.Data[iLastValue].cgiValue;

            _objDB.innerDBClose();

            return itemData;
        }

        /// <summary>
        /// Gets other compression type corresponding with resolution at the specified compression type.
        /// </summary>
        public static int getRecordersResolutionWithCompressChange(DBAccess _objDB, int _idValues, dbIDs.CompressMode _eCmpMd)
        {
            // Translates a resolution choice to the matching choice under another compression
            // mode: it self-joins the conversion table on conv_char across different id_kind
            // values, filters the target side by compress, and returns the first id_values found
            // or INT_UNDEFINED.
            string strSel;
            string strFormat;
            DataTable dtResolution = new DataTable();
            DataRow dr;

            int iRetID = CommonIDs.INT_UNDEFINED;

             // Resolution conversion table
            strFormat = "select AfterT.id_values from {0} BeforeT ";
            strFormat += "inner join {0} AfterT on BeforeT.conv_char=AfterT.conv_char and BeforeT.id_kind<>AfterT.id_kind ";
            strFormat += "where BeforeT.id_values={1} and AfterT.compress={2}";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_RESOL_CONV
                                     , _idValues
                                     , (int)_eCmpMd );

            _objDB.SelectDB(dtResolution, strSel);

            if (dtResolution.Rows.Count == 0)
            {
                return iRetID;
            }

            dr = dtResolution.Rows[0];
            // When several rows match, the first row returned is used.
            iRetID = Convert.ToInt32(dr[0]);

            return iRetID;
        }

        /// <summary>
        /// Gets frame rate combination with specified compression type and resolution.
        /// </summary>
        /// <returns>Item data for frame rate setting.</returns>
        public static ItemData getRecordersFrameRate(DBAccess _objDB, int _idModels, dbIDs.CompressMode _eCmpMd, int _iResolution, string _strDefIPS = DEF_PARAM_IPS)
        {
            // Builds the frame-rate drop-down in two steps: the single capacity row for model,
            // mode and resolution gives the rates the device allows, and those rates select the
            // matching frame-rate choices.
            string strSel;
            StringBuilder strFormat = new StringBuilder();
            DataTable dtResult = new DataTable();
            ItemData itemData = new ItemData();

            // Device capability table
            // Resolution conversion table
            strFormat.Clear();
            strFormat.Append("select {0}.id_models, {0}.compress,{0}.pict_size ");
            strFormat.Append(", {0}.ips1,{0}.ips3,{0}.ips5,{0}.ips10,{0}.ips15,{0}.ips30,{0}.ips60 ");
            strFormat.Append(" from {0}, {1} ");
            strFormat.Append(" where {0}.id_models={2} and {0}.compress={1}.compress and {1}.compress={3} ");
            strFormat.Append(" and {1}.id_values={4} and {0}.pict_size={1}.conv_char;");

            strSel = string.Format(strFormat.ToString()
                                    , Consts.DB_TABLE_CAPACITY
                                    , Consts.DB_TABLE_RESOL_CONV
                                    , _idModels
                                    , (int)_eCmpMd
                                    , _iResolution );

            _objDB.SelectDB(dtResult, strSel);

            // Exactly one capacity row is required; zero rows or several rows both throw.
            if (dtResult.Rows.Count != 1)
            {
                throw new System.Exception("DB registration error. ");
            }
            DataRow dr = dtResult.Rows[0];

            StringBuilder strSQL;
            strSQL = new StringBuilder();

            string strSearchStr;

            StringBuilder strArray;
            strArray = new StringBuilder();

            DataTable dtFramerate;
            dtFramerate = new DataTable();

            // Make Array
            int iCaps;

            // CAPA is one pattern
            int iCapaIPS;

            // arrayCapa[8] : COMPRESS, PICTSIZE, "1", "3", "5", "10", "15", "30", "60"
            strArray.Clear();
            // Columns 3 to 9 are ips1 through ips60; each non-zero cell's own value is quoted into
            // the list, e.g. cells 0,0,5,10,0,30,0 give '5','10','30'.
            for (iCaps = 3; iCaps <= 9; ++iCaps)
            {
                iCapaIPS = Convert.ToInt32(dr[iCaps]);

                if (iCapaIPS != 0)
                {
                    if (strArray.Length != 0)
                    {
                        strArray.Append(",");
                    }
                    // Generate character string array
                    strArray.Append("'" + dr[iCaps].ToString() + "'");
                }
            }

            // CAPA value does not exist.
            if (strArray.Length == 0)
            {
                // A capacity row with every rate at zero throws, which also keeps an empty IN ()
                // out of the next query.
                throw new System.Exception("DB registration error #2. ");
            }

            // Frame rate
            strSQL.Clear();
            strSQL.Append("select {0}.id_kind, {0}.id_values, {1}.id_name, {1}.item_value, {0}.conv_char ");
            strSQL.Append(" from {0}, {1} ");
            strSQL.Append(" where {0}.compress={2} and {0}.data_kind={3} and {0}.conv_char in ({4}) ");
            strSQL.Append(" and {1}.id_kind={0}.id_kind and {1}.id_values={0}.id_values ");
            strSQL.Append(" order by {0}.id_values;");

            // Looks up conversion rows of the frame-rate data kind for this mode whose conv_char
            // is one of the allowed values, joined to their drop-down text.
            strSearchStr = string.Format(strSQL.ToString()
                                    , Consts.DB_TABLE_CAPA_CONV
                                    , Consts.DB_TABLE_ITEM_KIND
                                    , (int)_eCmpMd
                                    , (int)dbIDs.DataKind.eDataKind_Framerate
                                    , strArray.ToString() );

            _objDB.SelectDB(dtFramerate, strSearchStr);

            if (dtFramerate.Rows.Count == 0)
            {
                throw new System.Exception("DB registration error. ");
            }

            // Search comparison value
            for (int i = 0; i < dtFramerate.Rows.Count; i ++)
            {
                DataRow drFramerate = dtFramerate.Rows[i];

                ItemSelectData itemSelectData = new ItemSelectData();

                // Generate setting value
                itemSelectData.idKind = Convert.ToInt32(drFramerate[0]);
                itemSelectData.idValue = Convert.ToInt32(drFramerate[1]);
                itemSelectData.idWord = Convert.ToInt32(drFramerate[2]);
                itemSelectData.cgiValue = drFramerate[3].ToString();

                // The choice whose conv_char equals _strDefIPS (10 by default) is preselected; if
                // several match, the last one wins.
                if (!drFramerate[4].Equals(System.DBNull.Value)
                    && drFramerate[4].ToString().Equals(_strDefIPS))
                {
                    itemData.DefaultIndex = i;
                    itemData.Index = i;
                    itemData.DefaultValue = itemSelectData.cgiValue;
                    itemData.cgiValue = itemSelectData.cgiValue;
                }

                // Register data
                itemData.Data.Add(itemSelectData);
            }

            // The specified IPS is nothing.
            if (itemData.Index == CommonIDs.INT_UNDEFINED)
            {
                // When nothing matched, the last choice, the highest id_values, is selected; the
                // non-empty check above means Count-1 is at least 0.
                itemData.DefaultIndex = itemData.Data.Count - 1;
                itemData.Index = itemData.Data.Count - 1;
                itemData.DefaultValue = itemData.Data[itemData.Index].cgiValue;
                itemData.cgiValue = itemData.Data[itemData.Index].cgiValue;
            }

            return itemData;
        }

        /// <summary>
        /// Gets other framerate/quality setting value corresponding with framerate/quality at the specified compression type.
        /// </summary>
        public static int getRecordersFrameRateQualityWithCompressChange(DBAccess _objDB, int _idValues, dbIDs.CompressMode _eCmpMd,  dbIDs.DataKind _eDataKind)
        {
            // Translates a frame-rate or quality choice to another compression mode by
            // self-joining the capability conversion table on conv_char; anything other than
            // exactly one match, none or several, returns INT_UNDEFINED.
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            ItemData itemData = new ItemData();
            DataRow dr;

            int iRetID = CommonIDs.INT_UNDEFINED;


            // Capability conversion table
            strFormat = "select AfterT.id_values from {0} BeforeT ";
            strFormat += "inner join {0} AfterT on BeforeT.conv_char = AfterT.conv_char and BeforeT.id_kind<>AfterT.id_kind ";
            strFormat += "where BeforeT.data_kind = {1} and Beforet.id_values={2} and AfterT.compress={3} ";

            strSel = string.Format(strFormat
                                    , Consts.DB_TABLE_CAPA_CONV
                                    , (int)_eDataKind
                                    , _idValues
                                    , (int)_eCmpMd);
                                    
            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count != 1)
            {
                return iRetID;
            }

            dr = dtResult.Rows[0];
            iRetID = Convert.ToInt32(dr[0]);

            return iRetID;
        }

        /// <summary>
        /// Gets recorders quality combination with specified compression type and resolution.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idModels">Connect model.</param>
        /// <param name="_eCmpMd">Setting compression type.</param>
        /// <param name="_iResolution">Setting resolution index.</param>
        /// <returns>Item data for quality setting.</returns>
        public static ItemData getRecordersQuality(DBAccess _objDB, int _idModels, dbIDs.CompressMode _eCmpMd, int _iResolution, string _strDefQual = DEF_PARAM_QUAL)
        {
            // Builds the quality drop-down in three steps: the capacity row gives id_tblno, the
            // bitrate table lists the quality keys for that table, mode and resolution, and those
            // keys select the quality choices.
            string strSel;
            StringBuilder strFormat = new StringBuilder();
            DataTable dtResult = new DataTable();
            ItemData itemData = new ItemData();

            // Device capability table
            // Resolution conversion table
            strFormat.Clear();
            strFormat.Append("select {0}.id_models, {0}.pict_size, {0}.id_tblno, {0}.model_name");
            strFormat.Append(" from {0}, {1} ");
            strFormat.Append(" where {0}.id_models={2} and {0}.compress={1}.compress and {1}.compress={3}");
            strFormat.Append(" and {1}.id_values={4} and {0}.pict_size={1}.conv_char;");

            strSel = string.Format(strFormat.ToString()
                                    , Consts.DB_TABLE_CAPACITY
                                    , Consts.DB_TABLE_RESOL_CONV
                                    , _idModels
                                    ,(int)_eCmpMd
                                    , _iResolution);

            _objDB.SelectDB(dtResult, strSel);

            // As with frame rate, exactly one capacity row must match or the method throws.
            if (dtResult.Rows.Count != 1)
            {
                throw new System.Exception("DB registration error. ");
            }
            DataRow dr = dtResult.Rows[0];

            StringBuilder strSQL;
            strSQL = new StringBuilder();

            string strSearchStr;

            StringBuilder strArray;
            strArray = new StringBuilder();

            DataTable dtQuality;
            dtQuality = new DataTable();
            
            strSQL.Clear();

            // Make Array             
            // Capability conversion table
            strSQL.Append("select {0}.id_tblno, {0}.compress, {0}.pict_size, {0}.quality ");
            strSQL.Append(" from {0}, {1} ");
            strSQL.Append(" where {0}.id_tblno={2} and {0}.compress={1}.compress and {1}.compress={3} ");
            strSQL.Append(" and {1}.id_values={4} and {0}.pict_size={1}.conv_char;");

            // Column 2 of the capacity row, id_tblno, selects which bitrate-table rows apply to
            // this model.
            strSearchStr = string.Format(strSQL.ToString()
                                    , Consts.DB_TABLE_CAPA_BITRATE
                                    , Consts.DB_TABLE_RESOL_CONV
                                    , Convert.ToInt32( dr[2] )
                                    , (int)_eCmpMd
                                    , _iResolution);

            _objDB.SelectDB(dtQuality, strSearchStr);

            if (dtQuality.Rows.Count == 0)
            {
                throw new System.Exception("DB registration error. ");
            }

            strArray.Clear();

            // Generate character array
            for (int i=0; i < dtQuality.Rows.Count;++i)
            {
                DataRow dr1 = dtQuality.Rows[i];
                if (strArray.Length != 0)
                {
                    strArray.Append(",");
                }
                // Each quality key is quoted into the IN list, and duplicates are kept as they
                // come.
                strArray.Append("'" + dr1[3].ToString() + "'");
            }

            // CAPA value does not exist.
            if (strArray.Length == 0)
            {
                throw new System.Exception("DB registration error #2. ");
            }

            // Quality
            strSQL = new StringBuilder();
            dtQuality = new DataTable();
            strSQL.Clear();
            strSQL.Append("select {0}.id_kind, {0}.id_values, {1}.id_name, {1}.item_value, {0}.conv_char ");
            strSQL.Append(" from {0}, {1} ");
            strSQL.Append(" where {0}.compress={2} and {0}.data_kind={3} and {0}.conv_char in ({4}) ");
            strSQL.Append(" and {1}.id_kind={0}.id_kind and {1}.id_values={0}.id_values ");
            strSQL.Append(" order by {0}.id_values;");


            // Same choice query as for frame rate but with the quality data kind, so the conv_char
            // keys from the bitrate table resolve to drop-down entries.
            strSearchStr = string.Format(strSQL.ToString()
                                    , Consts.DB_TABLE_CAPA_CONV
                                    , Consts.DB_TABLE_ITEM_KIND
                                    , (int)_eCmpMd
                                    , (int)dbIDs.DataKind.eDataKind_Quality
                                    , strArray.ToString() );

            _objDB.SelectDB(dtQuality, strSearchStr);

            if (dtQuality.Rows.Count == 0)
            {
                throw new System.Exception("DB registration error. ");
            }

            // Search comparison value
            for (int i=0;i < dtQuality.Rows.Count; ++i)
            {
                DataRow drQuality = dtQuality.Rows[i];
                ItemSelectData itemSelectData = new ItemSelectData();

                // Generate setting value
                itemSelectData.idKind = Convert.ToInt32(drQuality[0]);
                itemSelectData.idValue = Convert.ToInt32(drQuality[1]);
                itemSelectData.idWord = Convert.ToInt32(drQuality[2]);
                itemSelectData.cgiValue = drQuality[3].ToString();

                // The choice whose conv_char equals _strDefQual (FQ by default) is preselected;
                // the last match wins.
                if (!drQuality[4].Equals(System.DBNull.Value)
                    && drQuality[4].ToString().Equals(_strDefQual))
                {
                    
                    itemData.DefaultIndex = i;
                    itemData.Index = i;
                    itemData.DefaultValue = itemSelectData.cgiValue;
                    itemData.cgiValue = itemSelectData.cgiValue;
                }

                // Register data
                itemData.Data.Add(itemSelectData);
            }
            // The specified quality is nothing.
            if (itemData.Index == CommonIDs.INT_UNDEFINED)
            {
                // With no default match, the last choice is selected, as in getRecordersFrameRate.
                itemData.DefaultIndex = itemData.Data.Count - 1;
                itemData.Index = itemData.Data.Count - 1;
                itemData.DefaultValue = itemData.Data[itemData.Index].cgiValue;
                itemData.cgiValue = itemData.Data[itemData.Index].cgiValue;

            }

            return itemData;
        }

        /// <summary>
        /// Gets recorders bitrate combination with specified compression type, resolution, framerate and quality.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idModels">Connected model.</param>
        /// <param name="_eCmpMd">Setting compression type.</param>
        /// <param name="_iResolution">Setting resolution.</param>
        /// <param name="_iFramerate">Setting framerate.</param>
        /// <param name="_iQuality">Setting quality.</param>
        /// <returns>Setting bitrate.</returns>
        public static int getRecordersBitrate(DBAccess _objDB, int _idModels, dbIDs.CompressMode _eCmpMd, int _iResolution, int _iFramerate, int _iQuality)
        {
            // Works out the bitrate for a chosen mode, resolution, frame rate and quality by
            // looking up the frame-rate key and then running one query that nests three subqueries
            // for the resolution key, the quality key and the capacity table number.
            string strSel;
            string strFormat;
            DataTable dtBitrate  = new DataTable();

            strFormat = "select conv_char from {0}";
            strFormat += " where compress={1} and data_kind={2} and id_values={3};";
            strSel = string.Format(strFormat
                                    , Consts.DB_TABLE_CAPA_CONV
                                    , (int)_eCmpMd
                                    , (int)dbIDs.DataKind.eDataKind_Framerate
                                    , _iFramerate);

            _objDB.SelectDB(dtBitrate, strSel);   

            if (dtBitrate.Rows.Count == 0)
            {
                throw new System.Exception("DB registration error. ");
            }

            DataRow drBitrate = dtBitrate.Rows[0];
            // The frame-rate conv_char becomes part of a column name, e.g. 15 selects column
            // ips15; only the first matching row is used.
            string strFramerateConv = drBitrate[0].ToString();

            string strResolutionConvWhere;

            strFormat = "( select {0}.conv_char from {0}";
            strFormat += " where {0}.compress={1} ";
            strFormat += " and {0}.id_values={2} )";

            // Subquery text for the resolution key; it is placed in the final query twice, once
            // directly and once inside the table-number subquery.
            strResolutionConvWhere = string.Format(strFormat
                                    , Consts.DB_TABLE_RESOL_CONV
                                    , (int)_eCmpMd
                                    , _iResolution);

            string strQualityConvWhere;
            strFormat = "( select {0}.conv_char from {0}";
            strFormat += " where {0}.compress={1} and {0}.data_kind={2} and {0}.id_values={3} )";

            strQualityConvWhere = string.Format(strFormat
                                    , Consts.DB_TABLE_CAPA_CONV
                                    , (int)_eCmpMd
                                    , (int)dbIDs.DataKind.eDataKind_Quality
                                    , _iQuality);

            string strTblNoWhere;

            strFormat = "( select {0}.id_tblno from {0} ";
            strFormat += " where {0}.id_models={1} ";
            strFormat += " and {0}.compress={2} ";
            strFormat += " and {0}.pict_size={3}) ";

            // The table-number subquery picks id_tblno from capacity for this model and mode where
            // pict_size equals the resolution key.
            strTblNoWhere = string.Format(strFormat
                                    , Consts.DB_TABLE_CAPACITY
                                    , _idModels
                                    , (int)_eCmpMd
                                    , strResolutionConvWhere );
            
            string strBitrate;

            strFormat = "select {0}.ips{1} from {0} ";
            strFormat += " where {0}.id_tblno={2} ";
            strFormat += " and {0}.compress={3}";
            strFormat += " and {0}.pict_size={4}";
            strFormat += " and {0}.quality={5};";
            
            // Final form: select ips<rate> from the bitrate table where id_tblno, compress,
            // pict_size and quality all match, each through its subquery.
            strBitrate = string.Format(strFormat
                                     , Consts.DB_TABLE_CAPA_BITRATE
                                     , strFramerateConv
                                     , strTblNoWhere
                                     , (int)_eCmpMd
                                     , strResolutionConvWhere
                                     , strQualityConvWhere);
            
            DataTable dtQuality = new DataTable();
            _objDB.SelectDB(dtQuality, strBitrate);

            if (dtQuality.Rows.Count == 0)
            {
                string strTemp = string.Format("DB registration error.\n ModelID={0}", _idModels);
                throw new System.Exception(strTemp);
            }

            // Only the first row's cell is converted, and a NULL cell makes Convert.ToInt32 throw.
            DataRow drQuality = dtQuality.Rows[0];

            // This value is actual bite value but no problem because the validation is only at the settng tool.
            // (Archiver for MJPEG does not refer the transferred value.)
            return Convert.ToInt32(drQuality[0]);
        }

        /// <summary>
        /// Converts CGI character string to category ID.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_strCgiName">Character string to be converted.</param>
        /// <returns>Converted category ID.</returns>
        public static int getCategoryId(DBAccess _objDB, string _strCgiName)
        {
            // Maps a CGI name to its category id through the put_cgi column; the name is escaped
            // before it is quoted.
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();

            // DB search Format generation
            strFormat = "select {0}.id_cate, {0}.put_cgi ";
            strFormat += " from {0} ";
            strFormat += " where {0}.put_cgi='{1}';";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_CATEGORY
                                     , escapeSqlText(_strCgiName) );

            // DB search
            _objDB.SelectDB(dtResult, strSel);

            // Is search result
            if (dtResult.Rows.Count != 1)
            {
                // Returns 0 when there is no match or when several rows match, so 0 means not
                // found or not unique.
                return 0;
            }

            DataRow dr = dtResult.Rows[0];

            return Convert.ToInt32(dr[0]);
        }
        
        /// <summary>
        /// Gets CGI value with drop-down list index value.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idKind">Specified drop-down list index.</param>
        /// <param name="_idValue">Specified value index.</param>
        public static string getResolutionModeString(DBAccess _objDB, int _idKind, int _idValue)
        {
            // Returns the pict_mode text for a resolution choice, or an empty string unless
            // exactly one row matches.
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            string strResult = string.Empty;

            // DB search Format generation
            strFormat = "select {0}.pict_mode from {0} ";
            strFormat += " where {0}.id_kind={1} and {0}.id_values={2};";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_RESOL_CONV
                                     , _idKind
                                     ,_idValue);

            // DB search
            _objDB.SelectDB(dtResult, strSel);

            // Is search result
            if (dtResult.Rows.Count != 1)
            {
                return strResult;
            }

            DataRow dr = dtResult.Rows[0];
            strResult = dr[0].ToString();

            return strResult;
        }

        /// <summary>
        /// Gets aspect ration value with drop-down list index value.
        /// </summary>
        /// <param name="_objDB">Object of dbAccess.</param>
        /// <param name="_idKind">Specified drop-down list index.</param>
        /// <param name="_idValue">Specified value index.</param>
        public static dbIDs.ResolAspect getResolutionAspect(DBAccess _objDB, int _idKind, int _idValue)
        {
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            // eResolAspect_Dummy is the result whenever the lookup does not find exactly one row.
            dbIDs.ResolAspect eRetAspect = dbIDs.ResolAspect.eResolAspect_Dummy;

            // DB search Format generation
            strFormat = "select {0}.aspect from {0} ";
            strFormat += " where {0}.id_kind={1} and {0}.id_values={2};";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_RESOL_CONV
                                     , _idKind
                                     , _idValue);

            // DB search
            _objDB.SelectDB(dtResult, strSel);

            // Is search result
            if (dtResult.Rows.Count != 1)
            {
                return eRetAspect;
            }

            DataRow dr = dtResult.Rows[0];
            // The cast accepts any integer, including one that has no named ResolAspect member.
            eRetAspect = (dbIDs.ResolAspect)Convert.ToInt32(dr[0]);

            return eRetAspect;
        }

        /// <summary>
        /// Converts IDs of Device Enum to IDs of DB.
        /// </summary>
        /// <param name="_eDevPro">ITEM ID of device enum</param>
        /// <returns>ITEM ID of DB</returns>
        public static int DevicePropertyToDBItemId(DBAccess _objDB, DevSettingData.DeviceProperty _eDevPro)
        {
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();

            strFormat = "select id_item from {0} where item_enum='{1}';";

            // The lookup key is the enum member's name; a value with no name gives null, which
            // string.Format prints as empty, so no row matches and the method throws.
            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_ITEM_DATA
                                     , Enum.GetName(typeof(DevSettingData.DeviceProperty), _eDevPro));

            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count == 0)
            {
                throw new Exception("DB registration error. ");
            }

            DataRow dr = dtResult.Rows[0];

            // When several item rows share the name, the first row's id is returned.
            return Convert.ToInt32(dr[0]);
        }

        /// <summary>
        /// Converts IDs of DB to IDs of Device Enum.
        /// </summary>
        /// <param name="_idItem">ITEM ID of DB.</param>
        /// <returns>ITEM ID of device enum.</returns>
        public static DevSettingData.DeviceProperty DBItemIdDeviceProperty(DBAccess _objDB, int _idItem)
        {
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();

            strFormat = "select item_enum from {0} where id_item={1};";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_ITEM_DATA
                                     , _idItem);
            
            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count == 0)
            {
                throw new Exception("DB registration error. ");
            }

            // item_enum must name a DeviceProperty member exactly, or Enum.Parse throws
            // ArgumentException.
            DataRow dr = dtResult.Rows[0];

            // Return value
            return (DevSettingData.DeviceProperty)Enum.Parse(typeof(DevSettingData.DeviceProperty), dr[0].ToString());
        }

        /// <summary>
        /// Gets compression type depending  on model.
        /// </summary>
        public static int getCompressionType(DBAccess _objDB, int _idModels, ref List<dbIDs.CompressMode> _lstComp)
        {
            // Fills _lstComp with the model's supported compression modes in compress order and
            // returns a bit sum: MJPEG adds 1 and H264 adds 2, so MJPEG only gives 1, H264 only
            // gives 2 and both give 3.
            string strSel;
            string strFormat;
       
            DataTable dtResult = new DataTable();
            int iRetVal = 0;

            strFormat  = "select {0}.compress, {0}.id_models ";
            strFormat += " from {0} ";
            strFormat += "where {0}.id_models={1} ";
            strFormat += "group by {0}.compress ";
            strFormat += "order by {0}.compress ";

            strSel = string.Format(strFormat
                                   , Consts.DB_TABLE_CAPACITY
                                   , _idModels);

            // The list is cleared before the query, so a model without capacity rows returns 0
            // with an empty list.
            _lstComp.Clear();
            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count == 0)
            {
                return 0;
            }

            int iCompress;

            for( int recCnt = 0; recCnt < dtResult.Rows.Count;++recCnt)
            {
                DataRow dr = dtResult.Rows[recCnt];

                iCompress = Convert.ToInt32(dr[0]);

                // Compress codes other than MJPEG and H264 are skipped and add nothing to the list
                // or the sum.
                if (iCompress == (int)dbIDs.CompressMode.eCompressMode_MJPEG)
                {
                    _lstComp.Add(dbIDs.CompressMode.eCompressMode_MJPEG);
                    iRetVal += 1;
                }
                else if (iCompress == (int)dbIDs.CompressMode.eCompressMode_H264)
                {
                    _lstComp.Add(dbIDs.CompressMode.eCompressMode_H264);
                    iRetVal += 2;
                }
            }

            return iRetVal;
        }

        /// <summary>
        /// Gets timezone value.
        /// </summary>
        public static int getTimeZoneValue(DBAccess _objDB, int _idModels)
        {
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            string strEnumTemp;
            int iFieldType;
            int iRetVal = CommonIDs.INT_UNDEFINED;

            // Clears TimeZoneInfo's cache so that Local reflects the current system time zone and
            // not an older cached value.
            TimeZoneInfo.ClearCachedData();

            // Timezone data joint table
            strFormat = "select {0}.id_kind, {0}.id_values, {0}.nd400_enum, {0}.nv300_enum, {1}.id_models, {1}.tz_field, {2}.item_value ";
            strFormat += " from {0}, {1}, {2} ";
            strFormat += " where {0}.time_zone='{3}' and ({1}.id_models=0 or {1}.id_models={4}) ";
            strFormat += " and {2}.id_kind={0}.id_kind and {2}.id_values={0}.id_values ";
            strFormat += " order by {1}.id_models desc;";

            // Matches the local zone id in the timezone table and joins generic (id 0) and
            // model-specific selector rows; sorting id_models descending puts this model's row
            // ahead of the generic one when _idModels is positive.
            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_TIMEZONE
                                     , Consts.DB_TABLE_TZ_SELECT
                                     , Consts.DB_TABLE_ITEM_KIND
                                     , TimeZoneInfo.Local.Id
                                     , _idModels);

            _objDB.SelectDB(dtResult, strSel);

            if (dtResult.Rows.Count > 0)
            {
                DataRow dr = dtResult.Rows[0];

                // tz_field in the first row chooses which column holds the answer: item_value for
                // cameras, or one of the two recorder enum-name columns.
                iFieldType = Convert.ToInt32(dr[5]);

                switch ((dbIDs.TzField)iFieldType)
                {
                    case dbIDs.TzField.eTzFld_Camera:
                        if (!dr[6].Equals(System.DBNull.Value))
                        {
                            iRetVal = Convert.ToInt32(dr[6]);
                        }
                        else
                        {
                            iRetVal = CommonIDs.INT_UNDEFINED;
                        }
                        break;
                    case dbIDs.TzField.eTzFld_ND400:
                        if (!dr[2].Equals(System.DBNull.Value))
                        {
                            strEnumTemp = dr[2].ToString();
                            // The enum name is parsed without a catch, so a name that RecTimeZone
                            // does not define throws instead of returning INT_UNDEFINED.
                            iRetVal = (int)Enum.Parse(typeof(RecProperties.RecTimeZone), strEnumTemp);
                        }
                        else
                        {
                            iRetVal = CommonIDs.INT_UNDEFINED;
                        }
                        break;
                    case dbIDs.TzField.eTzFld_NV300:
                        if (!dr[3].Equals(System.DBNull.Value))
                        {
                            strEnumTemp = dr[3].ToString();
                            // Same parse against RecTimeZoneNv2 for the other recorder column,
                            // which also throws on an unknown name.
                            iRetVal = (int)Enum.Parse(typeof(RecProperties.RecTimeZoneNv2), strEnumTemp);
                        }
                        else
                        {
                            iRetVal = CommonIDs.INT_UNDEFINED;
                        }
                        break;
                    default:
                        iRetVal = CommonIDs.INT_UNDEFINED;
                        break;
                }
                return iRetVal;
            }

            // INT_UNDEFINED is returned when the local zone has no row, and also when the chosen
            // column is NULL or tz_field is not recognised.
            return CommonIDs.INT_UNDEFINED;
        }

        /// <summary>
        /// Get Search Name from t_models table.
        /// </summary>
        /// <param name="_objDB">Table access object.</param>
        /// <param name="_idModels">ID of a connected device</param>
        public static string getSearchName(DBAccess _objDB, int _idModels)
        {
            // Returns the primary search_name for a model id, or an empty string when the id is
            // unknown or the column is NULL.
            string strSel;
            string strFormat;
            DataTable dtResult = new DataTable();
            string strResult = string.Empty;

            // DB search Format generation
            strFormat  = "select {0}.search_name, {0}.id_models";
            strFormat += " from {0}";
            strFormat += " where {0}.id_models={1};";

            strSel = string.Format(strFormat
                                     , Consts.DB_TABLE_MODELS
                                     , _idModels);

            // DB search
            _objDB.SelectDB(dtResult, strSel);

            // Is search result
            if (dtResult.Rows.Count > 0)
            {
                DataRow dr = dtResult.Rows[0];
                if (!dr[0].Equals(System.DBNull.Value))
                {
                    strResult = dr[0].ToString();
                }
            }
            return strResult;
        }
    }
}
