/*
 * Builds the PageDataDS row sets behind the clock display, daylight-saving, language, camera
 * registration and schedule pages from a RecProperties store, and writes registered-camera and
 * recording settings back into it. Each page getter repeats one pattern: create a row, give it an
 * ItemID and a title from GetWord, optionally attach combo or text metadata from MakeComboData or
 * MakeTextProp, set a Value read from recProp, then append the row. Per-camera values are read and
 * written by a numeric property ID plus a slot index over Define.RecCamNum slots.
 * SetRecPropertiesCam stores model, address and credentials; SetRecPropertiesRecordingSetting then
 * reads the stored model ID to choose which recording values to write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;


using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// メインモデルクラス
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// Works in two passes. The first pass fills each entry's derived fields (model,
        /// resolution, rate, quality, audio) from the camera catalog. The second pass writes every
        /// slot into recProp. The second loop indexes regDataList directly up to Define.RecCamNum,
        /// so the list needs at least that many entries. Entries skipped by the first pass are
        /// still written in the second, using whatever field values they already hold.
        /// </summary>
        public void SetRecPropertiesCam(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            foreach (RegistCameraData regData in regDataList)
            {
                // Entries with Index 0 or below get no catalog lookup, so their model and
                // recording fields keep their current values.
                if (0 < regData.Index)
                {
                    // Microphone-form entries have their compression forced to 2 before
                    // conversion, so the catalog search below looks them up under that compression
                    // and not the one the user chose.
                    if (CamData.IsMicrophoneFormIndex(regData.Index))
                    {
                        regData.Compression = 2;//他社マイクの場合、H264にしておく
                    }
                    string compress = PropEditorNVMainModel.ConvertCompressModeToString(regData.Compression);
                    CameraData camData = null;
                    // Index 999999 bypasses the catalog and gets a placeholder CameraData titled
                    // with word 4000884. The ModelID copied from it is what the second loop tests
                    // for 999999.
                    if ( regData.Index == 999999 )//アンノウン
                    {
                        camData = CameraData.GetUnknownData(GetWord(4000884));
                    }
                    else
                    {
                        camData = CamData.SearchCameraData(regData.Index, compress);
                    }
                    if (camData != null)
                    {
                        regData.ModelID = camData.ModelID;
                        regData.ModelName = camData.ModelName;
                        int resol = 0;
                        // The default resolution is kept when the check accepts it against the
                        // camera's resolution value. Otherwise the slot takes whatever the call
                        // left in resol, which starts at 0.
                        if (RecordingSettingDataClass.IsSupportedResolution(camData.DefaultResol, camData.Resolution, ref resol))
                        {
                            regData.Resolution = camData.DefaultResol;
                        }
                        else
                        {
                            regData.Resolution = resol;
                        }
                        // Rate is 1000 unless the catalog rate is below 1000, in which case it is
                        // 500. For example, a catalog rate of 750 gives 500, and a rate of 1000 or
                        // 3000 gives 1000.
                        regData.Rate = 1000;
                        if (camData.Rate < 1000)
                        {
                            regData.Rate = 500;
                        }
                        regData.Quality = 2;//標準固定
                        regData.Audio = 0;//なし固定
                    }
                    else
                    {
                        // With no catalog match, fixed values are used and ModelID and ModelName
                        // are left untouched. The second loop therefore compares whatever ModelID
                        // the entry already carried.
                        regData.Resolution = 1;
                        regData.Rate = 1000;
                        regData.Quality = 2;//標準固定
                        regData.Audio = 0;//なし固定
                    }
                }
            }
            // The second pass walks every slot, including slots whose entries the first pass
            // skipped.
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                RegistCameraData regData = regDataList[camIndex];
                int oldModelID = 0;
                bool camChange = true;
                // The stored model ID must be read before it is overwritten below, because
                // camChange depends on comparing the old and new IDs.
                recProp.GetValue(488, camIndex, ref oldModelID);
                // The slot counts as changed only when the model ID differs and is not 999999.
                // Replacing a camera with an unknown one therefore keeps the slot's existing
                // recording parameters.
                if ((oldModelID == regData.ModelID) || (regData.ModelID == 999999))//アンノウン
                {
                    camChange = false;
                }

                // For 999999 the stored model ID and name stay as they were. Address, MAC,
                // credentials and port below are still written.
                if (regData.ModelID != 999999)//アンノウン
                {
                    recProp.SetValue(488, camIndex, regData.ModelID);
                    recProp.SetValue(487, camIndex, regData.ModelName);
                }
                recProp.SetValue(489, camIndex, regData.Address);
                // The MAC property is written on every call from ConvertMAC.ToByteArry of an empty
                // string, whatever the entry holds.
                recProp.SetValue(490, camIndex, ConvertMAC.ToByteArry(string.Empty));
                recProp.SetValue(492, camIndex, regData.UserName);
                recProp.SetValue(493, camIndex, regData.Password);
                recProp.SetValue(491, camIndex, regData.PortNo);
                // Only on a model change are resolution, rate, quality and audio overwritten with
                // the first pass's derived values. An unchanged model keeps the user's earlier
                // settings.
                if (camChange)
                {
                    this.SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, camIndex, regData.Resolution);
                    this.SetValue_RECEvtSchAdvRecCamRateNv3(recProp, camIndex, regData.Rate);
                    this.SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, camIndex, regData.Quality);
                    this.SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, camIndex, regData.Audio);
                    // camIndex2 is the one-based slot number compared against property 765 values
                    // in every slot. Example: camIndex 2 gives camIndex2 3; if slot 5 holds 3 in
                    // property 765, slot 5 is set to 0. oldModelID is reused here only as a
                    // scratch variable for those reads.
                    int camIndex2 = camIndex + 1;
                    for (int cam2 = 0; cam2 < Define.RecCamNum; cam2++)
                    {
                        recProp.GetValue(765, cam2, ref oldModelID);
                        if (oldModelID == camIndex2)
                        {
                            recProp.SetValue(765, cam2, 0);//追加数 - 1以降のプロパティがなくなるのでnoneを設定
                            // Only the first slot found with that value is reset; later matches
                            // keep it.
                            break;
                        }
                    }
                    // The changed slot's own property 765 is set to 0 after the scan. If the scan
                    // matched this same slot, it is simply written to 0 again.
                    recProp.SetValue(765, camIndex, 0);//設定可能番号にnone追加
                }
            }
        }

        /// <summary>
        /// Writes each slot's recording values. It chooses the write path from the model ID stored
        /// in property 488, not the entry's ModelID. If it runs after SetRecPropertiesCam, it sees
        /// the newly stored model, or the previous one for unknown cameras. regDataList must hold
        /// at least Define.RecCamNum entries.
        /// </summary>
        public void SetRecPropertiesRecordingSetting(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            for (int regIndex = 0; regIndex < Define.RecCamNum; regIndex++)
            {
                RegistCameraData regData = regDataList[regIndex];
                bool isValid = true;
                // A slot with an empty model name is treated as unregistered and none of its
                // properties are touched.
                if (regData.ModelName.Length <= 0)//機種名空文字は未登録
                {
                    isValid = false;
                }
                if (isValid)
                {
                    int modelID = 0;
                    recProp.GetValue(488, regIndex, ref modelID);
                    // For microphone-form models only the audio value is written, and it goes
                    // straight into property 765 rather than through a helper. Resolution, rate,
                    // quality and schedule are ignored. SetRecPropertiesCam resets this same
                    // property to 0 on a model change.
                    bool isMicFormModel = _camData.IsMicrophoneFormModelID(modelID);
                    if (isMicFormModel)
                    {
                        recProp.SetValue(765, regIndex, regData.Audio);
                    }
                    else
                    {
                        // Other models get all five values, including Schedule, which
                        // SetRecPropertiesCam never writes.
                        this.SetValue_RECEvtSchAdvRecCamResolveNv3(recProp, regIndex, regData.Resolution);
                        this.SetValue_RECEvtSchAdvRecCamRateNv3(recProp, regIndex, regData.Rate);
                        this.SetValue_RECEvtSchAdvRecCamQualityNv3(recProp, regIndex, regData.Quality);
                        this.SetValue_RECEvtSchAdvRecCamAudioNv3(recProp, regIndex, regData.Audio);
                        this.SetValue_RECEvtSchAdvRecCamScheduleNv3(recProp, regIndex, regData.Schedule);
                    }
                }
            }
        }

        /// <summary>
        /// Builds rows 1, 2, 3, 5 and 6; no row 4 is created. Row 1 carries only a title. Only row
        /// 2 also receives a current value, read from property 20. Rows 3, 5 and 6 carry combo
        /// metadata with no Value set here.
        /// </summary>
        public PageDataDS GetPageData_PageTimeDispView(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            int val = 0;
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 1;
            row.Title = GetWord(4000016);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 2;
            row.Title = GetWord(4000852);//形式
            MakeComboData(21, row, recProp, false, true, -1, -1);
            recProp.GetValue(20, ref val);
            row.Value = val;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 3;
            row.Title = GetWord(4000853);//表示位置
            MakeComboData(22, row, recProp, false, false, -1, -1);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 5;
            row.Title = GetWord(4000022);//サマータイム
            MakeComboData(441, row, recProp, false, false, -1, -1);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 6;
            row.Title = GetWord(4000027);//広域ID同期
            MakeComboData(483, row, recProp, true, false, -1, -1);
            ds.PageDataDT.Rows.Add(row);

            return ds;
        }

        /// <summary>
        /// Builds rows 7 to 39. Row 7 holds the raw property 20 value. Rows 8 to 17 are title-only
        /// labels. Rows 18 to 27 are combos whose Value is a ten-element list read from recProp.
        /// Rows 28 to 37 are combos with the fixed Value 99. Rows 38 and 39 are title-only labels
        /// again.
        /// </summary>
        public PageDataDS GetPageData_PageTimeSummerVier(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<int> valList = null;
            int val = 0;
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 7;
            recProp.GetValue(20, ref val);
            row.Value = val;
            ds.PageDataDT.Rows.Add(row);

            // formatNo is reassigned before rows 18, 19, 28 and 29, so each of those rows chooses
            // its own combo ID.
            int formatNo = -1;
            bool summerTimeFormat = false;
            // A property 20 value of 1 or 2 switches the start-month and start-day combos to ID 42
            // instead of 28 or 33; any other value, including 0, keeps the defaults. The flag must
            // be taken here because the loops below overwrite val.
            if (val == 1 || val == 2 )
            {
                summerTimeFormat = true;
            }

            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 8;
            row.Title = GetWord(/*サマータイム表示*/4000026);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 9;
            row.Title = GetWord(/*サマータイム*/4000023);
            MakeComboData(26, row, recProp, false, false, -1, -1);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 10;
            row.Title = GetWord(4000033);//開始月
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 11;
            row.Title = GetWord(4000034);//開始日
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 12;
            row.Title = GetWord(4000032);//開始時刻
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 13;
            row.Title = GetWord(4000035);//終了月
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 14;
            row.Title = GetWord(4000036);//終了日
            ds.PageDataDT.Rows.Add(row);

            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 15;
            row.Title = GetWord(/*サマータイム情報*/4110009);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 16;
            row.Title = GetWord(/*月*/2212008);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 17;
            row.Title = GetWord(/*日*/2212009);
            ds.PageDataDT.Rows.Add(row);
            //サマータイム開始月
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 18;
            if (summerTimeFormat)
            {
                formatNo = 42;
            }
            else
            {
                formatNo = 28;
            }
            // Without the flag, the combo ID equals the property the list is read from (28 here,
            // 33 for row 19). With the flag, the combo ID becomes 42 while the values are still
            // read from property 28 or 33.
            MakeComboData(formatNo, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            // Each list row reads exactly ten indexes, independent of Define.RecCamNum. Each read
            // lands in the shared val and is appended at once, so list order matches index order 0
            // to 9.
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(28, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            //サマータイム開始日
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 19;
            if (summerTimeFormat)
            {
                formatNo = 42;
            }
            else
            {
                formatNo = 33;
            }
            MakeComboData(formatNo, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(33, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            //サマータイム開始時刻
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 20;
            // For rows 20 to 27 the combo ID always equals the property ID read: 29, 34, 27, 32,
            // 30, 35, 31 and 36 in turn.
            MakeComboData(29, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(29, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            //サマータイム終了月
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 21;
            MakeComboData(34, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(34, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            //サマータイム終了日
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 22;
            MakeComboData(27, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(27, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 23;
            MakeComboData(32, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(32, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 24;
            MakeComboData(30, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(30, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 25;
            MakeComboData(35, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(35, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 26;
            MakeComboData(31, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(31, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 27;
            MakeComboData(36, row, recProp, false, true, -1, -1);
            valList = new List<int>();
            for (int index = 0; index < 10; index++)
            {
                recProp.GetValue(36, index, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);

            //サマータイム開始月
            row = ds.PageDataDT.NewPageDataDTRow();
            // Rows 28 to 37 mirror the combos of rows 18 to 27, except that rows 30 to 33 use
            // combo IDs 43 and 44 in pairs. Their Value is the constant 99, not a value read from
            // recProp.
            row.ItemID = 28;
            if (summerTimeFormat)
            {
                formatNo = 42;
            }
            else
            {
                formatNo = 28;
            }
            MakeComboData(formatNo, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            //サマータイム開始日
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 29;
            if (summerTimeFormat)
            {
                formatNo = 42;
            }
            else
            {
                formatNo = 33;
            }
            MakeComboData(formatNo, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 30;
            MakeComboData(43, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 31;
            MakeComboData(43, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 32;
            MakeComboData(44, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 33;
            MakeComboData(44, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 34;
            MakeComboData(30, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 35;
            MakeComboData(35, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 36;
            MakeComboData(31, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 37;
            MakeComboData(36, row, recProp, false, true, -1, -1);
            row.Value = 99;
            ds.PageDataDT.Rows.Add(row);

            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 38;
            row.Title = GetWord(4110008);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 39;
            row.Title = GetWord(4000271);
            ds.PageDataDT.Rows.Add(row);

            return ds;
        }

        /// <summary>
        /// Builds a single row, 40, with combo metadata from ID 461 and no Value.
        /// </summary>
        public PageDataDS GetPageData_PageLanguageView(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 40;
            row.Title = GetWord(4000031);
            MakeComboData(461, row, recProp, false, false, -1, -1);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Builds the editable camera registration page, with one list entry per slot for each
        /// per-camera row. The row 43 loop fills camDataList, and rows 44 and 45 index it. Row 43
        /// must therefore be built before them.
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistView(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> valList = null;
            string val = string.Empty;
            List<int> valList2 = null;
            int val2 = 0;

            // Gets one entry per slot, including null for empty or unmatched model IDs, so its
            // positions stay aligned with slot indexes.
            List<CameraData> camDataList = new List<CameraData>();

            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 42;
            row.Title = GetWord(/*カメラリスト*/111310004);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 47;
            row.Title = GetWord(/*ＩＰアドレス*/2251005);
            MakeTextProp(489, row, recProp);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(489, camIndex, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 48;
            row.Title = GetWord(/*圧縮形式*/2221006);
            MakeCompressComboData(row, 3, true);
            valList2 = new List<int>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                // Compression code per slot: 2 for H264, 1 for MJPEG, and 0 otherwise. The
                // otherwise case covers no model, no catalog match, or a string that does not
                // split into exactly two tokens. Example: "ABC H264" gives ["ABC","H264"] and then
                // 2; "ABC" alone or "A B H264" gives 0.
                recProp.GetValue(488, camIndex, ref val2);
                if (val2 > 0)
                {
                    CameraData camData = CamData.SearchCameraData(val2);
                    if (camData != null)
                    {
                        // String 464 is looked up by the model ID, not by the slot index.
                        val = recProp.GetString(464, val2);
                        string[] strs = val.Split(' ');
                        if (strs.Count() == 2)
                        {
                            if (strs[1] == Define.CompressString_H264)
                            {
                                valList2.Add(2);
                            }
                            else if (strs[1] == Define.CompressString_MJPEG)
                            {
                                valList2.Add(1);
                            }
                            else
                            {
                                valList2.Add(0);
                            }
                        }
                        else
                        {
                            valList2.Add(0);
                        }
                    }
                    else
                    {
                        valList2.Add(0);
                    }
                }
                else
                {
                    valList2.Add(0);
                }
            }
            row.Value = valList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 43;
            row.Title = GetWord(/*機種名*/4000777);
            MakeModelComboData(row);
            valList2 = new List<int>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                // The combo index comes from SearchSupportCamIndex using the model name and
                // FaceAlm. Slots with no catalog match get index 0.
                recProp.GetValue(488, camIndex, ref val2);
                CameraData camData = CamData.SearchCameraData(val2);
                camDataList.Add(camData);
                int index = 0;
                if (camData != null)
                {
                    val = camData.ModelName;
                    index = CamData.SearchSupportCamIndex(val, camData.FaceAlm);
                }
                else
                {
                    val = string.Empty;
                }

                valList2.Add(index);
            }
            row.Value = valList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 44;
            List<SupportCameraData> supportCamList2 = new List<SupportCameraData>();
            // This row loops over Define.RecFaceNum while indexing camDataList, which has
            // Define.RecCamNum entries, so RecFaceNum must not exceed RecCamNum. Only cameras with
            // FaceAlm 1 get supported-camera data; all other positions hold null.
            for (int camFaceIndex = 0; camFaceIndex < Define.RecFaceNum; camFaceIndex++)
            {
                val2 = 0;
                CameraData camData = camDataList[camFaceIndex];
                SupportCameraData data = null;
                if (camData != null)
                {
                    if (camData.FaceAlm == 1)
                    {
                        int camIndex = CamData.SearchSupportCamIndex(camData.ModelName, camData.FaceAlm);
                        data = CamData.SearchSupportCam(camIndex);
                    }
                }

                supportCamList2.Add(data);
            }
            row.Value = supportCamList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 45;
            supportCamList2 = new List<SupportCameraData>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                CameraData camData = camDataList[camIndex];
                SupportCameraData data = null;

                if (camData != null)
                {
                    // Row 45 gets supported-camera data only for cameras whose brand fails
                    // IsEnableEntryCamera and whose FaceAlm is 0; every other slot holds null.
                    if (IsEnableEntryCamera(camData.BrandID) == false)
                    {
                        if (camData.FaceAlm == 0)
                        {
                            int index = CamData.SearchSupportCamIndex(camData.ModelName, camData.FaceAlm);
                            data = CamData.SearchSupportCam(index);
                        }
                    }
                }

                supportCamList2.Add(data);
            }
            row.Value = supportCamList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 46;
            // Row 46 holds an unknown-camera placeholder only where the slot has a positive model
            // ID that is missing from the catalog. Empty slots and known models stay null.
            List<CameraData> camDataList2 = new List<CameraData>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                CameraData data = null;
                recProp.GetValue(488, camIndex, ref val2);
                CameraData camData = CamData.SearchCameraData(val2);
                if ((camData == null) && (val2 > 0))
                {
                    data = CameraData.GetUnknownData(GetWord(4000884));
                }

                camDataList2.Add(data);
            }
            row.Value = camDataList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 49;
            row.Title = GetWord(/*ユーザ名*/2251009);
            // User names use text-property metadata from ID 492, and the Value is the per-slot
            // string list.
            MakeTextProp(492, row, recProp);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(492, camIndex, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 50;
            row.Title = GetWord(/*パスワード*/2251010);
            MakeTextProp(493, row, recProp);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(493, camIndex, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 51;
            row.Title = GetWord(/*ポート番号*/2251006);
            // Ports use text metadata like the other fields, but their Value is a list of ints
            // rather than strings.
            MakeTextProp(491, row, recProp);
            valList2 = new List<int>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(491, camIndex, ref val2);
                valList2.Add(val2);
            }
            row.Value = valList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 55;
            row.Title = GetWord(4000823);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 56;
            row.Title = GetWord(/*サポートされているネットワークカメラ*/4000796);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Builds the read-only registration list. Every per-slot row is a list of display values
        /// with no combo or text metadata attached, and no password row is produced.
        /// </summary>
        public PageDataDS GetPageData_PageCameraRegistListView(RecProperties recProp)
        {
            PageDataDS ds = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> valList = null;
            string val = string.Empty;
            List<int> valList2 = null;
            int val2 = 0;

            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 41;
            row.Title = GetWord(2251001);//削除
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 42;
            row.Title = GetWord(/*カメラリスト*/111310004);
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 43;
            row.Title = GetWord(/*機種名*/4000777);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(488, camIndex, ref val2);
                CameraData camData = CamData.SearchCameraData(val2);
                // A model found in the catalog shows its name. Any other nonzero ID, including a
                // negative one, shows word 4000884. ID 0 shows an empty string.
                if (camData != null)
                {
                    val = camData.ModelName;
                }
                else if (val2 != 0)//0は未登録の為、表示しない
                {
                    val = GetWord(4000884);
                }
                else
                {
                    val = string.Empty;
                }
                valList.Add(GetStringNullConvert(val));
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 47;
            row.Title = GetWord(/*ＩＰアドレス*/2251005);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(489, camIndex, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 48;
            row.Title = GetWord(/*圧縮形式*/2221006);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                // The compression text for each slot comes from GetEntryCamCompressionString, not
                // from the token parsing the registration page uses.
                valList.Add(GetEntryCamCompressionString(camIndex, recProp));
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 49;
            row.Title = GetWord(/*ユーザ名*/2251009);
            valList = new List<string>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(492, camIndex, ref val);
                valList.Add(val);
            }
            row.Value = valList;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 51;
            row.Title = GetWord(/*ポート番号*/2251006);
            valList2 = new List<int>();
            for (int camIndex = 0; camIndex < Define.RecCamNum; camIndex++)
            {
                recProp.GetValue(491, camIndex, ref val2);
                valList2.Add(val2);
            }
            row.Value = valList2;
            ds.PageDataDT.Rows.Add(row);
            row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 54;
            row.Title = GetWord(/*台数を確認してから各カメラの設定を行ってください。*/4000806);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Each of the four schedule pages starts from the common schedule dataset and appends one
        /// row. Only the ItemID (57 to 60), the title and the schedule index passed to
        /// GetScheduleData (0 to 3) differ between them.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule1View(RecProperties recProp)
        {
            PageDataDS ds = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 57;
            row.Title = GetWord(/*曜日設定1*/4200056);
            row.Value = GetScheduleData(0, recProp);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Appends row 58 with the schedule data at index 1.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule2View(RecProperties recProp)
        {
            PageDataDS ds = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 58;
            row.Title = GetWord(/*曜日設定2*/4200057);
            row.Value = GetScheduleData(1, recProp);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Appends row 59 with the schedule data at index 2.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule3View(RecProperties recProp)
        {
            PageDataDS ds = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 59;
            row.Title = GetWord(4001003);
            row.Value = GetScheduleData(2, recProp);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }

        /// <summary>
        /// Appends row 60 with the schedule data at index 3.
        /// </summary>
        public PageDataDS GetPageData_PageScheSchedule4View(RecProperties recProp)
        {
            PageDataDS ds = GetPageData_PageScheduleViewCommon(recProp);
            PageDataDS.PageDataDTRow row = ds.PageDataDT.NewPageDataDTRow();
            row.ItemID = 60;
            row.Title = GetWord(4001004);
            row.Value = GetScheduleData(3, recProp);
            ds.PageDataDT.Rows.Add(row);
            return ds;
        }
    }
}
