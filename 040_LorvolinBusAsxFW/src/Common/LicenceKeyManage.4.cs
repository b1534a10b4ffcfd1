/*
 * Checks whether the option licence keys in _lRegistKeyInfoOption can be applied together with the
 * registered main licence, the installation model code and the plugins in _dicPluginInfo, and
 * reports the outcome as an integer. CheckRegistKeyCombinationOption runs ordered passes: repeated
 * keys, key decoding with a per-model count limit, category compatibility, allowed option codes
 * per model and main category, and then conflicts between registered and unregistered keys of one
 * option family. A failing pass fills errorRegistKey and returns at once, so each pass sees only
 * keys that passed the earlier ones. On success it returns 0 and appends deletions to
 * delRegistKey. The shared field _lASE203Code is rebuilt on every call.
 */
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Management;
using Microsoft.Win32;

/// <summary>
/// ASMシステムライセンスキー設定情報管理クラス
/// </summary>
namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        #region Method
        /// <summary>
        /// レジストキー組み合わせチェック
        /// </summary>
        /// <param name="errorRegistKey">エラーレジストキー</param>
        /// <param name="delRegistKey">削除レジストキー</param>
        /// <param name="regAse204NoCheck">ASE204未登録チェックフラグ</param>
        /// <returns>チェック結果</returns>
        public int CheckRegistKeyCombinationOption(ref List<RegistKeyInfoOption> errorRegistKey, ref List<RegistKeyInfoOption> delRegistKey, bool regAse204NoCheck)
        {
            //問合せ件数閾値取得
            int iMaxQuestionCount = ConstantManager.Instance.GetAsInt("RecorderLicense");

            // The threshold is read before this try, so an exception thrown while reading it
            // reaches the caller instead of becoming 4. Everything below is covered by the bare
            // catch at the end. Any exception there becomes return value 4. Examples are a model
            // code that is not hex, a null RegistKeyInfoMainRegisted, a null errorRegistKey, or a
            // strNum that does not parse.
            try
            {
                // productCode, strNum, strBinary and strHex are output slots for
                // GetCheckRegistKeyInfo and are reused for every key. Only strNum is read in this
                // method, and it is parsed as hex right after each call.
                string productCode = null;
                string strNum = null;
                string strBinary = null;
                string strHex = null;
                // NumberStyles.HexNumber accepts bare hex digits and rejects a 0x prefix, so "234"
                // gives 0x234 while "0x234" throws and the method returns 4. The parsed value
                // selects the branch in every model switch below.
                int iModelCode = int.Parse(_instrallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);

                // Registered entries of each option family, meaning those whose
                // RegistrationExistence equals Register, are filled by the grouping pass near the
                // end. Each suffix names the family's first code, so lRegist311 collects keys
                // decoding to 0x311 through 0x317 and 0x3002. Two entries in one family's list is
                // reported as a conflict by the checks further down.
                List<RegistKeyInfoOption> lRegist311 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist331 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist412 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist9001 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist421 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist341 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist405 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist423 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist413 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist351 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist353 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist409 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lRegist355 = new List<RegistKeyInfoOption>();
                // Registered plugin keys are grouped per plugin product code, keyed by that code
                // as an int. The three plugin loops below build the same key set from
                // _dicPluginInfo, so the grouping pass can index these dictionaries with any code
                // that matched a plugin.
                Dictionary<int, List<RegistKeyInfoOption>> dicPluginList = new Dictionary<int, List<RegistKeyInfoOption>>();

                // The 0x prefix is removed before Convert.ToInt32(..., 16). A product code that
                // does not parse is only logged at Debug level and skipped. A repeated code is
                // also only logged and skipped, because Dictionary.Add throws on an existing key,
                // so each code appears once as a key.
                if (_dicPluginInfo != null)
                {
                    foreach (LicencePluginInfo p in _dicPluginInfo)
                    {
                        string strNum2 = p.ProductCode;
                        strNum2 = strNum2?.Replace("0x", "");
                        try
                        {
                            int intNum2 = Convert.ToInt32(strNum2, 16);
                            dicPluginList.Add(intNum2, new List<RegistKeyInfoOption>());
                        }
                        catch (System.Exception)
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                        }
                    }
                }

                // These are the unregistered counterparts of the family lists above. They hold
                // entries whose RegistrationExistence is anything other than Register.
                List<RegistKeyInfoOption> lUnregist311 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist331 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist412 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist9001 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist421 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist341 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist405 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist423 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist413 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist351 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist353 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist409 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lUnregist355 = new List<RegistKeyInfoOption>();
                // Unregistered plugin keys are held per plugin code, with the same key set as
                // dicPluginList.
                Dictionary<int, List<RegistKeyInfoOption>> dicPluginList2 = new Dictionary<int, List<RegistKeyInfoOption>>();

                if (_dicPluginInfo != null)
                {
                    foreach (LicencePluginInfo p in _dicPluginInfo)
                    {
                        string strNum2 = p.ProductCode;
                        strNum2 = strNum2?.Replace("0x", "");
                        try
                        {
                            int intNum2 = Convert.ToInt32(strNum2, 16);
                            dicPluginList2.Add(intNum2, new List<RegistKeyInfoOption>());
                        }
                        catch (System.Exception)
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                        }
                    }
                }
                // Each slot holds the registered MainOnly-category key of one family. It starts as
                // a fresh object and is replaced by the grouping pass when such a key is found.
                // The conflict and deletion checks treat a slot as filled only when its RegistKey
                // is non-empty.
                RegistKeyInfoOption main311 = new RegistKeyInfoOption();
                RegistKeyInfoOption main331 = new RegistKeyInfoOption();
                RegistKeyInfoOption main412 = new RegistKeyInfoOption();
                RegistKeyInfoOption main9001 = new RegistKeyInfoOption();
                RegistKeyInfoOption main421 = new RegistKeyInfoOption();
                RegistKeyInfoOption main341 = new RegistKeyInfoOption();
                RegistKeyInfoOption main405 = new RegistKeyInfoOption();
                RegistKeyInfoOption main423 = new RegistKeyInfoOption();
                RegistKeyInfoOption main413 = new RegistKeyInfoOption();
                RegistKeyInfoOption main353 = new RegistKeyInfoOption();
                RegistKeyInfoOption main409 = new RegistKeyInfoOption();
                RegistKeyInfoOption main355 = new RegistKeyInfoOption();
                // A placeholder is seeded for every plugin code. As a result, the final plugin
                // check enumerates exactly the codes that also exist in dicPluginList2 and can
                // index it without a missing key.
                Dictionary<int, RegistKeyInfoOption> dicPluginListMini = new Dictionary<int, RegistKeyInfoOption>();
                if (_dicPluginInfo != null)
                {
                    foreach (LicencePluginInfo p in _dicPluginInfo)
                    {
                        string strNum2 = p.ProductCode;
                        strNum2 = strNum2?.Replace("0x", "");
                        try
                        {
                            int intNum2 = Convert.ToInt32(strNum2, 16);
                            dicPluginListMini.Add(intNum2, new RegistKeyInfoOption());
                        }
                        catch (System.Exception)
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                        }
                    }
                }
                // Each slot holds the registered Maincode-category key of one family. After every
                // check passes, a filled slot goes to delRegistKey when its family also holds an
                // unregistered key.
                RegistKeyInfoOption sub311 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub331 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub412 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub9001 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub421 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub341 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub405 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub423 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub413 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub409 = new RegistKeyInfoOption();
                RegistKeyInfoOption sub355 = new RegistKeyInfoOption();

                // codeList holds each RegistKey once, and tgtCodeList holds each key seen at least
                // twice. Keys A, B, A, A give codeList {A, B} and tgtCodeList {A}. This scan does
                // not skip null keys, so two entries whose RegistKey is null are also treated as
                // repeats.
                List<string> codeList = new List<string>();
                List<string> tgtCodeList = new List<string>();
                foreach (RegistKeyInfoOption li in _lRegistKeyInfoOption)
                {

                    if (codeList.Contains(li.RegistKey))
                    {
                        if (!tgtCodeList.Contains(li.RegistKey))
                        {
                            tgtCodeList.Add(li.RegistKey);
                        }
                    }
                    else
                    {
                        codeList.Add(li.RegistKey);
                    }
                }
                // Every entry that carries a repeated key is reported, not just the later copies.
                // With keys A, B, A, both A entries land in errorRegistKey and the method returns
                // 1 before any key is decoded.
                if (tgtCodeList.Count > 0)
                {
                    foreach (RegistKeyInfoOption keyInfo in _lRegistKeyInfoOption)
                    {
                        if (tgtCodeList.Contains(keyInfo.RegistKey))
                        {
                            if (!errorRegistKey.Contains(keyInfo))
                            {
                                errorRegistKey.Add(keyInfo);
                            }
                        }
                    }
                    return 1;
                }
                // imaxCount counts the valid keys whose decoded code is in _lASE203Code for the
                // current model. _lASE203Code is a field that this call clears and refills, so
                // after the call it reflects the last model checked. A model missing from the
                // switch leaves it empty, and the count stays 0.
                int imaxCount = 0;
                _lASE203Code.Clear();
                // Models that share a case also share a counted set. For example, 0x231 counts
                // 0x321, 0x326, 0x322, 0x325, 0x323 and 0x327, 0x203 counts 0x326 and 0x323, and
                // 0x204 counts only 0x324.
                switch (iModelCode)
                {
                    case 0x201:
                        _lASE203Code.Add(0x321);
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x327);
                        break;
                    case 0x206:
                    case 0x231:
                    case 0x241:
                    case 0x242:
                    case 0x291:
                        _lASE203Code.Add(0x321);
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x322);
                        _lASE203Code.Add(0x325);
                        _lASE203Code.Add(0x323);
                        _lASE203Code.Add(0x327);
                        break;
                    case 0x202:
                    case 0x205:
                    case 0x233:
                    case 0x234:
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x322);
                        _lASE203Code.Add(0x325);
                        break;
                    case 0x203:
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x323);
                        break;
                    case 0x204:
                    case 0x232:
                    case 0x292:
                        _lASE203Code.Add(0x324);
                        break;
                    default:
                        break;
                }
                // In the first pass, every key must decode through GetCheckRegistKeyInfo or it is
                // an error. DisplayFPSLimit entries with a null key are skipped here and in every
                // later pass. They are never errors and never join a family, although the repeat
                // scan above still sees them.
                foreach (RegistKeyInfoOption lo in _lRegistKeyInfoOption)
                {
                    if (lo.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                        && lo.RegistKey == null)
                    {
                        continue;
                    }

                    // GetCheckRegistKeyInfo fills strNum with the code part of the key, which is
                    // read as hex below.
                    if (!GetCheckRegistKeyInfo(lo.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex))
                    {
                        if (!errorRegistKey.Contains(lo))
                        {
                            errorRegistKey.Add(lo);
                        }
                    }
                    else
                    {
                        // The counter only grows, so once it passes the threshold every later
                        // valid key is flagged too, counted or not. Example: with threshold 2 and
                        // model 0x201, keys decoding to 0x321, 0x326, 0x327 and 0x405 give counts
                        // 1, 2, 3 and 3. The third and fourth keys are errors.
                        int iMainCode = int.Parse(strNum, System.Globalization.NumberStyles.HexNumber);
                        foreach (int iASE203Code in _lASE203Code)
                        {
                            if (iMainCode == iASE203Code)
                            {
                                imaxCount++;
                                break;
                            }
                        }
                        // The test uses greater-than, so with a threshold of 2 exactly two counted
                        // keys are still allowed. A threshold of 0 flags the first counted key and
                        // every valid key after it.
                        if (imaxCount > iMaxQuestionCount)
                        {
                            errorRegistKey.Add(lo);
                        }
                    }
                }
                // Return value 2 covers both undecodable keys and keys over the count limit. The
                // test looks at the list's total count, so the caller must pass an empty
                // errorRegistKey. Any entries already in it make the method return 2 here even if
                // every key is valid.
                if (errorRegistKey.Count > 0)
                {
                    return 2;
                }

                // One flag is kept per main licence category, each set by its own equality test on
                // the registered main licence's Category. A null RegistKeyInfoMainRegisted throws
                // on the Category read, and the method returns 4.
                bool maincodeOnly = false;
                bool mainWithOption = false;
                bool mainAndOption = false;
                bool mainAndOption22 = false;
                bool mainAndOption27 = false;
                RegistKeyInfoMain info = RegistKeyInfoMainRegisted;
                if (info.Category == (int)ASMLicenseCategory.MainOnly)
                {
                    maincodeOnly = true;
                }
                else if (info.Category == (int)ASMLicenseCategory.Maincode)
                {
                    mainWithOption = true;
                }
                if (info.Category == (int)ASMLicenseCategory.MainAndOption)
                {
                    mainAndOption = true;
                }
                if (info.Category == (int)ASMLicenseCategory.MainAndOption22)
                {
                    mainAndOption22 = true;
                }
                if (info.Category == (int)ASMLicenseCategory.MainAndOption27)
                {
                    mainAndOption27 = true;
                }

                // The second pass checks category compatibility between each option key and the
                // registered main licence, decided per installation model. The return value of
                // GetCheckRegistKeyInfo is ignored because the first pass already returned 2 for
                // any key it rejected.
                foreach (RegistKeyInfoOption tmp in _lRegistKeyInfoOption)
                {
                    if (tmp.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                        && tmp.RegistKey == null)
                    {
                        continue;
                    }
                    bool result = false;
                    GetCheckRegistKeyInfo(tmp.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex);

                    // For models 0x211, 0x212, 0x235 and 0x236, every option key is accepted only
                    // when the main licence is MainOnly, whatever the option's own category.
                    // Models outside both case groups reject every key here, for example 0x291 and
                    // 0x292, even though the count setup above lists them.
                    switch (iModelCode)
                    {
                        case 0x211:
                        case 0x212:
                        case 0x235:
                        case 0x236:
                            if (maincodeOnly)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                            break;

                        case 0x201:
                        case 0x202:
                        case 0x203:
                        case 0x204:
                        case 0x205:
                        case 0x206:
                        case 0x231:
                        case 0x232:
                        case 0x233:
                        case 0x234:
                        case 0x241:
                        case 0x242:
                            // An option of Maincode category fits any of the five main categories.
                            // An option of MainOnly category fits all of them except Maincode. Any
                            // other option category fails. Each break leaves the switch, not the
                            // surrounding foreach.
                            if (tmp.Category == (int)ASMLicenseCategory.Maincode)
                            {
                                if (mainWithOption | maincodeOnly | mainAndOption | mainAndOption22 | mainAndOption27)
                                {
                                    result = true;
                                    break;
                                }
                                else
                                {
                                    result = false;
                                    break;
                                }
                            }
                            else if (tmp.Category == (int)ASMLicenseCategory.MainOnly)
                            {
                                if (maincodeOnly | mainAndOption | mainAndOption22 | mainAndOption27)
                                {
                                    result = true;
                                    break;
                                }
                                else
                                {
                                    result = false;
                                    break;
                                }
                            }
                            else
                            {
                                result = false;
                                break;
                            }

                        default:
                            result = false;
                            break;
                    }
                    // オプション割り当てチェック
                    if ((!result) && (!errorRegistKey.Contains(tmp)))
                    {
                        errorRegistKey.Add(tmp);
                    }
                }
                // Category mismatches return 2, the same value as decoding failures and
                // count-limit failures.
                if (errorRegistKey.Count > 0)
                {
                    return 2;
                }

                // Under the MainAndOption22 and MainAndOption27 main categories, MainOnly options
                // must decode to 0x405 or 0x406, and every other option must decode to 0x4001.
                // Keys that pass here still go through the general per-model check in the else
                // branch below whenever mainAndOption is false.
                if (mainAndOption27 | mainAndOption22)
                {
                    // オプション割り当てチェック
                    foreach (RegistKeyInfoOption tmp in _lRegistKeyInfoOption)
                    {
                        if (tmp.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                            && tmp.RegistKey == null)
                        {
                            continue;
                        }

                        bool result = true;
                        GetCheckRegistKeyInfo(tmp.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex);
                        int iOptionCode = int.Parse(strNum, System.Globalization.NumberStyles.HexNumber);

                        if (tmp.Category == (int)ASMLicenseCategory.MainOnly)
                        {
                            // Example: a MainOnly key decoding to 0x406 passes and one decoding to
                            // 0x311 fails. A Maincode key passes only as 0x4001.
                            if ((iOptionCode != 0x405) && (iOptionCode != 0x406))
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            if (iOptionCode != 0x4001)
                            {
                                result = false;
                            }
                        }

                        // オプション割り当てチェック
                        if ((!result) && (!errorRegistKey.Contains(tmp)))
                        {
                            errorRegistKey.Add(tmp);
                        }
                    }
                    if (errorRegistKey.Count > 0)
                    {
                        // This pass reports its failures as 1, the same value used for repeated
                        // keys and family conflicts.
                        return 1;
                    }
                }

                // With a MainAndOption main licence, each MainOnly option must appear in its
                // model's lists. A code that falls to a model's default case also sets
                // asexxx204Exist, which changes the result from 6 to 7.
                if (mainAndOption)
                {
                    bool asexxx204Exist = false;
                    // オプション割り当てチェック
                    foreach (RegistKeyInfoOption tmp in _lRegistKeyInfoOption)
                    {
                        // When regAse204NoCheck is true, registered AddNetworkAdapter keys skip
                        // this pass entirely, so they can neither fail here nor set
                        // asexxx204Exist. Unregistered AddNetworkAdapter keys are still checked.
                        if ((regAse204NoCheck) && (tmp.Function == (int)ASEFunctionIDCommon.AddNetworkAdapter)
                            && (tmp.RegistrationExistence == (int)ASMSystemOption.Register))
                        {
                            continue;
                        }
                        if (tmp.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                            && tmp.RegistKey == null)
                        {
                            continue;
                        }

                        bool result = true;
                        GetCheckRegistKeyInfo(tmp.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex);
                        int iOptionCode = int.Parse(strNum, System.Globalization.NumberStyles.HexNumber);

                        if (tmp.Category == (int)ASMLicenseCategory.MainOnly)
                        {
                            // Each model has two groups of codes. The first group always passes,
                            // and the second passes only when maincodeOnly is also set. Example:
                            // for model 0x201, a MainOnly key decoding to 0x327 is in neither
                            // group, so it fails and sets asexxx204Exist.
                            switch (iModelCode)
                            {
                                case 0x201:
                                    switch (iOptionCode)
                                    {
                                        case 0x311:
                                        case 0x316:
                                        case 0x321:
                                        case 0x326:
                                        case 0x351:
                                        case 0x352:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        // Codes in this group fail whenever maincodeOnly is false.
                                        // Unlike the default case they leave asexxx204Exist
                                        // unchanged, so a rejection limited to such codes yields 6
                                        // rather than 7.
                                        case 0x331:
                                        case 0x336:
                                        case 0x412:
                                        case 0x9001:
                                            if (!maincodeOnly)
                                            {
                                                result = false;
                                            }
                                            break;
                                        // Any code missing from both groups is an error that also
                                        // raises asexxx204Exist. The same rule applies in each
                                        // model case below.
                                        default:
                                            result = false;
                                            asexxx204Exist = true;
                                            break;
                                    }
                                    break;

                                case 0x206:
                                case 0x231:
                                case 0x241:
                                case 0x242:
                                    switch (iOptionCode)
                                    {
                                        case 0x311:
                                        case 0x312:
                                        case 0x313:
                                        case 0x315:
                                        case 0x316:
                                        case 0x317:
                                        case 0x321:
                                        case 0x322:
                                        case 0x323:
                                        case 0x325:
                                        case 0x326:
                                        case 0x327:
                                        case 0x341:
                                        case 0x343:
                                        case 0x344:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                        case 0x422:
                                        case 0x423:
                                            break;
                                        case 0x331:
                                        case 0x332:
                                        case 0x333:
                                        case 0x335:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                        case 0x412:
                                        case 0x9001:
                                            if (!maincodeOnly)
                                            {
                                                result = false;
                                            }
                                            break;
                                        default:
                                            result = false;
                                            asexxx204Exist = true;
                                            break;
                                    }
                                    break;

                                case 0x202:
                                case 0x205:
                                case 0x233:
                                case 0x234:
                                    switch (iOptionCode)
                                    {
                                        case 0x312:
                                        case 0x315:
                                        case 0x316:
                                        case 0x322:
                                        case 0x325:
                                        case 0x326:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        case 0x332:
                                        case 0x335:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                            if (!maincodeOnly)
                                            {
                                                result = false;
                                            }
                                            break;
                                        default:
                                            result = false;
                                            asexxx204Exist = true;
                                            break;
                                    }
                                    break;

                                case 0x203:
                                    switch (iOptionCode)
                                    {
                                        case 0x313:
                                        case 0x316:
                                        case 0x323:
                                        case 0x326:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        case 0x333:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                            if (!maincodeOnly)
                                            {
                                                result = false;
                                            }
                                            break;
                                        default:
                                            result = false;
                                            asexxx204Exist = true;
                                            break;
                                    }
                                    break;

                                case 0x204:
                                case 0x232:
                                    switch (iOptionCode)
                                    {
                                        case 0x314:
                                        case 0x324:
                                        case 0x342:
                                        case 0x406:
                                        case 0x421:
                                            break;
                                        case 0x334:
                                        case 0x351:
                                            if (!maincodeOnly)
                                            {
                                                result = false;
                                            }
                                            break;
                                        default:
                                            result = false;
                                            asexxx204Exist = true;
                                            break;
                                    }
                                    break;

                                // A model without its own list rejects every MainOnly option
                                // without setting asexxx204Exist, so such failures lead to 6.
                                default:
                                    result = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Options of any other category are checked against one list shared by
                            // all models. 0x3004 and 0x9001 again depend on maincodeOnly, and no
                            // path in this else part sets asexxx204Exist.
                            switch (iOptionCode)
                            {
                                case 0x461:
                                case 0x3002:
                                case 0x3005:
                                case 0x4001:
                                case 0x4002:
                                case 0x4051:
                                case 0x9009:
                                    break;
                                case 0x3004:
                                case 0x9001:
                                    if (!maincodeOnly)
                                    {
                                        result = false;
                                    }
                                    break;
                                default:
                                    result = false;
                                    break;
                            }
                        }
                        // オプション割り当てチェック
                        if ((!result) && (!errorRegistKey.Contains(tmp)))
                        {
                            errorRegistKey.Add(tmp);
                        }
                    }
                    // asexxx204Exist takes precedence. One key that hit a model's default case
                    // makes the result 7 even if the other errors were plain rejections.
                    if (errorRegistKey.Count > 0)
                    {
                        // ASE204未登録を優先で返す
                        if (asexxx204Exist)
                        {
                            return 7;
                        }
                        else
                        {
                            return 6;
                        }
                    }
                }
                else
                {
                    // オプション割り当てチェック
                    foreach (RegistKeyInfoOption tmp in _lRegistKeyInfoOption)
                    {
                        // This branch runs for every main category other than MainAndOption,
                        // including MainOnly, Maincode and the 22/27 categories that passed the
                        // check above. Its lists are wider than in the MainAndOption branch. For
                        // model 0x201, codes such as 0x331 or 0x9001 pass without any maincodeOnly
                        // test.
                        if (tmp.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                            && tmp.RegistKey == null)
                        {
                            continue;
                        }

                        bool result = true;
                        GetCheckRegistKeyInfo(tmp.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex);
                        int iOptionCode = int.Parse(strNum, System.Globalization.NumberStyles.HexNumber);

                        // MainOnly options are checked against the model's list. Models 0x234 and
                        // 0x206, 0x231, 0x241 and 0x242 also accept a code equal to any plugin
                        // product code in _dicPluginInfo. Model 0x211 accepts every code, while
                        // 0x212, 0x235 and 0x236 accept none.
                        if (tmp.Category == (int)ASMLicenseCategory.MainOnly)
                        {
                            switch (iModelCode)
                            {
                                case 0x201:
                                    switch (iOptionCode)
                                    {
                                        case 0x311:
                                        case 0x316:
                                        case 0x321:
                                        case 0x326:
                                        case 0x331:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                        case 0x405:
                                        case 0x412:
                                        case 0x413:
                                        case 0x421:
                                        case 0x9001:
                                            break;
                                        default:
                                            result = false;
                                            break;
                                    }
                                    break;

                                case 0x202:
                                case 0x205:
                                case 0x233:
                                    switch (iOptionCode)
                                    {
                                        case 0x312:
                                        case 0x315:
                                        case 0x316:
                                        case 0x322:
                                        case 0x325:
                                        case 0x326:
                                        case 0x332:
                                        case 0x335:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        default:
                                            result = false;
                                            break;
                                    }
                                    break;

                                case 0x234:
                                    switch (iOptionCode)
                                    {
                                        case 0x312:
                                        case 0x315:
                                        case 0x316:
                                        case 0x322:
                                        case 0x325:
                                        case 0x326:
                                        case 0x332:
                                        case 0x335:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                        case 0x355:
                                        case 0x405:
                                        case 0x409:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        default:
                                            // Product codes are parsed the same way as when the
                                            // plugin dictionaries were built, and the first match
                                            // ends the search. A product code that fails to parse
                                            // is logged and skipped, so it never matches.
                                            bool isPluginCode = false;
                                            if (_dicPluginInfo != null)
                                            {
                                                foreach (LicencePluginInfo p in _dicPluginInfo)
                                                {
                                                    string strNum2 = p.ProductCode;
                                                    strNum2 = strNum2?.Replace("0x", "");
                                                    try
                                                    {
                                                        if (Convert.ToInt32(strNum2, 16) == iOptionCode)
                                                        {
                                                            isPluginCode = true;
                                                            break;
                                                        }
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                                                    }
                                                }
                                            }
                                            // When _dicPluginInfo is null or no product code
                                            // matches, the option is rejected like any other
                                            // unlisted code.
                                            if (!isPluginCode)
                                            {
                                                result = false;
                                            }
                                            break;
                                    }
                                    break;

                                case 0x203:
                                    switch (iOptionCode)
                                    {
                                        case 0x313:
                                        case 0x316:
                                        case 0x323:
                                        case 0x326:
                                        case 0x333:
                                        case 0x336:
                                        case 0x351:
                                        case 0x352:
                                        case 0x405:
                                        case 0x413:
                                        case 0x421:
                                            break;
                                        default:
                                            result = false;
                                            break;
                                    }
                                    break;

                                case 0x204:
                                case 0x232:
                                    switch (iOptionCode)
                                    {
                                        case 0x314:
                                        case 0x324:
                                        case 0x334:
                                        case 0x342:
                                        case 0x351:
                                        case 0x406:
                                        case 0x421:
                                            break;
                                        default:
                                            result = false;
                                            break;
                                    }
                                    break;

                                case 0x206:
                                case 0x231:
                                case 0x241:
                                case 0x242:
                                    switch (iOptionCode)
                                    {
                                        case 0x311:
                                        case 0x312:
                                        case 0x313:
                                        case 0x315:
                                        case 0x316:
                                        case 0x317:
                                        case 0x321:
                                        case 0x322:
                                        case 0x323:
                                        case 0x325:
                                        case 0x326:
                                        case 0x327:
                                        case 0x331:
                                        case 0x332:
                                        case 0x333:
                                        case 0x335:
                                        case 0x336:
                                        case 0x341:
                                        case 0x343:
                                        case 0x344:
                                        case 0x351:
                                        case 0x352:
                                        case 0x353:
                                        case 0x355:
                                        case 0x405:
                                        case 0x409:
                                        case 0x412:
                                        case 0x413:
                                        case 0x421:
                                        case 0x422:
                                        case 0x423:
                                        case 0x9001:
                                            break;
                                        default:
                                            bool isPluginCode = false;
                                            if (_dicPluginInfo != null)
                                            {
                                                foreach (LicencePluginInfo p in _dicPluginInfo)
                                                {
                                                    string strNum2 = p.ProductCode;
                                                    strNum2 = strNum2?.Replace("0x", "");
                                                    try
                                                    {
                                                        if (Convert.ToInt32(strNum2, 16) == iOptionCode)
                                                        {
                                                            isPluginCode = true;
                                                            break;
                                                        }
                                                    }
                                                    catch (System.Exception)
                                                    {
                                                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                                                    }
                                                }
                                            }
                                            if (!isPluginCode)
                                            {
                                                result = false;
                                            }
                                            break;
                                    }
                                    break;

                                // Model 0x211 passes every MainOnly option at this point. Its
                                // remaining checks are the pairing test below and the earlier
                                // requirement that the main licence be MainOnly.
                                case 0x211:
                                    break;

                                case 0x212:
                                case 0x235:
                                case 0x236:
                                    // In this branch every option key fails for models 0x212,
                                    // 0x235 and 0x236: MainOnly keys fail here and keys of other
                                    // categories fail in the model switch below.
                                    result = false;
                                    break;

                                default:
                                    result = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Options of other categories are rejected outright for models 0x211,
                            // 0x212, 0x235 and 0x236. For every other model they must appear in a
                            // shared list. Compared with the MainAndOption branch, this list also
                            // admits 0x4050, and it admits 0x3004 and 0x9001 without a
                            // maincodeOnly test.
                            switch (iModelCode)
                            {
                                case 0x211:
                                case 0x212:
                                case 0x235:
                                case 0x236:
                                    result = false;
                                    break;

                                default:
                                    switch (iOptionCode)
                                    {
                                        case 0x461:
                                        case 0x3002:
                                        case 0x3004:
                                        case 0x3005:
                                        case 0x4001:
                                        case 0x4002:
                                        case 0x4050:
                                        case 0x4051:
                                        case 0x9001:
                                        case 0x9009:
                                            break;
                                        default:
                                            result = false;
                                            break;
                                    }
                                    break;
                            }
                        }
                        // オプション割り当てチェック
                        if (result)
                        {
                            // Only keys that passed the list test are checked by
                            // CheckCombinationOfMainCodeAndOptionCode. That call receives a model
                            // code taken from the registered main licence's RegistrationNo, not
                            // the installation model code. If GetModelCodeFromRegistrationNo
                            // returns false, 0 is passed as the model code.
                            RegistKeyInfoMain infoMain = RegistKeyInfoMainRegisted;
                            string modelCode = null;
                            int iModelCode2 = 0;
                            if (GetModelCodeFromRegistrationNo(infoMain.RegistrationNo, ref modelCode))
                            {
                                // The model code from the registration number is parsed as bare
                                // hex like the installation model code. A value that is not hex
                                // throws, and the method returns 4.
                                iModelCode2 = int.Parse(modelCode, System.Globalization.NumberStyles.HexNumber);
                            }
                            // The pairing result replaces result, so this call decides the outcome
                            // for every key that passed the lists.
                            result = CheckCombinationOfMainCodeAndOptionCode(iModelCode2, iOptionCode);
                        }
                        if ((!result) && (!errorRegistKey.Contains(tmp)))
                        {
                            errorRegistKey.Add(tmp);
                        }
                    }
                    // Return value 5 is used only when the installation model is 0x211. Every
                    // other model reports failures in this branch as 3.
                    if (errorRegistKey.Count > 0)
                    {
                        if (iModelCode == 0x211)
                        {
                            return 5;
                        }
                        else
                        {
                            return 3;
                        }
                    }
                }

                // The grouping pass sorts each remaining key into an option family by its decoded
                // code, then into that family's registered or unregistered list. A registered key
                // also fills the family's main or sub slot according to its category. If two
                // registered keys of one family share a category the later one overwrites the
                // slot, but that case fails the two-registered test anyway.
                foreach (RegistKeyInfoOption lo in _lRegistKeyInfoOption)
                {
                    if (lo.Function == (int)ASEFunctionIDCommon.DisplayFPSLimit
                        && lo.RegistKey == null)
                    {
                        continue;
                    }

                    GetCheckRegistKeyInfo(lo.RegistKey, ref productCode, ref strNum, ref strBinary, ref strHex);
                    int iOptionCode = int.Parse(strNum, System.Globalization.NumberStyles.HexNumber);
                    // Example: a registered MainOnly key decoding to 0x3002 joins lRegist311 and
                    // becomes main311. An unregistered key decoding to 0x315 joins lUnregist311.
                    switch (iOptionCode)
                    {
                        case 0x311:
                        case 0x312:
                        case 0x313:
                        case 0x314:
                        case 0x315:
                        case 0x316:
                        case 0x317:
                        case 0x3002:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist311.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main311 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub311 = lo;
                                }
                            }
                            else
                            {
                                lUnregist311.Add(lo);
                            }
                            break;
                        case 0x331:
                        case 0x332:
                        case 0x333:
                        case 0x334:
                        case 0x335:
                        case 0x336:
                        case 0x3004:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist331.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main331 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub331 = lo;
                                }
                            }
                            else
                            {
                                lUnregist331.Add(lo);
                            }
                            break;
                        case 0x412:
                        case 0x4050:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist412.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main412 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub412 = lo;
                                }
                            }
                            else
                            {
                                lUnregist412.Add(lo);
                            }
                            break;
                        case 0x9001:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist9001.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main9001 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub9001 = lo;
                                }
                            }
                            else
                            {
                                lUnregist9001.Add(lo);
                            }
                            break;
                        // Family 0x351/0x352 gets only its two lists and has no main or sub slot,
                        // so it never adds anything to delRegistKey.
                        case 0x351:
                        case 0x352:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist351.Add(lo);
                            }
                            else
                            {
                                lUnregist351.Add(lo);
                            }
                            break;
                        case 0x421:
                        case 0x422:
                        case 0x9009:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist421.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main421 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub421 = lo;
                                }
                            }
                            else
                            {
                                lUnregist421.Add(lo);
                            }
                            break;
                        case 0x341:
                        case 0x342:
                        case 0x343:
                        case 0x344:
                        case 0x3005:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist341.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main341 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub341 = lo;
                                }
                            }
                            else
                            {
                                lUnregist341.Add(lo);
                            }
                            break;
                        case 0x405:
                        case 0x406:
                        case 0x4001:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist405.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main405 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub405 = lo;
                                }
                            }
                            else
                            {
                                lUnregist405.Add(lo);
                            }
                            break;
                        case 0x409:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist409.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main409 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub409 = lo;
                                }
                            }
                            else
                            {
                                lUnregist409.Add(lo);
                            }
                            break;
                        case 0x423:
                        case 0x4002:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist423.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main423 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub423 = lo;
                                }
                            }
                            else
                            {
                                lUnregist423.Add(lo);
                            }
                            break;
                        case 0x413:
                        case 0x4051:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist413.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main413 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub413 = lo;
                                }
                            }
                            else
                            {
                                lUnregist413.Add(lo);
                            }
                            break;
                        // Family 0x353 records only a MainOnly slot. A registered 0x353 key of
                        // Maincode category is counted in lRegist353 but not kept in a slot, so it
                        // never reaches delRegistKey.
                        case 0x353:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist353.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main353 = lo;
                                }
                            }
                            else
                            {
                                lUnregist353.Add(lo);
                            }
                            break;
                        case 0x355:
                        case 0x461:
                            if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                            {
                                lRegist355.Add(lo);
                                if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                {
                                    main355 = lo;
                                }
                                else if (lo.Category == (int)ASMLicenseCategory.Maincode)
                                {
                                    sub355 = lo;
                                }
                            }
                            else
                            {
                                lUnregist355.Add(lo);
                            }
                            break;
                        // Codes that match no fixed family are looked up among the plugin product
                        // codes. A code listed in a case above is handled by that case first, so a
                        // plugin cannot claim it. A code that matches no plugin is left out of
                        // every list and cannot cause a conflict here.
                        default:
                            bool ispluginCode = false;
                            int iModuleCode = 0;
                            if (_dicPluginInfo != null)
                            {
                                foreach (LicencePluginInfo p in _dicPluginInfo)
                                {
                                    string strNum2 = p.ProductCode;
                                    strNum2 = strNum2?.Replace("0x", "");
                                    try
                                    {
                                        // iModuleCode holds the last product code that parsed. It
                                        // is used only when ispluginCode is true, and then it
                                        // equals iOptionCode.
                                        iModuleCode = Convert.ToInt32(strNum2, 16);
                                        if (iModuleCode == iOptionCode)
                                        {
                                            ispluginCode = true;
                                            break;
                                        }
                                    }
                                    catch (System.Exception)
                                    {
                                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.PrintEx("ASM300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "plugin err strNum=" + strNum2);
                                    }
                                }
                            }
                            if (ispluginCode)
                            {
                                if (lo.RegistrationExistence == (int)ASMSystemOption.Register)
                                {
                                    // The key is present because dicPluginList was built from the
                                    // same product codes, parsed the same way. Only a registered
                                    // MainOnly plugin key fills the Mini slot. Unregistered plugin
                                    // keys of any category go to dicPluginList2.
                                    dicPluginList[iModuleCode].Add(lo);
                                    if (lo.Category == (int)ASMLicenseCategory.MainOnly)
                                    {
                                        dicPluginListMini[iModuleCode] = lo;
                                    }
                                }
                                else
                                {
                                    dicPluginList2[iModuleCode].Add(lo);
                                }
                            }
                            break;
                    }
                }
                // Conflict checks run one family at a time in a fixed order, and the first failure
                // returns 1. Each family fails on two registered keys, on two unregistered keys,
                // or on a registered MainOnly key alongside any unregistered one. errorRegistKey
                // is then pointed at the family's own list, so the list object the caller passed
                // in stays empty. Example: a registered MainOnly 0x311 key plus an unregistered
                // 0x316 key fails the third test, reporting only the 0x316 entry.
                if (lRegist311.Count >= 2)
                {
                    errorRegistKey = lRegist311;
                    return 1;
                }
                if (lUnregist311.Count >= 2)
                {
                    errorRegistKey = lUnregist311;
                    return 1;
                }
                // A registered Maincode key alongside an unregistered key passes this test. That
                // combination is handled in the deletion step at the end.
                if (!string.IsNullOrEmpty(main311.RegistKey) && lUnregist311.Count >= 1)
                {
                    errorRegistKey = lUnregist311;
                    return 1;
                }
                // The 0x331 family gets the same three tests. It appears again in the cross-checks
                // with 0x409 further down.
                if (lRegist331.Count >= 2)
                {
                    errorRegistKey = lRegist331;
                    return 1;
                }
                if (lUnregist331.Count >= 2)
                {
                    errorRegistKey = lUnregist331;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main331.RegistKey) && lUnregist331.Count >= 1)
                {
                    errorRegistKey = lUnregist331;
                    return 1;
                }
                if (lRegist412.Count >= 2)
                {
                    errorRegistKey = lRegist412;
                    return 1;
                }
                if (lUnregist412.Count >= 2)
                {
                    errorRegistKey = lUnregist412;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main412.RegistKey) && lUnregist412.Count >= 1)
                {
                    errorRegistKey = lUnregist412;
                    return 1;
                }
                // An unregistered 0x412 key conflicts with any 0x353 key. With an unregistered
                // 0x353 key, both unregistered lists are reported. AddRange extends the caller's
                // own list here, which is still empty because every earlier error path returned.
                // With a registered 0x353 key, only the unregistered 0x412 keys are reported.
                if (lUnregist412.Count >= 1)
                {
                    if (lUnregist353.Count >= 1)
                    {
                        errorRegistKey.AddRange(lUnregist412);
                        errorRegistKey.AddRange(lUnregist353);
                        return 1;
                    }
                    else if (lRegist353.Count >= 1)
                    {
                        errorRegistKey = lUnregist412;
                        return 1;
                    }
                }
                // Repeated identical RegistKey strings already returned 1 at the start. So two
                // entries in a 0x9001 list here carry different keys that decode to the same code.
                if (lRegist9001.Count >= 2)
                {
                    errorRegistKey = lRegist9001;
                    return 1;
                }
                if (lUnregist9001.Count >= 2)
                {
                    errorRegistKey = lUnregist9001;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main9001.RegistKey) && lUnregist9001.Count >= 1)
                {
                    errorRegistKey = lUnregist9001;
                    return 1;
                }
                // Family 0x421 also covers 0x422 and 0x9009. A registered 0x421 key and a
                // registered 0x9009 key therefore count as two registered keys of one family.
                if (lRegist421.Count >= 2)
                {
                    errorRegistKey = lRegist421;
                    return 1;
                }
                if (lUnregist421.Count >= 2)
                {
                    errorRegistKey = lUnregist421;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main421.RegistKey) && lUnregist421.Count >= 1)
                {
                    errorRegistKey = lUnregist421;
                    return 1;
                }
                if (lRegist341.Count >= 2)
                {
                    errorRegistKey = lRegist341;
                    return 1;
                }
                if (lUnregist341.Count >= 2)
                {
                    errorRegistKey = lUnregist341;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main341.RegistKey) && lUnregist341.Count >= 1)
                {
                    errorRegistKey = lUnregist341;
                    return 1;
                }
                // Family 0x405 spans 0x405, 0x406 and 0x4001, which are the only codes the
                // MainAndOption22/27 rule allows. Under those main categories a key set passes
                // only with at most one registered key of this family.
                if (lRegist405.Count >= 2)
                {
                    errorRegistKey = lRegist405;
                    return 1;
                }
                if (lUnregist405.Count >= 2)
                {
                    errorRegistKey = lUnregist405;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main405.RegistKey) && lUnregist405.Count >= 1)
                {
                    errorRegistKey = lUnregist405;
                    return 1;
                }
                // The 0x409 family's own three tests run before the cross-checks with 0x331, so a
                // conflict inside 0x409 is reported before any cross-family one.
                if (lRegist409.Count >= 2)
                {
                    errorRegistKey = lRegist409;
                    return 1;
                }
                if (lUnregist409.Count >= 2)
                {
                    errorRegistKey = lUnregist409;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main409.RegistKey) && lUnregist409.Count >= 1)
                {
                    errorRegistKey = lUnregist409;
                    return 1;
                }
                // Families 0x331 and 0x409 exclude each other across registration states. A
                // registered key in one with an unregistered key in the other fails. Unregistered
                // keys in both also fail, reported as the 0x409 list. One registered key in each
                // family is not rejected here.
                if (lRegist409.Count >= 1 && lUnregist331.Count >= 1)
                {
                    errorRegistKey = lUnregist331;
                    return 1;
                }
                if (lRegist331.Count >= 1 && lUnregist409.Count >= 1)
                {
                    errorRegistKey = lUnregist409;
                    return 1;
                }
                if (lUnregist331.Count >= 1 && lUnregist409.Count >= 1)
                {
                    errorRegistKey = lUnregist409;
                    return 1;
                }
                // The 0x423 and 0x413 families use the same three tests as the first families.
                if (lRegist423.Count >= 2)
                {
                    errorRegistKey = lRegist423;
                    return 1;
                }
                if (lUnregist423.Count >= 2)
                {
                    errorRegistKey = lUnregist423;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main423.RegistKey) && lUnregist423.Count >= 1)
                {
                    errorRegistKey = lUnregist423;
                    return 1;
                }
                if (lRegist413.Count >= 2)
                {
                    errorRegistKey = lRegist413;
                    return 1;
                }
                if (lUnregist413.Count >= 2)
                {
                    errorRegistKey = lUnregist413;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main413.RegistKey) && lUnregist413.Count >= 1)
                {
                    errorRegistKey = lUnregist413;
                    return 1;
                }
                // The 0x353 family is tested after its link to 0x412. An unregistered 0x412 key
                // with an unregistered 0x353 key is therefore reported as the combined list, not
                // as a 0x353 conflict.
                if (lRegist353.Count >= 2)
                {
                    errorRegistKey = lRegist353;
                    return 1;
                }
                if (lUnregist353.Count >= 2)
                {
                    errorRegistKey = lUnregist353;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main353.RegistKey) && lUnregist353.Count >= 1)
                {
                    errorRegistKey = lUnregist353;
                    return 1;
                }
                // The 0x355 family, which also covers 0x461, is the last fixed family tested
                // before the plugins.
                if (lRegist355.Count >= 2)
                {
                    errorRegistKey = lRegist355;
                    return 1;
                }
                if (lUnregist355.Count >= 2)
                {
                    errorRegistKey = lUnregist355;
                    return 1;
                }
                if (!string.IsNullOrEmpty(main355.RegistKey) && lUnregist355.Count >= 1)
                {
                    errorRegistKey = lUnregist355;
                    return 1;
                }

                // Plugin codes use the same three tests, one dictionary at a time. The order is
                // two registered keys for any code, then two unregistered keys for any code, then
                // a registered MainOnly plugin key next to an unregistered one. When several
                // plugins fail, the dictionary's enumeration order decides which one is reported.
                foreach (KeyValuePair<int, List<RegistKeyInfoOption>> item in dicPluginList)
                {
                    if (item.Value.Count >= 2)
                    {
                        errorRegistKey = item.Value;
                        return 1;
                    }
                }
                foreach (KeyValuePair<int, List<RegistKeyInfoOption>> item in dicPluginList2)
                {
                    if (item.Value.Count >= 2)
                    {
                        errorRegistKey = item.Value;
                        return 1;
                    }
                }
                foreach (KeyValuePair<int, RegistKeyInfoOption> item in dicPluginListMini)
                {
                    // This index cannot miss, because dicPluginListMini and dicPluginList2 were
                    // built from the same parsed product codes.
                    if (!string.IsNullOrEmpty(item.Value.RegistKey) && dicPluginList2[item.Key].Count >= 1)
                    {
                        errorRegistKey = dicPluginList2[item.Key];
                        return 1;
                    }
                }

                // Every check has passed, so deletions are collected. A registered Maincode key
                // goes to delRegistKey when its family also holds an unregistered key. Entries are
                // appended to whatever delRegistKey already holds, without de-duplication.
                // Example: a registered Maincode 0x331 key with an unregistered 0x332 key adds the
                // 0x331 entry.
                if (!string.IsNullOrEmpty(sub311.RegistKey) && lUnregist311.Count >= 1)
                {
                    delRegistKey.Add(sub311);
                }
                if (!string.IsNullOrEmpty(sub331.RegistKey) && lUnregist331.Count >= 1)
                {
                    delRegistKey.Add(sub331);
                }
                if (!string.IsNullOrEmpty(sub412.RegistKey) && lUnregist412.Count >= 1)
                {
                    delRegistKey.Add(sub412);
                }
                // An unregistered 0x353 key also adds the registered 0x412 keys, both the Maincode
                // one and the MainOnly one. These lines add only when no unregistered 0x412 key
                // exists, since that combination returned 1 above, so sub412 cannot be added
                // twice.
                if (!string.IsNullOrEmpty(sub412.RegistKey) && lUnregist353.Count >= 1)
                {
                    delRegistKey.Add(sub412);
                }
                if (!string.IsNullOrEmpty(main412.RegistKey) && lUnregist353.Count >= 1)
                {
                    delRegistKey.Add(main412);
                }
                if (!string.IsNullOrEmpty(sub9001.RegistKey) && lUnregist9001.Count >= 1)
                {
                    delRegistKey.Add(sub9001);
                }
                if (!string.IsNullOrEmpty(sub421.RegistKey) && lUnregist421.Count >= 1)
                {
                    delRegistKey.Add(sub421);
                }
                if (!string.IsNullOrEmpty(sub341.RegistKey) && lUnregist341.Count >= 1)
                {
                    delRegistKey.Add(sub341);
                }
                if (!string.IsNullOrEmpty(sub405.RegistKey) && lUnregist405.Count >= 1)
                {
                    delRegistKey.Add(sub405);
                }
                if (!string.IsNullOrEmpty(sub409.RegistKey) && lUnregist409.Count >= 1)
                {
                    delRegistKey.Add(sub409);
                }
                if (!string.IsNullOrEmpty(sub423.RegistKey) && lUnregist423.Count >= 1)
                {
                    delRegistKey.Add(sub423);
                }
                if (!string.IsNullOrEmpty(sub413.RegistKey) && lUnregist413.Count >= 1)
                {
                    delRegistKey.Add(sub413);
                }
                if (!string.IsNullOrEmpty(sub355.RegistKey) && lUnregist355.Count >= 1)
                {
                    delRegistKey.Add(sub355);
                }
                // Return value 0 means no check failed. delRegistKey then holds the registered
                // keys whose family, or for 0x412 the 0x353 family, also supplied an unregistered
                // key.
                return 0;
            }
            catch
            {
                // The bare catch maps every exception from the body to 4 and logs nothing. This
                // includes bad model or option code strings and missing main licence information.
                return 4;
            }
        }
        #endregion
    }
}
