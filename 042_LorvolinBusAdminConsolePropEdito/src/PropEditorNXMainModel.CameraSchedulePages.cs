/*
 * Builds the row tables for the camera-registration, AI privacy guard, schedule and
 * recording-setting pages of the property editor. Each GetPageData method creates a fresh
 * PageDataDS and appends PageDataDTRow entries to it in a fixed order, where ItemID identifies the
 * item, Title holds localized text from GetWord and Value holds per-camera lists or single values.
 * Most per-camera lists have Define.RecCamNum entries and are filled from RecProperties.GetValue
 * with the camera index. Per-camera model data comes from GetCameraDataForRecProp and drives the
 * microphone, compression and enable checks. The schedule view starts from a shared private
 * builder and appends its own row after the shared rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
	public partial class PropEditorNXMainModel
	{
		/// <summary>
		/// Builds the camera registration list page: titled header rows, plus rows whose Value is a
		/// list indexed by camera number (0 to Define.RecCamNum - 1), so column i in every list
		/// refers to the same camera.
		/// </summary>
		public PageDataDS GetPageData_PageCameraRegistListView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();

			PageDataDS.PageDataDTRow row;
			List<string> stringList = null;
			string str = string.Empty;
			List<int> intList = null;
			List<CameraData> camDataList = null;
			int iData = 0;

			// Camera data is gathered once up front so the model-name and compression rows below
			// can index it by camera; the just-pair flag is fetched but not used on this page.
			camDataList = new List<CameraData>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				CameraData data = null;
				bool bJustPairCamera = false;

				GetCameraDataForRecProp(recProp, i, ref data, ref bJustPairCamera);
				camDataList.Add(data);
			}

			// カメラ登録・一覧表示

			// 撮影カメラ
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 55;
			row.Title = GetWord(6200100);
			pageData.PageDataDT.Rows.Add(row);
			// モード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 56;
			row.Title = GetWord(6000170);
			pageData.PageDataDT.Rows.Add(row);
			// 機種名
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 57;
			row.Title = this.GetWord(6000175);
			// Row 57 lists each camera's ModelName in camera order.
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				stringList.Add(camDataList[i].ModelName);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);
			// グループID
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 62;
			row.Title = GetWord(6030059);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				// str is shared across iterations and filled through ref by GetValue, then added
				// to the list; because strings are immutable, each list entry keeps the value read
				// for its own camera.
				recProp.GetValue(489, i, ref str);
				stringList.Add(str);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);
			// 圧縮形式
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 63;
			row.Title = GetWord(6000179);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				// Microphone models get an empty compression cell, which keeps the list length
				// equal to Define.RecCamNum so indexes still line up with cameras.
				if (CamData.IsMicrophone_DispModelName(camDataList[i].ModelNameDisp))
				{
					stringList.Add(string.Empty);
					continue;
				}

				stringList.Add(PropEditorCameraData.GetCompressionWord(camDataList[i].Compression));
			}

			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			// 認証方式
			if (IsSupportedAuthentication())
			{
				// Row 64 exists only when authentication is supported, so consumers must not
				// assume a fixed row count on this page.
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 64;
				row.Title = GetWord(6000184);
				stringList = new List<string>();
				for (int i = 0; i < Define.RecCamNum; ++i)
				{
					// The raw value of property 1003 is mapped to a word ID and then localized, so
					// the list holds display text rather than the stored number.
					recProp.GetValue(1003, i, ref iData);
					int wordID = PropEditorCameraData.GetWordID_Auth(iData);
					stringList.Add(GetWord(wordID));
				}
				row.Value = stringList;
				pageData.PageDataDT.Rows.Add(row);
			}

			// カメラIPアドレス
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 65;
			row.Title = GetWord(6030014);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				recProp.GetValue(492, i, ref str);
				stringList.Add(str);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			// ポート番号
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 67;
			row.Title = GetWord(6030016);
			// Port numbers are kept as ints (List<int>), unlike the string lists used for the
			// other columns.
			intList = new List<int>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				recProp.GetValue(491, i, ref iData);
				intList.Add(iData);
			}
			row.Value = intList;
			pageData.PageDataDT.Rows.Add(row);

			// 帯域オーバー制御
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 70;
			row.Title = GetWord(6000204);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the advanced camera-registration page and, in row 78, a per-camera bool list that
		/// says whether that camera's variable split setting can be edited.
		/// </summary>
		public PageDataDS GetPageData_PageCameraRegistAdvancedView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;

			List<CameraData> camDataList = null;
			camDataList = new List<CameraData>();

			List<string> stringList = null;
			List<bool> blist = null;
			// Maps each camera index to the just-pair flag returned by GetCameraDataForRecProp;
			// Add throws on a duplicate key, which cannot happen because each index is added once.
			Dictionary<int, bool> justPairCameraDic = new Dictionary<int, bool>();

			string str = string.Empty;
			List<int> intList = null;
			int iData = 0;

			camDataList = new List<CameraData>();
			blist = new List<bool>();

			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				CameraData data = null;
				bool bJustPairCamera = false;

				// bval is the success result of the camera lookup; on failure the camera is simply
				// marked disabled.
				var bval = GetCameraDataForRecProp(recProp, i, ref data, ref bJustPairCamera);
				camDataList.Add(data);
				justPairCameraDic.Add(i, bJustPairCamera);//機種なしペア録画で使用

				if (bval)
				{
					bool bEnabled = true;
					// The checks run in order: Compression 1 disables first, then a just-pair
					// camera, then property 935 equal to 1, then a LAN type other than 1. A camera
					// stays enabled only if every check passes.
					if (data.Compression == 1)
					{
						bEnabled = false;
					}
					else
					{
						if (justPairCameraDic[i])
						{
							bEnabled = false;
						}
						else
						{
							recProp.GetValue(935, i, ref iData);
							if (iData == 1)
							{
								bEnabled = false;
							}
							// The LAN type is the last decimal digit of BrandID, for example
							// BrandID 31 gives 1 and stays enabled, while 32 gives 2 and disables
							// the camera.
							int lanType = data.BrandID % 10;
							if (lanType != 1)
							{
								bEnabled = false;
							}
						}
					}
					// Exactly one entry is added per camera on both branches, so blist[i] always
					// matches camera i.
					blist.Add(bEnabled);
				}
				else
				{
					blist.Add(false);
				}
			}

			// モード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 74;
			row.Title = GetWord(6000170);
			pageData.PageDataDT.Rows.Add(row);

			// 機種名
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 75;
			row.Title = this.GetWord(6000175);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				stringList.Add(camDataList[i].ModelName);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			// 圧縮形式
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 76;
			row.Title = GetWord(6000179);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				if (CamData.IsMicrophone_DispModelName(camDataList[i].ModelNameDisp))
				{
					stringList.Add(string.Empty);
					continue;
				}
				stringList.Add(PropEditorCameraData.GetCompressionWord(camDataList[i].Compression));
			}

			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			// 前
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 77;
			row.Title = GetWord(6030124);//カメラ登録・高度な設定 - 前
			// MakeComboData fills the row's choices from property 887 with -1 for both index
			// arguments; the current values are then read per camera into Value.
			MakeComboData(887, row, recProp, false, true, -1, -1);
			intList = new List<int>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				recProp.GetValue(887, i, ref iData);
				intList.Add(iData);
			}
			row.Value = intList;
			pageData.PageDataDT.Rows.Add(row);

			// 可変分割設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 78;
			// Row 78 has no Title; its Value is the enable list computed in the first loop.
			row.Value = blist;
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the title-only detail page for advanced camera settings; the only setting bound
		/// to recProp is the checkbox for property 1016 in row 80.
		/// </summary>
		public PageDataDS GetPageData_PageCameraAdvancedSttingView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;

			// カメラ登録・高度な設定（詳細）

			// カメラ
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 79;
			row.Title = GetWord(6030166);
			pageData.PageDataDT.Rows.Add(row);

			// 顔認証対象
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 80;
			row.Title = GetWord(6030239);
			this.MakeCheckBoxData(1016, row, recProp, false, -1, -1);
			pageData.PageDataDT.Rows.Add(row);

			// 撮影シーン
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 81;

			// Four localized words are joined with newline characters, so row 81 carries a
			// four-line title and no value.
			StringBuilder sb = new StringBuilder();
			sb.Append(GetWord(6030243));
			sb.Append("\n");
			sb.Append(GetWord(6030240));
			sb.Append("\n");
			sb.Append(GetWord(6030241));
			sb.Append("\n");
			sb.Append(GetWord(6030242));

			row.Title = sb.ToString();
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the AI privacy guard recording page, using the same camera-list layout as the
		/// advanced view but with its own per-camera enable rule stored in row 89.
		/// </summary>
		public PageDataDS GetPageData_PageAIPrivacyGuardRecordingView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();
			PageDataDS.PageDataDTRow row;

			List<CameraData> camDataList = null;
			camDataList = new List<CameraData>();

			List<string> stringList = null;
			List<bool> blist = null;
			Dictionary<int, bool> justPairCameraDic = new Dictionary<int, bool>();

			string str = string.Empty;
			List<int> intList = null;
			int iData = 0;

			camDataList = new List<CameraData>();
			blist = new List<bool>();

			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				CameraData data = null;
				bool bJustPairCamera = false;

				var bval = GetCameraDataForRecProp(recProp, i, ref data, ref bJustPairCamera);
				camDataList.Add(data);
				justPairCameraDic.Add(i, bJustPairCamera);

				if (bval)
				{
					bool bEnabled = true;
					// A camera is enabled only when the lookup succeeded, IsAICamera() is true and
					// Compression is 256 or 16; every other combination yields false.
					if (data.IsAICamera())
					{
						//機種が対応AIカメラだったら有効化
						if (data.Compression == 256 ||
							data.Compression == 16)
						{
							bEnabled = true;
						}
						else
						{
							bEnabled = false;
						}
					}
					else
					{
						bEnabled = false;
					}
					// One bool is appended per camera on every path, keeping blist aligned with
					// the other per-camera lists.
					blist.Add(bEnabled);
				}
				else
				{
					blist.Add(false);
				}
			}

			//AIプライバシーガード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 82;
			row.Title = GetWord(6030245);//AIプライバシーガード
			pageData.PageDataDT.Rows.Add(row);

			//※対応AIカメラ機種以外は本項目は無効です。
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 83;
			row.Title = GetWord(6030251);
			pageData.PageDataDT.Rows.Add(row);

			// モード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 84;
			row.Title = GetWord(6000170);//モード
			pageData.PageDataDT.Rows.Add(row);

			// 機種名
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 85;
			row.Title = GetWord(6000175);//機種名
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				stringList.Add(camDataList[i].ModelName);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			// 圧縮形式
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 86;
			row.Title = GetWord(6000179);
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				if (CamData.IsMicrophone_DispModelName(camDataList[i].ModelNameDisp))
				{
					stringList.Add(string.Empty);
					continue;
				}
				stringList.Add(PropEditorCameraData.GetCompressionWord(camDataList[i].Compression));
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			//カメラ名
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 87;
			row.Title = GetWord(6030040);//カメラ名
			stringList = new List<string>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				recProp.GetValue(568, i, ref str);
				stringList.Add(str);
			}
			row.Value = stringList;
			pageData.PageDataDT.Rows.Add(row);

			//プライバシーモード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 88;
			row.Title = GetWord(6040079);
			// Unlike the other combo rows, the selectable range is set directly from
			// MakeComboAIPrivacyGuardRecCam, and the current values come from property 1023 for
			// each camera.
			row.SelectedRange = MakeComboAIPrivacyGuardRecCam(recProp);
			intList = new List<int>();
			for (int i = 0; i < Define.RecCamNum; ++i)
			{
				recProp.GetValue(1023, i, ref iData);
				intList.Add(iData);
			}
			row.Value = intList;
			pageData.PageDataDT.Rows.Add(row);

			//可変分割設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 89;
			// Row 89 has no title and only carries the enable list that gates each camera's
			// privacy mode cell.
			row.Value = blist;
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the schedule selection page from three titled rows and reads nothing from
		/// recProp.
		/// </summary>
		public PageDataDS GetPageData_PageScheSheduleSelectView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();

			PageDataDS.PageDataDTRow row;

			// スケジュール - スケジュール選択

			// スケジュール選択
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 90;
			row.Title = GetWord(6040005);
			pageData.PageDataDT.Rows.Add(row);
			// 説明文
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 91;
			row.Title = GetWord(6040201);
			pageData.PageDataDT.Rows.Add(row);
			// 戻る
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 92;
			row.Title = GetWord(6000205);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the page for one schedule: the shared rows come first, then row 93 with that
		/// schedule's data. scheIndex is zero-based.
		/// </summary>
		public PageDataDS GetPageData_PageScheScheduleView(RecProperties recProp, int scheIndex)
		{
			PageDataDS pageData = new PageDataDS();
			// The builder's new PageDataDS replaces the empty one created above, so all shared
			// rows come before row 93 in the table.
			pageData = this.GetPageData_PageScheduleViewCommon(recProp);

			PageDataDS.PageDataDTRow row;

			// スケジュールID
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 93;
			// The title number is one-based, so scheIndex 0 shows the word for 6040201 followed by
			// "1".
			row.Title = this.GetWord(6040201) + (scheIndex + 1);
			row.Value = this.GetScheduleData(scheIndex, recProp);
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		///<summary>
		///スケジュール毎情報設定ページ
		///</summary>
		private PageDataDS GetPageData_PageScheduleViewCommon(RecProperties recProp)
		{
			// Rows are appended in the order 94 to 116. Rows 110 and 111 get combo data but no
			// Title.
			PageDataDS pageData = new PageDataDS();

			PageDataDS.PageDataDTRow row;

			int iData = 0;

			// スケジュールの概要
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 94;
			row.Title = this.GetWord(6040006);
			pageData.PageDataDT.Rows.Add(row);
			// 説明文(常時録画)
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 95;
			row.Title = this.GetWord(6040007);
			pageData.PageDataDT.Rows.Add(row);
			// 実行しない
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 96;
			row.Title = this.GetWord(6000153);
			pageData.PageDataDT.Rows.Add(row);
			// 常時録画
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 97;
			row.Title = this.GetWord(6000154);
			pageData.PageDataDT.Rows.Add(row);
			// 日時指定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 98;
			row.Title = this.GetWord(6000155);
			pageData.PageDataDT.Rows.Add(row);
			// 挿入日指定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 99;
			row.Title = this.GetWord(6000156);
			pageData.PageDataDT.Rows.Add(row);
			// 挿入曜日指定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 100;
			row.Title = this.GetWord(6000157);
			pageData.PageDataDT.Rows.Add(row);
			// 挿入時刻指定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 101;
			row.Title = this.GetWord(6000158);
			pageData.PageDataDT.Rows.Add(row);
			// 継続時間指定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 102;
			row.Title = this.GetWord(6000159);
			pageData.PageDataDT.Rows.Add(row);

			// 録画設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 103;
			row.Title = this.GetWord(6040008);
			pageData.PageDataDT.Rows.Add(row);
			// 説明文(録画設定)
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 104;
			row.Title = this.GetWord(6040009);
			pageData.PageDataDT.Rows.Add(row);
			// 録画プロパティ
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 105;
			row.Title = this.GetWord(6040010);
			pageData.PageDataDT.Rows.Add(row);
			// リレー出力
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 106;
			row.Title = this.GetWord(6040026);
			pageData.PageDataDT.Rows.Add(row);
			// ALM1出力
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 107;
			row.Title = this.GetWord(6040027);
			// The two relay outputs bind properties 504 and 505 and pass 0 and -1 as index
			// arguments, while the protection, insert and sound rows below pass 0 and 0.
			this.MakeComboData(504, row, recProp, false, true, 0, -1);
			pageData.PageDataDT.Rows.Add(row);
			// ALM2出力
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 108;
			row.Title = this.GetWord(6040028);
			this.MakeComboData(505, row, recProp, false, true, 0, -1);
			pageData.PageDataDT.Rows.Add(row);
			// 通知
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 109;
			row.Title = this.GetWord(6040015);
			pageData.PageDataDT.Rows.Add(row);

			// 録画保護
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 110;
			this.MakeComboData(923, row, recProp, false, true, 0, 0);
			pageData.PageDataDT.Rows.Add(row);
			// 挿入録画
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 111;
			this.MakeComboData(924, row, recProp, false, true, 0, 0);
			pageData.PageDataDT.Rows.Add(row);
			// アラーム音
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 112;
			row.Title = this.GetWord(6040018);
			this.MakeComboData(514, row, recProp, false, true, 0, 0);
			pageData.PageDataDT.Rows.Add(row);
			// 通知音
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 113;
			row.Title = this.GetWord(6040019);
			this.MakeComboData(515, row, recProp, false, true, 0, 0);
			pageData.PageDataDT.Rows.Add(row);
			// E-mail送信
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 114;
			row.Title = this.GetWord(6000221);
			pageData.PageDataDT.Rows.Add(row);
			// 説明文(常時録画・上書き以外)
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 115;
			row.Title = this.GetWord(6000194);
			pageData.PageDataDT.Rows.Add(row);

			// スケジュールが常時録画かどうか
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 116;
			// This read uses the GetValue overload without a camera index, so row 116 holds a
			// single int, not a list.
			recProp.GetValue(22, ref iData);
			row.Value = iData;
			pageData.PageDataDT.Rows.Add(row);

			return pageData;
		}

		/// <summary>
		/// Builds the recording settings page in two parts. First come header and "all cameras"
		/// rows, whose Value is -1 so no cell starts out selected. Then, for each camera, a block
		/// of 14 rows is appended in the same ItemID order (150 to 162, 157, 156 and 545), so
		/// consumers must read that block once per camera.
		/// </summary>
		public PageDataDS GetPageData_PageRecordingSettingView(RecProperties recProp)
		{
			PageDataDS pageData = new PageDataDS();

			PageDataDS.PageDataDTRow row;

			string str = string.Empty;
			int iData = 0;

			// Stays -1 for the whole method and is written into each all-line row, which then
			// starts with no selection.
			int iSelectedCellEffectIndex = -1;
			bool bAll = true;
			bool bExceptForGroupEffective = false;

			List<int> justPairCameraList = new List<int>();

			// 録画設定

			// 録画設定アクティブ
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 127;
			row.Title = GetWord(6040000);
			pageData.PageDataDT.Rows.Add(row);

			// モード
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 128;
			row.Title = GetWord(6000170);
			pageData.PageDataDT.Rows.Add(row);

			// 機種名
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 129;
			row.Title = this.GetWord(6000175);
			pageData.PageDataDT.Rows.Add(row);

			// 圧縮方式
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 130;
			row.Title = GetWord(6000179);
			pageData.PageDataDT.Rows.Add(row);

			// リモートビューワ配信設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 131;
			row.Title = this.GetWord(6040041);
			pageData.PageDataDT.Rows.Add(row);

			// ハイプロファイル設定

			// 通常設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 132;
			row.Title = this.GetWord(6040042);
			pageData.PageDataDT.Rows.Add(row);

			// モーション検知設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 133;
			row.Title = this.GetWord(6040043);
			pageData.PageDataDT.Rows.Add(row);

			// 通常設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 134;
			row.Title = this.GetWord(6040044);
			pageData.PageDataDT.Rows.Add(row);

			// 自動設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 135;
			row.Title = this.GetWord(6040045);
			pageData.PageDataDT.Rows.Add(row);

			// スケジュール
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 136;
			row.Title = this.GetWord(6040201);
			pageData.PageDataDT.Rows.Add(row);

			// 上書き録画
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 137;
			row.Title = this.GetWord(6040251);
			pageData.PageDataDT.Rows.Add(row);

			// 挿入静止画
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 138;
			row.Title = this.GetWord(6040252);
			pageData.PageDataDT.Rows.Add(row);

			// 挿入録画
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 139;
			row.Title = this.GetWord(6040253);
			pageData.PageDataDT.Rows.Add(row);


			// 解像度
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 141;
			// The all-line resolution combo is built from the full resolution set rather than one
			// camera's supported list.
			this.MakeResolutionComboData(row, RecordingSettingDataClass.FULL_RESOLUTION);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// フレームレート
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 142;
			// The frame-rate flags change along the way: row 142 uses (true, false), rows 146 and
			// 147 use (true, true), and each per-camera row 157 uses (false, false).
			this.MakeRateComboDataAllLine(row, bAll, bExceptForGroupEffective);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// 画質
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 143;
			this.MakeQualityComboData(row, 16);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// 音声
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 144;
			if (IsSupportedAacLc())
			{
				MakeAudioComboData_SupportAacLc(5, row);
			}
			else
			{
				MakeAudioComboData(12, row);
			}
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// スケジュール
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 145;
			this.MakeComboData(528, row, recProp, false, true, -1, -1);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// フレームレート1
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 146;
			// The flags are reassigned before rows 146 and 147 so those two combos get their own
			// variant.
			bAll = true;
			bExceptForGroupEffective = true;
			this.MakeRateComboDataAllLine(row, bAll, bExceptForGroupEffective);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			// フレームレート2
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 147;
			this.MakeRateComboDataAllLine(row, bAll, bExceptForGroupEffective);
			row.Value = iSelectedCellEffectIndex;
			pageData.PageDataDT.Rows.Add(row);

			//グループ
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 140;
			// Row 140 is added after rows 145 to 147, so ItemID order does not match the order of
			// rows in the table.
			row.Value = CamData.GroupList;
			pageData.PageDataDT.Rows.Add(row);

			//ペア録画カメラ判定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 259;
			// Row 259 holds the raw value of property 935 per camera as ints; this is the value
			// the advanced view compares with 1 to disable a camera.
			for (var i = 0; i < Define.RecCamNum; i++)
			{
				recProp.GetValue(935, i, ref iData);
				justPairCameraList.Add(iData);
			}
			row.Value = justPairCameraList;
			pageData.PageDataDT.Rows.Add(row);

			// カメラ設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 148;
			row.Title = this.GetWord(6000221);
			pageData.PageDataDT.Rows.Add(row);

			// "上書き録画"の可変分割設定
			// "挿入録画"の可変分割設定
			row = pageData.PageDataDT.NewPageDataDTRow();
			row.ItemID = 149;
			row.Title = GetWord(6000194);
			pageData.PageDataDT.Rows.Add(row);

			// micro_flag and addCamData are reset or recomputed for every camera so that nothing
			// from the previous camera carries into the next block.
			bool micro_flag = false;
			CameraData addCamData = null;
			for (int i = 0; i < Define.RecCamNum; i++)
			{
				// カメラ設定情報を取得し
				recProp.GetValue(488, i, ref iData);

				// The camera lookup runs only when property 488 is positive; zero or negative
				// values skip it and leave addCamData null.
				addCamData = null;
				if (iData > 0) 	// 0以外なら
				{
					bool bJustPairCamera = false;

					// カメラ情報取得
					GetCameraDataForRecProp(recProp, i, ref addCamData, ref bJustPairCamera);
				}

				// Fallback when nothing was found: a nonzero property 488 (for example -1, or a
				// positive value whose lookup failed) gets placeholder data labeled with word
				// 4000884, while 0 gets an empty CameraData. This ensures addCamData is never null
				// below.
				if (addCamData == null)
				{
					if (iData != 0) 	// 0以外なら
					{
						addCamData = CameraData.GetUnknownData(GetWord(4000884));
					}
					else
					{
						addCamData = new CameraData();
					}
				}

				// The microphone flag comes from the display model name; for model ID 999999 it is
				// also forced on when property 928 is nonzero, though never turned off.
				micro_flag = CamData.IsMicrophone_DispModelName(addCamData.ModelNameDisp);
				if (addCamData.ModelID == 999999)
				{
					recProp.GetValue(928, i, ref iData);
					if (iData != 0) 	// 0以外なら
					{
						micro_flag = true;
					}
				}

				// マイク機種判定
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 150;
				row.Value = micro_flag;
				pageData.PageDataDT.Rows.Add(row);

				// 外部入力判定
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 151;
				// Row 151 is true only for model ID 999999, the same model the audio branch below
				// treats as external input.
				if (addCamData.ModelID == 999999)
				{
					row.Value = true;
				}
				else
				{
					row.Value = false;
				}
				pageData.PageDataDT.Rows.Add(row);

				// AIペア判定
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 152;
				row.Value = addCamData.IsAIPair;
				pageData.PageDataDT.Rows.Add(row);

				// 機種判定(X8570)
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 153;
				row.Value = _camData.IsDispModelName_X8570(addCamData.ModelName);
				pageData.PageDataDT.Rows.Add(row);

				// 機種名
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 154;
				row.Value = addCamData.ModelName;
				pageData.PageDataDT.Rows.Add(row);

				// 圧縮形式
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 155;
				if (micro_flag == true)
				{
					str = string.Empty;
				}
				else
				{
					str = PropEditorCameraData.GetCompressionWord(addCamData.Compression);
				}
				row.Value = str;
				pageData.PageDataDT.Rows.Add(row);

				// 画質
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 158;
				// Quality choices depend on the camera's compression, while the selected value
				// comes from property 524.
				this.MakeQualityComboData(row, addCamData.Compression);
				recProp.GetValue(524, i, ref iData);
				row.Value = iData;
				pageData.PageDataDT.Rows.Add(row);

				// 音声設定
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 159;
				// Microphone cameras get choices from MakeMicroAudioComboData and no Value is set
				// here. For the others, the choices come from AAC-LC support (fixed argument 7 for
				// the 999999 model, SupportAudio otherwise) or from AudioIF, and the value from
				// property 525.
				if (micro_flag == true)
				{
					this.MakeMicroAudioComboData(i, row, recProp);
				}
				else
				{
					if (IsSupportedAacLc())
					{
						if (addCamData.ModelID == 999999) //機種は"外部入力"で、
						{
							this.MakeAudioComboData_SupportAacLc(7, row);
						}
						else
						{
							this.MakeAudioComboData_SupportAacLc(addCamData.SupportAudio, row);
						}
					}
					else
					{
						this.MakeAudioComboData(addCamData.AudioIF, row);
					}
					recProp.GetValue(525, i, ref iData);
					row.Value = iData;
				}
				pageData.PageDataDT.Rows.Add(row);

				// "上書き録画"スケジュール(スケジュール設定で作る物と同一)
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 160;
				row.Title = this.GetWord(6040201);
				// The three schedule combos pass the camera index i, unlike the all-line row 145,
				// which passes -1.
				this.MakeComboData(528, row, recProp, false, false, i, -1);
				pageData.PageDataDT.Rows.Add(row);

				// "挿入静止画"スケジュール(スケジュール設定で作る物と同一)
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 161;
				this.MakeComboData(926, row, recProp, false, false, i, -1);
				pageData.PageDataDT.Rows.Add(row);
				// "挿入録画"スケジュール(スケジュール設定で作る物と同一)
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 162;
				this.MakeComboData(927, row, recProp, false, false, i, -1);
				pageData.PageDataDT.Rows.Add(row);
				// フレームレート
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 157;
				// Per-camera frame-rate rows always use (false, false); the flags are reassigned
				// for each camera because the all-line rows before the loop set them to true.
				bAll = false;
				bExceptForGroupEffective = false;
				this.MakeRateComboDataAllLine(row, bAll, bExceptForGroupEffective);
				recProp.GetValue(1015, i, ref iData);
				row.Value = iData;
				pageData.PageDataDT.Rows.Add(row);

				// 解像度
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 156;
				this.MakeResolutionComboData(row, addCamData.SupportResolution);
				recProp.GetValue(523, i, ref iData);
				row.Value = iData;
				pageData.PageDataDT.Rows.Add(row);
				// 顔モード取得
				row = pageData.PageDataDT.NewPageDataDTRow();
				row.ItemID = 545;
				// IsFaceMode receives only recProp, not the camera index, so row 545 carries the
				// same value in every camera block.
				row.Value = (IsFaceMode(recProp));
				pageData.PageDataDT.Rows.Add(row);
			}

			// The returned table has the fixed rows followed by Define.RecCamNum camera blocks of
			// 14 rows each.
			return pageData;
		}
	}
}
