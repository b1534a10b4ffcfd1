/*
 * Turns a product-screen area mode into the number of split panes it shows, and maps a pane number
 * on the whole parent screen to the pane number local to this live monitor. Neither method writes
 * a field. The second method reads the form's _LiveMonitorIPIdx, then asks
 * uiaImageArea.ScreenCompnent for the area numbers of the mode's screen count. For the 25-, 36-,
 * 49- and 64-pane modes, parent numbers lie on rows that start eight apart, and each index value
 * from 0 to 3 owns one rectangular block of that grid. A result of -1 means no block or area list
 * matched.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ画面全体
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region メソッド
        #region コントロール処理

        /// <summary>
        /// 製品画面エリアの表示戻し
        /// </summary>
        /// <param name="areaMode">製品画面エリアパターン</param>
        /// <returns>変換分割数</returns>
        private int ChangesParentAreaMode(ImageAreaUC.AreaModeType areaMode)
        {
            // Starts at 1 so the result matches the single-pane count even before a case runs.
            // Every branch of the switch below sets the value again anyway, so the method never
            // returns anything outside the listed counts.
            int nStackChgVal = 1;

            // Logged at High level on every call, before the mode is inspected, so the log shows
            // each request even when the mode later turns out to be unknown.
            APLog.Print("ImageAreaUC", APLog.LogLevel.High, "ChangesAreaMode()");

            // Variants of one layout share a case group and therefore one count. The A/B/C
            // suffixes change only the arrangement, not the number of panes returned.
            switch (areaMode)
            {
                // A single full-screen pane counts as 1, the same value the default branch uses.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.OneMode:
                    nStackChgVal = 1;
                    break;

                // Both two-pane variants give 2.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwoAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwoBMode:
                    nStackChgVal = 2;
                    break;

                // Seven variants fall into the four-pane group, including FourEMode and FourMMode,
                // and all of them give 4.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourCMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourDMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourMode:
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourEMode:
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourMMode:
                    nStackChgVal = 4;
                    break;

                // Both five-pane variants give 5.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveMode:
                    nStackChgVal = 5;
                    break;

                // Four six-pane variants, the three lettered ones plus SixMode, give 6.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixCMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixMode:
                    nStackChgVal = 6;
                    break;

                // Only lettered eight-pane variants exist here, and each gives 8.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightCMode:
                    nStackChgVal = 8;
                    break;

                // NineMode and NineEtcMode both give 9.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                    nStackChgVal = 9;
                    break;

                // Both twelve-pane variants give 12.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                    nStackChgVal = 12;
                    break;

                // The lettered thirteen-pane variants give 13. ThirteenMode, handled further down,
                // gives the same value, so all three agree.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                    nStackChgVal = 13;
                    break;

                // 16 is the 4×4 grid.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                    nStackChgVal = 16;
                    break;

				// 25 is the 5×5 grid. FullAreaNoToChildLayoutNo splits this grid among four index
				// values as 9 + 6 + 6 + 4 panes.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
					nStackChgVal = 25;
					break;

				// 36 is the 6×6 grid, which the mapping method splits into four blocks of 9.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
					nStackChgVal = 36;
					break;

				// 49 is the 7×7 grid, which the mapping method splits as 16 + 12 + 12 + 9.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
					nStackChgVal = 49;
					break;

				// 64 is the 8×8 grid, which the mapping method splits into four blocks of 16.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
					nStackChgVal = 64;
					break;
                // This mode gives 20. No other case shares that value.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.HimaMode:
					nStackChgVal = 20;
					break;
                // All three three-pane variants give 3. This group sits after the larger counts,
                // but case order has no effect because each case breaks.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeCMode:
                    nStackChgVal = 3;
                    break;

                // Both seven-pane variants give 7.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SevenMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SevenAMode:
                    nStackChgVal = 7;
                    break;

                // The ten-pane mode gives 10.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TenMode:
                    nStackChgVal = 10;
                    break;

                // A separate case from the lettered thirteen-pane group, with the same count of
                // 13.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenMode:
                    nStackChgVal = 13;
                    break;

                // Any enum value not named above lands here. It is logged with an ERROR suffix and
                // treated as one pane, so callers get a usable count instead of an exception.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.High, "ChangesAreaMode() ERROR");
                    nStackChgVal = 1;
                    break;
            }
            // For example, TwoBMode returns 2, SixtyFourMode returns 64, and an unlisted value
            // returns 1 after the error log entry.
            return nStackChgVal;
        }
        #endregion

        #region 等倍、1ペイン、PTZUC配置処理

        /// <summary>
        /// 製品画面全体エリアの番号から分割子画面に値を変換する
        /// </summary>
        /// <param name="areaMode">エリアモード</param>
        /// <param name="parentAreaNo">全体エリアの番号</param>
        /// <returns>分割子画面番号	(0～8)、存在しない場合は-1 </returns>
        private int FullAreaNoToChildLayoutNo(ImageAreaUC.AreaModeType areaMode, int parentAreaNo)
        {
            // -1 is the "no match" result. It stays unchanged when _LiveMonitorIPIdx is outside
            // 0–3, when the mode has no case for that index, or when parentAreaNo falls outside
            // every accepted range.
            int ret = -1;

            // The screen count is taken from the mode and then passed, together with the mode,
            // through GetScreenCount. Its only use in this method is to choose which area-number
            // list GetAreaNo returns.
            int screenCnt = AreaModeToScreenCnt(areaMode);
            screenCnt = GetScreenCount(screenCnt, areaMode);

            // 画像のエリア番号設定
            int[] imageAreaNo = this.uiaImageArea.ScreenCompnent.GetAreaNo(screenCnt);

            // Index values 0 to 3 each get their own mode switch. Only index 0 uses imageAreaNo.
            // The other indexes test fixed number ranges and subtract a block offset.
            switch (this._LiveMonitorIPIdx)
            {
                // For index 0 every accepted number is returned unchanged. Small layouts are
                // checked against the area list, and large grids against fixed blocks starting at
                // number 0.
                case 0:
            switch (areaMode)
            {
                // Every parentAreaNo is accepted here, including negative or out-of-range values,
                // because no check is made for the single-pane mode.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.OneMode:
                    ret = parentAreaNo;
                    break;

                // The number must equal one of the first two area numbers. imageAreaNo therefore
                // needs at least two elements for these modes, or the indexing throws.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwoAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwoBMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // The seven four-pane variants share one test against the first four area numbers,
                // so the list must hold at least four entries.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourCMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourDMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourEMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourMMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1]
                     || parentAreaNo == imageAreaNo[2] || parentAreaNo == imageAreaNo[3])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // The number must match one of the first five area numbers.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // Accepted only when the number is among the first six area numbers returned for
                // this screen count.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixCMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // Both nine-pane variants test the first nine area numbers, so imageAreaNo must
                // have at least nine elements.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5]
                     || parentAreaNo == imageAreaNo[6] || parentAreaNo == imageAreaNo[7] || parentAreaNo == imageAreaNo[8])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // All sixteen area numbers are compared one by one. A match returns the parent
                // number itself, not its position in the list.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5]
                     || parentAreaNo == imageAreaNo[6] || parentAreaNo == imageAreaNo[7] || parentAreaNo == imageAreaNo[8]
                     || parentAreaNo == imageAreaNo[9] || parentAreaNo == imageAreaNo[10] || parentAreaNo == imageAreaNo[11]
                     || parentAreaNo == imageAreaNo[12] || parentAreaNo == imageAreaNo[13] || parentAreaNo == imageAreaNo[14] || parentAreaNo == imageAreaNo[15])
                    {
                        ret = parentAreaNo;
                    }
                    break;

				// Here the area list is not used. Index 0 owns columns 0–2 of rows starting at 0,
				// 8 and 16, which is 9 panes. For example, parentAreaNo 9 returns 9, and 3 returns
				// -1 because column 3 belongs to index 1.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
					if (parentAreaNo >= 0 && parentAreaNo <= 2)
					{
						ret = parentAreaNo;
					}
					else
					if (parentAreaNo >= 8 && parentAreaNo <= 10)
					{
						ret = parentAreaNo;
					}
					else
					if (parentAreaNo >= 16 && parentAreaNo <= 18)
					{
						ret = parentAreaNo;
					}
					break;

				// Index 0 owns columns 0–3 of rows starting at 0, 8, 16 and 24, which is 16 panes.
				// For example, 26 returns 26, while 4 or 32 return -1.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
					if (parentAreaNo >= 0 && parentAreaNo <= 3)
					{
						ret = parentAreaNo;
					}
					else
					if (parentAreaNo >= 8 && parentAreaNo <= 11)
					{
						ret = parentAreaNo;
					}
					else
					if (parentAreaNo >= 16 && parentAreaNo <= 19)
					{
						ret = parentAreaNo;
					}
					else
					if (parentAreaNo >= 24 && parentAreaNo <= 27)
					{
						ret = parentAreaNo;
					}
					break;

				// The number must equal one of the first three area numbers.
				case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeAMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeBMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThreeCMode:

                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1]
                     || parentAreaNo == imageAreaNo[2])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // Both seven-pane variants test the first seven area numbers.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SevenMode:
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SevenAMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5]
                     || parentAreaNo == imageAreaNo[6])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // The ten-pane mode tests the first ten area numbers.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TenMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5]
                     || parentAreaNo == imageAreaNo[6] || parentAreaNo == imageAreaNo[7] || parentAreaNo == imageAreaNo[8]
                     || parentAreaNo == imageAreaNo[9])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // ThirteenMode tests the first thirteen area numbers. The lettered thirteen-pane
                // variants have no case here and return -1.
                case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenMode:
                    if (parentAreaNo == imageAreaNo[0] || parentAreaNo == imageAreaNo[1] || parentAreaNo == imageAreaNo[2]
                     || parentAreaNo == imageAreaNo[3] || parentAreaNo == imageAreaNo[4] || parentAreaNo == imageAreaNo[5]
                     || parentAreaNo == imageAreaNo[6] || parentAreaNo == imageAreaNo[7] || parentAreaNo == imageAreaNo[8]
                     || parentAreaNo == imageAreaNo[9] || parentAreaNo == imageAreaNo[10] || parentAreaNo == imageAreaNo[11]
                     || parentAreaNo == imageAreaNo[12])
                    {
                        ret = parentAreaNo;
                    }
                    break;

                // Reached by the eight-pane and twelve-pane variants, ThirteenAMode, ThirteenBMode
                // and HimaMode, all of which leave -1 for index 0.
                default:
                    break;
                    }
                    // Leaves the outer switch on the index after the inner mode switch has
                    // finished.
                    break;

                // Index 1 gives a result only for the 25-, 36-, 49- and 64-pane grids. Its block
                // sits to the right of index 0's block on the same rows, and the block's first
                // column is subtracted so local numbers again start at 0.
                case 1:
                    switch (areaMode)
                    {
                        // Listed small modes break with -1, exactly like modes that have no case
                        // at all, because this inner switch has no default.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.OneMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourDMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                            break;

                        // Columns 3–4 of rows 0, 8 and 16, which is 6 panes, shifted down by 3.
                        // For example, 12 maps to 9 and 19 maps to 16. Local results are 0–1, 8–9
                        // and 16–17, keeping the row step of 8.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (parentAreaNo >= 3 && parentAreaNo <= 4)
                            {
                                ret = parentAreaNo - 3;
                            }
                            else
                            if (parentAreaNo >= 11 && parentAreaNo <= 12)
                            {
                                ret = parentAreaNo - 3;
                            }
                            else
                            if (parentAreaNo >= 19 && parentAreaNo <= 20)
                            {
                                ret = parentAreaNo - 3;
                            }
                            break;

                        // Columns 3–5 of the first three rows, shifted by 3, so 13 maps to 10.
                        // Together with index 0's columns 0–2, this gives six columns.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (parentAreaNo >= 3 && parentAreaNo <= 5)
                            {
                                ret = parentAreaNo - 3;
                            }
                            else
                            if (parentAreaNo >= 11 && parentAreaNo <= 13)
                            {
                                ret = parentAreaNo - 3;
                            }
                            else
                            if (parentAreaNo >= 19 && parentAreaNo <= 21)
                            {
                                ret = parentAreaNo - 3;
                            }
                            break;

                        // Columns 4–6 of rows 0, 8, 16 and 24, which is 12 panes, shifted by 4.
                        // For example, 30 maps to 26, and 7 returns -1 because a 7×7 grid has no
                        // eighth column.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
                            if (parentAreaNo >= 4 && parentAreaNo <= 6)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 12 && parentAreaNo <= 14)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 20 && parentAreaNo <= 22)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 28 && parentAreaNo <= 30)
                            {
                                ret = parentAreaNo - 4;
                            }
                            break;

                        // Columns 4–7 of four rows, shifted by 4, so 31 maps to 27. This is the
                        // right half of the 8×8 grid.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (parentAreaNo >= 4 && parentAreaNo <= 7)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 12 && parentAreaNo <= 15)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 20 && parentAreaNo <= 23)
                            {
                                ret = parentAreaNo - 4;
                            }
                            else
                            if (parentAreaNo >= 28 && parentAreaNo <= 31)
                            {
                                ret = parentAreaNo - 4;
                            }
                            break;
                    }
                    break;

                // Index 2 owns the block below index 0, in the same columns. Its offset is the
                // first row number of that block, so the top row maps to 0–3.
                case 2:
                    switch (areaMode)
                    {
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.OneMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourDMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                            break;

                        // Columns 0–2 of rows 24 and 32, which is 6 panes, shifted by 24. For
                        // example, 33 maps to 9. With index 0 taking rows 0–16, this covers all
                        // five rows.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (parentAreaNo >= 24 && parentAreaNo <= 26)
                            {
                                ret = parentAreaNo - 24;
                            }
                            else
                            if (parentAreaNo >= 32 && parentAreaNo <= 34)
                            {
                                ret = parentAreaNo - 24;
                            }
                            break;

                        // Columns 0–2 of rows 24, 32 and 40, shifted by 24, so 42 maps to 18.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (parentAreaNo >= 24 && parentAreaNo <= 26)
                            {
                                ret = parentAreaNo - 24;
                            }
                            else
                            if (parentAreaNo >= 32 && parentAreaNo <= 34)
                            {
                                ret = parentAreaNo - 24;
                            }
                            else
                            if (parentAreaNo >= 40 && parentAreaNo <= 42)
                            {
                                ret = parentAreaNo - 24;
                            }
                            break;

                        // Columns 0–3 of rows 32, 40 and 48, which is 12 panes, shifted by 32. For
                        // example, 51 maps to 19, and 24 returns -1 because that row belongs to
                        // index 0 in this mode.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
                            if (parentAreaNo >= 32 && parentAreaNo <= 35)
                            {
                                ret = parentAreaNo - 32;
                            }
                            else
                            if (parentAreaNo >= 40 && parentAreaNo <= 43)
                            {
                                ret = parentAreaNo - 32;
                            }
                            else
                            if (parentAreaNo >= 48 && parentAreaNo <= 51)
                            {
                                ret = parentAreaNo - 32;
                            }
                            break;

                        // Same as the 49-pane block plus row 56, so 59 maps to 27. This is the
                        // lower-left 4×4 quarter.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (parentAreaNo >= 32 && parentAreaNo <= 35)
                            {
                                ret = parentAreaNo - 32;
                            }
                            else
                            if (parentAreaNo >= 40 && parentAreaNo <= 43)
                            {
                                ret = parentAreaNo - 32;
                            }
                            else
                            if (parentAreaNo >= 48 && parentAreaNo <= 51)
                            {
                                ret = parentAreaNo - 32;
                            }
                            else
                            if (parentAreaNo >= 56 && parentAreaNo <= 59)
                            {
                                ret = parentAreaNo - 32;
                            }
                            break;
                    }
                    break;

                // Index 3 owns the block to the right of index 2's rows, so its offset combines
                // the row offset and the column offset.
                case 3:
                    switch (areaMode)
                    {
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.OneMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FourDMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.EightCMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                            break;

                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                            break;

                        // Columns 3–4 of rows 24 and 32, which is 4 panes, shifted by 27. For
                        // example, 36 maps to 9. The four indexes hold 9 + 6 + 6 + 4 = 25 numbers,
                        // none held twice.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
                            if (parentAreaNo >= 27 && parentAreaNo <= 28)
                            {
                                ret = parentAreaNo - 27;
                            }
                            else
                            if (parentAreaNo >= 35 && parentAreaNo <= 36)
                            {
                                ret = parentAreaNo - 27;
                            }
                            break;

                        // Columns 3–5 of rows 24, 32 and 40, shifted by 27, so 45 maps to 18. The
                        // four 3×3 blocks together cover all 36 numbers.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
                            if (parentAreaNo >= 27 && parentAreaNo <= 29)
                            {
                                ret = parentAreaNo - 27;
                            }
                            else
                            if (parentAreaNo >= 35 && parentAreaNo <= 37)
                            {
                                ret = parentAreaNo - 27;
                            }
                            else
                            if (parentAreaNo >= 43 && parentAreaNo <= 45)
                            {
                                ret = parentAreaNo - 27;
                            }
                            break;

                        // Columns 4–6 of rows 32, 40 and 48, which is 9 panes, shifted by 36. For
                        // example, 54 maps to 18. The blocks add up to 16 + 12 + 12 + 9 = 49.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
                            if (parentAreaNo >= 36 && parentAreaNo <= 38)
                            {
                                ret = parentAreaNo - 36;
                            }
                            else
                            if (parentAreaNo >= 44 && parentAreaNo <= 46)
                            {
                                ret = parentAreaNo - 36;
                            }
                            else
                            if (parentAreaNo >= 52 && parentAreaNo <= 54)
                            {
                                ret = parentAreaNo - 36;
                            }
                            break;

                        // Columns 4–7 of rows 32 to 56, shifted by 36, so 63 maps to 27. The four
                        // indexes each hold 16 of the 64 numbers.
                        case Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
                            if (parentAreaNo >= 36 && parentAreaNo <= 39)
                            {
                                ret = parentAreaNo - 36;
                            }
                            else
                            if (parentAreaNo >= 44 && parentAreaNo <= 47)
                            {
                                ret = parentAreaNo - 36;
                            }
                            else
                            if (parentAreaNo >= 52 && parentAreaNo <= 55)
                            {
                                ret = parentAreaNo - 36;
                            }
                            else
                            if (parentAreaNo >= 60 && parentAreaNo <= 63)
                            {
                                ret = parentAreaNo - 36;
                            }
                            break;
                    }
                    break;
            }

            // The result is either -1 or the parent number, unchanged or with its block offset
            // removed. For the large grids, the local number keeps the row step of 8 and can reach
            // 27.
            return ret;
        }
        #endregion

        #endregion
    }
}
