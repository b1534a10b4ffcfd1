/*
 * Builds the data for the event-recording and monitor settings pages, one public method per page,
 * each returning a new PageDataDS. Each method appends rows to PageDataDT in display order, and
 * each row carries an ItemID from the label enums and usually a title from GetWord. Many rows also
 * carry a Value: per-camera lists, an int array, flags or a single number read from the given
 * RecProperties. Combo, checkbox and text rows are filled by MakeComboData, MakeCheckBoxData or
 * MakeTextProp before any Value is set. Three event pages first collect per-camera data through
 * GetCameraDataForRecProp and derive per-camera enable flags from it. Beyond recProp, the methods
 * read only RecType, the _subStreamSetPropriety field and the device capability checks, so the
 * same recProp and model state give the same rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.dbAccess;
using System.Data;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// データ表示メインモデル
    /// </summary>
    public partial class PropEditorNXMainModel
    {
        /// <summary>
        /// 録画設定
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageEventOutsideRecView(RecProperties recProp)
        {
            // Builds the recording-view page: camera and compression rows, a restrict-speed row
            // holding option labels, a restrict-bitrate row holding raw values, and a BTN_FIX row
            // holding per-camera flags. Every per-camera collection is indexed by camera number
            // 0..RecCamNum-1, so index i in each row's Value refers to the same camera.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            // strList is replaced with a new List before each row that uses it, so no two rows
            // share one list object as their Value.
            List<string> strList = null;
            List<CameraData> camDatas = null;
            // enableInfo maps camera index to the flag returned through GetCameraDataForRecProp.
            // When the flag is true, the restrict-speed label for that camera is blanked further
            // down.
            Dictionary<int, bool> enableInfo = new Dictionary<int, bool>();
            // One slot per camera; filled from property 934 below and then used as the
            // restrict-bitrate row's Value.
            int[] intArray = new int[Define.RecCamNum];
            // Starts with one false per camera. An entry turns true only when the AI camera check
            // passes and that camera's property 1024 reads above zero. The list becomes the
            // BTN_FIX row's Value.
            List<bool> btnFixEnableList = new List<bool>();

            int tempInt = 0;
            int intRatio = 0;
            string tempStr = string.Empty;

            camDatas = new List<CameraData>();
            //カメラデータ
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                CameraData camData = null;
                bool enable = false;
                // The bool result is ignored here. Each index still adds one entry to camDatas and
                // one to enableInfo, so both stay aligned with camera index i.
                GetCameraDataForRecProp(recProp, i, ref camData, ref enable);
                camDatas.Add(camData);
                // Keys are the loop index, so Add never meets a duplicate key within one call.
                enableInfo.Add(i, enable);
                btnFixEnableList.Add(false);

                // AI Motionが利用できるかどうかを判断する
                if (IsSupportedAICamera())
                {
                    // サポートするようなプリセットの場合
                    int aiMotion = 0;
                    // aiMotion is declared inside the loop with 0, so a value read for one camera
                    // cannot carry over to the next.
                    recProp.GetValue(1024, i, ref aiMotion);
                    if (aiMotion > 0)
                    {
                        // 固定フレーム＆固定容量ボタンは無効化させる（プリセット側の変更を抑制するための処理）
                        btnFixEnableList[i] = true;
                    }
                }
            }
            // 接続カメラ
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Header row: it has a title and no Value.
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_CAMERA;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            // カメラ設定１以降
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_CAMSET;
            row.Title = GetWord(6000175);
            // One model name per camera. A null camData gives an empty string, so the list length
            // stays RecCamNum.
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                CameraData camData = camDatas[i];
                if (camData != null)
                {
                    tempStr = camData.ModelName;
                }
                else
                {
                    tempStr = string.Empty;
                }
                strList.Add(tempStr);
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 圧縮
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_COMPRESSION;
            row.Title = GetWord(6000179);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Microphones get an empty compression cell. Other devices get the word that
                // GetCompressionWord returns for their compression code.
                if (CamData.IsMicrophone_DispModelName(camDatas[i].ModelNameDisp))
                {
                    strList.Add(string.Empty);
                }
                else
                {
                    strList.Add(PropEditorCameraData.GetCompressionWord(camDatas[i].Compression));
                }
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Title-only row placed before the restrict-speed combo.
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_RESTRICT;
            row.Title = GetWord(6040201);
            pageDataDS.PageDataDT.Rows.Add(row);
            //固定フレーム
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_RESTRICTSPEED;
            row.Title = GetWord(6040041);
            int[] intArray2 = null;
            // intArray2 receives the list of allowed option values for property 528. Each camera's
            // current value is looked up in this list below.
            recProp.GetOption(528, ref intArray2);
            //コンボボックスのOption一覧
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Reset for each camera, so a value with no match in the option list leaves an
                // empty string rather than the previous camera's label.
                tempStr = string.Empty;
                // tempInt holds camera i's current value of property 528 and is compared against
                // each allowed option.
                recProp.GetValue(528, i, ref tempInt);
                //コンボボックスのOption一覧と現在のプロパティの値を比較して、値を取得
                for (int k = 0; k < intArray2.Length; k++)
                {
                    // Linear search where the first equal option wins. GetString then turns that
                    // option value into its display label. For example, if the options are {a, b}
                    // and the camera holds b, the label for b is used; a value matching neither
                    // leaves "".
                    if (tempInt == intArray2[k])
                    {
                        tempStr = recProp.GetString(528, intArray2[k]);
                        break;
                    }
                }
                //モデル名がダミーの場合は値を設定しない
                if (enableInfo[i])
                {
                    tempStr = string.Empty;
                }
                strList.Add(tempStr);
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 固定ビットレート
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_RESTRICTBITRATE;
            row.Title = GetWord(6040258);
            // MakeComboData prepares the combo for property 934. row.Value is assigned afterwards,
            // so the per-camera intArray is what this row carries as Value.
            MakeComboData(934, row, recProp, false, true);
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // intRatio is reused for every camera; each read is copied into intArray[i] before
                // the next one.
                recProp.GetValue(934, i, ref intRatio);
                intArray[i] = intRatio;
            }
            // The array itself, not a copy, becomes the row's Value.
            row.Value = intArray;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 固定フレーム＆固定容量ボタン有効無効
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.BTN_FIX;
            // ItemID-only row whose Value is the per-camera flag list built in the first loop.
            row.Value = btnFixEnableList;
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// SD Memory Card バックアップ記録
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageEventSdBackView(RecProperties recProp)
        {
            // Builds the SD backup page. The first loop computes one enable flag per camera for
            // the backup-interval control, and later rows list model names, compression words and
            // the current interval value per camera.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<CameraData> camDatas = null;
            List<string> strList = null;
            List<bool> boolList = null;
            Dictionary<int, bool> enableInfo = new Dictionary<int, bool>();
            string tempStr = string.Empty;
            List<int> intList = null;
            // intValue serves two loops: it holds property 523 during the flag loop and property
            // 935 in the interval loop.
            int intValue = 0;

            camDatas = new List<CameraData>();
            boolList = new List<bool>();
            //カメラデータ
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                CameraData camData = null;
                bool enable = false;
                // A false result skips all flag logic for that camera and stores false, so camData
                // is only read here after a true result.
                bool result = GetCameraDataForRecProp(recProp, i, ref camData, ref enable);
                camDatas.Add(camData);
                enableInfo.Add(i, enable);
                if (result)
                {
                    // The flag starts true and can only be cleared. The if/else-if clears it when
                    // SDMemBackupIF is 0 or when the camera's enableInfo flag is true. The X8570
                    // block then runs independently and can clear it further, but never sets it
                    // back to true.
                    bool value = true;
                    if (camData.SDMemBackupIF == 0)
                    {
                        value = false;
                    }
                    else if (enableInfo[i])
                    {
                        value = false;
                    }
                    // X8570の場合
                    if (CamData.IsDispModelName_X8570(camData.ModelName))
                    {
                        // For the three compression codes grouped as ratio 64, the flag depends on
                        // this camera's property 523 instead of on compression alone.
                        if (camData.Compression == Define.CAM_COMPRESSION_256_64
                            || camData.Compression == Define.CAM_COMPRESSION_512_64
                            || camData.Compression == Define.CAM_COMPRESSION_1024_64)
                        {
                            // 圧縮率64
                            recProp.GetValue(523, i, ref intValue);
                            // Only a read value of 11 clears the flag; any other value leaves it
                            // as the earlier checks set it. Example: an X8570 with
                            // CAM_COMPRESSION_512_64 and property 523 equal to 11 gets false.
                            if (intValue == 11)
                            {
                                value = false;
                            }

                        }
                        else if (camData.Compression == Define.CAM_COMPRESSION_16
                            || camData.Compression == Define.CAM_COMPRESSION_32
                            || camData.Compression == Define.CAM_COMPRESSION_64)
                        {
                            // この場合はFalse
                            value = false;
                        }
                    }
                    // Exactly one flag is added per camera, via this branch or the else branch, so
                    // boolList stays index-aligned with camDatas.
                    boolList.Add(value);
                }
                else
                {
                    boolList.Add(false);
                }
            }
            // Header rows with titles and no Value.
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_EV;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_CAM;
            row.Title = GetWord(6040226);
            pageDataDS.PageDataDT.Rows.Add(row);
            // カメラ設定１以降
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SETCAM;
            row.Title = GetWord(6000175);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Model names are added in camera order, one per index.
                strList.Add(camDatas[i].ModelName);
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 圧縮
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_COMPRESSION;
            row.Title = GetWord(6000179);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Same compression text rule as the recording page: an empty cell for microphones,
                // otherwise the compression word.
                if (CamData.IsMicrophone_DispModelName(camDatas[i].ModelNameDisp))
                {
                    strList.Add(string.Empty);
                }
                else
                {
                    strList.Add(PropEditorCameraData.GetCompressionWord(camDatas[i].Compression));
                }
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // SDバックアップ間隔
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MEMBCKUP;
            row.Title = GetWord(6040259);
            // Combo setup for property 935 runs first. The per-camera list of current values
            // assigned below becomes the row's Value.
            MakeComboData(935, row, recProp, false, true);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Reads into the shared intValue and copies it into intList before the next camera
                // is read.
                recProp.GetValue(935, i, ref intValue);
                intList.Add(intValue);
            }
            row.Value = intList;
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // ItemID-only row carrying the per-camera enable flags from the first loop, matched by
            // index with the interval values above.
            row.ItemID = (int)Define.ReccdtlLabelID.BTNENABLE_MEMBCKUP;
            row.Value = boolList;
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// SMART CODING FORMAT記録
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageEventSmartCodingView(RecProperties recProp)
        {
            // Builds the smart-coding page with the same layout as the SD backup page. Only the
            // rule for each camera's enable flag and the property used for the interval combo
            // differ.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<CameraData> camDatas = null;
            List<string> strList = null;
            List<bool> boolList = null;
            Dictionary<int, bool> enableInfo = new Dictionary<int, bool>();
            string tempStr = string.Empty;
            List<int> intList = null;
            int intValue = 0;

            camDatas = new List<CameraData>();
            boolList = new List<bool>();

            //カメラデータ
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                CameraData camData = null;
                bool enable = false;
                // As on the SD backup page, a false result stores false and skips every check that
                // reads camData.
                bool result = GetCameraDataForRecProp(recProp, i, ref camData, ref enable);
                camDatas.Add(camData);
                enableInfo.Add(i, enable);
                if (result)
                {
                    // The else-if chain stops at the first failing check. The flag stays true only
                    // when the enableInfo flag is false, compression equals CAM_COMPRESSION_256_64
                    // and FrameInsertion is 1. Example: compression 256_64 with FrameInsertion 0
                    // gives false.
                    bool value = true;
                    if (enableInfo[i])
                    {
                        // 無効
                        value = false;
                    }
                    else if (camData.Compression != Define.CAM_COMPRESSION_256_64)
                    {
                        // 圧縮が256_64以外は無効
                        value = false;
                    }
                    else if (camData.FrameInsertion != 1)
                    {
                        // 　フレーム補間はできる場合はtrue
                        value = false;
                    }
                    // One flag per camera keeps boolList aligned with the interval list that
                    // follows.
                    boolList.Add(value);
                }
                else
                {
                    boolList.Add(false);
                }
            }
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SC;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SC_CAM;
            row.Title = GetWord(6040226);
            pageDataDS.PageDataDT.Rows.Add(row);
            // カメラ設定１以降
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SC_SETCAM;
            row.Title = GetWord(6000175);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // One model name per camera index.
                strList.Add(camDatas[i].ModelName);
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 圧縮
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SC_COMPRESSION;
            row.Title = GetWord(6000179);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // An empty compression cell for microphones, otherwise the compression word.
                if (CamData.IsMicrophone_DispModelName(camDatas[i].ModelNameDisp))
                {
                    strList.Add(string.Empty);
                }
                else
                {
                    strList.Add(PropEditorCameraData.GetCompressionWord(camDatas[i].Compression));
                }
            }
            row.Value = strList;
            pageDataDS.PageDataDT.Rows.Add(row);
            //スマコ記録間隔
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_SCRECINTERVAL;
            row.Title = GetWord(6040308);
            // Combo setup for property 979; its per-camera current values become the row's Value
            // below.
            MakeComboData(979, row, recProp, false, true);
            intList = new List<int>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // intValue is overwritten for each camera and copied into intList at once.
                recProp.GetValue(979, i, ref intValue);
                intList.Add(intValue);
            }
            row.Value = intList;
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Enable flags from the first loop, index-aligned with the interval values in the
            // previous row.
            row.ItemID = (int)Define.ReccdtlLabelID.BTNENABLE_SCRECINTERVAL;
            row.Value = boolList;
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// 特定日録画
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageEventSpecialDayView(RecProperties recProp)
        {
            // Builds the special-day page: one title row and three combo rows. Each combo carries
            // 30 stored values instead of per-camera values.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<int> intList = null;
            string tempStr = string.Empty;
            int intValue = 0;

            // 特定日の指定
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_CALENDAR;
            row.Title = GetWord(6000171);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 指定日(冠婚葬祭)
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_CALRECINTERVAL;
            row.Title = GetWord(6020022);
            // The combo for property 940 is prepared before its Value is set to the list of
            // entries.
            MakeComboData(940, row, recProp, false, true);
            intList = new List<int>();
            // This loop runs a fixed 30 times, not RecCamNum. The index passed to GetValue is the
            // entry number, and each of the three lists holds 30 values.
            for (int i = 0; i < 30; i++)
            {
                recProp.GetValue(940, i, ref intValue);
                intList.Add(intValue);
            }
            row.Value = intList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 指定日
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_CALRECINTERVAL3;
            row.Title = GetWord(6020023);
            // Same pattern with property 941: combo setup first, then 30 entries as the Value.
            MakeComboData(941, row, recProp, false, true);
            intList = new List<int>();
            for (int i = 0; i < 30; i++)
            {
                recProp.GetValue(941, i, ref intValue);
                intList.Add(intValue);
            }
            row.Value = intList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // カレンダー１
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_CALRECINTERVAL1;
            row.Title = GetWord(6040306);
            // Same pattern with property 942, again with 30 entries.
            MakeComboData(942, row, recProp, false, true);
            intList = new List<int>();
            for (int i = 0; i < 30; i++)
            {
                recProp.GetValue(942, i, ref intValue);
                intList.Add(intValue);
            }
            row.Value = intList;
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// サブストリーム録画
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageEventSubStreamRecView(RecProperties recProp)
        {
            // Builds the sub-stream recording page. Some rows are added only for certain recorder
            // types or capabilities, so the row set depends on model state as well as recProp.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            int intValue = 0;

            // サブストリーム録画
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_SUB;
            row.Title = GetWord(6040260);
            pageDataDS.PageDataDT.Rows.Add(row);
            // サブストリーム録画
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_SUBSTREAMREC;
            row.Title = GetWord(6040260);
            // This combo gets no Value assignment in this method; the row carries whatever
            // MakeComboData puts on it.
            MakeComboData(937, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // The checkbox row is added only when RecType is NX400. Its Value is the
            // _subStreamSetPropriety field as it stands at call time, so that field must be set
            // before this page is built.
            if (RecType == Define.NvRecType.NX400)
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.ReccdtlLabelID.CHK_SUBSTREAMSET;
                row.Value = _subStreamSetPropriety;
                pageDataDS.PageDataDT.Rows.Add(row);
            }
            // 詳細設定
            if (IsDisp_CamAdvancedSettingView())
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.ReccdtlLabelID.BTN_SUBREC_ADVANCED;
                row.Value = true;
                // This GetValue overload takes no camera index and reads a single value into
                // intValue.
                recProp.GetValue(Define.DEF1016_SPECIFIC_CAMERA_ADVANCED_SETTING, ref intValue);
                if (intValue == 1)
                {
                    //vsnvアドバンスドCAM装着時はボタンをグレー表示
                    row.Value = false;
                }
                pageDataDS.PageDataDT.Rows.Add(row);
            }

            // サブストリーム録画時は本機説明書の説明に従ってください
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TXT_MSG1;
            // The title joins three GetWord texts with newline characters, so the message shows as
            // three lines.
            row.Title = string.Format(GetWord(6040261)
                                                + "\n" + GetWord(6040262)
                                                + "\n" + GetWord(Define.WORD_USAGE_CONDITIONS_6040301));
            pageDataDS.PageDataDT.Rows.Add(row);

            // メインストリーム記録
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // The next rows are title-only headers for the main-stream table.
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_MAIN;
            row.Title = GetWord(6040000);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_MAIN_CAM;
            row.Title = GetWord(6000179);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_MAIN_COMPRESSION;
            row.Title = GetWord(6040021);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_RATE;
            row.Title = GetWord(6040323);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.TIT_BITRATE;
            row.Title = GetWord(6000508);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 固定フレーム＆固定容量
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Title-only row; the four combos that follow carry no titles of their own.
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MAIN_FIX;
            row.Title = GetWord(6000512);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MAINSTREAMREC_RATE;
            // Rate, bitrate, fps and fps-kbps combos are built by MakeComboData alone, with no
            // Value set here.
            MakeComboData(Define.DEF0980_MAINSTREAMREC_RATE, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MAINSTREAMREC_BITRATE;
            MakeComboData(Define.DEF0982_MAINSTREAMREC_BITRATE, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);

            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MAINSTREAMREC_FPS;
            MakeComboData(Define.DEF0981_MAINSTREAMREC_FPS, row, recProp,false );
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.ReccdtlLabelID.CMB_MAINSTREAMREC_FPSKBPS;
            MakeComboData(Define.DEF0983_MAINSTREAMREC_FPSKBPS, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            // A closing message row with a title only.
            row.ItemID = (int)Define.ReccdtlLabelID.TXT_MSG2;
            row.Title = GetWord(6040324);
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// 
        /// モニター
        /// 
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageMonitorMainMonitorView(RecProperties recProp)
        {
            // Builds the main monitor page: two combos, a few title rows and a per-camera title
            // list bound to a text property.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> strList = null;
            string tempStr = string.Empty;

            // モニター
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_MONITORS;
            row.Title = GetWord(6050009);
            pageDataDS.PageDataDT.Rows.Add(row);
            // モニター１
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_MONITOR1;
            row.Title = GetWord(6050006);
            // The combo rows here get their content only from MakeComboData, with no extra Value.
            MakeComboData(Define.DEF0943_MONITOR_DISPLAY_MONITOR1, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // タイムコード表示
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_TIME;
            row.Title = GetWord(6050007);
            MakeComboData(Define.DEF0567_MAIN_TIMEDISP, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // モデル名表示
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TXT_CAM;
            row.Title = GetWord(6050008);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_CAM;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CII_CAMDISP;
            row.Title = GetWord(6050009);
            strList = new List<string>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // The string overload of GetValue fills tempStr with camera i's title. The same
                // string reference is added to the list before the next read replaces tempStr.
                recProp.GetValue(Define.DEF0568_MAIN_CAMTITLE, i, ref tempStr);
                strList.Add(tempStr);
            }
            row.Value = strList;
            // MakeTextProp runs after row.Value holds the per-camera titles and works on the same
            // row for the same property.
            MakeTextProp(Define.DEF0568_MAIN_CAMTITLE, row, recProp);
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }
        /// <summary>
        /// モニター（順次表示画面）
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageMonitorLiveSequenceView(RecProperties recProp)
        {
            // Builds the live-sequence monitor page: combos and a checkbox from the helpers, plus
            // a per-camera list of flags.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<bool> boolList = null;
            int tempInt = 0;

            // モニター（順次表示画面）
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_LIVE_SEQUENCE;
            row.Title = GetWord(6050059);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 表示カメラ数
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_DISPLAYNO;
            row.Title = GetWord(6050033);
            MakeComboData(Define.DEF0944_MONITOR_DISPLAY_SEQVIEW, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            //ID:0823_常時表示枠の設定
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_CAMFIXSET;
            row.Title = GetWord(6050058);
            // A checkbox row, filled by MakeCheckBoxData instead of MakeComboData.
            MakeCheckBoxData(Define.DEF0946_SEQUENCE_CAM_FIXEDSET, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 表示順
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_ORDER;
            row.Title = GetWord(6050011);
            MakeComboData(Define.DEF0945_SEQUENCE_ORDER, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // モデル名表示
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TXT_CAM_SEQ;
            row.Title = GetWord(6050012);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_CAM_SEQ;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CCII_SEQ;
            row.Title = GetWord(6050013);
            boolList = new List<bool>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Only a stored value of exactly 1 becomes true; 0 or any other number becomes
                // false.
                recProp.GetValue(Define.DEF0947_SEQUENCE_CAM_TITLE, i, ref tempInt);
                if (tempInt == 1)
                {
                    boolList.Add(true);
                }
                else
                {
                    boolList.Add(false);
                }
            }
            row.Value = boolList;
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

        /// <summary>
        /// モニター（その他の設定）
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageMonitorOtherSettingView(RecProperties recProp)
        {
            // Builds the "other settings" monitor page. It starts with rows that are always
            // present, then appends optional rows at the end according to the capability checks,
            // so the number of rows varies with the device.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<bool> boolList = null;
            int tempInt = 0;

            // モニター（その他の設定）
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_OTHERS;
            row.Title = GetWord(6050039);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 選択パネル
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.BTN_CAMSELPNL;
            boolList = new List<bool>();
            // This loop runs a fixed 40 times, not RecCamNum, so the panel-selection list always
            // holds 40 flags, each true only when the stored value is 1.
            for (int i = 0; i < 40; i++)
            {
                recProp.GetValue(Define.DEF0952_NETWORKPNL_CAM_SELECT, i, ref tempInt);
                if (tempInt == 1)
                {
                    boolList.Add(true);
                }
                else
                {
                    boolList.Add(false);
                }
            }
            row.Value = boolList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // PANEL24
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.IMG_PANEL24;
            // The panel image rows carry a bool Value from the matching visibility check and have
            // no title.
            row.Value = IsMntOthSelPanel24_Visible();
            pageDataDS.PageDataDT.Rows.Add(row);
            // PANEL32
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.IMG_PANEL32;
            row.Value = IsMntOthSelPanel32_Visible();
            pageDataDS.PageDataDT.Rows.Add(row);
            // PANEL64
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.IMG_PANEL64;
            row.Value = IsMntOthSelPanel64_Visible();
            pageDataDS.PageDataDT.Rows.Add(row);
            // マルチ再生設定
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_SEQUENCE;
            row.Title = GetWord(6050023);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 有効開始カメラ番号
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_ENABLENO;
            row.Title = GetWord(6050024);
            // The three playback-sequence rows are checkboxes filled by MakeCheckBoxData.
            MakeCheckBoxData(Define.DEF0948_PLAYBACK_SEQ_START, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 有効無効
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_ENABLEONOFF;
            row.Title = GetWord(6050030);
            MakeCheckBoxData(Define.DEF0949_PLAYBACK_SEQ_ENABLE, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 更新スキップ
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_UPDATE_SKIP;
            row.Title = GetWord(6050072);
            MakeCheckBoxData(Define.DEF0950_PLAYBACK_SEQ_UPDATE, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // ライブ映像順次表示時間
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TXT_INTERVAL;
            row.Title = GetWord(6000524);
            // The overload without an index reads one value, and the raw int becomes the interval
            // row's Value. The unit label follows as a separate row.
            recProp.GetValue(Define.DEF0951_MAIN_SEQUENCE_TIME, ref tempInt);
            row.Value = tempInt;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 単位
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TXT_SEC;
            row.Title = GetWord(6000525);
            pageDataDS.PageDataDT.Rows.Add(row);
            //通路パネル使用設定
            if (Is_SupportCorridorPanel())
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.MonitorLabelID.IMG_CORRIDOR_PANEL;
                row.Value = true;
                pageDataDS.PageDataDT.Rows.Add(row);
            }
            //T字パネル表示設定
            if (Is_SupportTPanel())
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.MonitorLabelID.IMG_T_PANEL;
                row.Value = true;
                pageDataDS.PageDataDT.Rows.Add(row);
            }
            //祈り時間
            if (Is_SupportShortTimePray())
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.MonitorLabelID.CMB_SHORTTIMEPRAY;
                row.Title = GetWord(6050074);
                MakeCheckBoxData(Define.DEF0984_SHORTTIMEPRAY, row, recProp, false);
                pageDataDS.PageDataDT.Rows.Add(row);
            }

            //パノラマパネルPAA4分割
            if (Is_MntOthPanel_NX100())
            {
                // This row has neither title nor Value; whether it is in the table is all it
                // tells.
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.MonitorLabelID.IMG_MNT_OTH_PANORAMA_PAA4;
                pageDataDS.PageDataDT.Rows.Add(row);
            }

            //縦横維持表示
            if (IsSupportedMntOthMaintainAspect())
            {
                row = pageDataDS.PageDataDT.NewPageDataDTRow();
                row.ItemID = (int)Define.MonitorLabelID.CHK_ASPECT_RATIO;
                row.Title = GetWord(6050088);
                MakeCheckBoxData(Define.DEF1013_VERTICALHORIZONTAL_RATIO, row, recProp, false);
                pageDataDS.PageDataDT.Rows.Add(row);
            }
            return pageDataDS;
        }

        /// <summary>
        /// モニター（サブモニター映像）
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageMonitorSubMonitorView(RecProperties recProp)
        {
            // Builds the sub-monitor page: combos, a checkbox, a per-camera flag list and a final
            // row whose Value is a number chosen by recorder type.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<bool> boolList = null;
            int tempInt = 0;

            // モニター（サブモニター映像）
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_SUBMONITORS;
            row.Title = GetWord(6050009);
            pageDataDS.PageDataDT.Rows.Add(row);
            // サブストリーム選択時の表示画面
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_SHOWST_DISPLAY;
            row.Title = GetWord(6050006);
            MakeComboData(Define.DEF0953_SUBMON_DISPLAY, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // サブモニター映像（通常時）
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_STREAMMON_NORMAL;
            row.Title = GetWord(6050032);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 表示カメラNo.
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_STNORMAIL_SELECT;
            row.Title = GetWord(6050033);
            MakeComboData(Define.DEF0569_SUBSTREAM_CONTROL, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            //ID:0823_常時表示枠の設定
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_NS_FIXSET;
            row.Title = GetWord(6050058);
            // A checkbox row for property 954, built like the fixed-set row on the live-sequence
            // page.
            MakeCheckBoxData(954, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 表示順
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_STNONSEL_ORDER;
            row.Title = GetWord(6050011);
            MakeComboData(Define.DEF0571_SUB_MON_CAM_LIST, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // モデル名
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_DISSPMODELNAME;
            row.Title = GetWord(6050012);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_CAM_SUB;
            row.Title = GetWord(6000170);
            pageDataDS.PageDataDT.Rows.Add(row);
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CCII_SUB;
            row.Title = GetWord(6050013);
            boolList = new List<bool>();
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // As on the sequence page, each camera's flag is true only when the stored value
                // is exactly 1.
                recProp.GetValue(Define.DEF0573_SUBMON_DISP_CAMNUM, i, ref tempInt);
                if (tempInt == 1)
                {
                    boolList.Add(true);
                }
                else
                {
                    boolList.Add(false);
                }
            }
            row.Value = boolList;
            pageDataDS.PageDataDT.Rows.Add(row);
            // 表示
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_DISPSHOWMODELNAME;
            row.Title = GetWord(6050014);
            // Unlike the other combos on this page, this call passes true as the last argument.
            MakeComboData(572, row, recProp, true);
            pageDataDS.PageDataDT.Rows.Add(row);

            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_SUBMON_DISP_MAX;
            // NX400 gives 32, NX300 and NX200 give 9, and NX100 gives 2. Any other RecType matches
            // no case, so the row is still added with no Value assigned.
            switch (RecType)
            {
                case Define.NvRecType.NX400:
                    row.Value = 32;
                    break;
                case Define.NvRecType.NX300:
                    row.Value = 9;
                    break;
                case Define.NvRecType.NX200:
                    row.Value = 9;
                    break;
                case Define.NvRecType.NX100:
                    row.Value = 2;
                    break;
            }
            pageDataDS.PageDataDT.Rows.Add(row);


            return pageDataDS;
        }

        /// <summary>
        /// モニター（ウェッブブラウザ映像）
        /// </summary>
        /// <param name="recProp"></param>
        /// <returns></returns>
        public PageDataDS GetPageData_PageMonitorWebBrowserView(RecProperties recProp)
        {
            // Builds the web-browser monitor page: a display combo, text rows and a fixed-size
            // list of URL entries.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row;
            List<string> strList = null;
            string tempStr = string.Empty;

            // モニター（ウェッブブラウザ映像）
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_BROWSERMONITORS;
            row.Title = GetWord(6050062);
            pageDataDS.PageDataDT.Rows.Add(row);
            // ウェッブブラウザ選択時の表示画面
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.CMB_BROWSE_SELECT_DISPLAY;
            row.Title = GetWord(6050063);
            // The combo row gets its content from MakeComboData only.
            MakeComboData(Define.DEF0955_WEBBRW_DISPLAY, row, recProp, false);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 画像リロード間隔
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_RELOADEINTERVAL;
            row.Title = GetWord(6050064);
            pageDataDS.PageDataDT.Rows.Add(row);
            // 説明
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_DESC_01;
            row.Title = GetWord(6050065);
            pageDataDS.PageDataDT.Rows.Add(row);
            // ウェッブブラウザリスト
            row = pageDataDS.PageDataDT.NewPageDataDTRow();
            row.ItemID = (int)Define.MonitorLabelID.TIT_BROWSERLIST;
            row.Title = GetWord(6050066);
            strList = new List<string>();
            // This loop runs a fixed 8 times, so the browser list always has 8 entries. Each is
            // read by the string overload of GetValue into tempStr and added before the next read.
            for (int i = 0; i < 8; i++)
            {
                recProp.GetValue(Define.DEF0958_WEBBRW_URL, i, ref tempStr);
                strList.Add(tempStr);
            }
            row.Value = strList;
            // MakeTextProp runs on the row after its Value holds the 8 entries, in the same order
            // as on the main monitor page.
            MakeTextProp(Define.DEF0958_WEBBRW_URL, row, recProp);
            pageDataDS.PageDataDT.Rows.Add(row);

            return pageDataDS;
        }

    }
}
