/*
 * Decodes licence registration keys, checks them against this machine and the product tables, and
 * decides how the registered main-product keys and options should be authorised.
 * GetCheckRegistKeyInfo maps a fixed demo key directly to a registration number and model code, or
 * decodes a 16-digit key into a 12-character hex registration number from which the model,
 * sequence and MAC address codes are derived. CheckRegistKeyIntegrity compares that MAC code with
 * the last four characters of _strMPRIDInfo and classifies the model as a licence-managed main
 * product or an option, using the install language read by getInstallLanguage.
 * CheckRegistKeyCombinationMain runs the decoding over every entry in _lRegistKeyInfoMain, rejects
 * duplicate, undecodable, expired or conflicting keys, may ask the user to confirm removal of a
 * trial option, and returns a code for the kind of authorisation to run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Windows.Diagnostics;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Documents;
using System.Windows.Shell;
using System.Windows.Threading;
using System.Windows.Markup;




using Lorvolin.Bus.Asx.FW.APLogLib;


using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        /// <summary>
        /// ライセンス登録キーのチェック
        /// </summary>
        /// <param name="strRegistKey">登録キー</param>
        /// <param name="RegistrationNo">登録管理No</param>
        /// <param name="strModelCode">モデルコード</param>
        /// <param name="strSeqCode">シーケンスコード</param>
        /// <param name="strMacAddress">mac address</param>
        /// <returns>チェック結果</returns>
        public bool GetCheckRegistKeyInfo(string strRegistKey, ref string RegistrationNo, ref string strModelCode, ref string strSeqCode, ref string strMacAddress)
        {
            
            // Every exception in the decoding, such as a Substring past the end of a short
            // _strMPRIDInfo or a Convert call on non-digit text, ends in the catch below and makes
            // the method return false.
            try
            {
                // Holds the decoded two-digit period; it stays 0 when the period digits do not
                // parse.
                int decTerm = 0;
                // Demo keys are matched exactly before any decoding; a null key falls through to
                // default, where the Length access throws and the catch returns false.
                switch (strRegistKey)
                {
                    // Each demo case sets the registration number and a four-digit uppercase hex
                    // model code (4097 formats as "1001"), copies characters 12 to 15 of
                    // _strMPRIDInfo as the MAC code so the comparison in CheckRegistKeyIntegrity
                    // matches this machine, and leaves strSeqCode as the caller passed it.
                    case DEMO_REGISTKEY_ASM200:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASM200;
                        strModelCode = 4097.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASM20:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASM20;
                        strModelCode = 8193.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASM300:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASM300;
                        strModelCode = 4098.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASM30:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASM30;
                        strModelCode = 8194.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE202:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE202;
                        strModelCode = 12290.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE203:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE203;
                        strModelCode = 12291.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE204:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE204;
                        strModelCode = 12292.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE250:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE250;
                        strModelCode = 16464.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ZENTELIX:
                        RegistrationNo = DEMO_REGISTRATIONNO_ZENTELIX;
                        strModelCode = 36865.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_FACESEARCH:
                        RegistrationNo = DEMO_REGISTRATIONNO_FACESEARCH;
                        strModelCode = 36873.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE205:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE205;
                        strModelCode = 12293.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_HEATMAP:
                        RegistrationNo = DEMO_REGISTRATIONNO_HEATMAP;
                        strModelCode = 16385.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_POS:
                        RegistrationNo = DEMO_REGISTRATIONNO_POS;
                        strModelCode = 16386.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    case DEMO_REGISTKEY_ASE251:
                        RegistrationNo = DEMO_REGISTRATIONNO_ASE251;
                        strModelCode = 16465.ToString("X4");
                        strMacAddress = _strMPRIDInfo.Substring(12, 4);
                        return true;
                    default:
                        // Any key that is not a demo key must be exactly 16 characters; otherwise
                        // it is rejected without decoding.
                        if (strRegistKey.Length != 16)
                        {
                            return false;
                        }
                        // The last six characters are single check digits whose sum is used to
                        // unmask the period field.
                        string strCheckSum1 = strRegistKey.Substring(10, 1);
                        string strCheckSum2 = strRegistKey.Substring(11, 1);
                        string strCheckSum3 = strRegistKey.Substring(12, 1);
                        string strCheckSum4 = strRegistKey.Substring(13, 1);
                        string strCheckSum5 = strRegistKey.Substring(14, 1);
                        string strCheckSum6 = strRegistKey.Substring(15, 1);
                        int intExtraction1 = 0;
                        int intExtraction2 = 0;
                        int intExtraction3 = 0;
                        int intExtraction4 = 0;
                        int intExtraction5 = 0;
                        int intExtraction6 = 0;
                        int intSum = 0;
                        // The && chain stops at the first character that is not a digit, and in
                        // that case intSum keeps its starting value 0.
                        if (int.TryParse(strCheckSum1, out intExtraction1) && int.TryParse(strCheckSum2, out intExtraction2) &&
                            int.TryParse(strCheckSum3, out intExtraction3) && int.TryParse(strCheckSum4, out intExtraction4) &&
                            int.TryParse(strCheckSum5, out intExtraction5) && int.TryParse(strCheckSum6, out intExtraction6))
                        {
                            intSum = intExtraction1 + intExtraction2 + intExtraction3 + intExtraction4
                                        + intExtraction5 + intExtraction6;
                        }
                        // A single character can only parse as 0 to 9, so six of them sum to
                        // between 0 and 54; this range is the limit the check enforces.
                        if (intSum < 0 || intSum > 54)
                        {
                            return false;
                        }
                        // Characters 8 and 9 hold the period plus the check-digit sum. Example:
                        // "57" with six check digits of 9 (sum 54) gives decTerm 3.
                        string strTerm = strRegistKey.Substring(8, 2);
                        int intTerm = 0;
                        if (int.TryParse(strTerm, out intTerm))
                        {
                            // If the two period characters do not parse, decTerm stays 0 and
                            // decoding continues with period "00".
                            decTerm = intTerm - intSum;
                        }
                        if (decTerm < 0 || decTerm > 99)
                        {
                            return false;
                        }
                        // Rebuilds a 16-digit string with the unmasked period in place of
                        // characters 8 and 9, then splits it into two 8-digit decimal halves.
                        string strDecryptTarget = strRegistKey.Substring(0, 8) + decTerm.ToString("00") + strRegistKey.Substring(10, 6);
                        string strfist8 = strDecryptTarget.Substring(0, 8);
                        string strlast8 = strDecryptTarget.Substring(8, 8);
                        // Convert.ToInt32 with base 10 throws on text that is not a number, which
                        // the catch turns into false.
                        int data1 = Convert.ToInt32(strfist8, 10);
                        int data2 = Convert.ToInt32(strlast8, 10);

                        if (data1 < 0 || data1 > 99999999 || data2 < 0 || data2 > 99999999)
                        {
                            return false;
                        }
                        // Each half is written in binary and left-padded to at least 24 digits;
                        // the loops below read only the leftmost 24 characters as three 8-bit
                        // groups.
                        string strdata1 = Convert.ToString(data1, 2).PadLeft(24, '0');
                        string strdata2 = Convert.ToString(data2, 2).PadLeft(24, '0');
                        string decRegistration = string.Empty;

                        // Each 8-bit group is rotated left by one bit (first bit moved to the end)
                        // and split into two nibbles, each written as one hex digit. Example:
                        // first half "00000001" gives 1, groups "00000000", "00000000",
                        // "00000001", rotated to "00000010" in the last group, producing "000002".
                        int ad = 0;
                        //ignore simple encryption for data 1
                        for (int i = 0; i < 3; i++)
                        {
                            string temp = strdata1.Substring(ad, 8);
                            temp = temp.Substring(1, 7) + temp.Substring(0, 1);
                            string t1 = temp.Substring(0, 4);
                            string t2 = temp.Substring(4, 4);
                            string s1 = Convert.ToString(Convert.ToInt32(t1, 2), 16);
                            string s2 = Convert.ToString(Convert.ToInt32(t2, 2), 16);
                            decRegistration += s1 + s2;
                            ad += 8;
                        }
                        //ignore simple encryption for data 2
                        int ad2 = 0;
                        // The second half is decoded the same way, so the registration number
                        // always has 6 + 6 = 12 hex digits.
                        for (int i = 0; i < 3; i++)
                        {
                            string temp = strdata2.Substring(ad2, 8);
                            temp = temp.Substring(1, 7) + temp.Substring(0, 1);
                            string t1 = temp.Substring(0, 4);
                            string t2 = temp.Substring(4, 4);
                            string s1 = Convert.ToString(Convert.ToInt32(t1, 2), 16);
                            string s2 = Convert.ToString(Convert.ToInt32(t2, 2), 16);

                            decRegistration += s1 + s2;
                            ad2 += 8;
                        }
                        // Convert.ToString with base 16 yields lowercase digits, so the result is
                        // uppercased to the form the lookups below receive.
                        RegistrationNo = decRegistration.ToUpper();

                        string strmodelcode = string.Empty;
                        string strseqcode = string.Empty;
                        string strmacaddress = string.Empty;
                        
                        // Each derived value overwrites the caller's ref argument only when its
                        // helper succeeds; otherwise the caller's value is kept, and the method
                        // still returns true.
                        if (GetModelCodeFromRegistrationNo(RegistrationNo, ref strmodelcode))
                        {
                            strModelCode = strmodelcode;
                        }
                        if (GetSeqCodeFromRegistrationNo(RegistrationNo, ref strseqcode))
                        {
                            strSeqCode = strseqcode;
                        }
                        if (GetMacAddressFromRegistrationNo(RegistrationNo, ref strmacaddress))
                        {
                            strMacAddress = strmacaddress;
                        }
                        return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ライセンス管理キーのチェック
        /// </summary>
        /// <param name="strModelCode">モデルコード</param>
        /// <param name="strMacAddress">mac address</param>
        /// <param name="CheckLicence">ライセンス管理チェック結果[true：対象 / false：非対象]</param>
        /// <param name="category">アプリケーション種別</param>
        /// <returns>チェック結果[true：対象 / false：非対象]</returns>
        public bool CheckRegistKeyIntegrity(string strModelCode, string strMacAddress, ref bool CheckLicence, ref int category)
        {
            //ライセンス管理キーの整合性チェックを行う
            try
            {
                // The machine identifier must be exactly 16 characters, and its last four must
                // equal the MAC code decoded from the key; a null, empty or differently sized
                // identifier rejects every key.
                if (!string.IsNullOrEmpty(_strMPRIDInfo))
                {
                    if (_strMPRIDInfo.Length == 16)
                    {
                        string strIgnoreMPRID = _strMPRIDInfo.Substring(12, 4);
                        if (strMacAddress != strIgnoreMPRID)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;                                            
                }
               

                //本体の追加
                string shortName = string.Empty;
                int mainCategory = 0;
                int listNo = 0;
                int menuPower = 0;
                // A main-product model is licence-managed unless the language rule below moves it
                // to the option check.
                if (GetMainInfoFromModelCode2(strModelCode, ref shortName, ref mainCategory, ref listNo, ref menuPower))
                {
                    //Asr500関連のチェック ASR-SはオプションなのでAsr500のみ
                    string InstallLang = getInstallLanguage();
                    // With an empty or "ja" install language, four model codes are excluded from
                    // the main-product path and fall through to the option lookup; any other
                    // language accepts every main model. strModelCode is parsed as hex, so "0291"
                    // compares as 657. The & operator evaluates all four parses.
                    if (InstallLang == "" || InstallLang == "ja")
                    {
                        if (int.Parse(strModelCode, System.Globalization.NumberStyles.HexNumber) != 657 &
                            int.Parse(strModelCode, System.Globalization.NumberStyles.HexNumber) != 658 &
                            int.Parse(strModelCode, System.Globalization.NumberStyles.HexNumber) != 1032 &
                            int.Parse(strModelCode, System.Globalization.NumberStyles.HexNumber) != 5458)
                        {
                            // CheckLicence true marks the key as licence-managed, and category
                            // takes the main product's category.
                            CheckLicence = true;
                            category = mainCategory;
                            return true;
                        }
                    }
                    else
                    {
                        CheckLicence = true;
                        category = mainCategory;
                        return true;
                    }
                }


                //オプションはライセンス管理対象外
                //オプションのチェック
                string shortNameOpt = string.Empty;
                int optionCategory = 0;
                int listNoOpt = 0;
                int menuPowerOpt = 0;
                string strRegistCheck = null;
                if (GetOptionInfoFromModelCode(strModelCode, ref shortNameOpt, ref optionCategory, ref listNoOpt, ref menuPowerOpt, ref strRegistCheck))
                {
                    // An option model is accepted but reported as not licence-managed, with the
                    // option's category.
                    CheckLicence = false;
                    category = optionCategory;
                    return true;
                }

                //対象外
                return false;
            }
            catch
            {
                // A model code that is not valid hex makes int.Parse throw, which ends here as
                // false.
                return false;
            }
        }

        /// <summary>
        /// Returns the LanguageDefault value from the product's HKLM registry key, or "" when the
        /// key is missing, the value is empty, or reading fails.
        /// </summary>
        private string getInstallLanguage()
        {
            string language = "";
            Microsoft.Win32.RegistryKey key = null;
            try
            {
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Lorvolin\\ASM300");
                if (key != null)
                {
                    // When the value is missing, GetValue returns null, so ToString throws; the
                    // catch logs it and "" is returned.
                    string strValue = key.GetValue("LanguageDefault").ToString();
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        language = strValue;
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(通常)");
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(通常)");
                    }
                }
            }
            catch (System.Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 失敗 ex=" + ex.ToString());
            }
            finally
            {
                // The key is closed in finally, so it is released on success and on failure.
                if (key != null)
                {
                    key.Close();
                }
            }
            return language;
        }

        /// <summary>
        /// 登録キーの組み合わせチェック
        /// </summary>
        /// <returns>チェック結果[-3/0：エラー / -1：キャンセル / 1～6：認証処理種別]</returns>
        public int CheckRegistKeyCombinationMain(ref List<RegistKeyInfoMain> errorRegistKey, ref List<RegistKeyInfoMain> delRegistKey, ref DateTime registrationDate, ref RegistKeyInfoOption delRegistKeyInfoOption, string exceptAsr500DelMsg, List<string> dlgMsgList)
        {
            // Return codes: -3 and 0 are errors with the entries collected in errorRegistKey, -1
            // means the user cancelled the dialog, and 1 to 6 select the authorisation process.
            try
            {
                // These start as new empty records, so the later RegistKey emptiness checks can
                // tell whether a slot was filled from the list.
                RegistKeyInfoMain asmMain = new RegistKeyInfoMain();
                RegistKeyInfoMain asrMain = new RegistKeyInfoMain();
                RegistKeyInfoMain chosenMain = new RegistKeyInfoMain();
                RegistKeyInfoMain delMain = new RegistKeyInfoMain();
                RegistKeyInfoMain demoMain = new RegistKeyInfoMain();
                string asrUnit = null;
                string strModelCode = null;
                string strSeqCode = null;
                string strMacAddress = null;
                bool exceptDelOpt = false;
                bool delFlg = false;
                bool isErr300x = false;
                List<string> allKeyList = new List<string>();
                List<string> sameKeyList = new List<string>();
                // Collects every key that appears more than once; a key seen three times is still
                // listed once in sameKeyList.
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    if (allKeyList.Contains(item.RegistKey))
                    {
                        if (!sameKeyList.Contains(item.RegistKey))
                        {
                            sameKeyList.Add(item.RegistKey);
                        }
                    }
                    else
                    {
                        allKeyList.Add(item.RegistKey);
                    }
                }
                // Duplicates stop all further checks: every entry that shares a key is reported,
                // and the result is -3 when one of them decodes to model code 657 or 658,
                // otherwise 0.
                if (sameKeyList.Count > 0)
                {
                    foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                    {
                        if (sameKeyList.Contains(item.RegistKey))
                        {
                            if (!errorRegistKey.Contains(item))
                            {
                                errorRegistKey.Add(item);
                                string strRegistrationNo = "";
                                string strModelCode_ = "";
                                string strSeqCode_ = "";
                                string strMacAddress_ = "";
                                // A duplicate that fails to decode is only listed. If decoding
                                // succeeds but the model code is left empty, int.Parse throws and
                                // the catch returns 0.
                                if (GetCheckRegistKeyInfo(item.RegistKey, ref strRegistrationNo, ref strModelCode_, ref strSeqCode_, ref strMacAddress_))
                                {
                                    if (int.Parse(strModelCode_, System.Globalization.NumberStyles.HexNumber) == 657 ||
                                         int.Parse(strModelCode_, System.Globalization.NumberStyles.HexNumber) == 658)
                                    {
                                        isErr300x = true;
                                    }
                                }
                            }
                        }
                    }
                    if (isErr300x)
                    {
                        return -3;
                    }
                    return 0;
                }
                // Every key is decoded before returning, so the caller gets the full list of
                // undecodable entries, not only the first one.
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    if (!GetCheckRegistKeyInfo(item.RegistKey, ref asrUnit, ref strModelCode, ref strSeqCode, ref strMacAddress))
                    {
                        if (!errorRegistKey.Contains(item))
                        {
                            errorRegistKey.Add(item);
                        }
                    }
                }
                if (errorRegistKey.Count > 0)
                {
                    return 0;
                }
                // The flags below are set by the combination results and choose the return code at
                // the end.
                bool bDelOption = false;  //オプションを削除する
                
                bool bDelAsr200 = false;  //ASR200を削除する
                bool bDelLite = false;    //ASR200 Liteを削除する
                bool bDelCal = false;     //Asr-Cal300削除する
                bool bDel = false;         //削除リストに登録する

                //ライセンスチェック
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    // Only confirmed registrations are classified by product type; when several
                    // entries match, the last one in list order fills asmMain or asrMain.
                    if (item.RegistrationExistence == (int)RegistKeyRegFlag.Decision)
                    {
                        LicenceKeyManage.SoftCategory codecate = LicenceKeyManage.SoftCategory.None;

                        if (CheckRegistKeyAsmType(item.RegistrationNo, ref codecate))
                        {
                            if (codecate == LicenceKeyManage.SoftCategory.Asm300 || codecate == LicenceKeyManage.SoftCategory.Asm30 || codecate == LicenceKeyManage.SoftCategory.Asm300CH)
                            {
                                asmMain = item;
                            }
                            else if (codecate == LicenceKeyManage.SoftCategory.Asm200 || codecate == LicenceKeyManage.SoftCategory.Asm20)
                            {
                                asrMain = item;
                            }
                        }
                        // Among confirmed entries outside the On category, a Cal entry sets delFlg
                        // and an Offi entry is kept for the deletion check after the loops.
                        if (item.Category != (int)LicenceKeyManage.LicenceFlag.On)
                        {
                            if (item.Category == (int)LicenceKeyManage.LicenceFlag.Cal)
                            {
                                delFlg = true;
                            }
                            else if (item.Category == (int)LicenceKeyManage.LicenceFlag.Offi)
                            {
                                //ASE用ライセンスは後で確認する
                                delMain = item;
                            }
                        }
                    }
                    else
                    {
                        // Unconfirmed entries record a pending Offi key in demoMain, and a pending
                        // Cal key enables the trial-option prompt further down.
                        if (item.Category == (int)LicenceKeyManage.LicenceFlag.Offi)
                        {
                            demoMain = item;
                        }
                        if (item.Category == (int)LicenceKeyManage.LicenceFlag.Cal)
                        {
                            exceptDelOpt = true;
                        }
                    }
                }
                // Entries whose model code cannot be read from the registration number are skipped
                // by this check.
                foreach (RegistKeyInfoMain item in _lRegistKeyInfoMain)
                {
                    string strModelCode_ = string.Empty;
                    if (GetModelCodeFromRegistrationNo(item.RegistrationNo, ref strModelCode_))
                    {
                        int intModelCode = int.Parse(strModelCode_, System.Globalization.NumberStyles.HexNumber);
                        // ctype starts as ERR, so if the call leaves it unchanged the entry is
                        // counted as an error.
                        LicenceKeyManage.CombinationType ctype = LicenceKeyManage.CombinationType.ERR;
                        // asmMain and asrMain are still the empty starting records when no entry
                        // of that type was classified, and their keys are passed as they are.
                        CheckRegistKeyCombination(asrMain.RegistKey, asmMain.RegistKey, intModelCode, item.RegistrationExistence, ref ctype);
                        int decperiod = 0;
                        switch (ctype)
                        {
                            case CombinationType.OK:
                                break;
                            case CombinationType.PERIOD300:
                                //ASM300の期限
                                //ASM300デモ版
                                if (item.Category == (int)LicenceKeyManage.LicenceFlag.On)
                                {
                                    chosenMain = asmMain;
                                }
                                else
                                {
                                    //ASM300本体
                                    if (!Instance.CheckRegistKeyPeriod(asmMain.RegistrationDate, ref decperiod))
                                    {
                                        if (!errorRegistKey.Contains(item))
                                        {
                                            errorRegistKey.Add(item);
                                        }
                                    }
                                    else
                                    {
                                        chosenMain = asmMain;
                                        registrationDate = asmMain.RegistrationDate;
                                    }
                                }
                                break;
                            case CombinationType.PERIOD200:
                                //ASR200の期限
                                chosenMain = _lRegistKeyInfoMain[0];
                                break;
                            case CombinationType.PERIOD200_DEMO:
                                //ASR200デモ版の期限
                                if (!Instance.CheckRegistKeyPeriod(asrMain.RegistrationDate, ref decperiod))
                                {
                                    if (!errorRegistKey.Contains(item))
                                    {
                                        errorRegistKey.Add(item);
                                    }
                                }
                                else
                                {
                                    chosenMain = asrMain;
                                    registrationDate = asrMain.RegistrationDate;
                                }
                                break;
                            case CombinationType.PERIOD300_DEMO_TO_LITE:
                                chosenMain = _lRegistKeyInfoMain[0];
                                // Each conversion case also sets the flag that later selects
                                // return code 3, 5, 6 or 4.
                                bDelAsr200 = true;
                                break;
                            case CombinationType.PERIOD300_LITE:
                                //Liteの期限
                                chosenMain = _lRegistKeyInfoMain[0];
                                bDelLite = true;
                                break;
                            case CombinationType.PERIOD300_CAL:
                                //Asr-Cal300期限
                                chosenMain = _lRegistKeyInfoMain[0];
                                bDelCal = true;
                                break;
                            case CombinationType.PERIOD300_DEMO_TO_CAL:
                                chosenMain = _lRegistKeyInfoMain[0];
                                bDel = true;
                                break;
                            case CombinationType.ERR:
                                // Entries are added at most once, even when several checks fail
                                // for the same entry.
                                if (!errorRegistKey.Contains(item))
                                {
                                    errorRegistKey.Add(item);
                                }
                                break;
                        }
                    }
                }
                // Any period or combination error ends here with 0, before deletions are queued or
                // a dialog is shown.
                if (errorRegistKey.Count > 0)
                {
                    return 0;
                }
                // With three or more entries, a confirmed Cal key plus a pending Offi key is
                // rejected outright. errorRegistKey is set to the list object itself, not to a
                // copy, and -3 is returned.
                if (_lRegistKeyInfoMain.Count >= 3 && delFlg && !string.IsNullOrEmpty(demoMain.RegistKey))
                {
                    //ASM300/ASR200と有償ASR500版2つを登録した場合、エラーダイアログを表示して終了
                    errorRegistKey = _lRegistKeyInfoMain;
                    return -3;
                }
                //削除チェック
                if (_lRegistKeyInfoMain.Count >= 3 && !string.IsNullOrEmpty(delMain.RegistKey))
                {
                    delRegistKey.Add(delMain);
                    if (!string.IsNullOrEmpty(demoMain.RegistKey))
                    {
                        registrationDate = delMain.RegistrationDate;
                    }
                }
                // The trial-option prompt runs only when an unconfirmed Cal entry was seen.
                if (exceptDelOpt)
                {
                    string strProNoList = "";
                    RegistKeyInfoOption delOption = new RegistKeyInfoOption();
                    foreach (RegistKeyInfoOption option in _lRegistKeyInfoOption)
                    {
                        // Only the first confirmed AutoDel option is used; every language branch
                        // below breaks after building its line.
                        if (option.Function == (int)LicenceKeyManage.OptionCategory.AutoDel && option.RegistrationExistence == (int)RegistKeyRegFlag.Decision)
                        {
                            string strLangCD = string.Empty;
                            // The language comes from the remote registry service when the
                            // instance field is set, otherwise from this class's own registry
                            // reader.
                            if (instance != null)
                            {
                                strLangCD = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
                            }
                            else
                            {
                                strLangCD = GetStringRegistry("ASM300_Setting", "LanguageSetting");
                            }
                            // Builds one bullet line per language: "ja" puts dlgMsgList[1] after
                            // the product number, "zh-CN" uses fixed text, and every other
                            // language puts dlgMsgList[1] before it.
                            if (strLangCD == "ja")
                            {
                                strProNoList = "・" + option.ProductNo + dlgMsgList[1];
                                delOption = option;
                                break;
                            }
                            else if (strLangCD == "zh-CN")
                            {
                                strProNoList = "・删除" + option.ProductNo + "的试用版。" + "\n";
                                delOption = option;
                                break;
                            }
                            else
                            {
                                strProNoList = "・"+ dlgMsgList[1] + option.ProductNo + "." + "\n";
                                delOption = option;
                                break;
                            }
                        }
                    }
                    // The dialog is shown when there is an option line or an extra deletion
                    // message. dlgMsgList must hold at least four entries; fewer make the indexer
                    // throw, which ends in the catch as 0.
                    if (!string.IsNullOrEmpty(strProNoList) || !string.IsNullOrEmpty(exceptAsr500DelMsg))
                    {
                        string strQ = "";
                        strQ = dlgMsgList[0];
                        if (!string.IsNullOrEmpty(strProNoList))
                        {
                            strQ += strProNoList;
                        }
                        if (!string.IsNullOrEmpty(exceptAsr500DelMsg))
                        {
                            strQ += exceptAsr500DelMsg;
                        }
                        strQ += dlgMsgList[2];
                        // Button2 makes Cancel the default, so pressing Enter does not approve a
                        // deletion.
                        DialogResult ret = MessageBox.Show(strQ, dlgMsgList[3], MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                        if ((ret == DialogResult.OK))
                        {
                            // On OK, the found option is handed back; when only exceptAsr500DelMsg
                            // triggered the dialog, this is the empty record created before the
                            // search.
                            delRegistKeyInfoOption = delOption;
                        }
                        else
                        {
                            //キャンセルが押された場合はライセンス認証しない　初回起動と２回目以降は元の状態にして終了
                            return -1;
                        }
                        // bDelOption is set only after OK, so it selects return code 2 only when
                        // the user approved.
                        bDelOption = true;
                    }
                }
                // The chosen main key is queued before the return code is picked, so every
                // positive result carries it in delRegistKey.
                if (!string.IsNullOrEmpty(chosenMain.RegistKey))
                {
                    delRegistKey.Add(chosenMain);
                }
                // When several flags are set, the first match in the order 3, 4, 5, 6, 2 wins, and
                // 1 means authorisation with no deletion.
                if (bDelAsr200)
                {
                    return 3;
                }
                if (bDel)
                {
                    return 4;
                }
                if (bDelLite)
                {
                    return 5;
                }
                if (bDelCal)
                {
                    return 6;
                }
                if (bDelOption)
                {
                    return 2;
                }

                //ライセンス認証のみ
                return 1;
            }
            catch
            {
                // Any exception gives 0, the same code as a validation error, and errorRegistKey
                // may already hold entries added before the failure.
                return 0;
            }
        }
    }
}
