/*
 * Decides whether a pair of stored registration keys fits a given model code, and writes OK, ERR
 * or one of several PERIOD results into a ref parameter. CheckRegistKeyCombination reads each
 * key's model code through GetCheckRegistKeyInfo and parses it as hex. It then maps both the
 * installed model code (from the _instrallationInfo field) and the requested model code to a
 * SoftCategory with CheckAsmType, and rejects any mismatch. Only after that does it consult
 * per-model tables of accepted key codes. CheckAsmType is the shared code-to-category table, and
 * CheckRegistKeyAsmType applies it to a registration number via GetModelCodeFromRegistrationNo.
 */
using System;
using System.Net.NetworkInformation;
using System.Management;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        /// <summary>
        /// check regist key's aithentication
        /// </summary>
        /// <param name="strRegistedRetail"></param>
        /// <param name="strRegistedRetail300"></param>
        /// <param name="modelCode"></param>
        /// <param name="registrationExistence"></param>
        /// <param name="combinationType"></param>
        public void CheckRegistKeyCombination(string strRegistedRetail, string strRegistedRetail300, int modelCode, int registrationExistence, ref CombinationType combinationType)
        {
            // Zero stays in place when a key is null or fails to split, and zero matches no case
            // label below, so such a key ends in ERR whenever its table is consulted.
            int intRegistKeyModelCode300 = 0;
            int intRegistKeyModelCode = 0;

            // GetCheckRegistKeyInfo fills these through ref. This method reads only the model-code
            // parts; the lead, accounting and sequence parts are collected but not used here.
            string strLead = null;
            string strmodelCode = null;
            string straccountingInfo = null;
            string strsequenceNum = null;
            string strLead300 = null;
            string strmodelCode300 = null;
            string straccountingInfo300 = null;
            string strsequenceNum300 = null;
            // Holds the outcome of classifying the installed model code, so it can be combined
            // with the classification of modelCode in the test below.
            bool bolRet = false;
            // Both start as None and CheckAsmType always overwrites them; None is also what it
            // writes for a code it does not know.
            SoftCategory asmTypeFromRegistKey = SoftCategory.None;
            SoftCategory asmTypeFromInstallationInfo = SoftCategory.None;

            // A value of exactly 1 accepts the combination before anything is parsed, so neither
            // key string nor the installation model code is examined. Any other value, including 0
            // or negative numbers, runs the full check.
            if (registrationExistence == 1)
            {
                combinationType = CombinationType.OK;
                return;
            }
            // A null key means that key slot is absent. The later branches test the same nulls to
            // tell "no key" apart from "key with an unreadable or unknown code".
            if (strRegistedRetail != null)
            {
                if (GetCheckRegistKeyInfo(strRegistedRetail, ref strLead, ref strmodelCode, ref straccountingInfo, ref strsequenceNum))
                {
                    // The model-code part is read as hexadecimal, so a part "231" becomes 0x231
                    // (561) and matches the case labels below directly. Int32.Parse throws
                    // FormatException if the part holds non-hex characters, and the exception
                    // leaves this method.
                    intRegistKeyModelCode = Int32.Parse(strmodelCode, System.Globalization.NumberStyles.HexNumber);
                }
            }
            if (strRegistedRetail300 != null)
            {
                if (GetCheckRegistKeyInfo(strRegistedRetail300, ref strLead300, ref strmodelCode300, ref straccountingInfo300, ref strsequenceNum300))
                {
                    // Same hex parse for the second key; its value is compared only against the
                    // second-key tables below.
                    intRegistKeyModelCode300 = Int32.Parse(strmodelCode300, System.Globalization.NumberStyles.HexNumber);
                }
            }

            // regist key verify whether current software type
            bolRet = CheckAsmType(Int32.Parse(_instrallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber), SoftCategory.None, ref asmTypeFromInstallationInfo);
            // The installed model code, parsed above with no install category, fixes the reference
            // category. modelCode is then classified with that category passed in, so codes 0x241,
            // 0x408, 0x1002 and 0x1552 become Asm300CH only when the installation itself is
            // Asm300CH. Both lookups must succeed. The modelCode call is the left operand, so it
            // runs even when the installation lookup failed.
            if ((CheckAsmType(modelCode, asmTypeFromInstallationInfo, ref asmTypeFromRegistKey)) && bolRet)
            {
                // Example: installation 0x231 gives Asm300 and modelCode 0x232 gives Asm300CH, so
                // the categories differ and the result is ERR. Installation 0x232 with modelCode
                // 0x408 gives Asm300CH on both sides and passes on to the tables.
                if (asmTypeFromInstallationInfo != asmTypeFromRegistKey)
                {
                    combinationType = CombinationType.ERR;
                    return;
                }
            }
            else
            {
                // Reached when either code is missing from the CheckAsmType table, for instance an
                // installation code whose category comes back as None.
                combinationType = CombinationType.ERR;
                return;
            }

            // combination check
            switch (modelCode)
            {
                // Each group of model codes below lists the key codes it accepts. The first-key
                // check runs before the second-key check, and both assign combinationType, so when
                // both keys are present the second key's outcome is the one returned. Example: a
                // first key of 0x201 sets OK, then a second key of 0x231 replaces it with
                // PERIOD300.
                case 0x231:
                case 0x232:
                case 0x233:
                case 0x234:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        // These model codes accept the case with no key at all. The break leaves
                        // the outer switch and skips the key tables.
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        // A first key whose fields could not be split is still non-null here but
                        // holds 0, which falls to default and sets ERR.
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                            case 0x2001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        // Any accepted second-key code yields PERIOD300 rather than OK, so callers
                        // can tell that the result came from the second key.
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x231:
                            case 0x232:
                            case 0x233:
                            case 0x234:
                            case 0x235:
                            case 0x236:
                            case 0x241:
                            case 0x242:
                            case 0x408:
                            case 0x1002:
                            case 0x1552:
                            case 0x2002:
                                combinationType = CombinationType.PERIOD300;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // Uses the same tables as the group above, except that the second-key list admits
                // 0x235 but not 0x236.
                case 0x235:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                            case 0x2001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x231:
                            case 0x232:
                            case 0x233:
                            case 0x234:
                            case 0x235:
                            case 0x241:
                            case 0x242:
                            case 0x408:
                            case 0x1002:
                            case 0x1552:
                            case 0x2002:
                                combinationType = CombinationType.PERIOD300;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // Mirrors the 0x235 group: the second-key list admits 0x236 but not 0x235.
                case 0x236:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                            case 0x2001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x231:
                            case 0x232:
                            case 0x233:
                            case 0x234:
                            case 0x236:
                            case 0x241:
                            case 0x242:
                            case 0x408:
                            case 0x1002:
                            case 0x1552:
                            case 0x2002:
                                combinationType = CombinationType.PERIOD300;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // Unlike the other groups, these model codes reject the no-key case and accept
                // only a first key, which yields PERIOD200. Codes 0x211, 0x212, 0x1001 and 0x2001
                // are absent from this first-key list, so they give ERR here.
                case 0x241:
                case 0x242:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.ERR;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x291:
                            case 0x292:
                                combinationType = CombinationType.PERIOD200;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                        // This break leaves the outer switch as soon as a first key has been
                        // checked, so a second key is never looked at for these model codes.
                        break;
                    }

                    // regist 300 key only
                    combinationType = CombinationType.ERR;
                    // Reached only when the first key is null and the second is not; these model
                    // codes treat that case as ERR.
                    break;

                // The first-key list matches the 0x231 group. The second-key list narrows to
                // 0x1002 and 0x2002, and each gives PERIOD300.
                case 0x1002:
                case 0x2002:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                            case 0x2001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x1002:
                            case 0x2002:
                                combinationType = CombinationType.PERIOD300;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // For 0x408 the first-key list omits 0x2001. The second key chooses between two
                // distinct results instead of a single PERIOD300.
                case 0x408:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        // Example: modelCode 0x408 with a second key of 0x1552 returns
                        // PERIOD300_CAL, and with 0x1002 returns PERIOD300_DEMO_TO_LITE. Any other
                        // second key returns ERR, even if the first key set OK.
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x1002:
                                combinationType = CombinationType.PERIOD300_DEMO_TO_LITE;
                                break;
                            case 0x1552:
                                combinationType = CombinationType.PERIOD300_CAL;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // The first-key list is the same as for 0x408, and the second key again chooses
                // between two distinct results.
                case 0x1552:

                    // all npo
                    if (strRegistedRetail == null && strRegistedRetail300 == null)
                    {
                        combinationType = CombinationType.OK;
                        break;
                    }

                    // regist 200 key
                    if (strRegistedRetail != null)
                    {
                        switch (intRegistKeyModelCode)
                        {
                            case 0x201:
                            case 0x202:
                            case 0x203:
                            case 0x204:
                            case 0x205:
                            case 0x206:
                            case 0x211:
                            case 0x212:
                            case 0x291:
                            case 0x292:
                            case 0x1001:
                                combinationType = CombinationType.OK;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // regist 300 key
                    if (strRegistedRetail300 != null)
                    {
                        // Example: modelCode 0x1552 with a second key of 0x408 returns
                        // PERIOD300_LITE, and with 0x1002 returns PERIOD300_DEMO_TO_CAL.
                        switch (intRegistKeyModelCode300)
                        {
                            case 0x1002:
                                combinationType = CombinationType.PERIOD300_DEMO_TO_CAL;
                                break;
                            case 0x408:
                                combinationType = CombinationType.PERIOD300_LITE;
                                break;
                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }
                    break;

                // A modelCode that passed CheckAsmType but has no group here, such as 0x201, still
                // ends in ERR.
                default:
                    combinationType = CombinationType.ERR;
                    break;

            }
        }

        /// <summary>
        /// check modelcode and installtype
        /// </summary>
        /// <param name="modelCode"></param>
        /// <param name="installType"></param>
        /// <param name="asmType"></param>
        /// <returns></returns>
        public bool CheckAsmType(int modelCode, SoftCategory installType, ref SoftCategory asmType)
        {
            // Each listed code sets asmType and returns true. Any other code sets asmType to None
            // and returns false, so the ref value is written on every path.
            bool bolRet = false;
            switch (modelCode)
            {
                // asm200
                case 0x201:
                case 0x202:
                case 0x203:
                case 0x204:
                case 0x205:
                case 0x206:
                case 0x291:
                case 0x1001:
                    // The codes in this and the following fixed groups ignore installType; only
                    // the shared group further down reads it.
                    asmType = SoftCategory.Asm200;
                    bolRet = true;
                    break;
                // asm20
                case 0x211:
                case 0x212:
                case 0x2001:
                    asmType = SoftCategory.Asm20;
                    bolRet = true;
                    break;
                // asm300
                case 0x231:
                case 0x233:
                case 0x234:
                case 0x242:
                    asmType = SoftCategory.Asm300;
                    bolRet = true;
                    break;
                case 0x232:
                    asmType = SoftCategory.Asm300CH;
                    bolRet = true;
                    break;
                // asm30
                case 0x235:
                case 0x236:
                case 0x2002:
                    asmType = SoftCategory.Asm30;
                    bolRet = true;
                    break;
                // The category of these codes is not fixed and follows installType: Asm300CH when
                // the caller passes Asm300CH, and Asm300 for any other value, including None.
                // Example: CheckRegistKeyCombination passes None when it classifies the
                // installation code, so an installation of 0x241 maps to Asm300.
                case 0x241:
                case 0x408:
                case 0x1002:
                case 0x1552:
                    if (installType == SoftCategory.Asm300CH)
                    {
                        asmType = SoftCategory.Asm300CH;
                    }
                    else
                    {
                        asmType = SoftCategory.Asm300;
                    }
                    bolRet = true;
                    break;
                // Unknown codes, including 0 from an unparsed key, return false, which
                // CheckRegistKeyCombination turns into ERR.
                default:
                        asmType = SoftCategory.None;
                        bolRet = false;
                        break;

            }

            return bolRet;
        }

        /// <summary>
        /// check registration no(asm type)
        /// </summary>
        /// <param name="strRegistrationNo"></param>
        /// <returns></returns>
        public bool CheckRegistKeyAsmType(string strRegistrationNo, ref SoftCategory asmType)
        {
            // When the model code cannot be extracted from the registration number, the method
            // returns false and leaves asmType as the caller passed it.
            bool rst = false;
            string modelCode= string.Empty;
            if (GetModelCodeFromRegistrationNo(strRegistrationNo, ref modelCode))
            {
                // Hex parse as elsewhere: a model-code string "235" becomes 0x235, which
                // CheckAsmType maps to Asm30.
                int code = int.Parse(modelCode, System.Globalization.NumberStyles.HexNumber);
                // None is passed as installType, so the shared codes 0x241, 0x408, 0x1002 and
                // 0x1552 report Asm300 here and never Asm300CH.
                rst = CheckAsmType(code, SoftCategory.None, ref asmType);
            }
            return rst;
        }
    }
}
