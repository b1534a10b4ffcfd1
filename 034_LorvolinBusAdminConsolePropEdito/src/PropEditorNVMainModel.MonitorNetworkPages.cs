/*
 * Builds the row tables behind several property-editor pages: event alarm lists, face alarm lists,
 * monitor settings, and network and DDNS settings, all read from a RecProperties source. Each
 * method creates a new PageDataDS, appends rows keyed by a numeric ItemID with a title from
 * GetWord, and returns the table. Row values come from the shared MakeComboData, MakeTextProp,
 * MakeTextData, MakeCheckBoxData and MakeByteArray helpers, or from direct recProp.GetValue reads
 * into arrays and lists. Rows appear in the table in the order they are added. Some rows, and some
 * read paths, exist only when the RecType and RecVersion checks on the model pass.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
	public partial class PropEditorNVMainModel
	{
		//性能一覧用-----------------------------------------------
		/// <summary>
		/// GetPageData_PageEventCmdAlmViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageEventCmdAlmView(RecProperties recProp)
		{
			// Each call starts from a fresh dataset, so nothing carries over between pages or
			// between calls.
			PageDataDS pageData = new PageDataDS();
			// The three named rows are created before the alarm loop but added only after it has
			// filled their Value arrays. They therefore sit at the end of the table, after the
			// plain header rows.
			PageDataDS.PageDataDTRow row, camRecRow, presetRow, almOutRow;
			int recCamCount, value, preset;
			// The three arrays are sized 128 to match the alarm-number loop below. Changing the
			// loop bound without resizing them would overrun or leave unused entries.
			int[] camRecs = new int[128];
			int[] presets = new int[128];
			int[] almOuts = new int[128];

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 148;
			row.Title = GetWord(4000201);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 149;
			row.Title = GetWord(4000204);
			MakeComboData(GetKind_RECEvtCmdAlmAlmModeNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 150;
			row.Title = GetWord(4200071);
			MakeComboData(GetKind_RECEvtCmdAlmLogWriteNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 151;
			row.Title = GetWord(4001001);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 152;
			row.Title = GetWord(4200074);
			pageData.PageDataDT.Rows.Add(row);

			// These combo settings are applied now, but the row's Value is replaced by the camRecs
			// array after the loop.
			camRecRow = pageData.PageDataDT.NewPageDataDTRow();
			camRecRow.ItemID = 153;
			camRecRow.Title = GetWord(2232002);
			MakeComboData(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), camRecRow, recProp, false, true, -1, -1);

			presetRow = pageData.PageDataDT.NewPageDataDTRow();
			presetRow.ItemID = 154;
			presetRow.Title = GetWord(4000213);
			MakeTextProp(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3Disp(), presetRow, recProp);

			almOutRow = pageData.PageDataDT.NewPageDataDTRow();
			almOutRow.ItemID = 155;
			almOutRow.Title = GetWord(4000214);
			MakeComboData(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), almOutRow, recProp, false, true, -1, -1);

			// For each alarm, the loop scans every camera and summarises the result in three
			// parallel arrays. Say camNo 1 and camNo 4 are nonzero. On the first hit camRecs
			// becomes 2 (camNo + 1), and presets takes camNo 1's preset. The second hit only
			// raises recCamCount to 2, so camRecs is then set to 99 while presets keeps camNo 1's
			// preset. An alarm with no camera set leaves 0 in both arrays.
			for (int almNo = 0; almNo < 128; almNo++)
			{
				// The counters and scratch values are reset per alarm so that one alarm's results
				// never leak into the next.
				recCamCount = 0;
				camRecs[almNo] = 0;
				presets[almNo] = 0;
				almOuts[almNo] = 0;
				value = 0;
				preset = 0;
				for (int camNo = 0; camNo < Define.RecCamNum; camNo++)
				{
					recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoCamRecNv3(), almNo, camNo, ref value);
					if (value != 0)
					{
						recCamCount++;
						// camNo + 1 is always at least 1, so a zero here means no camera has been
						// recorded yet. Only the first nonzero camera's number and preset are
						// stored.
						if (camRecs[almNo] == 0)
						{
							recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoCamPresetNv3(), almNo, camNo, ref preset);
							camRecs[almNo] = camNo + 1;
							presets[almNo] = preset;
						}
					}
				}
				// The value 99 marks "more than one camera" in place of a camera number. The
				// preset stays that of the first camera found.
				if (recCamCount > 1)
				{
					camRecs[almNo] = 99;
				}
				// value is reused here. The alarm-output read takes only the alarm index, not a
				// camera index.
				recProp.GetValue(GetKind_RECEvtCmdAlmAlmNoAlmOutNv3(), almNo, ref value);
				almOuts[almNo] = value;
			}

			// The arrays are attached as whole values, and the rows are added in camera, preset,
			// alarm-output order.
			camRecRow.Value = camRecs;
			presetRow.Value = presets;
			almOutRow.Value = almOuts;
			pageData.PageDataDT.Rows.Add(camRecRow);
			pageData.PageDataDT.Rows.Add(presetRow);
			pageData.PageDataDT.Rows.Add(almOutRow);

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageEventFaceAlmViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageEventFaceAlmView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row, checkRow, almOutRow, comboRow;
			int intValue = 0;
			bool boolValue = false;
			// All per-face arrays share Define.RecFaceNum as their length and as the bound of both
			// face loops.
			bool[] checkValues = new bool[Define.RecFaceNum];
			bool[] almOuts = new bool[Define.RecFaceNum];
			int[] comboValues = new int[Define.RecFaceNum];
			bool isExtended = false;

			// Extended rows appear only for NV300 with RecVersion, cast to int, of at least 6.
			// This flag governs rows 157, 163 and 165.
			if (RecType == Define.NvRecType.NV300 && (int)RecVersion >= 6)
			{
				isExtended = true;
			}

			// Row 156 carries the extended flag itself, with no title, so whatever reads the table
			// can tell whether the extended rows follow.
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 156;
			row.Value = isExtended;
			pageData.PageDataDT.Rows.Add(row);

			if (isExtended)
			{
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 157;
				// Property 841 is read as a single int, with no face index, into row 157.
				recProp.GetValue(841, ref intValue);
				row.Value = intValue;
				pageData.PageDataDT.Rows.Add(row);
			}

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 158;
			row.Title = GetWord(4000202);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 159;
			row.Title = GetWord(4000204);
			MakeComboData(GetKind_RECEvtFaceAlmAlmModeNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 160;
			row.Title = GetWord(4200071);
			MakeComboData(GetKind_RECEvtFaceAlmLogWriteNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 161;
			row.Title = GetWord(4000210);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 162;
			row.Title = GetWord(2232005);
			pageData.PageDataDT.Rows.Add(row);

			// ItemID 164 is added before the extended rows 163 and 165, so the table order does
			// not follow ItemID order.
			almOutRow = pageData.PageDataDT.NewPageDataDTRow();
			almOutRow.ItemID = 164;
			almOutRow.Title = GetWord(4000216);
			MakeComboData(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), almOutRow, recProp, false, true, 0, -1);
			for (int faceNo = 0; faceNo < Define.RecFaceNum; faceNo++)
			{
				// The face alarm output is read two ways. On 130-and-over it is read directly as
				// bool. Otherwise it is read as int, and only the exact value 1 counts as true, so
				// 0 or 2 both give false.
				if (Is_130AndOver(RecType, RecVersion))
				{
					recProp.GetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), faceNo, ref boolValue);
				}
				else
				{
					recProp.GetValue(GetKind_RECEvtFaceAlmAlmNoAlmOutNv3(), faceNo, ref intValue);
					boolValue = (intValue == 1);
				}
				almOuts[faceNo] = boolValue;
			}
			almOutRow.Value = almOuts;
			pageData.PageDataDT.Rows.Add(almOutRow);

			// The extended check and combo rows are filled per face and appended after the
			// alarm-output row.
			if (isExtended)
			{
				checkRow = pageData.PageDataDT.NewPageDataDTRow();
				checkRow.ItemID = 163;
				checkRow.Title = GetWord(6040105);
				MakeCheckBoxData(844, checkRow, recProp, true, 0, -1);

				comboRow = pageData.PageDataDT.NewPageDataDTRow();
				comboRow.ItemID = 165;
				comboRow.Title = GetWord(4000238);
				MakeComboData(845, comboRow, recProp, false, true, 0, -1);

				// For each face, property 844 is read as bool and property 845 as int. They go
				// into parallel arrays indexed by face number.
				for (int faceNo = 0; faceNo < Define.RecFaceNum; faceNo++)
				{
					recProp.GetValue(844, faceNo, ref boolValue);
					checkValues[faceNo] = boolValue;
					recProp.GetValue(845, faceNo, ref intValue);
					comboValues[faceNo] = intValue;
				}
				checkRow.Value = checkValues;
				comboRow.Value = comboValues;
				pageData.PageDataDT.Rows.Add(checkRow);
				pageData.PageDataDT.Rows.Add(comboRow);
			}

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageMonitorMainMonitorViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageMonitorMainMonitorView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			// The titles list is built per camera and becomes the Value of the final row.
			List<string> titles = null;
			string title = string.Empty;

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 170;
			row.Title = GetWord(4000330);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 171;
			row.Title = GetWord(4000331);
			MakeComboData(566, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 172;
			row.Title = GetWord(4000332);
			MakeComboData(567, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 173;
			row.Title = GetWord(4000333);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 174;
			row.Title = GetWord(111310004);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 175;
			row.Title = GetWord(4000330);
			titles = new List<string>();
			// The same title variable is reused across iterations. Each iteration appends whatever
			// string GetValue leaves in it for that camera index.
			for (int camNo = 0; camNo < Define.RecCamNum; camNo++)
			{
				recProp.GetValue(568, camNo, ref title);
				titles.Add(title);
			}
			// Value is set before MakeTextProp is called on this same row with the same property
			// 568.
			row.Value = titles;
			MakeTextProp(568, row, recProp);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageMonitorLiveSequenceViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageMonitorLiveSequenceView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			// The flags list becomes the Value of the last row, one entry per index.
			List<bool> flags = null;
			int value = 0;

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 176;
			row.Title = GetWord(4000241);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 177;
			row.Title = GetWord(4000204);
			MakeComboData(848, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 178;
			row.Title = GetWord(6050058);
			MakeCheckBoxData(851, row, recProp, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 179;
			row.Title = GetWord(4000336);
			MakeComboData(849, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 180;
			row.Title = GetWord(4000337);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 181;
			row.Title = GetWord(111310004);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 182;
			row.Title = GetWord(4000338);
			flags = new List<bool>();
			// Thirty-two entries of property 850 are read as ints, and each becomes true only when
			// it equals 1.
			for (int index = 0; index < 32; index++)
			{
				recProp.GetValue(850, index, ref value);
				flags.Add(value == 1);
			}
			row.Value = flags;
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageMonitorSubMonitorViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageMonitorSubMonitorView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			List<bool> flags = null;
			int value = 0;

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 183;
			row.Title = GetWord(6050032);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 184;
			row.Title = GetWord(4000204);
			// Row 184 uses property 569 on NV300 and property 570 on every other RecType, under
			// the same title.
			if (RecType == Define.NvRecType.NV300)
			{
				MakeComboData(569, row, recProp, false, false, -1, -1);
			}
			else
			{
				MakeComboData(570, row, recProp, false, false, -1, -1);
			}
			pageData.PageDataDT.Rows.Add(row);

			// Row 185 exists only on 130-and-over, so on older units the ItemIDs jump from 184 to
			// 186.
			if (Is_130AndOver(RecType, RecVersion))
			{
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 185;
				row.Title = GetWord(6050058);
				MakeCheckBoxData(852, row, recProp, false, -1, -1);
				pageData.PageDataDT.Rows.Add(row);
			}

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 186;
			row.Title = GetWord(4000336);
			MakeComboData(571, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 187;
			row.Title = GetWord(4000337);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 188;
			row.Title = GetWord(111310004);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 189;
			row.Title = GetWord(4000338);
			flags = new List<bool>();
			// This mirrors the live-sequence flags: 32 entries of property 573, each true only
			// when the int read equals 1.
			for (int index = 0; index < 32; index++)
			{
				recProp.GetValue(573, index, ref value);
				flags.Add(value == 1);
			}
			row.Value = flags;
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 190;
			row.Title = GetWord(4000339);
			// Row 190 is the only combo on this page that passes true as the fourth argument to
			// MakeComboData.
			MakeComboData(572, row, recProp, true, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageMonitorAdvancedViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageMonitorAdvancedView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;
			List<bool> flags = null;
			// flag starts as true and is reused across the loop, receiving each read in turn.
			bool flag = true;

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 191;
			row.Title = GetWord(4000345);
			MakeComboData(578, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 192;
			row.Title = GetWord(4200036);
			pageData.PageDataDT.Rows.Add(row);

			// Row 193 has no title. Its Value is the list of flags read below.
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 193;
			flags = new List<bool>();
			// Unlike the monitor pages, property 586 is read directly as bool, and only 31 entries
			// are collected.
			for (int index = 0; index < 31; index++)
			{
				recProp.GetValue(586, index, ref flag);
				flags.Add(flag);
			}
			row.Value = flags;
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 194;
			row.Title = GetWord(4000348);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 195;
			row.Title = GetWord(4000350);
			// Rows 195 to 201 are all check boxes built with true as the fourth argument, one
			// property each.
			MakeCheckBoxData(580, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 196;
			row.Title = GetWord(4000349);
			MakeCheckBoxData(579, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 197;
			row.Title = GetWord(4000355);
			MakeCheckBoxData(581, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 198;
			row.Title = GetWord(4000356);
			MakeCheckBoxData(582, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 199;
			row.Title = GetWord(4200037);
			MakeCheckBoxData(583, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 200;
			row.Title = GetWord(4200038);
			MakeCheckBoxData(584, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 201;
			row.Title = GetWord(4200039);
			MakeCheckBoxData(585, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			// Rows 202 and 203 use the same version check, so they are always present together or
			// both absent.
			if (Is_120AndOver(RecType, RecVersion))
			{
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 202;
				row.Title = GetWord(4200110);
				MakeCheckBoxData(837, row, recProp, false, -1, -1);
				pageData.PageDataDT.Rows.Add(row);
			}

			if (Is_120AndOver(RecType, RecVersion))
			{
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 203;
				row.Title = GetWord(4200111);
				MakeCheckBoxData(838, row, recProp, false, -1, -1);
				pageData.PageDataDT.Rows.Add(row);
			}

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageEventAdvancedViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageEventAdvancedView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			// This page has a fixed four rows with no version-dependent entries.
			PageDataDS.PageDataDTRow row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 166;
			row.Title = GetWord(4000233);
			MakeComboData(GetKind_RECEvtEvntCommRecModeNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 167;
			row.Title = GetWord(4000236);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 168;
			row.Title = GetWord(4000234);
			MakeComboData(GetKind_RECEvtEvntCommAlmHoldNv3(), row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 169;
			row.Title = GetWord(4000235);
			// Row 169 gets both MakeTextProp and MakeTextData for the same property, in that
			// order.
			MakeTextProp(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp);
			MakeTextData(GetKind_RECEvtEvntCommSiteAlmPortNv3(), row, recProp, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageNetworkBaseViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageNetworkBaseView(RecProperties recProp)
		{
			// Several rows here carry only a title and no property value.
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 204;
			row.Title = GetWord(4000368);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 205;
			row.Title = GetWord(4200054);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 206;
			row.Title = GetWord(4200055);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 207;
			row.Title = GetWord(4000370);
			// Properties 592 and 593 are each read twice by MakeByteArray: with index 0 for the
			// titled rows 207 and 208, and with index 1 for the untitled rows 209 and 210.
			MakeByteArray(592, row, recProp, 0);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 208;
			row.Title = GetWord(4000371);
			MakeByteArray(593, row, recProp, 0);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 209;
			MakeByteArray(592, row, recProp, 1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 210;
			MakeByteArray(593, row, recProp, 1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 211;
			row.Title = GetWord(4000372);
			// Property 594 is read only at index 0.
			MakeByteArray(594, row, recProp, 0);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 212;
			row.Title = GetWord(4000373);
			MakeComboData(587, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 213;
			row.Title = GetWord(4000374);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 214;
			row.Title = GetWord(4000375);
			MakeComboData(600, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 215;
			row.Title = GetWord(4000376);
			// Rows 215 to 217 pass true as MakeTextData's fourth argument; rows 219 and 220 below
			// pass false.
			MakeTextData(601, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 216;
			row.Title = GetWord(4000377);
			MakeTextData(602, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 217;
			row.Title = GetWord(4000378);
			MakeTextData(603, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 218;
			row.Title = GetWord(4000348);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 219;
			row.Title = GetWord(4000383);
			MakeTextData(591, row, recProp, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 220;
			row.Title = GetWord(4000384);
			MakeTextData(590, row, recProp, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 221;
			row.Title = GetWord(4000435);
			MakeComboData(589, row, recProp, true, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			// Row 222 appears only on 140-and-over. Its title depends on RecType, but both
			// branches bind the same property 280.
			if (Is_140AndOver(RecType, RecVersion))
			{
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 222;
				if (RecType == Define.NvRecType.NV300)
				{
					row.Title = GetWord(4000441);
				}
				else
				{
					row.Title = GetWord(4200187);
				}
				MakeComboData(280, row, recProp, false, false, -1, -1);
				pageData.PageDataDT.Rows.Add(row);
			}

			return pageData;
		}

		/// <summary>
		/// GetPageData_PageNetworkDDNSViewのpublic定義
		/// </summary>
		public PageDataDS GetPageData_PageNetworkDDNSView(RecProperties recProp)
		{
			// The row sequence is fixed, with no type or version checks.
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 223;
			row.Title = GetWord(2272011);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 224;
			row.Title = GetWord(2272001);
			MakeComboData(604, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 225;
			row.Title = GetWord(2272016);
			// Rows 225 and 226 are text rows built with true as MakeTextData's fourth argument.
			MakeTextData(614, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 226;
			row.Title = GetWord(2272017);
			MakeTextData(615, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 227;
			row.Title = GetWord(2272005);
			// Rows 227 and 229 share title word 2272005 but bind different properties, 612 and
			// 616.
			MakeComboData(612, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 228;
			row.Title = GetWord(2272002);
			// As with the event port row, property 618 gets both MakeTextProp and MakeTextData on
			// the same row, in that order.
			MakeTextProp(618, row, recProp);
			MakeTextData(618, row, recProp, true, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 229;
			row.Title = GetWord(2272005);
			MakeComboData(616, row, recProp, false, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

	}
}
