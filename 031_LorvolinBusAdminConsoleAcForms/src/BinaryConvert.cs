/*
 * Converts a recorder settings binary file into a tab-separated text file with a .csv extension,
 * with labels taken from the wording table held in SharedInstance. BinaryConvertText can switch
 * the shared language, font and wording to another language, loads records through a loader chosen
 * by model, and turns each record into one line: four name columns, two translated index columns,
 * a formatted value and the raw property name. It then writes all lines as UTF-16 and puts the
 * shared settings back on the read-failure, exception and success paths. The outcome is kept in
 * m_ResultMessage, so BinaryConvertResult must be called on the same instance after
 * BinaryConvertText. The static helpers read SharedInstance.Wording at call time, so they produce
 * text in whichever language is active at that moment.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using System.Reflection;
using System.IO;
using System.Text;
using RetVal = Lorvolin.Bus.AdminConsole.AcCommon.RetValErr;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// bin->Text簡易変換クラス(メンテナンスツール侵食防止対策)
	/// </summary>
	public class BinaryConvert
	{
		/// <summary>
		/// 変換結果文言
		/// </summary>
		public enum ErrWordId
		{
			Dummy = 0,
			//変換エラー
			lblTitleError = 110212002,
			//読込エラー
			ErrBinaryRead = 3011001,
			//変換エラー
			ErrBinaryConvert = 4000986,
		}
		/// <summary>
		/// 変換結果メッセージ
		/// </summary>
		public int ResultMessage { get { return m_ResultMessage; } }
		/// <summary>
		/// -1 means no result yet, and BinaryConvertResult returns an empty string for it; every
		/// other stored value is an eConvertResult member.
		/// </summary>
		private int m_ResultMessage = -1;
		/// <summary>
		/// 設定値復号化用キー(GetValueListIp, SetValueListIpと同じ)
		/// </summary>
		private const string ENC_ADMINCONSOLE_KEY = "ENC_KEY_PLACEHOLDER";
		/// <summary>
		/// フォント・文字サイズのIDを格納クラス
		/// </summary>
		public enum WordIds
		{
			Dummy = 0,
			/// <summary>
			/// Word IDs that SetupWordEnvironment reads from the freshly loaded wording to get the
			/// font face and the font size.
			/// </summary>
			FontFaceName = 110000010,
			FontSize = 110000001,
		}
		/// <summary>
		/// 対応レコーダーモデルに対応するID
		/// </summary>
		public enum eBinaryModelIds
		{
			Dummy = -1,
			/// <summary>
			/// Compared against the modelType argument of BinaryConvertText; HD616 and HD716 have
			/// no loader there.
			/// </summary>
			NV200 = 0,
			ND400 = 1,
			HD616 = 2,
			HD716 = 3,
			NV300 = 4,
			NV250 = 5,
			NX400 = 6,
			NX200 = 7,
			NX300 = 8,
			NX100 = 9,
		}
		/// <summary>
		/// 変換結果メッセージ文言ID
		/// </summary>
		public enum eWordIds
		{
			Dummy = 0,
			//完了
			msgCompleted = 130000114,
		}
		/// <summary>
		/// 変換結果
		/// </summary>
		public enum eConvertResult
		{
			/// <summary>
			/// None has the same value as the initial -1 of m_ResultMessage.
			/// </summary>
			None = -1,
			OK = 0,
			ErrFileSize = 1,
			ErrInvalidValue = 2,
			ErrConvert = 3,
		}
		/// <summary>
		/// エラーメッセージ
		/// </summary>
		private const string ERR_MESSE_FILE_SIZE = "ErrFileSize";  //読込エラー
		private const string ERR_MESSE_INVALID_VALUE = "ErrInvalidValue"; //変換エラー

		/// <summary>
		/// ヘッダーID
		/// </summary>
		public enum eFileHeaderID
		{
			Dummy = 0,
			//プロパティ名
			PropName = 4100000,
			//Index
			Index = 4100001,
			//値
			Value = 4100002,
			//備考
			KeyWord = 4100003,

		}
		/// <summary>
		/// 変換対象
		/// </summary>
		public enum eIndexTranslationID
		{
			Dummy = 0,
			//カメラ
			Camera = 4000772,
			/// <summary>
			/// CamGroupTranslation maps group indexes 0 to 15 onto these sixteen entries in order.
			/// </summary>
			Camera1_4 = 2253011,
			Camera5_8 = 2253012,
			Camera9_12 = 2253013,
			Camera13_16 = 2253014,
			Camera17_20 = 2253015,
			Camera21_24 = 2253016,
			Camera25_28 = 2253017,
			Camera29_32 = 2253018,
			Camera33_36 = 2253019,
			Camera37_40 = 2253020,
			Camera41_44 = 2253021,
			Camera45_48 = 2253022,
			Camera49_52 = 2253023,
			Camera53_56 = 2253024,
			Camera57_60 = 2253025,
			Camera61_64 = 2253026,
			CameraPort = 2271006,
			ClientPcPort = 2271007,
			MaintenancePort = 2271008,
			Manager = 4000461,
			Operator = 4000462,
			Viewer = 4000463,
			Logout = 4000464,
			LV1 = 2100174,
			LV2 = 2100175,
			LV3 = 2100176,
			LV4 = 2100177,
			Monday = 4000746,
			Tuesday = 4000747,
			Wednesday = 4000748,
			Thursday = 4000749,
			Friday = 4000750,
			Saturday = 4000751,
			Sunday = 4000752,
			Daily = 2241008,
			Ext = 2241009,
			CameraPortNv3 = 4200054,
			ClientPcPortNv3 = 4200055,
            Terminal = 4000211,
            CMD = 4200074,
			TerminalAlarm = 4000195,
			CameraSiteAlarm = 4000196,
			CommandAlarm = 4000197,
            FaceMatchingAlarm = 4000198,
			CameraPortNx4 = 6000289,
			ClientPcPortNx4 = 6000290,
			MaintenancePortNx4 = 6000515,
		}

		/// <summary>
		/// Word IDs indexed by the 0-origin value in ScreenSelTranslation; the table has fifteen
		/// entries, so indexes 15 and above are printed as plain numbers.
		/// </summary>
		private static int[] WordScreenSel = new int[]
		{
			4200059,
			4200060,
			4200061,
			4200062,
			4200063,
			4200064,
			4200065,
			4200066,
			4200067,
			4200068,
			4200069,
			4200070,
			4200094,
			4200095,
            4200096
		};

		/// <summary>
		/// Binaryファイルを取得しText(CSV)に変換する
		/// </summary>
		/// <param name="binaryFilePath">読込元Binaryファイル(例：「g:\ConsoleData\OM_Test\default.ind」）</param>
		/// <param name="outputFilePath">書出先Textフォルダパス(例：「e:\Work\default」※拡張子はつかない）</param>
		/// <param name="modelType">モデル種別</param>
		/// <param name="languageIndex">変換結果を出力する言語(-1指定時はAdminConsoleの設定言語で変換結果を出力)</param>
		/// <remarks>
		/// メンテナンスツールの言語設定を参照しないように
		/// </remarks>
		public void BinaryConvertText(string binaryFilePath, string outputFilePath, int modelType, int languageIndex)
		{
			//正常処理結果で初期化
			m_ResultMessage = -1;
			// Declared outside the try block so the catch path and the normal path can both close
			// it.
			StreamWriter sw = null;

            // Snapshot of the shared language, font and wording, used to put them back after the
            // conversion when another language is selected.
            int langId = (int)SharedInstance.Language;
            string strBackupFontFaceName = SharedInstance.StdFontFaceName;
            float fBackupFontSize = SharedInstance.FontSize14px;
            WordingCtrl wording_backup = SharedInstance.Wording;
            if (languageIndex != -1)
            {
                // 変換結果を指定言語で出力する。
                SharedInstance.Language = (WordingCtrl.LanguageType)languageIndex;
                // These two assignments write back the values just read; SetupWordEnvironment then
                // replaces them with the font settings of the selected language.
                SharedInstance.StdFontFaceName = strBackupFontFaceName;
                SharedInstance.FontSize14px = fBackupFontSize;
                // A new WordingCtrl is loaded for the selected language, so the instance kept in
                // wording_backup is not reloaded and can be put back afterwards.
                SharedInstance.Wording = new WordingCtrl();
                // This runs before the try block, so an exception from it reaches the caller
                // without the restore steps below and leaves m_ResultMessage at -1.
                SetupWordEnvironment(
                    (int)SharedInstance.Language
                );
            }
			

			//バイナリ取込
			try
			{
				//Binary読み込み結果
				List<RecStructData> m_structDataList = new List<RecStructData>();
				// Stays -1 when no loader runs (HD616, HD716 or a model type not listed), and is
				// then judged against RetVal.eErrDetails.OK like any loader result.
				int readingCheck = -1;
				//モデル種別毎に処理を分ける
                if (modelType == (int)eBinaryModelIds.NV200)
				{
					DataFileNv200 dataFileNv2 = new DataFileNv200();
					// Each loader fills m_structDataList through its out parameter, replacing the
					// empty list created above.
					readingCheck = dataFileNv2.LoadBinNv2(binaryFilePath, out m_structDataList);
				}
                else if (modelType == (int)eBinaryModelIds.ND400)
				{
					DataFileNd400 dataFileNd4 = new DataFileNd400();
					readingCheck = dataFileNd4.LoadBinNd4(binaryFilePath, out m_structDataList);
				}
                else if ((modelType == (int)eBinaryModelIds.HD616) || (modelType == (int)eBinaryModelIds.HD716))
				{
					//HD26MTMはModel毎のウィンドウに飛ぶので変換しない
				}
                else if ((modelType == (int)eBinaryModelIds.NV300) || (modelType == (int)eBinaryModelIds.NV250))
				{
					DataFileNv300 dataFileNv3 = new DataFileNv300();
                    if (modelType == (int)eBinaryModelIds.NV300)
					{
                        // NV300 and NV250 share one loader class and differ only in the model
                        // string passed to it.
                        readingCheck = dataFileNv3.LoadBinNv3(binaryFilePath, out m_structDataList, "NV300");
					}
					else
					{
						readingCheck = dataFileNv3.LoadBinNv3(binaryFilePath, out m_structDataList, "NV250");
					}
				}
                else if (modelType == (int)eBinaryModelIds.NX400)
				{
					// Each NX model has its own class, but all of them are called through
					// LoadBinNx4 with their model string.
					DataFileNx40v43x dataFileNx4 = new DataFileNx40v43x();
					readingCheck = dataFileNx4.LoadBinNx4(binaryFilePath, out m_structDataList, "NX400");
				}
                else if (modelType == (int)eBinaryModelIds.NX300)
				{
					DataFileNx30v43x dataFileNx3 = new DataFileNx30v43x();
					readingCheck = dataFileNx3.LoadBinNx4(binaryFilePath, out m_structDataList, "NX300");
				}
                else if (modelType == (int)eBinaryModelIds.NX200)
				{
					DataFileNx20v43x dataFileNx2 = new DataFileNx20v43x();
					readingCheck = dataFileNx2.LoadBinNx4(binaryFilePath, out m_structDataList, "NX200");
				}
                else if (modelType == (int)eBinaryModelIds.NX100)
				{
					DataFileNx10v43x dataFileNx1 = new DataFileNx10v43x();
					readingCheck = dataFileNx1.LoadBinNx4(binaryFilePath, out m_structDataList, "NX100");
				}
				//Binary読み込みNG（正常終了以外）のときは失敗として戻る
				if (readingCheck != (int)RetVal.eErrDetails.OK)
				{
					//デフォルトフォント、文字サイズヲ戻す
					if (languageIndex != -1)
					{
						// SharedInstance.Wording ends up as the saved instance, so later lookups
						// such as BinaryConvertResult use the original language again.
						SharedInstance.Language = (WordingCtrl.LanguageType)langId;
						SharedInstance.StdFontFaceName = strBackupFontFaceName;
						SharedInstance.FontSize14px = fBackupFontSize;
						SharedInstance.Wording = new WordingCtrl();

						//文字列リソースデータ
						SharedInstance.Wording = wording_backup;
					}
					// ErrFileSize and ErrInvalidValue map onto their own results; any other loader
					// code, including -1 when no loader ran, becomes ErrConvert.
					if (readingCheck == (int)RetVal.eErrDetails.ErrFileSize)
					{
						m_ResultMessage = (int)eConvertResult.ErrFileSize;
					}
					else if (readingCheck == (int)RetVal.eErrDetails.ErrInvalidValue)
					{
						m_ResultMessage = (int)eConvertResult.ErrInvalidValue;
					}
					else
					{
						m_ResultMessage = (int)eConvertResult.ErrConvert;
					}
					// Logged after the settings are restored; the failing code is written as its
					// RetVal.eErrDetails name.
					SharedInstance.AppLog.Write(
						AppLogCtrl.LogLevel.Error,
						"",										// ユーザＩＤ
						"",										// ユーザ名
						"レコーダーの設定",						// オペレーション名
						MethodInfo.GetCurrentMethod().Name,		// 発生個所
						"BinファイルのText変換に失敗",			// 目的
						"ErrCode : " + ((RetVal.eErrDetails)readingCheck).ToString(),							// 発生原因
						""										// 対処方法
					);
					// Returns before any output file or folder is created.
					return;
				}
				// Holds the header line and every data line; nothing is written until all lines
				// are built, so an exception while formatting neither opens nor overwrites the
				// output file.
				List<string> fileHeader = new List<string>();

				StringBuilder sb = new StringBuilder();
				//出力ファイルのヘッダーを取得
                sb.Append(SharedInstance.Wording.GetWord((int)eFileHeaderID.PropName));
				// The tab counts make the captions line up with the data rows: the property name
				// caption covers the four name columns, Index covers the two index columns, then
				// Value, then the raw name column.
				sb.Append("\t\t\t\t");
                sb.Append(SharedInstance.Wording.GetWord((int)eFileHeaderID.Index));
				sb.Append("\t\t");
                sb.Append(SharedInstance.Wording.GetWord((int)eFileHeaderID.Value));
				sb.Append("\t");
                sb.Append(SharedInstance.Wording.GetWord((int)eFileHeaderID.KeyWord));
				fileHeader.Add(sb.ToString());
				sb = new StringBuilder();
				//読み込んだBinaryファイルをTextに保存
				for (int i = 0; i < m_structDataList.Count; i++)
				{
					// Each record gives one output line unless an earlier summer-time record
					// skipped past it.
					RecStructData recData = m_structDataList[i];
					//名称はIdで指定がない場合NULL
					if (recData.Id1 != -1)
					{
                        // Id1 to Id4 are word IDs; -1 leaves the column empty, but its tab is
                        // still written so the columns stay aligned.
                        sb.Append(SharedInstance.Wording.GetWord(recData.Id1));
					}
					else
					{
						sb.Append(string.Empty);
					}
					sb.Append('\t');
					if (recData.Id2 != -1)
					{
                        sb.Append(SharedInstance.Wording.GetWord(recData.Id2));
					}
					else
					{
						sb.Append(string.Empty);
					}
					sb.Append('\t');
					if (recData.Id3 != -1)
					{
                        sb.Append(SharedInstance.Wording.GetWord(recData.Id3));
					}
					else
					{
						sb.Append(string.Empty);
					}
					sb.Append('\t');
					if (recData.Id4 != -1)
					{
                        sb.Append(SharedInstance.Wording.GetWord(recData.Id4));
					}
					else
					{
						sb.Append(string.Empty);
					}
					sb.Append('\t');
					//Index1
					sb.Append(IndexTranslation(recData.Index1, recData.Format1));
					sb.Append('\t');
					//Index2
					sb.Append(IndexTranslation(recData.Index2, recData.Format2));
					sb.Append('\t');
					// The value is formatted by the first matching branch below, so the time
					// formats take precedence over SEL1_12, TIMELAPSE, YESNO, ONOFF and PASS; a
					// null Val is always written as empty.
					string strTmp = string.Empty;
					if (recData.Val == null)
					{
						strTmp = string.Empty;
					}
					//設定値がある場合、設定値変換（Bin専用）
					else if ((recData.Format1 == ((int)RetVal.eFieldFormat.TIME)) || (recData.Format1 == ((int)RetVal.eFieldFormat.TIME24)) || (recData.Format2 == ((int)RetVal.eFieldFormat.TIME)) || (recData.Format2 == ((int)RetVal.eFieldFormat.TIME24)))
					{
						// StrName is split on '.', and the checks below rely on segment positions;
						// a name with fewer than three segments makes the indexer throw, which
						// ends in the catch with ErrConvert.
						List<string> TimeDataType = GetTimeDataType(recData.StrName);
						if (TimeDataType[2] == "sSummerTime")
						{
							//Start時刻,Stop時刻は2分割されているのでref
							if (TimeDataType[5] == "wYear")
							{
								// Collects this value and the following records with the same name
								// prefix; the first three are joined without separators, then a
								// space and hour:minute, so at least five values must be found.
								List<string> timeStart = ReadTimeData(i, m_structDataList);
								strTmp = timeStart[0] + timeStart[1] + timeStart[2] + " " + timeStart[3] + ":" + timeStart[4];
								// Together with the loop's own increment this skips the next seven
								// records; for i = 10 the next record processed is 18, and the
								// skipped records get no line of their own.
								i = i + 7;

							}
							else
							{
								strTmp = recData.Val;
							}
						}
						else if (TimeDataType[0] == "sSheduleRec" || TimeDataType[2] == "sQuickSch" || TimeDataType[2].IndexOf("sAdvancedSch") >= 0)
						{
							// Set to 1 only when the name has five, six or seven segments and ends
							// in the start-hour pair at the position that length expects.
							int sTimeCheck = 0;
							if (TimeDataType.Count == 5)
							{
								//TimeDataType[2]=sQuickSch, TimeDataType[3]=sStart, TimeDataType[4]=bHour
								if (TimeDataType[3] == "sStart" && TimeDataType[4] == "bHour")
								{
									sTimeCheck = 1;
								}
							}
							else if (TimeDataType.Count == 6)
							{
								//TimeDataType[2]=arrSch TimeDataType[3]=[0], TimeDataType[4]=sStart, TimeDataType[5]=bHour
								if (TimeDataType[4] == "sStart" && TimeDataType[5] == "bHour")
								{
									sTimeCheck = 1;
								}
							}
							else if (TimeDataType.Count == 7)
							{
								//TimeDataType[1]=arr30Cams TimeDataType[2]=[0], TimeDataType[5]=sStart, TimeDataType[6]=bHour
								if (TimeDataType[5] == "sStart" && TimeDataType[6] == "bHour")
								{
									sTimeCheck = 1;
								}
							}

							if (sTimeCheck == 1)
							{
								//sTimeCheck==1の場合、この変数にセット済
								List<string> timeStart = ReadTimeData(i, m_structDataList);
								//Stop時刻は2カラム開けて次の拡張レコードに格納されているので、拡張レコードの読み込み
								int sRef = i + 2;
								List<string> timeStop = ReadTimeData(sRef, m_structDataList);
								strTmp = timeStart[0] + ":" + timeStart[1] + " - " + timeStop[0] + ":" + timeStop[1];
							}
							else
							{
								// Records of a schedule that are not its start hour still get
								// their own line, with an empty value.
								strTmp = string.Empty;
							}
						}
						else
						{
							strTmp = recData.Val;
						}
						//画面解像度
					}
					else if ((recData.Format1 == ((int)RetVal.eFieldFormat.SEL1_12)) || recData.Format2 == ((int)RetVal.eFieldFormat.SEL1_12))
					{
						//0オリジン->1オリジンに変更
						int dispNo = Convert.ToInt32(recData.Val) + 1;
						// Changes the 0-origin value to 1-origin, so "0" is written as "1"; a
						// non-numeric Val makes Convert.ToInt32 throw and ends in ErrConvert.
						strTmp = dispNo.ToString();
						//TimeLapse
					}
					else if (recData.Format1 == ((int)RetVal.eFieldFormat.TIMELAPSE))
					{
						// TIMELAPSE 0 gives word 4000347; any other value gives the camera word
						// followed by the raw value, for example "3" becomes the camera word plus
						// "3".
						if (Convert.ToInt32(recData.Val) == 0)
						{
							strTmp = SharedInstance.Wording.GetWord(4000347); // 録画停止
						}
						else
						{
							strTmp = SharedInstance.Wording.GetWord(4000772) + recData.Val; // カメラ
						}
						//AderMode
					}
					else if (recData.Format2 == ((int)RetVal.eFieldFormat.YESNO))
					{
						// Only Format2 is checked here; 0 gives word 2000002, and any other value
						// is written the same way as a TIMELAPSE camera value.
						if (Convert.ToInt32(recData.Val) == 0)
						{
							strTmp = SharedInstance.Wording.GetWord(2000002); // 有効
						}
						else
						{
							strTmp = SharedInstance.Wording.GetWord(4000772) + recData.Val; // カメラ
						}
						//ON/OFF
					}
					else if (recData.Format1 == ((int)RetVal.eFieldFormat.ONOFF))
					{
						// Only Format1 is checked here; 0 gives word 2291014 and any non-zero
						// value gives word 2291015.
						if (Convert.ToInt32(recData.Val) == 0)
						{
							strTmp = SharedInstance.Wording.GetWord(2291014); // OFF
						}
						else
						{
							strTmp = SharedInstance.Wording.GetWord(2291015); // ON
						}
					}
					//パスワード
					else if (recData.Format1 == ((int)RetVal.eFieldFormat.PASS) || recData.Format2 == ((int)RetVal.eFieldFormat.PASS))
					{
						if (!string.IsNullOrEmpty(recData.Val))
						{
							// A non-empty password is passed through CryptographyCtrl.Encode with
							// the class key, so the value column holds the encoded text; an empty
							// value leaves the column empty.
							strTmp = CryptographyCtrl.Encode(ENC_ADMINCONSOLE_KEY, recData.Val);
						}
					}
					else
					{
						strTmp = recData.Val;
					}

					sb.Append(strTmp);
					sb.Append('\t');
					// The raw dotted property name fills the last column, under the KeyWord
					// caption.
					sb.Append(recData.StrName);
					fileHeader.Add(sb.ToString());
					sb = new StringBuilder();
				}
				// The output name keeps the input file name and swaps its extension, so
				// default.ind becomes default.csv inside outputFilePath.
				string fileName = Path.GetFileName(binaryFilePath);
				fileName = Path.ChangeExtension(fileName, ".csv");
              
				if (!Directory.Exists(outputFilePath))
				{
					// Creates the whole folder path when it is missing, so outputFilePath may name
					// a folder that does not exist yet.
					Directory.CreateDirectory(outputFilePath);
				}

                //ファイル出力
				string toCsvPath = Path.Combine(outputFilePath, fileName);
                // append is false, so an existing file is overwritten; Encoding.Unicode writes
                // UTF-16 little-endian with a byte order mark.
                sw = new StreamWriter(toCsvPath, false,Encoding.Unicode);

				//1データ確保したら１行ために、整形して出力して次のデータを確保
				foreach (string outputString in fileHeader)
				{
					// The header line comes first, followed by the data lines in record order.
					sw.WriteLine(outputString.ToString());
				}
			}
			catch (Exception)
			{
                // Any exception from loading, formatting or writing ends here: the settings are
                // put back, the result becomes ErrConvert and the writer is closed; unlike a read
                // failure, nothing is logged.
                if (languageIndex != -1)
                {
                    SharedInstance.Language = (WordingCtrl.LanguageType)langId;
                    SharedInstance.StdFontFaceName = strBackupFontFaceName;
                    SharedInstance.FontSize14px = fBackupFontSize;
                    SharedInstance.Wording = new WordingCtrl();

                    //文字列リソースデータ
                    SharedInstance.Wording = wording_backup;
				}
				m_ResultMessage = (int)eConvertResult.ErrConvert;
				// StreamWriter close
				if (sw != null)
				{
					sw.Close();
				}
				return;
			}
			// StreamWriter close
			if (sw != null)
			{
				// Closing the writer flushes the buffered lines to disk.
				sw.Close();
			}
            
            //デフォルトフォント、文字サイズヲ戻す
            if (languageIndex != -1)
            {
                // Puts the shared language, font and wording back before the result is set to OK.
                SharedInstance.Language = (WordingCtrl.LanguageType)langId;
                SharedInstance.StdFontFaceName = strBackupFontFaceName;
                SharedInstance.FontSize14px = fBackupFontSize;
                SharedInstance.Wording = new WordingCtrl();

                //文字列リソースデータ
                SharedInstance.Wording = wording_backup;
            }
			//正常終了
			m_ResultMessage = (int)eConvertResult.OK;
		}

		/// <summary>
		/// Binaryファイル変換結果文言取得
		/// </summary>
		/// <returns></returns>
		public string BinaryConvertResult()
		{
			//文言を生成する
            string returnStrings = string.Empty;
            // -1 means BinaryConvertText has not finished on this instance, so no message is
            // produced.
            if (m_ResultMessage == -1)
            {
                return returnStrings;
            }
			//完了
			if (m_ResultMessage == (int)eConvertResult.OK)
			{
                // Messages are looked up in whatever wording is active at call time, which after a
                // conversion is the restored language rather than languageIndex.
                returnStrings = SharedInstance.Wording.GetWord((int)eWordIds.msgCompleted);
			}
			//読込エラー
            else if (m_ResultMessage == (int)eConvertResult.ErrFileSize)
            {
                returnStrings = SharedInstance.Wording.GetWord((int)ErrWordId.ErrBinaryRead) + ERR_MESSE_FILE_SIZE;
			}
			//変換エラー
            else if (m_ResultMessage == (int)eConvertResult.ErrInvalidValue)
            {
                returnStrings = SharedInstance.Wording.GetWord((int)ErrWordId.ErrBinaryRead) + ERR_MESSE_INVALID_VALUE;
			}
			//変換失敗
            else if (m_ResultMessage == (int)eConvertResult.ErrConvert)
            {
                // Only ErrConvert uses the convert-error word; an unknown stored value leaves the
                // string empty.
                returnStrings = SharedInstance.Wording.GetWord((int)ErrWordId.ErrBinaryConvert);
			}
			return returnStrings;
		}
		#region binファイル変換用メソッド

		/// <summary>
		/// Index番号を該当文言に翻訳
		/// </summary>
		/// <param name="indexNo"></param>
		/// <param name="FormatNo"></param>
		/// <returns></returns>
		private static string IndexTranslation(int indexNo, int FormatNo)
		{
			// Formats not listed in the switch also give an empty string.
			string returnStrings = string.Empty;
			if (indexNo == -1 || FormatNo == -1)
			{
				return returnStrings;
			}

			// チェンジ・インデックスを追加により、以下の4つのメソッドで定義する対象は多くなります
            switch ((RetVal.eFieldFormat)FormatNo)
			{
                case RetVal.eFieldFormat.SEL1_28:
                case RetVal.eFieldFormat.SEL1_32:
					// Plain 1-origin number: index 0 becomes "1".
					indexNo++;
					returnStrings = indexNo.ToString();
					break;
                case RetVal.eFieldFormat.CAMERA:
					indexNo++;
                    // Camera word followed by the 1-origin number, so index 0 becomes the camera
                    // word plus "1"; TERMINAL and CMD below follow the same pattern with their own
                    // words.
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera) + indexNo.ToString();
					break;
                case RetVal.eFieldFormat.TERMINAL:
                    indexNo++;
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Terminal) + indexNo.ToString();
                    break;
                case RetVal.eFieldFormat.CMD:
                    indexNo++;
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.CMD) + indexNo.ToString();
                    break;
                case RetVal.eFieldFormat.CAMERA_SMALL:
					// The offset here is 17, so index 0 becomes the camera word followed by "17"
					// and index 2 the camera word followed by "19".
					indexNo += 17;
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera) + indexNo.ToString();
					break;
                case RetVal.eFieldFormat.LEVEL:
					// 行、列
					returnStrings = UserLevelTranslation(indexNo);
					break;
                case RetVal.eFieldFormat.WEEK:
					// 曜日
					returnStrings = DaysRecordTranslation(indexNo);
					break;
                case RetVal.eFieldFormat.GROUP:
					// 画面種類、グループ
					returnStrings = CamGroupTranslation(indexNo);
					break;
                case RetVal.eFieldFormat.NETWORK:
					// Port
					returnStrings = NetworkPortTranslation(indexNo);
					break;
                case RetVal.eFieldFormat.LOGIN:
					// ユーザレベルND4
					returnStrings = UserLevelND4Translation(indexNo);
					break;

				//JPNDP-1633 この3パターンだけは箇所により数値の範囲がちがうので
                //RetVal.eFieldFormat.SEL1_12
                //RetVal.eFieldFormat.SEL1_24 
                //RetVal.eFieldFormat.SEL1_25
				//以上の3つのFormatが付与されていない
                case RetVal.eFieldFormat.SEL1_12:
				// These four formats share the screen-selection table, where out-of-range indexes
				// come back as plain numbers.
				case RetVal.eFieldFormat.SEL1_15:
				case RetVal.eFieldFormat.SEL1_24:
				case RetVal.eFieldFormat.SEL1_25:
					returnStrings = ScreenSelTranslation(indexNo);
					break;
                case RetVal.eFieldFormat.NETWORK_NV3:
					// Port NV3
					returnStrings = NetworkPortTranslationNv3(indexNo);
					break;
                case RetVal.eFieldFormat.NETWORK_NX4:
					// Port NX4
					returnStrings = NetworkPortTranslationNx4(indexNo);
					break;
                // Indexes 0 to 3 map onto alarm words; larger indexes come back as plain numbers.
                case RetVal.eFieldFormat.SpotEvent:
					returnStrings = SpotEventTranslation(indexNo);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// ユーザレベルの翻訳
		/// </summary>
		/// <returns></returns>
		private static string UserLevelTranslation(int indexNo)
		{
			// Indexes 0 to 3 map onto the four user levels; any other index gives an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Manager);
					break;
				case 1:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Operator);
					break;
				case 2:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Viewer);
					break;
				case 3:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Logout);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// 曜日の翻訳
		/// </summary>
		/// <returns></returns>
		private static string DaysRecordTranslation(int indexNo)
		{
			// Indexes 0 to 6 run from Monday to Sunday, 7 is Daily and 8 is Ext; any other index
			// gives an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Monday);
					break;
				case 1:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Tuesday);
					break;
				case 2:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Wednesday);
					break;
				case 3:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Thursday);
					break;
				case 4:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Friday);
					break;
				case 5:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Saturday);
					break;
				case 6:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Sunday);
					break;
				case 7:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Daily);
					break;
				case 8:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Ext);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// 告知チャンネル種別の翻訳
		/// </summary>
		/// <returns></returns>
		private static string CamGroupTranslation(int indexNo)
		{
			// Index n selects the entry for cameras 4n+1 to 4n+4, for example 2 gives Camera9_12;
			// indexes outside 0 to 15 give an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera1_4);
					break;
				case 1:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera5_8);
					break;
				case 2:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera9_12);
					break;
				case 3:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera13_16);
					break;
				case 4:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera17_20);
					break;
				case 5:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera21_24);
					break;
				case 6:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera25_28);
					break;
				case 7:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera29_32);
					break;
				case 8:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera33_36);
					break;
				case 9:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera37_40);
					break;
				case 10:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera41_44);
					break;
				case 11:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera45_48);
					break;
				case 12:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera49_52);
					break;
				case 13:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera53_56);
					break;
				case 14:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera57_60);
					break;
				case 15:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.Camera61_64);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// ネットワークポートの翻訳
		/// </summary>
		/// <returns></returns>
		private static string NetworkPortTranslation(int indexNo)
		{
			// Indexes 0 to 2 map onto the camera, client PC and maintenance port words; others
			// give an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.CameraPort);
					break;
				case 1:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.ClientPcPort);
					break;
				case 2:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.MaintenancePort);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// ユーザレベルND4の翻訳
		/// </summary>
		/// <returns></returns>
		private static string UserLevelND4Translation(int indexNo)
		{
			// Indexes 0 to 3 map onto LV1 to LV4; others give an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.LV1);
					break;
				case 1:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.LV2);
					break;
				case 2:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.LV3);
					break;
				case 3:
                    returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.LV4);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// スケジューラ設定予約設定拡張レコードによるタイムスタンプ読込み
		/// </summary>
		/// <param name="idx"></param>
		/// <param name="m_fRecPropNv2"></param>
		/// <returns></returns>
		private static List<string> ReadTimeData(int idx, List<RecStructData> m_fRecPropNv2)
		{
			// Starts with the value at idx, then keeps adding the following records while their
			// name minus its last segment matches; names "a.b.x", "a.b.y", "a.c.z" give two
			// values, and the scan also stops at the end of the list.
			List<string> returnStrings = new List<string>();

			RecStructData recProp = m_fRecPropNv2[idx];
			returnStrings.Add(timeLengthAdjust(recProp.Val));
			string keyStr = GetKeyString(recProp.StrName);
			string curName = string.Empty;
			int lcnt = idx;
			while (true)
			{
				lcnt = lcnt + 1;
				if (lcnt >= m_fRecPropNv2.Count) break;
				RecStructData recProp2 = m_fRecPropNv2[lcnt];
				curName = GetKeyString(recProp2.StrName);
				if (keyStr == curName)
				{
					returnStrings.Add(timeLengthAdjust(recProp2.Val));
				}
				else
				{
					break;
				}
			}

			return returnStrings;
		}

		/// <summary>
		/// 時刻の２byte対応
		/// </summary>
		/// <param name="timeData"></param>
		/// <returns></returns>
		private static string timeLengthAdjust(string timeData)
		{
			// A one-character value gets a leading zero ("7" becomes "07"); a four-character value
			// keeps its last two characters ("1730" becomes "30"); any other length is returned
			// unchanged.
			string returnStrings = string.Empty;
			//時刻の桁数を調整
			switch (timeData.Length)
			{
				//レコーダー仕様書上は2byte－ＢＣＤ変換後1byteのはずだが、1byteで取り込まれるので、1byteだったら2byteに変換する。
				case 1:
					returnStrings = "0" + timeData;
					break;
				//INTで取り込まれたデータが１バイト毎になっており17:30などとなるため、下２桁だけを取り込む
				case 4:
					returnStrings = timeData.Substring(timeData.Length - 2);
					break;
				default:
					returnStrings = timeData;
					break;
			}
			return returnStrings;
		}
		/// <summary>
		/// タイムデータのタイプを判定する
		/// </summary>
		/// <param name="strName"></param>
		/// <returns></returns>
		private static List<string> GetTimeDataType(string strName)
		{
			// Splits on every '.'; a name without dots gives a single segment holding the whole
			// name.
			List<string> strNameSplit = new List<string>();
			strNameSplit.AddRange( strName.Split('.'));
			return strNameSplit;
		}
		/// <summary>
		/// 比較用文字列を返す
		/// </summary>
		/// <param name="strName"></param>
		/// <returns></returns>
		private static string GetKeyString(string strName)
		{
			// Returns everything before the last dot, so "a.b.c" gives "a.b"; a name with no dot
			// makes LastIndexOf return -1 and Substring throw.
			return strName.Substring(0, strName.LastIndexOf('.'));
		}

		/// <summary>
		/// 環境に合わせて、文言関する情報を再設定する。
		/// </summary>
		/// <param name="nLangID">
		///	現在環境で扱う言語（SharedInstance.Wording.LoadFile引数の説明参照）
		/// </param>
		private static void SetupWordEnvironment(int nLangID)
		{
			// The three word files are loaded from SharedInstance.DataPath for the current
			// language; a non-OK load throws AdminConsoleException(-1) to the caller.
			string[] listFile = new string[]{
				Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
				Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv"),
				Path.Combine(SharedInstance.DataPath, "words_prop_editor_nx.csv"),
			};
			if (WordingCtrl.RetCode.OK != SharedInstance.Wording.LoadFile((int)SharedInstance.Language, listFile)) {
				throw new AdminConsoleException(-1);
			}
            // The font face comes from the wording that was just loaded, so it follows the
            // selected language.
            SharedInstance.StdFontFaceName = SharedInstance.Wording.GetWord((int)WordIds.FontFaceName);
			//OSポーティング時、Convert.ToSingleの仕様変更により変更。
			//強制的にInvalidCastExceptionを発生させ、try-catchで例外処理するように変更
			try
			{
                // A font-size word that does not convert to a float falls back to 14.0; both catch
                // blocks set the same value.
                SharedInstance.FontSize14px = System.Convert.ToSingle(SharedInstance.Wording.GetWord((int)WordIds.FontSize));
			}
			catch (InvalidCastException)
			{
                SharedInstance.FontSize14px = 14.0f;
			}
			catch (Exception)
			{
                SharedInstance.FontSize14px = 14.0f;
			}
		}
		#endregion

		/// <summary>
		/// 画面解像度の翻訳
		/// </summary>
		/// <returns></returns>
		private static string ScreenSelTranslation(int indexNo)
		{
			string returnStrings = string.Empty;
			// Only the upper bound is checked; IndexTranslation filters out -1 before calling
			// here.
			if (indexNo < WordScreenSel.Length)
			{
				returnStrings = SharedInstance.Wording.GetWord(WordScreenSel[indexNo]);
			}
			else
			{
				returnStrings = indexNo.ToString();
			}
			return returnStrings;
		}

		/// <summary>
		/// ネットワークポートNV3系の翻訳
		/// </summary>
		/// <returns></returns>
		private static string NetworkPortTranslationNv3(int indexNo)
		{
			// Only indexes 0 and 1 are mapped, to the camera and client PC port words; others give
			// an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
					returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.CameraPortNv3);
					break;
				case 1:
					returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.ClientPcPortNv3);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// ネットワークポートNX4系の翻訳
		/// </summary>
		/// <returns></returns>
		private static string NetworkPortTranslationNx4(int indexNo)
		{
			// Indexes 0 to 2 map onto the camera, client PC and maintenance port words; others
			// give an empty string.
			string returnStrings = string.Empty;
			switch (indexNo)
			{
				case 0:
					returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.CameraPortNx4);
					break;
				case 1:
					returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.ClientPcPortNx4);
					break;
				case 2:
					returnStrings = SharedInstance.Wording.GetWord((int)eIndexTranslationID.MaintenancePortNx4);
					break;
			}
			return returnStrings;
		}

		/// <summary>
		/// イベント識別子文言取得
		/// </summary>
		/// <returns></returns>
		private static string SpotEventTranslation(int indexNo)
		{
			// Four alarm words in index order; indexes 4 and above come back as plain numbers.
			int[] resIds = new int[]
			{
				(int)eIndexTranslationID.TerminalAlarm,	            // 端末Index
				(int)eIndexTranslationID.CameraSiteAlarm,	        // カメラ・サイトIndex
				(int)eIndexTranslationID.CommandAlarm,	            // コマンド・アラームIndex
				(int)eIndexTranslationID.FaceMatchingAlarm,	        // 顔照合アラーム
			};
			string returnStrings = string.Empty;
			if (indexNo < resIds.Length)
			{
				returnStrings = SharedInstance.Wording.GetWord(resIds[indexNo]);
			}
			else
			{
				returnStrings = indexNo.ToString();
			}
			return returnStrings;
		}
	}
}
