/*
 * Turns the text of a summer-time CGI response into a SummerInfoData carrying a result code and,
 * on success, a SummerInfoItem. A non-OK HTTP status gives ParameterErr. With OK, the result is
 * OtherErr unless several conditions all hold: S_TIME and TMZ are found, the ON_ and OFF_ keys for
 * entries 1 to 10 are found, TMZ1 to TMZ128 are found, and the item constructor accepts them. A
 * null from AnalyzeHelper.Find is treated as a missing key.
 */
using System;
using System.Net;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
	//------------------------------------------------------------------------------
	/// <summary>
	/// サマー情報CGIレスポンスデータ解析クラス
	/// </summary>
	//------------------------------------------------------------------------------
	public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer {
		//==============================================================================
		/// <summary>
		///	レスポンスデータ解析処理を行います。
		/// </summary>
		/// <param name="cgi">cgi名</param>
		/// <param name="statusCode">httpステータスコード</param>
		/// <param name="authenticationErr">認証エラーフラグ(true：認証エラー)</param>
		/// <returns>サマー情報取得コマンド結果情報クラスのオブジェクト</returns>
		//==============================================================================
		public Object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
			// 戻り値初期化
			CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.ParameterErr;
			SummerInfoItem summerInfo = null;

			// HttpStatusCodeOK応答
			if (statusCode == HttpStatusCode.OK)
			{
				// エラーフラグ
				bool flg = false;

				// From here, any failed lookup leaves OtherErr, separate from the ParameterErr
				// kept for non-OK responses.
				result = CatalogInfoCallCgiResult.OtherErr;

				#region サマー停止時間設定
				// サマータイム開始日時年
				string onYyRef = "S_TIME";
				string onYy = AnalyzeHelper.Find(cgi, onYyRef, "\r\n");
				if(onYy == null)	{
					APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, onYyRef + "不正(null)");
				}
				else
				{
					// サマータイム情報
					string sIo = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
					if(sIo == null)	{
						APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, "TMZ不正(null)");
					}
					else
					{
						// サマータイム開始日時・終了日時
						string[] refsOnOff_0 = {"ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M" };
						string[] refsOnOff_1 = {"OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M" };

						// Ten entries, each holding five values in the order of the key arrays.
						// Key names get the entry number appended, so i = 0 reads ON_YY1 through
						// ON_M1.
						string[][] sOnOff_0 = new string[10][];
						string[][] sOnOff_1 = new string[10][];
						// The outer loop stops after the entry in which a key was missing. A
						// missing ON_ key breaks only the inner loop, so that entry's OFF_ keys
						// are still looked up and may also log.
						for(int i = 0; i < 10 && !flg; i++){

							sOnOff_0[i] = new string[refsOnOff_1.Length];
							for(int j = 0; j < refsOnOff_0.Length; j++ ) {
								// +1：(インデックスが0起点の為)
								string refOnOff = refsOnOff_0[j] + (i + 1);
								sOnOff_0[i][j] = AnalyzeHelper.Find(cgi, refOnOff, "\r\n");
								// 取得失敗時はエラー
								if(sOnOff_0[i][j] == null)
								{
									APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, refOnOff + "不正(null)");
									flg = true;
									break;
								}
							}

							sOnOff_1[i] = new string[refsOnOff_1.Length];
							for(int j = 0; j < refsOnOff_1.Length; j++ ) {
								// +1：(インデックスが0起点の為)
								string refOnOff = refsOnOff_1[j] + (i + 1);
								sOnOff_1[i][j] = AnalyzeHelper.Find(cgi, refOnOff, "\r\n");
								// 取得失敗時はエラー
								if(sOnOff_1[i][j] == null)
								{
									APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, refOnOff + "不正(null)");
									flg = true;
									break;
								}
							}
						}

						if (!flg)
						{
							// タイムゾーンオフセット量を128件取得
							string[] sTimeZone = new string[128];
							// All 128 keys, TMZ1 to TMZ128, must exist; the first missing one
							// stops the loop.
							for(int i = 0; i < 128; i++){
								// +1：(インデックスが0起点の為)
								string refTimeZone = "TMZ" + (i + 1);
								sTimeZone[i] = AnalyzeHelper.Find(cgi, refTimeZone, "\r\n");
								// 取得失敗時はエラー
								if(sTimeZone[i] == null)
								{
									APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, refTimeZone + "不正(null)");
									flg = true;
									break;
								}
							}

							// 取得情報から値を取得
							if (!flg)
							try
							{
								// Reached only when every TMZ lookup succeeded; only an
								// ArgumentException from the constructor is caught.
								summerInfo = new SummerInfoItem(sIo, onYy, sOnOff_0, sOnOff_1, sTimeZone);
								result = CatalogInfoCallCgiResult.Successful;
							}
							catch(ArgumentException ex)
							{
								// A rejected value leaves result at OtherErr and summerInfo null.
								APLog.Print("Asr500", APLog.LogLevel.TRACE_FUNC_IN, ex.Message);
							}
						}
					}
				}
				#endregion
			}

			// Always returns a SummerInfoData, so callers check its result code rather than
			// testing for null.
			return new SummerInfoData(result, summerInfo);
		}
	}
}
