/*
 * Turns a split-screen mode and a parent area number into at most one call to
 * uiaImageArea.SetAroundFrame on the partial LiveMainFormIP form. The lookup table it uses depends
 * on the form's _LiveMonitorIPIdx field. AroundFrameInfoSet branches first on that index, then on
 * areaMode, then on parentAreaNo. Only TwentyFiveMode, ThirtySixMode, FortyNineMode and
 * SixtyFourMode have tables, and every other mode, index or number falls through without drawing.
 * Colour, effect flag and type pass straight through to the call, while the two leading integers
 * come from the matched case. The method returns parentAreaNo when a call was made and -1
 * otherwise, so callers can tell whether a frame was set.
 */
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 親エリア設定処理をまとめたクラスファイル。
    /// </summary>
    public partial class LiveMainFormIP
    {
        /// <summary>
        /// AroundFrame情報を設定する。
        /// </summary>
        /// <returns>設定成功時：親エリア番号 不成功：-1が戻る</returns>
        /// <param name="areaMode">分割モード</param>
        /// <param name="parentAreaNo">親エリア番号</param>
        /// <param name="color">枠カラー情報</param>
        /// <param name="efect">点滅効果</param>
        /// <param name="type">マークタイプ</param>
        private int AroundFrameInfoSet(ImageAreaUC.AreaModeType areaMode, int parentAreaNo, uint color, bool efect, int type)
        {
            // areaNo starts at -1 and is overwritten only inside a case that has just called
            // SetAroundFrame, so the return value doubles as a success flag: -1 means nothing was
            // drawn, and anything else equals parentAreaNo. Because parentAreaNo is returned only
            // after it matches a listed case, a caller never gets back a number that is missing
            // from the tables below.
            int areaNo = -1;
            //1600x1200ピクセルの場合
            if (_LiveMonitorIPIdx == 0)
            {
                // In the branch for index 0, most mode groups end in a bare break. That behaves
                // exactly like the default label: areaNo stays -1 and SetAroundFrame is not
                // called. Those groups are listed separately, but merging or reordering them
                // changes nothing as long as none of them gains a body.
                switch (areaMode)
                {
                    // OneMode through ThreeCMode are all no-ops here. To add a frame for one of
                    // them, its group needs a body that calls SetAroundFrame and sets areaNo;
                    // otherwise the method keeps returning -1 for that mode.
                    case ImageAreaUC.AreaModeType.OneMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourAMode:
                    case ImageAreaUC.AreaModeType.FourBMode:
                    case ImageAreaUC.AreaModeType.FourCMode:
                    case ImageAreaUC.AreaModeType.FourDMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveAMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixAMode:
                    case ImageAreaUC.AreaModeType.SixBMode:
                    case ImageAreaUC.AreaModeType.SixCMode:
                        break;
                    case ImageAreaUC.AreaModeType.EightAMode:
                    case ImageAreaUC.AreaModeType.EightBMode:
                    case ImageAreaUC.AreaModeType.EightCMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMode:
                    case ImageAreaUC.AreaModeType.NineMode:
                    case ImageAreaUC.AreaModeType.NineEtcMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourEMode:
                    case ImageAreaUC.AreaModeType.TwelveAMode:
                    case ImageAreaUC.AreaModeType.TwelveBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMMode:
                    case ImageAreaUC.AreaModeType.ThirteenAMode:
                    case ImageAreaUC.AreaModeType.ThirteenBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixMode:
                        break;
                    case ImageAreaUC.AreaModeType.SevenMode:
                    case ImageAreaUC.AreaModeType.SevenAMode:
                    case ImageAreaUC.AreaModeType.TenMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        break;
                    // The P variants of the 25/36/49/64 modes are separate enum members from
                    // TwentyFiveMode and the rest. In this branch, as in the other three, they
                    // draw nothing, so a frame request in a P mode always returns -1.
                    case ImageAreaUC.AreaModeType.TwentyFivePMode:
                    case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        break;
                    case ImageAreaUC.AreaModeType.FortyNinePMode:
                    case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        break;
                    case ImageAreaUC.AreaModeType.HimaMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        break;
                    case ImageAreaUC.AreaModeType.TwoAMode:
                    case ImageAreaUC.AreaModeType.TwoBMode:
                    case ImageAreaUC.AreaModeType.ThreeCMode:
                        break;
                    // With index 0, TwentyFiveMode and ThirtySixMode share one table, so the same
                    // six parent numbers succeed in both modes. For example, areaMode
                    // ThirtySixMode with parentAreaNo 24 reaches the case that calls
                    // SetAroundFrame(1, 0, ...) and returns 24.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        // Any number other than 3, 11, 19, 24, 25 or 26 hits the default label and
                        // leaves areaNo at -1. This includes negative or very large values: there
                        // is no range check before this switch, only these exact matches.
                        switch (parentAreaNo)
                        {
                            // The first three cases all pass 3 as the first argument and 0, 1, 2
                            // as the second, while their parent numbers climb by 8 (3, 11, 19).
                            // The last three pass 1 as the first argument, with consecutive
                            // parents 24, 25, 26.
                            case 3:         // (0,3)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                // areaNo is assigned only after SetAroundFrame returns. If the
                                // call throws, the exception propagates and the method returns
                                // nothing, so -1 signals unmatched input, not a failed draw.
                                areaNo = parentAreaNo;
                                break;
                            case 11:        // (1,3)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 19:        // (2,3)
                                uiaImageArea.SetAroundFrame(3, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 24:        // (3,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 25:        // (3,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 26:        // (3,2)
                                uiaImageArea.SetAroundFrame(1, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // FortyNineMode and SixtyFourMode also share one table under index 0, with
                    // eight entries. Parents 4, 12, 20, 28 map to first argument 3 with second
                    // argument 0 to 3. Parents 32 to 35 map to first argument 1 with second
                    // argument 0 to 3.
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        // Example: parentAreaNo 33 matches the case that calls SetAroundFrame(1,
                        // 1, color, efect, type) and returns 33. parentAreaNo 29 matches nothing
                        // and returns -1 without touching the image area.
                        switch (parentAreaNo)
                        {
                            case 4:         // (0,4)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 12:        // (1,4)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 20:        // (2,4)
                                uiaImageArea.SetAroundFrame(3, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 28:        // (3,4)
                                uiaImageArea.SetAroundFrame(3, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // The 25/36 table above starts its second group at 24, but this one
                            // starts at 32. So the same parent number can succeed under one mode
                            // pair and fail under the other; for instance, 24 returns -1 here.
                            case 32:        // (4,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 33:        // (4,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 34:        // (4,2)
                                uiaImageArea.SetAroundFrame(1, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 35:        // (4,3)
                                uiaImageArea.SetAroundFrame(1, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Parents that fall between or outside the listed values, such as 5,
                            // 29 or 36, end here with areaNo still -1.
                            default:
                                break;
                        }
                        break;
                    // Any areaMode not named in this switch lands here and returns -1. That
                    // includes a value cast from an integer outside the enum.
                    default:
                        break;
                }
            }
            //1280x960ピクセルの場合
            else if(_LiveMonitorIPIdx == 1)
            {
                // Index 1 repeats the same no-op mode groups as index 0. The difference is in the
                // four table modes, which here each get their own switch instead of sharing one in
                // pairs.
                switch (areaMode)
                {
                    case ImageAreaUC.AreaModeType.OneMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourAMode:
                    case ImageAreaUC.AreaModeType.FourBMode:
                    case ImageAreaUC.AreaModeType.FourCMode:
                    case ImageAreaUC.AreaModeType.FourDMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveAMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixAMode:
                    case ImageAreaUC.AreaModeType.SixBMode:
                    case ImageAreaUC.AreaModeType.SixCMode:
                        break;
                    case ImageAreaUC.AreaModeType.EightAMode:
                    case ImageAreaUC.AreaModeType.EightBMode:
                    case ImageAreaUC.AreaModeType.EightCMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMode:
                    case ImageAreaUC.AreaModeType.NineMode:
                    case ImageAreaUC.AreaModeType.NineEtcMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourEMode:
                    case ImageAreaUC.AreaModeType.TwelveAMode:
                    case ImageAreaUC.AreaModeType.TwelveBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMMode:
                    case ImageAreaUC.AreaModeType.ThirteenAMode:
                    case ImageAreaUC.AreaModeType.ThirteenBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixMode:
                        break;
                    case ImageAreaUC.AreaModeType.SevenMode:
                    case ImageAreaUC.AreaModeType.SevenAMode:
                    case ImageAreaUC.AreaModeType.TenMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        break;
                    case ImageAreaUC.AreaModeType.TwentyFivePMode:
                    case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        break;
                    case ImageAreaUC.AreaModeType.FortyNinePMode:
                    case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        break;
                    case ImageAreaUC.AreaModeType.HimaMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        break;
                    case ImageAreaUC.AreaModeType.TwoAMode:
                    case ImageAreaUC.AreaModeType.TwoBMode:
                    case ImageAreaUC.AreaModeType.ThreeCMode:
                        break;
                    // TwentyFiveMode and ThirtySixMode have separate tables at index 1 because
                    // ThirtySixMode accepts one extra parent, 29. The other five entries are
                    // identical in both tables, so keeping the two in step means editing both
                    // switches.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        // Here the first group passes 2 as the first argument, not 3 as under
                        // index 0, with parents 2, 10, 18. The second group passes 1 and starts at
                        // parent 27 instead of 24.
                        switch (parentAreaNo)
                        {
                            case 2:         // (0,2)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 10:        // (1,2)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 18:        // (2,2)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Example under TwentyFiveMode: parentAreaNo 27 calls
                            // SetAroundFrame(1, 0, ...) and returns 27. parentAreaNo 29 falls to
                            // default and returns -1, even though ThirtySixMode accepts it.
                            case 27:        // (3,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 28:        // (3,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        // The only addition over the TwentyFiveMode table is case 29, which
                        // continues the second group with SetAroundFrame(1, 2, ...).
                        switch (parentAreaNo)
                        {
                            case 2:         // (0,2)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 10:        // (1,2)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 18:        // (2,2)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 27:        // (3,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 28:        // (3,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 29:        // (3,2)
                                uiaImageArea.SetAroundFrame(1, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // FortyNineMode at index 1 has seven entries. Parents 3, 11, 19, 27 go to
                    // first argument 2 with second argument 0 to 3. Parents 36, 37, 38 go to first
                    // argument 1 with second argument 0 to 2.
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        switch (parentAreaNo) 
                        {
                            case 3:         // (0,3)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 11:        // (1,3)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 19:        // (2,3)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // In this table parent 27 maps to first argument 2, but under
                            // TwentyFiveMode and ThirtySixMode at the same index it maps to first
                            // argument 1. The same parent number therefore produces different
                            // SetAroundFrame arguments depending on areaMode.
                            case 27:        // (3,3)
                                uiaImageArea.SetAroundFrame(2, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Parents 28 to 35 have no entry in this table, so there is a gap
                            // between the two groups where every request returns -1.
                            case 36:        // (4,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 37:        // (4,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 38:        // (4,2)
                                uiaImageArea.SetAroundFrame(1, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // SixtyFourMode copies the FortyNineMode table and adds parent 39 as
                    // SetAroundFrame(1, 3, ...), giving eight entries. Parent 39 under
                    // FortyNineMode returns -1.
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        switch (parentAreaNo)
                        {
                            case 3:         // (0,3)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 11:        // (1,3)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 19:        // (2,3)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 27:        // (3,3)
                                uiaImageArea.SetAroundFrame(2, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 36:        // (4,0)
                                uiaImageArea.SetAroundFrame(1, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 37:        // (4,1)
                                uiaImageArea.SetAroundFrame(1, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 38:        // (4,2)
                                uiaImageArea.SetAroundFrame(1, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 39:        // (4,3)
                                uiaImageArea.SetAroundFrame(1, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // Modes not listed in this switch reach here and return -1, as in the other
                    // branches.
                    default:
                        break;
                }
            }
            //640x480ピクセルの場合
            else if(_LiveMonitorIPIdx == 2)
            {
                // Index 2 keeps the same empty mode groups. Its tables reverse the layout of index
                // 0: a group of consecutive parents with first argument 0 comes first, followed by
                // a group stepping by 8 with first argument 3.
                switch (areaMode)
                {
                    case ImageAreaUC.AreaModeType.OneMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourAMode:
                    case ImageAreaUC.AreaModeType.FourBMode:
                    case ImageAreaUC.AreaModeType.FourCMode:
                    case ImageAreaUC.AreaModeType.FourDMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveAMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixAMode:
                    case ImageAreaUC.AreaModeType.SixBMode:
                    case ImageAreaUC.AreaModeType.SixCMode:
                        break;
                    case ImageAreaUC.AreaModeType.EightAMode:
                    case ImageAreaUC.AreaModeType.EightBMode:
                    case ImageAreaUC.AreaModeType.EightCMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMode:
                    case ImageAreaUC.AreaModeType.NineMode:
                    case ImageAreaUC.AreaModeType.NineEtcMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourEMode:
                    case ImageAreaUC.AreaModeType.TwelveAMode:
                    case ImageAreaUC.AreaModeType.TwelveBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FourMMode:
                    case ImageAreaUC.AreaModeType.ThirteenAMode:
                    case ImageAreaUC.AreaModeType.ThirteenBMode:
                        break;
                    case ImageAreaUC.AreaModeType.FiveMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixMode:
                        break;
                    case ImageAreaUC.AreaModeType.SevenMode:
                    case ImageAreaUC.AreaModeType.SevenAMode:
                    case ImageAreaUC.AreaModeType.TenMode:
                        break;
                    case ImageAreaUC.AreaModeType.SixteenMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                        break;
                    case ImageAreaUC.AreaModeType.TwentyFivePMode:
                    case ImageAreaUC.AreaModeType.ThirtySixPMode:
                        break;
                    case ImageAreaUC.AreaModeType.FortyNinePMode:
                    case ImageAreaUC.AreaModeType.SixtyFourPMode:
                        break;
                    case ImageAreaUC.AreaModeType.HimaMode:
                        break;
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                        break;
                    case ImageAreaUC.AreaModeType.TwoAMode:
                    case ImageAreaUC.AreaModeType.TwoBMode:
                    case ImageAreaUC.AreaModeType.ThreeCMode:
                        break;
                    // Under index 2, TwentyFiveMode maps consecutive parents 16, 17, 18 to first
                    // argument 0 with second argument 0 to 2. It then maps parents 27 and 35,
                    // eight apart, to first argument 3 with second argument 0 and 1.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        switch (parentAreaNo)
                        {
                            case 16:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 17:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 18:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Example: parentAreaNo 35 calls SetAroundFrame(3, 1, color, efect,
                            // type) and returns 35. parentAreaNo 43 returns -1 here but succeeds
                            // under ThirtySixMode.
                            case 27:        // (1,3)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 35:        // (2,3)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // ThirtySixMode extends the TwentyFiveMode table by one entry: parent 43 maps
                    // to SetAroundFrame(3, 2, ...), continuing the step of 8 after 27 and 35.
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        switch (parentAreaNo)
                        {
                            case 16:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 17:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 18:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 27:        // (1,3)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 35:        // (2,3)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 43:        // (3,3)
                                uiaImageArea.SetAroundFrame(3, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // FortyNineMode at index 2 shifts both groups. Consecutive parents 24 to 27
                    // map to first argument 0 with second argument 0 to 3. Parents 36, 44, 52 map
                    // to first argument 3 with second argument 0 to 2.
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        switch (parentAreaNo)
                        {
                            case 24:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 25:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 26:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 27:        // (0,3)
                                uiaImageArea.SetAroundFrame(0, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Here parent 27 goes to SetAroundFrame(0, 3, ...), but under
                            // TwentyFiveMode and ThirtySixMode at this same index it goes to (3,
                            // 0). The mode decides which arguments a given parent number produces.
                            case 36:        // (1,3)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 44:        // (2,3)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 52:        // (3,3)
                                uiaImageArea.SetAroundFrame(3, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // SixtyFourMode repeats the FortyNineMode entries and adds parent 60, eight
                    // above 52, as SetAroundFrame(3, 3, ...).
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        switch (parentAreaNo)
                        {
                            case 24:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 25:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 26:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 27:        // (0,3)
                                uiaImageArea.SetAroundFrame(0, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 36:        // (1,3)
                                uiaImageArea.SetAroundFrame(3, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 44:        // (2,3)
                                uiaImageArea.SetAroundFrame(3, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 52:        // (3,3)
                                uiaImageArea.SetAroundFrame(3, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Example: parentAreaNo 60 with SixtyFourMode returns 60 after the
                            // call below. The same 60 with FortyNineMode returns -1.
                            case 60:        // (3,4)
                                uiaImageArea.SetAroundFrame(3, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
            //160x120ピクセルの場合
            else if(_LiveMonitorIPIdx == 3)
            {
                // Index 3 collapses every no-op mode into one group ending in a single break. The
                // result is the same as the separate groups in the other branches: only the four
                // table modes can draw a frame here.
                switch (areaMode)
                {
                    case ImageAreaUC.AreaModeType.OneMode:
                    case ImageAreaUC.AreaModeType.FourAMode:
                    case ImageAreaUC.AreaModeType.FourBMode:
                    case ImageAreaUC.AreaModeType.FourCMode:
                    case ImageAreaUC.AreaModeType.FourDMode:
                    case ImageAreaUC.AreaModeType.FiveAMode:
                    case ImageAreaUC.AreaModeType.SixAMode:
                    case ImageAreaUC.AreaModeType.SixBMode:
                    case ImageAreaUC.AreaModeType.SixCMode:
                    case ImageAreaUC.AreaModeType.EightAMode:
                    case ImageAreaUC.AreaModeType.EightBMode:
                    case ImageAreaUC.AreaModeType.EightCMode:
                    case ImageAreaUC.AreaModeType.FourMode:
                    case ImageAreaUC.AreaModeType.NineMode:
                    case ImageAreaUC.AreaModeType.NineEtcMode:
                    case ImageAreaUC.AreaModeType.FourEMode:
                    case ImageAreaUC.AreaModeType.TwelveAMode:
                    case ImageAreaUC.AreaModeType.TwelveBMode:
                    case ImageAreaUC.AreaModeType.FourMMode:
                    case ImageAreaUC.AreaModeType.ThirteenAMode:
                    case ImageAreaUC.AreaModeType.ThirteenBMode:
                    case ImageAreaUC.AreaModeType.FiveMode:
                    case ImageAreaUC.AreaModeType.SixMode:
                    case ImageAreaUC.AreaModeType.SevenMode:
                    case ImageAreaUC.AreaModeType.SevenAMode:
                    case ImageAreaUC.AreaModeType.TenMode:
                    case ImageAreaUC.AreaModeType.SixteenMode:
                    case ImageAreaUC.AreaModeType.ThirteenMode:
                    case ImageAreaUC.AreaModeType.TwentyFivePMode:
                    case ImageAreaUC.AreaModeType.ThirtySixPMode:
                    case ImageAreaUC.AreaModeType.FortyNinePMode:
                    case ImageAreaUC.AreaModeType.SixtyFourPMode:
                    case ImageAreaUC.AreaModeType.HimaMode:
                    case ImageAreaUC.AreaModeType.ThreeAMode:
                    case ImageAreaUC.AreaModeType.ThreeBMode:
                    case ImageAreaUC.AreaModeType.TwoAMode:
                    case ImageAreaUC.AreaModeType.TwoBMode:
                    case ImageAreaUC.AreaModeType.ThreeCMode:
                        break;
                    // TwentyFiveMode at index 3 has four entries. Consecutive parents 19 and 20
                    // map to first argument 0, and parents 26 and 34 map to first argument 2; in
                    // each pair the second argument is 0 then 1.
                    case ImageAreaUC.AreaModeType.TwentyFiveMode:
                        switch (parentAreaNo)
                        {
                            case 19:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 20:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Example: parentAreaNo 34 calls SetAroundFrame(2, 1, ...) and returns
                            // 34. parentAreaNo 21 returns -1 here but succeeds under
                            // ThirtySixMode.
                            case 26:        // (2,0)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 34:        // (2,1)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // ThirtySixMode adds a third entry to each group, parent 21 as (0, 2) and
                    // parent 42 as (2, 2), for six entries in total.
                    case ImageAreaUC.AreaModeType.ThirtySixMode:
                        switch (parentAreaNo) 
                        {
                            case 19:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 20:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 21:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 26:        // (2,0)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 34:        // (2,1)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 42:        // (2,2)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // FortyNineMode at index 3 moves the first group to parents 28, 29, 30 with
                    // first argument 0, and the second group to 35, 43, 51 with first argument 2.
                    // In both groups the second argument steps from 0 to 2.
                    case ImageAreaUC.AreaModeType.FortyNineMode:
                        switch (parentAreaNo)
                        {
                            case 28:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 29:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 30:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 35:        // (2,0)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 43:        // (2,1)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 51:        // (2,2)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // SixtyFourMode adds parent 31 as (0, 3) and parent 59 as (2, 3) to the
                    // FortyNineMode table, giving eight entries, four per group.
                    case ImageAreaUC.AreaModeType.SixtyFourMode:
                        switch (parentAreaNo)
                        {
                            case 28:        // (0,0)
                                uiaImageArea.SetAroundFrame(0, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 29:        // (0,1)
                                uiaImageArea.SetAroundFrame(0, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 30:        // (0,2)
                                uiaImageArea.SetAroundFrame(0, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 31:        // (0,3)
                                uiaImageArea.SetAroundFrame(0, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 35:        // (2,0)
                                uiaImageArea.SetAroundFrame(2, 0, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 43:        // (2,1)
                                uiaImageArea.SetAroundFrame(2, 1, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            case 51:        // (2,2)
                                uiaImageArea.SetAroundFrame(2, 2, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            // Example: parentAreaNo 59 with SixtyFourMode calls SetAroundFrame(2,
                            // 3, ...) and returns 59. Under FortyNineMode the same number hits
                            // default and returns -1.
                            case 59:        // (2,3)
                                uiaImageArea.SetAroundFrame(2, 3, color, efect, type);
                                areaNo = parentAreaNo;
                                break;
                            default:
                                break;
                        }
                        break;
                    // As in the other branches, an unlisted areaMode leaves areaNo at -1 and makes
                    // no call.
                    default:
                        break;
                }
            }
            // Every path reaches this return, including an index other than 0 to 3, where no
            // branch runs and -1 comes back. A result other than -1 is always one of the parent
            // numbers listed above for the active index and mode.
            return areaNo;
        }
    }
}
