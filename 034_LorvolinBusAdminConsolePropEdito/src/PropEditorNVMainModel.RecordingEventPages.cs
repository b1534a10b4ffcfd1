/*
 * Builds the PageDataDS tables behind the schedule, recording-setting and event-alarm pages of the
 * property editor, reading each item from a RecProperties object. Each method creates a fresh
 * PageDataDS, appends PageDataDTRow objects whose ItemID comes from a Define enum and whose Title
 * comes from GetWord, and returns the table. The table's row order is simply the order of the
 * Rows.Add calls. Editable rows get their choices from MakeComboData, MakeCheckBoxData,
 * MakeTextProp or the resolution, rate and quality helpers, and per-camera data loops over camera
 * indexes 0 to Define.RecCamNum - 1. The model ID read for each camera decides that camera's
 * choice lists and whether it is handled as a microphone camera, and the alarm pages fold a
 * camera-by-slot grid into one camera number per alarm slot.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public partial class PropEditorNVMainModel
    {
        /// <summary>
        /// Builds the rows for a schedule page. Most rows carry only a title. The event recording
        /// time, pre-recording time, mail and pop-up rows also get choice data from MakeComboData,
        /// and the final row carries a raw value with no title. The method only reads recProp and
        /// returns a new table.
        /// </summary>
        private PageDataDS GetPageData_PageScheduleViewCommon(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();
            // newRow is reassigned for each row. NewPageDataDTRow only creates a row with the
            // table's schema, so each row reaches the table only through the Rows.Add call that
            // follows it.
            var newRow = default(PageDataDS.PageDataDTRow);
            var val = 0;

            // イベントスケジュール
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item61;
            newRow.Title = GetWord(4000139);
            pageData.PageDataDT.Rows.Add(newRow);

            // 異常
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item62;
            newRow.Title = GetWord(4000140);
            pageData.PageDataDT.Rows.Add(newRow);

            // 日曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item63;
            newRow.Title = GetWord(2100051);
            pageData.PageDataDT.Rows.Add(newRow);

            // 月曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item64;
            newRow.Title = GetWord(2100052);
            pageData.PageDataDT.Rows.Add(newRow);

            // 火曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item65;
            newRow.Title = GetWord(2100053);
            pageData.PageDataDT.Rows.Add(newRow);

            // 水曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item66;
            newRow.Title = GetWord(2100054);
            pageData.PageDataDT.Rows.Add(newRow);

            // 木曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item67;
            newRow.Title = GetWord(2100055);
            pageData.PageDataDT.Rows.Add(newRow);

            // 金曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item68;
            newRow.Title = GetWord(2100056);
            pageData.PageDataDT.Rows.Add(newRow);

            // 土曜日
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item69;
            newRow.Title = GetWord(2100057);
            pageData.PageDataDT.Rows.Add(newRow);

            // イベント連動録画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item70;
            newRow.Title = GetWord(4000141);
            pageData.PageDataDT.Rows.Add(newRow);

            // カメラ入力アラーム連動
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item71;
            newRow.Title = GetWord(4000142);
            pageData.PageDataDT.Rows.Add(newRow);

            // レコーダーアラーム入力連動
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item72;
            newRow.Title = GetWord(4000143);
            pageData.PageDataDT.Rows.Add(newRow);

            // 連動録画遅延時間
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item73;
            newRow.Title = GetWord(4000149);
            pageData.PageDataDT.Rows.Add(newRow);

            // イベント記録時間
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item74;
            newRow.Title = GetWord(4000160);
            // The trailing argument pairs differ within this method: 0, -1 for the two time rows
            // and 0, 0 for the mail and pop-up rows below. Keep each pair with its row when
            // copying one.
            MakeComboData(GetKind_RECEvtSchAdvschPosttimeNv3(), newRow, recProp, false, true, 0, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 事前録画時間
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item75;
            newRow.Title = GetWord(4000161);
            MakeComboData(GetKind_RECEvtSchAdvschPreTimetNv3(), newRow, recProp, false, true, 0, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 動作
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item76;
            newRow.Title = GetWord(4000148);
            pageData.PageDataDT.Rows.Add(newRow);

            // メール送信
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item77;
            newRow.Title = GetWord(4000359);
            MakeComboData(GetKind_RECEvtSchAdvschTimeEvtTblAlmMailSendNv3(), newRow, recProp, false, true, 0, 0);
            pageData.PageDataDT.Rows.Add(newRow);

            // ポップアップ動画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item78;
            newRow.Title = GetWord(4000360);
            MakeComboData(GetKind_RECEvtSchAdvschTimeEvtTblPANPSendNv3(), newRow, recProp, false, true, 0, 0);
            pageData.PageDataDT.Rows.Add(newRow);

            // 画面検索録画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item79;
            // The Item79 row has no Title. Its Value is the integer read for property kind 22, not
            // a combo selection.
            recProp.GetValue(22, ref val);
            newRow.Value = val;
            pageData.PageDataDT.Rows.Add(newRow);

            return pageData;
        }

        /// <summary>
        /// Builds the recording-setting page in three parts: title-only header rows Item90 to
        /// Item100, five bulk-setting rows and two more headers, then a group of ten rows for each
        /// camera index. The per-camera ItemIDs Item108 to Item117 repeat for every camera, so the
        /// group for camera index N is the (N+1)th run of ten rows after the Item107 row.
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingView(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();
            // アイテムのデフォルト値
            var val = 0;
            // Assigned as the Value of every bulk-setting row after its choices are built. It
            // overwrites any Value the combo helpers set, and it ignores what the recorder
            // currently holds.
            const int defVal = -1;

            var newRow = default(PageDataDS.PageDataDTRow);

            // 独自機能
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item90;
            newRow.Title = GetWord(4000170);
            pageData.PageDataDT.Rows.Add(newRow);

            // スケジュール録画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item91;
            newRow.Title = GetWord(111310004);
            pageData.PageDataDT.Rows.Add(newRow);

            // 機種名
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item92;
            newRow.Title = GetWord(4000777);
            pageData.PageDataDT.Rows.Add(newRow);

            // 録画品質表記
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item93;
            newRow.Title = GetWord(2221006);
            pageData.PageDataDT.Rows.Add(newRow);

            // 画質
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item94;
            newRow.Title = GetWord(4000174);
            pageData.PageDataDT.Rows.Add(newRow);

            // 分解能
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item95;
            newRow.Title = GetWord(4000175);
            pageData.PageDataDT.Rows.Add(newRow);

            // フレームレート
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item96;
            newRow.Title = GetWord(4000176);
            pageData.PageDataDT.Rows.Add(newRow);

            // 録画品質
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item97;
            newRow.Title = GetWord(4000177);
            pageData.PageDataDT.Rows.Add(newRow);

            // 音声
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item98;
            newRow.Title = GetWord(4000178);
            pageData.PageDataDT.Rows.Add(newRow);

            // スケジュール
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item99;
            newRow.Title = GetWord(4000138);
            pageData.PageDataDT.Rows.Add(newRow);

            // スケジュール
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            // The Item99 and Item100 headers use different words, 4000138 and 111840013. The
            // second is reused below as the title of every per-camera schedule row.
            newRow.ItemID = (int)Define.ProListBoxView.Item100;
            newRow.Title = GetWord(111840013);
            pageData.PageDataDT.Rows.Add(newRow);

            // 一括設定用 分解能
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item101;
            // The bulk choices come from the fixed FULL_RESOLUTION, FULL_RATE and H264 compression
            // constants, not from any one camera's CameraData as the per-camera rows do.
            MakeResolutionComboData(newRow, RecordingSettingDataClass.FULL_RESOLUTION);
            newRow.Value = defVal;
            pageData.PageDataDT.Rows.Add(newRow);

            // 一括設定用 フレームレート
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item102;
            MakeRateComboData(newRow, RecordingSettingDataClass.FULL_RATE);
            newRow.Value = defVal;
            pageData.PageDataDT.Rows.Add(newRow);

            // 一括設定用 録画品質
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item103;
            MakeQualityComboData(newRow, Define.CompressString_H264);
            newRow.Value = defVal;
            pageData.PageDataDT.Rows.Add(newRow);

            // 一括設定用 音声
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item104;
            // Camera index -1 is passed here, while the per-camera audio and schedule rows pass
            // the loop index. The first boolean after recProp is true here and false there.
            MakeComboData(GetKind_RECEvtSchAdvRecCamAudioNv3(), newRow, recProp, false, true, -1, -1);
            newRow.Value = defVal;
            pageData.PageDataDT.Rows.Add(newRow);

            // 一括設定用 スケジュール
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item105;
            MakeComboData(GetKind_RECEvtSchAdvRecCamScheduleNv3(), newRow, recProp, false, true, -1, -1);
            newRow.Value = defVal;
            pageData.PageDataDT.Rows.Add(newRow);

            // カメラ個別設定
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item106;
            newRow.Title = GetWord(4000823);
            pageData.PageDataDT.Rows.Add(newRow);

            // カメラNo
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item107;
            newRow.Title = GetWord(4000796);
            pageData.PageDataDT.Rows.Add(newRow);

            // For each camera, the model ID is read from property kind 488 and resolved to
            // CameraData, and then ten rows are emitted. val is reused by later reads in the same
            // iteration, so the model ID is valid only until the rate read.
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                // カメラ台数
                recProp.GetValue(488, iIndex, ref val);

                CameraData data = null;
                // Only positive IDs are looked up. A val of 0 yields an empty new CameraData. A
                // val with no match, for example 5, or any negative val, yields GetUnknownData
                // built with word 4000884. After this block data is therefore never null, and the
                // rows below read FaceAlm, ModelID, ModelName, Rate, Resolution and Compression
                // from it without checks.
                if (val > 0)
                {
                    // ModelIDが入力されていたら
                    data = _camData.SearchCameraData(val);
                }

                if (data == null)
                {
                    // 未知として返す
                    if (val != 0)
                    {
                        data = CameraData.GetUnknownData(GetWord(4000884));
                    }
                    else
                    {
                        data = new CameraData();
                    }
                }

                // This call must stay above the rate, resolution and quality reads, because they
                // overwrite val. Moved below them, it would test a setting value instead of the
                // model ID.
                var isMicroCamera = _camData.IsMicrophoneFormModelID(val);

                //【マイク対応】音声なしカメラ判定
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item108;
                newRow.Value = isMicroCamera;
                pageData.PageDataDT.Rows.Add(newRow);

                //【BSV_MT3MX】顔認証カメラ判定
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item109;
                // FaceAlm is copied from whichever CameraData was resolved above, including the
                // default instance used when no camera is set.
                newRow.Value = data.FaceAlm;
                pageData.PageDataDT.Rows.Add(newRow);

                // カメラの識別
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item110;
                // The row stores a boolean, not the ID: true only when ModelID is exactly 999999,
                // false for every other model.
                if (data.ModelID == 999999)
                {
                    newRow.Value = true;
                }
                else
                {
                    newRow.Value = false;
                }
                pageData.PageDataDT.Rows.Add(newRow);

                // カメラ名称
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item111;
                newRow.Value = data.ModelName;
                pageData.PageDataDT.Rows.Add(newRow);

                // 録画品質表記
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item112;
                // The compression label is stored as plain text computed from the camera index,
                // not as a choice list.
                newRow.Value = GetEntryCamCompressionString(iIndex, recProp);
                pageData.PageDataDT.Rows.Add(newRow);

                // フレームレート
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                // The rate row, Item114, is added before the resolution row, Item113, so within
                // each camera group the table order differs from ItemID order. Each of the next
                // three combos takes its choices from the camera's own CameraData and its current
                // value from the per-camera property read with iIndex.
                newRow.ItemID = (int)Define.ProListBoxView.Item114;
                MakeRateComboData(newRow, data.Rate);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamRateNv3(), iIndex, ref val);
                newRow.Value = val;
                pageData.PageDataDT.Rows.Add(newRow);

                // 分解能
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item113;
                MakeResolutionComboData(newRow, data.Resolution);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamResolveNv3(), iIndex, ref val);
                newRow.Value = val;
                pageData.PageDataDT.Rows.Add(newRow);

                // 録画品質
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item115;
                MakeQualityComboData(newRow, data.Compression);
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamQualityNv3(), iIndex, ref val);
                newRow.Value = val;
                pageData.PageDataDT.Rows.Add(newRow);

                // 音声
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item116;

                //【マイク対応】音声がマイクの場合
                if (isMicroCamera)
                {
                    MakeMicroAudioComboData(iIndex, newRow, recProp);
                }
                else
                {
                    //【切替え】コンボボックス対応
                    MakeComboData(GetKind_RECEvtSchAdvRecCamAudioNv3(), newRow, recProp, false, false, iIndex, -1);
                }

                pageData.PageDataDT.Rows.Add(newRow);

                // スケジュール
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item117;
                // Unlike the other per-camera rows, the schedule row carries a Title, the same
                // word as the Item100 header.
                newRow.Title = GetWord(111840013);
                //【切替え】コンボボックス対応
                MakeComboData(GetKind_RECEvtSchAdvRecCamScheduleNv3(), newRow, recProp, false, false, iIndex, -1);
                pageData.PageDataDT.Rows.Add(newRow);
            }

            return pageData;
        }

        /// <summary>
        /// Builds the recording-setting list page. Each column row (model name, compression,
        /// resolution, rate, quality, audio and schedule) holds a List&lt;string&gt; with one
        /// display string per camera index, in index order. Values with no display text become
        /// empty strings, so every one of these lists has exactly Define.RecCamNum entries.
        /// </summary>
        public PageDataDS GetPageData_PageRecordingSettingListView(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();

            var list = default(List<string>);
            string txt = string.Empty;
            var val = 0;

            // Built once before any column, so that each column loop can test a camera by index
            // without reading property kind 488 again. Keys run from 0 to Define.RecCamNum - 1,
            // and the indexer throws for any other key.
            Dictionary<int, bool> dicMicroCamera = new Dictionary<int, bool>();

            // レコーダーが管理しているカメラの台数分ループ
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                //音声なしカメラ判定キャッシュ作成
                recProp.GetValue(488, iIndex, ref val);
                dicMicroCamera.Add(iIndex, _camData.IsMicrophoneFormModelID(val));
            }

            // 独自機能
            var newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item80;
            newRow.Title = GetWord(4000170);
            pageData.PageDataDT.Rows.Add(newRow);

            // スケジュール録画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item81;
            newRow.Title = GetWord(111310004);
            pageData.PageDataDT.Rows.Add(newRow);

            // 機種名
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item82;
            newRow.Title = GetWord(4000777);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                // カメラ台数
                recProp.GetValue(488, iIndex, ref val);

                // Unlike the recording-setting page, every model ID is passed to SearchCameraData,
                // including 0 and negatives. When the result is null, a nonzero ID falls to the
                // unknown-model word and 0 falls to an empty string.
                var data = CamData.SearchCameraData(val);

                if (data != null)
                {
                    txt = data.ModelName;
                }
                else if (val != 0)
                {
                    // 未知として返す
                    txt = GetWord(4000884);
                }
                else
                {
                    txt = string.Empty;
                }
                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // 画質
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item83;
            newRow.Title = GetWord(2221006);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                // The compression column is not blanked for microphone cameras, unlike the
                // resolution, rate, quality and schedule columns.
                list.Add(GetEntryCamCompressionString(iIndex, recProp));
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // 分解能
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item84;
            newRow.Title = GetWord(4000175);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamResolveNv3(), iIndex, ref val);

                // A word ID of 0 means the stored value has no display text, so the cell becomes
                // empty and GetWord is not called. The microphone check runs after this lookup, so
                // a microphone camera's cell is empty whatever value it holds.
                var wId = RecordingSettingDataClass.GetWordID_Resolution(val);
                if (wId != 0)
                {
                    txt = GetWord(wId);
                }
                else
                {
                    txt = string.Empty;
                }

                //【マイク対応】音声なしカメラは表記を消す
                if (dicMicroCamera[iIndex])
                {
                    txt = string.Empty;
                }

                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // フレームレート
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item85;
            newRow.Title = GetWord(4000176);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamRateNv3(), iIndex, ref val);

                // This column follows the resolution column's pattern: word ID 0 gives an empty
                // cell, and microphone cameras are blanked afterwards.
                var wId = RecordingSettingDataClass.GetWordID_Rate(val);
                if (wId != 0)
                {
                    txt = GetWord(wId);
                }
                else
                {
                    txt = string.Empty;
                }

                //【マイク対応】音声なしカメラは表記を消す
                if (dicMicroCamera[iIndex])
                {
                    txt = string.Empty;
                }

                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // 録画品質
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item86;
            newRow.Title = GetWord(4000177);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                recProp.GetValue(GetKind_RECEvtSchAdvRecCamQualityNv3(), iIndex, ref val);

                // This column follows the same pattern, using GetWordID_Quality for the per-camera
                // quality value.
                var wId = RecordingSettingDataClass.GetWordID_Quality(val);
                if (wId != 0)
                {
                    txt = GetWord(wId);
                }
                else
                {
                    txt = string.Empty;
                }

                //【マイク対応】音声なしカメラは表記を消す
                if (dicMicroCamera[iIndex])
                {
                    txt = string.Empty;
                }

                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // 音声
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item87;
            newRow.Title = GetWord(4000178);
            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                //【マイク対応】音声なしカメラ判定
                if (dicMicroCamera[iIndex])
                {
                    // データの取得対象は「マイク音声」
                    var wId = 0;
                    recProp.GetValue(765, iIndex, ref val);
                    if (val == 0)
                    {
                        // 音声なし状態をセット
                        wId = RecordingSettingDataClass.GetWordID_Audio(val);
                    }
                    else
                    {
                        // 共通変換関数
                        wId = RecordingSettingDataClass.GetWordID_MicroAudio(val);
                    }

                    if (wId != 0)
                    {
                        txt = GetWord(wId);
                    }
                    else
                    {
                        txt = string.Empty;
                    }
                }
                else
                {
                    // Cameras without a microphone read the generic audio kind, and any value,
                    // including 0, goes through GetWordID_Audio.
                    recProp.GetValue(GetKind_RECEvtSchAdvRecCamAudioNv3(), iIndex, ref val);

                    var wId = RecordingSettingDataClass.GetWordID_Audio(val);
                    if (wId != 0)
                    {
                        txt = GetWord(wId);
                    }
                    else
                    {
                        txt = string.Empty;
                    }
                }

                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // スケジュール
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item88;
            newRow.Title = GetWord(111840013);

            // The option values for the schedule kind are read once and shared by every camera's
            // lookup below.
            int[] option = null;
            recProp.GetOption(GetKind_RECEvtSchAdvRecCamScheduleNv3(), ref option);

            list = new List<string>();
            for (int iIndex = 0; iIndex < Define.RecCamNum; iIndex++)
            {
                txt = string.Empty;

                recProp.GetValue(GetKind_RECEvtSchAdvRecCamScheduleNv3(), iIndex, ref val);
                // Linear search: the cell gets option text only when the camera's stored value
                // equals one of the option values, and the first match wins. With options {0, 1,
                // 2}, a stored 2 gives GetString(kind, 2), while a stored 7 matches nothing. The
                // cell then stays empty, because txt is reset at the top of each iteration and
                // cannot carry the previous camera's text.
                for (int iCnt = 0; iCnt < option.Length; iCnt++)
                {
                    if (val == option[iCnt])
                    {
                        txt = recProp.GetString(GetKind_RECEvtSchAdvRecCamScheduleNv3(), option[iCnt]);
                        break;
                    }
                }

                //【マイク対応】音声なしカメラは表記を消す
                if (dicMicroCamera[iIndex])
                {
                    txt = string.Empty;
                }

                list.Add(txt);
            }

            newRow.Value = list;
            pageData.PageDataDT.Rows.Add(newRow);

            // カメラリスト番号
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxViewForNon.Item89;
            newRow.Title = GetWord(4000806);
            // The last row has only a title and no per-camera list.
            pageData.PageDataDT.Rows.Add(newRow);

            return pageData;
        }

        /// <summary>
        /// Builds the event setup page: a flag row, common alarm-condition combos and a
        /// notification header. The compression-key rows follow only when the recorder type and
        /// version allow them.
        /// </summary>
        public PageDataDS GetPageData_PageEventSetupView(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();
            var newRow = default(PageDataDS.PageDataDTRow);

            bool bCmpkeyFlag = true;

            // NV300かつVer.1.0の場合、この項目は対象外
            // NV300かつVer.1.1の場合、この項目は対象外
            // NV300かつVer.1.2の場合、この項目は対象外
            if (RecType == Define.NvRecType.NV300 && (RecVersion <= Define.NvRecVersion.N2_V1_2))
            {
                bCmpkeyFlag = false;
            }

            // 圧縮キー設定対象判定
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            // The flag is added as a row in both cases, so the table always has an Item118 row
            // even when the compression-key rows are left out.
            newRow.ItemID = (int)Define.ProListBoxView.Item118;
            newRow.Value = bCmpkeyFlag;
            pageData.PageDataDT.Rows.Add(newRow);

            // 共通条件
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item119;
            newRow.Title = GetWord(4000188);
            pageData.PageDataDT.Rows.Add(newRow);

            // 出力時間
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item120;
            newRow.Title = GetWord(4000189);
            MakeComboData(GetKind_RECEvtEvntAlmOutTimeNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // レコーダーブザー
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item121;
            newRow.Title = GetWord(4000190);
            MakeComboData(GetKind_RECEvtEvntAlmBuzzNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 自動解除
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item122;
            newRow.Title = GetWord(4000191);
            MakeComboData(GetKind_RECEvtEvntAlmAutoResetNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 画面メッセージ
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item123;
            newRow.Title = GetWord(4000192);
            MakeComboData(GetKind_RECEvtEvntAlmMessageNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // モニタースポット
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item124;
            newRow.Title = GetWord(4000193);
            MakeComboData(GetKind_RECEvtntMainMoniSpotNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 通知設定
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item125;
            newRow.Title = GetWord(4200085);
            pageData.PageDataDT.Rows.Add(newRow);

            // When the flag is false, the five rows Item126 to Item130 are absent and the table
            // ends at Item125, so code that looks rows up here cannot assume they exist.
            if (bCmpkeyFlag)
            {
                // 一括圧縮キー送信
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item126;
                newRow.Title = GetWord(4000195);
                // The four check boxes all read property kind 764. They differ only in the fifth
                // argument, which is 0, 1, 2 and 3 in row order.
                MakeCheckBoxData(764, newRow, recProp, true, 0, -1);
                pageData.PageDataDT.Rows.Add(newRow);

                // 温度異常
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item127;
                newRow.Title = GetWord(4000196);
                MakeCheckBoxData(764, newRow, recProp, true, 1, -1);
                pageData.PageDataDT.Rows.Add(newRow);

                // ハードディスク異常
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item128;
                newRow.Title = GetWord(4000197);
                MakeCheckBoxData(764, newRow, recProp, true, 2, -1);
                pageData.PageDataDT.Rows.Add(newRow);

                // 外部ドライブ異常
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item129;
                newRow.Title = GetWord(4000198);
                MakeCheckBoxData(764, newRow, recProp, true, 3, -1);
                pageData.PageDataDT.Rows.Add(newRow);

                // 圧縮キー有効期限
                newRow = pageData.PageDataDT.NewPageDataDTRow();
                newRow.ItemID = (int)Define.ProListBoxView.Item130;
                newRow.Title = GetWord(4200086);
                // The expiry row passes property kind 763 directly, not through a GetKind_
                // accessor as the combos above do.
                MakeComboData(763, newRow, recProp, false, false, -1, -1);
                pageData.PageDataDT.Rows.Add(newRow);
            }

            return pageData;
        }

        /// <summary>
        /// Builds the terminal alarm page. Header and mode rows come first. Then four rows describe
        /// nine alarm slots as int arrays: the linked camera number, that camera's preset, and the
        /// per-slot values of the AlmOut and AlmIn kinds.
        /// </summary>
        public PageDataDS GetPageData_PageEventTrmAlmView(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();

            int iCnt = 0;
            // All four arrays have nine entries, one per slot, matching the outer loop bound of 9.
            // Changing the slot count means changing the array sizes and the loop bound together.
            int[] camerapara = new int[9];
            int[] cameraPresets = new int[9];
            int[] alm0 = new int[9];
            int[] alm1 = new int[9];

            // 単体端子アラーム
            var newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item131;
            newRow.Title = GetWord(4000199);
            pageData.PageDataDT.Rows.Add(newRow);

            // 動作モード
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item132;
            newRow.Title = GetWord(4000204);
            MakeComboData(GetKind_RECEvtTrmAlmAlmModeNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // ログ記録
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item133;
            newRow.Title = GetWord(4200071);
            MakeComboData(GetKind_RECEvtTrmAlmLogWriteNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 自動解除タイマー
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item134;
            newRow.Title = GetWord(4000209);

            pageData.PageDataDT.Rows.Add(newRow);

            // The Item135 row carries only a title.
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item135;
            newRow.Title = GetWord(4000211);
            pageData.PageDataDT.Rows.Add(newRow);

            // These four rows are created and given their choices here but added only after the
            // loop, so they come last in the table, after the Item135 row.
            var p100120 = pageData.PageDataDT.NewPageDataDTRow();
            p100120.ItemID = (int)Define.PrAlarmViewForNon.Item136;
            p100120.Title = GetWord(2231004);
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), p100120, recProp, false, true, -1, -1);

            var p100121 = pageData.PageDataDT.NewPageDataDTRow();
            p100121.ItemID = (int)Define.PrAlarmViewForNon.Item137;
            p100121.Title = GetWord(4000213);
            MakeTextProp(GetKind_RECEvtTrmAlmAlmNoCamPresetDispNv3(), p100121, recProp);

            var p100131 = pageData.PageDataDT.NewPageDataDTRow();
            p100131.ItemID = (int)Define.PrAlarmViewForNon.Item138;
            p100131.Title = GetWord(4000214);
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), p100131, recProp, false, true, -1, -1);

            var p100141 = pageData.PageDataDT.NewPageDataDTRow();
            p100141.ItemID = (int)Define.PrAlarmViewForNon.Item139;
            p100141.Title = GetWord(4000215);
            MakeComboData(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), p100141, recProp, false, true, -1, -1);

            // Each slot scans every camera's record flag. camerapara ends as 0 when no camera is
            // set, or as the 1-based number of the camera when exactly one is set. For example,
            // only camera index 4 set gives iCnt 1, camerapara 5 and the preset read for index 4.
            for (int jndex = 0; jndex < 9; jndex++)
            {
                // iCnt and the slot's entries are reset for each slot, so one slot's count never
                // leaks into the next.
                iCnt = 0;
                camerapara[jndex] = 0;
                cameraPresets[jndex] = 0;

                alm0[jndex] = 0;
                alm1[jndex] = 0;

                int param = 0;
                int pre = 0;

                for (int iindex = 0; iindex < Define.RecCamNum; iindex++)
                {
                    recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoCamRecNv3(), jndex, iindex, ref param);

                    if (param != 0)
                    {
                        iCnt++;

                        // Only the first camera found reads its preset. Later cameras in the same
                        // slot just raise iCnt.
                        if (0 == camerapara[jndex])
                        {
                            recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoCamPresetNv3(), jndex, iindex, ref pre);

                            camerapara[jndex] = iindex + 1;

                            cameraPresets[jndex] = pre;
                        }
                    }
                }

                // A value of 99 in place of a camera number marks an alarm linked to more than one
                // camera. For example, if cameras 3 and 5 are both set, iCnt is 2 and the slot
                // becomes 99. cameraPresets still keeps the preset read for camera 3, the first one
                // found.
                if (1 < iCnt)
                {
                    // 複数設定されているときは固定で99
                    camerapara[jndex] = 99;
                }

                // param is reused. After the camera scan it receives the slot's AlmOut value, then
                // its AlmIn value, each read with the slot index alone.
                recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoAlmOutNv3(), jndex, ref param);

                alm0[jndex] = param;

                recProp.GetValue(GetKind_RECEvtTrmAlmAlmNoAlmInNv3(), jndex, ref param);

                alm1[jndex] = param;
            }

            // These assignments replace any Value that MakeComboData or MakeTextProp put on the
            // rows, so each row holds one int per slot.
            p100120.Value = camerapara;

            p100121.Value = cameraPresets;

            p100131.Value = alm0;

            p100141.Value = alm1;

            pageData.PageDataDT.Rows.Add(p100120);
            pageData.PageDataDT.Rows.Add(p100121);
            pageData.PageDataDT.Rows.Add(p100131);
            pageData.PageDataDT.Rows.Add(p100141);

            return pageData;
        }

        /// <summary>
        /// Builds the camera site alarm page the same way as the terminal alarm page, but with one
        /// alarm slot per camera index. Only an AlmOut value is stored per slot, and there is no
        /// AlmIn row.
        /// </summary>
        public PageDataDS GetPageData_PageEventSiteAlmView(RecProperties recProp)
        {
            PageDataDS pageData = new PageDataDS();

            int iCnt = 0;
            // The arrays are sized by Define.RecCamNum to match the outer loop, not the fixed nine
            // slots of the terminal page.
            int[] camerapara = new int[Define.RecCamNum];
            int[] cameraPresets = new int[Define.RecCamNum];
            int[] alm0 = new int[Define.RecCamNum];

            // カメラサイトアラーム
            var newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item140;
            newRow.Title = GetWord(4000200);
            pageData.PageDataDT.Rows.Add(newRow);

            // 動作モード
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item141;
            newRow.Title = GetWord(4000204);
            MakeComboData(GetKind_RECEvtSiteAlmAlmModeNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // ログ記録
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item142;
            newRow.Title = GetWord(4200071);
            MakeComboData(GetKind_RECEvtSiteAlmLogWriteNv3(), newRow, recProp, false, false, -1, -1);
            pageData.PageDataDT.Rows.Add(newRow);

            // 自動解除タイマ
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item143;
            newRow.Title = GetWord(4000210);
            pageData.PageDataDT.Rows.Add(newRow);

            // アラーム入力前録画
            newRow = pageData.PageDataDT.NewPageDataDTRow();
            newRow.ItemID = (int)Define.ProListBoxView.Item144;
            newRow.Title = GetWord(2232005);
            pageData.PageDataDT.Rows.Add(newRow);

            var p110150 = pageData.PageDataDT.NewPageDataDTRow();
            p110150.ItemID = (int)Define.PrAlarmViewForNon.Item145;
            p110150.Title = GetWord(2232002);
            // This is the camera-record combo of the site page. The array built in the loop below
            // becomes this row's Value.
            MakeComboData(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), p110150, recProp, false, true, -1, -1);

            var p110151 = pageData.PageDataDT.NewPageDataDTRow();
            p110151.ItemID = (int)Define.PrAlarmViewForNon.Item146;
            p110151.Title = GetWord(4000213);
            MakeTextProp(GetKind_RECEvtSiteAlmAlmNoCamPresetDispNv3(), p110151, recProp);

            var p110161 = pageData.PageDataDT.NewPageDataDTRow();
            p110161.ItemID = (int)Define.PrAlarmViewForNon.Item147;
            p110161.Title = GetWord(4000214);
            MakeComboData(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), p110161, recProp, false, true, -1, -1);

            for (int jndex = 0; jndex < Define.RecCamNum; jndex++)
            {
                iCnt = 0;
                camerapara[jndex] = 0;
                cameraPresets[jndex] = 0;

                alm0[jndex] = 0;

                int param = 0;
                int pre = 0;

                // This loop reads Define.RecCamNum × Define.RecCamNum record flags in total. The
                // encoding matches the terminal page: 0 for none, camera index + 1 for a single
                // camera, 99 for several, with the preset taken from the first camera found.
                for (int iindex = 0; iindex < Define.RecCamNum; iindex++)
                {
                    recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoCamRecNv3(), jndex, iindex, ref param);

                    if (param != 0)
                    {
                        iCnt++;

                        if (camerapara[jndex] == 0)
                        {
                            recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoCamPresetNv3(), jndex, iindex, ref pre);

                            camerapara[jndex] = iindex + 1;

                            cameraPresets[jndex] = pre;
                        }
                    }
                }

                if (iCnt > 1)
                {
                    camerapara[jndex] = 99;
                }

                // param is reused here for the slot's AlmOut value, read with the slot index
                // alone.
                recProp.GetValue(GetKind_RECEvtSiteAlmAlmNoAlmOutNv3(), jndex, ref param);
                alm0[jndex] = param;
            }

            // The arrays assigned here are what the rows hold on return. The rows are added last,
            // after the Item144 row.
            p110150.Value = camerapara;

            p110151.Value = cameraPresets;

            p110161.Value = alm0;

            pageData.PageDataDT.Rows.Add(p110150);
            pageData.PageDataDT.Rows.Add(p110151);
            pageData.PageDataDT.Rows.Add(p110161);

            return pageData;
        }
    }
}
