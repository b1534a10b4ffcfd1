using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;         // プロセス実行用


using System.Management;
using System.Net.NetworkInformation;

using System.Globalization;

using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;         // ライセンス制御リモート用参照
using Microsoft.Win32;

using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
	/// <summary>
	/// ライセンスキー管理クラス
	/// </summary>
	public partial class LicenceKeyManage
	{


		/// <summary>
		/// レジストリから 機能登録情報取得を行う 
		/// </summary>
		private bool GetRegistKeyInfoMain(ref List<RegistKeyInfoMain> lRegistKeyInfoMain, string typeName)
		{
			// result becomes true only when an entry is appended to lRegistKeyInfoMain; a missing,
			// short or rejected registration returns false even though no error occurred.
			bool result = false;
			bool getResult = false;
			string resultString = string.Empty;
			string dateString = string.Empty;
			string registRegistrationNo = string.Empty;		//登録No
			string registRegistrationDate = string.Empty;   //登録Date
			string registRegistrationDataNo = string.Empty; //登録データNo
			int registCategory = 0;							//登録区分
			int registSoftCategory = 0;						//ソフト上の表記区分
			int registDestinations = 0;						//仕向

            // One object is filled step by step and added only at the end, so a rejected
            // registration leaves the caller's list unchanged.
            RegistKeyInfoMain mainKeyInfo = new RegistKeyInfoMain();

			try
			{
				/*** pass*****/
				if (!_local)
				{
					// With _local false the value comes from msg.ReadKey, otherwise from
					// ReadRegistryKey on this machine; both get the same path, typeName as value
					// name, _setupKey, and true as the last argument, which in ReadRegistryKey
					// selects the LocalMachine or RegHide branch.
					getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
											typeName,
											_setupKey,
											ref resultString,
											true);
				}
				else
				{
					getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
												typeName,
												_setupKey,
												ref resultString,
												true);
				}
				if (getResult)
				{
					if (!string.IsNullOrEmpty(resultString))
					{
						// A value of 12 characters or fewer leaves both parts empty, which fails
						// the three-way check below; e.g. a 20-character value splits into a
						// 12-character registration number and an 8-character data part.
						if (resultString.Length > 12)
						{
							registRegistrationNo = resultString.Substring(0, 12);
							registRegistrationDataNo = resultString.Substring(12, resultString.Length - 12);
						}
					}
					/*** date*****/
					if (!_local)
					{
						// The date is read only after the number value was read successfully, and
						// it must be non-empty even when the data part later turns out to be
						// PRODUCT_VALUE.
						getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
												typeName,
												_setupKey,
												ref dateString,
												true);
					}
					else
					{
						getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
													typeName,
													_setupKey,
													ref dateString,
													true);
					}
					if ((getResult) && (!string.IsNullOrEmpty(dateString)))
					{
						registRegistrationDate = dateString;
					}
				}

				/*** レジストキー情報取得 ***/
				if ((!string.IsNullOrEmpty(registRegistrationNo)) &&
					(!string.IsNullOrEmpty(registRegistrationDataNo)) &&
					(!string.IsNullOrEmpty(registRegistrationDate)))
				{
					string groupKeyDev = string.Empty;
					// A failed key lookup still lets the entry through with an empty RegistKey;
					// only the model-code steps below can reject it.
					if (GetRegistKeyFromRegistrationNo(registRegistrationNo, ref groupKeyDev))
					{
						mainKeyInfo.RegistKey = groupKeyDev;
					}
					else
					{
                        mainKeyInfo.RegistKey = string.Empty;
					}
					mainKeyInfo.RegistrationNo = registRegistrationNo;
					/*** プロダクトNo取得 ***/
					string modelCode = string.Empty;
					// If the model code cannot be built or GetMainInfoFromModelCode fails, nothing
					// is added and result stays false.
					if (GetModelCodeFromRegistrationNo(registRegistrationNo, ref modelCode))
					{
						string productNoRefer = string.Empty;
						if (GetMainInfoFromModelCode(modelCode, ref productNoRefer, ref registCategory, ref registSoftCategory, ref registDestinations))
						{
                            mainKeyInfo.ProductNo = productNoRefer;
                            mainKeyInfo.Category = registCategory;
                            mainKeyInfo.SoftCategory = registSoftCategory;
                            mainKeyInfo.Destinations = registDestinations;

							/*** プロダクトNo  ***/
							if (registRegistrationDataNo == PRODUCT_VALUE)
							{
                                if (mainKeyInfo.Category == 2)
								{
									result = false;
								}
								else
								{
									result = true;
								}

							}
							/*** 日時***/
							else
							{
								DateTime convertRegistDate;
								// The parsed date comes from the separate date value, not from the
								// data part; an unparsable date leaves result false and the entry
								// is dropped.
								if (DateTime.TryParse(registRegistrationDate, out convertRegistDate))
								{
                                    mainKeyInfo.RegistrationDate = convertRegistDate;
                                    if (mainKeyInfo.Category == 1)
									{
										result = false;
									}
									else
									{
										result = true;
									}
								}
							}
							/*** リストに登録 ***/
							if (result)
							{
                                mainKeyInfo.RegistrationExistence = 1;
                                lRegistKeyInfoMain.Add(mainKeyInfo);
							}
						}
					}
				}
				// Reaching here marks registry access as working even when no entry was added;
				// only an exception clears _registryAccessReady.
				_registryAccessReady = true;
			}
			catch
			{
				// Any exception from the reads, the lookups or the parsing is swallowed, reported
				// as false, and clears the flag.
				_registryAccessReady = false;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// レジストリから 機能登録情報取得を行う（直接アクセス版）
		/// </summary>
		private bool GetRegistKeyInfoMainDirect(ref List<RegistKeyInfoMain> lRegistKeyInfoMain)
		{
			// Runs the typed lookup for MAIN_TYPE_NAME and then for MAIN_TYPE_NAME2, both
			// appending to the same caller list; a failed first lookup clears the
			// _lRegistKeyInfoMain field and carries on, so the return value depends only on the
			// second lookup.
			if (GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain, MAIN_TYPE_NAME))
			{
				foreach (RegistKeyInfoMain info in lRegistKeyInfoMain)
				{
					/*** 既に登録されていない場合 ***/
					if (!lRegistKeyInfoMain.Contains(info))
					{
						lRegistKeyInfoMain.Add(info);
					}
				}
			}
			else
			{
				_lRegistKeyInfoMain.Clear();
			}
			if (GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain, MAIN_TYPE_NAME2))
			{
				foreach (RegistKeyInfoMain info in lRegistKeyInfoMain)
				{
					/*** 既に登録されていない場合 ***/
					if (!lRegistKeyInfoMain.Contains(info))
					{
						lRegistKeyInfoMain.Add(info);
					}
				}
			}
			else
			{
				// A failed second lookup returns false even if the first one already appended an
				// entry to the list.
				return false;
			}
			return true;

		}
		/// <summary>
		/// レジストリから 機能登録情報取得を行う（直接アクセス版）
		/// </summary>
		private bool GetRegistKeyInfoMainDirect(ref List<RegistKeyInfoMain> lRegistKeyInfoMain, string typeName)
		{
			// Applies the same split, lookups and acceptance rules as GetRegistKeyInfoMain, but
			// every read goes straight to ReadRegistryKey regardless of _local, and
			// _registryAccessReady is not changed on success or failure.
			bool result = false;
			string resultString = string.Empty;
			string dateString = string.Empty;
			string registRegistrationNo = string.Empty;		//登録No
			string registRegistrationDate = string.Empty;   //登録Date
			string registRegistrationDataNo = string.Empty; //登録データNo
			int registCategory = 0;							//登録区分
			int registSoftCategory = 0;						//ソフト上の表記区分
			int registDestinations = 0;						//仕向

            RegistKeyInfoMain mainKeyInfo = new RegistKeyInfoMain();

			try
			{
				/*** pass*****/
				if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
										typeName,
										_setupKey,
										ref resultString,
										true))
				{
					if (!string.IsNullOrEmpty(resultString))
					{
						// The first 12 characters become the registration number and the rest
						// becomes the data part; shorter values leave both empty so the entry is
						// skipped.
						if (resultString.Length > 12)
						{
							registRegistrationNo = resultString.Substring(0, 12);
							registRegistrationDataNo = resultString.Substring(12, resultString.Length - 12);
						}
					}

					/*** date*****/
					if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
											typeName,
											_setupKey,
											ref dateString,
											true))
					{
						if (!string.IsNullOrEmpty(dateString))
						{
							registRegistrationDate = dateString;
						}
					}
				}

				/*** レジストキー情報取得 ***/
				if ((!string.IsNullOrEmpty(registRegistrationNo)) &&
					(!string.IsNullOrEmpty(registRegistrationDataNo)) &&
					(!string.IsNullOrEmpty(registRegistrationDate)))
				{
					string groupKeyDev = string.Empty;
					if (GetRegistKeyFromRegistrationNo(registRegistrationNo, ref groupKeyDev))
					{
                        mainKeyInfo.RegistKey = groupKeyDev;
					}
					else
					{
                        mainKeyInfo.RegistKey = string.Empty;
					}
                    mainKeyInfo.RegistrationNo = registRegistrationNo;

					/*** プロダクトNo取得 ***/
					string modelCode = string.Empty;
					if (GetModelCodeFromRegistrationNo(registRegistrationNo, ref modelCode))
					{
						string productNoRefer = string.Empty;
						if (GetMainInfoFromModelCode(modelCode, ref productNoRefer, ref registCategory, ref registSoftCategory, ref registDestinations))
						{
                            mainKeyInfo.ProductNo = productNoRefer;
                            mainKeyInfo.Category = registCategory;
                            mainKeyInfo.SoftCategory = registSoftCategory;
                            mainKeyInfo.Destinations = registDestinations;

							/*** プロダクトNo  ***/
							if (registRegistrationDataNo == PRODUCT_VALUE)
							{
                                if (mainKeyInfo.Category == 2)
								{
									result = false;
								}
								else
								{
									result = true;
								}
							}
							/*** 日時***/
							else
							{
								DateTime convertRegistDate;
								if (DateTime.TryParse(registRegistrationDate, out convertRegistDate))
								{
                                    mainKeyInfo.RegistrationDate = convertRegistDate;
                                    if (mainKeyInfo.Category == 1)
									{
										result = false;
									}
									else
									{
										result = true;
									}
								}
							}
							/*** リストに登録 ***/
							if (result)
							{
                                mainKeyInfo.RegistrationExistence = 1;
								lRegistKeyInfoMain.Add(mainKeyInfo);
							}
						}
					}
				}
			}
			catch
			{
				// Exceptions from the lookups are turned into false here without logging;
				// ReadRegistryKey catches and logs its own failures before returning.
				result = false;
			}
			return result;
		}

		/// <summary>
		/// レジストリから 機能登録情報取得を行う 
		/// </summary>
		private bool GetRegistKeyInfoOption(ref List<RegistKeyInfoOption> lRegistKeyInfoOption)
		{
			// result is true whenever the method finishes without an exception: an accepted option
			// sets it, and otherwise the default help entry appended after the loop sets it.
			bool result = false;
			bool getResult = false;
			bool registResult = false;
			string resultString = string.Empty;
			string dateString = string.Empty;
			string registRegistrationNo = string.Empty;		//登録No
			string registRegistrationDate = string.Empty;   //登録Date
			string registRegistrationDataNo = string.Empty; //登録データNo
			int registCategory = 0;							//登録区分
			int registFunction = 0;							//登録機能
			int registSoftCategory = 0;						//ソフト上の表記区分
			int optionNum = 0;								//設定数
			bool existHelpRegist = false;

			try
			{
				/*****  設定数を取得 ***********/
				if (!_local)
				{
					// The option count is stored under the date path with the name
					// OPTION_NUM_NAME; a missing, empty or non-numeric value leaves optionNum at
					// 0, so the loop runs zero times and only the help entry is added.
					getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
											OPTION_NUM_NAME,
											_setupKey,
											ref resultString,
											true);
				}
				else
				{
					getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
												OPTION_NUM_NAME,
												_setupKey,
												ref resultString,
												true);
				}
				if ((getResult) && (!string.IsNullOrEmpty(resultString)))
				{
					int onum;
					if (int.TryParse(resultString, out onum))
					{
						optionNum = onum;
					}
				}

				// Option slots are numbered from 1, so the value names are OPTION_TYPE_NAME plus
				// the slot number, e.g. OPTION_TYPE_NAME + "3" for the third slot; a slot missing
				// from the registry adds nothing.
				for (int count = 1; count <= optionNum; count++)
				{
					/*** オプション情報をレジストリから取得 ***/ 
					registResult = false;
                    // A fresh object and cleared strings for each slot keep values read for one
                    // slot from leaking into the next.
                    RegistKeyInfoOption optionKeyInfo = new RegistKeyInfoOption();
					/*** pass*****/
					resultString = string.Empty;
					dateString = string.Empty;
					registRegistrationNo = string.Empty;
					registRegistrationDataNo = string.Empty;
					registRegistrationDate = string.Empty;
					if (!_local)
					{
						getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
												OPTION_TYPE_NAME + count.ToString(),
												_setupKey,
												ref resultString,
												true);
					}
					else
					{
						getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
													OPTION_TYPE_NAME + count.ToString(),
													_setupKey,
													ref resultString,
													true);
					}
					if (getResult)
					{
						if (!string.IsNullOrEmpty(resultString))
						{
							if (resultString.Length > 12)
							{
								registRegistrationNo = resultString.Substring(0, 12);
								registRegistrationDataNo = resultString.Substring(12, resultString.Length - 12);
							}
						}

						/*** date*****/
						if (!_local)
						{
							getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
													OPTION_TYPE_NAME + count.ToString(),
													_setupKey,
													ref dateString,
													true);
						}
						else
						{
							getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref dateString,
														true);
						}
						if ((getResult) && (!string.IsNullOrEmpty(dateString)))
						{
							registRegistrationDate = dateString;
						}
						/*** レジストキー情報取得 ***/
						if ((!string.IsNullOrEmpty(registRegistrationNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDataNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDate)))
						{
							string groupKeyDev = string.Empty;
                            if (GetRegistKeyFromRegistrationNo(registRegistrationNo, ref groupKeyDev))
							{
                                optionKeyInfo.RegistKey = groupKeyDev;
							}
							else
							{
                                optionKeyInfo.RegistKey = string.Empty;
							}
                            optionKeyInfo.RegistrationNo = registRegistrationNo;

							/*** プロダクトNo取得 ***/
							string modelCode = string.Empty;
							if (GetModelCodeFromRegistrationNo(registRegistrationNo, ref modelCode))
							{
								string productNoRefer = string.Empty;
								string pluginName = null;

								// Both model codes are parsed as hexadecimal; a code that is not
								// valid hex throws FormatException, which ends the whole scan
								// through the outer catch instead of skipping one slot.
								int tmpModelCode = Convert.ToInt32(modelCode, 16);
	                            // When the installation's model code is 0x0211, options whose
	                            // model code is 0x0311 or 0x3002 are skipped before any lookup;
	                            // continue inside the switch moves on to the next slot of the for
	                            // loop.
	                            if (Convert.ToInt32(_instrallationInfo.ModelCode, 16) == 0x0211)
	                            {
		                            switch (tmpModelCode)
		                            {
		                                case 0x0311:
		                                case 0x3002:
			                                continue;
		                            }
	                            }

								// GetOptionInfoFromModelCode supplies product number, category,
								// function and plugin name; a failed lookup drops the slot without
								// affecting result.
								if (GetOptionInfoFromModelCode(modelCode, ref productNoRefer, ref registCategory, ref registFunction, ref registSoftCategory, ref pluginName))
								{
                                    optionKeyInfo.ProductNo = productNoRefer;
                                    optionKeyInfo.Category = registCategory;
                                    optionKeyInfo.Function = registFunction;
                                    optionKeyInfo.PluginName = pluginName;

									/*** プロダクトNo  ***/
									if (registRegistrationDataNo == PRODUCT_VALUE)
									{
                                        if (optionKeyInfo.Category == 2)
										{
											registResult = false;
										}
										else
										{
											registResult = true;
										}
									}
									/*** 日時 ***/
									else
									{
										DateTime convertRegistDate;
										if (DateTime.TryParse(registRegistrationDate, out convertRegistDate))
										{
                                            optionKeyInfo.RegistrationDate = convertRegistDate;
                                            if (optionKeyInfo.Category == 1)
											{
												registResult = false;
											}
											else
											{
												registResult = true;
											}
										}
									}
									if (registResult)
									{
										/*** リストに登録 ***/
                                        RegistKeyInfoMain existedLicense = Instance.RegistKeyInfoMainRegisted;
                                        if (existedLicense.Category == 4 ||
                                            existedLicense.Category == 5)
                                        {
                                            string checkProductNo = null;
                                            string checkProductCode = null;
                                            string checkVersion = null;
                                            string checkVerificationCode = null;
                                            GetCheckRegistKeyInfo(optionKeyInfo.RegistKey, ref checkProductNo, ref checkProductCode, ref checkVersion, ref checkVerificationCode);
                                            // The product code is parsed as hexadecimal; if
                                            // GetCheckRegistKeyInfo leaves it null or not hex,
                                            // int.Parse throws and the outer catch makes the whole
                                            // call return false.
                                            int productCodeInt = int.Parse(checkProductCode, NumberStyles.HexNumber);
                                            switch (productCodeInt)
                                            {
                                                case 0x0405:
                                                case 0x0406:
                                                case 0x4001:
                                                    break;
                                                default:
                                                    // continue here leaves the switch and skips to the
                                                    // next slot, so an option with any other product
                                                    // code is not added.
                                                    continue;
                                            }
                                        }

                                        // With installation model code 0x0235 no option is added
                                        // even after passing every check, yet the default help
                                        // entry below is still appended.
                                        if (Convert.ToInt32(_instrallationInfo.ModelCode, 16) != 0x0235)
                                        {
                                            optionKeyInfo.RegistrationExistence = 1;
                                            lRegistKeyInfoOption.Add(optionKeyInfo);
                                            // Function 7 marks a registered help option, which
                                            // suppresses the default help entry added after the
                                            // loop.
                                            if (optionKeyInfo.Function == 7)
                                            {
                                                existHelpRegist = true;
                                            }
                                            result = true;
                                        }
									}
								}
							}
						}
					}
				}
				/*** ヘルプファイル可視化を追加 ***/
				if (!existHelpRegist)
				{
					// Without a registered Function 7 option, a default entry with Category 1 and
					// Function 7 is appended; its RegistKey, dates and RegistrationExistence are
					// left unset.
					RegistKeyInfoOption info = new RegistKeyInfoOption();
					info.Category = 1;
					info.Function = 7;
					lRegistKeyInfoOption.Add(info);
					result = true;
				}
				// The flag is set after the help entry is added, so a completed scan counts as
				// working registry access even with zero options.
				_registryAccessReady = true;
			}
			catch
			{
				_registryAccessReady = false;
				result = false;
			}
			return result;
		}

		/// <summary>
		/// レジストリから 機能登録情報取得を行う（直接アクセス版）
		/// </summary>
		private bool GetRegistKeyInfoOptionDirect(ref List<RegistKeyInfoOption> lRegistKeyInfoOption)
		{
			// Reads the same numbered option slots as GetRegistKeyInfoOption but always through
			// ReadRegistryKey, without the 0x0211 skip, the Category 4/5 product-code filter, the
			// 0x0235 check or the default help entry; result is true only if at least one option
			// was appended.
			bool result = false;
			bool registResult = false;
			string resultString = string.Empty;
			string dateString = string.Empty;
			string registRegistrationNo = string.Empty;		//登録No
			string registRegistrationDate = string.Empty;   //登録Date
			string registRegistrationDataNo = string.Empty; //登録データNo
			int registCategory = 0;							//登録区分
			int registFunction = 0;							//登録機能
			int registSoftCategory = 0;						//ソフト上の表記区分
			int optionNum = 0;								//設定数

			try
			{
				/*****  設定数を取得 ***********/
				if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
											OPTION_NUM_NAME,
											_setupKey,
											ref resultString,
											true))
				{
					if (!string.IsNullOrEmpty(resultString))
					{
						int onum;
						if (int.TryParse(resultString, out onum))
						{
							optionNum = onum;
						}
					}
				}

				for (int count = 1; count <= optionNum; count++)
				{
					/*** オプション情報をレジストリから取得 ***/ 
					/*** pass*****/
					registResult = false;
					// Per-slot reset of the object and strings keeps a failed read from reusing
					// the previous slot's values.
					RegistKeyInfoOption optionKeyInfo = new RegistKeyInfoOption();
					resultString = string.Empty;
					dateString = string.Empty;
					registRegistrationNo = string.Empty;
					registRegistrationDataNo = string.Empty;
					registRegistrationDate = string.Empty;
					if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
												OPTION_TYPE_NAME + count.ToString(),
												_setupKey,
												ref resultString,
												true))
					{
						if (!string.IsNullOrEmpty(resultString))
						{
							if (resultString.Length > 12)
							{
								registRegistrationNo = resultString.Substring(0, 12);
								registRegistrationDataNo = resultString.Substring(12, resultString.Length - 12);
							}
						}

						/*** date*****/
						if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
													OPTION_TYPE_NAME + count.ToString(),
													_setupKey,
													ref dateString,
													true))
						{

							if (!string.IsNullOrEmpty(dateString))
							{
								registRegistrationDate = dateString;
							}
						}
						/*** レジストキー情報取得 ***/
						if ((!string.IsNullOrEmpty(registRegistrationNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDataNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDate)))
						{
							string groupKeyDev = string.Empty;
							if (GetRegistKeyFromRegistrationNo(registRegistrationNo, ref groupKeyDev))
							{
                                optionKeyInfo.RegistKey = groupKeyDev;
							}
							else
							{
                                optionKeyInfo.RegistKey = string.Empty;
							}
                            optionKeyInfo.RegistrationNo = registRegistrationNo;

							/*** プロダクトNo取得 ***/
							string modelCode = string.Empty;
							if (GetModelCodeFromRegistrationNo(registRegistrationNo, ref modelCode))
							{
								string productNoRefer = string.Empty;
								string pluginName = null;
								if (GetOptionInfoFromModelCode(modelCode, ref productNoRefer, ref registCategory, ref registFunction, ref registSoftCategory, ref pluginName))
								{
                                    optionKeyInfo.ProductNo = productNoRefer;
                                    optionKeyInfo.Category = registCategory;
                                    optionKeyInfo.Function = registFunction;
                                    optionKeyInfo.PluginName = pluginName;

									/*** プロダクトNo  ***/
									if (registRegistrationDataNo == PRODUCT_VALUE)
									{
                                        if (optionKeyInfo.Category == 2)
										{
											registResult = false;
										}
										else
										{
											registResult = true;
										}
									}
									/*** 日時 ***/
									else
									{
										DateTime convertRegistDate;
										if (DateTime.TryParse(registRegistrationDate, out convertRegistDate))
										{
                                            optionKeyInfo.RegistrationDate = convertRegistDate;
                                            if (optionKeyInfo.Category == 1)
											{
												registResult = false;
											}
											else
											{
												registResult = true;
											}
										}
									}
									if (registResult)
									{
										/*** リストに登録 ***/
                                        optionKeyInfo.RegistrationExistence = 1;
                                        lRegistKeyInfoOption.Add(optionKeyInfo);
										result = true;
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				// Any exception ends the scan; options appended before it stay in the caller's
				// list although false is returned.
				result = false;
			}
			return result;
		
		}
		/// <summary>
		/// レジストリから オプション情報の削除（直接アクセス版）
		/// </summary>
		private bool DeleteRegistKeyInfoOption(string deleteRegistKey, string deleteRegistDate)
		{
			// Scans the option slots like GetRegistKeyInfoOption and removes the first accepted
			// slot whose RegistKey equals deleteRegistKey and whose RegistrationDate text equals
			// deleteRegistDate.
			bool result = false;
			bool getResult = false;
			string resultString = string.Empty;
			string dateString = string.Empty;
			string registRegistrationNo = string.Empty;		//登録No
			string registRegistrationDate = string.Empty;   //登録Date
			string registRegistrationDataNo = string.Empty; //登録データNo
			int registCategory = 0;							//登録区分
			int registFunction = 0;							//登録機能
			int registSoftCategory = 0;						//ソフト上の表記区分
			int optionNum = 0;								//設定数

			try
			{
				/*****  設定数を取得 ***********/
				if (!_local)
				{
					getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
											OPTION_NUM_NAME,
											_setupKey,
											ref resultString,
											true);
				}
				else
				{
					getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
												OPTION_NUM_NAME,
												_setupKey,
												ref resultString,
												true);
				}

				if ((getResult) && (!string.IsNullOrEmpty(resultString)))
				{
					int onum;
					if (int.TryParse(resultString, out onum))
					{
						optionNum = onum;
					}
				}

				// Slots are visited from 1 up to the stored count, reading the number and date
				// values for each with the same split into registration number and data part.
				for (int count = 1; count <= optionNum; count++)
				{
					/*** オプション情報をレジストリから取得 ***/ 
					/*** pass*****/
					RegistKeyInfoOption optionKeyInfo = new RegistKeyInfoOption();
					resultString = string.Empty;
					dateString = string.Empty;
					registRegistrationNo = string.Empty;
					registRegistrationDataNo = string.Empty;
					registRegistrationDate = string.Empty;
					if (!_local)
					{
						getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
												OPTION_TYPE_NAME + count.ToString(),
												_setupKey,
												ref resultString,
												true);
					}
					else
					{
						getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
													OPTION_TYPE_NAME + count.ToString(),
													_setupKey,
													ref resultString,
													true);
					}
					if (getResult)
					{
						if (!string.IsNullOrEmpty(resultString))
						{
							if (resultString.Length > 12)
							{
								registRegistrationNo = resultString.Substring(0, 12);
								registRegistrationDataNo = resultString.Substring(12, resultString.Length - 12);
							}
						}

						/*** date*****/
						if (!_local)
						{
							getResult = msg.ReadKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
													OPTION_TYPE_NAME + count.ToString(),
													_setupKey,
													ref dateString,
													true);
						}
						else
						{
							getResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref dateString,
														true);
						}
						if ((getResult) && (!string.IsNullOrEmpty(dateString)))
						{
							registRegistrationDate = dateString;
						}
						/*** レジストキー情報取得 ***/
						if ((!string.IsNullOrEmpty(registRegistrationNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDataNo)) &&
							(!string.IsNullOrEmpty(registRegistrationDate)))
						{
							string groupKeyDev = string.Empty;
							if (GetRegistKeyFromRegistrationNo(registRegistrationNo, ref groupKeyDev))
							{
                                optionKeyInfo.RegistKey = groupKeyDev;
							}
							else
							{
                                optionKeyInfo.RegistKey = string.Empty;
							}
                            optionKeyInfo.RegistrationNo = registRegistrationNo;

							/*** プロダクトNo取得 ***/
							string modelCode = string.Empty;
							if (GetModelCodeFromRegistrationNo(registRegistrationNo, ref modelCode))
							{
								string productNoRefer = string.Empty;
								string pluginName = null;
								// Unlike the readers, a failed model lookup does not end this
								// slot: the acceptance check below still runs on whatever Category
								// the new object holds.
								if (GetOptionInfoFromModelCode(modelCode, ref productNoRefer, ref registCategory, ref registFunction, ref registSoftCategory, ref pluginName))
								{
                                    optionKeyInfo.ProductNo = productNoRefer;
                                    optionKeyInfo.Category = registCategory;
                                    optionKeyInfo.Function = registFunction;
                                    optionKeyInfo.PluginName = pluginName;
								}
								else
								{
									result = false;
								}
							}
							/*** プロダクトNo  ***/
							if (registRegistrationDataNo == PRODUCT_VALUE)
							{
                                if (optionKeyInfo.Category == 2)
								{
									result = false;
								}
								else
								{
									result = true;
								}
							}
							/*** 日時 ***/
							else
							{
								DateTime convertRegistDate;
								if (DateTime.TryParse(registRegistrationDate, out convertRegistDate))
								{
                                    optionKeyInfo.RegistrationDate = convertRegistDate;
                                    if (optionKeyInfo.Category == 1)
									{
										result = false;
									}
									else
									{
										result = true;
									}
								}
							}
							// deleteRegistDate must equal DateTime.ToString() of the stored date,
							// which uses the current culture's default format; RegistrationDate is
							// assigned only on the date branch.
							if ((result) && (deleteRegistKey == optionKeyInfo.RegistKey) && (deleteRegistDate == optionKeyInfo.RegistrationDate.ToString()))
							{
								/*** 該当データの削除 ***/
								if (!_local)
								{
									// Both the number value and the date value of the matched slot
									// are removed; the delete calls' return values are ignored,
									// and OPTION_NUM_NAME is not changed, so the emptied slot
									// number stays inside the counted range.
									msg.DeleteKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref resultString,
														true);
									msg.DeleteKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref dateString,
														true);

								}
								else
								{
									DeleteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref resultString,
														true);
									DeleteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY,
														OPTION_TYPE_NAME + count.ToString(),
														_setupKey,
														ref dateString,
														true);
								}
								// Stopping after the first match means at most one slot is deleted
								// per call, even if several slots carry the same key and date.
								break;
							}
						}
					}
				}
				_registryAccessReady = true;
			}
			catch
			{
				_registryAccessReady = false;
				result = false;
			}
			// Returns true after a deletion; without a match it returns whatever value the last
			// acceptance check left in result.
			return result;
		}


		/// <summary>
		/// レジストリから値を読みだす
		/// </summary>
		private bool ReadRegistryKey(string pass, string name, string key, ref string resultString, bool selectKey)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() pass=" + pass + ", name=" + name);
			// result turns true only when a non-empty value was read and, when key is set,
			// decoded.
			bool result = false;
			RegistryKey regCurrent = null;					//カレントユーザーレジストリ用オブジェクト
			// retKey stays IntPtr.Zero unless a RegHide path was opened; regCurrent is checked
			// first, so only one source is read per call.
			IntPtr retKey = IntPtr.Zero;

			try
			{
				/*** レジストリを開く ***/
				if (selectKey)
				{
					// With selectKey set, paths containing "Dradelin" or "ClientsInfo" go through
					// RegHide with "SOFTWARE\" and "Wow6432Node\" removed. Other paths are opened
					// under LocalMachine as given. With selectKey false the value is read from
					// CurrentUser.
					if ((pass.Contains("Dradelin")) || (pass.Contains("ClientsInfo")))
					{
						// Both prefixes are removed before RegHideOpen, e.g.
						// SOFTWARE\Wow6432Node\A\ClientsInfo becomes A\ClientsInfo.
						pass = pass.Replace("SOFTWARE\\", "");
						pass = pass.Replace("Wow6432Node\\", "");
						retKey = RegHideOpen(pass);
					}
					else
					{
						// OpenSubKey without a writable flag opens read-only and returns null for
						// a missing key; unlike the write and delete methods, Wow6432Node is not
						// removed on this branch.
						regCurrent = Registry.LocalMachine.OpenSubKey(pass);
					}
				}
				else
				{
					regCurrent = Registry.CurrentUser.OpenSubKey(pass);
				}
				if (regCurrent != null)
				{
					// A missing value makes GetValue return null, so ToString throws and the catch
					// below logs it and returns false instead of taking the empty-value branch.
					string readValue = regCurrent.GetValue(name).ToString();
					if (!string.IsNullOrEmpty(readValue))
					{
						if (!string.IsNullOrEmpty(key))
						{
							// With a non-empty key the stored text is passed through
							// TdesConverter.Decode and the result becomes resultString; an empty
							// key returns the raw stored text.
							resultString = TdesConverter.Decode(key, readValue);
							result = true;
							APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 復号化成功(通常)");
						}
						else
						{
							resultString = readValue;
							result = true;
							APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(通常)");
						}
					}
					else
					{
						APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(通常)");
					}
				}
				else if (retKey != IntPtr.Zero)
				{
					// RegHideQuery is given a StringBuilder with initial capacity 128, and its
					// contents afterwards are taken as the value; an empty buffer counts as no
					// value.
					StringBuilder retBuf = new StringBuilder(128);
					RegHideQuery(retKey, name, retBuf);
					string readValue = retBuf.ToString();
					if (!string.IsNullOrEmpty(readValue))
					{
						if (!string.IsNullOrEmpty(key))
						{
							resultString = TdesConverter.Decode(key, readValue);
							result = true;
							APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 復号化成功(RegHide)");
						}
						else
						{
							resultString = readValue;
							result = true;
							APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(RegHide)");
						}
					}
					else
					{
						APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(RegHide)");
					}
				}
				else
				{
					APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() キーなし");
				}
			}
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 失敗 ex=" + ex.ToString());
				result = false;
			}
			finally
			{
				/*** レジストリを閉じる ***/
				if (regCurrent != null)
				{
					// Closing in finally releases the .NET key on every path, including after an
					// exception.
					regCurrent.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// レジストリに値を書き込む
		/// </summary>
		private bool WriteRegistryKey(string pass, string name, string value, string key, bool selectKey)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() pass=" + pass + ", name=" + name);
			// result becomes true once SetValue or RegHideSet returns without throwing.
			bool result = false;
			RegistryKey regCurrent = null;					//カレントユーザーレジストリ用オブジェクト
			IntPtr retKey = IntPtr.Zero;

			try
			{
				/*** レジストリを開く ***/
				if (selectKey)
				{
					if ((pass.Contains("Dradelin")) || (pass.Contains("ClientsInfo")))
					{
						pass = pass.Replace("SOFTWARE\\", "");
						pass = pass.Replace("Wow6432Node\\", "");
						// RegHide paths are opened first and created with RegHideCreate only when
						// opening gave IntPtr.Zero; if creation also fails, neither branch below
						// runs and the method logs that no key exists.
						retKey = RegHideOpen(pass);

						// キーが存在しない場合は、キーを新規作成
						if (retKey == IntPtr.Zero)
						{
							retKey = RegHideCreate(pass);
						}
					}
					else
					{
						// For LocalMachine the Wow6432Node segment is removed but SOFTWARE is
						// kept, and the key is opened writable; CreateSubKey covers a missing key
						// and throws if the process lacks rights, which the catch turns into
						// false.
						pass = pass.Replace("Wow6432Node\\", "");
						regCurrent = Registry.LocalMachine.OpenSubKey(pass, true);

						// キーが存在しない場合は、キーを新規作成
						if (regCurrent == null)
						{
							APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キー新規作成");
							regCurrent = Registry.LocalMachine.CreateSubKey(pass);
						}
					}
				}
				else
				{
					// WOWの場合
					pass = pass.Replace("Wow6432Node\\", "");

					// The CurrentUser branch also drops Wow6432Node and creates the key when it
					// does not exist yet.
					regCurrent = Registry.CurrentUser.OpenSubKey(pass, true);
					// キーが存在しない場合は、キーを新規作成
					if (regCurrent == null)
					{
						APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キー新規作成");
						regCurrent = Registry.CurrentUser.CreateSubKey(pass);
					}
				}

				if (regCurrent != null)
				{
					/*** レジストリの設定 ***/
					if (!string.IsNullOrEmpty(key))
					{
						// The value is always stored as a string; with a non-empty key it is first
						// encoded by TdesConverter.Encode, and ReadRegistryKey applies
						// TdesConverter.Decode with its key to such values.
						regCurrent.SetValue(name, TdesConverter.Encode(key, value), RegistryValueKind.String);
						result = true;
					}
					else
					{
						regCurrent.SetValue(name, value, RegistryValueKind.String);
						result = true;
					}
					APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 成功(通常)");
				}
				else if (retKey != IntPtr.Zero)
				{
					/*** レジストリの設定 ***/
					if (!string.IsNullOrEmpty(key))
					{
						RegHideSet(retKey, name, TdesConverter.Encode(key, value));
						result = true;
					}
					else
					{
						RegHideSet(retKey, name, value);
						result = true;
					}
					APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 成功(RegHide)");
				}
				else
				{
					APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キーなし");
				}
			}
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 失敗 ex=" + ex.ToString());
				result = false;
			}
			finally
			{
				/*** レジストリを閉じる ***/
				if (regCurrent != null)
				{
					regCurrent.Close();
				}
			}
			return result;
		}
		/// <summary>
		/// レジストリから値を削除する
		/// </summary>
		private bool DeleteRegistryKey(string pass, string name, string key, ref string resultString, bool selectKey)
		{
			APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() pass=" + pass + ", name=" + name);
			// Only the named value is removed, never the key itself; result is true once
			// DeleteValue or RegHideDeleteValue returns without throwing.
			bool result = false;
			RegistryKey regCurrent = null;					//カレントユーザーレジストリ用オブジェクト
			IntPtr retKey = IntPtr.Zero;

			try
			{
				/*** レジストリを開く ***/
				if (selectKey)
				{
					if ((pass.Contains("Dradelin")) || (pass.Contains("ClientsInfo")))
					{
						pass = pass.Replace("SOFTWARE\\", "");
						pass = pass.Replace("Wow6432Node\\", "");
						// RegHide keys are only opened here, never created, so a missing key ends
						// in the no-key log line and false.
						retKey = RegHideOpen(pass);
					}
					else
					{
						pass = pass.Replace("Wow6432Node\\", "");
						regCurrent = Registry.LocalMachine.OpenSubKey(pass, true);
					}
				}
				else
				{
					pass = pass.Replace("Wow6432Node\\", "");
					regCurrent = Registry.CurrentUser.OpenSubKey(pass, true);
				}

				if (regCurrent != null)
				{
					// RegistryKey.DeleteValue(string) throws ArgumentException when the value does
					// not exist, so deleting a missing value logs a failure and returns false.
					regCurrent.DeleteValue(name);
					result = true;
				}
				else if (retKey != IntPtr.Zero)
				{
					RegHideDeleteValue(retKey, name);
					result = true;
				}
				else
				{
					APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() キーなし");
				}
			}
			catch (Exception ex)
			{
				APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() 失敗 ex=" + ex.ToString());
				result = false;
			}
			finally
			{
				/*** レジストリを閉じる ***/
				if (regCurrent != null)
				{
					regCurrent.Close();
				}
			}
			return result;
		}

		///<summary>
		///登録番号からモデルコードを取得
		///</summary>
		private bool GetModelCodeFromRegistrationNo(string strRegistrationNo, ref string strModelCode)
		{
			bool result = false;
			string getModelCode1 = string.Empty;
			string getModelCode2 = string.Empty;
			string getModelCode3 = string.Empty;
			string getModelCode4 = string.Empty;

			try
			{
				// Only exactly 12-character numbers are accepted; a null argument throws on Length
				// and is caught as false.
				if (strRegistrationNo.Length != 12)
				{
					return false;
				}
				/*** 9桁目,4桁目,10桁目,3桁目をめくる ***/
				getModelCode1 = strRegistrationNo.Substring(8, 1);
				getModelCode2 = strRegistrationNo.Substring(3, 1);
				getModelCode3 = strRegistrationNo.Substring(9, 1);
				getModelCode4 = strRegistrationNo.Substring(2, 1);

				// E.g. "0123456789AB" gives the characters at indexes 8, 3, 9 and 2, i.e. "8392";
				// GetRegistKeyInfoOption later parses this code as hexadecimal.
				strModelCode = getModelCode1 + getModelCode2 + getModelCode3 + getModelCode4; 

				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		///<summary>
		///登録番号からSEQコードを取得
		///</summary>
		private bool GetSeqCodeFromRegistrationNo(string strRegistrationNo, ref string strSeqCode)
		{
			bool result = false;
			string getSeqCode1 = string.Empty;
			string getSeqCode2 = string.Empty;
			string getSeqCode3 = string.Empty;
			string getSeqCode4 = string.Empty;

			try
			{
				// Same length rule as the model code: anything other than 12 characters returns
				// false with strSeqCode unchanged.
				if (strRegistrationNo.Length != 12)
				{
					return false;
				}
				/*** 12桁目,11桁目,2桁目,7桁目をめくる ***/
				getSeqCode1 = strRegistrationNo.Substring(11, 1);
				getSeqCode2 = strRegistrationNo.Substring(10, 1);
				getSeqCode3 = strRegistrationNo.Substring(1, 1);
				getSeqCode4 = strRegistrationNo.Substring(6, 1);
				// E.g. "0123456789AB" gives indexes 11, 10, 1 and 6, i.e. "BA16".
				strSeqCode = getSeqCode1 + getSeqCode2 + getSeqCode3 + getSeqCode4;

				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		///<summary>
		///登録番号からMacアドレスの下位2byteを取得
		///</summary>
		private bool GetMacAddressFromRegistrationNo(string strRegistrationNo, ref string strMacAddress)
		{
			bool result = false;
			string getMacAddress1 = string.Empty;
			string getMacAddress2 = string.Empty;
			string getMacAddress3 = string.Empty;
			string getMacAddress4 = string.Empty;

			try
			{
				// Returns false without touching strMacAddress when the length is not 12.
				if (strRegistrationNo.Length != 12)
				{
					return false;
				}
				/*** 6桁目,5桁目,8桁目,1桁目をめくる ***/
				getMacAddress1 = strRegistrationNo.Substring(5, 1);
				getMacAddress2 = strRegistrationNo.Substring(4, 1);
				getMacAddress3 = strRegistrationNo.Substring(7, 1);
				getMacAddress4 = strRegistrationNo.Substring(0, 1);
				// E.g. "0123456789AB" gives indexes 5, 4, 7 and 0, i.e. "5470"; together the
				// model, SEQ and MAC codes use each of the 12 positions exactly once.
				strMacAddress = getMacAddress1 + getMacAddress2 + getMacAddress3 + getMacAddress4;
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}
	}
}
