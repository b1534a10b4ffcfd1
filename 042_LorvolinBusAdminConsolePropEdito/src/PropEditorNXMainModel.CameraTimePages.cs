/*
 * Copies camera registration data between a list of RegistCameraData entries and the per-channel
 * values in RecProperties, and builds PageDataDS row tables for the date/time, language and camera
 * registration views. SetRecPropertiesCam first fills each registered list entry with model,
 * resolution, rate, quality and audio defaults from the camera lookup. It then writes the entries
 * into recProp channel by channel and, when AI cameras are supported, calls
 * SetAIPrivacyCamDataCopy to mirror source channels into their target channels and reset copies
 * whose source no longer points back. SetRecPropertiesRecordingSetting writes only recording
 * fields, and only for channels whose entry has a model name. The GetPageData methods read recProp
 * and add one row per screen item, keyed by ItemID; the camera view stores per-channel lists as
 * row values, and the time view briefly overwrites the date delimiter property and restores it
 * before returning.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.dbAccess;
using System.Data;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>
    /// PropEditorNXMainModel.cs
    /// プロパティエディタNXのModel処理を行うクラス
    /// </summary>
    public partial class PropEditorNXMainModel
    {

        #region カメラ登録ビュー用

        /// <summary>
        /// SetRecPropertiesCam
        /// 記録属性のカメラに関するプロパティ情報を設定
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        /// <param name="regDataList">
        /// カメラリスト
        /// </param>
        public void SetRecPropertiesCam(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            // Working variables reused across loop iterations. useAudio receives a resolution
            // value from the lookup helpers and is stored into Resolution, not into Audio; index
            // receives a rate.
            CameraData supCameraData;
            int index;
            int useAudio;
            string support;

            // First pass: entries with Index of 0 or less are skipped and keep their values, so
            // only registered cameras get catalogue defaults here.
            foreach (RegistCameraData iCam in regDataList)
            {
                // カメラが登録されている場合処理を行う
                if (iCam.Index > 0)
                {
                    // Reset on every iteration so a failed lookup cannot reuse the previous
                    // camera's catalogue entry.
                    supCameraData = null;

                    // 不明カメラは強制的に代入
                    if (iCam.Index == Define.CAMERA_TYPE_UNKNOWN_CAMERA)
                    {
                        // The unknown camera type is not searched by option or compression; it
                        // gets a generic entry whose name is a localized word.
                        supCameraData = CameraData.GetUnknownData(this.GetWord(4000884));
                    }
                    else
                    {
                        // 検索
                        supCameraData = CamData.SearchCameraData(iCam.Index, iCam.OptionID, iCam.Compression);
                    }

                    // nullじゃない場合はカメラ情報を取得
                    if (supCameraData != null)
                    {
                        // Reached only when the lookup found something; otherwise the entry's
                        // model and recording fields stay as they were.
                        iCam.ModelID = supCameraData.ModelID;
                        iCam.ModelName = supCameraData.ModelName;

                        // A Resolution_5 value other than "0" selects the first default strategy:
                        // keep the catalogue's default resolution if Resolution_5 supports it,
                        // else use the fallback the check writes into useAudio.
                        if (supCameraData.Resolution_5 != "0")
                        {
                            useAudio = 0;
                            // IsSupportedResolution may write a replacement resolution into
                            // useAudio, which is used only when it returns false.
                            if (RecordingSettingDataClass.IsSupportedResolution(supCameraData.DefaultResol, supCameraData.Resolution_5, ref useAudio))
                            {
                                iCam.Resolution = supCameraData.DefaultResol;
                            }
                            else
                            {
                                iCam.Resolution = useAudio;
                            }
                            // The default rate is 1000 and drops to 500 when the Resolution_10
                            // rate column has no entry for the resolution just chosen.
                            iCam.Rate = 1000;
                            if (!RecordingSettingDataClass.IsExistResolution_RateColumn(supCameraData.Resolution_10, iCam.Resolution))
                            {
                                iCam.Rate = 500;
                            }
                            // Both branches set quality 2 and audio 0, so the branches differ only
                            // in how resolution, rate and the support list are chosen.
                            iCam.Quality = 2;
                            iCam.Audio = 0;
                            // The support list is stored on the CameraData object returned by the
                            // lookup, not on the list entry.
                            supCameraData.SupportResolution = supCameraData.Resolution_5;
                        }
                        else
                        {
                            // Second strategy: the helper picks resolution, rate and support list
                            // together from the catalogue entry through its three ref outputs.
                            useAudio = 0;
                            index = 0;
                            support = string.Empty;
                            RecordingSettingDataClass.SearchResolution_RateColumn(supCameraData, ref useAudio, ref index, ref support);
                            iCam.Resolution = useAudio;
                            iCam.Rate = index;
                            iCam.Quality = 2;
                            iCam.Audio = 0;
                            supCameraData.SupportResolution = support;
                        }

                    }
                }
            }

            // カメラ登録されている場合は、すべて情報を一括登録する(領域退避も行う)
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                // Second pass covers channels 0 to RecCamNum-1 whether or not they are registered,
                // so regDataList must hold at least RecCamNum entries or indexing throws.
                RegistCameraData iCam = regDataList[iCh];

                // before_ModelID first holds the stored model ID and is later reused as scratch
                // for reading sub-stream targets.
                int before_ModelID = 0;
                bool isModel_Equal = true;

                recProp.GetValue(PropDataDefine.PropIndex_RecCamModelID, iCh, ref before_ModelID);

                // isModel_Equal stays true only when the stored model differs from the new one and
                // the new one is not the unknown type. Example: stored 12, new 12 gives false and
                // the existing recording settings are kept; stored 12, new 15 gives true and they
                // are reset below.
                if (before_ModelID == iCam.ModelID || iCam.ModelID == Define.CAMERA_TYPE_UNKNOWN_CAMERA)
                {
                    isModel_Equal = false;
                }

                // An unknown camera does not overwrite the stored model ID and name.
                if (iCam.ModelID != Define.CAMERA_TYPE_UNKNOWN_CAMERA)
                {
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamModelID, iCh, iCam.ModelID);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamModelName, iCh, iCam.ModelName);
                }

                // Address, credentials and port are written for every channel; the MAC address is
                // replaced by the conversion of an empty string.
                recProp.SetValue(PropDataDefine.PropIndex_RecCamAddr, iCh, iCam.Address);
                recProp.SetValue(PropDataDefine.PropIndex_RecCamMacAddr, iCh, ConvertMAC.ToByteArry(string.Empty));
                // The auth mode is written only when authentication is supported; otherwise the
                // stored value is left alone.
                if (IsSupportedAuthentication() == true)
                {
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamAuthMode, iCh, iCam.AuthMode);
                }
                recProp.SetValue(PropDataDefine.PropIndex_RecCamUID, iCh, iCam.UserName);
                recProp.SetValue(PropDataDefine.PropIndex_RecCamPasswd, iCh, iCam.Password);
                recProp.SetValue(PropDataDefine.PropIndex_RecCamPort, iCh, iCam.PortNo);

                // Reset block for a changed model: recording values come from the defaults chosen
                // in the first pass and the extra per-channel options are cleared.
                if (isModel_Equal)
                {
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamResolution, iCh, iCam.Resolution);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, iCh, iCam.Rate);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamQuality, iCh, iCam.Quality);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamAudio, iCh, iCam.Audio);
                    // Event and emergency recording rates both take the same default rate as the
                    // scheduled rate.
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, iCh, iCam.Rate);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, iCh, iCam.Rate);
                    // The support flag is reset to UNKNOWN_REMAININGLOCALHDD for the new model.
                    recProp.SetValue(PropDataDefine.PropIndex_CameraSupportFlag, iCh, (int)CAMERA_SUPPORT.UNKNOWN_REMAININGLOCALHDD);
                    recProp.SetValue(935, iCh, 0);
                    // Smart coding is cleared only when its view is shown; otherwise the stored
                    // value is kept.
                    if (IsDisp_SmartCodingView())
                    {
                        recProp.SetValue(PropDataDefine.PropIndex_RecCam_SmartCoding_Enable, iCh, 0);
                    }
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_UseSubStream, iCh, 0);
                    // Sub-stream defaults: disabled, port 443, SvlUse 0.
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Port, iCh, 443);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_SvlUse, iCh, 0);
                    // Scans all channels for a sub-stream target that points at this channel and
                    // clears the first match, so no other channel keeps referring to the replaced
                    // camera.
                    for (int iChSubUse = 0; iChSubUse < Define.RecCamNum; iChSubUse++)
                    {
                        // Sub-stream targets hold 1-based camera numbers; channel index 0 is
                        // camera number 1.
                        int iCamNo = iCh + 1;
                        recProp.GetValue(PropDataDefine.PropIndex_RecCamSubStream_Target, iChSubUse, ref before_ModelID);
                        if (before_ModelID == iCamNo)
                        {
                            recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Target, iChSubUse, 0);
                            // Only the first matching reference is cleared; any later duplicate
                            // stays.
                            break;
                        }
                    }

                    // This channel's own sub-stream target is cleared as well.
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Target, iCh, 0);
                }
            }

            //AIPrivacy カメラ情報を反映
            if (IsSupportedAICamera())
            {
                // Runs after every channel has been written, so the copies take the final values
                // of this call.
                SetAIPrivacyCamDataCopy(ref recProp);
            }
        }

        /// <summary>
        /// SetRecPropertiesRecordingSetting
        /// 記録属性の記録設定に関するプロパティ情報を設定
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        /// <param name="regDataList">
        /// カメラリスト
        /// </param>
        public void SetRecPropertiesRecordingSetting(ref RecProperties recProp, List<RegistCameraData> regDataList)
        {
            // 記録にチェックが入っているカメラだけに書き込む
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                // Visits channels 0 to RecCamNum-1, so the list must have that many entries, each
                // with a non-null ModelName.
                RegistCameraData iCam = regDataList[iCh];

                bool checkFlag = true;
                // An empty model name marks an unregistered channel, which is left untouched.
                if (iCam.ModelName.Length <= 0)
                {
                    checkFlag = false;
                }

                if (checkFlag)
                {
                    int modelID=0;
                    // The model ID is read from recProp rather than from the entry, so it reflects
                    // what was last written there, for example by SetRecPropertiesCam.
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamModelID, iCh, ref modelID);
                    bool ret=_camData.IsMicrophone_ModelID(modelID);

                    if (ret)
                    {
                        // For microphone models only the entry's Audio value is written, into the
                        // sub-stream target slot; the video recording fields are not changed.
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Target, iCh, iCam.Audio);
                    }
                    else
                    {
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamResolution, iCh, iCam.Resolution);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, iCh, iCam.Rate);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamQuality, iCh, iCam.Quality);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamAudio, iCh, iCam.Audio);
                        // Unlike SetRecPropertiesCam, this writes the schedule and separate event
                        // and emergency values taken from the entry.
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Schedule1st, iCh, iCam.Schedule);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, iCh, iCam.EventRec);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, iCh, iCam.EmergencyRec);
                    }

                }
            }
        }

        /// <summary>
        /// SetAIPrivacyCamDataCopy
        /// AIPrivacyカメラ設定用のカメラ情報コピーを設定
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        public void SetAIPrivacyCamDataCopy(ref RecProperties recProp)
        {
            // First pass: every channel with a nonzero AIPrivacyCameraNo is a source whose
            // settings are copied to the channel that number names.
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                int use = 0;
                // The stored number is 1-based; 0 means the channel has no copy target.
                recProp.GetValue(PropDataDefine.PropIndex_RecCam_AIPrivacyCameraNo, i, ref use);

                if (use > 0)
                {
                    // Converts to a channel index, for example use 3 gives target 2.
                    int target = use - 1;
                    int data = 0;
                    string dataStr = string.Empty;

                    // レートの上限を1500に揃える
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, i, ref data);
                    // Rates above 1500 are lowered on the source channel before copying, so source
                    // and target both end up at or below 1500.
                    if (data > 1500)
                    {
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, i, 1500);
                    }
                    // data is reused for every integer read; each GetValue overwrites it before
                    // use.
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, i, ref data);
                    if (data > 1500)
                    {
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, i, 1500);
                    }
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, i, ref data);
                    if (data > 1500)
                    {
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, i, 1500);
                    }

                    // Field-by-field copy from channel i to target. The MAC address, the
                    // sub-stream target and the AI privacy numbers themselves are not copied.
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamModelID, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamModelID, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamModelName, i, ref dataStr);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamModelName, target, dataStr);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamAddr, i, ref dataStr);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamAddr, target, dataStr);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamAuthMode, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamAuthMode, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamUID, i, ref dataStr);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamUID, target, dataStr);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamPasswd, i, ref dataStr);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamPasswd, target, dataStr);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamPort, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamPort, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamResolution, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamResolution, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamQuality, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamQuality, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamAudio, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamAudio, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_Schedule1st, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Schedule1st, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_CameraSupportFlag, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_CameraSupportFlag, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCam_MicSyncType, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCam_MicSyncType, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCam_SmartCoding_Enable, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCam_SmartCoding_Enable, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamSubStream_UseSubStream, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_UseSubStream, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamSubStream_Port, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Port, target, data);
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamSubStream_SvlUse, i, ref data);
                    recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_SvlUse, target, data);
                }
            }
            //AIPrivacyカメラのコピー情報を再度初期化する。
            //AIPrivacyカメラは対象のカメラNoをキーに設定
            for (int i = 0; i < Define.RecCamNum; i++)
            {
                // Second pass: a channel with a nonzero AIPrivacyCopyCameraNo is a copy; it is
                // reset when its source channel no longer names it as target.
                int target = 0;
                recProp.GetValue(PropDataDefine.PropIndex_RecCam_AIPrivacyCopyCameraNo, i, ref target);
                if (target > 0)
                {
                    int data = 0;
                    // Reads the source's target number. Example: i = 4 with copy number 2 reads
                    // AIPrivacyCameraNo of channel 1 and keeps the copy only if that value is 5.
                    recProp.GetValue(PropDataDefine.PropIndex_RecCam_AIPrivacyCameraNo, target - 1, ref data);
                    if (data != i + 1)
                    {
                        // The copy marker is cleared first, so the channel is no longer treated as
                        // a copy.
                        recProp.SetValue(PropDataDefine.PropIndex_RecCam_AIPrivacyCopyCameraNo, i, 0);
                        // A fresh RegistCameraData supplies the default values; its Index is
                        // written as the model ID.
                        RegistCameraData iCam = new RegistCameraData();
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamModelID, i, iCam.Index);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamModelName, i, iCam.ModelName);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamAddr, i, iCam.Address);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamMacAddr, i, ConvertMAC.ToByteArry(string.Empty));
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamAuthMode, i, iCam.AuthMode);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamUID, i, iCam.UserName);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamPasswd, i, iCam.Password);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamPort, i, iCam.PortNo);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamResolution, i, iCam.Resolution);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Rate, i, iCam.Rate);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamQuality, i, iCam.Quality);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamAudio, i, iCam.Audio);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_Schedule1st, i, iCam.Schedule);
                        // Event and emergency rates take the default Rate, matching the reset in
                        // SetRecPropertiesCam.
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EventRec_Rate, i, iCam.Rate);
                        recProp.SetValue(PropDataDefine.PropIndex_ScheduleCam_EmergencyRec_Rate, i, iCam.Rate);
                        recProp.SetValue(PropDataDefine.PropIndex_CameraSupportFlag, i, (int)CAMERA_SUPPORT.UNKNOWN_REMAININGLOCALHDD);
                        // MicSyncType is set to 99 here, while the other fields use zero or the
                        // defaults above.
                        recProp.SetValue(PropDataDefine.PropIndex_RecCam_MicSyncType, i, 99);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCam_SmartCoding_Enable, i, 0);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_UseSubStream, i, 0);
                        // Sub-stream defaults match the model-change reset: disabled, port 443,
                        // SvlUse 0.
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_Port, i, 443);
                        recProp.SetValue(PropDataDefine.PropIndex_RecCamSubStream_SvlUse, i, 0);
                    }
                }
            }
        }

        #endregion

        #region ページ設定ビュー用

        /// <summary>
        /// GetPageData_PageTimeDispView
        /// ページデータ(時刻表示ビューのページ)を取得
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        public PageDataDS GetPageData_PageTimeDispView(RecProperties recProp)
        {
            // Rows are added in a fixed order; the view finds each item by ItemID, and heading
            // rows have only a title.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow iRow;

            // tmpLangCodeNum is scratch for every integer read on this page, not only language
            // codes.
            int tmpLangCodeNum = 0;
            // Holds the caller's date delimiter value so it can be put back after the per-format
            // combos are built.
            int pageRecProp22Value = 0;

            //------------------------------
            // 日付
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_Date_Dummy;
            iRow.Title = this.GetWord(WORD_INDEX.DATE);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 日付フォーマット(Page 20)
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_DateFormat;
            iRow.Title = this.GetWord(WORD_INDEX.DATE_FORMAT);
            // The choices are built from property index 21 while the selected value is read from
            // property index 20.
            MakeComboData(21, iRow, recProp, false, true, -1, -1);
            recProp.GetValue(20, ref tmpLangCodeNum);
            iRow.Value = tmpLangCodeNum;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 区切り文字(Page 22)
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_DateDelimiter;
            iRow.Title = this.GetWord(WORD_INDEX.DATE_DELIMITER);
            MakeComboData(PropDataDefine.PropIndex_DateTimeDispPageDateDelimiter, iRow, recProp, false, true, -1, -1);
            // This read also saves the original value that is restored at the end.
            recProp.GetValue(PropDataDefine.PropIndex_DateTimeDispPageDateDelimiter, ref pageRecProp22Value);
            iRow.Value = pageRecProp22Value;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 時刻
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_Time_Dummy;
            iRow.Title = this.GetWord(WORD_INDEX.TIME);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // タイムゾーン
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_TimeZone;
            iRow.Title = GetWord(WORD_INDEX.DateTime_TimeZone);
            // The time zone row gets choices but no Value.
            MakeComboData(441, iRow, recProp, false, false, -1, -1);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // The summer time row exists only when supported, so the number of rows can vary.
            if (IsSupportedSummerTime())
            {
                //------------------------------
                // サマータイム
                //------------------------------
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_SummerTime;
                iRow.Title = GetWord(WORD_INDEX.DateTime_SummerTime);
                MakeComboData(PropDataDefine.PropIndex_DateTimeDispPageSummerTimeFlag, iRow, recProp, false, false, -1, -1);
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }


            //------------------------------
            // 時刻(24時間表記)
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.DateTimeDispPage_24HourDisplay;
            iRow.Title = GetWord(WORD_INDEX.DateTime_24HourDisplay);
            // The 24-hour setting row gets a value but no choices.
            recProp.GetValue(PropDataDefine.PropIndex_DateTimeDispPage_24HourDisplay, ref tmpLangCodeNum);
            iRow.Value = tmpLangCodeNum;
            pageDataDS.PageDataDT.Rows.Add(iRow);


            //------------------------------
            // 時刻設定の見出し
            //------------------------------
            int[] titleItemIDs = { 14, 15, 16, 17, 18, 19, 20, 21, 22, 23 };
            int[] titleWordIDs = { 6020034, 6020035, 6020022, 6020023, 6020021, 6020024, 6020025, 6020032, 6020017, 6020018 };
            for (int iTitle = 0; iTitle < titleItemIDs.Length; iTitle++)
            {
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = titleItemIDs[iTitle];
                iRow.Title = this.GetWord(titleWordIDs[iTitle]);
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }

            //------------------------------
            // 時刻設定の値
            //------------------------------
            int[] valueItemIDs = { 24, 25, 26, 27, 30, 33, 36, 37, 38, 39, 40, 41, 42, 43, 44, 47, 50, 51 };
            // Three parallel arrays of 18 entries each: item ID, property index, and whether
            // choices are built now.
            int[] valuePropIndexes = { 874, 880, 875, 881, 876, 882, 877, 883, 862, 868, 863, 869, 864, 870, 865, 871, 866, 872 };
            // 選択肢を後で設定値ごとに作る項目はここでは作らない
            bool[] valueMakeCombo = { true, true, true, true, false, false, true, true, true, true, true, true, true, true, false, false, true, true };
            for (int iValue = 0; iValue < valueItemIDs.Length; iValue++)
            {
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = valueItemIDs[iValue];
                if (valueMakeCombo[iValue])
                {
                    MakeComboData(valuePropIndexes[iValue], iRow, recProp, false, false, -1, -1);
                }
                // The current value is read for every item, including those without choices here.
                recProp.GetValue(valuePropIndexes[iValue], ref tmpLangCodeNum);
                iRow.Value = tmpLangCodeNum;
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }

            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Item 6 gets choices from property 24 but no value; item 7 gets only the value of
            // property 25, whose choices are built per format below.
            iRow.ItemID = 6;
            iRow.Title = this.GetWord(6020016);
            MakeComboData(24, iRow, recProp, false, false, -1, -1);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = 7;
            iRow.Title = this.GetWord(6020038);
            recProp.GetValue(25, ref tmpLangCodeNum);
            iRow.Value = tmpLangCodeNum;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 設定値12と24それぞれの選択肢
            //------------------------------
            int[] formatValues = { 12, 24 };
            // Row 0 of item IDs is for format value 12 and row 1 for 24; column k pairs with
            // formatPropIndexes[k]. Example: format 24, column 2 builds item 46 from property 865.
            int[][] formatItemIDs = { new int[] { 31, 34, 45, 48, 8 }, new int[] { 32, 35, 46, 49, 9 } };
            int[] formatPropIndexes = { 876, 882, 865, 871, 25 };
            for (int iFormat = 0; iFormat < formatValues.Length; iFormat++)
            {
                // The delimiter property is set to 12 or 24 so the following combos are built
                // while recProp holds that value.
                recProp.SetValue(PropDataDefine.PropIndex_DateTimeDispPageDateDelimiter, formatValues[iFormat]);
                for (int iItem = 0; iItem < formatPropIndexes.Length; iItem++)
                {
                    iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                    iRow.ItemID = formatItemIDs[iFormat][iItem];
                    MakeComboData(formatPropIndexes[iItem], iRow, recProp, false, true, -1, -1);
                    pageDataDS.PageDataDT.Rows.Add(iRow);
                }
            }

            // 本来の値を再度入れる。
            recProp.SetValue(PropDataDefine.PropIndex_DateTimeDispPageDateDelimiter, pageRecProp22Value);

            return pageDataDS;

        }

        /// <summary>
        /// GetPageData_PageLanguageView
        /// ページデータ(言語選択ビューのページ)を取得
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        public PageDataDS GetPageData_PageLanguageView(RecProperties recProp)
        {
            // One row: the OSD display language choices, with no Value set.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow iRow;

            //------------------------------
            // OSD表示言語
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.LanguageSelectPage_OSDLang;
            iRow.Title = this.GetWord(WORD_INDEX.OSD_LANGUAGE_SELECT);
            MakeComboData(PropDataDefine.PropIndex_OSDDisplayLanguage, iRow, recProp, false, false, -1, -1);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            return pageDataDS;
        }

        /// <summary>
        /// GetPageData_PageCameraRegistView
        /// ページデータ(カメラの登録ビューのページ)を取得
        /// </summary>
        /// <param name="recProp">
        /// 記録属性
        /// </param>
        public PageDataDS GetPageData_PageCameraRegistView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow iRow;

            List<CameraData> setCamData = null;
            List<string> setStr = null;
            string tmpStr = string.Empty;
            List<int> setInt = null;
            int tmpInt = 0;

            // 指定チャンネル分のカメラ情報を取得する
            setCamData = new List<CameraData>();
            // One CameraData per channel from the stored properties; later rows read Compression,
            // OptionID and ModelID of each entry directly, so each needs a non-null result.
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                CameraData supportData = null;
                bool isUnknownCam = false;
                GetCameraDataForRecProp(recProp, iCh, ref supportData, ref isUnknownCam);
                setCamData.Add(supportData);
            }

            //------------------------------
            // 有線ポート
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_WiredPort;
            iRow.Title = this.GetWord(WORD_INDEX.PORT);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // IPアドレス
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_IPAddress;
            iRow.Title = this.GetWord(WORD_INDEX.ADDRESS);
            // Per-channel pattern used by several rows: build the input definition, then store a
            // list with one value per channel, reusing tmpStr or tmpInt for each read.
            MakeTextProp(PropDataDefine.PropIndex_RecCamAddr, iRow, recProp);
            setStr = new List<string>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                recProp.GetValue(PropDataDefine.PropIndex_RecCamAddr, iCh, ref tmpStr);
                setStr.Add(tmpStr);
            }
            iRow.Value = setStr;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 圧縮方式
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_Compress;
            iRow.Title = this.GetWord(WORD_INDEX.COMPRESSION);
            // Compression comes from the looked-up camera data, not from a stored recProp value.
            MakeCompressComboData(iRow, PropDataDefine.PropIndex_ComboCamera_Compression, true);
            setInt = new List<int>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                setInt.Add(setCamData[iCh].Compression);
            }
            iRow.Value = setInt;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // 認証方式
            if (IsSupportedAuthentication() == true)
            {
                // Added only when authentication is supported, so the row may be absent.
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_AuthMode;
                iRow.Title = this.GetWord(WORD_INDEX.AUTH_MOD);
                MakeAuthModeComboData(iRow, 1);
                setInt = new List<int>();
                for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
                {
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamAuthMode, iCh, ref tmpInt);
                    setInt.Add(tmpInt);
                }
                iRow.Value = setInt;
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }

            //------------------------------
            // オプションボタン
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_OptionButton;
            iRow.Title = this.GetWord(WORD_INDEX.OPTION);
            // Option values per channel come from the looked-up camera data.
            MakeOptionComboDataAllLine(iRow, 491519);
            setInt = new List<int>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                setInt.Add(setCamData[iCh].OptionID);
            }
            iRow.Value = setInt;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // カメラ機種名
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_ModelName;
            iRow.Title = this.GetWord(WORD_INDEX.MODEL_NAME);
            MakeModelComboData(iRow);
            setInt = new List<int>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                // The value is the camera's position in the support list, found by its display
                // name, not its model ID.
                int selIndex = CamData.SearchSupportCamIndex(setCamData[iCh].ModelNameDisp);
                setInt.Add(selIndex);
            }
            iRow.Value = setInt;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 顔認証アラートサポートカメラ
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_FaceModelName;

            List<SupportCameraData> setFaceCamData = new List<SupportCameraData>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                CameraData selCam = setCamData[iCh];
                SupportCameraData selSupCam = null;

                // A support entry is set only for registered, known models whose brand is not an
                // entry camera and whose FaceAlm is 0; other channels get null so the list keeps
                // one slot per channel.
                if (selCam != null && selCam.ModelID > 0 && selCam.ModelID != Define.CAMERA_TYPE_UNKNOWN_CAMERA && IsEnableEntryCamera(selCam.BrandID) == false && selCam.FaceAlm ==0)
                {
                    int selIndex = CamData.SearchSupportCamIndex(selCam.ModelNameDisp);
                    selSupCam = CamData.SearchSupportCam(selIndex);
                }

                setFaceCamData.Add(selSupCam);
            }
            iRow.Value = setFaceCamData;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 未知カメラ機種名
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_UnknownModelName;
            List<CameraData> unKnownMdlName = new List<CameraData>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                CameraData selCam = null;

                // Only unknown-type channels keep their camera data in this row; the rest are null
                // placeholders.
                if (setCamData[iCh].ModelID == Define.CAMERA_TYPE_UNKNOWN_CAMERA)
                {
                    selCam = setCamData[iCh];
                }

                unKnownMdlName.Add(selCam);
            }
            iRow.Value = unKnownMdlName;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 登録解除チェック
            //------------------------------
            List<int> retNoneCamCH = new List<int>();
            // Collects the nonzero sub-stream target values of unknown-type channels; the row is
            // added only when at least one exists.
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                int ischk = 0;
                if (setCamData[iCh].ModelID == Define.CAMERA_TYPE_UNKNOWN_CAMERA)
                {
                    recProp.GetValue(PropDataDefine.PropIndex_RecCamSubStream_Target, iCh, ref ischk);
                    if (ischk != 0)
                    {
                        retNoneCamCH.Add(ischk);
                    }

                }
            }

            if (retNoneCamCH.Count > 0)
            {
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_UnknownRegDel;
                iRow.Value = retNoneCamCH;
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }

            // User
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_User;
            iRow.Title = this.GetWord(WORD_INDEX.USER);
            // User, password and port rows follow the same pattern, reading per-channel values
            // from recProp.
            MakeTextProp(PropDataDefine.PropIndex_RecCamUID, iRow, recProp);
            setStr = new List<string>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                recProp.GetValue(PropDataDefine.PropIndex_RecCamUID, iCh, ref tmpStr);
                setStr.Add(tmpStr);
            }
            iRow.Value = setStr;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // Password
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_Password;
            iRow.Title = this.GetWord(WORD_INDEX.PASSWORD);
            MakeTextProp(PropDataDefine.PropIndex_RecCamPasswd, iRow, recProp);
            setStr = new List<string>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                recProp.GetValue(PropDataDefine.PropIndex_RecCamPasswd, iCh, ref tmpStr);
                setStr.Add(tmpStr);
            }
            iRow.Value = setStr;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // Port
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_Port;
            iRow.Title = this.GetWord(WORD_INDEX.PORT_NO);
            MakeTextProp(PropDataDefine.PropIndex_RecCamPort, iRow, recProp);
            setInt = new List<int>();
            for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
            {
                recProp.GetValue(PropDataDefine.PropIndex_RecCamPort, iCh, ref tmpInt);
                setInt.Add(tmpInt);
            }
            iRow.Value = setInt;
            pageDataDS.PageDataDT.Rows.Add(iRow);

            //------------------------------
            // 無線ポート
            //------------------------------
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            // Heading rows for the wireless section; they carry titles only.
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_WirelessPort;
            iRow.Title = this.GetWord(6000221);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = 72;
            iRow.Title = this.GetWord(6000194);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // 顔認証モード
            iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
            iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_FaceMode;
            // The row's value is the result of IsFaceMode for the current properties.
            iRow.Value = IsFaceMode(recProp);
            pageDataDS.PageDataDT.Rows.Add(iRow);

            // Lists each channel's 1-based AI privacy target number, 0 for none, as read by
            // SetAIPrivacyCamDataCopy.
            if (IsSupportedAICamera())
            {
                iRow = pageDataDS.PageDataDT.NewPageDataDTRow();
                iRow.ItemID = (int)ITEM_INDEX.CameraRegistPage_AIModelSelect;
                setInt = new List<int>();
                for (int iCh = 0; iCh < Define.RecCamNum; iCh++)
                {
                    recProp.GetValue(PropDataDefine.PropIndex_RecCam_AIPrivacyCameraNo, iCh, ref tmpInt);
                    setInt.Add(tmpInt);
                }
                iRow.Value = setInt;
                pageDataDS.PageDataDT.Rows.Add(iRow);
            }

            return pageDataDS;
        }

        #endregion


    }

}
