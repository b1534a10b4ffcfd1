/*
 * Fills the choice lists of property-editor rows and moves settings between a RecProperties store
 * and plain data objects. Each combo builder assembles a List<ComboItemInfo> with labels from
 * GetWord. Most of them assign that list to a row's SelectedRange, replacing whatever list was
 * there before. Camera-dependent builders read a channel's model ID from RecProperties and resolve
 * it through SearchCameraData on _camData or CamData; LoadCamData fills CamData's model and
 * display lists from the t_models table for the current recorder type and version. GetScheduleData
 * and SetScheduleData mirror each other over one schedule's days and twelve time slots. The
 * remaining methods gate features by recorder type and version, group multi-sensor cameras that
 * share a model and IP address, and read or write admin and user registration settings.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.dbAccess;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// 一括ラインレート表
        /// </summary>
        public void MakeRateComboDataAllLine(PageDataDS.PageDataDTRow row, bool isBulk, bool isAssignRate)
        {
            // The source table is chosen by isBulk: GetAllLineRate when true, GetFullRate
            // otherwise. The empty list created here is always replaced by one of the two results.
            // Each pair's Key becomes an item Value, and its Value is a word ID passed to GetWord,
            // so the items keep the table's order.
            List<KeyValuePair<int, int>> rateAllLine = new List<KeyValuePair<int, int>>();
            if (isBulk)
            {
                rateAllLine = RecordingSettingDataClass.GetAllLineRate();
            }
            else
            {
                rateAllLine = RecordingSettingDataClass.GetFullRate();
            }            
            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo tmpItem;
            foreach (KeyValuePair<int, int> item in rateAllLine)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = item.Key;
                tmpItem.ValueString = this.GetWord(item.Value);
                comboItemInfoList.Add(tmpItem);
            }

            //個別(ユーザー設定を有効にする場合)はフル値を選択できるように要素に追加
            if (isAssignRate)
            {
                // Appends the 65534 item after all table rates, so when isAssignRate is true it is
                // always the final choice.
                this.MakeAssignRateComboDataAllLine(ref comboItemInfoList);
            }

            // Replaces the row's previous choices outright; nothing from an earlier SelectedRange
            // survives.
            row.SelectedRange = comboItemInfoList;

        }
        public void MakeAssignRateComboDataAllLine(ref List<ComboItemInfo> comboItemInfoList)
        {
            // Adds one item to the caller's list in place, and the list reference itself is never
            // reassigned. Unlike the table entries, the label's word ID comes from
            // GetWordID_Rate(65534) rather than from a table pair.
            ComboItemInfo comboItem = new ComboItemInfo();
            comboItem.Value = 65534;
            comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));

            comboItemInfoList.Add(comboItem);
        }

        /// <summary>
        /// カメラのラインレート表
        /// </summary>
        public bool MakeRateComboData(int channel, int resolution, PageDataDS.PageDataDTRow row, RecProperties recProp, bool IndividualRate)
        {
            //モデルID取得
            int modelID = 0;
            // The model ID is read per channel from the camera page settings. Zero or a negative
            // ID returns false without touching row.SelectedRange, so any previous list stays in
            // place.
            recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, channel, ref modelID);
            if (modelID <= 0)
            {
                return false;
            }

            //カメラデータ取得
            CameraData camData = _camData.SearchCameraData(modelID);
            // An ID that is not in the camera catalog also returns false, with the row unchanged.
            if (camData == null)
            {
                return false;
            }

            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo comboItem;

            //5fps
            if (camData.Resolution_5 != RecordingSettingDataClass.UNSUPPORT_RESOLUTION)
            {
                // This group depends only on the model's Resolution_5 column differing from
                // UNSUPPORT_RESOLUTION; unlike every later rate, the resolution argument is not
                // checked. It adds the three values 100, 300 and 500, in that order.
                comboItem = new ComboItemInfo();
                comboItem.Value = 100;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);

                comboItem = new ComboItemInfo();
                comboItem.Value = 300;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);

                comboItem = new ComboItemInfo();
                comboItem.Value = 500;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            //10fps
            if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_10, resolution))
            {
                // From here on, each rate is offered only when IsExistResolution_RateColumn
                // accepts the model's column for that rate together with the selected resolution.
                // Items are appended in ascending value order.
                comboItem = new ComboItemInfo();
                comboItem.Value = 1000;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            //12fps
            if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_12, resolution))
            {
                comboItem = new ComboItemInfo();
                comboItem.Value = 1250;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            //15fps
            if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_15, resolution))
            {
                comboItem = new ComboItemInfo();
                comboItem.Value = 1500;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            //25fps
            if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_25, resolution))
            {
                comboItem = new ComboItemInfo();
                comboItem.Value = 2500;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            //30fps
            if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_30, resolution))
            {
                comboItem = new ComboItemInfo();
                comboItem.Value = 3000;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }

            // With IndividualRate the list ends with 65534, and the 5000 and 6000 items are never
            // offered, even when the model supports them. Without IndividualRate, 65534 is absent.
            if (IndividualRate)
            {
                comboItem = new ComboItemInfo();
                comboItem.Value = 65534;
                comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                comboItemInfoList.Add(comboItem);
            }
            else
            {
                //50fps
                if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_50, resolution))
                {
                    comboItem = new ComboItemInfo();
                    comboItem.Value = 5000;
                    comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                    comboItemInfoList.Add(comboItem);
                }

                //60fps
                if (RecordingSettingDataClass.IsExistResolution_RateColumn(camData.Resolution_60, resolution))
                {
                    comboItem = new ComboItemInfo();
                    comboItem.Value = 6000;
                    comboItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Rate(comboItem.Value));
                    comboItemInfoList.Add(comboItem);
                }
            }

            //AIカメラペアリング登録時1500fps以上からフル選択はFOSを除いて除外
            if (this.IsSupportedAICamera())
            {
                // AI pairing is read only when the recorder supports AI cameras; a positive
                // AI_PAIR value for this channel trims the list.
                int aiPair = 0;
                recProp.GetValue(Define.NvPage340_Camera_Title_Param.AI_PAIR, channel, ref aiPair);
                if (aiPair > 0)
                {
                    // Walking backwards lets RemoveAt delete entries without shifting the ones
                    // still to be checked. Every value above 1500 is removed except 65534; for
                    // example, [100, 300, 500, 1000, 1500, 3000, 65534] becomes [100, 300, 500,
                    // 1000, 1500, 65534].
                    for (int i = comboItemInfoList.Count -1; i >=0; i--)
                    {
                        if (comboItemInfoList[i].Value != 65534 && comboItemInfoList[i].Value > 1500)
                        {
                            comboItemInfoList.RemoveAt(i);
                        }
                    }
                }
            }

            // Only the successful path assigns the list and returns true.
            row.SelectedRange = comboItemInfoList;

            return true;
        }

        /// <summary>
        /// 画質リストボックス初期化
        /// </summary>
        public void MakeQualityComboData(PageDataDS.PageDataDTRow row, int compMode)
        {
            // ConvertQuality yields key and word-ID pairs for the compression mode. The same
            // mapping as the rate table applies (Key to Value, word ID to label) and keeps the
            // order. An empty result leaves the row with an empty list.
            List<KeyValuePair<int, int>> qualityList = RecordingSettingDataClass.ConvertQuality(compMode);

            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo tmpItem;
            foreach (KeyValuePair<int, int> item in qualityList)
            {
                tmpItem = new ComboItemInfo();
                tmpItem.Value = item.Key;
                tmpItem.ValueString = this.GetWord(item.Value);
                comboItemInfoList.Add(tmpItem);
            }
            row.SelectedRange = comboItemInfoList;
        }

        /// <summary>
        /// 音声リストボックス初期化
        /// </summary>
        public void MakeAudioComboData(int audioIF, PageDataDS.PageDataDTRow row)
        {
            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo tmpItem;

            //なし
            tmpItem = new ComboItemInfo();
            // Item 0 always comes first, so even an interface value of 0 yields a one-item list.
            tmpItem.Value = 0;
            tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(0));
            comboItemInfoList.Add(tmpItem);

            //サポートしていなかったら終了
            if (audioIF == 0)
            {
                //サポートしていない場合は終わり
            }
            else
            {
                // Only two codecs are possible here: interface 7 gives item 2, and any other
                // nonzero interface, negative ones included, gives item 1. The list therefore
                // never holds more than two items.
                if (audioIF == 7)
                {
                    //AAC-LC
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = 2;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(2));
                    comboItemInfoList.Add(tmpItem);
                }
                else
                {
                    //G711
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = 1;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(1));
                    comboItemInfoList.Add(tmpItem);
                }
            }

            row.SelectedRange = comboItemInfoList;
        }

        /// <summary>
        /// 音声リストボックス初期化（AAC-LC対応）
        /// </summary>
        public void MakeAudioComboData_SupportAacLc(int supportAudio, PageDataDS.PageDataDTRow row)
        {
            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo tmpItem;

            //なし
            tmpItem = new ComboItemInfo();
            // Item 0 is always present, as in MakeAudioComboData.
            tmpItem.Value = 0;
            tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(0));
            comboItemInfoList.Add(tmpItem);

            //サポートしていなかったら終了
            if (supportAudio == 0)
            {
                //サポートしていない場合は終わり
            }
            else
            {
                //G.711(μ-law)
                if ((supportAudio & 0x01) == 0x01)
                {
                    // supportAudio is a bit set: 0x01 adds item 1, 0x02 adds item 2 and 0x04 adds
                    // item 3, in that order. For example, 5 (0x01 | 0x04) gives [0, 1, 3], and a
                    // nonzero value with none of these bits, such as 8, leaves only item 0.
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = 1;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(1));
                    comboItemInfoList.Add(tmpItem);
                }

                //AAC-LC
                if ((supportAudio & 0x02) == 0x02)
                {
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = 2;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(2));
                    comboItemInfoList.Add(tmpItem);
                }

                //G.726
                if ((supportAudio & 0x04) == 0x04)
                {
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = 3;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(3));
                    comboItemInfoList.Add(tmpItem);
                }
            }

            row.SelectedRange = comboItemInfoList;

        }

        /// <summary>
        /// マイク音声リストボックス初期化（ComboItemInfo）
        /// </summary>
        public void MakeMicroAudioComboData(int channel, PageDataDS.PageDataDTRow row, RecProperties recProp)
        {
            // tmpInt is reused, first for each channel's model ID inside the loop, then for this
            // channel's current microphone setting after it.
            int tmpInt = 0;

            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();
            ComboItemInfo tmpItem;

            //なし
            tmpItem = new ComboItemInfo();
            tmpItem.Value = 0;
            tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_Audio(0));
            comboItemInfoList.Add(tmpItem);

            //無指向性マイクかつカメラでないものを抽出
            CameraData camData = null;
            int checkModelID;
            // Any of the RecCamNum channels can become an item whose Value is its 1-based channel
            // number, so channel index 2 appears as value 3.
            for (int chNo = 0; chNo < Define.RecCamNum; chNo++)
            {
                recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, chNo, ref tmpInt);
                checkModelID = tmpInt;

                camData = null;
                // Only positive IDs are looked up. A negative ID leaves camData null, but it still
                // fails the zero test below and goes on to the reference check.
                if (checkModelID > 0)
                {
                    camData = _camData.SearchCameraData(checkModelID);
                }

                if (camData == null)
                {
                    if (checkModelID == 0)
                    {
                        // Channels with model ID 0 are skipped entirely.
                        continue;
                    }
                    // A channel whose nonzero model is missing from the catalog is kept only if
                    // some channel's CAMERA_MIC_AUDIO already points at it, so an existing
                    // selection remains listed. The inner break adds it at most once.
                    int chNox = chNo + 1;
                    for (int ch = 0; ch < Define.RecCamNum; ch++)
                    {
                        int micAudio = 0;
                        recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MIC_AUDIO, ch, ref micAudio);
                        if (chNox == micAudio)
                        {
                            tmpItem = new ComboItemInfo();
                            tmpItem.Value = chNo + 1;
                            tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_MicroAudio(tmpItem.Value));
                            comboItemInfoList.Add(tmpItem);
                            break;
                        }
                    }
                }
                else if (camData.Omni_mic == 1)
                {
                    // Catalog models are offered only when Omni_mic is exactly 1.
                    tmpItem = new ComboItemInfo();
                    tmpItem.Value = chNo + 1;
                    tmpItem.ValueString = this.GetWord(RecordingSettingDataClass.GetWordID_MicroAudio(tmpItem.Value));
                    comboItemInfoList.Add(tmpItem);
                }
            }

            row.SelectedRange = comboItemInfoList;
            // After the list is set, this channel's stored CAMERA_MIC_AUDIO is read into tmpInt.
            recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MIC_AUDIO, channel, ref tmpInt);
            // row.Value defaults to 0 and takes the stored value only when that value is one of
            // the offered items. For example, a stored 5 with no item 5 in the list resets the
            // selection to 0.
            row.Value = 0;
            foreach (ComboItemInfo item in comboItemInfoList)
            {
                if (item.Value == tmpInt)
                {
                    row.Value = tmpInt;
                    break;
                }
            }
        }

        /// <summary>
        /// AIカメラプライバシーガード対象リストボックス初期化
        /// </summary>
        /// <param name="recProp">設定データ</param>
        /// <returns>リストデータ</returns>
        public List<ComboItemInfo> MakeComboAIPrivacyGuardRecCam(RecProperties recProp)
        {
            List<ComboItemInfo> comboItemInfoList = new List<ComboItemInfo>();

            //なし
            ComboItemInfo comboItem = new ComboItemInfo();
            // Item 0 with an empty label always leads the list.
            comboItem.Value = 0;
            comboItem.ValueString = string.Empty;
            comboItemInfoList.Add(comboItem);

            int iModelID = 0;
            int iAiPairCh = 0;
            // iModelID and iAiPairCh are declared outside the loop, and each GetValue call
            // overwrites them.
            for (int ch = 0; ch < Define.RecCamNum; ch++)
            {
                recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, ch, ref iModelID);
                recProp.GetValue(Define.NvPage340_Camera_Title_Param.AI_PAIR_CH, ch, ref iAiPairCh);

                //カメラ未割当または登録カメラの場合
                if (iModelID == 0 || iAiPairCh > 0)
                {
                    // A channel is offered when its model ID is 0 or its AI_PAIR_CH is positive.
                    // Its Value is the 1-based channel number, and its label is word 6000321
                    // followed by that same number.
                    comboItem = new ComboItemInfo();
                    comboItem.Value = ch + 1;
                    comboItem.ValueString = string.Format("{0}{1}", GetWord(6000321), ch + 1);
                    comboItemInfoList.Add(comboItem);
                }
            }

            return comboItemInfoList;
        }

        /// <summary>
        /// コンボデータ削除
        /// </summary>
        private PageDataDS.PageDataDTRow DeleteSelectComboItem(PageDataDS.PageDataDTRow row, int selectItem)
        {
            // SelectedRange must hold a List<ComboItemInfo>, or the cast fails. A new list is
            // built instead of removing in place, so the old list object is left as it was.
            List<ComboItemInfo> comboItemInfoList = (List<ComboItemInfo>)(row.SelectedRange);
            List<ComboItemInfo> comboItemInfoTmp = new List<ComboItemInfo>();
            foreach (ComboItemInfo item in comboItemInfoList)
            {
                // Every item with a matching Value is dropped, duplicates included. A value that
                // is not in the list yields an equal copy of the list.
                if (item.Value != selectItem)
                {
                    comboItemInfoTmp.Add(item);
                }
            }

            row.SelectedRange = comboItemInfoTmp;

            // Returns the same row instance that was passed in, already modified.
            return row;
        }

        /// <summary>
        /// 録画設定データを取得する(録画スケジュール数分)
        /// </summary>
        private ScheduleDataClass GetScheduleData(int scheIndex, RecProperties recProp)
        {
            // Reads the schedule selected by scheIndex into a new ScheduleDataClass. intData is
            // reused for every read.
            ScheduleDataClass setScheData = new ScheduleDataClass();
            int intData = 0;

            // Maps loop positions 0 to 6 onto keys 1 to 7 of RecordingDay, so day 0 is stored
            // under key 1.
            List<int> recDayList = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };

            //予約録画曜日
            for (int day = 0; day < 7; day++)
            {
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_DATE, scheIndex, day, ref intData);
                setScheData.RecordingDay[recDayList[day]] = intData;
            }

            //イベント録画停止時間
            recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_POST_TIME, scheIndex, ref intData);
            setScheData.EventRecordingTime = intData;

            //プレ録画時間
            recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_PRE_TIME, scheIndex, ref intData);
            setScheData.PreRecordingTime = intData;

            // Twelve time slots are stored as two ranges of six. Slot recData maps to timeRange
            // recData / 6 and timeRangeSub recData % 6, so slot 7 reads range 1, sub-slot 1, and
            // slot 5 reads range 0, sub-slot 5.
            for (int recData = 0; recData < 12; recData++)
            {
                int timeRange = recData / 6;
                int timeRangeSub = recData % 6;

                TimeRangeData tmpRangeData = new TimeRangeData();

                //時刻・スケジュール開始時間(時)
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_START_HOUR, scheIndex, timeRange, timeRangeSub, ref intData);
                // Stored hours and minutes pass through ToHourIndex and ToMinuteIndex and are kept
                // as ints. SetScheduleData casts them back to HourIndex and MinuteIndex before
                // converting them for storage.
                tmpRangeData.StTime.Hour = (int)TimeRangeData.ToHourIndex(intData);

                //時刻・スケジュール開始時間(分)
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_START_MIN, scheIndex, timeRange, timeRangeSub, ref intData);
                tmpRangeData.StTime.Minute = (int)TimeRangeData.ToMinuteIndex(intData);

                //時刻・スケジュール終了時間(時)
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_END_HOUR, scheIndex, timeRange, timeRangeSub, ref intData);
                tmpRangeData.EdTime.Hour = (int)TimeRangeData.ToHourIndex(intData);

                //時刻・スケジュール終了時間(分)
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.REC_END_MIN, scheIndex, timeRange, timeRangeSub, ref intData);
                tmpRangeData.EdTime.Minute = (int)TimeRangeData.ToMinuteIndex(intData);

                // The flags below go into parallel arrays indexed by the same slot number as this
                // range.
                setScheData.ScheduleRecordRange[recData] = tmpRangeData;

                //スケジュール録画の有効/無効
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.SCHEDULE, scheIndex, timeRange, timeRangeSub, ref intData);
                setScheData.ScheduleEnable[recData] = intData;

                //イベント録画の有効/無効
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.EVENT, scheIndex, timeRange, timeRangeSub, ref intData);
                setScheData.EventEnable[recData] = intData;

                //メール通知の有効/無効
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.RECORD_MAIL, scheIndex, timeRange, timeRangeSub, ref intData);
                setScheData.EventRecordMail[recData] = intData;

                //警告アラーム通知の有効/無効
                recProp.GetValue(Define.NvPage300_Schedule_Title_Param.RECORD_ALARM, scheIndex, timeRange, timeRangeSub, ref intData);
                setScheData.EventRecordAlarm[recData] = intData;
            }

            return setScheData;
        }

        public void SetScheduleData(int scheIndex, ref RecProperties recProp, ScheduleDataClass scheData)
        {
            // Uses the same 0-to-6 onto 1-to-7 day mapping as GetScheduleData, so a read followed
            // by a write puts each day back into its own setting.
            List<int> recDayList = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };

            //予約録画曜日
            for (int day = 0; day < 7; day++)
            {
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_DATE, scheIndex, day, scheData.RecordingDay[recDayList[day]]);
            }

            //イベント録画停止時間
            recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_POST_TIME, scheIndex, scheData.EventRecordingTime);

            //プレ録画時間
            recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_PRE_TIME, scheIndex, scheData.PreRecordingTime);

            // Same twelve-slot split into two ranges of six. ScheduleRecordRange needs a
            // TimeRangeData in each of the twelve slots, because StTime and EdTime are read from
            // every one.
            for (int recData = 0; recData < 12; recData++)
            {
                int timeRange = recData / 6;
                int timeRangeSub = recData % 6;
                TimeRangeData tmpRangeData = scheData.ScheduleRecordRange[recData];

                //時刻・スケジュール開始時間(時)
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_START_HOUR, scheIndex, timeRange, timeRangeSub, TimeRangeData.ToIntHour((HourIndex)tmpRangeData.StTime.Hour));
                //時刻・スケジュール開始時間(分)
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_START_MIN, scheIndex, timeRange, timeRangeSub, TimeRangeData.ToIntMinute((MinuteIndex)tmpRangeData.StTime.Minute));
                //時刻・スケジュール終了時間(時)
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_END_HOUR, scheIndex, timeRange, timeRangeSub, TimeRangeData.ToIntHour((HourIndex)tmpRangeData.EdTime.Hour));
                //時刻・スケジュール終了時間(分)
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.REC_END_MIN, scheIndex, timeRange, timeRangeSub, TimeRangeData.ToIntMinute((MinuteIndex)tmpRangeData.EdTime.Minute));                
                //スケジュール録画の有効/無効
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.SCHEDULE, scheIndex, timeRange, timeRangeSub, scheData.ScheduleEnable[recData]);
                //イベント録画の有効/無効
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.EVENT, scheIndex, timeRange, timeRangeSub, scheData.EventEnable[recData]);
                //メール通知の有効/無効
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.RECORD_MAIL, scheIndex, timeRange, timeRangeSub, scheData.EventRecordMail[recData]);
                //警告アラーム通知の有効/無効
                recProp.SetValue(Define.NvPage300_Schedule_Title_Param.RECORD_ALARM, scheIndex, timeRange, timeRangeSub, scheData.EventRecordAlarm[recData]);
            }
        }

        /// <summary>
        /// DBよりカメラ情報ファイル読込
        /// </summary>
        public void LoadCamData()
        {
            //カメラコンボデータに先頭に不明要素追加
            SupportCameraData addData = new SupportCameraData();
            // The support list receives an index-0 entry with an empty name before any database
            // row is processed.
            addData.Index = 0;
            addData.ModelName = string.Empty;
            CamData.SupportCamDataList.Add(addData);

            // Models are filtered by the recorder type and version as ints and ordered by
            // disporder, so the display indexes below are handed out in that order.
            string strSql = string.Format("select * from t_models where id_rec_models = {0} and id_version = {1} order by disporder;", (int)this.RecType, (int)this.RecVersion);

            DataTable objTable = new DataTable();

            ((SQLiteAccess)_objDB).SelectDB(objTable, strSql);

            // Three counters number display entries in separate bands: 1 to 10000 for models
            // accepted by IsEnableEntryCamera, 10001 to 20000 for other models with FaceAlm 0, and
            // 20001 to 30000 for the rest.
            int EntryIndex = 1;
            int FaceEvalIndex = 10001;
            int FaceDetIndex = 20001;
            int CamDataIndex = 0;
            int indexMim = 0;
            int indexMax = 0;

            foreach (DataRow objRow in objTable.Rows)
            {
                //カメラ情報取得
                CameraData camData = new CameraData();
                // int.Parse throws FormatException when a numeric column holds non-numeric text.
                // That stops the load part way, with earlier models already added.
                camData.ModelID = int.Parse(objRow["id_cam_models"].ToString());
                camData.ModelUniqueID = objRow["id_cam_models_unique"].ToString();
                camData.ModelName = objRow["model_name"].ToString();
                camData.ModelNameDisp = objRow["model_name_disp"].ToString();
                camData.StreamNo = int.Parse(objRow["stream_no"].ToString());
                camData.Resolution_5 = objRow["resolution_5"].ToString();
                camData.Resolution_10 = objRow["resolution_10"].ToString();
                camData.Resolution_12 = objRow["resolution_12"].ToString();
                camData.Resolution_15 = objRow["resolution_15"].ToString();
                camData.Resolution_25 = objRow["resolution_25"].ToString();
                camData.Resolution_30 = objRow["resolution_30"].ToString();
                camData.Resolution_50 = objRow["resolution_50"].ToString();
                camData.Resolution_60 = objRow["resolution_60"].ToString();
                camData.AudioIF = int.Parse(objRow["voiceif"].ToString());
                camData.Omni_mic = int.Parse(objRow["omni_mic"].ToString());
                camData.DefaultResol = int.Parse(objRow["default_resolution"].ToString());
                camData.BrandID = int.Parse(objRow["id_brand"].ToString());
                camData.FaceAlm = int.Parse(objRow["facealm"].ToString());
                camData.Compression = CamData.GetCompressMode(objRow["compression"].ToString(), camData.StreamNo);
                camData.OptionID = CamData.ExtractionOptionID(objRow["option_name"].ToString());

                camData.SDMemBackupIF = int.Parse(objRow["sdmemif"].ToString());
                // The security column is read as hexadecimal text, so "1A" becomes 26.
                camData.Security = Convert.ToInt32(objRow["security"].ToString(), 16);// security; 16進数表現
                camData.FrameInsertion = int.Parse(objRow["frame_insertion"].ToString());
                camData.SupportAudio = int.Parse(objRow["supported_voice"].ToString());
                camData.Bestshot = int.Parse(objRow["face_bestshot"].ToString());
                camData.AuthMode = int.Parse(objRow["authmode"].ToString());

                // SupportResolution takes Resolution_5 when that column is supported. Otherwise
                // SearchResolution_RateColumn picks a value from the other rate columns, and only
                // its string output is kept.
                if (camData.Resolution_5 != RecordingSettingDataClass.UNSUPPORT_RESOLUTION)
                {
                    camData.SupportResolution = camData.Resolution_5;
                }
                else
                {
                    int num1, resol;
                    string suppoResolution;
                    num1 = 0;
                    resol = 0;
                    suppoResolution = string.Empty;

                    RecordingSettingDataClass.SearchResolution_RateColumn(camData, ref num1, ref resol, ref suppoResolution);
                    camData.SupportResolution = suppoResolution;
                }

                // Every row is added to CamDataList, even when its display name already exists in
                // the support list.
                CamData.CamDataList.Add(camData);

                //Entry用以外かフリーモードカメラ用に追加
                if (IsEnableEntryCamera(camData.BrandID))
                {
                    // IsEnableEntryCamera is checked first, so a model that passes it lands in the
                    // first band whatever its FaceAlm value.
                    CamDataIndex = EntryIndex;
                    EntryIndex++;

                    indexMim = 1;
                    indexMax = 10000;
                }
                else if (camData.FaceAlm == 0)
                {
                    CamDataIndex = FaceEvalIndex;
                    FaceEvalIndex++;

                    indexMim = 10001;
                    indexMax = 20000;
                }
                else
                {
                    CamDataIndex = FaceDetIndex;
                    FaceDetIndex++;

                    indexMim = 20001;
                    indexMax = 30000;
                }

                // Duplicates are detected per band, so the same ModelNameDisp may appear once in
                // each band. The band counter has already advanced, so a skipped duplicate leaves
                // a gap: two rows with the same display name in the first band take 1 and 2, and
                // only index 1 is added.
                SupportCameraData[] aryModel = CamData.SupportCamDataList.Where(data => ( data.ModelName == camData.ModelNameDisp
                                                                                    && indexMim <= data.Index && indexMax >= data.Index)).ToArray();
                if (aryModel.Count() <= 0)
                {
                    SupportCameraData addData2 = new SupportCameraData();
                    addData2.Index = CamDataIndex;
                    addData2.ModelName = camData.ModelNameDisp;
                    CamData.SupportCamDataList.Add(addData2);
                }
            }
        }

        /// <summary>
        /// Entry用以外のカメラ選択の可否を判定する
        /// </summary>
        /// <returns>カメラ選択の可否(true:可、false:不可)</returns>
        private bool IsEnableEntryCamera(int brandID)
        {
            // Returns false when one decimal digit of brandID is 0; which digit is tested depends
            // on the country destination setting.
            bool blRet = true;

            //国別仕向地[0001 北米]の場合は、brandID[4桁]の上から3桁目の数値で判定する
            if (AcCommon.SharedInstance.CountryDestinationType == AcCommon.SystemAdmin.CountryDestinationTypes.NorthAmerica)
            {
                // North America tests the hundreds digit. brandID 1234 gives (1234 / 100) % 10 =
                // 2, so true; 1034 gives 0, so false.
                int result = (brandID / 100) % 10;

                if (result == 0)
                {
                    blRet = false;
                }
            }
            else
            {
                // Other destinations test the tens digit. 1234 gives (1234 / 10) % 10 = 3, so
                // true; 1204 gives 0, so false.
                int result = (brandID / 10) % 10;

                if (result == 0)
                {
                    blRet = false;
                }
            }

            return blRet;
        }

        /// <summary>
        /// Digest設定のサポート判定
        /// </summary>
        /// <returns>true:有,false:無</returns>
        public bool IsEnableDigest(int auth)
        {
            bool blRet = true;

            // Any nonzero auth, negative values included, counts as supported.
            if (auth == 0)
            {
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// マルチセンサーカメラのグループ化を行う（クライアントタブページの表示のため）
        /// </summary>
        public void GroupingMultiCam(RecProperties recProp)
        {
            int modelNo = 0;
            string groundId = string.Empty;
            string ipAddress = string.Empty;
            // GroupList is rebuilt from scratch with one entry per channel in channel order, so
            // GroupList[ch2] below is always the entry for channel ch2.
            CamData.GroupList = new List<GroupingMultiCam>();

            for (int ch = 0; ch < Define.RecCamNum; ch++)
            {
                GroupingMultiCam gmc = new GroupingMultiCam();
                gmc.Ch = ch;

                //カメラ情報取得
                recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, ch, ref modelNo);
                // The inner loop also writes modelNo, but the next outer iteration reads it again,
                // so no value carries over between channels.
                CameraData camData = CamData.SearchCameraData(modelNo);

                //カメラ情報がない場合（カメラ未接続状態）
                if (camData == null)
                {
                    // Channels without a catalog model, and non-multi-sensor models below, still
                    // get an entry with GroupId left at its default, which keeps the index
                    // alignment.
                    CamData.GroupList.Add(gmc);
                    continue;
                }

                //マルチセンサーカメラ以外
                if (!CamData.IsMultiSenserCam_DispModelName(camData.ModelName))
                {
                    CamData.GroupList.Add(gmc);
                    continue;
                }
                // Each multi-sensor channel starts in a new group of its own.
                Guid tmpGuid = Guid.NewGuid();
                gmc.GroupId = tmpGuid.ToString();
                //前のcamデータとモデルが同じで、かつIPアドレスが同じものの場合
                for (int ch2 = 0; ch2 < ch; ch2++)
                {
                    // Earlier channels are scanned in order, and the first one with the same
                    // ModelNameDisp and the same IP_ADDRESS setting lends its GroupId. For
                    // example, channels 0, 3 and 5 sharing a model and address all end up with
                    // channel 0's ID.
                    recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, ch2, ref modelNo);
                    CameraData camData2 = CamData.SearchCameraData(modelNo);
                    if (camData2 == null)
                    {
                        continue;
                    }
                    if (camData.ModelNameDisp != camData2.ModelNameDisp)
                    {
                        continue;
                    }

                    recProp.GetValue(Define.NvPage340_Camera_Title_Param.IP_ADDRESS, ch, ref ipAddress);
                    // groundId holds the earlier channel's IP address, not a group ID.
                    recProp.GetValue(Define.NvPage340_Camera_Title_Param.IP_ADDRESS, ch2, ref groundId);
                    if (ipAddress == groundId)
                    {
                        gmc.GroupId = CamData.GroupList[ch2].GroupId;
                        break;
                    }
                }

                CamData.GroupList.Add(gmc);
            }
        }

        /// <summary>
        /// 文字列の null をnull文字にして返します
        /// </summary>
        /// <param name="str">調べる変数</param>
        /// <returns>null文字または調べる変数</returns>
        public string GetStringNullConvert(string str)
        {
            // Returns the input unchanged, except that null becomes an empty string.
            string strRet = string.Empty;

            if (str != null)
            {
                strRet = str;
            }

            return strRet;
        }

        /// <summary>
        /// DBの値からバージョンを作る
        /// </summary>
        public string GetDispVersion()
        {
            string dispversion = string.Empty;
            // The version row is selected by the recorder type in id_models and the version in
            // id_version.
            string strSql = string.Format("select * from t_version where id_models={0} and id_version={1};",
                                        (int)this.RecType,
                                        (int)this.RecVersion);

            DataTable objTable = new DataTable();

            ((SQLiteAccess)_objDB).SelectDB(objTable, strSql);
            // With several matching rows the last row's ver_data wins; with none the result is an
            // empty string.
            foreach (DataRow objRow in objTable.Rows)
            {
                dispversion = objRow["ver_data"].ToString();
            }

            return dispversion;
        }

        /// <summary>
        /// ユーザレジスト一覧作成
        /// </summary>
        public List<string> UserListCreate(RecProperties recProp)
        {
            //ユーザーレジスト情報取得
            bool blRegist         = false;                                      //ユーザーレジスト有無
            string strRegist      = string.Empty;                               //ユーザー名
            List<string> registUserList = new List<string>();                  //ユーザーリスト作成用

            // Checks the 32 user slots 0 to 31 and keeps names only for registered slots, in slot
            // order. List positions stop matching slot numbers once a slot is skipped.
            for (int no = 0; no < 32; no++ )
            {
                recProp.GetValue(Define.NvPage600_Regist_And_Category_Param.USER_REGIST, no, ref blRegist);
                recProp.GetValue(Define.NvPage600_Regist_And_Category_Param.USER_NAME, no, ref strRegist);

                if (blRegist)
                {
                    registUserList.Add(strRegist);
                }
            }

            return registUserList;
        }

        /// <summary>
        /// ユーザ管理者情報取得
        /// </summary>
        public List<string> UserAdminGet(RecProperties recProp)
        {
            List<string> registAdmin = new List<string>();

            string strAdminName   = string.Empty;
            string strAdminPass   = string.Empty;

            // Both values come from admin slot 0. The result always has two entries, name then
            // password, the order that UserAdminSet expects.
            recProp.GetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_NAME, 0, ref strAdminName);
            recProp.GetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_PASS, 0, ref strAdminPass);

            registAdmin.Add(strAdminName);
            registAdmin.Add(strAdminPass);

            return registAdmin;
        }

        /// <summary>
        /// ユーザ管理者のテキストプロパティ
        /// </summary>
        public List<TextProperty> UserAdminTextProp(RecProperties recProp)
        {
            List<TextProperty> textProp = new List<TextProperty>();

            TextProperty tmpTextProp = new TextProperty();
            // Text properties follow the same name-then-password order as UserAdminGet.
            recProp.GetTextProperty(Define.NvPage600_Regist_And_Category_Param.ADMIN_NAME, ref tmpTextProp);
            textProp.Add(tmpTextProp);

            tmpTextProp = new TextProperty();
            recProp.GetTextProperty(Define.NvPage600_Regist_And_Category_Param.ADMIN_PASS, ref tmpTextProp);
            textProp.Add(tmpTextProp);

            return textProp;
        }

        /// <summary>
        /// ユーザ認証パスワード差分チェック
        /// </summary>
        /// <returns>true:対象,false:対象外</returns>
        public bool IsUserPassCheckTypeMix3()
        {
            // Allowed for NX100 at any version, NX200 from version 6, NX300 from 5 and NX400 from
            // 7; any other type is false. IsSupportedEmergencyRec uses the same thresholds except
            // for NX100.
            bool ret = false;

            if (RecType == Define.NvRecType.NX100)
            {
                ret = true;
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if ((int)RecVersion >= 6)
                {
                    ret = true;
                }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if ((int)RecVersion >= 5)
                {
                    ret = true;
                }
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if ((int)RecVersion >= 7)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// ユーザ管理者登録
        /// </summary>
        public void UserAdminSet(RecProperties recProp, List<string> adminRegist)
        {
            //管理者ユーザ情報登録
            recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_REGIST, 0, true);
            // adminRegist needs at least two entries, name at 0 and password at 1, as UserAdminGet
            // returns them. With fewer entries an ArgumentOutOfRangeException is thrown after
            // ADMIN_REGIST has already been written.
            recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_NAME, 0, adminRegist[0]);
            recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_PASS, 0, adminRegist[1]);
            // The admin slot always receives user number 0 and category 129, whatever was stored
            // before.
            recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_USER_NO, 0, 0);                 //デフォルトで0を保存
            recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.ADMIN_CATEGORY, 0, 129);

            string strVideoUser = string.Empty;
            // VIDEO_USER is seeded with the admin name only when empty, so an existing value is
            // kept through later admin changes.
            recProp.GetValue(Define.NvPage600_Regist_And_Category_Param.VIDEO_USER, ref strVideoUser);
            //保存されていなかったら保存する
            if (strVideoUser.Length <= 0)
            {
                recProp.SetValue(Define.NvPage600_Regist_And_Category_Param.VIDEO_USER, adminRegist[0]);
            }
        }

        /// <summary>
        /// 副画質録画設定の変更
        /// </summary>
        public void SubStreamRecChange(Define.NvRecType recType, RecProperties recProp)
        {
            // Only NX400 is handled; for other types _subStreamSetPropriety keeps whatever value
            // it had.
            if (recType == Define.NvRecType.NX400)
            {
                // Starts true and is cleared only when a catalog camera is found at channel index
                // 64 or above.
                _subStreamSetPropriety = true;

                for (int chNo = 0; chNo < Define.RecCamNum; chNo++)
                {
                    int modelNo = 0;
                    recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, chNo, ref modelNo);

                    //カメラデータ取得
                    CameraData camData = CamData.SearchCameraData(modelNo);

                    if (camData != null)
                    {
                        // Channels below 64 change nothing. The first catalog camera at index 64
                        // or higher sets SUB_REC_FLAG to 0 and ends the scan; for example, a
                        // single camera on channel index 70 turns the flag off.
                        if (64 <= chNo)
                        {
                            recProp.SetValue(Define.NvPage900_22_RecordingSetting_Param.SUB_REC_FLAG, 0);
                            _subStreamSetPropriety = false;
                            break;
                        }
                    }
                }
            }
        }

        private List<bool> IsFaceMode(RecProperties recProp)
        {
            // Holds one flag per face channel, RecFaceNum entries. A flag is true when either
            // FACE_CHECK or SCENE_FACE_CHECK equals 1 for that channel.
            List<bool> isFace = new List<bool>();
            int recFlag = 0;
            for (int faceCh = 0; faceCh < Define.RecFaceNum; faceCh++)
            {
                isFace.Add(false);

                recProp.GetValue(Define.NvPage900_0_Face_Param.FACE_CHECK, faceCh, ref recFlag);
                if (recFlag == 1)
                {
                    isFace[faceCh] = true;
                }

                recFlag = 0;
                recProp.GetValue(Define.NvPage900_18_Scene_Param.SCENE_FACE_CHECK, faceCh, ref recFlag);
                if (recFlag == 1)
                {
                    isFace[faceCh] = true;
                }
            }

            return isFace;
        }

        private bool GetCameraDataForRecProp(RecProperties recProp, int chNo, ref CameraData camData, ref bool isMicrophone)
        {
            // Always returns true, so callers tell the cases apart through camData. isMicrophone
            // ends up true only for a real, unpaired catalog model whose display name
            // IsMicrophone_DispModelName accepts.
            isMicrophone = false;

            //カメラのモデルID取得
            bool getAiCameraType = false;
            int modelNo = 0;

            string errorData;
            recProp.GetValue(Define.NvPage340_Camera_Title_Param.CAMERA_MODEL_SETTING, chNo, ref modelNo);
            CameraData tmpCam = _camData.SearchCameraData(modelNo);
            if (tmpCam != null)
            {
                int aiPairCh = 0;
                if (this.IsSupportedAICamera())
                {
                    //AIカメラペアリング確認
                    recProp.GetValue(Define.NvPage340_Camera_Title_Param.AI_PAIR_CH, chNo, ref aiPairCh);
                    // A positive AI_PAIR_CH counts only when AI cameras are supported; otherwise
                    // the real catalog model is returned.
                    if (aiPairCh > 0)
                    {
                        getAiCameraType = true;
                    }
                }

                if (getAiCameraType == false)
                {
                    //使用カメラ
                    camData = tmpCam;
                    isMicrophone = CamData.IsMicrophone_DispModelName(tmpCam.ModelNameDisp);
                    return true;
                }
                else
                {
                    //使用カメラ(AI)
                    errorData = string.Format("{0} - {1}{2}", this.GetWord(6030245), this.GetWord(6000321), aiPairCh);
                    // A paired channel gets a placeholder from GetUnknownData instead of its
                    // catalog data. The placeholder is labelled with words 6030245 and 6000321
                    // plus the pair channel number and is marked IsAIPair.
                    camData = CameraData.GetUnknownData(errorData);
                    camData.IsAIPair = true;
                    return true;
                }
            }
            else if (modelNo != 0)
            {
                //選択されたカメラが見つからない場合
                camData = CameraData.GetUnknownData(this.GetWord(4000884));
                // A nonzero ID missing from the catalog yields a placeholder labelled with word
                // 4000884.
                return true;
            }
            else
            {
                //カメラ無し
                camData = new CameraData();
                // Model ID 0 yields a fresh, empty CameraData.
                return true;
            }
        }

        /// <summary>
        /// サマータイムのサポート判定
        /// </summary>
        /// <returns>true:有,false:無</returns>
        public bool IsSupportedSummerTime()
        {
            // False only for NX100 at version 8 or lower; every other type and version is true.
            // IsSupportedLanguage applies the same rule.
            if ((RecType == Define.NvRecType.NX100) && (int)RecVersion <= 8)
            {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// 言語のサポート判定
        /// </summary>
        /// <returns>true:有,false:無</returns>
        public bool IsSupportedLanguage()
        {
            if ((RecType == Define.NvRecType.NX100) && (int)RecVersion <= 8)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 認証モードのサポート判定
        /// </summary>
        /// <returns>true:有,false:無</returns>
        public bool IsSupportedAuthentication()
        {
            // Supported for NX400 from version 5, NX300 from 3, NX200 from 4 and NX100 at any
            // version; other types return false.
            if (RecType == Define.NvRecType.NX400)
            {
                if ((int)RecVersion >= 5)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if ((int)RecVersion >= 3)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX200)
            {
                if ((int)RecVersion >= 4)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// AAC-LCのサポート判定
        /// </summary>
        /// <returns>true:有,false:無</returns>
        public bool IsSupportedAacLc()
        {
            // Supported for NX200 from version 2, NX400 from 3, and NX300 and NX100 at any
            // version; other types return false.
            if (RecType == Define.NvRecType.NX200)
            {
                if ((int)RecVersion >= 2)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                return true;
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if ((int)RecVersion >= 3)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 緊急録画のサポート有無判定
        /// </summary>
        private bool IsSupportedEmergencyRec()
        {
            // Supported for NX200 from version 6, NX300 from 5, NX400 from 7 and NX100 from 2;
            // other types return false.
            if (RecType == Define.NvRecType.NX200)
            {
                if ((int)RecVersion >= 6)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX300)
            {
                if ((int)RecVersion >= 5)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX400)
            {
                if ((int)RecVersion >= 7)
                {
                    return true;
                }
            }
            else if (RecType == Define.NvRecType.NX100)
            {
                if ((int)RecVersion >= 2)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
