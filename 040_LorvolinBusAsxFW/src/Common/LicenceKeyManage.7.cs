/*
 * Turns a hexadecimal licence model code into a product number plus numeric category, software or
 * function category and destination values, and separately reports whether licence data can be
 * backed up or restored. The two main-product lookups and the option lookup each parse the code
 * and match it against fixed enum values in switch statements. On a match they write their ref
 * parameters and return true; otherwise they return false and leave those parameters as passed in.
 * Demo codes are resolved through the destination code on the shared _instrallationInfo field, and
 * the option lookup also scans the shared _dicPluginInfo collection before its regional and demo
 * tables. CheckLicense is independent of the lookups: it combines two hidden registry openings and
 * one ordinary registry read into a LicenseStatus.
 */
using System;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        /// <summary>
        /// Maps a main-software model code to product number, category, software category and
        /// destination. The input is read as hexadecimal, so "1A" and "0x1A" both give 26, and a
        /// null string gives 0 rather than throwing. A match assigns all four ref parameters and
        /// returns true at once. An unknown code, a demo code whose installation destination has no
        /// branch, or any exception returns false with the ref parameters untouched, so callers
        /// must check the result before reading them.
        /// </summary>
        private bool GetMainInfoFromModelCode(string strModelCode,
            ref string strProductNo, ref int intCategory, ref int intSoftCategory, ref int intDestinations)
        {
            // bResult is never set to true. Every success path returns true from inside the
            // switch, so this variable only carries the false result of the fall-through and catch
            // paths.
            bool bResult = false;

            try
            {
                bResult = false;

                // Convert.ToInt32 with base 16 reads up to eight hex digits as a 32-bit
                // two's-complement value, so "FFFFFFFF" becomes -1. A ninth digit throws
                // OverflowException and a non-hex character throws FormatException, and the catch
                // below turns both into a false result.
                int l_intModelCode = Convert.ToInt32(strModelCode, 16);
                // The installation's own model code is parsed before the switch, although only the
                // WV_ASM300UG, WV_ASM300LITE and WJ_NXC05W cases use it. If it is null or not
                // plain hex, the exception reaches the catch and the method returns false for
                // every input code, including codes whose case ignores it. NumberStyles.HexNumber
                // allows surrounding whitespace but neither a 0x prefix nor a sign.
                int iDestinations = int.Parse(Instance.InstallationInfo.ModelCode, NumberStyles.HexNumber);

                // The case labels mix members of four enums cast to int. C# rejects duplicate
                // constant labels in one switch, so every value listed here must be distinct
                // across RetailModelCodeGlobal, RetailModelCodeJapan, RetailModelCodeChina and
                // DemoModelCodeCommon. Adding a label whose value clashes with an existing one
                // will not compile.
                switch (l_intModelCode)
                {
                    // In this table the software category follows the product family: 1 for ASM200
                    // and ASM201, 2 for ASM20, 3 for the ASM300 family, 4 for ASM30, and 5 only
                    // for the Chinese ASM300 outputs. The category is 1 for standard retail
                    // products, 3 for the ASM201 entries, 4 for WV-ASM300LITE and 5 for WJ-NXC05W.
                    case (int)RetailModelCodeGlobal.DG_ASM200:
                        strProductNo = "DG-ASM200";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 0;
                        return true;
                    case (int)RetailModelCodeGlobal.DG_ASM20:
                        strProductNo = "DG-ASM20";
                        intCategory = 1;
                        intSoftCategory = 2;
                        intDestinations = 0;
                        return true;
                    // Among the global retail entries, the DG-prefixed products report destination
                    // 0 and the WV-prefixed ones report 6. The Japanese-enum entries further down
                    // use 1 for plain Japanese codes, 2 for the E suffix and 3 for the /CH suffix
                    // and the Chinese enum.
                    case (int)RetailModelCodeGlobal.WV_ASM200:
                        strProductNo = "WV-ASM200";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM300:
                        strProductNo = "WV-ASM300";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    // Unlike the other global entries, the outputs here depend on the installation
                    // model code parsed before the switch, not on the input code.
                    case (int)RetailModelCodeGlobal.WV_ASM300UG:
                        //Global版は日本用REレートが無いので、ライセンスで判断
                        strProductNo = "WV-ASM300UG";
                        intCategory = 1;
                        // If the installation code equals the Japanese WV_ASM300_CH value, the
                        // result matches the WV-ASM300/CH entry below: software category 3 becomes
                        // 5 and destination 6 becomes 3. Any other installation code keeps the
                        // ordinary global pair 3 and 6.
                        if (iDestinations == (int)RetailModelCodeJapan.WV_ASM300_CH)
                        {
                            intSoftCategory = 5;
                            intDestinations = 3;
                        }
                        else
                        {
                            intSoftCategory = 3;
                            intDestinations = 6;
                        }
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM300UGW:
                        strProductNo = "WV-ASM300UGW";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM201:
                        // The product number comes from the enum member name, so it reads
                        // "WV_ASM201" with an underscore, unlike the hyphenated literals used by
                        // most entries. Renaming the enum member changes this output string.
                        strProductNo = RetailModelCodeGlobal.WV_ASM201.ToString();
                        intCategory = 3;
                        intSoftCategory = 1;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM20:
                        strProductNo = "WV-ASM20";
                        intCategory = 1;
                        intSoftCategory = 2;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM30:
                        strProductNo = "WV-ASM30";
                        intCategory = 1;
                        intSoftCategory = 4;
                        intDestinations = 6;
                        return true;

                    // WV-ASM300LITE is the only category 4 product. Its software category and
                    // destination use the same installation-code test as WV-ASM300UG and
                    // WJ-NXC05W, so a change to that rule has to be repeated in all three cases to
                    // keep them consistent.
                    case (int)RetailModelCodeGlobal.WV_ASM300LITE:
                        strProductNo = "WV-ASM300LITE";
                        intCategory = 4;
                        //Global版Prim="WV_ASM300"
                        if (iDestinations == (int)RetailModelCodeJapan.WV_ASM300_CH)
                        {
                            intSoftCategory = 5;
                            intDestinations = 3;
                        }
                        else
                        {
                            intSoftCategory = 3;
                            intDestinations = 6;
                        }
                        return true;
                    // WJ-NXC05W is the only category 5 product. It applies the same
                    // installation-code test, so on a Chinese installation it reports software
                    // category 5 and destination 3, and elsewhere 3 and 6.
                    case (int)RetailModelCodeGlobal.WJ_NXC05W:
                        strProductNo = "WJ-NXC05W";
                        intCategory = 5;
                        //Global版Primary = 機種名：("WV_ASM300UG")
                        if (iDestinations == (int)RetailModelCodeJapan.WV_ASM300_CH)
                        {
                            intSoftCategory = 5;
                            intDestinations = 3;
                        }
                        else
                        {
                            intSoftCategory = 3;
                            intDestinations = 6;
                        }
                        return true;

                    // This entry is matched by the value of RetailModelCodeJapan.DG_ASM200 but
                    // reports the product number "WV-ASM200". Apart from that name, its outputs
                    // (1, 1, 1) are the same as the WV-ASM200W entry.
                    case (int)RetailModelCodeJapan.DG_ASM200:
                        strProductNo = "WV-ASM200";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM300R:
                        strProductNo = "WV-ASM300R";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM200W:
                        strProductNo = "WV-ASM200W";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM300W:
                        strProductNo = "WV-ASM300W";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM30W:
                        strProductNo = "WV-ASM30W";
                        intCategory = 1;
                        intSoftCategory = 4;
                        intDestinations = 1;
                        return true;
                    // The E-suffixed Japanese-enum code is the only main-product entry with
                    // destination 2.
                    case (int)RetailModelCodeJapan.WV_ASM200E:
                        strProductNo = "WV-ASM200E";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 2;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM200_CH:
                        strProductNo = "WV-ASM200/CH";
                        intCategory = 1;
                        intSoftCategory = 1;
                        intDestinations = 3;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM300_CH:
                        strProductNo = "WV-ASM300/CH";
                        intCategory = 1;
                        intSoftCategory = 5;
                        intDestinations = 3;
                        return true;
                    // As with WV_ASM201, the product number is the enum member name "WV_ASM201CH".
                    // The category 3 pairing is kept, and the destination is 3, as for the other
                    // Chinese codes.
                    case (int)RetailModelCodeChina.WV_ASM201CH:
                        strProductNo = RetailModelCodeChina.WV_ASM201CH.ToString();
                        intCategory = 3;
                        intSoftCategory = 1;
                        intDestinations = 3;
                        return true;

                    // Demo codes carry category 2, and their outputs depend on
                    // _instrallationInfo.DestinationsCode rather than on the code alone. Global
                    // standard gives the DG name with destination 0, Japanese standard the WV name
                    // with 6, Japanese resale 1, European the E name with 2, and Chinese the /CH
                    // name with 3. A destination code with no branch falls to the break, and the
                    // method returns false.
                    case (int)DemoModelCodeCommon.DG_ASM200:
                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM200";
                            intCategory = 2;
                            intSoftCategory = 1;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM200";
                            intCategory = 2;
                            intSoftCategory = 1;
                            intDestinations = 6;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                        {
                            strProductNo = "WV-ASM200";
                            intCategory = 2;
                            intSoftCategory = 1;
                            intDestinations = 1;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                        {
                            strProductNo = "WV-ASM200E";
                            intCategory = 2;
                            intSoftCategory = 1;
                            intDestinations = 2;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                        {
                            strProductNo = "WV-ASM200/CH";
                            intCategory = 2;
                            intSoftCategory = 1;
                            intDestinations = 3;
                            return true;
                        }
                        // Leaving the switch here skips every assignment, so the caller's ref
                        // values survive and false is returned.
                        break;
                    // The demo ASM300 case follows the same destination pairing as the demo ASM200
                    // case. For a Chinese installation it reports software category 5, matching
                    // the retail WV-ASM300/CH entry.
                    case (int)DemoModelCodeCommon.DG_ASM300:
                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 6;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                        {
                            strProductNo = "WV-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 1;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                        {
                            strProductNo = "WV-ASM300E";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 2;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                        {
                            strProductNo = "WV-ASM300/CH";
                            intCategory = 2;
                            intSoftCategory = 5;
                            intDestinations = 3;
                            return true;
                        }
                        break;
                    // Only global and Japanese-standard installations are handled here. Resale,
                    // European and Chinese installations return false. The Japanese-standard
                    // branch reports destination 0, the same as the global branch, whereas the
                    // ASM200 and ASM300 demo cases report 6 for it.
                    case (int)DemoModelCodeCommon.DG_ASM20:
                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM20";
                            intCategory = 2;
                            intSoftCategory = 2;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM20";
                            intCategory = 2;
                            intSoftCategory = 2;
                            intDestinations = 0;
                            return true;
                        }
                        break;
                    // The demo ASM30 case has the same two-branch shape as the demo ASM20 case,
                    // with software category 4.
                    case (int)DemoModelCodeCommon.DG_ASM30:
                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM30";
                            intCategory = 2;
                            intSoftCategory = 4;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM30";
                            intCategory = 2;
                            intSoftCategory = 4;
                            intDestinations = 0;
                            return true;
                        }
                        break;
                    // Codes that match no label assign nothing and fall through to the final
                    // return, which yields false.
                    default:
                        //なし
                        break;
                }

            }
            catch
            {
                // Any exception thrown inside the try ends here without logging: an unparseable
                // input, an unparseable installation model code, or a failure reaching the
                // installation objects. The return value alone cannot tell a parse failure apart
                // from an unknown code.
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// A narrower version of the main lookup with the same parsing, return and ref-parameter
        /// rules. It does not read the installation model code, so that value cannot make it fail.
        /// It only recognises the ASM300 and ASM30 families, WV-ASM300LITE and WJ-NXC05W. Every
        /// ASM200, ASM201 and ASM20 code returns false here, even though the first lookup accepts
        /// them.
        /// </summary>
        private bool GetMainInfoFromModelCode2(string strModelCode,
    ref string strProductNo, ref int intCategory,
    ref int intSoftCategory, ref int intDestinations)
        {
            // As in the first lookup, bResult stays false, and success leaves through the return
            // statements inside the switch.
            bool bResult = false;

            try
            {
                bResult = false;

                // This is the same base-16 conversion as the first lookup. A malformed or
                // over-long string throws into the catch and yields false, and a null string
                // becomes 0.
                int l_intModelCode = Convert.ToInt32(strModelCode, 16);

                switch (l_intModelCode)
                {
                    case (int)RetailModelCodeGlobal.WV_ASM300:
                        strProductNo = "WV-ASM300";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    // Unlike the first lookup, WV-ASM300UG, WV-ASM300LITE and WJ-NXC05W always get
                    // software category 3 and destination 6 here. A Chinese installation therefore
                    // gets 3 and 6 from this method but 5 and 3 from the first one.
                    case (int)RetailModelCodeGlobal.WV_ASM300UG:
                        strProductNo = "WV-ASM300UG";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM300UGW:
                        strProductNo = "WV-ASM300UGW";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM30:
                        strProductNo = "WV-ASM30";
                        intCategory = 1;
                        intSoftCategory = 4;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASM300LITE:
                        strProductNo = "WV-ASM300LITE";
                        intCategory = 4;
                        //Global版Primary : 機種名：("WV_ASM300")
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WJ_NXC05W:
                        strProductNo = "WJ-NXC05W";
                        intCategory = 5;
                        //Global版Primary : 機種名：("WV_ASM300UG")
                        intSoftCategory = 3;
                        intDestinations = 6;
                        return true;
                    // The Japanese-enum ASM300 and ASM30 entries repeat the first lookup's values
                    // exactly: destination 1 for plain codes and 3 with software category 5 for
                    // the /CH code.
                    case (int)RetailModelCodeJapan.WV_ASM300R:
                        strProductNo = "WV-ASM300R";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM300W:
                        strProductNo = "WV-ASM300W";
                        intCategory = 1;
                        intSoftCategory = 3;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM30W:
                        strProductNo = "WV-ASM30W";
                        intCategory = 1;
                        intSoftCategory = 4;
                        intDestinations = 1;
                        return true;
                    case (int)RetailModelCodeJapan.WV_ASM300_CH:
                        strProductNo = "WV-ASM300/CH";
                        intCategory = 1;
                        intSoftCategory = 5;
                        intDestinations = 3;
                        return true;
                    // The demo ASM300 case matches the first lookup branch for branch, except for
                    // a Chinese installation. There this method reports software category 3 where
                    // the first lookup reports 5.
                    case (int)DemoModelCodeCommon.DG_ASM300:
                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 6;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                        {
                            strProductNo = "WV-ASM300";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 1;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                        {
                            strProductNo = "WV-ASM300E";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 2;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                        {
                            strProductNo = "WV-ASM300/CH";
                            intCategory = 2;
                            intSoftCategory = 3;
                            intDestinations = 3;
                            return true;
                        }
                        break;
                    // The demo ASM30 case is identical to the first lookup: global and Japanese
                    // standard both give destination 0, and any other destination returns false.
                    case (int)DemoModelCodeCommon.DG_ASM30:

                        //開発デバッグ時 DG/WV ということでコードを分類して処理
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                        {
                            strProductNo = "DG-ASM30";
                            intCategory = 2;
                            intSoftCategory = 4;
                            intDestinations = 0;
                            return true;
                        }
                        if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                        {
                            strProductNo = "WV-ASM30";
                            intCategory = 2;
                            intSoftCategory = 4;
                            intDestinations = 0;
                            return true;
                        }
                        break;
                    // These labels share the default body, so they assign nothing and return false
                    // just like an unknown code. As case labels, their values are still checked by
                    // the compiler for clashes with the other labels in this switch.
                    case (int)RetailModelCodeGlobal.WV_ASM200:
                    case (int)RetailModelCodeGlobal.WV_ASM20:
                    case (int)RetailModelCodeGlobal.WV_ASM201:
                    case (int)RetailModelCodeJapan.DG_ASM200:
                    case (int)RetailModelCodeJapan.WV_ASM200W:
                    case (int)RetailModelCodeJapan.WV_ASM200_CH:
                    case (int)RetailModelCodeChina.WV_ASM201CH:
                    case (int)DemoModelCodeCommon.DG_ASM200:
                    case (int)DemoModelCodeCommon.DG_ASM20:
                    default:
                        //なし
                        break;
                }
            }
            catch
            {
                // The only statements in the try that can throw are the parse and the reads of
                // _instrallationInfo. Either way the result is false, with no log entry.
                bResult = false;
            }

            return bResult;
        }


        /// <summary>
        /// Maps an option-licence model code to product number, category, function number and
        /// destination, and also returns the plugin name when the code belongs to a registered
        /// plugin. The lookup order is fixed: the global option table, then _dicPluginInfo, then
        /// the Japanese, European and Chinese tables, and finally demo codes keyed by the
        /// installation destination. The first match returns true. The other ref parameters stay as
        /// passed in whenever the result is false.
        /// </summary>
        private bool GetOptionInfoFromModelCode(string strModelCode,
               ref string strProductNo, ref int intCategory,
               ref int intFunction, ref int intDestinations, ref string strPluginName)
        {
            bool bResult = false;
            // strPluginName is cleared before the try, so a failed lookup, a non-plugin match or
            // an exception all leave the caller with null rather than an older plugin name. It is
            // non-null only after a plugin match.
            strPluginName = null;
            try
            {
                // This is the same hexadecimal reading as the main lookups: "0x2A" and "2a" both
                // give 42. The plugin product codes below are compared against this number, not
                // against the original string.
                var inputcode = Convert.ToInt32(strModelCode, 16);

                switch (inputcode)
                {
                    // Function numbers follow the option product. ASE202 variants give 2, ASE203
                    // 3, ASE204 4, Z-ASE250 5, ASE231 8, ASE205 9, WV_HEATMAP 10, ASE232W 11,
                    // Z-ASE251W 12, ASE306 13, ASE307W 14, WV_GXD300 15 and ASE333W 16. Suffixes
                    // such as W and JW change only the product number, and the category is 1
                    // throughout this table.
                    case (int)RetailModelCodeGlobal.DG_ASE202:
                        strProductNo = "DG-ASE202";
                        intCategory = 1;
                        intFunction = 2;
                        intDestinations = 0;
                        return true;
                    case (int)RetailModelCodeGlobal.DG_ASE203:
                        strProductNo = "DG-ASE203";
                        intCategory = 1;
                        intFunction = 3;
                        intDestinations = 0;
                        return true;
                    case (int)RetailModelCodeGlobal.DG_ASE204:
                        strProductNo = "DG-ASE204";
                        intCategory = 1;
                        intFunction = 4;
                        intDestinations = 0;
                        return true;
                    case (int)RetailModelCodeGlobal.Z_ASE250:
                        strProductNo = "Z-ASE250";
                        intCategory = 1;
                        intFunction = 5;
                        intDestinations = 0;
                        return true;

                    // From here on, the global entries report destination 6. The DG-prefixed
                    // entries and Z-ASE250 above report 0.
                    case (int)RetailModelCodeGlobal.WV_ASE202:
                        strProductNo = "WV-ASE202";
                        intCategory = 1;
                        intFunction = 2;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE203:
                        strProductNo = "WV-ASE203";
                        intCategory = 1;
                        intFunction = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE204:
                        strProductNo = "WV-ASE204";
                        intCategory = 1;
                        intFunction = 4;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE231:
                        strProductNo = "WV-ASE231";
                        intCategory = 1;
                        intFunction = 8;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE205:
                        strProductNo = "WV-ASE205";
                        intCategory = 1;
                        intFunction = 9;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE205W:
                        strProductNo = "WV-ASE205W";
                        intCategory = 1;
                        intFunction = 9;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE205JW:
                        strProductNo = "WV-ASE205JW";
                        intCategory = 1;
                        intFunction = 9;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE202JW:
                        strProductNo = "WV-ASE202JW";
                        intCategory = 1;
                        intFunction = 2;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE203JW:
                        strProductNo = "WV-ASE203JW";
                        intCategory = 1;
                        intFunction = 3;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE231W:
                        strProductNo = "WV-ASE231W";
                        intCategory = 1;
                        intFunction = 8;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_HEATMAP:
                        // The product number is the enum member name "WV_HEATMAP", not a
                        // hyphenated literal.
                        strProductNo = RetailModelCodeGlobal.WV_HEATMAP.ToString();
                        intCategory = 1;
                        intFunction = 10;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE232W:
                        strProductNo = "WV-ASE232W";
                        intCategory = 1;
                        intFunction = 11;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.Z_ASE251W:
                        strProductNo = "Z-ASE251W";
                        intCategory = 1;
                        intFunction = 12;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE306:
                        strProductNo = "WV-ASE306";
                        intCategory = 1;
                        intFunction = 13;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE306W:
                        strProductNo = "WV-ASE306W";
                        intCategory = 1;
                        intFunction = 13;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE307W:
                        strProductNo = "WV-ASE307W";
                        intCategory = 1;
                        intFunction = 14;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_GXD300:
                        // The product number is likewise the enum member name "WV_GXD300".
                        strProductNo = RetailModelCodeGlobal.WV_GXD300.ToString();
                        intCategory = 1;
                        intFunction = 15;
                        intDestinations = 6;
                        return true;
                    case (int)RetailModelCodeGlobal.WV_ASE333W:
                        strProductNo = "WV-ASE333W";
                        intCategory = 1;
                        intFunction = 16;
                        intDestinations = 6;
                        return true;

                    // A code not in the global table is compared with the plugin list next. A
                    // plugin whose code equals one of the Japanese, European, Chinese or demo
                    // values below therefore takes precedence over that entry.
                    default:
                        // bHit, productName and pluginName live outside the loop so that the
                        // values of the matching entry are still available after the break.
                        bool bHit = false;
                        string productName = null;
                        string pluginName = null;
                        // If the collection is null, the plugin step is skipped and only the
                        // regional and demo tables are tried.
                        if (_dicPluginInfo != null)
                        {
                            foreach (LicencePluginInfo item in _dicPluginInfo)
                            {
                                // Both names are copied before the code comparison. After a hit
                                // and break, they hold the matching entry's values. The
                                // collection's own order decides the winner: the first matching
                                // entry is used, and later entries with the same code are never
                                // examined.
                                pluginName = item.Name;
                                productName = item.ProductName;

                                string productCode = item.ProductCode;
                                // The Replace call removes each lower-case "0x" before the base-16
                                // conversion. A null ProductCode stays null, and Convert.ToInt32
                                // turns null into 0, so such an entry matches only an input code
                                // that also parses to 0.
                                productCode = productCode?.Replace("0x", "");

                                try
                                {
                                    // A ProductCode that is not valid hex, or has more than eight
                                    // digits, throws here. The inner catch logs it at debug level
                                    // and moves on to the next entry instead of aborting the whole
                                    // lookup.
                                    if (Convert.ToInt32(productCode, 16) == inputcode)
                                    {
                                        bHit = true;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + productCode);
                                }
                            }
                        }

                        // Every plugin match reports category 1, function 17 and destination 6,
                        // whichever plugin it is. Only the plugin name and the plugin's own
                        // ProductName, used as the product number, tell one plugin from another.
                        if (bHit)
                        {
                            strPluginName = pluginName;
                            strProductNo = productName;
                            intCategory = 1;
                            intFunction = 17;
                            intDestinations = 6;
                            return true;
                        }

                        // The regional tables sit in separate switch statements, so the compiler
                        // does not check their values against the global table. If a value
                        // appeared in both, the global entry would be returned first. This block
                        // holds the plain Japanese codes, which report destination 1.
                        switch (inputcode)
                        {
                            case (int)RetailModelCodeJapan.WV_ASE202:
                                strProductNo = "WV-ASE202";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 1;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE203:
                                strProductNo = "WV-ASE203";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 1;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE204:
                                strProductNo = "WV-ASE204";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 1;
                                return true;
                        }
                        // The Japanese DG_ASE codes map to W-suffixed WV product numbers. For
                        // example, DG_ASE203 gives "WV-ASE203W", function 3 and destination 1.
                        switch (inputcode)
                        {
                            case (int)RetailModelCodeJapan.DG_ASE202:
                                strProductNo = "WV-ASE202W";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 1;
                                return true;
                            case (int)RetailModelCodeJapan.DG_ASE203:
                                strProductNo = "WV-ASE203W";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 1;
                                return true;
                            case (int)RetailModelCodeJapan.DG_ASE204:
                                strProductNo = "WV-ASE204W";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 1;
                                return true;
                        }
                        // The European E-suffixed codes keep their function numbers and report
                        // destination 2.
                        switch (inputcode)
                        {
                             case (int)RetailModelCodeJapan.WV_ASE202E:
                                strProductNo = "WV-ASE202E";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 2;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE203E:
                                strProductNo = "WV-ASE203E";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 2;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE204E:
                                strProductNo = "WV-ASE204E";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 2;
                                return true;
                        }
                        // The Chinese codes report destination 3. WV_ASE205_CH keeps function 9,
                        // and WV_HEATMAPCH takes its product number from the enum member name and
                        // keeps function 10.
                        switch (inputcode)
                        {
                            case (int)RetailModelCodeJapan.WV_ASE202_CH:
                                strProductNo = "WV-ASE202/CH";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 3;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE203_CH:
                                strProductNo = "WV-ASE203/CH";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 3;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE204_CH:
                                strProductNo = "WV-ASE204/CH";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 3;
                                return true;
                            case (int)RetailModelCodeJapan.WV_ASE205_CH:
                                strProductNo = "WV-ASE205/CH";
                                intCategory = 1;
                                intFunction = 9;
                                intDestinations = 3;
                                return true;
                            case (int)RetailModelCodeChina.WV_HEATMAPCH:
                                strProductNo = RetailModelCodeChina.WV_HEATMAPCH.ToString();
                                intCategory = 1;
                                intFunction = 10;
                                intDestinations = 3;
                                return true;
                        }
                        // Most demo option codes use category 2 and choose product number and
                        // destination from _instrallationInfo.DestinationsCode. The pairing is the
                        // same as in the main lookup: global 0, Japanese standard 6, Japanese
                        // resale 1, European 2 and Chinese 3. A destination with no branch breaks
                        // out, and the method returns false.
                        switch (inputcode)
                        {
                            case (int)DemoModelCodeCommon.DG_ASE202:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "DG-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                                {
                                    strProductNo = "WV-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "WV-ASE202E";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "WV-ASE202/CH";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;
                            // The demo ASE204 case mirrors the demo ASE202 case with function 4,
                            // including the E and /CH product numbers for European and Chinese
                            // installations.
                            case (int)DemoModelCodeCommon.DG_ASE204:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "DG-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                                {
                                    strProductNo = "WV-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "WV-ASE204E";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "WV-ASE204/CH";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;
                            // Only a global installation is accepted for this demo code. Every
                            // other destination returns false.
                            case (int)DemoModelCodeCommon.Z_ASE250:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "Z-ASE250";
                                    intCategory = 2;
                                    intFunction = 5;
                                    intDestinations = 0;
                                    return true;
                                }
                                break;

                            // This demo code is handled for all five destinations but reports
                            // category 1 instead of the demo category 2. It uses the fixed product
                            // number "SAMPLEUSER" and function 6, which no retail entry uses.
                            case (int)DemoModelCodeCommon.MIKAMI:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "SAMPLEUSER";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                                {
                                    strProductNo = "SAMPLEUSER";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "SAMPLEUSER";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "SAMPLEUSER";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 3;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "SAMPLEUSER";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 6;
                                    return true;
                                }
                                break;

                            //------UnicastMusic機能
                            case (int)DemoModelCodeCommon.WV_ASE231:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;

                            // Only Japanese-standard and Chinese installations are accepted here.
                            // The Chinese branch uses the /CH product number, with destination 3
                            // and function 9.
                            case (int)DemoModelCodeCommon.WV_ASE205:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE205";
                                    intCategory = 2;
                                    intFunction = 9;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "WV-ASE205/CH";
                                    intCategory = 2;
                                    intFunction = 9;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;

                            // There is no destination test here, so any installation gets a match.
                            // The product number is the enum member name "HEATMAP", and
                            // intDestinations is copied straight from DestinationsCode rather than
                            // set from a literal as in the other cases.
                            case (int)DemoModelCodeCommon.HEATMAP:
                                strProductNo = DemoModelCodeCommon.HEATMAP.ToString();
                                intCategory = 2;
                                intFunction = 10;
                                intDestinations = _instrallationInfo.DestinationsCode;
                                return true;
                            // The demo ASE232W case accepts all five destinations and keeps one
                            // product number for each, with function 11 and the usual destination
                            // pairing.
                            case (int)DemoModelCodeCommon.WV_ASE232W:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.GLOBAL_STANDARD)
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_RESALE)
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.CHINA_STANDARD)
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;

                            // Only Japanese-standard and European installations are accepted. The
                            // Japanese branch copies DestinationsCode into intDestinations, while
                            // the European branch uses the literal 2.
                            case (int)DemoModelCodeCommon.Z_ASE251W:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "Z-ASE251W";
                                    intCategory = 2;
                                    intFunction = 12;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.EUROPE_STANDARD)
                                {
                                    strProductNo = "Z-ASE251W";
                                    intCategory = 2;
                                    intFunction = 12;
                                    intDestinations = 2;
                                    return true;
                                }
                                break;
                            // Only a Japanese-standard installation is accepted, and the
                            // destination is again copied from DestinationsCode. Every other
                            // installation returns false.
                            case (int)DemoModelCodeCommon.WV_ASE333W:
                                //開発デバッグ時 DG/WV ということでコードを分類して処理
                                if (_instrallationInfo.DestinationsCode == (int)Destinations_CODE.JAPAN_STANDARD)
                                {
                                    strProductNo = "WV-ASE333W";
                                    intCategory = 2;
                                    intFunction = 16;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;

                            default:
                                //なし
                                break;
                        }
                        // This break is reached when none of the regional or demo cases matched,
                        // or when a demo case found no branch for the installation destination.
                        // The method then returns false.
                        break;
                }
            }
            catch
            {
                // This catch is reached by an unparseable input or a failure outside the
                // per-plugin try, such as reading _instrallationInfo. The result is false with no
                // log entry, and strPluginName stays null.
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Derives a LicenseStatus from three probes: two hidden registry paths and one value read
        /// from the ordinary registry. Both hidden opens succeeding with the value present gives
        /// BackupAllowed. Either open failing with the value present gives RecoveryAllowed. Either
        /// open failing with no value gives None, and both opens succeeding without the value also
        /// gives None. The pointers returned by RegHideOpen are only compared with IntPtr.Zero
        /// here.
        /// </summary>
        public LicenseStatus CheckLicense()
        {
            // Both hidden paths start from _SoftwarePass and differ only in their suffix
            // constants.
            string CONST_HIDE_PATH_NO = _SoftwarePass + PRODUCT_TYPE_PASS_NO;
            string CONST_HIDE_PATH_DAY = _SoftwarePass + PRODUCT_TYPE_PASS_DAY;
            // Replace removes every "SOFTWARE\" and "Wow6432Node\" segment wherever it occurs, and
            // it is case-sensitive, so a segment spelled "Software\" is kept. For example,
            // "SOFTWARE\Wow6432Node\A\" plus a suffix becomes "A\" plus that suffix before it
            // reaches RegHideOpen.
            CONST_HIDE_PATH_NO = CONST_HIDE_PATH_NO.Replace(@"SOFTWARE\", "");
            CONST_HIDE_PATH_NO = CONST_HIDE_PATH_NO.Replace(@"Wow6432Node\", "");
            CONST_HIDE_PATH_DAY = CONST_HIDE_PATH_DAY.Replace(@"SOFTWARE\", "");
            CONST_HIDE_PATH_DAY = CONST_HIDE_PATH_DAY.Replace(@"Wow6432Node\", "");

            IntPtr HidePoint_NO = RegHideOpen(CONST_HIDE_PATH_NO);
            IntPtr HidePoint_DAY = RegHideOpen(CONST_HIDE_PATH_DAY);

            // The ordinary read uses the full _SoftwarePass path, without the stripping applied to
            // the hidden paths. The checks below test only whether the result is null, not its
            // content.
            var data = ReadNormalRegistry(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME);
            LicenseStatus status = LicenseStatus.None;
            // All three probes succeeding is the only combination that yields BackupAllowed.
            if (HidePoint_NO != IntPtr.Zero && HidePoint_DAY != IntPtr.Zero && data != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense バックアップ可");
                status = LicenseStatus.BackupAllowed;
            }
            else if (HidePoint_NO == IntPtr.Zero || HidePoint_DAY == IntPtr.Zero)
            {
                // When at least one hidden path could not be opened, the ordinary value alone
                // decides between RecoveryAllowed and None.
                if (data != null)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense 復元可");
                    status = LicenseStatus.RecoveryAllowed;
                }
                else
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense バックアップも復元も不可");
                    status = LicenseStatus.None;
                }
            }
            else
            {
                // This branch is reached only when both hidden handles are non-zero but the
                // ordinary value is null, and that combination also returns None.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense バックアップも復元も不可");
                status = LicenseStatus.None;
            }
            return status;
        }
    }
}
