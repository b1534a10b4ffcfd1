/*
 * Builds the row sets (PageDataDS) behind the recording-settings list page and the event,
 * terminal-alarm, site-alarm, command-alarm, advanced-event and extension-alarm pages, reading
 * every value from the RecProperties passed in. Each method starts a new PageDataDS and appends
 * rows in display order; each row gets an ItemID from that page's PageData_No_ enum, usually a
 * Title from GetWord, and sometimes a Value. MakeComboData, MakeCheckBoxData, MakeTextProp and
 * MakeTextData fill a row from one recProp setting. Feature checks such as IsDisp_AIPrivacyGuard
 * and IsSupportedEmergencyRec decide whether some rows exist at all. The alarm pages reduce
 * per-camera flags to one camera code per alarm: 0 for none, camera number plus one, or 255 for
 * several.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
	public partial class PropEditorNXMainModel
	{
		#region 録画設定ページ
		/// <summary>
		/// 録画設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageRecordingSettingListView(RecProperties recProp)
		{
			// A new data set is built on every call; callers find items by the ItemID values from
			// PageData_No_PageRecordingSettingList, and rows appear in the order they are added
			// below.
			PageDataDS tmpPageDataDS = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			List<string> rows = null;
			List<CameraData> camDatas = null;
			string strWord = string.Empty;
			// Shared scratch output for the ref-based GetValue reads throughout the method; it is
			// reset to 0 only where a read depends on starting from zero.
			int work = 0;
			// Keyed by camera number 0 to RecCamNum-1. A true entry blanks that camera's
			// compression, resolution, frame rate, quality, frame rate mode and pre/post frame
			// rate cells, and routes its audio cell through the LRCAM_ENABLE setting.
			Dictionary<int, bool> noneSupportCamFlg = new Dictionary<int, bool>();

			//カメラタイプの取得
			camDatas = new List<CameraData>();
			// This first pass gathers camera data and flags before any row is built, because every
			// column loop below indexes camDatas and noneSupportCamFlg by camera number.
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				CameraData data = null;
				bool isNoneSupport = false;
				// GetCameraDataForRecProp returns its results through the two ref arguments; the
				// LRCAM_ENABLE check below runs only when its returned flag is false.
				bool isError = GetCameraDataForRecProp(recProp, CamNo, ref data, ref isNoneSupport);
				// Added on every pass, so camDatas[CamNo] always lines up with the camera number
				// and the flag dictionary entry.
				camDatas.Add(data);
				noneSupportCamFlg.Add(CamNo, isNoneSupport);
				if (!isError)
				{
					// Zeroed before each read so the nonzero test below starts from a known value
					// for this camera.
					work = 0;
					recProp.GetValue((int)Define.UserSettingInfo.LRCAM_ENABLE, CamNo, ref work);		//MIC有効
					// A nonzero LRCAM_ENABLE value marks the camera unsupported even when
					// GetCameraDataForRecProp did not. For example, if camera 3 reads 1 here, its
					// compression, resolution and rate cells all come out empty.
					if (work != 0) noneSupportCamFlg[CamNo] = true;										//MICは未対応扱い
				}
			}

			// The camera-name and channel-number rows carry only a title and no Value.
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.CAM_NAME;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_CAMNAME);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.CHANNEL_NO;
			row.Title = GetWord(Define.APAWordCode.CHANNEL);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.CAMERA_NAME;
			row.Title = GetWord(Define.APAWordCode.CAMERA_TYPE);
			// Each column row's Value is a List<string> with exactly RecCamNum entries, in camera
			// order, so the view can match the list position to the camera.
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// The model name is shown for every camera, including those flagged as
				// unsupported.
				rows.Add(camDatas[CamNo].ModelName);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			// 圧縮形式
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.COMPRESS_TYPE;
			row.Title = GetWord(Define.APAWordCode.COMPORESS);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// Unsupported cameras get an empty cell; the others get the compression text that
				// PropEditorCameraData derives from the camera data.
				if (noneSupportCamFlg[CamNo])
				{
					strWord = string.Empty;
				}
				else
				{
					strWord = PropEditorCameraData.GetCompressionWord(camDatas[CamNo].Compression);
				}
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//解像度
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.RESOLUTION_STR;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_RESOLUTION);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// The stored resolution code is mapped to a word ID. An ID of 0 means there is no
				// word for that code, and the cell is shown empty instead of calling GetWord.
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_RESOLUTION, CamNo, ref work);
				int wordId = RecordingSettingDataClass.GetWordID_Resolution(work);
				if (wordId != 0)
				{
					strWord = GetWord(wordId);
				}
				else
				{
					strWord = string.Empty;
				}
				// This override runs after the lookup, so an unsupported camera's cell is always
				// empty, whatever the stored resolution is.
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//フレームレート
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.FRAMERATE_STR;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_FRAMERATE);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// The frame-rate column follows the same lookup-then-blank pattern, using
				// GetWordID_Rate. The pre-event and post-event rate columns below use the same
				// mapping.
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_FRAMERATE, CamNo, ref work);
				int wordId = RecordingSettingDataClass.GetWordID_Rate(work);
				if (wordId != 0)
				{
					strWord = GetWord(wordId);
				}
				else
				{
					strWord = string.Empty;
				}
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//画質
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.QUALITY_STR;
			row.Title = GetWord(Define.APAWordCode.QUALITY);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// The quality code goes through GetWordID_Quality. As in the other columns, an ID
				// of 0 gives an empty cell and the unsupported flag overrides the result.
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_QUALITY, CamNo, ref work);
				int wordId = RecordingSettingDataClass.GetWordID_Quality(work);
				if (wordId != 0)
				{
					strWord = GetWord(wordId);
				}
				else
				{
					strWord = string.Empty;
				}
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//音声記録
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.AUDIO_STR;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_AUDIO);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				int wordId = 0;
				// The audio column is the one place where flagged cameras are not blanked. They
				// show a word derived from LRCAM_ENABLE, and supported cameras use
				// MAIN_MODEL_AUDIO.
				if (noneSupportCamFlg[CamNo])
				{
					recProp.GetValue((int)Define.UserSettingInfo.LRCAM_ENABLE, CamNo, ref work);
					// A flagged camera whose LRCAM_ENABLE is 0, flagged only by
					// GetCameraDataForRecProp, is labeled through GetWordID_Audio(0). A nonzero
					// value is passed to GetWordID_MicroAudio instead.
					if(work==0)
					{
						wordId = RecordingSettingDataClass.GetWordID_Audio(work);
					}
					else
					{
						wordId = RecordingSettingDataClass.GetWordID_MicroAudio(work);
					}
					if (wordId != 0)
					{
						strWord = GetWord(wordId);
					}
					else
					{
						strWord = string.Empty;
					}	// if (wordId != 0) else
				}
				else
				{
					// Supported cameras read their audio code from MAIN_MODEL_AUDIO and map it
					// with GetWordID_Audio; a word ID of 0 leaves the cell empty.
					recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_AUDIO, CamNo, ref work);
					wordId = RecordingSettingDataClass.GetWordID_Audio(work);
					if (wordId != 0)
					{
						strWord = GetWord(wordId);
					}
					else
					{
						strWord = string.Empty;
					}
				}
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//フレームレートモード
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.FRAMERATE_MODE;
			row.Title = GetWord(Define.APAWordCode.FRAMERATE_MODE);
			int[] modeIDs = null;
			// The list of allowed frame-rate-mode IDs is fetched once and shared by all cameras.
			recProp.GetOption((int)Define.UserSettingInfo.MAIN_MODEL_FRAMERATEMODE, ref modeIDs);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				// Starts empty, so a stored mode that is not in modeIDs shows as an empty cell.
				strWord = string.Empty;
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_FRAMERATEMODE, CamNo, ref work);
				// Linear search for the stored mode among the option IDs; the first match ends the
				// search.
				for (int j = 0; j < modeIDs.Length; j++)
				{
					if (work == modeIDs[j])
					{
						// The label comes from recProp.GetString for that option ID, not from
						// GetWord, so this column shows whatever text recProp holds for the mode.
						strWord = recProp.GetString((int)Define.UserSettingInfo.MAIN_MODEL_FRAMERATEMODE, modeIDs[j]);
						break;
					}
				}
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする

				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//フレームレート（プリ）
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			// Pre-event frame rate: the same GetWordID_Rate mapping and blanking as the main
			// frame-rate column, but read from MAIN_MODEL_PREFRAMERATE.
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.PREEVENT_FRAMERATE_STR;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_PREALARM_FRAMERATE);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_PREFRAMERATE, CamNo, ref work);
				int wordId = RecordingSettingDataClass.GetWordID_Rate(work);
				if (wordId != 0)
				{
					strWord = GetWord(wordId);
				}
				else
				{
					strWord = string.Empty;
				}
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする

				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			//フレームレート（ポスト）
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			// Post-event frame rate, read from MAIN_MODEL_POSTFRAMERATE and handled exactly like
			// the pre-event column.
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.POSTEVENT_FRAMERATE_STR;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_POST_ALARM_FRAMERATE);
			rows = new List<string>();
			for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
			{
				recProp.GetValue((int)Define.UserSettingInfo.MAIN_MODEL_POSTFRAMERATE, CamNo, ref work);
				int wordId = RecordingSettingDataClass.GetWordID_Rate(work);
				if (wordId != 0)
				{
					strWord = GetWord(wordId);
				}
				else
				{
					strWord = string.Empty;
				}
				if (noneSupportCamFlg[CamNo]) strWord = string.Empty;			//MIC, MIC対応、未対応関わらず未対応の表記にする
				rows.Add(strWord);
			}
			row.Value = rows;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			// A trailing label row with a title only, added after all the per-camera columns.
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageRecordingSettingList.REC_SETTING_LABEL;
			row.Title = GetWord(Define.APAWordCode.REC_SETTING_LABEL);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			return tmpPageDataDS;
		}
		#endregion // 録画設定ページ

		#region イベント設定ページ
		/// <summary>
		/// イベント設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventSetupView(RecProperties recProp)
		{
			// Rows on this page are a mix of title-only labels, combo rows and checkbox rows, all
			// filled from recProp by the Make helpers.
			PageDataDS tmpPageDataDS = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			bool bflg = false;

			// イベント定義前面に表示
			bflg = true;
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.EVEDEF_FRONT;
			row.Value = bflg;
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			// 繰り返し発生
			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			// A label row with a title and no Value.
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.EVEDEF_REPET;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_FORCESEQ);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_ALARM;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_ALARM);
			// Fills the row from the ALARM_SEQUENCE setting. Every sequence combo on this page
			// passes the same four trailing arguments: false, false, -1, -1.
			MakeComboData((int)Define.UserSettingInfo.ALARM_SEQUENCE,
				row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_ACSEN;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_ACSEN);
			MakeComboData((int)Define.UserSettingInfo.ACS_SEQUENCE,
				row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_MOTION;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_MOTION);
			MakeComboData((int)Define.UserSettingInfo.MOTION_SEQUENCE,
				row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_CHANGE;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_CHANGE);
			MakeComboData((int)Define.UserSettingInfo.CHANGE_SEQUENCE,
				row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			// This row exists only when IsDisp_AIPrivacyGuard is true, so the row count varies and
			// consumers must look rows up by ItemID, not by position.
			if (IsDisp_AIPrivacyGuard())
			{
				row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_AIPRIVACYGUARD;			//AIプライバシーガード
				row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_AIPRIVACYGUARD);
				MakeComboData((int)Define.UserSettingInfo.AIPRIVACYGUARD_SEQUENCE,
					row, recProp, false, false, -1, -1);
				tmpPageDataDS.PageDataDT.Rows.Add(row);
			}

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SEQ_DEFAULT;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SEQ_DEFAULT);
			MakeComboData((int)Define.UserSettingInfo.MAKEBACKUP_DEFAULT_SEQUENCE,
				row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			// A label row with a title only.
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.RIFLAG;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_RIFLAG);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SRIREC_ALARM;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SRIREC_ALARM);
			// All these checkboxes read the same EVEDEF_ENABLE setting at different indexes: 0 for
			// alarm, 1 for the ACSEN row, 2 for motion and 3 for face alarm.
			MakeCheckBoxData((int)Define.UserSettingInfo.EVEDEF_ENABLE, row, recProp, false, 0, -1);

			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SRIREC_ACSEN;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SRIREC_ACSEN);
			MakeCheckBoxData((int)Define.UserSettingInfo.EVEDEF_ENABLE, row, recProp, false, 1, -1);

			tmpPageDataDS.PageDataDT.Rows.Add(row);

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SRIREC_MOTION;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SRIREC_MOTION);
			MakeCheckBoxData((int)Define.UserSettingInfo.EVEDEF_ENABLE, row, recProp, false, 2, -1);

			tmpPageDataDS.PageDataDT.Rows.Add(row);

			// Index 3 of EVEDEF_ENABLE is only exposed when IsAlarmEventFaceAlarm is true;
			// otherwise no row is added for it.
			if (IsAlarmEventFaceAlarm())
			{
				row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				row.ItemID = (Int32)Define.PageData_No_PageEventSetup.SRIREC_FACEALARM;
				row.Title = GetWord(Define.APAWordCode.RECPROP_V4_SRIREC_FACEALARM);
				MakeCheckBoxData((int)Define.UserSettingInfo.EVEDEF_ENABLE, row, recProp, false, 3, -1);
				tmpPageDataDS.PageDataDT.Rows.Add(row);
			}

			row = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			row.ItemID = (Int32)Define.PageData_No_PageEventSetup.EVEDEF_MOVE_TIM;
			row.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_TRANSITION);
			// The transition-timing combo reads the RIFLAG_BK setting.
			MakeComboData(
				(Int32)Define.UserSettingInfo.RIFLAG_BK, row, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(row);

			return tmpPageDataDS;
		}
		#endregion // イベント設定ページ

		#region 端子アラーム設定ページ
		/// <summary>
		/// 端子アラーム設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventTrmAlmView(RecProperties recProp)
		{
			PageDataDS tmpPageDataDS = new PageDataDS();
			PageDataDS.PageDataDTRow tmpHeaderRow;
			PageDataDS.PageDataDTRow tmpAlarmCamRow;
			PageDataDS.PageDataDTRow tmpAlarmCamChRow;
			PageDataDS.PageDataDTRow tmpAlarmCounterRow;
			PageDataDS.PageDataDTRow tmpAlarmPriorityRow;
			int work;
			int ii;
			int numCam;
			int bflg;
			// One element per terminal alarm. These arrays become the Values of the per-alarm
			// column rows once the loop below has filled them.
			int[] alarmCams = new int[Define.TermAlarmNum];
			int[] alarmCamChs = new int[Define.TermAlarmNum];
			int[] alarmCounters = new int[Define.TermAlarmNum];
			int[] alarmPriorities = new int[Define.TermAlarmNum];

			// 端子アラームヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TITLE_TERM_ALARM;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_TERM_ALARM);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// 優先度
			tmpAlarmPriorityRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			// The page-wide priority and display-time combos are added right away. The per-alarm
			// column rows further down reuse the same variables for new rows.
			tmpAlarmPriorityRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_PRIORITY;
			tmpAlarmPriorityRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_TROG_PRIORITY);
			MakeComboData((Int32)Define.UserSettingInfo.TRG_ALL_PRIORITY,
				tmpAlarmPriorityRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmPriorityRow);

			// 表示時間
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_COUNTER;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.TRG_ALL_COUNTER,
				tmpAlarmCounterRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);

			// 個別設定一覧ヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TITLE_INDIV_SETUPLIST;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_INDIV_SETUPLIST);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// 端子番号見出し
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_NO_HEAD;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_TERM_ALARM_NO);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// カメラ選択見出し
			tmpAlarmCamRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_CAMERA_HEAD;
			tmpAlarmCamRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_CAMERA);
			// Column combos pass true as the fifth argument, while the page-wide combos above pass
			// false.
			MakeComboData((Int32)Define.UserSettingInfo.TRG_CAM,
				tmpAlarmCamRow, recProp, false, true, -1, -1);

			// カメラCH見出し
			tmpAlarmCamChRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamChRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_CAMERACH_HEAD;
			tmpAlarmCamChRow.Title = GetWord(Define.APAWordCode.RECPROP_COULMN_CAMERACH);
			// The camera-channel column gets text properties from TRG_CAM_CH, and its Value is
			// filled with the per-alarm channels below.
			MakeTextProp((Int32)Define.UserSettingInfo.TRG_CAM_CH, tmpAlarmCamChRow, recProp);

			// 表示時間見出し
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_COUNTER_HEAD;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.TRG_COUNTER,
				tmpAlarmCounterRow, recProp, false, true, -1, -1);

			// 優先度見出し
			tmpAlarmPriorityRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmPriorityRow.ItemID = (Int32)Define.PageData_No_PageEventTrmAlm.TA_PRIORITY_HEAD;
			tmpAlarmPriorityRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_PRIORITY);
			MakeComboData((Int32)Define.UserSettingInfo.TRG_PRIORITY,
				tmpAlarmPriorityRow, recProp, false, true, -1, -1);

            for (ii = 0; ii < Define.TermAlarmNum; ii++)
			{
				// Every per-alarm slot is cleared before scanning, so an alarm with no flagged
				// camera ends with camera code 0 and channel 0.
				numCam = 0;
				alarmCams[ii] = 0;
				alarmCamChs[ii] = 0;
				alarmCounters[ii] = 0;
				alarmPriorities[ii] = 0;

				work = 0;
				bflg = 0;
				// Scans every camera for alarm ii; a nonzero TRG_CAM flag means that camera is
				// assigned to the alarm.
				for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
				{
					recProp.GetValue(
						(Int32)Define.UserSettingInfo.TRG_CAM,
						ii, CamNo, ref bflg);
					if (bflg != 0)
					{
						numCam++;
						// Only the first flagged camera records its channel. The camera is stored
						// as CamNo+1 so that 0 can keep meaning no camera.
						if (alarmCams[ii] == 0)
						{
							recProp.GetValue(
								(Int32)Define.UserSettingInfo.TRG_CAM_CH,
								ii, CamNo, ref work);
							alarmCams[ii] = CamNo + 1;
							alarmCamChs[ii] = work;
						}
					}
				}
				// Several flagged cameras collapse to code 255. For example, if alarm 2 flags
				// cameras 0 and 4, alarmCams[2] first becomes 1 with camera 0's channel, then
				// numCam reaches 2 and alarmCams[2] becomes 255, while the channel stays camera
				// 0's.
				if (numCam > 1)
				{
					alarmCams[ii] = 255;
				}

				// Display time and priority are per-alarm values read with the overload that takes
				// no camera number.
				recProp.GetValue(
					(Int32)Define.UserSettingInfo.TRG_COUNTER,
					ii, ref work);
				alarmCounters[ii] = work;

				recProp.GetValue(
					(Int32)Define.UserSettingInfo.TRG_PRIORITY,
					ii, ref work);
				alarmPriorities[ii] = work;
			}

			// The arrays are assigned as Values before the rows are appended, so the column rows
			// are complete when they join the table.
			tmpAlarmCamRow.Value = alarmCams;
			tmpAlarmCamChRow.Value = alarmCamChs;
			tmpAlarmCounterRow.Value = alarmCounters;
			tmpAlarmPriorityRow.Value = alarmPriorities;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamChRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmPriorityRow);

			return tmpPageDataDS;
		}
		#endregion // 端子アラーム設定ページ

		#region 境内アラーム設定ページ
		/// <summary>
		/// 境内アラーム設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventSiteAlmView(RecProperties recProp)
		{
			PageDataDS tmpPageDataDS = new PageDataDS();
			PageDataDS.PageDataDTRow tmpHeaderRow;
			PageDataDS.PageDataDTRow tmpAlarmCamRow;
			PageDataDS.PageDataDTRow tmpAlarmCamChRow;
			PageDataDS.PageDataDTRow tmpAlarmCounterRow;
			PageDataDS.PageDataDTRow tmpAlarmPriorityRow;

			int work;
			int ii;
			int numCam;
			int bflg;
			// The arrays are sized by RecCamNum, with one entry per channel, and the outer loop
			// runs over the same count. This page has no per-entry priority column.
			int[] alarmCams = new int[Define.RecCamNum];
			int[] alarmCamChs = new int[Define.RecCamNum];
			int[] alarmCounters = new int[Define.RecCamNum];
			// The per-channel AI crossing visibility flags, delivered in their own row at the end
			// of the page.
			bool[] supportVisible = new bool[Define.RecCamNum];

			// 境内アラームヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.TITLE;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_ETC_ALARM);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// 優先度
			tmpAlarmPriorityRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmPriorityRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_PRIORITY;
			tmpAlarmPriorityRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_TROG_PRIORITY);
			MakeComboData((Int32)Define.UserSettingInfo.VI_ALL_PRIORITY,
				tmpAlarmPriorityRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmPriorityRow);

			// 表示時間
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_COUNTER;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.VI_ALL_COUNTER,
				tmpAlarmCounterRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);

			// 個別設定一覧ヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_INDIV_SETUPLIST;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_ETC_INDIV_SETUPLIST);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// チャンネル見出し
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_CHANNEL_HEAD;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.CHANNEL);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// カメラ選択見出し
			tmpAlarmCamRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_CAMERA_HEAD;
			tmpAlarmCamRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_CAMERA);
			MakeComboData((Int32)Define.UserSettingInfo.VI_CAM,
				tmpAlarmCamRow, recProp, false, true, -1, -1);

			// カメラCH見出し
			tmpAlarmCamChRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamChRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_CAMERACH_HEAD;
			tmpAlarmCamChRow.Title = GetWord(Define.APAWordCode.RECPROP_COULMN_CAMERACH);
			// The camera-channel column takes its text properties from VI_CAM_CH.
			MakeTextProp((Int32)Define.UserSettingInfo.VI_CAM_CH, tmpAlarmCamChRow, recProp);

			// 表示時間見出し
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_COUNTER_HEAD;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.VI_COUNTER,
				tmpAlarmCounterRow, recProp, false, true, -1, -1);

			for (ii = 0; ii < Define.RecCamNum; ii++)
			{
				numCam = 0;
				alarmCams[ii] = 0;
				alarmCamChs[ii] = 0;
				alarmCounters[ii] = 0;

				work = 0;
				bflg = 0;
				// Defaults to hidden; it can only become true when IsSupportedAICamera holds and
				// VI_AICROSSBARENABLE is positive.
				supportVisible[ii] = false;
				if (IsSupportedAICamera())
				{
					recProp.GetValue((Int32)Define.UserSettingInfo.VI_AICROSSBARENABLE, ii, ref work);
					if (work > 0) supportVisible[ii] = true;
					// Reset after the visibility read so the channel value below starts from zero.
					work = 0;
				}

				// Same camera collapse as on the terminal page: 0 for none, the first flagged
				// camera plus one, or 255 when several cameras are flagged.
				for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
				{
					recProp.GetValue(
						(Int32)Define.UserSettingInfo.VI_CAM,
						ii, CamNo, ref bflg);
					if (bflg != 0)
					{
						numCam++;
						if (alarmCams[ii] == 0)
						{
							recProp.GetValue(
								(Int32)Define.UserSettingInfo.VI_CAM_CH,
								ii, CamNo, ref work);
							alarmCams[ii] = CamNo + 1;
							alarmCamChs[ii] = work;
						}
					}
				}
				if (numCam > 1)
				{
					alarmCams[ii] = 255;
				}

				recProp.GetValue(
					(Int32)Define.UserSettingInfo.VI_COUNTER,
					ii, ref work);
				// The display time is read per channel with the overload that takes no camera
				// number.
				alarmCounters[ii] = work;
			}

			tmpAlarmCamRow.Value = alarmCams;
			tmpAlarmCamChRow.Value = alarmCamChs;
			tmpAlarmCounterRow.Value = alarmCounters;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamChRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);

			// AI対応カメラに対応してなければ、AI横断を非表示にする
			PageDataDS.PageDataDTRow supportVisibleRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			supportVisibleRow.ItemID = (Int32)Define.PageData_No_PageEventSiteAlm.VI_AICROSS_VISIBLE;
			supportVisibleRow.Value = supportVisible;
			tmpPageDataDS.PageDataDT.Rows.Add(supportVisibleRow);

			return tmpPageDataDS;
		}
		#endregion // 境内アラーム設定ページ

		#region コマンドアラーム設定ページ
		/// <summary>
		/// コマンドアラーム設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventCmdAlmView(RecProperties recProp)
		{
			PageDataDS tmpPageDataDS = new PageDataDS();
			PageDataDS.PageDataDTRow tmpHeaderRow;
			PageDataDS.PageDataDTRow tmpAlarmCamRow;
			PageDataDS.PageDataDTRow tmpAlarmCamChRow;
			PageDataDS.PageDataDTRow tmpAlarmCounterRow;
			PageDataDS.PageDataDTRow tmpAlarmPriorityRow;
			int work;
			int ii;
			int numCam;
			int bflg;
			// A fixed count of 128 command alarms. The array sizes and the loop bound below must
			// stay equal, or the loop will index past the arrays.
			int[] alarmCams = new int[128];
			int[] alarmCamChs = new int[128];
			int[] alarmCounters = new int[128];

			// コマンドアラームヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.TITLE;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_CMD_ALARM);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// 優先度
			tmpAlarmPriorityRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmPriorityRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_PRIORITY;
			tmpAlarmPriorityRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_TROG_PRIORITY);
			MakeComboData((Int32)Define.UserSettingInfo.CA_ALL_PRIORITY,
				tmpAlarmPriorityRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmPriorityRow);

			// 表示時間
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_COUNTER;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.CA_ALL_COUNTER,
				tmpAlarmCounterRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);

			// 個別設定一覧ヘッダ
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_INDIV_SETUPLIST;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_CMD_INDIV_SETUPLIST);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// コマンド番号見出し
			tmpHeaderRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpHeaderRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_NO_HEAD;
			tmpHeaderRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_CMD_ALARM_NO);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpHeaderRow);

			// カメラ選択見出し
			tmpAlarmCamRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_CAMERA_HEAD;
			tmpAlarmCamRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_CAMERA);
			// The command-alarm columns mirror the terminal-alarm page without the per-entry
			// priority, and use the CA_ settings.
			MakeComboData((Int32)Define.UserSettingInfo.CA_CAM,
				tmpAlarmCamRow, recProp, false, true, -1, -1);

			// カメラCH見出し
			tmpAlarmCamChRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCamChRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_CAMERACH_HEAD;
			tmpAlarmCamChRow.Title = GetWord(Define.APAWordCode.RECPROP_COULMN_CAMERACH);
			MakeTextProp((Int32)Define.UserSettingInfo.CA_CAM_CH, tmpAlarmCamChRow, recProp);

			// 表示時間見出し
			tmpAlarmCounterRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpAlarmCounterRow.ItemID = (Int32)Define.PageData_No_PageEventCmdAlm.CA_COUNTER_HEAD;
			tmpAlarmCounterRow.Title = GetWord(Define.APAWordCode.RECPROP_COLUMN_VALID_TIME);
			MakeComboData((Int32)Define.UserSettingInfo.CA_COUNTER,
				tmpAlarmCounterRow, recProp, false, true, -1, -1);

			// Each command alarm collapses its flagged cameras to 0, the first camera plus one, or
			// 255, keeping the first flagged camera's CA_CAM_CH value.
			for (ii = 0; ii < 128; ii++)
			{
				numCam = 0;
				alarmCams[ii] = 0;
				alarmCamChs[ii] = 0;
				alarmCounters[ii] = 0;

				work = 0;
				bflg = 0;
				for (int CamNo = 0; CamNo < Define.RecCamNum; CamNo++)
				{
					recProp.GetValue(
						(Int32)Define.UserSettingInfo.CA_CAM,
						ii, CamNo, ref bflg);
					if (bflg != 0)
					{
						numCam++;
						if (alarmCams[ii] == 0)
						{
							recProp.GetValue(
								(Int32)Define.UserSettingInfo.CA_CAM_CH,
								ii, CamNo, ref work);
							alarmCams[ii] = CamNo + 1;
							alarmCamChs[ii] = work;
						}
					}
				}
				if (numCam > 1)
				{
					alarmCams[ii] = 255;
				}

				// The display time is per command alarm and does not depend on a camera.
				recProp.GetValue(
					(Int32)Define.UserSettingInfo.CA_COUNTER,
					ii, ref work);
				alarmCounters[ii] = work;
			}

			tmpAlarmCamRow.Value = alarmCams;
			tmpAlarmCamChRow.Value = alarmCamChs;
			tmpAlarmCounterRow.Value = alarmCounters;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCamChRow);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpAlarmCounterRow);

			return tmpPageDataDS;
		}
		#endregion // コマンドアラーム設定ページ

		#region イベント設定(詳細編集)ページ
		/// <summary>
		/// イベント設定(詳細編集)ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventAdvancedView(RecProperties recProp)
		{
			PageDataDS tmpPageDataDS = new PageDataDS();
			// The first row is a combo from BK_START_CAM, created and filled before it is added.
			PageDataDS.PageDataDTRow tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_CAM;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_CAM);
			MakeComboData((Int32)Define.UserSettingInfo.BK_START_CAM,
				tmpRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_EVEDEF;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_EVEDEF);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// プレイアラーム
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_PREALARM;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_PREALARM);
			MakeComboData((Int32)Define.UserSettingInfo.PREALARM_TIME,
				tmpRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 境内アラーム
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_ETCIRA;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_ETCIRA);
			// The same row gets text properties and text data from ETCIRA_TIME. MakeTextProp runs
			// first, then MakeTextData.
			MakeTextProp((Int32)Define.UserSettingInfo.ETCIRA_TIME,
				tmpRow, recProp);
			MakeTextData((Int32)Define.UserSettingInfo.ETCIRA_TIME,
				tmpRow, recProp, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 緊急移行
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_EMERGENCY_SWITCHING;
			// Only the title depends on emergency-recording support; the combo always reads
			// EMG_CHANGE_MODE.
			if (IsSupportedEmergencyRec())
			{
				tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EMERGENCY_SWITCHING);
			}
			else
			{
				tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_EMG);
			}
			MakeComboData((Int32)Define.UserSettingInfo.EMG_CHANGE_MODE,
				tmpRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 手動DBバックアップの優先度
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_MANUAL_DB_BACKUP_PRIORITY;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_SCHMAN_DBBACKUP_PRIORITY);
			MakeComboData((Int32)Define.UserSettingInfo.MAKEBACKUP_MANUAL_PRIORITY,
				tmpRow, recProp, false, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// サブストリーム設定プロパティの使用[集約する前のコンポーネントを保持するための]
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.USE_SUBSTREAM_SET_PROP;
			// The Value comes from the model field _subStreamSetPropriety, not from recProp.
			tmpRow.Value = _subStreamSetPropriety;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// VMSで運用する録画の表示[集約する前のコンポーネントを保持するための]
			if (IsDisp_SubStreamRecView())
			{
				tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.VMS_REC;
				// Added only when IsDisp_SubStreamRecView is true, with a constant false Value.
				tmpRow.Value = false;
				tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);
			}

			//# 説明文
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EVEDEF_EXPLANATION;
			// The two words are joined by a newline and used as a format string with no arguments.
			// Doubled braces in the words collapse to single braces, and any {n} placeholder would
			// throw FormatException.
			tmpRow.Title = string.Format(
				GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_EXPLANATION) + "\n" +
				GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_EXPLANATION_NOTE), new object[0]);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// バックアップ対象外のとき
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.MATCHING_LABEL;
			// A label row, followed by two checkbox rows read from CONDITION_ENABLE and
			// CONDITION_ALARM_ENABLE.
			tmpRow.Title = GetWord(Define.APAWordCode.AIMATCHING_OPTION_TITLE);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.MATCHING_ENABLE;
			tmpRow.Title = GetWord(Define.APAWordCode.AIMATCHING_OPTION_NO_EXCLUDE);
			MakeCheckBoxData(
				(Int32)Define.UserSettingInfo.CONDITION_ENABLE,
				tmpRow, recProp, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// バックアップ対象外の保存のとき
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.MATCHING_ALARM_ENABLE;
			tmpRow.Title = GetWord(Define.APAWordCode.AIMATCHING_OPTION_DETECT_EXCLUDE);
			MakeCheckBoxData(
				(Int32)Define.UserSettingInfo.CONDITION_ALARM_ENABLE,
				tmpRow, recProp, false, -1, -1);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// With emergency recording supported, a title-only header row and a stop-timer combo
			// read from EMERGENCY_CCTVB_STOP_TIME are added.
			if (IsSupportedEmergencyRec())
			{
				tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EMG_REC;
				tmpRow.Title = GetWord(Define.APAWordCode.EMG_RELATED_TITLE);
				tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

				tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EMG_STOP_TIMER;
				tmpRow.Title = GetWord(Define.APAWordCode.EMG_STOP_TIMER);
				MakeComboData((Int32)Define.UserSettingInfo.EMERGENCY_CCTVB_STOP_TIME,
					tmpRow, recProp, false, false, -1, -1);
				tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);
			}

			// 拡張アラームの終了イベント追加を使用
			if (IsSupportedEveRecExtend())
			{
				tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
				tmpRow.ItemID = (Int32)Define.PageData_No_PageEventAdvanced.EXTEE_ALARM_FINISH_EVE;
				tmpRow.Title = GetWord(Define.APAWordCode.EXTEE_ALARM_FINISH_EVE);
				MakeCheckBoxData((Int32)Define.UserSettingInfo.EEXTEE_ALARM_FINISH_ENABLE,
					tmpRow, recProp, false, -1, -1);
				tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);
			}

			return tmpPageDataDS;
		}
		#endregion // イベント設定(詳細編集)ページ

		#region 拡張アラーム設定(詳細編集)設定ページ
		/// <summary>
		/// 拡張アラーム設定(詳細編集)設定ページのデータ取得処理
		/// </summary> 
		public PageDataDS GetPageData_PageEventExtensionAlarmView(RecProperties recProp)
		{
			PageDataDS tmpPageDataDS;
			PageDataDS.PageDataDTRow tmpRow;
			List<string> ListName;
			List<int> ListTime;

			// ページ作成
			tmpPageDataDS = new PageDataDS();

			// 項目　拡張アラーム終了時のイベントタイトル
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventExtensionAlarm.EXTEE_ALARM_FINISH_EVE_TITLE;
			// Uses the same RECPROP_V4_EVEDEF_CAM word as the first row of the advanced event
			// page.
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EVEDEF_CAM);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 項目　見出し イベント名
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventExtensionAlarm.EXTEE_ALARM_FILSH_EVE_HL_NAME;
			tmpRow.Title = GetWord(Define.APAWordCode.RECPROP_V4_EXTEE_ALARM_NAME);
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 項目　拡張アラーム終了イベント名
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventExtensionAlarm.EXTEE_ALARM_FINISH_EVENT_NAME;
			tmpRow.Title = GetWord(Define.APAWordCode.EXTEE_ALARM_COL_NAME);
			// Text properties come from EXTEE_ALARM_FINISH_EVENT_NAME; the Value is replaced below
			// by the list of eight names.
			MakeTextProp((Int32)Define.UserSettingInfo.EXTEE_ALARM_FINISH_EVENT_NAME, tmpRow, recProp);

			//値の取得またはリストに記憶する処理
			ListName = new List<string>();
			// A fixed eight finish events are read by index 0 to 7, each into a fresh empty
			// string, so the list always has eight entries.
			for (Int32 i = 0; i < 8; i++)
			{
				string work = string.Empty;
				recProp.GetValue((Int32)Define.UserSettingInfo.EXTEE_ALARM_FINISH_EVENT_NAME,
								 i, ref work);
				ListName.Add(work);
			}
			// The Value is a List<string> in event-index order.
			tmpRow.Value = ListName;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			// 項目　拡張アラーム終了イベントプレ記録時間
			tmpRow = tmpPageDataDS.PageDataDT.NewPageDataDTRow();
			tmpRow.ItemID = (Int32)Define.PageData_No_PageEventExtensionAlarm.EXTEE_ALARM_FINISH_EVENT_TIME;
			tmpRow.Title = GetWord(Define.APAWordCode.EXTEE_ALARM_COL_TIME);
			MakeTextProp(
				(Int32)Define.UserSettingInfo.EXTEE_ALARM_FINISH_EVENT_PREREC_TIME, tmpRow, recProp);

			//値の取得またはリストに記憶する処理
			ListTime = new List<int>();
			// The pre-record times for the same eight events, read by the same indexes so each
			// time lines up with its name.
			for (Int32 i = 0; i < 8; i++)
			{
				Int32 work = 0;
				recProp.GetValue((Int32)Define.UserSettingInfo.EXTEE_ALARM_FINISH_EVENT_PREREC_TIME,
								 i, ref work);
				ListTime.Add(work);
			}
			// The Value is a List<int>, parallel to the name list in the previous row.
			tmpRow.Value = ListTime;
			tmpPageDataDS.PageDataDT.Rows.Add(tmpRow);

			return tmpPageDataDS;
		}
		#endregion // 拡張アラーム設定(詳細編集)設定ページ
	}
}
