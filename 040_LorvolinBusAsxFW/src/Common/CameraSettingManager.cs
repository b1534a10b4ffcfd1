/*
 * Reads five XML files of camera settings once into a lazily created singleton, then answers
 * lookups over them: model names, a model's configration record, resolution, frame-rate and
 * quality lists, bitrates, image patterns and stream counts. Most public methods first swap model
 * for baseModel when only the latter is found. They then resolve a configration through GetConfig
 * and GetConfigBase, trying a suffix match, then a substring match, then the CATEGORY_ETC
 * category, and use its ids to index the other tables. Recorder-specific lookups read lists from
 * RecorderSettingManager.Instance instead. Failures are logged through APLog, often also through
 * ShowInvalidMessage, and return null, -1, 0, false or an empty ResolutionInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Text;
using System.IO;
using System.Windows;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// カメラ設定管理クラス
	/// </summary>
    public class CameraSettingManager
    {
        #region メンバ変数

        // シングルトンパターンの実装:自クラスのインスタンスを作成
        public static CameraSettingManager _CameraSettingManager = null;

        // シングルトンパターンの実装:排他用オブジェクト
        private static object _syncRoot = new object();

        // その他
        private const string CATEGORY_ETC = "その他";

        // ログ出力
        private const string LOG_MSG_TITTLE = "CameraSettingXMLData";
        /// <summary>
        /// Message fragments that the methods below join with parameter text and a file path
        /// constant to build APLog.PrintEx entries; changing them changes log text only, never
        /// which file is read.
        /// </summary>
        private const string LOG_MSG_ERROR_FILEEXISTS = "File does not exist:";
        private const string LOG_MSG_ERROR_FILEUNREAD = "File unread - filename:";
        private const string LOG_MSG_ERROR_FILENAME = " filename=";
        private const string LOG_MSG_ERROR_PARAMETERILLEGAL = "Parameter illegal:";
        private const string LOG_MSG_ERROR_PARAMETER = " - param:";
        private const string LOG_MSG_ERROR_NOCAMERACATEGORY = "No target category";
        private const string LOG_MSG_ERROR_NOETCCATEGORY = "No etc category";
        private const string LOG_MSG_ERROR_NOOTHERCATEGORY = "No other category";
        private const string LOG_MSG_ERROR_NOTARGETCAMERADATA = "No target camera data";
        private const string LOG_MSG_ERROR_NOTARGETMODELDATA = "No target model data";
        private const string LOG_MSG_ERROR_NOETCCAMERATDATA = "No etc camera data";
        private const string LOG_MSG_ERROR_NOTARGETCOMPDATA = "No target comp data";
        private const string LOG_MSG_ERROR_NOETCTARGETCOMPDATA = "No etc comp data";
        private const string LOG_MSG_ERROR_NOTARGETRECORDINGDATA = "No target recording data";
        private const string LOG_MSG_ERROR_NOTARGETCOMPLISTDATA = "No target complist data";
        private const string LOG_MSG_WARNING_GETETCDATA = "Get Etc data";
        private const string LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA = "No target resolution data";
        private const string LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA = "No default resolution data";
        private const string LOG_MSG_ERROR_NORECPARAMETERTABLE = "No recparametertable data";
        private const string LOG_MSG_ERROR_NOTARGETRECPARAMETER = "No target recparameter data";
        private const string LOG_MSG_ERROR_NORECPARAMETER = "No recparameter data";
        private const string LOG_MSG_ERROR_NORESOLUTIONLIST = "No resolutionlist data";
        private const string LOG_MSG_ERROR_NORESOLUTION = "No resolution data";
        private const string LOG_MSG_ERROR_NORECORDERRESOLUTION = "No recorder resolution data";
        private const string LOG_MSG_ERROR_NO_IMAGEPATTERN = "No imagepattern data";
        private const string LOG_MSG_ERROR_NOTARGETBITRATETABLE = "No target bitrate table";
        private const string LOG_MSG_ERROR_NOTARGETBITRATEDATA = "No target bitrate data";
        private const string LOG_MSG_ERROR_NOTARGETRATEDATA = "No target rate data";
        private const string LOG_MSG_ERROR_NODEFAULTRATEDATA = "No default rate data";
        private const string LOG_MSG_ERROR_NORATELISTDATA = "No ratelist data";
        private const string LOG_MSG_ERROR_NOTARGETQUALITYDATA = "No target quality data";
        private const string LOG_MSG_ERROR_NODEFAULTQUALITYDATA = "No default quality data";
        private const string LOG_MSG_ERROR_NOREQUALITYLIST = "No qualitylist data";
        private const string LOG_MSG_ERROR_NOQUALITY = "No quality data";
        
        /// <summary>
        /// Bare file names handed to ShowInvalidMessage, which prints them after "filename="; the
        /// Read methods build their real paths from their own string literals, not from these
        /// constants.
        /// </summary>
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING = "CameraSetting.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION = "CameraSettingResolution.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE = "CameraSettingRate.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY = "CameraSettingQuality.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE = "CameraSettingBitrate.xml";
        private const string LOG_MSG_FILE_NAME_RECORDER_SETTING = "RecorderSetting.xml";
        private const string LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION = "RecorderSettingResolution.xml";

        // ログ出力用ファイルパス
        private const string LOG_MSG_FILE_PATH_CAMERA_SETTING = "\\CameraSetting.xml";
        /// <summary>
        /// Like the path constant just above, these begin with a backslash and are only appended to
        /// log text; no method combines them with a directory to open a file.
        /// </summary>
        private const string LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION = "\\CameraSettingResolution.xml";
        private const string LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE = "\\CameraSettingRate.xml";
        private const string LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY = "\\CameraSettingQuality.xml";
        private const string LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE = "\\CameraSettingBitrate.xml";


        /// <summary>
        /// Roots of the deserialized files, each assigned once by its Read method during
        /// construction. A field stays null when its file was missing at load time, so lookups test
        /// the field they need and return their failure value when it is null.
        /// </summary>
        CameraSetting _CameraSetting;
        CameraSettingResolution _CameraSettingResolution;
        CameraSettingRate _CameraSettingRate;
        CameraSettingQuality _CameraSettingQuality;
        CameraSettingBitrate _CameraSettingBitrate;

        #endregion
        #region 構造体/クラス

        /// <summary>
        /// カメラ情報
        /// </summary>
        public class CamInfo
        {
            //カメラ設定情報
            public ConfigInfo camconfig { get; set; }
            //解像度一覧
            public ResolutionInfo resolution { get; set; }
            //フレームレート一覧
            public RateInfo rate { get; set; }
            //画質プロファイル情報
            public QualityInfo quality { get; set; }
            //録画
            public bool isecording { get; set; }
            //解像度、フレームレート、画質プロファイル、スマートコーディングが有効な場合のビットレート
            public bitratelistitem bitrate { get; set; }
        }

        /// <summary>
        /// 機種設定情報
        /// </summary>
        public class ConfigInfo
        {
            //カテゴリ
            public category category { get; set; }
            //機種名
            public string model { get; set; }
            //実者
            public int comp { get; set; }
            //カメラ設定情報
            public configration camconf { get; set; }
        }

        /// <summary>
        /// 解像度情報
        /// </summary>
        public class ResolutionInfo
        {
            //デフォルト解像度
            public resolution defresolution { get; set; }
            //解像度一覧
            public List<resolution> resolutionlist { get; set; }
        }

        /// <summary>
        /// レート情報
        /// </summary>
        public class RateInfo
        {
            //デフォルトレート
            public rate defrate { get; set; }
            //レート一覧
            public List<rate> ratelist { get; set; }
        }

        /// <summary>
        /// 画質プロファイル情報
        /// </summary>
        public class QualityInfo
        {
            //デフォルト画質プロファイル
            public quality defquality { get; set; }
            //画質プロファイル一覧
            public List<quality> qualitylist { get; set; }
        }

        /// <summary>
        /// 実者一覧情報
        /// </summary>
        public class CompListInfo
        {
            //デフォルト実者
            public int defcomp { get; set; }
            //実者一覧
            public List<int> complist { get; set; }
        }
       
        #endregion
        #region フィールド
        /// <summary>
        /// シングルトンパターンで初期化
        /// </summary>
        public static void Initialize()
        {
            //内部的にシングルトンパターンで保持する
            if (_CameraSettingManager == null)
            {
                // Double-checked locking: the unlocked test keeps later calls cheap, and the lock
                // ensures only one thread constructs the instance.
                lock (_syncRoot)
                {
                    // Tested again under the lock because another thread may have created the
                    // instance between the first test and acquiring the lock.
                    if (_CameraSettingManager == null)
                    {
                        // The constructor reads all XML files while the lock is held. If it
                        // throws, the field stays null, so the next Initialize or Instance call
                        // tries to load again.
                        _CameraSettingManager = new CameraSettingManager();
                    }
                }
            }
        }

        // コンストラクタ
        private CameraSettingManager()
        {
            // All loading happens here, so the singleton's data is fixed for the life of the
            // process; nothing in this class reloads or reassigns the roots afterwards.
            Load();
        }

        /// <summary>
        /// 機種名一覧取得
        /// </summary>
        /// <returns>機種名一覧</returns>
        public List<model> GetAllCameraModel()
        {
            // Starts empty and only grows, so an unread CameraSetting.xml or a file without
            // setting lists yields an empty list rather than null.
            List<model> list = new List<model>();

            //CameraSettingが読み込まれていなかった場合はログを出力して空の一覧を返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                // Returning the empty list instead of null means a caller's foreach over the
                // result never needs a null check.
                return list;
            }

            //カテゴリ一覧より、カテゴリと合致するカテゴリ情報取得
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                // DefaultIfEmpty(null).First() turns "no camsettinglist with this category id"
                // into null instead of an exception; if several lists share the id, only the first
                // is used.
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                //カテゴリ情報
                if (settinglist == null)
                {
                    // Here a category without settings is logged and skipped, whereas GetCompList,
                    // CheckH265Function, GetCategory and GetConfigBase stop and fail at the same
                    // condition.
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category=" + cat.id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    continue;
                }

                foreach (camsetting setting in settinglist.settinglist)
                {
                    // Union keeps first-seen order and drops items equal under model's default
                    // equality comparer, so the result is ordered by category, then setting, then
                    // model entry.
                    list = list.Union(setting.modellist.model).ToList();
                }
            }
            return list;
        }

        /// <summary>
        /// シングルトンクラスのユーザーがこのプロパティを使用して
        /// このクラスのインスタンスを取得します。
        /// </summary>
        /// <returns>自クラスのインスタンスを返す</returns>
        public static CameraSettingManager Instance
        {
            get
            {
                //内部的にシングルトンパターンで保持する
                if (_CameraSettingManager == null)
                {
                    // Initialize does the locking; this getter only adds an unlocked fast path, so
                    // the first read of Instance is what triggers loading the XML files.
                    Initialize();
                }
                return _CameraSettingManager;
            }
        }
        
        /// <summary>
		/// 解像度(横,縦)からrecparameterを取得
		/// </summary>
        /// <param name="recorder">レコーダー種別ID</param>
		/// <param name="width">解像度(横)</param>
		/// <param name="height">解像度(縦)</param>
        /// <param name="version">カメラバージョン</param>
		/// <returns>recparameter</returns>
        public recparameter GetRecParamByWidthAndHeight(int recorder, int width, int height, string version)
        {
            // Checked before the query below, which reads the resolution list from this root.
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            // 0 is the fallback id: when no resolution has exactly this width and height, the
            // error is logged but the lookup still continues with id 0 instead of returning null.
            int resolutionid = 0;

            //解像度取得
            resolution resoinfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            // Width and height must both match exactly and the first such entry in file order
            // wins; for example 1280 by 720 matches only an entry whose width is 1280 and height
            // is 720.
            if (resoinfo != null)
            {
                resolutionid = resoinfo.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
            }
            
            // recorder and version pass through unchanged; the result, including null, is whatever
            // GetRecParamResolutionId yields.
            return GetRecParamResolutionId(recorder, resolutionid, version);
        }
        
        /// <summary>
        /// 解像度(横,縦)からカメラ内部解像度IDを取得
        /// </summary>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <returns>内部解像度ID</returns>
        public int GetRecParamByWidthAndHeight(int width, int height)
        {
            // This overload returns 0 both when the file is unread and when no entry matches, so
            // the returned value alone cannot tell those cases apart from a real entry whose id is
            // 0.
            int resolutionid = 0;
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return resolutionid;
            }

            //解像度取得
            resolution resoinfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (resoinfo != null)
            {
                resolutionid = resoinfo.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
            }
            
            return resolutionid;
        }

        /// <summary>
		/// 解像度IDからrecparameterを取得
		/// </summary>
		/// <param name="recorder">レコーダー種別ID</param>
		/// <param name="resolutionid">内部解像度ID</param>
        /// <param name="version">カメラバージョン</param>
        /// <returns>recparameter</returns>
        public recparameter GetRecParamResolutionId(int recorder, int resolutionid, string version)
        {
            // The data comes from RecorderSettingManager, not from this class's files; this method
            // only adds an error log entry when that lookup returns null.
            recparameter stcparam = RecorderSettingManager.Instance.GetRecParameterByResolutionId(recorder, resolutionid, version);

            if (stcparam == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRECPARAMETER + LOG_MSG_ERROR_PARAMETER + "resolutionid=" + resolutionid.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }
            return stcparam;
        }

        /// <summary>
		/// RecorderSetting.xmlのrecparameterの解像度IDから、CameraSetting.xmlのrecparameterを取得
		/// </summary>
        /// <param name="recorder">レコーダー種別ID</param>
        /// <param name="recid">recparameterのid</param>
        /// <param name="version">カメラバージョン</param>
        /// <returns>recparameter</returns>
        public recparameter GetRecParamRecId(int recorder, int recid, string version)
        {
            // Same pattern as GetRecParamResolutionId, but keyed by the recparameter's own id
            // rather than by a resolution id.
            recparameter stcparam = RecorderSettingManager.Instance.GetRecParameterByRecId(recorder, recid, version);

            if (stcparam == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRECPARAMETER + LOG_MSG_ERROR_PARAMETER + "recid=" + recid.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }
            return stcparam;
        }

        /// <summary>
        /// 画質プロファイルを取得
        /// </summary>
        /// <param name="id">画質プロファイルID</param>
        /// <returns>quality</returns>
        public quality GetQualityByID(int id){

            //CameraSettingQualityが読み込まれていなかった場合はログを出力してnullを返す
            if (!CheckReadQuality())
            {
                // CheckReadQuality has already logged which level is missing, so a failed check
                // writes two error entries.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return null;
            }

            //画質プロファイル情報
            quality select = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == id).DefaultIfEmpty(null).First();

            // Ids are matched exactly; if the file repeats an id, the first entry wins.
            if (select == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "id=" + id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return null;
            }

            return select;
        }

        /// <summary>
        /// 全ての画質プロファイルを取得
        /// </summary>
        /// <returns> プロファイル一覧</returns>
        public qualitylist GetAllQuality()
        {
            //CameraSettingQualityが読み込まれていなかった場合はログを出力してnullを返す
            if (!CheckReadQuality())
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return null;
            }
            // Returns the deserialized object itself, not a copy, so changes a caller makes to it
            // are seen by every later quality lookup.
            return _CameraSettingQuality.qualitylist;
        }
               
         /// <summary>
        /// 解像度を取得
        /// </summary>
        /// <param name="id">解像度ID</param>
        /// <returns>resolution</returns>
        public resolution GetResolutionByID(int id)
        {
            //CameraSettingResolutionが読み込まれていなかった場合はログを出力してnullを返す
            if (!CheckReadResolution())
            {
                // Besides logging, this calls ShowInvalidMessage, which may open a message box;
                // GetAllResorution below only logs.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "resolutionId=" + id);
                return null;
            }

            //解像度情報
            resolution select = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == id).DefaultIfEmpty(null).First();

            // An unknown id returns null after logging and ShowInvalidMessage, so callers must
            // check the result.
            if (select == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "id=" + id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "resolutionId=" + id);
                return null;
            }

            return select;
        }

        /// <summary>
        /// 全ての解像度を取得
        /// </summary>
        /// <returns> 解像度一覧</returns>
        public resolutionlist GetAllResorution()
        {
            //CameraSettingResolutionが読み込まれていなかった場合はログを出力してnullを返す
            if (!CheckReadResolution())
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            // As with GetAllQuality, the live deserialized list is returned rather than a copy.
            return _CameraSettingResolution.resolutionlist;
        }

        /// <summary>
        /// 指定した解像度IDの映像パターンを返す
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="resolutionId">解像度ID</param>
        /// <param name="defResolutionID">デフォルト解像度ID</param>
        /// <param name="baseModel">基本機種</param>
        /// <param name="stream">ストリーム番号</param>
        /// <returns>映像パターン</returns>
        public int GetImagePattern(string model, int comp, int resolutionId, ref int defResolutionID, configration config = null, string baseModel = null, int stream = 0)
        {
            // baseModel is used only when model is not found in CameraSetting.xml and baseModel
            // is; ContainsCamera returns false for null or empty text, so a null baseModel never
            // replaces model.
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingResolutionが読み込まれていなかった場合はログを出力して-1を返す
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "resolutionId=" + resolutionId);
                // -1 is the failure value for every early exit; on these paths the ref argument
                // defResolutionID is left exactly as the caller passed it.
                return -1;
            }

            //カメラ設定情報取得
            configration conf = config;
            // A caller that already holds a configration can pass it to skip this lookup.
            // Otherwise GetConfig runs with width and height 0 and stream 0, which resolves to
            // resolution id 0 unless the resolution file has a 0 by 0 entry, so configration
            // records whose resolution is 0 are preferred.
            if (conf == null)
            {
                ConfigInfo info = GetConfig(model, comp, 0, 0, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp);
                    return -1;
                }
                conf = info.camconf;
            }
            // The configration's resolutiontype picks one resolutiontype entry, whose resolutionid
            // items pair each resolution id with an image pattern and a default flag.
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();

            //解像度一覧
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "type=" + conf.resolutiontype);
                return -1;
            }


            //ディフォルトの解像度
            ResolutionInfo defreso = new ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First()
            };

            // This ResolutionInfo only serves to check that the type's default resolution id
            // resolves in the resolution list; its list stays empty and it is not returned.
            if (defreso.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "type=" + conf.resolutiontype);
                return -1;
            }

            // 解像度/画像パターンIDリストから、入力した解像度IDを持つ画像パターンIDを取得した
            int imgPattern = (from data in reso.resolutionid where data.value == resolutionId select data.imagepattern).DefaultIfEmpty (-1).First();

            // ストリームを指定してカメラ設定情報を再取得
            ConfigInfo streamInfo = GetConfig(model, comp, 0, 0, stream);
            // The configuration is fetched again for the requested stream, always through
            // GetConfig even when config was passed, because the default resolution is read from
            // that stream's resolutiontype while the image pattern came from the first one.
            if (streamInfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp);
                return -1;
            }
            // From here conf is the stream-specific record; the imgPattern found with the earlier
            // record is kept unchanged.
            conf = streamInfo.camconf;

            // Second resolutiontype lookup; a missing type fails the same way as the first,
            // returning -1 without writing defResolutionID.
            reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();

            //解像度一覧
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "type=" + conf.resolutiontype);
                return -1;
            }

            // ディフォルトの解像度/画像パターンIDリストから、指定した画像パターンIDを持つディフォルト解像度IDを取得した
            defResolutionID = (from data in reso.resolutionid where data.imagepattern == imgPattern && data.defimagepatternflg == 1 select data.value).DefaultIfEmpty(-1).First();

            // defResolutionID has already been written through the ref parameter, even when it is
            // -1. Example: resolutionId 5 maps to pattern 2 in the first type; if the stream's
            // type has an item with imagepattern 2, defimagepatternflg 1 and value 7, the caller
            // gets 2 and defResolutionID 7. Missing pieces only trigger ShowInvalidMessage; the
            // method still returns imgPattern, which may be -1.
            if (imgPattern == -1 || defResolutionID == -1)
            {
                //reso解像度IDからimagepatternが抜ければエラーが発生
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "resolutionId=" + resolutionId
                    , "imagepattern=" + imgPattern, "defresolutionid=" + defResolutionID);
            }

            return imgPattern;
        }

        /// <summary>
        /// 指定した解像度IDの映像パターンを返す
        /// </summary>
        /// <param name="recorderid">レコーダーID</param>
        /// <param name="model">機種名</param>
        /// <param name="resolutionId">解像度ID</param>
        /// <param name="comp">実者</param>
        /// <param name="version">カメラバージョン</param>
        /// <param name="baseModel">基本機種</param>
        /// <param name="defResolutionID">デフォルト解像度ID</param>
        /// <param name="stream">ストリーム番号</param>
        /// <returns>映像パターン</returns>
        public int GetImagePattern(int recorderid, string model, int resolutionId, int comp, string version, ref int defResolutionID, string baseModel = null, int stream = 0)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingResolutionが読み込まれていなかった場合はログを出力して-1を返す
            if (_CameraSettingResolution == null)
            {
                // The resolution file is checked even though the pattern lookup below reads only
                // recorder data, so an unread file makes this overload return -1 as well.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "recorderid=" + recorderid, "model=" + model, "resolutionId=" + resolutionId, "comp=" + comp);
                return -1;
            }

            //レコーダー設定情報よりレコーダー設定情報取得
            List<resolutioninfo> reso = RecorderSettingManager.Instance.GetRecorderCompress(recorderid, model, version);
            // GetRecorderCompress supplies resolutioninfo items for this recorder, model and
            // version. null is treated as failure, while an empty list falls through and yields -1
            // from the queries below.
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "resolutionId=" + resolutionId);
                return -1;
            }

            // 解像度/画像パターンIDリストから、入力した解像度IDと入力したcompを持つ画像パターンIDを取得した
            int imgPattern = (from data in reso where data.resolutionid == resolutionId where data.comp == comp select data.imagepattern).DefaultIfEmpty(-1).First();

            // ディフォルトの解像度/画像パターンIDリストから、指定した画像パターンID、入力したcomp、ストリームを持つディフォルト解像度IDを取得した
            defResolutionID = (from data in reso where data.imagepattern == imgPattern where data.defimagepatternflg == 1 where data.comp == comp where data.stream == stream select data.resolutionid).DefaultIfEmpty(-1).First();

            // 取得できなかった場合は、comp、ストリームの条件なしで取得する
            if (defResolutionID == -1)
            {
                // ディフォルトの解像度/画像パターンIDリストから、指定した画像パターンIDを持つディフォルト解像度IDを取得した
                defResolutionID = (from data in reso where data.imagepattern == imgPattern where data.defimagepatternflg == 1 select data.resolutionid).DefaultIfEmpty(-1).First();
            }

            // The default is searched first with pattern, flag, comp and stream all matching, then
            // with pattern and flag alone. Example: items (res 3, comp 1, pattern 2, flag 0) and
            // (res 4, comp 2, stream 0, pattern 2, flag 1); a request for res 3, comp 1, stream 0
            // gets pattern 2, the strict search fails on comp and the loose one returns 4. -1
            // results are reported but returned as they are.
            if (imgPattern == -1 || defResolutionID == -1)
            {
                //reso解像度IDからimagepatternが抜ければエラーが発生
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "comp=" + comp, "resolutionId=" + resolutionId, "imgpattern=" + imgPattern, "defresolutionid=" + defResolutionID);
            }

            return imgPattern;
        }
        
        /// <summary>
        /// 映像パターン用CGIパラメータを画像パターンIDから取得する。
        /// </summary>
        /// <param name="imagePatternId">画像パターンID</param>
        /// <returns>映像パターン用CGIパラメータ</returns>
        public string GetImagePatternCgiParam(int imagePatternId)
        {
            // 未設定情報はnullを返す
            if (!CheckReadResolution())
            {
                // CheckReadResolution covers the file, its resolutionlist and its resolution array
                // but not imagepatternlist, hence the separate test that follows.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId);
                return null;
            }

            // 未設定情報はnullを返す
            if (_CameraSettingResolution.imagepatternlist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId);
                return null;
            }

            // Matches on the pattern id. A missing id and an entry whose cgiparam is null both
            // give null, and the first entry wins on duplicates.
            string cgiParam = (from data in _CameraSettingResolution.imagepatternlist.imagepattern where data.id == imagePatternId select data.cgiparam).DefaultIfEmpty(null).First();

            if (cgiParam == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NO_IMAGEPATTERN + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION + "imagepattern = " + imagePatternId);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId);
            }

            // Every failure path ends in null, so a caller must check before using the parameter
            // text.
            return cgiParam;
        }

        /// <summary>
        /// その他機種チェック
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>チェック結果</returns>
        public bool IsOtherCamera(string model, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingが読み込まれていなかった場合はログを出力してfalseを返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }

            //カテゴリ一覧より、その他のカテゴリ情報取得
            category cat = _CameraSetting.categorylist.category.Where(prm => prm.name == "other").DefaultIfEmpty(null).First();
            // The category is found by the literal name "other", not by CATEGORY_ETC, which
            // GetEtcCamSetting uses, so the two checks can refer to different categories.
            if (cat == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOOTHERCATEGORY + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }

            camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

            //カテゴリ情報
            if (settinglist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + cat.id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }

            //その他の情報取得
            foreach (camsetting setting in settinglist.settinglist)
            {
                // Every setting is tried with the suffix match before any with the substring
                // match; a hit in either pass returns true at once.
                if (SearchModel(setting.modellist.model, model))
                {
                    return true;
                }
            }

            foreach (camsetting setting in settinglist.settinglist)
            {
                if (SearchModelContains(setting.modellist.model, model))
                {
                    return true;
                }
            }

            // false also covers every missing-data case above, so false does not prove the model
            // belongs to some other category.
            return false;
        }
        
        /// <summary>
		/// 実者一覧取得
		/// </summary>
        /// <param name="model">機種名</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>CompListInfo</returns>
        public CompListInfo GetCompList(string model, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            
            //CameraSettingが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return null;
            }

            //カテゴリ設定
            camsetting settinginfo = null;

            //カテゴリ一覧より、入力した機種に合致するカテゴリ情報取得
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                // Unlike GetAllCameraModel, a category without a settings list ends the whole
                // search with null instead of being skipped.
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                //カテゴリ情報
                if (settinglist == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + cat.id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return null;
                }

                //カメラ情報
                foreach (camsetting setting in settinglist.settinglist)
                {
                    // Within one category the suffix pass runs before the substring pass, and only
                    // when both fail does the scan move on, so a substring hit in an early
                    // category beats a suffix hit in a later one.
                    if (SearchModel(setting.modellist.model, model))
                    {
                        settinginfo = setting;
                        break;
                    }
                }
                if (settinginfo == null)
                {
                    foreach (camsetting setting in settinglist.settinglist)
                    {
                        if (SearchModelContains(setting.modellist.model, model))
                        {
                            settinginfo = setting;
                            break;
                        }
                    }
                }

                if (settinginfo != null)
                    break;
            }

            //見つからない場合、その他機種を探すが、同一型番違う機種名のためログは出さない
            if (settinginfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                category cat = null;
                // On success settinginfo is the first setting of the CATEGORY_ETC category, and
                // the returned CompListInfo does not show that a fallback was used.
                if (!GetEtcCamSetting(ref settinginfo, ref cat))
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return null;
                }
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Debug, LOG_MSG_WARNING_GETETCDATA);
            }

            //情報取得
            CompListInfo info = new CompListInfo();
            info.complist = new List<int>();
            // defcomp comes straight from the setting's defaultcomp and is not checked against
            // complist, so it can name a comp that no configration lists.
            info.defcomp = settinginfo.defaultcomp;
            foreach (configration conf in settinginfo.configrationlist)
            {
                // comp values are deduplicated with a linear Contains and kept in configrationlist
                // order; comps 2, 1, 2 give the list [2, 1].
                if (!info.complist.Contains(conf.comp))
                {
                    info.complist.Add(conf.comp);
                }
            }
            return info;
        }

        /// <summary>
        /// フレームレートをフレームレート値から取得
        /// </summary>
        /// <param name="value">フレームレートの数値</param>
        /// <returns>rate</returns>
        public rate GetRateByVal(int value)
        {
            //CameraSettingRateが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingRate == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                return null;
            }

            //フレームレート一覧
            if (_CameraSettingRate.ratelist == null)
            {
                // The rate file has no CheckRead helper, so ratelist is tested here before its
                // entries are read.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORATELISTDATA + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                return null;
            }

            //フレームレート
            rate select = _CameraSettingRate.ratelist.rate.Where(prm => prm.value == value).DefaultIfEmpty(null).First();

            // Rates are matched on their value field, unlike GetRateList which matches by id; the
            // first entry with that value wins.
            if (select == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER + "value=" + value.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return null;
            }

            return select;
        }

        /// <summary>
        /// H.265機能のチェック
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>チェック結果</returns>
        public bool CheckH265Function(string model, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingが読み込まれていなかった場合はログを出力してfalseを返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }

            camsetting settinginfo = null;

            //カテゴリ一覧より、入力した機種に合致するカテゴリのリストを取得
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                //カテゴリ情報
                if (settinglist == null)
                {
                    // A category without settings ends the check with false, before any later
                    // category is searched.
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + cat.id.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return false;
                }

                foreach (camsetting setting in settinglist.settinglist)
                {
                    if (SearchModel(setting.modellist.model, model))
                    {
                        settinginfo = setting;
                        break;
                    }
                }
                if (settinginfo == null)
                {
                    foreach (camsetting setting in settinglist.settinglist)
                    {
                        if (SearchModelContains(setting.modellist.model, model))
                        {
                            settinginfo = setting;
                            break;
                        }
                    }
                }
                if (settinginfo != null)
                {
                    break;
                }
            }

            // No CATEGORY_ETC fallback is tried here: an unknown model is logged as an error and
            // reported as false.
            if (settinginfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }


            // The result depends only on whether any configration of the matched setting has comp
            // 5; the records' other fields are not looked at.
            var list = settinginfo.configrationlist.Where(prm => prm.comp == 5).DefaultIfEmpty(null).First();
            if (list == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// カメラ情報取得
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <param name="smartCoding">スマートコーディング</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>カメラ情報</returns>
        public CamInfo GetCamInfo(string model, int comp, int width, int height, int smartCoding, string baseModel = null)
        {
            // The swap happens once here; the helpers below receive baseModel null and the
            // resolved info.camconf, so none of them repeats the model search or GetConfig.
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /*
             * カメラ情報
             */
            //カメラ設定情報取得
            ConfigInfo info = GetConfig(model, comp, width, height);
            // width and height select the configration here; past this point they only appear in
            // log text, because each helper is given info.camconf.
            if (info == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                return null;
            }
            
            //解像度情報取得
            ResolutionInfo reso = GetResolutionList(model, comp, width, height, info.camconf, null);

            // The lists are built in a fixed order and the first null ends the method. Each helper
            // has already logged, and often shown, its own failure, so one problem can produce
            // several log entries and, with ShowInvalidMessage enabled, several message boxes.
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                return null;
            }

            //フレームレート情報取得
            RateInfo rate = GetRateList(model, comp, width, height, info.camconf, null);

            if (rate == null)
            {

                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                return null;
            }

            //画質プロファイル情報取得
            QualityInfo quality = GetQualityList(model, comp, width, height, info.camconf, null);

            if (quality == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                return null;
            }

            //ビットレート
            bitratelistitem bitrate = GetBitRate(model, comp, reso.defresolution.width, reso.defresolution.height, quality.defquality.id, rate.defrate.id, smartCoding, info.camconf, null);

            // The bitrate is looked up for the defaults, not the requested size: the default
            // resolution's width and height, the default quality id and the default rate's id as
            // the rate argument, plus smartCoding as given.
            if (bitrate == null)
            {

                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                return null;
            }
            
            // isecording is true for any nonzero recording value, not only for 1.
            return new CamInfo
            {
                camconfig       = info,
                resolution      = reso,
                rate            = rate,
                quality         = quality,
                isecording      = info.camconf.recording == 0 ? false : true,
                bitrate         = bitrate
            };
        }

        /// <summary>
		/// 画質プロファイル一覧取得
		/// </summary>
		/// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>画質プロファイル一覧</returns>
        public QualityInfo GetQualityList(string model, int comp, int width, int height, configration config = null, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingQualityが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingQuality == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return null;
            }

            //カメラ設定情報取得
            configration conf = config;
            // Same config shortcut as GetImagePattern; when no config is passed, width and height
            // do pick the resolution id GetConfig uses, with stream 0.
            if (conf == null)
            {
                ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                    return null;
                }
                conf = info.camconf;
            }
            // conf.quality holds a qualitytype id, not a quality id; that type supplies both the
            // default quality id and the allowed quality ids.
            qualitytype type = _CameraSettingQuality.typelist.qualitytype.Where(prm => prm.id == conf.quality).DefaultIfEmpty(null).First();

            //画質プロファイル一覧
            if (type == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", quality=" + conf.quality.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "quality=" + conf.quality);
                return null;
            }

            //画質プロファイル情報
            QualityInfo qualityl = new QualityInfo();
            qualityl.qualitylist = new List<quality>();
            //ディフォルトの画質プロファイル
            qualityl.defquality = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == type.defquality).DefaultIfEmpty(null).First();

            // The default must resolve or the whole result is null, whereas unknown ids in the
            // list below are dropped without a log entry.
            if (qualityl.defquality == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", quality=" + conf.quality.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "quality=" + conf.quality, "defquality=" + type.defquality);
                return null;
            }

            // List order follows the type's qualityid items and duplicates are kept; the default
            // need not appear in the list. For ids [1, 9, 3] where 9 is undefined, the list holds
            // qualities 1 and 3.
            foreach (qualityid id in type.qualityid)
            {
                quality info = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == id.value).DefaultIfEmpty(null).First();
                if (info != null)
                {
                    qualityl.qualitylist.Add(info);
                }
            }

            return qualityl;
        }

        /// <summary>
		/// フレームレート一覧取得
		/// </summary>
		/// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>フレームレート一覧</returns>
        public RateInfo GetRateList(string model, int comp, int width, int height, configration config = null, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingRateが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingRate == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                return null;
            }

            //カメラ設定情報取得
            configration conf = config;
            if (conf == null)
            {
                ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                    return null;
                }
                conf = info.camconf;
            }
            // conf.rate is a ratetype id; the default and listed rates are then matched by id
            // against the rate list.
            ratetype type = _CameraSettingRate.typelist.ratetype.Where(prm => prm.id == conf.rate).DefaultIfEmpty(null).First();

            //フレームレート一覧
            if (type == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", rate=" + conf.rate.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "rate=" + conf.rate);
                return null;
            }

            //フレームレート情報
            RateInfo rate = new RateInfo();
            rate.ratelist = new List<Lorvolin.Bus.Asx.FW.Common.rate>();
            //ディフォルトのフレームレート
            rate.defrate = _CameraSettingRate.ratelist.rate.Where(prm => prm.id == type.defrate).DefaultIfEmpty(null).First();

            if (rate.defrate == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", rate=" + type.defrate.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "rate=" + conf.rate, "defrate=" + type.defrate);
                return null;
            }

            // Same rules as the quality list: type order, unresolved ids dropped silently,
            // duplicates kept, default not required to be listed.
            foreach (rateid id in type.rateid)
            {
                rate info = _CameraSettingRate.ratelist.rate.Where(prm => prm.id == id.value).DefaultIfEmpty(null).First();
                if (info != null)
                {
                    rate.ratelist.Add(info);
                }
            }

            return rate;
        }

        /// <summary>
		/// 解像度一覧取得
		/// </summary>
		/// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>解像度一覧</returns>
        public ResolutionInfo GetResolutionList(string model, int comp, int width, int height, configration config = null, string baseModel = null)
        {
            if(!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //CameraSettingResolutionが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            //カメラ設定情報取得
            configration conf = config;
            if (conf == null)
            {
                ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height);
                    return null;
                }
                conf = info.camconf;
            }
            // conf.resolutiontype selects the type; this overload takes every resolutionid item
            // regardless of its image pattern.
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();

            //解像度一覧
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "resolutiontype=" + conf.resolutiontype);
                return null;
            }

            //解像度一覧情報
            ResolutionInfo resol = new ResolutionInfo();
            resol.resolutionlist = new List<resolution>();
            //ディフォルトの解像度
            resol.defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First();

            // The type's default must resolve in the resolution list, otherwise the method returns
            // null after logging and ShowInvalidMessage.
            if (resol.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "resolutiontype=" + conf.resolutiontype, "defresolution=" + reso.defresolution);
                return null;
            }

            // Items keep the type's order; an item whose value is not in the resolution list is
            // dropped without a log entry, and even an empty list is returned as success.
            foreach (resolutionid id in reso.resolutionid)
            {
                resolution info = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == id.value).DefaultIfEmpty(null).First();
                if (info != null)
                {
                    resol.resolutionlist.Add(info);
                }
            }

            return resol;
        }
        /// <summary>
		/// レコーダー設定情報より、実者一覧取得
		/// </summary>
        /// <param name="recorderid">レコーダーID</param>
        /// <param name="model">機種名</param>
        /// <param name="version">カメラバージョン</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>CompListInfo</returns>
        public CompListInfo GetRecorderCompressList(int recorderid, string model, string version, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //CameraSettingResolutionが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingResolution == null)
            {
                // The resolution file is checked although only recorder data is read below; an
                // unread file still returns null.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            //レコーダー設定情報よりレコーダー設定情報取得
            List<resolutioninfo> reso = RecorderSettingManager.Instance.GetRecorderCompress(recorderid, model, version);
            // null from the recorder lookup means failure; an empty list instead gives an empty
            // complist with defcomp 0.
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model);
                return null;
            }

            //情報取得
            CompListInfo info = new CompListInfo();
            info.complist = new List<int>();
            // defcomp is overwritten at each newly seen comp, so it ends as the last distinct
            // comp: comps 3, 3, 1 give the list [3, 1] and defcomp 1.
            foreach (resolutioninfo item in reso)
            {
                if (!info.complist.Contains(item.comp))
                {
                    info.complist.Add(item.comp);
                    info.defcomp = item.comp;
                }
            }

            return info;
        }

        /// <summary>
		/// レコーダー設定情報より、解像度一覧情報取得
		/// </summary>
		/// <param name="recorderid">レコーダーID</param>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="version">カメラバージョン</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>ResolutionInfo</returns>
        public ResolutionInfo GetRecorderResolutionList(int recorderid, string model, int comp, string version, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //CameraSettingResolutionが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            //レコーダー設定情報よりレコーダー設定情報取得
            List<resolutioninfo> reso = RecorderSettingManager.Instance.GetRecorderResolution(recorderid, model, comp, version, 0);
            // This overload always asks the recorder lookup for stream 0.
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString());
                return null;
            }

            //解像度一覧情報
            ResolutionInfo resol = new ResolutionInfo();
            resol.resolutionlist = new List<resolution>();
            // A fresh resolution is a placeholder default. The check below treats a null name as
            // "no default chosen yet", so the first recorder item that resolves becomes the
            // default; if none resolves, the placeholder is returned with an empty list.
            resol.defresolution = new resolution();

            foreach (resolutioninfo resoinfo in reso)
            {
                // Recorder items are mapped to full resolution entries by id, in the recorder's
                // order, and unmatched ids are skipped.
                resolution info = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == resoinfo.resolutionid).DefaultIfEmpty(null).First();
                if (info != null)
                {
                    if (resol.defresolution.name == null)
                    {
                        resol.defresolution = info;
                    }
                    resol.resolutionlist.Add(info);
                }
            }

            return resol;
        }

        /// <summary>
		/// 解像度一覧取得
		/// </summary>
		/// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="imagePattern">映像パターン</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="baseModel">基本機種</param>
        /// <param name="stream">ストリーム番号</param>
        /// <returns>解像度一覧</returns>
        public ResolutionInfo GetResolutionList(string model, int comp, int width, int height, int imagePattern, configration config = null, string baseModel = null, int stream = 0)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //解像度一覧情報
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern);
                // Unlike the other GetResolutionList overload, every failure here returns an empty
                // ResolutionInfo with a placeholder default instead of null, so callers must test
                // the list count rather than null.
                return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
            }

            //カメラ設定情報取得
            configration conf = config;
            if (conf == null)
            {
                // With no config passed, GetConfig gets the requested stream, so a configration
                // for that stream is preferred.
                ConfigInfo info = GetConfig(model, comp, width, height, stream);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern);
                    return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
                }
                conf = info.camconf;
            }
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();

            //解像度一覧
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern, "type=" + conf.resolutiontype);
                return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
            }

            ResolutionInfo resol = new ResolutionInfo();
            resol.resolutionlist = new List<resolution>();
            //ディフォルトの解像度
            resol.defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First();

            //ディフォルトの解像度
            if (resol.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern, "type=" + conf.resolutiontype);
                return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
            }

            foreach (resolutionid id in reso.resolutionid)
            {
                // Only items whose imagepattern equals the argument are kept; the default still
                // comes from the type and need not have that pattern.
                if (imagePattern == id.imagepattern)
                {
                    resolution info = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == id.value).DefaultIfEmpty(null).First();
                    if (info != null)
                    {
                        resol.resolutionlist.Add(info);
                    }
                }
            }
            // An empty list is logged and shown but still returned, with the type's default in
            // place.
            if (resol.resolutionlist.Count == 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + ", imagepattern=" + imagePattern.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern, "type=" + conf.resolutiontype);
            }

            return resol;
        }

        /// <summary>
		/// レコーダー設定情報より、解像度一覧情報取得
		/// </summary>
		/// <param name="recorderid">レコーダーID</param>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="imagePattern">映像パターン</param>
        /// <param name="version">カメラバージョン</param>
        /// <param name="baseModel">基本機種</param>
        /// <param name="stream">ストリーム番号</param>
        /// <returns>解像度一覧</returns>
        public ResolutionInfo GetRecorderResolutionList(int recorderid, string model, int comp, int imagePattern, string version, string baseModel = null, int stream = 0)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //CameraSettingResolutionが読み込まれていなかった場合はログを出力して空の情報を返す
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern);
                return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
            }

            //レコーダー設定情報よりレコーダー設定情報取得
            List<resolutioninfo> reso = RecorderSettingManager.Instance.GetRecorderResolution(recorderid, model, comp, version, stream);
            // Here the stream argument reaches the recorder lookup, unlike the four-argument
            // overload, which always uses 0.
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString() + ", imagepattern=" + imagePattern.ToString());
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern);
                return new ResolutionInfo() { defresolution = new resolution(), resolutionlist = new List<resolution>() };
            }

            //解像度一覧情報
            ResolutionInfo resol = new ResolutionInfo();
            resol.resolutionlist = new List<resolution>();
            resol.defresolution = new resolution();

            foreach (resolutioninfo resoinfo in reso)
            {
                // Filtering by pattern happens before the default is chosen, so the default is the
                // first resolving item of that pattern. Example: items (res 4, pattern 1), (res 6,
                // pattern 2), (res 8, pattern 2) with imagePattern 2 give list [6, 8] and default
                // 6.
                if (resoinfo.imagepattern == imagePattern)
                {
                    resolution info = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == resoinfo.resolutionid).DefaultIfEmpty(null).First();
                    if (info != null)
                    {
                        if (resol.defresolution.name == null)
                        {
                            resol.defresolution = info;
                        }
                        resol.resolutionlist.Add(info);
                    }
                }
            }
            // An empty match is reported, and the placeholder default with an empty list is still
            // returned.
            if (resol.resolutionlist.Count == 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString() + ", imagepattern=" + imagePattern.ToString());
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "comp=" + comp, "imagepattern=" + imagePattern);
            }
            return resol;
        }

        /// <summary>
		/// ビットレート取得
		/// </summary>
		/// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <param name="qualityid">画質プロファイルID</param>
        /// <param name="rate">フレームレート値</param>
        /// <param name="smartCoding">スマートコーディング(0：無効 1：有効)</param>
        /// <param name="config">機種設定情報</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>ビットレート一覧</returns>
        public bitratelistitem GetBitRate(string model, int comp, int width, int height, int qualityid, int rate, int smartCoding, configration config = null, string baseModel = null)
        {
            if(!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //CameraSettingBitrateが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSettingBitrate == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                return null;
            }

            // When config is given, width and height matter only for the resolution id below;
            // otherwise they also select the configration through GetConfig.
            configration conf = config;
            if (conf == null)
            {
                ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "rate=" + rate, "quality=" + qualityid, "smartcoding=" + smartCoding);
                    return null;
                }
                conf = info.camconf;
            }

            // conf.bitrate names the bitratetable, which holds comp entries, each with its own
            // list of bitrate entries.
            bitratetable bitrate = _CameraSettingBitrate.bitratetablelist.bitratetable.Where(prm => prm.id == conf.bitrate).DefaultIfEmpty(null).First();
            //ビットレートテーブル一覧
            if (bitrate == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATETABLE + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp, "width=" + width, "height=" + height, "rate=" + rate, "quality=" + qualityid, "smartcoding=" + smartCoding, "bitratetable=" + conf.bitrate);
                return null;
            }

            // 0 is kept when no resolution has exactly this width and height, so the comp search
            // then looks for an entry whose resolutionid is 0.
            int resolution = 0;

            //解像度取得
            resolution resoinfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (resoinfo != null)
            {
                resolution = resoinfo.id;
            }

            //コンプレス
            comp compinfo = bitrate.complist.Where(prm => prm.id == comp).Where(prm => prm.resolutionid == resolution).DefaultIfEmpty(null).First();

            //コンプレス一覧
            if (compinfo == null)
            {
                // Within the table an entry must match both comp and resolution id; the first such
                // entry wins.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp, "resolutiont=" + resolution, "rate=" + rate, "quality=" + qualityid, "smartcoding=" + smartCoding, "bitratetable=" + conf.bitrate);
                return null;
            }

            // 表示用ビットレート
            bitrate bitrateinfo = compinfo.bitratelist.Where(prm => prm.quality == qualityid).Where(prm => prm.rate == rate).Where(prm => prm.smartCoding == smartCoding).DefaultIfEmpty(null).First();

            // The bitrate entry must match quality id, rate and smartCoding exactly; rate is
            // compared with the entry's rate field, and GetCamInfo passes a rate id here.
            if (bitrateinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp, "resolutiont=" + resolution, "rate=" + rate, "quality=" + qualityid, "smartcoding=" + smartCoding, "bitratetable=" + conf.bitrate);
                return null;
            }

            // 表示用ビットレート
            bitratelistitem bitratelist = _CameraSettingBitrate.bitratelist.bitrate.Where(prm => prm.id == bitrateinfo.value).DefaultIfEmpty(null).First();

            // The matched entry's value is an id into the file's shared bitratelist; for example
            // value 12 returns the bitratelistitem whose id is 12.
            if (bitratelist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + ", value=" + bitrateinfo.value.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp, "resolutiont=" + resolution, "rate=" + rate, "quality=" + qualityid, "smartcoding=" + smartCoding, "bitratetable=" + conf.bitrate, "bitrate=" + bitrateinfo.value);
                return null;
            }

            return bitratelist;
        }

        /// <summary>
		/// 最大ストリーム数を取得
		/// </summary>
		/// <param name="dispCatalogName">機種識別名</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>最大ストリーム数を返す</returns>
		public int GetMaxStreamCount(string dispCatalogName, string baseModel = null)
		{
			if (!ContainsCamera(dispCatalogName) && ContainsCamera(baseModel))
			{
				dispCatalogName = baseModel;
			}

			// A null or empty name returns 0, whereas an unread file or an unmatched name returns
			// the default of 1.
			if (string.IsNullOrEmpty(dispCatalogName))
			{
				return 0;
			}

			// 先頭の「*」または先頭2文字とハイフンを除いて、検索用の機種名を作る
			string findModelName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName , "^..-|^\\*" , "");

			// The regex drops a leading "*" or any two characters followed by a hyphen: "AB-XY100"
			// and "*XY100" both become "XY100". 1 is the result whenever no model is found.
			int	 stream = 1;
			bool modelfind = false;

            //CameraSettingが読み込まれていなかった場合はログを出力して既定値を返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return stream;
            }

            // Categories without a settings list are skipped quietly here, not treated as an
            // error.
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                // モデル情報を取得する
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                if (settinglist != null)
                {
                    foreach (camsetting setting in settinglist.settinglist)
                    {
                        // The test runs the other way from SearchModelContains: a model qualifies
                        // when its name contains the search text. A name that strips to empty,
                        // such as "AB-", matches the first model because every string contains the
                        // empty string.
                        model modeldata = setting.modellist.model.Where(parm => parm.name.Contains(findModelName)).DefaultIfEmpty(null).First();
                        if (modeldata != null)
                        {
                            // maxstream of the first match in category, setting and model order is
                            // returned; both loops stop there.
                            stream = modeldata.maxstream;
                            modelfind = true;
                            break;
                        }
                    }
                    if (modelfind == true){
                        break;
                    }
                }
            }

			return stream;
		}

        /// <summary>
        /// 機種固有のカテゴリを返す
        /// 見つからなかったら0を返す
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="baseModel">基本機種</param>
        /// <returns>カテゴリ</returns>
        public int GetCategory(string model, string baseModel = null)
        {
            if (!ContainsCamera(model) && ContainsCamera(baseModel))
            {
                model = baseModel;
            }
            //CameraSettingが読み込まれていなかった場合はログを出力して0を返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                // 0 is the not-found value for an unread file, a category without settings, and an
                // unmatched model alike.
                return 0;
            }


            //カテゴリ一覧より、入力した機種に合致するカテゴリを取得
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                //カテゴリ情報
                if (settinglist == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category id =" + cat.id + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return 0;
                }

                foreach (camsetting setting in settinglist.settinglist)
                {
                    // Only the suffix match is used: there is no substring pass and no
                    // CATEGORY_ETC fallback, so a model found only by substring yields 0.
                    if (SearchModel(setting.modellist.model, model))
                    {
                        return cat.id;
                    }
                }
            }

            return 0;
        }


        /// <summary>
        /// CameraSetting.xmlにカメラが含まれているかを返す
        /// （指定した機種が見つからなかったら同一型番違う機種名のことが多いこのケースではログを出さない）
        /// </summary>
        /// <param name="model">機種名</param>
        /// <returns>含まれている場合はtrue</returns>
        public bool ContainsCamera(string model)
        {
            // Null or empty input returns false without touching the data.
            if (!string.IsNullOrEmpty(model))
            {
                // 先頭の「*」または先頭2文字とハイフンを除いて、検索用の機種名を作る
                string findModelName = System.Text.RegularExpressions.Regex.Replace(model, "^..-|^\\*", "");
                // After stripping, "AB-XY100" becomes "XY100"; a name that strips to empty returns
                // false.
                if(!string.IsNullOrEmpty(findModelName) && _CameraSetting != null)
                {
                    // When CameraSetting.xml was not loaded this returns false; every baseModel
                    // fallback in the public methods runs through here.
                    foreach (camsettinglist settinglist in _CameraSetting.camsettinglist)
                    {
                        foreach (camsetting setting in settinglist.settinglist)
                        {
                            // Every camsettinglist is searched, including lists whose category id
                            // is absent from categorylist, and a model counts when its name
                            // contains the stripped text, so "XY1" is found when a model named
                            // "XY100" exists.
                            model modeldata = setting.modellist.model.Where(parm => parm.name.Contains(findModelName)).DefaultIfEmpty(null).First();
                            if(modeldata != null)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }


        /// <summary>
		/// その他機種情報を取得
		/// </summary>
        /// <param name="pcamsetting">カメラ設定</param>
        /// <param name="pcat">カテゴリ情報</param>
        /// <returns>処理結果</returns>
		private bool GetEtcCamSetting(ref camsetting pcamsetting, ref category pcat)
		{
			//カテゴリ一覧より、その他のカテゴリ情報取得
			category cat = _CameraSetting.categorylist.category.Where(prm => prm.name == CATEGORY_ETC).DefaultIfEmpty(null).First();
			// The CATEGORY_ETC category is found by name; without it, the fallbacks in GetCompList
			// and GetConfigBase both fail.
			if (cat == null)
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
				return false;
			}

			// _CameraSetting must already be loaded; GetCompList and GetConfigBase check it before
			// calling in.
			camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

			//カメラ情報がその他に登録されていない
			pcamsetting = settinglist.settinglist.DefaultIfEmpty(null).First();
			// Only the first setting of the CATEGORY_ETC list is used; later settings in that list
			// are never consulted.
			if (pcamsetting == null)
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCATEGORY + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
				return false;
			}

			// pcat is written only on success, while pcamsetting has already been assigned, and
			// may be null, when this check fails.
			pcat = cat;
			return true;
		}

        /// <summary>
        /// その他機種情報を取得
        /// </summary>
        /// <param name="comp">実者</param>
        /// <param name="resolution">解像度</param>
        /// <param name="conf">機種設定情報</param>
        /// <param name="cat">カテゴリ</param>
        /// <returns>処理結果</returns>
        private bool GetEtcCamConf(int comp, int resolution, ref configration conf, ref category cat)
        {
            //カテゴリ一覧より、その他のカメラ設定取得
            camsetting setting = null;
            // The fallback always works on the first CATEGORY_ETC setting, and cat is filled by
            // GetEtcCamSetting.
            if (!GetEtcCamSetting(ref setting, ref cat))
            {
                return false;
            }

            //実者取得
            int compcondition = comp;
            // Records are filtered to the requested comp, and if none exist, to the setting's
            // defaultcomp. Example: comp 4 absent with defaultcomp 1 uses comp 1's records, so the
            // returned conf.comp differs from the request.
            List<configration> kakusyu = setting.configrationlist.Where(prm => prm.comp == compcondition).ToList();
            if(kakusyu.Count() == 0)
            {
                kakusyu = null;
                compcondition = setting.defaultcomp;
                kakusyu = setting.configrationlist.Where(prm => prm.comp == compcondition).ToList();
                if (kakusyu.Count() == 0)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCTARGETCOMPDATA + LOG_MSG_ERROR_PARAMETER + "comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return false;
                }
            }

            //カメラ設定情報
            configration def = null;

            // The loop keeps the first record as def and overwrites conf at every record with the
            // requested resolution, so the last exact match wins; stream is ignored. Example:
            // resolutions 0, 4, 4 with resolution 4 give the third record, and resolution 9 gives
            // the first.
            foreach (configration comps in kakusyu)
            {
                //実者情報
                if (comps != null)
                {
                    if (def == null)
                    {
                        def = comps;
                    }

                    if (comps.resolution == resolution)
                    {
                        conf = comps;
                    }
                }
            }

            //解像度IDが見つからず、実者情報も無い場合はエラー
            if (conf == null && def == null)
            {
                // Reached only when every filtered record is null, because a non-empty list sets
                // def at its first non-null record.
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_PARAMETER + "comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return false;
            }

            //実者だけ合致した場合はそれを返却
            if (conf == null)
            {
                conf = def;
            }


            return true;
        }

        /// <summary>
        /// 機種を検索する
        /// </summary>
        /// <param name="modellist">カメラ機種一覧</param>
        /// <param name="model">機種名</param>
        /// <returns>チェック結果</returns>
        private bool SearchModel(List<model> modellist, string model)
        {
            // model must not be null; an empty model or a null list returns false.
            if (model.Length <= 0)
            {
                return false;
            }

            if (modellist == null)
            {
                return false;
            }

            foreach (model mo in modellist)
            {
                // The input's tail is compared with each name, ordinal and case-sensitive, so
                // names longer than the input are skipped. Example: "AB-XY100" matches "XY100",
                // while "XY10" is never compared with the longer "XY100".
                if (model.Length >= mo.name.Length)
                {
                    // 入力した機種名の末尾と機種情報の機種名と比較
                    string mod = model.Substring(model.Length - mo.name.Length);
                    if (mod == mo.name)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 機種を検索する
        /// </summary>
        /// <param name="modellist">カメラ機種一覧</param>
        /// <param name="model">機種名</param>
        /// <returns>チェック結果</returns>
        private bool SearchModelContains(List<model> modellist, string model)
        {
            // Same preconditions as SearchModel: model non-null, and an empty model or null list
            // gives false.
            if (model.Length <= 0)
            {
                return false;
            }

            if (modellist == null)
            {
                return false;
            }

            foreach (model mo in modellist)
            {
                // Matches when the input contains a model name anywhere, case-sensitively:
                // "XY100-B" matches "XY100". An empty name in the list would match any input.
                if (model.Contains(mo.name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// コンフィグリストを取得
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="stream">ストリーム番号</param>
        /// <param name="width">解像度(横)</param>
        /// <param name="height">解像度(縦)</param>
        /// <returns>機種設定情報</returns>
        private ConfigInfo GetConfig(string model, int comp, int width, int height, int stream = 0)
        {
            // The resolution file is needed for the width and height lookup before
            // CameraSetting.xml is consulted, so its absence fails every GetConfig call.
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            int resolution = 0;

            //解像度取得
            resolution resoinfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            // No match leaves id 0 and logs only at Debug level; several callers in this class
            // pass width and height 0 and so reach this branch routinely.
            if (resoinfo != null)
            {
                resolution = resoinfo.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", stream=" + stream.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
            }

            return GetConfigBase(model, comp, resolution, stream);
        }

        /// <summary>
        /// 機種設定情報取得
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="comp">実者</param>
        /// <param name="resolution">解像度</param>
        /// <param name="stream">ストリーム番号</param>
        /// <returns>機種設定情報</returns>
        private ConfigInfo GetConfigBase(string model, int comp, int resolution, int stream)
        {
            //CameraSettingが読み込まれていなかった場合はログを出力してnullを返す
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                return null;
            }

            //カテゴリ設定
            category cats = null;
            camsetting settinginfo = null;

            //カテゴリ一覧より、入力した機種に合致するカテゴリ情報取得
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                camsettinglist settinglist = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();

                //カテゴリ情報
                if (settinglist == null)
                {
                    // A category without settings aborts with null, and in that case the
                    // CATEGORY_ETC fallback is never reached.
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category id =" + cat.id + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return null;
                }

                //カメラ情報
                foreach (camsetting setting in settinglist.settinglist)
                {
                    if (SearchModel(setting.modellist.model, model))
                    {
                        // cats is set only by the suffix pass; when the substring pass finds the
                        // setting, the returned ConfigInfo.category is null.
                        cats = cat;
                        settinginfo = setting;
                        break;
                    }
                }
                if (settinginfo == null)
                {
                    foreach (camsetting setting in settinglist.settinglist)
                    {
                        if (SearchModelContains(setting.modellist.model, model))
                        {
                            settinginfo = setting;
                            break;
                        }
                    }
                }

                if (settinginfo != null)
                {
                    break;
                }
            }

            //カメラ設定情報取得
            configration conf = null;
            // The record search narrows in up to four steps, each tried only if the previous found
            // nothing: comp, stream and resolution; comp and resolution with any stream; then, for
            // a nonzero resolution, comp, stream and resolution 0; finally comp and resolution 0.
            if (settinginfo != null)
            {
                //実者、ストリーム、解像度が一致する物
                conf = settinginfo.configrationlist.Where(prm => prm.comp == comp).Where(prm => prm.stream == stream).Where(prm => prm.resolution == resolution).DefaultIfEmpty(null).First();

                //見つからない場合、実者と解像度が一致する物
                if (conf == null)
                {
                    conf = settinginfo.configrationlist.Where(prm => prm.comp == comp).Where(prm => prm.resolution == resolution).DefaultIfEmpty(null).First();
                }
                // Resolution-0 records are the catch-all for sizes without their own record.
                // Example: comp 1, stream 1, resolution 4 with records (stream 0, res 4) and
                // (stream 1, res 0): the second step already returns the stream-0 record, so a
                // resolution match outranks a stream match.
                if ((conf == null) && (resolution > 0))
                {
                    conf = settinginfo.configrationlist.Where(prm => prm.comp == comp).Where(prm => prm.stream == stream).Where(prm => prm.resolution == 0).DefaultIfEmpty(null).First();
                    if (conf == null)
                    {
                        conf = settinginfo.configrationlist.Where(prm => prm.comp == comp).Where(prm => prm.resolution == 0).DefaultIfEmpty(null).First();
                    }
                }
            }

            //見つからない場合、その他機種を探すが、同一型番違う機種名のためログは出さない
            if (conf == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                // The fallback also fills cats with the CATEGORY_ETC category, and when the record
                // came from defaultcomp, the result's comp, read from conf, differs from the one
                // requested.
                if (!GetEtcCamConf(comp, resolution, ref conf, ref cats))
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING);
                    return null;
                }
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Debug, LOG_MSG_WARNING_GETETCDATA);
            }

            // model echoes the name searched, after any baseModel swap by the caller, not the
            // matched list entry's name.
            return new ConfigInfo
            {
                category = cats,
                model    = model,
                comp     = conf.comp,
                camconf  = conf
            };
        }
       
        #endregion

        #region 実行処理

        /// <summary>
		/// カメラ設定XML読込み
		/// </summary>
        private void Load()
		{
            //CameraSetting.xml読込み
            ReadCameraSetting();

            //CameraSettingResolution.xml読込み
			ReadCameraSettingResolution();

            //CameraSettingRate.xml読込み
            ReadCameraSettingRate();

            //CameraSettingQuality.xml読込み
            ReadCameraSettingQuality();

            //CameraSettingBitrate.xml読込み
            ReadCameraSettingBitrate();
        }

        /// <summary>
		/// CameraSettingBitrate.xml読込み
		/// </summary>
        private bool ReadCameraSettingBitrate()
        {
            // The directory comes from ConstantManager.GetApplicationXmlPath and the file name is
            // fixed. Load ignores the returned bool; a missing file leaves _CameraSettingBitrate
            // null, which is what every bitrate lookup tests.
            string filepath = ConstantManager.GetApplicationXmlPath() + "\\CameraSettingBitrate.xml";

            if (!File.Exists(filepath))
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + filepath);
                return false;
            }

            //CameraSettingBitrate.xml読込み
            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            // Deserialization errors are not caught here, so they propagate out of the constructor
            // and Initialize.
            XmlSerializer ser = new XmlSerializer(typeof(CameraSettingBitrate));
            _CameraSettingBitrate = (CameraSettingBitrate)ser.Deserialize(fs);
            fs.Close();
            return true;

        }

        /// <summary>
		/// CameraSettingQuality.xml読込み
		/// </summary>
        private bool ReadCameraSettingQuality()
        {
            // Same pattern; without this file _CameraSettingQuality stays null and both quality
            // list and quality id lookups fail.
            string filepath = ConstantManager.GetApplicationXmlPath() + "\\CameraSettingQuality.xml";

            if (!File.Exists(filepath))
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + filepath);
                return false;
            }

            //CameraSettingQuality.xml読込み
            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            XmlSerializer ser = new XmlSerializer(typeof(CameraSettingQuality));
            _CameraSettingQuality = (CameraSettingQuality)ser.Deserialize(fs);
            fs.Close();
            return true;
        }

        /// <summary>
		/// CameraSettingRate.xml読込み
		/// </summary>
        private bool ReadCameraSettingRate()
        {
            // Same pattern; without this file _CameraSettingRate stays null and rate lookups,
            // including GetCamInfo, fail.
            string filepath = ConstantManager.GetApplicationXmlPath() + "\\CameraSettingRate.xml";

            if (!File.Exists(filepath))
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + filepath);
                return false;
            }

            //CameraSettingRate.xml読込み
            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            XmlSerializer ser = new XmlSerializer(typeof(CameraSettingRate));
            _CameraSettingRate = (CameraSettingRate)ser.Deserialize(fs);
            fs.Close();
            return true;
        }


        /// <summary>
		/// CameraSettingResolution.xml読込み
		/// </summary>
		private bool ReadCameraSettingResolution()
		{
			// Without this file GetConfig returns null before CameraSetting.xml is even consulted,
			// so every configration-based lookup fails too.
			string filepath = ConstantManager.GetApplicationXmlPath() + "\\CameraSettingResolution.xml";

			if (!File.Exists(filepath))
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + filepath);
				return false;
			}

			//CameraSettingResolution.xml読込み
			FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
			XmlSerializer ser = new XmlSerializer(typeof(CameraSettingResolution));
			_CameraSettingResolution = (CameraSettingResolution)ser.Deserialize(fs);
			fs.Close();
			return true;
		}

        /// <summary>
		/// CameraSetting.xml読込み
		/// </summary>
        private bool ReadCameraSetting()
		{
            // CameraSetting.xml backs all model searches; when it is missing, GetConfigBase
            // returns null and ContainsCamera returns false for every name.
            string filepath = ConstantManager.GetApplicationXmlPath() + "\\CameraSetting.xml";

            if (!File.Exists(filepath))
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + filepath);
                return false;
            }

            //CameraSetting.xml読込み
            FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read);
            XmlSerializer ser = new XmlSerializer(typeof(CameraSetting));
            _CameraSetting = (CameraSetting)ser.Deserialize(fs);
            fs.Close();
            return true;
        }

		/// <summary>
		/// 解像度情報が正しく読み込まれているかを返す
		/// </summary>
		/// <returns>解像度情報が正しく読み込まれているかの結果</returns>
		public bool CheckReadResolution()
		{
			//CameraSettingResolutionが読み込まれていなかった場合はログを出力してfalseを返す
			if (_CameraSettingResolution == null)
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
				return false;
			}

			//解像度一覧
			if (_CameraSettingResolution.resolutionlist == null)
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONLIST + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
				return false;
			}
			// The three levels tested here are the ones GetResolutionByID, GetAllResorution and
			// GetImagePatternCgiParam dereference; typelist is not checked.
			if (_CameraSettingResolution.resolutionlist.resolution == null)
			{
				APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTION + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_RESOLUTION);
				return false;
			}

			return true;
        }

        /// <summary>
        /// 画質プロファイル情報が正しく読み込まれているかを返す
        /// </summary>
        /// <returns>画質プロファイル情報の読み込み結果</returns>
        public bool CheckReadQuality()
        {
            //CameraSettingQualityが読み込まれていなかった場合はログを出力してfalseを返す
            if (_CameraSettingQuality == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return false;
            }

            //画質プロファイル一覧
            if (_CameraSettingQuality.qualitylist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOREQUALITYLIST + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return false;
            }
            // Mirrors CheckReadResolution for the quality file: root, qualitylist and its quality
            // array, each logged separately on failure.
            if (_CameraSettingQuality.qualitylist.quality == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOQUALITY + LOG_MSG_ERROR_FILENAME + LOG_MSG_FILE_PATH_CAMERA_SETTING_QUALITY);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Builds a multi-line report from the given "name=value" strings and the file name, always
        /// logs it at Error level, and shows it in a message box only when the setting
        /// "ShowInvalidMessage" reads 1.
        /// </summary>
        private static void ShowInvalidMessage(string fileName, params string[] messageParam)
        {
            StringBuilder errStr = new StringBuilder();
            // The header lines are fixed text; parameters follow one per line in the order passed,
            // then the file name line.
            errStr.AppendLine("Reference error occurred.");
            errStr.AppendLine("param:");

            foreach (var str in messageParam)
            {
                errStr.AppendLine(str);
            }

            errStr.AppendLine("filename=" + fileName);

            var err = errStr.ToString();

            APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, err);
            // MessageBox.Show is modal, so with the setting on, the calling thread waits for the
            // user at each failing lookup, and a single GetCamInfo call can show several boxes.
            if (ConstantManager.Instance.GetAsInt("ShowInvalidMessage") == 1)
            {
                System.Windows.Forms.MessageBox.Show(err, string.Empty,
                System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
		#endregion
    }
}
