/*
 * Moves values between the editor's in-memory settings and the recorder property store, and reads
 * the camera model catalogue from SQLite. SetScheduleData writes one schedule's week days, common
 * times and six timer slots into RecProperties. LoadCamData builds CamData's camera list and
 * supported-model list from the t_models rows for the current RecType and RecVersion, and
 * IsEnableEntryCamera decides which index band each model falls in. The user helpers read and
 * write fixed property IDs at slot 0 or slots 0 to 15. The Is_ helpers compare version enum values
 * by their integer order, with their own thresholds for NV300.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.dbAccess;
using static Lorvolin.Bus.AdminConsole.PropEditorNV.Define;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// スケジュール設定セット
        /// </summary>
        /// <param name="scheIndex">スケジュール番号</param>
        /// <param name="recProp">データ構造</param>
        /// <param name="scheData">スケジュール情報</param>
        private void SetScheduleData(int scheIndex, ref RecProperties recProp, ScheduleDataClass scheData)
        {
            // 月曜日～日曜日
            List<int> dayIndexList = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };

            // 1週間日ごとの設定
            for (int index = 0; index < TimeRangeData.DaysInAWeek; index++)
            {
                // RecordingDay is read at positions 1 to 7 through dayIndexList, so property day 0
                // takes RecordingDay[1] and position 0 of RecordingDay is never read here.
                // TimeRangeData.DaysInAWeek must not exceed the seven entries in dayIndexList.
                recProp.SetValue(GetKind_RECEvtSchAdvschDateLayoutNv3(), scheIndex, index, scheData.RecordingDay[dayIndexList[index]]);
            }

            // 共通設定
            recProp.SetValue(GetKind_RECEvtSchAdvschPosttimeNv3(), scheIndex, scheData.EventRecordingTime);
            // These two values are stored once per schedule and indexed by scheIndex only, unlike
            // the per-slot timer values written below.
            recProp.SetValue(GetKind_RECEvtSchAdvschPreTimetNv3(), scheIndex, scheData.PreRecordingTime);

            int schedIndex = 0;
            int schedIndex2 = 0;

            // スケジュールタイマーの範囲、録画モードでの時間設定
            for (int index = 0; index < 6; index++)
            {
                // スケジュールタイマー
                schedIndex = index / 3;
                // The six flat slots map onto a 2 by 3 property grid: index / 3 picks the row and
                // index % 3 the column, so slot 4 becomes (1, 1) and slot 5 becomes (1, 2).
                schedIndex2 = index % 3;

                // ScheduleRecordRange, EventRecordRange, EventRecordMail and EventRecordAlarm must
                // each have entries at positions 0 to 5.
                var schedData = scheData.ScheduleRecordRange[index];
                // Hour and minute are cast to HourIndex and MinuteIndex and passed through
                // TimeRangeData, so the stored values are whatever ToIntHour and ToIntMinute
                // return for those indices.
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStHourNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntHour((HourIndex)schedData.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblStMinNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntMinute((MinuteIndex)schedData.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnHourNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntHour((HourIndex)schedData.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeSchTblEnMinNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntMinute((MinuteIndex)schedData.EdTime.Minute));

                // イベントタイマー
                var eventData = scheData.EventRecordRange[index];
                // Event timer ranges use the same scheIndex and grid coordinates as the schedule
                // timer, so slot n of both tables lines up in the property store.
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStHourNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntHour((HourIndex)eventData.StTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblStMinNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntMinute((MinuteIndex)eventData.StTime.Minute));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnHourNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntHour((HourIndex)eventData.EdTime.Hour));
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblEnMinNv3(), scheIndex, schedIndex, schedIndex2, TimeRangeData.ToIntMinute((MinuteIndex)eventData.EdTime.Minute));

                // Mail設定
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), scheIndex, schedIndex, schedIndex2, scheData.EventRecordMail[index]);

                // PANポップアップ設定
                recProp.SetValue(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), scheIndex, schedIndex, schedIndex2, scheData.EventRecordAlarm[index]);
            }
        }

        /// <summary>
        /// カメラ情報取得
        /// </summary>
        public void LoadCamData()
        {
            // コンソール２やSite StoreのNo Cameraの指定　Indexが0
            SupportCameraData supData = new SupportCameraData();
            // This placeholder, with Index 0, an empty name and Compression 0, is added before any
            // database row is read. The list is appended to and not cleared, so each call adds
            // another placeholder.
            supData.Index = 0;
            supData.ModelName = string.Empty;
            supData.Compression = 0;
            CamData.SupportCamDataList.Add(supData);

            // RecType and RecVersion are formatted into the SQL as integers. Ordering by disporder
            // fixes the order of CamDataList and the order in which band indices are handed out.
            string sql = string.Format("select * from t_models where id_models = {0} and id_version = {1} order by disporder;", (int)RecType, (int)RecVersion);
            DataTable tb = new DataTable();
            ((SQLiteAccess)_objDB).SelectDB(tb, sql);

            // Three counters hand out SupportCameraData indices in separate bands. Entry-enabled
            // brands start at 1, non-entry models with FaceAlm 0 start at 10001, and non-entry
            // models with any other FaceAlm start at 20001.
            int entryMjpegIndex = 1;
            int mjpegWularIndex = 10001;
            int mjpegOmniIndex = 20001;

            int dictIndex = 0;
            int indexMim = 0;
            int indexMax = 0;

            int configComp = 0;

            foreach (DataRow row in tb.Rows)
            {
                CameraData tmp = new CameraData();
                // int.Parse throws on an empty or non-numeric value in any of these columns, which
                // stops the load with the earlier rows already added.
                tmp.ModelID = int.Parse(row["id_cam_models"].ToString());
                tmp.ModelName = row["model_name"].ToString();
                tmp.Compression = row["compression"].ToString();
                tmp.Resolution = row["resolution"].ToString();
                tmp.Rate = int.Parse(row["rate"].ToString());
                tmp.Omni_mic = int.Parse(row["omni_mic"].ToString());
                tmp.Icon = int.Parse(row["icon"].ToString());
                tmp.DefaultResol = int.Parse(row["default_resolution"].ToString());
                tmp.BrandID = int.Parse(row["id_brand"].ToString());
                tmp.FaceAlm = int.Parse(row["facealm"].ToString());
                tmp.BestShot = int.Parse(row["bestshot"].ToString());

                bool isEnableEntryCamera = IsEnableEntryCamera(tmp.BrandID);
                // CamDataList keeps entry-enabled brands and FaceAlm 1 models. A non-entry model
                // with FaceAlm 0 is left out of it but still gets a SupportCamDataList entry
                // below.
                if (isEnableEntryCamera || tmp.FaceAlm == 1)
                {
                    CamData.CamDataList.Add(tmp);
                }

                // configComp is a bit flag, 1 for MJPEG and 2 for any other compression, so OR-ing
                // the two later records both kinds on one entry.
                if (tmp.Compression == CompressString_MJPEG)
                {
                    configComp = 1;
                }
                else
                {
                    configComp = 2;
                }

                // Example: the first entry-enabled row gets dictIndex 1 and band 1 to 10000, and
                // the second non-entry row with FaceAlm 0 gets 10002 and band 10001 to 20000.
                if (isEnableEntryCamera)
                {
                    dictIndex = entryMjpegIndex;
                    // The counter advances even when the row merges into an existing entry, so
                    // indices within a band can have gaps.
                    entryMjpegIndex++;
                    indexMim = 1;
                    indexMax = 10000;
                }
                else
                {
                    if (tmp.FaceAlm == 0)
                    {
                        dictIndex = mjpegWularIndex;
                        mjpegWularIndex++;
                        indexMim = 10001;
                        indexMax = 20000;
                    }
                    else
                    {
                        dictIndex = mjpegOmniIndex;
                        mjpegOmniIndex++;
                        indexMim = 20001;
                        indexMax = 30000;
                    }
                }

                // A model already listed in the same band is merged rather than added again. The
                // Index 0 placeholder lies outside every band, so it never matches.
                var datas = CamData.SupportCamDataList.Where(data =>
                (data.ModelName == tmp.ModelName && indexMim <= data.Index && data.Index <= indexMax)
                ).ToArray();

                if (datas.Count() > 0)
                {
                    // Example: a model seen first as MJPEG (1) and later with another compression
                    // (2) ends up with Compression 1 | 2 = 3.
                    datas[0].Compression = datas[0].Compression | configComp;
                }
                else
                {
                    supData = new SupportCameraData();
                    supData.Index = dictIndex;
                    supData.ModelName = tmp.ModelName;
                    supData.Compression = configComp;
                    CamData.SupportCamDataList.Add(supData);
                }
            }
        }

        /// <summary>
        /// エントリーカメラ有効判定
        /// </summary>
        /// <param name="brandID">カメラブランドID</param>
        /// <returns></returns>
        private bool IsEnableEntryCamera(int brandID)
        {
            bool ret = true;
            // For the USA destination the hundreds digit of the brand ID decides, and otherwise
            // the tens digit; a zero digit disables the entry camera. Example: brandID 105 gives 1
            // under USA, so it is enabled, and 0 elsewhere, so it is disabled.
            if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.DEST_USA)
            {
                int district = brandID / 100 % 10;
                if (district == 0)
                {
                    ret = false;
                }
            }
            else
            {
                int continent = brandID / 10 % 10;
                if (continent == 0)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 圧縮モードから文字への変換
        /// </summary>
        /// <param name="comp">対象の圧縮モード</param>
        /// <returns>変換後の文字列</returns>
        private static string ConvertCompressModeToString(int comp)
        {
            // Only the H264 and MJPEG modes map to text; any other value returns an empty string.
            if (comp == CompressMode_H264)
            {
                return CompressString_H264;
            }
            else if (comp == CompressMode_MJPEG)
            {
                return CompressString_MJPEG;
            }
            return string.Empty;
        }

        /// <summary>
        /// 文字列Null変換
        /// </summary>
        /// <param name="str">ｓｔｒ</param>
        /// <returns></returns>
        public string GetStringNullConvert(string str)
        {
            string retStr = string.Empty;

            // Null becomes an empty string; any other string, including an empty one, is returned
            // unchanged.
            if (str != null)
                retStr = str;
            return retStr;
        }

        /// <summary>
        /// DB記録済みのプロパティファイルのバージョン取得
        /// </summary>
        public string GetDispVersion()
        {
            string dispVersion = string.Empty;

            // バージョン管理テーブルより、チェックバージョン番号を取得する
            string sql = string.Format("select * from t_version where id_models={0} and id_version={1};", (int)RecType, (int)RecVersion);
            DataTable tb = new DataTable();
            ((SQLiteAccess)_objDB).SelectDB(tb, sql);

            // If several rows match, the last row's ver_data wins; with no rows the result stays
            // empty.
            foreach (DataRow row in tb.Rows)
            {
                dispVersion = row["ver_data"].ToString();
            }

            return dispVersion;
        }

        /// <summary>
        /// 対象characterの圧縮モードの文字列を取得
        /// </summary>
        /// <param name="ch">対象のcharacter</param>
        /// <param name="recProp">設定情報</param>
        /// <returns>取得した文字列</returns>
        private string GetEntryCamCompressionString(int ch, RecProperties recProp)
        {
            string compressString = string.Empty;

            int modelID = 0;
            // Property 488 for channel ch holds a model ID. Zero or a negative value means no
            // camera is selected, and the result stays empty.
            recProp.GetValue(488, ch, ref modelID);
            if (modelID > 0)
            { // カメラの選択あり
                // A model ID that CamData cannot find yields CompressString_None rather than an
                // empty string.
                var cameradata = CamData.SearchCameraData(modelID);
                if (cameradata != null)
                {
                    // 801,802,803は取得値の表記が違うので、何もしない
                    if (!CamData.IsMicrophoneFormModelID(modelID))
                    {
                        // Property 464 for this model ID is split on single spaces, and only a
                        // value with exactly two tokens is used, taking the second. For example,
                        // "A B" gives "B", while "A" or "A B C" leaves the result empty.
                        string compressVal = recProp.GetString(464, modelID);
                        string[] compSplit = compressVal.Split(' ');
                        if (compSplit.Count() == 2)
                        {
                            compressString = compSplit[1];
                        }
                    }
                }
                else
                {
                    compressString = Define.CompressString_None;
                }
            }

            return compressString;
        }

        /// <summary>
        /// 対象機種のversion値が機種依存の 1.20 と等しいかを返却する
        /// </summary>
        /// <param name="type">対象機種</param>
        /// <param name="version">対象version</param>
        /// <returns>判定結果</returns>
        static public bool Is_120Equal(Define.NvRecType type, Define.NvRecVersion version)
        {
            // NV300 treats both Nv3V120 and Nv3V121 as the 1.20 level; other types accept only
            // Nv3V120.
            if (type == Define.NvRecType.NV300)
            {
                if ((version == Define.NvRecVersion.Nv3V120) ||
                    (version == Define.NvRecVersion.Nv3V121))
                {
                    return true;
                }
            }
            else
            {
                if (version == Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 対象機種のversion値が機種依存の 1.20 以上であるかを返却する
        /// </summary>
        /// <param name="type">対象機種</param>
        /// <param name="version">対象version</param>
        /// <returns>判定結果</returns>
        static public bool Is_120AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                // The comparison uses the integer order of NvRecVersion, so it relies on later
                // versions having larger enum values.
                if ((int)version >= (int)Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }
            else
            {
                if ((int)version >= (int)Define.NvRecVersion.Nv3V120)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 対象機種のversion値が機種依存の 1.30(NV300 1.31) 以上であるかを返却する
        /// </summary>
        /// <param name="type">対象機種</param>
        /// <param name="version">対象version</param>
        /// <returns>判定結果</returns>
        static public bool Is_130AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                // The NV300 threshold is Nv3V131 and the threshold for other types is Nv3V130,
                // both compared by integer order.
                if ((int)version >= (int)Define.NvRecVersion.Nv3V131)
                {
                    return true;
                }
            }
            else
            {
                if ((int)version >= (int)Define.NvRecVersion.Nv3V130)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 対象機種のversion値が機種依存の 1.40(NV300 1.41) 以上であるかを返却する
        /// </summary>
        /// <param name="type">対象機種</param>
        /// <param name="version">対象version</param>
        /// <returns>判定結果</returns>
        static public bool Is_140AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                // The NV300 threshold is Nv3V141 and the threshold for other types is Nv3V140.
                if ((int)version >= (int)Define.NvRecVersion.Nv3V141)
                {
                    return true;
                }
            }
            else
            {
                if ((int)version >= (int)Define.NvRecVersion.Nv3V140)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 対象機種のversion値が機種依存の 1.50(NV300 1.51) 以上であるかを返却する
        /// </summary>
        /// <param name="type">対象機種</param>
        /// <param name="version">対象version</param>
        /// <returns>判定結果</returns>
        static public bool Is_150AndOver(Define.NvRecType type, Define.NvRecVersion version)
        {
            if (type == Define.NvRecType.NV300)
            {
                // The NV300 threshold is Nv3V151 and the threshold for other types is Nv3V150.
                if ((int)version >= (int)Define.NvRecVersion.Nv3V151)
                {
                    return true;
                }
            }
            else
            {
                if ((int)version >= (int)Define.NvRecVersion.Nv3V150)
                {
                    return true;
                }
            }

            return false;
        }

        public List<string> UserListCreate(RecProperties recProp)
        {
            bool isRegist = false;
            string userName = string.Empty;
            List<string> userList = new List<string>();

            // Sixteen slots are scanned, and a name from property 670 is kept only when the flag
            // at property 672 for that slot is true. The result is in slot order and may be empty.
            for (int index = 0; index < 16; index++)
            {
                recProp.GetValue(672, index, ref isRegist);
                recProp.GetValue(670, index, ref userName);
                if(isRegist == true)
                {
                    userList.Add(userName);
                }
            }

            return userList;
        }

        public List<string> UserAdminGet(RecProperties recProp)
        {
            List<string> adminRegistList = new List<string>();

            string userLocalNo_0 = string.Empty;
            string userLocalPw_0 = string.Empty;
            // The returned list always has two elements in a fixed order: the value of property
            // 665, then that of 666, both read at index 0. UserAdminSet and UserAdminTextProp use
            // the same order.
            recProp.GetValue(665, 0, ref userLocalNo_0);
            recProp.GetValue(666, 0, ref userLocalPw_0);

            adminRegistList.Add(userLocalNo_0);
            adminRegistList.Add(userLocalPw_0);

            return adminRegistList;
        }

        public List<TextProperty> UserAdminTextProp(RecProperties recProp)
        {
            List<TextProperty> adminRegistTextPropList = new List<TextProperty>();

            TextProperty textPropLocalNo = new TextProperty();
            // The text properties come back in the same order as UserAdminGet, 665 first and then
            // 666.
            recProp.GetTextProperty(665, ref textPropLocalNo);
            adminRegistTextPropList.Add(textPropLocalNo);

            TextProperty textPropLocalPw = new TextProperty();
            recProp.GetTextProperty(666, ref textPropLocalPw);
            adminRegistTextPropList.Add(textPropLocalPw);

            return adminRegistTextPropList;
        }

        public void UserAdminSet(RecProperties recProp, List<string> adminRegist)
        {
            // adminRegist needs at least two elements, in UserAdminGet order. Slot 0 is flagged
            // through 667, filled from the list and given UserLevel.Admin.
            recProp.SetValue(667, 0, true);
            recProp.SetValue(665, 0, adminRegist[0]);
            recProp.SetValue(666, 0, adminRegist[1]);
            recProp.SetValue(668, 0, (int)(UserLevel.Admin));
            // The authority value is the arithmetic sum of the two enum values, cast to int.
            recProp.SetValue(669, 0, (int)(UserAuthority.Controller + UserAuthority.Editor));

            string userName = string.Empty;
            recProp.GetValue(676, ref userName);
            // Property 676 is filled from adminRegist[0] only when it is currently empty, so an
            // existing value is kept.
            if(userName.Length <= 0)
            {
                recProp.SetValue(676, adminRegist[0]);
            }
        }
    }
}
