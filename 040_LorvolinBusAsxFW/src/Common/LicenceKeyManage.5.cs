/*
 * Manages licence records in memory and in the registry. It checks whether an option code may be
 * paired with a main model code, and it derives a 16-digit licence key from a 12-character hex
 * registration number. It adds and removes main and option entries in the shared lists
 * _lRegistKeyInfoMain and _lRegistKeyInfoOption, and turns the counted extension options into
 * capped recorder, camera, encoder and microphone limits. Installation data is loaded from the
 * registry and configuration into _instrallationInfo, and CreateMPRIDInfo combines it with part of
 * a MAC address and a checksum into an ID that is written back. Most registry access goes through
 * msg when _local is false and through ReadRegistryKey/WriteRegistryKey when it is true, while the
 * ...Direct variants always read locally.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンスキー管理クラス
    /// </summary>
    public partial class LicenceKeyManage
    {
        #region メソッド

        /// <summary>
        /// 本体ライセンスとオプション機能との整合性チェック
        /// </summary>
        /// <param name="mainModelCode">本体ライセンスのID</param>
        /// <param name="optionModelCode">オプション機能のID</param>
        /// <returns>true:整合性ＯＫ、false：整合性ＮＧ</returns>
        private bool CheckCombinationOfMainCodeAndOptionCode(int mainModelCode, int optionModelCode)
        {
            // Default result: an option code that is neither of the two codes checked first nor
            // found in the plugin list is accepted with any main model.
            bool retVal = true;

            #region WiseIDライセンスチェック
            //WiseIDライセンスの場合検索対象がWPFDまたはWPFAであること
            if (optionModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelWisIDECId1 ||
                optionModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelWisIDECId2)
            {
                // For these two option codes only the five main models listed qualify; any other
                // main code rejects the pair at once and the plugin search below is never reached.
                if (mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM200 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM20 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM300 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM30 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASMViaReso)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion

            #region PlugInitライセンスチェック
            //PluginIDに対応するライセンスキーが登録されているか
            //対応するライセンスキーが見つかれば整合性OK
            bool isFind = false;
            // When the plugin list is null the search is skipped, isFind stays false and the
            // method ends with true.
            if (_dicPluginInfo != null)
            {
                foreach (LicencePluginInfo pluginInfo in _dicPluginInfo)
                {
                    // ProductCode is a hex string that may carry a "0x" prefix; for example
                    // "0x1A2B" becomes "1A2B" and parses to 6699, which is then compared with
                    // optionModelCode.
                    string strNum = pluginInfo.ProductCode;
                    strNum = strNum?.Replace("0x", "");
                    try
                    {
                        // A code that is not valid hex throws inside the try, is logged at debug
                        // level and skipped, so one bad entry does not stop the search of later
                        // entries; Convert.ToInt32 given a null string returns 0.
                        if (System.Convert.ToInt32(strNum, 16) == optionModelCode)
                        {
                            isFind = true;
                            // The first match is enough; later plugin entries are not examined.
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + strNum);
                    }
                }
            }
            #endregion

            // An option backed by a registered plugin is accepted only with these four main
            // models, one fewer than the list allowed for the two codes above.
            if (isFind)
            {
                if (mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM200 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM20 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM300 ||
                    mainModelCode == (int)BasicParam.EnumInfo.ModelCode.ModelASM30)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            // Reached only when no plugin matched, so retVal is still true here.
            return retVal;
        }

        /// <summary>
        /// 登録番号からライセンスキーを取得する
        /// </summary>
        /// <param name="strRegistrationNo">登録番号</param>
        /// <param name="strRegistKey">ライセンスキー</param>
        /// <returns>true:成功、false：失敗</returns>
        public bool GetRegistKeyFromRegistrationNo(string strRegistrationNo, ref string strRegistKey)
        {
            // Returns false for any number that is not a known demo number and not exactly 12
            // characters, for any non-hex character and for check values out of range; on success
            // strRegistKey holds 16 decimal digits.
            bool ret = false;
            int nSiteAccessCode;
            int nSiteAccessCode1;
            string strSiteAccessCode;
            string strSiteAccessCode1;
            string strExchangeData;
            string strExchangeData1;
            string strExchangeData_1;
            string strExchangeData_2;
            string strExchangeData_3;
            string strExchangeData_4;
            string strExchangeData_5;
            string strExchangeData_6;
            int nExchangeData_1;
            int nExchangeData_5;
            int nExchangeData_6;
            int nSiteAccess;
            int nSiteAccessTotal;
            int nSiteAccessCheck;
            string strTemp;

            try
            {
                #region デモ用ライセンスキー
                // Fixed demo registration numbers map straight to fixed demo keys and skip the
                // derivation below; a null number falls to the default branch, where Length throws
                // and the catch returns false.
                switch (strRegistrationNo)
                {
                    case DEMO_REGISTRATIONNO_ASM200:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASM200;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASM20:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASM20;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASM300:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASM300;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASM30:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASM30;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE202:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE202;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE203:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE203;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE204:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE204;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE250:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE250;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_MIKAMI:
                        {
                            strRegistKey = DEMO_REGISTKEY_MIKAMI;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_FACESEARCH:
                        {
                            strRegistKey = DEMO_REGISTKEY_FACESEARCH;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE205:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE205;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_HEATMAP:
                        {
                            strRegistKey = DEMO_REGISTKEY_HEATMAP;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_POS:
                        {
                            strRegistKey = DEMO_REGISTKEY_POS;
                            return true;
                        }
                    case DEMO_REGISTRATIONNO_ASE251:
                        {
                            strRegistKey = DEMO_REGISTKEY_ASE251;
                            return true;
                        }

                    default:
                        {
                            // Only 12-character numbers go on to the derivation, which splits them
                            // into two 6-character hex halves of 24 bits each.
                            if (strRegistrationNo.Length != 12)
                            {
                                return false;
                            }
                            break;
                        }
                }
                #endregion デモ用ライセンスキー

                #region サイトアクセスコード復号と交換データ取得
                // Each half is parsed as hex and written as a 24-digit binary string; the padding
                // keeps leading zero bits so the three 8-bit slices below line up.
                nSiteAccessCode = System.Convert.ToInt32(strRegistrationNo.Substring(0, 6), 16);
                nSiteAccessCode1 = System.Convert.ToInt32(strRegistrationNo.Substring(6, 6), 16);
                strSiteAccessCode = System.Convert.ToString(nSiteAccessCode, 2).PadLeft(24, '0');
                strSiteAccessCode1 = System.Convert.ToString(nSiteAccessCode1, 2).PadLeft(24, '0');
                strExchangeData1 = string.Empty;
                strExchangeData = string.Empty;
                nSiteAccess = 0;
                // Each 8-bit slice is rotated right by one bit and written back as two hex digits,
                // one per nibble; for example 00000011 (0x03) becomes 10000001 (0x81), and the
                // result is always exactly 6 hex characters.
                for (int i = 0; i < 3; i++)
                {
                    strTemp = strSiteAccessCode.Substring(nSiteAccess, 8);
                    strTemp = strTemp.Substring(7, 1) + strTemp.Substring(0, 7);
                    strExchangeData_1 = strTemp.Substring(0, 4);
                    strExchangeData_2 = strTemp.Substring(4, 4);
                    strExchangeData_3 = System.Convert.ToString(System.Convert.ToInt32(strExchangeData_1, 2), 16);
                    strExchangeData_4 = System.Convert.ToString(System.Convert.ToInt32(strExchangeData_2, 2), 16);
                    strExchangeData = strExchangeData + strExchangeData_3 + strExchangeData_4;

                    nSiteAccess = nSiteAccess + 8;
                }

                nSiteAccess = 0;
                // The same one-bit rotation is applied to the second half, giving
                // strExchangeData1.
                for (int i = 0; i < 3; i++)
                {
                    strTemp = strSiteAccessCode1.Substring(nSiteAccess, 8);
                    strTemp = strTemp.Substring(7, 1) + strTemp.Substring(0, 7);
                    strExchangeData_1 = strTemp.Substring(0, 4);
                    strExchangeData_2 = strTemp.Substring(4, 4);
                    strExchangeData_3 = System.Convert.ToString(System.Convert.ToInt32(strExchangeData_1, 2), 16);
                    strExchangeData_4 = System.Convert.ToString(System.Convert.ToInt32(strExchangeData_2, 2), 16);
                    strExchangeData1 = strExchangeData1 + strExchangeData_3 + strExchangeData_4;

                    nSiteAccess = nSiteAccess + 8;
                }

                // Both 6-digit hex results are at most 0xFFFFFF (16777215), so each fits in an int
                // and in 8 decimal digits once padded.
                nSiteAccessTotal = System.Convert.ToInt32(strExchangeData, 16);
                nSiteAccessCheck = System.Convert.ToInt32(strExchangeData1, 16);

                strExchangeData_1 = System.Convert.ToString(nSiteAccessTotal, 10).PadLeft(8, '0');
                strExchangeData_2 = System.Convert.ToString(nSiteAccessCheck, 10).PadLeft(8, '0');
                // Digits 2 to 7 of the second padded decimal value form a digit sum; for 00123456
                // these are 1, 2, 3, 4, 5 and 6, totalling 21.
                strExchangeData_3 = strExchangeData_2.Substring(2, 1);
                strExchangeData_4 = strExchangeData_2.Substring(3, 1);
                strExchangeData_5 = strExchangeData_2.Substring(4, 1);
                strExchangeData_6 = strExchangeData_2.Substring(5, 1);
                string strExchangeData_62 = strExchangeData_2.Substring(6, 1);
                string strExchangeData_7 = strExchangeData_2.Substring(7, 1);

                nExchangeData_1 = 0;
                // If any digit fails to parse the sum stays 0; six decimal digits always sum to a
                // value between 0 and 54.
                if (int.TryParse(strExchangeData_3, out int ex1) && int.TryParse(strExchangeData_4, out int ex2) && int.TryParse(strExchangeData_5, out int ex3) && int.TryParse(strExchangeData_6, out int ex4) && int.TryParse(strExchangeData_62, out int ex5) && int.TryParse(strExchangeData_7, out int ex6))
                {
                    nExchangeData_1 = ex1 + ex2 + ex3 + ex4 + ex5 + ex6;
                }
                if (nExchangeData_1 < 0 || nExchangeData_1 > 54)
                {
                    return false;
                }

                // The first two digits of the second value plus the digit sum must stay at most 99
                // so they fit in two characters; for 00123456 this gives 0 + 21 = 21.
                strExchangeData_6 = strExchangeData_2.Substring(0, 2);
                nExchangeData_5 = 0;
                nExchangeData_6 = 0;
                if (int.TryParse(strExchangeData_6, out nExchangeData_5))
                {
                    nExchangeData_6 = nExchangeData_5 + nExchangeData_1;
                }
                if (nExchangeData_6 < 0 || nExchangeData_6 > 99)
                {
                    return false;
                }

                // Key layout is the 8 digits of the first value, the two-digit sum, then digits 2
                // to 7 of the second value, so a second value of 00123456 ends the key with
                // 21123456.
                strExchangeData1 = strExchangeData_1 + nExchangeData_6.ToString("00") + strExchangeData_2.Substring(2, 6);

                // 8 + 2 + 6 = 16 characters; any other length is reported as failure.
                if (strExchangeData1.Length == 16)
                {
                    strRegistKey = strExchangeData1.ToUpper();
                    ret = true;
                }
                else
                {
                    ret = false;
                }
                #endregion サイトアクセスコード復号と交換データ取得
            }
            catch
            {
                // Any parse or substring exception during the derivation ends in false, and
                // strRegistKey keeps its previous value.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 登録済みの複数オプション機能の数を取得する
        /// </summary>
        /// <param name="selectFunction">機能分類番号</param>
        /// <param name="FunctionNum">設定されている機能Number</param>
        /// <returns>true:オプションリスト数取得成功、false：失敗</returns>
        public bool GetRegistedFunctionFromRegistKeyInfoOption(int selectFunction, ref int FunctionNum)
        {
            // Counts option entries whose Function equals selectFunction; FunctionNum receives the
            // count even when it is 0, but the result is true only for a non-zero count.
            bool bRet = false;
            int funCnt = 0;

            try
            {
                // A null option list throws here, and the catch returns false with FunctionNum
                // unchanged.
                foreach (RegistKeyInfoOption item in _lRegistKeyInfoOption)
                {
                    if (selectFunction == item.Function)
                    {
                        funCnt++;
                    }
                }

                FunctionNum = funCnt;

                if (funCnt != 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// サンプル登録のキーの期限チェック
        /// </summary>
        /// <returns>true:成功、false：失敗</returns>
        public bool CheckRegistKeyPeriod(DateTime checkdate, ref int remainDays)
        {
            bool bRet = false;
            TimeSpan ts;

            try
            {
                // Only a checkdate in the past is considered; a future date returns false and
                // leaves remainDays unchanged.
                if (DateTime.Now > checkdate)
                {
                    ts = DateTime.Now - checkdate;
                    // ts.Days counts whole elapsed days; with 3 days elapsed remainDays becomes
                    // SAMPLE_DAYS - 3, and once SAMPLE_DAYS whole days have passed the check
                    // fails.
                    if (ts.Days >= 0 && ts.Days < LicenceKeyManage.SAMPLE_DAYS)
                    {
                        remainDays = LicenceKeyManage.SAMPLE_DAYS - ts.Days;
                        bRet = true;
                    }
                }
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// ライセンス情報リストの追加
        /// </summary>
        /// <param name="registrationNo">登録番号</param>
        /// <param name="modelNo">ProductModel(4文字)</param>
        /// <param name="RegistKey">ライセンスキー</param>
        /// <param name="registrationExistence">登録区分（1:新規登録 2:更新）</param>
        /// <param name="select">処理性質区分（0：登録(本体)、1：更新(本体)、2：登録(option)、3：更新（option）</param>
        /// <param name="registrationDate">更新(登録)日</param>
        /// <returns>true:成功、false：失敗</returns>
        public bool AddRegistKeyInfo(string registrationNo, string modelNo, string RegistKey, int registrationExistence, int select, DateTime registrationDate)
        {
            try
            {
                // select 0 or 1 adds a main entry and 2 or 3 an option entry, while any other
                // value adds nothing; the method returns true whenever no exception occurs, even
                // when the model lookup fails and nothing is added.
                switch (select)
                {
                    case 0:
                    case 1:
                        RegistKeyInfoMain registInfoMain = new RegistKeyInfoMain();
                        string strModelCode = string.Empty;
                        int Category = 0;
                        int softCategory = 0;
                        int Destinations = 0;

                        // The model number is resolved to product code, category, software
                        // category and destinations; if the lookup fails no entry is added.
                        if (GetMainInfoFromModelCode(modelNo, ref strModelCode, ref Category, ref softCategory, ref Destinations))
                        {
                            registInfoMain.RegistKey = RegistKey;
                            registInfoMain.RegistrationNo = registrationNo;
                            registInfoMain.ProductNo = strModelCode;
                            registInfoMain.Category = Category;
                            registInfoMain.SoftCategory = softCategory;
                            registInfoMain.Destinations = Destinations;
                            // A default DateTime (equal to DateTime.MinValue) means no date was
                            // supplied, so the current time is stored instead.
                            if (registrationDate.CompareTo(new DateTime()) == 0)
                            {
                                registInfoMain.RegistrationDate = DateTime.Now;
                            }
                            else
                            {
                                registInfoMain.RegistrationDate = registrationDate;
                            }
                            registInfoMain.RegistrationExistence = registrationExistence;
                            _lRegistKeyInfoMain.Add(registInfoMain);
                        }
                        break;

                    case 2:
                    case 3:
                        RegistKeyInfoOption registInfoOption = new RegistKeyInfoOption();
                        string strModelCode_ = string.Empty;
                        int Category_ = 0;
                        int Function = 0;
                        int Destinations_ = 0;
                        string strPluginName = null;

                        // Option entries also receive the plugin name returned by the lookup.
                        if (GetOptionInfoFromModelCode(modelNo, ref strModelCode_, ref Category_, ref Function, ref Destinations_, ref strPluginName))
                        {
                            registInfoOption.RegistKey = RegistKey;
                            registInfoOption.RegistrationNo = registrationNo;
                            registInfoOption.ProductNo = strModelCode_;
                            registInfoOption.Category = Category_;
                            registInfoOption.Function = Function;
                            registInfoOption.PluginName = strPluginName;
                            // Option entries always take the current time; the registrationDate
                            // argument is used only for main entries.
                            registInfoOption.RegistrationDate = DateTime.Now;
                            registInfoOption.RegistrationExistence = registrationExistence;
                            _lRegistKeyInfoOption.Add(registInfoOption);
                        }
                        break;
                    default:
                        break;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンス情報リストの削除
        /// </summary>
        /// <param name="registKey">ライセンスキー</param>
        /// <param name="registDate">更新(登録)日</param>
        /// <param name="deleteType">削除種別</param>
        /// <returns>true:成功、false：失敗</returns>
        public bool DeleteRegistKeyInfo(string registKey, string registDate, int deleteType)
        {
            try
            {
                DateTime dt;

                // Main entries are searched first, then option entries, and only the first entry
                // whose RegistrationExistence equals deleteType and whose key matches is removed.
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    if (deleteType == item.RegistrationExistence)
                    {
                        // With no date given, the key alone identifies the entry.
                        if (string.IsNullOrEmpty(registDate))
                        {
                            if (item.RegistKey == registKey)
                            {
                                // Returning right after Remove ends the foreach before its
                                // enumerator is used again, which would throw once the list has
                                // been modified.
                                _lRegistKeyInfoMain.Remove(item);
                                return true;
                            }
                        }
                        else
                        {
                            if (item.RegistKey == registKey)
                            {
                                dt = item.RegistrationDate;
                                // The stored date is compared as text from DateTime.ToString(), so
                                // registDate must be in the same current-culture format, including
                                // the time part.
                                if (dt.ToString() == registDate.ToString())
                                {
                                    _lRegistKeyInfoMain.Remove(item);
                                    return true;
                                }
                            }
                        }
                    }
                }

                // Option entries are searched only when no main entry matched.
                foreach (RegistKeyInfoOption item in _lRegistKeyInfoOption)
                {
                    if (deleteType == item.RegistrationExistence)
                    {
                        if (string.IsNullOrEmpty(registDate))
                        {
                            if (item.RegistKey == registKey)
                            {
                                _lRegistKeyInfoOption.Remove(item);
                                return true;
                            }
                        }
                        else
                        {
                            if (item.RegistKey == registKey)
                            {
                                dt = item.RegistrationDate;
                                if (dt.ToString() == registDate.ToString())
                                {
                                    _lRegistKeyInfoOption.Remove(item);
                                    return true;
                                }
                            }
                        }
                    }
                }
                // No entry in either list matched type, key and date.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンス情報（本体ライセンス情報）リストの削除
        /// </summary>
        /// <param name="registKey">ライセンス情報（本体ライセンス）</param>
        /// <param name="deleteType">削除種別（新規:1、複数:2）</param>
        /// <returns>true:成功、false：失敗</returns>
        public bool DeleteRegistKeyInfoMain(RegistKeyInfoMain registKey, int deleteType)
        {
            try
            {
                // An entry matches when its type, key and exact registration date equal those of
                // registKey; the first match calls Remove and returns true.
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    if (deleteType == item.RegistrationExistence)
                    {
                        if (item.RegistKey == registKey.RegistKey &&
                            item.RegistrationDate == registKey.RegistrationDate)
                        {
                            _lRegistKeyInfoMain.Remove(registKey);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンス情報（オプションライセンス情報）リストの削除
        /// </summary>
        /// <param name="registKey">ライセンス情報（オプションライセンス）</param>
        /// <param name="deleteType">削除種別（新規:1、複数:2）</param>
        /// <returns>true:成功、false：失敗</returns>
        public bool DeleteRegistKeyInfoOption(RegistKeyInfoOption registKey, int deleteType)
        {
            try
            {
                // Same matching as for main entries, applied to the option list.
                foreach (RegistKeyInfoOption item in _lRegistKeyInfoOption)
                {
                    if (deleteType == item.RegistrationExistence)
                    {
                        if (item.RegistKey == registKey.RegistKey &&
                            item.RegistrationDate == registKey.RegistrationDate)
                        {
                            _lRegistKeyInfoOption.Remove(registKey);
                            return true;
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// オプション分類毎のオプション登録カウントをHostAppTRONオプションリストから取得
        /// </summary>
        /// <param name="nMaxRecorder">レコーダ数(衝突しない値で初期化しておくこと)</param>
        /// <param name="nMaxCamera">カメラ数(衝突しない値で初期化しておくこと)</param>
        /// <param name="nMaxEncorder">エンコーダ数(衝突しない値で初期化しておくこと)</param>
        /// <param name="nMaxNetworkMic">ネットワークマイク数(衝突しない値で初期化しておくこと)</param>
        /// <returns>true:オプションリスト数取得成功、false：失敗</returns>
        public bool GetOptionInfoCountFromRegistKeyInfoOptionList(ref int nMaxRecorder, ref int nMaxCamera, ref int nMaxEncorder, ref int nMaxNetworkMic)
        {
            string strRegistKey = string.Empty;
            string strRegistDate = string.Empty;
            string strCategory = string.Empty;
            string strFunction = string.Empty;
            int modleCode = 0;
            int extensionNum = 0;
            bool ret = false;

            // RecorderLicense from configuration sets how many extra base units each cap allows: a
            // cap is base × (1 + lExNum), so with lExNum 1 the camera cap is 256 + 256 = 512.
            int lExNum = ConstantManager.Instance.GetAsInt("RecorderLicense");
            int maxRecorder = 0;
            int maxCam = 0;
            int maxEnc = 0;
            int maxMic = 0;

            // With a value above 4 only the recorder cap is computed, and the camera, encoder and
            // microphone caps stay 0.
            if(lExNum >4 )
            {
                maxRecorder = MAX_RECORDER + (MAX_RECORDER * lExNum);
                maxCam = 0;
                maxEnc = 0;
                maxMic = 0;

            } else
            {
                maxRecorder = MAX_RECORDER + (MAX_RECORDER * lExNum);
                maxCam = 256 + (256 * lExNum);
                maxEnc = MAX_ENCORDER + (MAX_ENCORDER * lExNum);
                maxMic = 256 + (256 * lExNum);
            }
            
            extensionNum = 0;

            int iMainModelCode = 0;

            try
            {
                // The hex model code is read from the registry only if it is not already loaded; a
                // read or parse failure is logged and leaves iMainModelCode at 0, so no model case
                // below matches.
                if (string.IsNullOrEmpty(_instrallationInfo.ModelCode))
                {
                    ReadRegistryKey(_SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_MODELCODE, null, ref _instrallationInfo.ModelCode, true);
                }

                iMainModelCode = int.Parse(_instrallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage():GetOptionInfoCountFromRegistKeyInfoOptionList:ModelCode(" + _instrallationInfo.ModelCode + ") " + ex.ToString());
            }

            #region レコーダ数の制限の制限にかかるオプション機能リスト
            try
            {
                // The list is rebuilt on each call with the option model codes that, for this main
                // model, each add one extension unit.
                _lASE203Code.Clear();

                switch (iMainModelCode)
                {
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200:
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE203B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205BA);
                        break;

                    case (int)BasicParam.EnumInfo.ModelCode.ModelASM200:
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200V6:
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE203B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE202);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE203);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205BA);
                        break;

                    case (int)BasicParam.EnumInfo.ModelCode.ModelASM20:
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASM200V3:
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200V2:
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200V5:
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE202);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205);
                        break;

                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200V3:
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE205B);
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE203);
                        break;

                    case (int)BasicParam.EnumInfo.ModelCode.ModelASE200V4:
                    case (int)BasicParam.EnumInfo.ModelCode.ModelASM200V2:
                        _lASE203Code.Add((int)BasicParam.EnumInfo.ModelCode.ModelASE204);
                        break;

                    default:
                        break;
                }

                // Each option entry's key is decoded by GetCheckRegistKeyInfo and its category,
                // parsed as hex, is compared with the list; the break makes each entry count at
                // most once.
                foreach (RegistKeyInfoOption item in _lRegistKeyInfoOption)
                {
                    if (GetCheckRegistKeyInfo(item.RegistKey, ref strRegistKey, ref strCategory, ref strFunction, ref strRegistDate))
                    {
                        modleCode = int.Parse(strCategory, System.Globalization.NumberStyles.HexNumber);
                        foreach (int iASE203Code in _lASE203Code)
                        {
                            if (modleCode == iASE203Code)
                            {
                                extensionNum++;
                                break;
                            }
                        }
                    }
                }
            #endregion 
                // Each extension adds MAX_RECORDER to the caller's starting value, which is then
                // clamped between MAX_RECORDER and the cap.
                nMaxRecorder = nMaxRecorder + (extensionNum * LicenceKeyManage.MAX_RECORDER);
                if (nMaxRecorder < LicenceKeyManage.MAX_RECORDER)
                {
                    nMaxRecorder = LicenceKeyManage.MAX_RECORDER;
                }
                else if (nMaxRecorder > maxRecorder)
                {
                    nMaxRecorder = maxRecorder;
                }

                // A non-zero HSMode replaces the recorder limit with 1600 regardless of licences
                // or caps.
                if (ConstantManager.Instance.GetAsInt("HSMode") != 0)
                {
                    nMaxRecorder = 1600;
                }

                // Cameras and microphones grow by 256 per extension; starting at 256 with 2
                // extensions and lExNum 1 gives 768, clamped to 512, and the lower clamp is
                // checked first, so a value below the base is raised to it.
                nMaxCamera = nMaxCamera + (extensionNum * 256);
                if (nMaxCamera < 256)
                {
                    nMaxCamera = 256;
                }
                else if (nMaxCamera > maxCam)
                {
                    nMaxCamera = maxCam;
                }
                // Encoders follow the same pattern with MAX_ENCORDER; using >= instead of > gives
                // the same result, because an equal value already is the cap.
                nMaxEncorder = nMaxEncorder + (extensionNum * LicenceKeyManage.MAX_ENCORDER);
                if (nMaxEncorder < LicenceKeyManage.MAX_ENCORDER)
                {
                    nMaxEncorder = LicenceKeyManage.MAX_ENCORDER;
                }
                else if (nMaxEncorder >= maxEnc)
                {
                    nMaxEncorder = maxEnc;
                }
                nMaxNetworkMic = nMaxNetworkMic + (extensionNum * 256);
                if (nMaxNetworkMic < 256)
                {
                    nMaxNetworkMic = 256;
                }
                else if (nMaxNetworkMic > maxMic)
                {
                    nMaxNetworkMic = maxMic;
                }

                ret = true;
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 登録確認でチェックするキーの書き出し
        /// </summary>
        /// <returns>true:成功、false：失敗</returns>
        public bool CreateMPRIDInfo()
        {
            string strMacAddress = string.Empty;
            string strSecKey1 = string.Empty;
            string strSecKey2 = string.Empty;
            string strDestinationsCode = string.Empty;

            try
            {
                string strMergeData;
                //MACアドレス取得
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Takes the first interface that is neither loopback nor tunnel, in the order
                    // the system returns them; if none qualifies the MAC part stays empty.
                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                    {
                        // A 6-byte physical address prints as 12 hex digits, and Substring(4, 8)
                        // keeps its last four bytes; a shorter address throws and the method
                        // returns false.
                        strMacAddress = ni.GetPhysicalAddress().ToString().Substring(4, 8);
                        break;
                    }
                }

                //チェックサム取得
                strSecKey1 = _instrallationInfo.EncryptedVersion;
                // The installation fields used here come from _instrallationInfo, which
                // GetInstallationInfoFromXml and GetInstallationInfoFromRegstry fill.
                strSecKey2 = _instrallationInfo.ProductCategory;
                strDestinationsCode = _instrallationInfo.DestinationsCode.ToString("00");
                strMergeData = strSecKey1 + strSecKey2 + strDestinationsCode + strMacAddress;

                // The first seven bytes of the merged string, read as two hex digits each, are
                // summed and written in hex; bytes 10 20 30 40 50 60 70 give 0x1C0, and the last
                // two digits, C0, become the checksum.
                string strWork =
                    System.Convert.ToString(
                        System.Convert.ToInt32(strMergeData.Substring(0, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(2, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(4, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(6, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(8, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(10, 2), 16) +
                        System.Convert.ToInt32(strMergeData.Substring(12, 2), 16)
                        , 16);

                string CheckSum = strWork.Substring(strWork.Length - 2, 2).ToUpper();

                // The ID is checksum (2) + version + category + destinations (2) + MAC part (8),
                // so it reaches 16 characters only when version and category together add 4.
                string uniqueKey = CheckSum + strSecKey1 + strSecKey2 + strDestinationsCode + strMacAddress;

                if (uniqueKey.Length == 16)
                {
                    _strMPRIDInfo = uniqueKey.ToUpper();
                    bool bRet = false;

                    try
                    {
                        // The ID is written with _setupKey through msg when _local is false, or
                        // straight to the registry otherwise; the returned bool is the write's own
                        // result, while _registryAccessReady records only whether the write threw.
                        if (_local == false)
                        {
                            bRet = msg.Call(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, _strMPRIDInfo, _setupKey, true);
                        }
                        else
                        {
                            bRet = WriteRegistryKey(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, _strMPRIDInfo, _setupKey, true);
                        }

                        _registryAccessReady = true;
                    }
                    catch
                    {
                        _registryAccessReady = false;
                    }

                    return bRet;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 64／32ビットOSの判定
        /// </summary>
        /// <returns>true:64bit、false：32bit</returns>
        private bool Check64bitOs()
        {
            // Only on Windows NT platforms is the machine-level PROCESSOR_ARCHITECTURE read; any
            // value other than x86 counts as 64-bit, and a missing value counts as 32-bit.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string architecture = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
                if (architecture != null && architecture != "x86")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Not an NT operating system... so most likely a 32 bit OS
                return false;
            }
        }

        /// <summary>
        /// サンプル利用開始日時取得
        /// </summary>
        /// <param name="startDate">開始日時</param>
        /// <returns>true:サンプル利用開始日時取得成功、false:失敗</returns>
        private bool GetStartDate(ref DateTime startDate)
        {
            bool bRet = false;
            bool getSartDate = false;
            string strSamplePartEndDate = string.Empty;
            try
            {
                // Reads the stored start date through msg or the local registry depending on
                // _local; the text must parse as a DateTime, or startDate is left unchanged.
                if (this._local == false)
                {
                    getSartDate = msg.ReadKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", START_DATE_USE_NAME, "4", ref strSamplePartEndDate, true);
                }
                else
                {
                    getSartDate = ReadRegistryKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", START_DATE_USE_NAME, "4", ref strSamplePartEndDate, true);
                }

                if (getSartDate && !string.IsNullOrEmpty(strSamplePartEndDate))
                {
                    DateTime lDate;
                    if (DateTime.TryParse(strSamplePartEndDate, out lDate))
                    {
                        startDate = lDate;
                        bRet = true;
                    }
                }
                // Set true after any read that did not throw, even when no date was found.
                this._registryAccessReady = true;
            }
            catch
            {
                this._registryAccessReady = false;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// サンプル利用開始日時取得
        /// </summary>
        /// <param name="startDate">開始日時</param>
        /// <returns>true:サンプル利用開始日時取得成功、false:失敗</returns>
        private bool GetStartDateDirect(ref DateTime startDate)
        {
            bool bRet = false;
            string strSamplePartEndDate = string.Empty;
            try
            {
                // Same read as GetStartDate, but always from the local registry and without
                // touching _registryAccessReady.
                if (ReadRegistryKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", START_DATE_USE_NAME, "4", ref strSamplePartEndDate, true) && !string.IsNullOrEmpty(strSamplePartEndDate))
                {
                    DateTime lDate;
                    if (DateTime.TryParse(strSamplePartEndDate, out lDate))
                    {
                        startDate = lDate;
                        bRet = true;
                    }
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// ライセンスキー取得
        /// </summary>
        /// <param name="setupKey">導入時に設定するキー</param>
        /// <returns>true:ライセンスキー取得成功、false:失敗</returns>
        private bool GetSetupKey(ref string setupKey)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "GetSetupKey()");
            bool bRet = false;
            string outSetupkey = string.Empty;
            bool getSetup = false;

            try
            {
                // The setup key is read with SETUP_KEY_DECODE_KEY through msg or the local
                // registry; an empty value counts as failure and leaves setupKey unchanged.
                if (this._local == false)
                {
                    getSetup = msg.ReadKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", SETUP_KEY_USE_NAME, SETUP_KEY_DECODE_KEY, ref outSetupkey, true);
                }
                else
                {
                    getSetup = ReadRegistryKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", SETUP_KEY_USE_NAME, SETUP_KEY_DECODE_KEY, ref outSetupkey, true);
                }

                if (getSetup && !string.IsNullOrEmpty(outSetupkey))
                {
                    setupKey = outSetupkey;
                    bRet = true;
                }
                this._registryAccessReady = true;
            }
            catch
            {
                this._registryAccessReady = false;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// ライセンスキー取得
        /// </summary>
        /// <param name="setupKey">導入時に設定するキー</param>
        /// <returns>true:ライセンスキー取得成功、false:失敗</returns>
        private bool GetSetupKeyDirect(ref string setupKey)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "GetSetupKey()");
            bool bRet = false;
            string outSetupkey = string.Empty;

            try
            {
                // Same read as GetSetupKey, but always from the local registry and without
                // touching _registryAccessReady.
                if (ReadRegistryKey(this._SoftwarePass + "\\fssk\\diskmng\\.4", SETUP_KEY_USE_NAME, SETUP_KEY_DECODE_KEY, ref outSetupkey, true) && !string.IsNullOrEmpty(outSetupkey))
                {
                    setupKey = outSetupkey;
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// インストレーション情報取得
        /// </summary>
        /// <param name="instrallationInfo">インストレーション情報</param>
        /// <returns>true:インストレーション情報取得成功、false:失敗</returns>
        private bool GetInstallationInfoFromRegstry(ref InstallationInfo instrallationInfo)
        {
            bool bRet = false;
            bool getData = false;
            string strModelCode = string.Empty;
            string strDestinationsCode = string.Empty;

            try
            {
                // Reads the model code and then the destinations code from the same registry path;
                // a failed read of either returns false at once, keeping any fields already set.
                if (this._local == false)
                {
                    getData = msg.ReadKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_MODELCODE, null, ref strModelCode, true);
                }
                else
                {
                    getData = ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_MODELCODE, null, ref strModelCode, true);
                }

                if (!getData)
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(strModelCode))
                {
                    string strModelCodeHex;
                    // The model code is stored in decimal and converted to at least 4 lower-case
                    // hex digits, for example 255 to 00ff and 4096 to 1000, the form that
                    // GetOptionInfoCountFromRegistKeyInfoOptionList parses as hex.
                    strModelCodeHex = System.Convert.ToString(System.Convert.ToInt32(strModelCode, 10), 16).PadLeft(4, '0');
                    instrallationInfo.ModelCode = strModelCodeHex;
                }

                if (this._local == false)
                {
                    getData = msg.ReadKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_DESTINATIONSCODE, null, ref strDestinationsCode, true);
                }
                else
                {
                    getData = ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_DESTINATIONSCODE, null, ref strDestinationsCode, true);
                }

                if (!getData)
                {
                    return false;
                }

                // A non-numeric destinations code leaves DestinationsCode as it was and makes the
                // method return false.
                if (int.TryParse(strDestinationsCode, out int ld))
                {
                    instrallationInfo.DestinationsCode = ld;
                }

                // Success needs a non-empty model code, which may have been set before this call,
                // and a numeric destinations code.
                if (!string.IsNullOrEmpty(instrallationInfo.ModelCode) && int.TryParse(strDestinationsCode, out int lre))
                {
                    bRet = true;
                }
                this._registryAccessReady = true;
            }
            catch
            {
                this._registryAccessReady = false;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// インストレーション情報取得
        /// </summary>
        /// <param name="instrallationInfo">インストレーション情報</param>
        /// <returns>true:インストレーション情報取得成功、false:失敗</returns>
        private bool GetInstallationInfoFromRegstryDirect(ref InstallationInfo instrallationInfo)
        {
            bool bRet = false;
            string strModelCode = string.Empty;
            string strDestinationsCode = string.Empty;

            try
            {
                // Same steps as GetInstallationInfoFromRegstry, but always from the local registry
                // and without touching _registryAccessReady.
                if (!ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_MODELCODE, null, ref strModelCode, true))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(strModelCode))
                {
                    string strModelCodeHex;
                    strModelCodeHex = System.Convert.ToString(System.Convert.ToInt32(strModelCode, 10), 16).PadLeft(4, '0');
                    instrallationInfo.ModelCode = strModelCodeHex;
                }

                if (!ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, INSTALL_INFO_DESTINATIONSCODE, null, ref strDestinationsCode, true))
                {
                    return false;
                }

                if (int.TryParse(strDestinationsCode, out int ld))
                {
                    instrallationInfo.DestinationsCode = ld;
                }

                if (!string.IsNullOrEmpty(instrallationInfo.ModelCode) && int.TryParse(strDestinationsCode, out int ld2))
                {
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// インストレーション情報取得
        /// </summary>
        /// <param name="instrallationInfo">インストレーション情報</param>
        /// <returns>true:インストレーション情報取得成功、false:失敗</returns>
        private bool GetInstallationInfoFromXml(ref InstallationInfo instrallationInfo)
        {
            bool bRet = false;
            string strEncryptedVersion = string.Empty;
            string strProductCategory = string.Empty;

            try
            {
                // Both values come from configuration; an empty value keeps the existing field,
                // and success needs both fields to be non-empty afterwards.
                strEncryptedVersion = ConstantManager.Instance.GetAsString(INSTALL_INFO_ENCRYPTEDVERSION_KEY_NAME);
                if (!string.IsNullOrEmpty(strEncryptedVersion))
                {
                    instrallationInfo.EncryptedVersion = strEncryptedVersion;
                }

                strProductCategory = ConstantManager.Instance.GetAsString(INSTALL_INFO_PRODUCTCATEGORY_KEY_NAME);
                if (!string.IsNullOrEmpty(strProductCategory))
                {
                    instrallationInfo.ProductCategory = strProductCategory;
                }

                if (!string.IsNullOrEmpty(instrallationInfo.EncryptedVersion) && !string.IsNullOrEmpty(instrallationInfo.ProductCategory))
                {
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// MPRIDInfo情報取得
        /// </summary>
        /// <param name="strMPRDInfo">MPRIDInfo(導入情報による登録チェック)</param>
        /// <returns>true:MPRIDInfo情報取得成功、false:失敗</returns>
        private bool GetMPRIDInfo(ref string strMPRDInfo)
        {
            bool bRet = false;
            bool getRes = false;
            string strMprIdInfo = string.Empty;

            try
            {
                // The main path is tried first; a non-empty value passed in by the caller also
                // counts as found when this read returns nothing.
                if (this._local == false)
                {
                    getRes = msg.ReadKey(this._SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, this._setupKey, ref strMprIdInfo, true);
                }
                else
                {
                    getRes = ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, this._setupKey, ref strMprIdInfo, true);
                }

                if (getRes && !string.IsNullOrEmpty(strMprIdInfo))
                {
                    strMPRDInfo = strMprIdInfo;
                }

                if (!string.IsNullOrEmpty(strMPRDInfo))
                {
                    bRet = true;
                }

                // When nothing was found, the MPRD_INFO_USE_PASS_AS2M00 path is tried, and a value
                // found there is copied to the main path so later reads find it there; a failed
                // copy does not change the true result.
                if (!bRet)
                {
                    if (this._local == false)
                    {
                        getRes = msg.ReadKey(this._SoftwarePass + MPRD_INFO_USE_PASS_AS2M00, MPRD_INFO_USE_NAME, this._setupKey, ref strMprIdInfo, true);
                    }
                    else
                    {
                        getRes = ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS_AS2M00, MPRD_INFO_USE_NAME, this._setupKey, ref strMprIdInfo, true);
                    }

                    if (getRes && !string.IsNullOrEmpty(strMprIdInfo))
                    {
                        strMPRDInfo = strMprIdInfo;
                    }

                    if (!string.IsNullOrEmpty(strMPRDInfo))
                    {
                        try
                        {
                            if (this._local == false)
                            {
                                msg.Call(this._SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, strMPRDInfo, this._setupKey, true);
                            }
                            else
                            {
                                WriteRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, strMPRDInfo, this._setupKey, true);
                            }
                        }
                        catch
                        {
                            this._registryAccessReady = false;
                        }
                        bRet = true;
                    }
                }
                this._registryAccessReady = true;
            }
            catch
            {
                this._registryAccessReady = false;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// MPRIDInfo情報取得
        /// </summary>
        /// <param name="strMPRDInfo">MPRIDInfo(導入情報による登録チェック)</param>
        /// <returns>true:MPRIDInfo情報取得成功、false:失敗</returns>
        private bool GetMPRIDInfoDirect(ref string strMPRDInfo)
        {
            bool bRet = false;
            string strMprIdInfo = string.Empty;
            try
            {
                // Same as the main-path read in GetMPRIDInfo, but local only, with no fallback
                // path and no change to _registryAccessReady.
                if (ReadRegistryKey(this._SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME, this._setupKey, ref strMprIdInfo, true) && !string.IsNullOrEmpty(strMprIdInfo))
                {
                    strMPRDInfo = strMprIdInfo;
                }

                if (!string.IsNullOrEmpty(strMPRDInfo))
                {
                    bRet = true;
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// HostAppトロン本体ライセンスリストの取得
        /// </summary>
        /// <param name="lRegistKeyInfoMain">HostAppトロン本体ライセンスリスト</param>
        /// <returns>true:HostAppトロン本体ライセンスリスト取得成功、false:失敗</returns>
        private bool GetRegistKeyInfoMain(ref List<RegistKeyInfoMain> lRegistKeyInfoMain)
        {
            // Entries from both type names are appended to _lRegistKeyInfoMain; if the first read
            // fails the shared list is cleared before the second read, and the method always
            // returns true.
            if (this.GetRegistKeyInfoMain(ref lRegistKeyInfoMain, MAIN_TYPE_NAME))
            {
                foreach (RegistKeyInfoMain item in lRegistKeyInfoMain)
                {
                    _lRegistKeyInfoMain.Add(item);
                }
            }
            else
            {
                _lRegistKeyInfoMain.Clear();
            }

            if (this.GetRegistKeyInfoMain(ref lRegistKeyInfoMain, MAIN_TYPE_NAME2))
            {
                foreach (RegistKeyInfoMain item in lRegistKeyInfoMain)
                {
                    _lRegistKeyInfoMain.Add(item);
                }
            }

            return true;
        }

        #endregion メソッド
    }
}
