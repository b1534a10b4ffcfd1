/*
 * Loads recorder and camera compatibility tables from XML files in the application's XML folder
 * and answers lookups over them through a lazily built singleton. Initialize builds the single
 * instance under a lock. Its constructor reads RecorderSetting.xml, then each resolution file that
 * document lists, and then merges the per-version data so that each version also carries the
 * entries of lower versions. Lookups take a recorder either by numeric id or by model name and
 * usually resolve a requested firmware version to the highest known version at or below it. They
 * then search camera models, compress formats, record-set ids and resolution lists. After loading,
 * the public methods only read the shared lists and report a miss by returning false, null or -1.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Globalization;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Instance stays null until Initialize has run, so callers must call Initialize before any
    /// lookup.
    /// </summary>
    public class RecorderSettingManager
    {
        /// <summary>
        /// Flattened result of GetRecorderInformation. ID and the prefix-stripped model name come
        /// from the recorderid entry, and SupportCameraList holds one CameraInformation for each
        /// modelid of every supported camera model.
        /// </summary>
        public class RecorderInformation
        {
            public int ID { get; set; }
            public string ModelName { get; set; }
            public List<CameraInformation> SupportCameraList { get; set; }
        }
        /// <summary>
        /// One supported stream of one camera model. RecsetID is the modelid recsetid that the
        /// GetCameraInformation overloads map to, and back from, a camera name plus a Compress
        /// string.
        /// </summary>
        public class CameraInformation
        {
            public string ModelName { get; set; }
            public int Stream { get; set; }
            public int RecsetID { get; set; }
            public string Compress { get; set; }
        }
        public class CompressInformation
        {
            public List<string> List { get; set; }
        }

        /// <summary>
        /// Singleton set once by Initialize. Instance and IsLoadedSettingFiles both read this same
        /// field.
        /// </summary>
        public static RecorderSettingManager _RecorderSettingManager = null;
        /// <summary>
        /// Lock object for the double-checked creation in Initialize.
        /// </summary>
        static object _syncRoot = new Object();

        /// <summary>
        /// Main document deserialized from RecorderSetting.xml. It holds the recorder ids and
        /// names, the per-version recorder entries with their camera models, and the list of
        /// resolution files to load.
        /// </summary>
        RecorderSetting _RecorderSetting;
        /// <summary>
        /// One deserialized document per resolution file, in the order the main document lists
        /// them. Lookups use the first document whose recorderidlist holds the requested id.
        /// </summary>
        List<RecorderSettingResolution> _RecorderSettingResolution = new List<RecorderSettingResolution>();

        #region Common Msg
        /// <summary>
        /// Title passed to every APLog.PrintEx call in this class. The other constants are message
        /// prefixes that get joined with parameter values.
        /// </summary>
        private const string LOG_MSG_TITTLE = "RecorderSettingXMLData";
        private const string LOG_MSG_ERROR_FILEEXISTS = "File does not exist:";
        private const string LOG_MSG_ERROR_FILEUNREAD = "File unread - filename:";
        private const string LOG_MSG_ERROR_PARAMETERILLEGAL = "Parameter illegal:";
        private const string LOG_MSG_ERROR_PARAMETER = " - param:";
        private const string LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML = "File unread - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_RECORDEREXISTS = "Recorder does not exist - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORECPARAMETERTABLE = "No recparametertable data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORECPARAMETER = "No recparameter data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NOCAMERADATA = "No camera data - Recorder Resolution XML";
        private const string LOG_MSG_ERROR_NORESOLUTIONDATA = "No resolution data - Recorder Resolution XML";
        #endregion

        /// <summary>
        /// Private, so instances come only from Initialize. All file reading and merging therefore
        /// happens once, inside Initialize's lock.
        /// </summary>
        private RecorderSettingManager()
        {
            Load();
        }

        /// <summary>
        /// The main file must load first because the resolution file names come from it. The merge
        /// steps that follow edit the loaded lists in place.
        /// </summary>
        private void Load()
        {
            LoadRecorderSetting();
            LoadRecorderSettingResolution();

            // Sort and redundancy processing
            NumberStyles styles = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            // Versions are parsed with en-US rules, so '.' is the decimal point and ',' a group
            // separator: '1.50' parses as 1.5 and '1,050' as 1050.
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");
            // Sorts by id ascending, then by version descending. Equal versions compare as 0.
            // The merge below does not depend on this order.
            _RecorderSetting.recorder.Sort((a, b) =>
            {
                int temp = a.id - b.id;
                if (temp != 0)
                {
                    return temp;
                }
                return double.Parse(b.version, styles, ci).CompareTo(double.Parse(a.version, styles, ci));
            });
            // Each recorder entry inherits the camera models of every entry with the same id and a
            // strictly lower version, appended after its own. Example: id 5 v1.00 lists A and B,
            // and v2.00 lists B and C. The v2.00 list becomes B, C, A, B, and after deduplication
            // B, C, A. Entries with equal versions are not merged into each other.
            _RecorderSetting.recorder.ForEach(rec1 =>
            {
                _RecorderSetting.recorder.ForEach(rec2 =>
                {
                    if (rec2.id == rec1.id && double.Parse(rec2.version, styles, ci) < double.Parse(rec1.version, styles, ci))
                    {
                        rec1.cameramodellist.AddRange(rec2.cameramodellist);
                    }
                });
                // GroupBy keeps first-occurrence order and element order within groups, so First
                // picks the earliest entry. A recorder's own model definition therefore wins over
                // an inherited one with the same model string, which is compared exactly, case
                // included.
                rec1.cameramodellist = rec1.cameramodellist
                                            .GroupBy(camera => camera.model)
                                            .Select(group => group.First())
                                            .ToList();
            });

            // Same inheritance for each resolution document. Every camera list version gains the
            // modelinfo entries of all lower versions, then duplicates by cameraname are dropped
            // keeping the first, so a version's own resolution definitions take precedence.
            _RecorderSettingResolution.ForEach(rec =>
            {
                // Descending version order puts the newest camera list first.
                rec.cameralist.Sort((a, b) => double.Parse(b.version, styles, ci).CompareTo(double.Parse(a.version, styles, ci)));
                rec.cameralist.ForEach(cam1 =>
                {
                    rec.cameralist.ForEach(cam2 =>
                    {
                        if (double.Parse(cam2.version, styles, ci) < double.Parse(cam1.version, styles, ci))
                        {
                            cam1.modelinfolist.AddRange(cam2.modelinfolist);
                        }
                    });
                    cam1.modelinfolist = cam1.modelinfolist
                                             .GroupBy(camera => camera.cameraname)
                                             .Select(group => group.First())
                                             .ToList();
                });
            });
        }

        /// <summary>
        /// True once Initialize has built the instance and RecorderSetting.xml has been
        /// deserialized into it.
        /// </summary>
        private bool IsLoadedSettingFiles => _RecorderSettingManager != null && _RecorderSettingManager._RecorderSetting != null;

        #region Load
        /// <summary>
        /// Strips one leading prefix: either exactly two characters followed by a hyphen, or a
        /// single asterisk. 'AB-1234' and '*1234' both become '1234', and 'ABC-1' is unchanged.
        /// 'AB-*1' becomes '*1' because the anchored pattern matches only once, at the start. Null
        /// or empty input returns null.
        /// </summary>
        private string SplitModelName(string modelName)
        {
            if (string.IsNullOrEmpty(modelName))
            {
                return null;
            }
            return Regex.Replace(modelName, @"^..-|^\*", "");
        }

        /// <summary>
        /// Reads RecorderSetting.xml from the application XML folder into _RecorderSetting. A
        /// missing file is logged and returns false, leaving _RecorderSetting unassigned.
        /// </summary>
        private bool LoadRecorderSetting()
        {
            string strPath = ConstantManager.GetApplicationXmlPath() + "\\RecorderSetting.xml";
            if (!File.Exists(strPath))
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + strPath);
                return false;
            }

            FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            XmlSerializer xs = new XmlSerializer(typeof(RecorderSetting));
            _RecorderSetting = (RecorderSetting)xs.Deserialize(fs);
            fs.Close();
            return true;
        }

        /// <summary>
        /// Loads each resolution file named in resolutionXMLfile.cameramodellist, resolved against
        /// the same folder, and appends it to _RecorderSettingResolution. A missing file stops the
        /// loop and returns false; documents already read stay in the list.
        /// </summary>
        private bool LoadRecorderSettingResolution()
        {
            // Without a resolution section no file is read. Both null checks log the same message.
            if (_RecorderSetting.resolutionXMLfile == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return false;
            }
            if (_RecorderSetting.resolutionXMLfile.cameramodellist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return false;
            }
            foreach (XMLfile value in _RecorderSetting.resolutionXMLfile.cameramodellist)
            {
                string strPath = ConstantManager.GetApplicationXmlPath() + "\\" + value.filename;
                if (!File.Exists(strPath))
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + strPath);
                    return false;
                }

                FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                XmlSerializer xs = new XmlSerializer(typeof(RecorderSettingResolution));
                RecorderSettingResolution rec = (RecorderSettingResolution)xs.Deserialize(fs);
                fs.Close();
                _RecorderSettingResolution.Add(rec);
            }
            return true;
        }

        /// <summary>
        /// Returns the recparameter table of the first resolution document whose recorderidlist
        /// contains the id. The id must also exist in the main document's recorderidlist; otherwise
        /// null is returned without a log entry. A missing table or entry list is logged and gives
        /// null.
        /// </summary>
        private List<recparameter> GetRecParameterList(int recorderid, string version)
        {
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }

            var foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            RecorderSettingResolution foundRSR = null;
            // Documents without a recorderidlist are skipped, and the loop stops at the first
            // document listing the id.
            foreach (RecorderSettingResolution settingRsr in _RecorderSettingResolution)
            {
                if (settingRsr.recorderidlist != null && settingRsr.recorderidlist.recorderid != null)
                {
                    targetrecorder tmpinfo = settingRsr.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
                    if (tmpinfo != null)
                    {
                        foundRSR = settingRsr;
                        break;
                    }
                }
            }
            if (foundRSR == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_RECORDEREXISTS + " - param:recorderid" + recorderid.ToString());
                return null;
            }
            if (foundRSR.recparametertable == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE);
                return null;
            }
            if (foundRSR.recparametertable.recparameter == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER);
                return null;
            }
            return foundRSR.recparametertable.recparameter;
        }

        /// <summary>
        /// Suffix match that returns the resolution list of the first modelinfo whose cameraname
        /// ends the requested model. Example: model 'XY-S1131' matches cameraname 'S1131'. A
        /// cameraname longer than the model is skipped. The list is in merged order, so a version's
        /// own entries are tried before inherited ones.
        /// </summary>
        private List<resolutioninfo> GetResolurionList(List<modelinfolist> modellist, string model)
        {
            // Search resolution corresponding to camera model name
            if (model.Length <= 0)
            {
                return null;
            }
            if (modellist == null)
            {
                return null;
            }

            foreach (modelinfolist camera in modellist)
            {
                if (model.Length >= camera.cameraname.Length)
                {
                    if (model.Substring(model.Length - camera.cameraname.Length) == camera.cameraname)
                    {
                        return camera.resolutionlist;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Looser fallback used by GetRecorderResolution. The cameraname may appear anywhere in the
        /// model, compared case-sensitively, and the first hit in list order wins.
        /// </summary>
        private List<resolutioninfo> GetResolurionListContains(List<modelinfolist> modellist, string model)
        {
            // Search resolution corresponding to camera model name
            if (model.Length <= 0)
            {
                return null;
            }
            if (modellist == null)
            {
                return null;
            }

            foreach (modelinfolist camera in modellist)
            {
                if (model.Contains(camera.cameraname))
                {
                    return camera.resolutionlist;
                }
            }
            return null;

        }

        #endregion

        /// <summary>
        /// Double-checked locking. The outer test skips the lock once the instance exists, and the
        /// inner test stops a thread that waited on the lock from loading the files a second time.
        /// Repeated calls do nothing.
        /// </summary>
        public static void Initialize()
        {
            if (_RecorderSettingManager == null)
            {
                lock (_syncRoot)      // thread safe
                {
                    if (_RecorderSettingManager == null)
                    {
                        _RecorderSettingManager = new RecorderSettingManager();
                    }
                }
            }
        }

        /// <summary>
        /// Null until Initialize runs.
        /// </summary>
        public static RecorderSettingManager Instance
        {
            get { return _RecorderSettingManager; }
        }

        /// <summary>
        /// True when GetRecorderInformation succeeds. That needs an exact, case-sensitive match of
        /// both the prefix-stripped name and the version string. The version is not resolved first,
        /// so '1.5' does not match an entry whose version string is '1.50'.
        /// </summary>
        public bool IsSupportModel(string recorderModelName, string version)
        {
            // Search all functions by recorder name
            bool ret = false;
            RecorderInformation info = null;

            if (GetRecorderInformation(recorderModelName, version, ref info))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the two-argument form, this resolves the version through
        /// SearchRecorderLastVersion and matches names by substring inside
        /// GetSupportCameraInformation.
        /// </summary>
        public bool IsSupportModel(string recorderModelName, string version, string cameraModelName)
        {
            // Compatibility confirmation
            bool ret = false;
            List<CameraInformation> info = null;

            if (GetSupportCameraInformation(recorderModelName, version, cameraModelName, ref info))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Maps the product number to its registered name and resolves the version to the highest
        /// known one not above the request. It then delegates to the name overload, which needs
        /// that name to match exactly.
        /// </summary>
        public bool GetRecorderInformation(int recorderModelNo, string version, ref RecorderInformation recInfo)
        {
            // Search recorder information from recorder product number
            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderModelNo).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            if (!GetRecorderInformation(foundRecID.name, checkVersion, ref recInfo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The name lookup here is exact and case-sensitive, unlike the substring lookups in the
        /// other name overloads. recInfo is replaced only on success; on false it keeps whatever
        /// the caller passed.
        /// </summary>
        public bool GetRecorderInformation(string recorderModelName, string version, ref RecorderInformation recInfo)
        {
            // Search recorder information from recorder name
            string recorderName = SplitModelName(recorderModelName);

            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name == recorderName).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }
            // Picks the entry whose version string equals version exactly, so different spellings
            // of the same number do not match.
            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).Where(parm => parm.version == version).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }

            recInfo = new RecorderInformation();

            recInfo.ID = foundRecID.id;
            recInfo.ModelName = recorderName;
            recInfo.SupportCameraList = new List<CameraInformation>();

            CameraInformation camInfo = null;
            // One CameraInformation per modelid. A camera model with two modelid entries, say for
            // streams 1 and 2, yields two items with the same ModelName.
            foreach (cameramodel camModel in foundRec.cameramodellist)
            {
                foreach (modelid modelId in camModel.modelidlist)
                {
                    camInfo = new CameraInformation();
                    camInfo.ModelName = camModel.model;
                    camInfo.Stream = modelId.stream;
                    camInfo.RecsetID = modelId.recsetid;
                    camInfo.Compress = modelId.comp;
                    recInfo.SupportCameraList.Add(camInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// Both names are required. The recorder is the first recorderid whose name contains the
        /// stripped name, ignoring case, and its version is resolved first. If no known version is
        /// at or below the request, the resolved version is null and no recorder entry matches.
        /// </summary>
        public bool GetSupportCameraInformation(string recorderModelName, string version, string cameraModelName, ref List<CameraInformation> camInfoList)
        {
            // Search CameraInformation list from recorder and camera name
            if (string.IsNullOrEmpty(recorderModelName) || string.IsNullOrEmpty(cameraModelName))
            {
                return false;
            }

            string recorderName = SplitModelName(recorderModelName);

            string checkVersion = SearchRecorderLastVersion(recorderName, version);

            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).Where(parm => parm.version == checkVersion).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }

            string cameraName = SplitModelName(cameraModelName);

            // The camera lookup is a case-insensitive substring search for the stripped camera
            // name within each model string.
            cameramodel foundCam = foundRec.cameramodellist.Where(parm => parm.model.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundCam == null)
            {
                // Replace the last character of the camera name with "*" and search again
                cameraName = cameraName.Substring(0, cameraName.Length - 1) + "*";

                // The asterisk is compared literally, so this finds list entries written with a
                // trailing '*': 'S1131' becomes 'S113*' and matches a model 'S113*'. A
                // one-character name becomes just '*'.
                foundCam = foundRec.cameramodellist.Where(parm => parm.model.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
                if (foundCam == null)
                {
                    return false;
                }
            }

            // ModelName holds the searched name, possibly with the trailing asterisk, not the
            // list's model string as in GetSupportCameraList.
            camInfoList = new List<CameraInformation>();
            foreach (modelid modelId in foundCam.modelidlist)
            {
                CameraInformation camInfo = new CameraInformation();
                camInfo.ModelName = cameraName;
                camInfo.Stream = modelId.stream;
                camInfo.Compress = modelId.comp;
                camInfo.RecsetID = modelId.recsetid;
                camInfoList.Add(camInfo);
            }

            return true;
        }

        /// <summary>
        /// Checks that the id has at least one recorder entry of any version. It then delegates by
        /// registered name with the resolved version, and the name overload requires an entry with
        /// exactly that version.
        /// </summary>
        public bool GetSupportCameraList(int recorderModelNo, string version, ref List<CameraInformation> cameraInfoList)
        {
            // Search camera list from recorder product number
            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderModelNo).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }
            return GetSupportCameraList(foundRecID.name, checkVersion, ref cameraInfoList);
        }

        /// <summary>
        /// The version is compared as an exact string, so callers pass an already resolved form
        /// such as '2.00'. The result flattens every camera model and modelid of the matched entry,
        /// one item per modelid, and is assigned only on success.
        /// </summary>
        public bool GetSupportCameraList(string recorderModelName, string version, ref List<CameraInformation> cameraInfoList)
        {
            // Search camera list from recorder name
            if (string.IsNullOrEmpty(recorderModelName))
            {
                return false;
            }

            string recorderName = SplitModelName(recorderModelName);

            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).Where(parm => parm.version == version).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }

            cameraInfoList = new List<CameraInformation>();

            CameraInformation camInfo = null;
            foreach (cameramodel camModel in foundRec.cameramodellist)
            {
                foreach (modelid modelId in camModel.modelidlist)
                {
                    camInfo = new CameraInformation();
                    camInfo.ModelName = camModel.model;
                    camInfo.Stream = modelId.stream;
                    camInfo.Compress = modelId.comp;
                    camInfo.RecsetID = modelId.recsetid;
                    cameraInfoList.Add(camInfo);
                }
            }

            return true;
        }

        /// <summary>
        /// Both the camera name and the compress name are checked before the id lookup, and the
        /// version is resolved before delegating.
        /// </summary>
        public bool GetCameraInformation(int recorderModelNo, string cameraModelName, string compressName, string version, ref int cameraID)
        {
            if (string.IsNullOrEmpty(cameraModelName) || string.IsNullOrEmpty(compressName))
            {
                return false;
            }

            // Search camera ID from recorder product number, camera name and compress format
            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderModelNo).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            return GetCameraInformation(foundRecID.name, checkVersion, cameraModelName, compressName, ref cameraID);
        }

        /// <summary>
        /// Finds the camera as GetSupportCameraInformation does, including the asterisk retry. It
        /// then returns the recsetid of the first modelid whose comp equals compressName exactly,
        /// case included. cameraID is left unchanged on false.
        /// </summary>
        public bool GetCameraInformation(string recorderModelName, string version, string cameraModelName, string compressName, ref int cameraID)
        {
            // Search camera ID from recorder name, camera name and compress format
            if (string.IsNullOrEmpty(recorderModelName) || string.IsNullOrEmpty(cameraModelName) || string.IsNullOrEmpty(compressName))
            {
                return false;
            }

            string recorderName = SplitModelName(recorderModelName);

            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).Where(parm => parm.version == version).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }

            string cameraName = SplitModelName(cameraModelName);

            cameramodel foundCam = foundRec.cameramodellist.Where(parm => parm.model.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundCam == null)
            {
                // Replace the last character of the camera name with "*" and search again
                cameraName = cameraName.Substring(0, cameraName.Length - 1) + "*";

                foundCam = foundRec.cameramodellist.Where(parm => parm.model.IndexOf(cameraName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
                if (foundCam == null)
                {
                    return false;
                }
            }

            modelid foundModelID = foundCam.modelidlist.Where(parm => parm.comp == compressName).DefaultIfEmpty(null).First();
            if (foundModelID == null)
            {
                return false;
            }

            cameraID = foundModelID.recsetid;

            return true;
        }

        /// <summary>
        /// Reverse of the previous overload: it scans camera models in merged order and reports the
        /// first whose modelids contain the recsetid. Inherited models follow a version's own, so
        /// the version's own models are searched before inherited ones. Both outputs stay unchanged
        /// when nothing matches.
        /// </summary>
        public bool GetCameraInformation(string recorderModelName, string version, int cameraID, ref string cameraModelName, ref string cameraCompress)
        {
            // Search name of camera and compress format from recorder name and camera ID
            if (string.IsNullOrEmpty(recorderModelName))
            {
                return false;
            }

            string recorderName = SplitModelName(recorderModelName);

            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return false;
            }

            recorder foundRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).Where(parm => parm.version == version).DefaultIfEmpty(null).First();
            if (foundRec == null)
            {
                return false;
            }

            modelid foundModelID = null;
            bool ret = false;
            foreach (cameramodel camera in foundRec.cameramodellist)
            {
                foundModelID = camera.modelidlist.Where(parm => parm.recsetid == cameraID).DefaultIfEmpty(null).First();
                if (foundModelID != null)
                {
                    cameraModelName = camera.model;
                    cameraCompress = foundModelID.comp;
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the first recparameter with this resolutionid. A null at either step is logged
        /// with the recorder and the resolutionid.
        /// </summary>
        public recparameter GetRecParameterByResolutionId(int recorder, int resolutionid, string version)
        {
            // Search recorder parameter from resolution ID 
            var list = GetRecParameterList(recorder, version);
            if (list == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE + " - param:recorder" + recorder + ", resolutionid" + resolutionid.ToString());
                return null;
            }

            recparameter foundPrm = list.Where(prm => prm.resolutionid == resolutionid).DefaultIfEmpty(null).First();
            if (foundPrm == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER + " - param:recorder" + recorder + ", resolutionid" + resolutionid.ToString());
                return null;
            }

            return foundPrm;
        }

        /// <summary>
        /// Same as the resolution-id lookup, but keyed on recid.
        /// </summary>
        public recparameter GetRecParameterByRecId(int recorder, int recid, string version)
        {
            // Search recorder parameter from recid
            var list = GetRecParameterList(recorder, version);
            if (list == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETERTABLE + " - param:recorder" + recorder + ", recid" + recid.ToString());
                return null;
            }

            recparameter foundPrm = list.Where(prm => prm.recid == recid).DefaultIfEmpty(null).First();
            if (foundPrm == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECPARAMETER + " - param:recorder" + recorder + ", recid" + recid.ToString());
                return null;
            }

            return foundPrm;
        }

        /// <summary>
        /// Returns the whole resolution list for the camera model, covering every compress format
        /// and stream. The camera list is chosen by exact string equality with the resolved
        /// version, so resolution files must write versions in the same two-decimal form, e.g.
        /// '2.00'. Only the suffix match is tried, and its null result is returned without a log
        /// entry.
        /// </summary>
        public List<resolutioninfo> GetRecorderCompress(int recorderid, string model, string version)
        {
            // Search compress list from recorder name and camera name 
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }

            // An empty model is logged and rejected before any search.
            if (model.Length == 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_PARAMETERILLEGAL + model);
                return null;
            }

            RecorderSettingResolution foundRSR = null;

            foreach (RecorderSettingResolution settingRsr in _RecorderSettingResolution)
            {
                if (settingRsr.recorderidlist != null && settingRsr.recorderidlist.recorderid != null)
                {
                    targetrecorder tmpinfo = settingRsr.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
                    if (tmpinfo != null)
                    {
                        foundRSR = settingRsr;
                        break;
                    }
                }
            }
            if (foundRSR == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_RECORDEREXISTS + " - param:recorderid" + recorderid.ToString() + ", model" + model);
                return null;
            }

            var foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            cameralist tempcamera = foundRSR.cameralist.Where(parm => parm.version == checkVersion).DefaultIfEmpty(null).First();

            if (tempcamera == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERADATA + " - param:recorderid" + recorderid.ToString() + ", model" + model);
                return null;
            }

            if (tempcamera.modelinfolist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + " - param:recorderid" + recorderid.ToString() + ", model" + model);
                return null;
            }

            return GetResolurionList(tempcamera.modelinfolist, model);
        }

        /// <summary>
        /// Works like GetRecorderCompress, but adds a substring fallback for the camera name and
        /// then narrows the result to one compress format.
        /// </summary>
        public List<resolutioninfo> GetRecorderResolution(int recorderid, string model, int comp, string version, int stream = 0)
        {
            // Search resolution list from recorder name, camera name and compress format
            if (_RecorderSettingResolution.Count <= 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREADRESOLUTIONXML);
                return null;
            }
            if (model.Length == 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_PARAMETERILLEGAL + model);
                return null;
            }

            RecorderSettingResolution foundRSR = null;

            // Search recorder resolution info from model name id
            foreach (RecorderSettingResolution settingRsr in _RecorderSettingResolution)
            {
                if (settingRsr.recorderidlist != null && settingRsr.recorderidlist.recorderid != null)
                {
                    targetrecorder tmpinfo = settingRsr.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
                    if (tmpinfo != null)
                    {
                        foundRSR = settingRsr;
                        break;
                    }
                }
            }
            // Search the model-specific resolution information (search by recorder name, search the last version of recorder to the requested version )
            if (foundRSR == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, "Recorder does not exist - Recorder Resolution XML" + " - param:recorderid" + recorderid.ToString() + ", model" + model + ", comp" + comp.ToString());
                return null;
            }

            var foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.id == recorderid).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }

            var checkVersion = SearchRecorderLastVersion(foundRecID.name, version);

            cameralist tempcamera = foundRSR.cameralist.Where(parm => parm.version == checkVersion).DefaultIfEmpty(null).First();

            if (tempcamera == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERADATA + " - param:recorderid" + recorderid.ToString() + ", model" + model + ", comp" + comp.ToString());
                return null;
            }

            if (tempcamera.modelinfolist == null)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + " - param:recorderid" + recorderid.ToString() + ", model" + model + ", comp" + comp.ToString());
                return null;
            }

            // The suffix match is tried first, then the substring match; a miss is logged only
            // when both fail.
            var list = GetResolurionList(tempcamera.modelinfolist, model);
            if (list == null)
            {
                list = GetResolurionListContains(tempcamera.modelinfolist, model);
                if (list == null)
                {
                    APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + " - param:recorderid" + recorderid.ToString() + ", model" + model + ", comp" + comp.ToString());
                    return null;
                }
            }

            // Stream fallback: the requested stream, then stream 1, then any stream of the format.
            // Example: comp 2 with stream 3, where comp 2 entries exist only for streams 1 and 2,
            // gives the stream 1 entries. With the default stream 0, stream 0 entries are tried
            // first.
            var camRes = list.Where(prm => prm.comp == comp).Where(prm => prm.stream == stream).ToList();
            if (camRes.Count == 0)
            {
                camRes = list.Where(prm => prm.comp == comp).Where(prm => prm.stream == 1).ToList();
                if (camRes.Count == 0)
                {
                    camRes = list.Where(prm => prm.comp == comp).ToList();
                }
            }

            if (camRes.Count == 0)
            {
                APLog.PrintEx(LOG_MSG_TITTLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONDATA + " - param:recorderid" + recorderid.ToString() + ", model" + model + ", comp" + comp.ToString());
                return null;
            }

            return camRes;
        }

        /// <summary>
        /// Case-insensitive substring search on the model as given, without prefix stripping. The
        /// first registered name that contains it wins, and -1 means no match.
        /// </summary>
        public int GetRecorderId(string model)
        {
            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(model, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return -1;
            }
            return foundRecID.id;
        }

        /// <summary>
        /// Returns the highest registered version as a double, taken as the last item of the
        /// ascending list. The result is -1 when the name is empty, unknown, or has no recorder
        /// entries.
        /// </summary>
        public double GetRecorderLastVersion(string recorderModelName)
        {
            var list = RecorderLastVersion(recorderModelName);

            if (list != null && list.Count > 0)
            {
                return list.Last();
            }

            return -1;
        }
        /// <summary>
        /// Returns an empty list for null or empty input and null when no registered name contains
        /// the stripped name. Otherwise it returns every version of that recorder, sorted
        /// ascending. Parsing here uses invariant culture with NumberStyles.Any, while the other
        /// version parses use en-US.
        /// </summary>
        public List<double> RecorderLastVersion(string recorderModelName)
        {
            List<double> ret = new List<double>();

            if (string.IsNullOrEmpty(recorderModelName))
            {
                return ret;
            }

            string recorderName = SplitModelName(recorderModelName);


            recorderid foundRecID = _RecorderSetting.recorderidlist.recorderid.Where(parm => parm.name.IndexOf(recorderName, StringComparison.OrdinalIgnoreCase) != -1).DefaultIfEmpty(null).First();
            if (foundRecID == null)
            {
                return null;
            }

            // The list is empty when no entry matches, so the loop below adds nothing. The list
            // itself is never null.
            List<recorder> founfRec = _RecorderSetting.recorder.Where(parm => parm.id == foundRecID.id).ToList();
            if (founfRec == null)
            {
                return null;
            }

            foreach (var val in founfRec)
            {
                ret.Add(double.Parse(val.version, NumberStyles.Any, CultureInfo.InvariantCulture));
            }
            ret.Sort();

            return ret;
        }

        /// <summary>
        /// Resolves a requested version to the highest known version not above it, formatted with
        /// two decimals. Example with known versions 1.0, 1.5 and 2.0: '1.70' gives '1.50', '2.3'
        /// gives '2.00', and '0.5' gives '1.00' whether or not 1.00 exists. The result is null for
        /// an unknown recorder, an unparseable version, or a request of at least 1.0 that is below
        /// every known version.
        /// </summary>
        public string SearchRecorderLastVersion(string recorderModelName, string version)
        {
            string ret = null;

            List<double> versions = RecorderLastVersion(recorderModelName);
            if (versions == null)
            {
                return ret;
            }

            double checkV;
            NumberStyles styles = NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
            CultureInfo ci = CultureInfo.CreateSpecificCulture("en-US");

            if (double.TryParse(version, styles, ci, out checkV))
            {
                if (checkV < 1.0)
                {
                    return "1.00";
                }
            }
            else
            {
                return ret;
            }

            // The list is ascending, so the loop can stop at the first version above the request,
            // and the last value kept is the answer. Callers compare this two-decimal string
            // exactly against recorder and camera list versions.
            foreach (var val in versions)
            {
                if (val <= checkV)
                {
                    ret = val.ToString("0.00", ci);
                }
                else
                {
                    break;
                }
            }

            return ret;
        }
    }
}
