/*
 * Maps an area number from the child layout to an area number in the full layout, depending on
 * which of four screen positions this live monitor form holds (_LiveMonitorIPIdx) and on the
 * current area mode. The method first asks uiaImageArea.ScreenCompnent for an array of area
 * numbers, sized by the screen count derived from the mode, and hands that array back through an
 * out parameter. It then picks a case by position and mode. In the LeftUp branch most modes accept
 * the child number only if it appears in that array, return it unchanged and set newLayoutFlag.
 * The 25, 36, 49 and 64 area modes instead accept fixed runs of child numbers and add an offset
 * that depends on the position, and every unmatched combination returns -1.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region private function
        /// <summary>
        /// 固定クラスの画面番号を全体エリア番号から、子クラスの固定クラスの画面番号を取得
        /// </summary>
        private int childLayoutNoToFullAreaNo(ImageAreaUC.AreaModeType areaMode,
            int childAreaNo, out int[] areaNo, out bool newLayoutFlag)
        {
            // -1 is what the method returns for every combination that no case below accepts: an
            // unknown _LiveMonitorIPIdx, an area mode the inner switch does not list, a listed
            // mode whose case is empty, or a child number outside the accepted runs or list
            // entries.
            int fullAreaNo = -1;
            // The count is first derived from the mode alone and then passed, together with the
            // mode, through GetScreenCount. The adjusted value is what GetAreaNo receives, so the
            // array the list checks read further down depends on both steps.
            int areaNoCount = AreaModeToScreenCnt(areaMode);
            // Both out parameters are assigned before the switch, as C# requires on every return
            // path. Even a -1 result therefore hands back the looked-up array and a false flag.
            areaNoCount = GetScreenCount(areaNoCount, areaMode);
            //02-36 add start
            areaNo = uiaImageArea.ScreenCompnent.GetAreaNo(areaNoCount);
            //02-36 add end        	
            newLayoutFlag = false;

            // Only the LeftUp branch reads areaNo or sets newLayoutFlag. In the other three
            // positions only the 25, 36, 49 and 64 area modes can give a result, always as the
            // child number plus a fixed offset.
            switch (this._LiveMonitorIPIdx)
            {
                // LeftUp adds no offset: every accepted child number is returned as it is. Modes
                // this inner switch does not list, such as EightAMode, TwelveAMode or
                // ThirteenAMode, fall through and leave the result at -1.
                case Constants.LiveScreenNo.LeftUp:
                    switch (areaMode)
                    {
                        // OneMode accepts only child 0, returning 0. Unlike the multi-area modes
                        // below, it leaves newLayoutFlag false and does not consult areaNo.
                        case ImageAreaUC.AreaModeType.OneMode:
                            if (childAreaNo == 0)	//02-36 mod
                            {
                                fullAreaNo = childAreaNo;	//02-36 mod
                            }
                            break;
                        // The test is membership, not position. If the array began with 4 and 5,
                        // child 5 would return 5 with the flag set, while child 0 would return -1.
                        // The result is the child number itself, never its index in the array.
                        case ImageAreaUC.AreaModeType.TwoAMode:
                        case ImageAreaUC.AreaModeType.TwoBMode:
							//02-36 mod start
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // All seven four-area modes share one check against the first four
                        // entries. Reading areaNo[3] needs an array of at least four entries
                        // unless an earlier comparison already matched, because || stops at the
                        // first true operand.
                        case ImageAreaUC.AreaModeType.FourAMode:
                        case ImageAreaUC.AreaModeType.FourBMode:
                        case ImageAreaUC.AreaModeType.FourCMode:
                        case ImageAreaUC.AreaModeType.FourDMode:
                        case ImageAreaUC.AreaModeType.FourMode:
                        case ImageAreaUC.AreaModeType.FourEMode:
                        case ImageAreaUC.AreaModeType.FourMMode:
							//02-36 mod start
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Six-area modes compare against entries 0 to 5. A match both passes the
                        // child number through and sets the flag, so callers see these modes as
                        // the list-based layout.
                        case ImageAreaUC.AreaModeType.SixAMode:
                        case ImageAreaUC.AreaModeType.SixBMode:
                        case ImageAreaUC.AreaModeType.SixCMode:
                        case ImageAreaUC.AreaModeType.SixMode:
							//02-36 mod start
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // NineEtcMode shares the nine-entry check with NineMode, so both read
                        // areaNo[0] to areaNo[8] and treat a child number found there the same
                        // way.
                        case ImageAreaUC.AreaModeType.NineMode:
                        case ImageAreaUC.AreaModeType.NineEtcMode://02-13 add for ネット
							//02-36 mod start
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // SixteenMode has the longest check, reading up to areaNo[15]. The array
                        // returned for this mode's count must be long enough for that, or the
                        // indexing throws IndexOutOfRangeException.
                        case ImageAreaUC.AreaModeType.SixteenMode:
							//02-36 mod start
                            if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
                                childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
                                childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
                                childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
                                childAreaNo == areaNo[8] || childAreaNo == areaNo[9] ||
                                childAreaNo == areaNo[10] || childAreaNo == areaNo[11] ||
                                childAreaNo == areaNo[12] || childAreaNo == areaNo[13] ||
                                childAreaNo == areaNo[14] || childAreaNo == areaNo[15])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Grid mode without the list: child numbers 0-2, 8-10 and 16-18 are
                        // accepted unchanged and the flag stays false. Child 9 returns 9, while 3
                        // and 11 return -1 because each run stops after three numbers.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // In this branch ThirtySixMode accepts the same three runs of three as
                        // TwentyFiveMode, so child 18 returns 18 and child 19 returns -1.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // FortyNineMode widens each run to four numbers and adds a fourth run,
                        // 24-27. Child 27 returns 27, and child 28 returns -1.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // SixtyFourMode accepts the same four runs of four as FortyNineMode here,
                        // so the two modes give identical results at this position.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo;
                            }
                            break;
                        // The three-area modes check the first three entries with the same
                        // pass-through-and-flag rule as the other list-based cases.
                        case ImageAreaUC.AreaModeType.ThreeAMode:
                        case ImageAreaUC.AreaModeType.ThreeBMode:
                        case ImageAreaUC.AreaModeType.ThreeCMode:
							//02-36 mod start
							if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
								childAreaNo == areaNo[2])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // FiveAMode and FiveMode compare against entries 0 to 4, so the array must
                        // hold at least five entries when no earlier operand matches.
                        case ImageAreaUC.AreaModeType.FiveAMode:
                        case ImageAreaUC.AreaModeType.FiveMode:
							//02-36 mod start
							if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
								childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
								childAreaNo == areaNo[4])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Both seven-area modes read entries 0 to 6 and set the flag on a match.
                        case ImageAreaUC.AreaModeType.SevenMode:
                        case ImageAreaUC.AreaModeType.SevenAMode:
							//02-36 mod start
							if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
								childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
								childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
								childAreaNo == areaNo[6])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // TenMode reads entries 0 to 9. Any child number not among them returns -1
                        // with the flag still false.
                        case ImageAreaUC.AreaModeType.TenMode:
							//02-36 mod start
							if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
								childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
								childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
								childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
								childAreaNo == areaNo[8] || childAreaNo == areaNo[9])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                        // Only ThirteenMode is listed here. ThirteenAMode and ThirteenBMode are
                        // not cases in this branch, so they return -1 without touching areaNo.
                        case ImageAreaUC.AreaModeType.ThirteenMode:
							//02-36 mod start
							if (childAreaNo == areaNo[0] || childAreaNo == areaNo[1] ||
								childAreaNo == areaNo[2] || childAreaNo == areaNo[3] ||
								childAreaNo == areaNo[4] || childAreaNo == areaNo[5] ||
								childAreaNo == areaNo[6] || childAreaNo == areaNo[7] ||
								childAreaNo == areaNo[8] || childAreaNo == areaNo[9] ||
								childAreaNo == areaNo[10] || childAreaNo == areaNo[11] ||
								childAreaNo == areaNo[12])
							//02-36 mod end
                            {
                                fullAreaNo = childAreaNo;
                                newLayoutFlag = true;
                            }
                            break;
                    }
                    // Leaving the outer case here skips the other positions. fullAreaNo keeps
                    // whatever the inner switch set, or -1.
                    break;
                // RightUp adds 3 in the 25 and 36 area modes and 4 in the 49 and 64 area modes.
                // Accepted child numbers come in runs starting at 0, 8, 16 and 24, and adding a
                // constant keeps that spacing of 8 in the full numbers.
                case Constants.LiveScreenNo.RightUp:
                    switch (areaMode)
                    {
                        // Every mode listed from OneMode through SixteenMode has an empty case. It
                        // behaves exactly like an unlisted mode: the result stays -1 and the flag
                        // stays false.
                        case ImageAreaUC.AreaModeType.OneMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            break;
                        // Only runs of two are accepted here: 0-1, 8-9 and 16-17, each shifted by
                        // 3. Child 8 returns 11 and child 17 returns 20, while child 2 returns -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 17)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            break;
                        // Three runs of three, shifted by 3: child 10 returns 13 and child 18
                        // returns 21, so the full numbers fall in 3-5, 11-13 and 19-21.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 3;
                            }
                            break;
                        // FortyNineMode takes four runs of three (0-2, 8-10, 16-18, 24-26) and
                        // adds 4, so child 26 returns 30. Child 3 returns -1 here, even though
                        // LeftUp accepts it in this mode.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 26)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            break;
                        // SixtyFourMode takes four runs of four and adds 4, mapping 0-3 to 4-7 and
                        // so on up to 24-27 to 28-31. Child 27 returns 31.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 4;
                            }
                            break;
                    }
                    break;
                // LeftDown adds 24 in the 25 and 36 area modes and 32 in the 49 and 64 area modes.
                // It accepts fewer runs than the other positions in the smaller grids.
                case Constants.LiveScreenNo.LeftDown:
                    switch (areaMode)
                    {
                        // These listed modes have empty cases and return -1 with the flag false,
                        // the same as any mode this inner switch does not name.
                        case ImageAreaUC.AreaModeType.OneMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            break;
                        // Only two runs are accepted here, 0-2 and 8-10, each shifted by 24. Child
                        // 10 returns 34, and child 16 returns -1 because no third run is checked
                        // in this mode.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            break;
                        // Three runs of three, shifted by 24, giving full numbers 24-26, 32-34 and
                        // 40-42. Child 18 returns 42.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 24;
                            }
                            break;
                        // Three runs of four (0-3, 8-11, 16-19), shifted by 32. Child 19 returns
                        // 51, and child 24 returns -1.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            break;
                        // Four runs of four, shifted by 32, giving full numbers 32-35, 40-43,
                        // 48-51 and 56-59. Child 27 returns 59.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 32;
                            }
                            break;
                    }
                    break;
                // RightDown adds 27 in the 25 and 36 area modes and 36 in the 49 and 64 area
                // modes, the largest offsets of the four positions.
                case Constants.LiveScreenNo.RightDown:
                    switch (areaMode)
                    {
                        // As in the other non-LeftUp branches, these listed modes do nothing, so
                        // the result stays -1.
                        case ImageAreaUC.AreaModeType.OneMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourAMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourBMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourCMode:
                            break;
                        case ImageAreaUC.AreaModeType.FourDMode:
                            break;
                        case ImageAreaUC.AreaModeType.FiveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixAMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixCMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightAMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightBMode:
                            break;
                        case ImageAreaUC.AreaModeType.EightCMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineMode:
                            break;
                        case ImageAreaUC.AreaModeType.NineEtcMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveAMode:
                            break;
                        case ImageAreaUC.AreaModeType.TwelveBMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;
                        case ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;
                        case ImageAreaUC.AreaModeType.SixteenMode:
                            break;
                        // Two runs of two, 0-1 and 8-9, shifted by 27. Child 8 returns 35 and
                        // child 9 returns 36, while child 2 or 16 returns -1.
                        case ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (childAreaNo >= 0 && childAreaNo <= 1)
                            {
                                fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 9)
                            {
                                fullAreaNo = childAreaNo + 27;
                            }
                            break;
                        // Three runs of three, shifted by 27, giving full numbers 27-29, 35-37 and
                        // 43-45. Child 18 returns 45.
                        case ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 27;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 27;
                            }
                            break;
                        // Three runs of three (0-2, 8-10, 16-18), shifted by 36. Child 18 returns
                        // 54, and child 3 or 24 returns -1.
                        case ImageAreaUC.AreaModeType.FortyNineMode:
                            if (childAreaNo >= 0 && childAreaNo <= 2)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 10)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 18)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            break;
                        // Four runs of four, shifted by 36. Child 0 returns 36 and child 27
                        // returns 63, the largest number this method can return.
                        case ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (childAreaNo >= 0 && childAreaNo <= 3)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 8 && childAreaNo <= 11)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 16 && childAreaNo <= 19)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            else if (childAreaNo >= 24 && childAreaNo <= 27)
                            {
                                fullAreaNo = childAreaNo + 36;
                            }
                            break;
                    }
                    break;
            }
            // The result is either an accepted number, unchanged or shifted, or -1. areaNo and
            // newLayoutFlag were already set before the switch, and only the list checks in the
            // LeftUp branch change the flag.
            return fullAreaNo;
        }        
        #endregion
    }
}
