using System;

using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ライブエリアの子画像表示用コンポーネント
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region メソッド

        #region 図形描画系

        /// <summary>
        /// 枠を書く
        /// </summary>
        /// <param name="x">枠の描画X座標</param>
        /// <param name="y">枠の描画Y座標</param>
        /// <param name="width">枠の幅</param>
        /// <param name="height">枠の高さ</param>
        /// <param name="lineWidth">線の幅</param>
        /// <param name="lineColor">線の色</param>
        /// <param name="style">線の種類 true=点線/false=実線</param>
        private void DrawFaram(int x, int y, int width, int height, int lineWidth, uint lineColor, bool style)
        {
            // Draws a rectangle outline around the area (x, y, width, height) straight onto the
            // control surface with a new Graphics from CreateGraphics, so the outline is not
            // retained and the next repaint of that region paints over it. The rectangle is grown
            // by the pen width; with the default centered pen, moving each edge outward by about
            // half the line width puts the stroke just outside the given area rather than over it.
            // lineColor is a packed ARGB value, and the cast to int keeps its bits in C#'s default
            // unchecked context, so the top byte becomes the alpha.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "DrawFaram()");

            // 枠の描画オブジェクトへ情報を格納する
            Rectangle rectangle = new Rectangle();
            // Even widths split exactly: lineWidth 4 at x = 10 gives X = 8 and Width = width + 4,
            // so both sides move out by 2. Odd widths shift one pixel further left and up:
            // lineWidth 3 at x = 10 gives 10 - 1 - 1 = 8, while Width still grows by only 3, so
            // the right and bottom edges move out one pixel less than the left and top.
            if (lineWidth % 2 == 0)
            {
                rectangle.X = x - (lineWidth / 2);
                rectangle.Y = y - (lineWidth / 2);
            }
            else
            {
                rectangle.X = x - (lineWidth / 2) - 1;
                rectangle.Y = y - (lineWidth / 2) - 1;
            }
            rectangle.Width = width + lineWidth;
            rectangle.Height = height + lineWidth;

            // 描画用コンポーネント
            Graphics graph = this.CreateGraphics();

            // ペンの作成
            Pen pen = new Pen(Color.FromArgb((int)lineColor), lineWidth);

            // 枠を点線で表示する場合
            if (style)
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            // 枠を実線で表示する場合
            else
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }

            // 枠の描画
            graph.DrawRectangle(pen, rectangle);

            // コンポーネントの解放
            pen.Dispose();
            // Both the Pen and the Graphics from CreateGraphics hold GDI+ resources, so they are
            // disposed right after the single DrawRectangle call; no drawing object is kept
            // between calls.
            graph.Dispose();
            
            // 各オブジェクトのNull化
            pen = null;
            rectangle = Rectangle.Empty;
        }

        #endregion 図形描画系

        #region 縦横比率計算系

        /// <summary>
        /// ３：４比率の計算
        /// </summary>
        /// <param name="inX">入力横</param>
        /// <param name="inY">入力縦</param>
        /// <param name="outX">出力横</param>
        /// <param name="outY">出力縦</param>
        /// <returns>false：計算失敗 true：計算成功</returns>
        private bool CalculateRatioOfThreeFour(int inX, int inY, ref int outX, ref int outY)
        {
            // Computes the size a panel's image should take inside an inX by inY area and writes
            // it to outX and outY. Three cases pass the input through unchanged: dot-by-dot
            // display (_dotBydot == 1) while the configured DotByDot_PanelNumber is at least
            // _parentimageCount and the layout is not FourMMode; any display method other than 1
            // outside FourMMode; and any CroppingMode other than -1. Otherwise it fits the largest
            // 16:9 box it can into the area, using only integer arithmetic.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()");
            // Both lookups below, the ConstantManager setting and the CroppingComponent singleton,
            // run before any assignment to outX or outY, so when one of them throws, the catch
            // logs and returns false and the caller's values are left as they were.
            try
            {
                // FourMMode is never passed through here; it always reaches the 16:9 check below,
                // whatever _imageDisplayMethod holds.
                if (_dotBydot == 1
                    && ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") >= _parentimageCount
                    && _areaMode != AreaModeType.FourMMode)
                {
                    outX = inX;
                    outY = inY;
                }
                else
                {
                    if (_imageDisplayMethod == 1 || _areaMode == AreaModeType.FourMMode)
                    {
                        // CroppingMode -1 is the only value that enables fitting; with any other
                        // value the area size is used as given.
                        if (CroppingComponent.Instance.CroppingMode == -1)
                        {
                            // 横を基準にしたリサイズメソッドへ進む、それでもダメだったら縦を基準にしたリサイズへ進む
                            if (inX * 1000 / 16 > inY * 1000 / 9)
                            {
                                // 縦を基準にした画像画面サイズ調整
                                outY = inY / 9 * 9;// 9で割って隙間を算出し、それを現サイズに掛けて変換する
                                // Input wider than 16:9: the height is rounded down to a multiple
                                // of 9 so outY * 16 / 9 divides exactly. Multiplying by 1000
                                // before dividing keeps the integer comparison from dropping the
                                // remainders. Example 1000x500: 1000000 / 16 = 62500 exceeds
                                // 500000 / 9 = 55555, so outY = 55 * 9 = 495 and outX = 495 * 16 /
                                // 9 = 880, giving 880x495.
                                outX = outY * 16/9;
                                
                            }
                            else
                            {
                                // 横を基準にした画像画面サイズ調整
                                outX = inX / 16 * 16;// 16で割って隙間を算出し、それを現サイズに掛けて変換する
                                // Input no wider than 16:9, exact ties included because the test
                                // above is strict: the width is rounded down to a multiple of 16
                                // so outX * 9 / 16 divides exactly. Example 640x480: 40000 does
                                // not exceed 53333, so outX = 40 * 16 = 640 and outY = 640 * 9 /
                                // 16 = 360.
                                outY = outX * 9/16;
                            }
                        }
                        else
                        {
                            outX = inX;
                            outY = inY;
                        }
                    
                    }
                    else
                    {
                        outX = inX;
                        outY = inY;
                    }
                    
                }

                // ログの表示
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "◎◎◎CalculateRatioOfThreeFour() width:" + inX.ToString("d") + "→" + outX.ToString("d")  + ", height:" + inY.ToString("d") + "→" + outY.ToString("d"));              
               
                // true is returned for every outcome that does not throw, the pass-through cases
                // included.
                return true;
            }
            catch 
            {
                // エラーのログ内容
                APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "CalculateRatioOfThreeFour()　ERROR 0割り発生");
                return false;
            }            
        }

        #endregion 縦横比率計算系

        /// <summary>
        /// 画面数の算出
        /// </summary>
        /// <param name="screenCount">選択エリア数</param>
        /// <param name="areaModeIP">画面モード</param>
        /// <returns></returns>
        public static int GetScreenCount(int screenCount, AreaModeType areaModeIP)
        {
            // Maps an area count plus layout mode to the code GetAreaNo expects: variants carry
            // the count in the hundreds digit and a variant number after it, e.g. (2, TwoBMode)
            // gives 202 and (4, FourMMode) gives 406. Plain grids keep the bare count (4 with
            // FourMode, 6 with SixMode, 9 with NineMode), and NineEtcMode gives 999. Any pair not
            // listed here, such as a count of 5 or 16, or a count of 2 with a four-area mode, is
            // returned as passed in.
            if (screenCount == 2)
            {
                if (areaModeIP == AreaModeType.TwoAMode)
                {
                    screenCount = 201;
                }
                else if (areaModeIP == AreaModeType.TwoBMode)
                {
                    screenCount = 202;
                }
            }

            else if (screenCount == 3)
            {
                if (areaModeIP == AreaModeType.ThreeAMode)
                {
                    screenCount = 301;
                }
                else if (areaModeIP == AreaModeType.ThreeBMode)
                {
                    screenCount = 302;
                }
                else if (areaModeIP == AreaModeType.ThreeCMode)
                {
                    screenCount = 303;
                }
            }

            else if (screenCount == 4)
            {
                if (areaModeIP == AreaModeType.FourMode)
                {
                    screenCount = 4;
                }
                else if (areaModeIP == AreaModeType.FourAMode)
                {
                    screenCount = 401;
                }
                else if (areaModeIP == AreaModeType.FourBMode)
                {
                    screenCount = 402;
                }
                else if (areaModeIP == AreaModeType.FourCMode)
                {
                    screenCount = 403;
                }
                else if (areaModeIP == AreaModeType.FourDMode)
                {
                    screenCount = 404;
                }
                else if (areaModeIP == AreaModeType.FourEMode)
                {
                    screenCount = 405;
                }
                else if (areaModeIP == AreaModeType.FourMMode)
                {
                    screenCount = 406;
                }
            }

            else if (screenCount == 6)
            {
                if (areaModeIP == AreaModeType.SixAMode)
                {
                    screenCount = 601;
                }

                if (areaModeIP == AreaModeType.SixCMode)
                {
                    screenCount = 603;
                }

                if (areaModeIP == AreaModeType.SixBMode)
                {
                    screenCount = 602;
                }

                if (areaModeIP == AreaModeType.SixMode)
                {
                    screenCount = 6;
                }
            }

            else if (screenCount == 7)
            {
                if (areaModeIP == AreaModeType.SevenAMode)
                {
                    screenCount = 701;
                }
            }

            else if (screenCount == 9)
            {
                if (areaModeIP == AreaModeType.NineMode)
                {
                    screenCount = 9;
                }
                if (areaModeIP == AreaModeType.NineEtcMode)
                {
                    screenCount = 999;
                }
            }
            return screenCount;
        }
        #region 選択枠の調整
        /// <summary>
        /// 選択枠の座標調整
        /// </summary>
        private void AdjustsSelectFaramPosition()
        {
            // Keeps _selectPositon on a position that belongs to the current layout. If the
            // selection is not among the layout's positions it moves to a default, areaNo[0] for
            // some modes and position 0 for others. A move is announced through SelectAreaChanging
            // and SelectAreaChanged and is bracketed by Asr500PanTiltStandby calls; when the
            // position is already valid, nothing is raised or called.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AdjustsSelectFaramPosition()");
            // selectPositon holds the value on entry so the comparison at the end can tell whether
            // a case moved the selection; adjuestPosition starts equal to it, so every case that
            // breaks early leaves the selection as it was.
            int selectPositon = _selectPositon;
            //画面選択位置の修正用
            int adjuestPosition = _selectPositon;

            int nFrameNums = _imageCount;

            // The layout code is built from _imageCount, so areaNo matches _areaMode only when the
            // image count fits the mode. Every case that indexes areaNo needs at least as many
            // entries as it reads, for example 13 for ThirteenMode.
            nFrameNums = GetScreenCount(nFrameNums, _areaMode);

            // areaNo is fetched for every mode, including the ones whose case below tests literal
            // positions and never reads it.
            int[] areaNo = _screenComponent.GetAreaNo(nFrameNums);

            switch (_areaMode)
            {
                // Cases that read areaNo compare the selection with each listed position and fall
                // back to areaNo[0], the first position of the layout, when none matches.
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2] || _selectPositon == areaNo[3])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                // These modes test areaNo in the same way but fall back to position 0, not
                // areaNo[0]; the two give the same result only if the layout's first position is
                // 0.
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:

                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2] || _selectPositon == areaNo[3])
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.FiveMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2] || _selectPositon == areaNo[3] || _selectPositon == areaNo[4])
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;
                // FiveAMode and SixAMode test literal positions instead of areaNo: 0 to 4 for
                // FiveAMode, and the pairs 0–1, 8–9 and 16–17 for SixAMode, where each row of
                // positions starts 8 higher than the one before.
                case AreaModeType.FiveAMode:
                    if (_selectPositon == 0 || _selectPositon == 1 || _selectPositon == 2 || _selectPositon == 3 || _selectPositon == 4)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;
                case AreaModeType.SixAMode:
                    if (_selectPositon == 0 || _selectPositon == 1 || _selectPositon == 8 || _selectPositon == 9 || _selectPositon == 16 || _selectPositon == 17)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2] || _selectPositon == areaNo[3] || _selectPositon == areaNo[4] || _selectPositon == areaNo[5])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                // Any position from 0 to 7 inclusive is kept, so a selection of 8 is reset to 0.
                case AreaModeType.EightAMode:
                    if ((_selectPositon >= 0) && (_selectPositon <= 7))
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                // EightBMode inverts the test: the listed positions are the ones that force a
                // reset, and any other value is kept. They are exactly the positions from 0 to 15
                // missing from the EightBMode list in AcquiresReplayTime ({0, 3, 7, 11, 12, 13,
                // 14, 15}), so a selection of 5 becomes 0 while 3 stays; values above 15 are also
                // kept.
                case AreaModeType.EightBMode:
                    if (_selectPositon != 1 && _selectPositon != 2 && _selectPositon != 4 && _selectPositon != 5 && _selectPositon != 6 && _selectPositon != 8 && _selectPositon != 9 && _selectPositon != 10)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                // Same inverted form: 5, 6, 7, 9, 10, 11, 13 and 14 are the positions from 0 to 15
                // absent from the EightCMode list {0, 1, 2, 3, 4, 8, 12, 15}.
                case AreaModeType.EightCMode:
                    if (_selectPositon != 5 && _selectPositon != 6 && _selectPositon != 7 && _selectPositon != 9 && _selectPositon != 10 && _selectPositon != 11 && _selectPositon != 13 && _selectPositon != 14)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2] || _selectPositon == areaNo[3] || _selectPositon == areaNo[4]
        || _selectPositon == areaNo[5] || _selectPositon == areaNo[6] || _selectPositon == areaNo[7] || _selectPositon == areaNo[8])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                // The Twelve and Sixteen modes accept blocks of positions in which each row starts
                // 8 higher than the one before: TwelveAMode takes 3 per row over 4 rows,
                // TwelveBMode 4 per row over 3 rows, and SixteenMode 4 by 4. For SixteenMode, 11
                // is kept but 4 is reset to 0.
                case AreaModeType.TwelveAMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 2))
                        || ((_selectPositon >= 8) && (_selectPositon <= 10))
                        || ((_selectPositon >= 16) && (_selectPositon <= 18))
                        || ((_selectPositon >= 24) && (_selectPositon <= 26)))
                    {
                        break;
                    }
                    adjuestPosition = 0;

                    break;

                case AreaModeType.TwelveBMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 3))
                        || ((_selectPositon >= 8) && (_selectPositon <= 11))
                        || ((_selectPositon >= 16) && (_selectPositon <= 19)))
                    {
                        break;
                    }
                    adjuestPosition = 0;

                    break;

                // ThirteenAMode and ThirteenBMode use the inverted form: only 1, 4 and 5 (A) or
                // 10, 11 and 14 (B) force a reset. These are the gaps within 0 to 15 in their
                // lists in AcquiresReplayTime.
                case AreaModeType.ThirteenAMode:
                    if (_selectPositon != 1 && _selectPositon != 4 && _selectPositon != 5)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.ThirteenBMode:
                    if (_selectPositon != 10 && _selectPositon != 11 && _selectPositon != 14)
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.SixteenMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 3))
                        || ((_selectPositon >= 8) && (_selectPositon <= 11))
                        || ((_selectPositon >= 16) && (_selectPositon <= 19))
                        || ((_selectPositon >= 24) && (_selectPositon <= 27)))
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                // TwentyFive, ThirtySix and FortyNine follow the same step-of-8 pattern with 5, 6
                // and 7 positions per row; FortyNineMode accepts positions up to 54.
                case AreaModeType.TwentyFiveMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 4))
                        || ((_selectPositon >= 8) && (_selectPositon <= 12))
                        || ((_selectPositon >= 16) && (_selectPositon <= 20))
                        || ((_selectPositon >= 24) && (_selectPositon <= 28))
                        || ((_selectPositon >= 32) && (_selectPositon <= 36)))
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.ThirtySixMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 5))
                        || ((_selectPositon >= 8) && (_selectPositon <= 13))
                        || ((_selectPositon >= 16) && (_selectPositon <= 21))
                        || ((_selectPositon >= 24) && (_selectPositon <= 29))
                        || ((_selectPositon >= 32) && (_selectPositon <= 37))
                        || ((_selectPositon >= 40) && (_selectPositon <= 45)))
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                case AreaModeType.FortyNineMode:
                    if (((_selectPositon >= 0) && (_selectPositon <= 6))
                        || ((_selectPositon >= 8) && (_selectPositon <= 14))
                        || ((_selectPositon >= 16) && (_selectPositon <= 22))
                        || ((_selectPositon >= 24) && (_selectPositon <= 30))
                        || ((_selectPositon >= 32) && (_selectPositon <= 38))
                        || ((_selectPositon >= 40) && (_selectPositon <= 46))
                        || ((_selectPositon >= 48) && (_selectPositon <= 54)))
                    {
                        break;
                    }
                    adjuestPosition = 0;
                    break;

                // HimaMode always resets to 0, so any nonzero selection is moved and the events
                // fire.
                case AreaModeType.HimaMode:
                    adjuestPosition = 0;
                    break;

                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2]
                        || _selectPositon == areaNo[3]  || _selectPositon == areaNo[4]  || _selectPositon == areaNo[5]  || _selectPositon == areaNo[6])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                case AreaModeType.TenMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2]
                        || _selectPositon == areaNo[3] || _selectPositon == areaNo[4] || _selectPositon == areaNo[5]
                        || _selectPositon == areaNo[6] || _selectPositon == areaNo[7] || _selectPositon == areaNo[8]
                         || _selectPositon == areaNo[9])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                case AreaModeType.ThirteenMode:
                    if (_selectPositon == areaNo[0] || _selectPositon == areaNo[1] || _selectPositon == areaNo[2]
                        || _selectPositon == areaNo[3] || _selectPositon == areaNo[4] || _selectPositon == areaNo[5]
                        || _selectPositon == areaNo[6] || _selectPositon == areaNo[7] || _selectPositon == areaNo[8]
                        || _selectPositon == areaNo[9] || _selectPositon == areaNo[10] || _selectPositon == areaNo[11]
                        || _selectPositon == areaNo[12])
                    {
                        break;
                    }
                    adjuestPosition = areaNo[0];
                    break;

                // OneMode and SixtyFourMode keep whatever position is selected.
                case AreaModeType.OneMode:
                    break;

                case AreaModeType.SixtyFourMode:
                    break;

                // A mode without a case of its own is logged and resets the selection to 0.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AdjustsSelectFaramPosition ERROR()");
                    adjuestPosition = 0;
                    break;
            }
            // SelectAreaChanging fires while _selectPositon still holds the old position, and
            // Asr500PanTiltStandby is called with it and 0. Only then is the field updated, so
            // SelectAreaChanged handlers and the second Asr500PanTiltStandby call (with 1) see the
            // new position; reordering these steps would hand each side the wrong position. Both
            // events are raised with null EventArgs.
            if (selectPositon != adjuestPosition)
            {
                // [Logic]番地非表示指示
                if (SelectAreaChanging != null)
                {
                    SelectAreaChanging(this, null);
                }
                // レート解除
                this.Asr500PanTiltStandby(_selectPositon, 0);

                _selectPositon = adjuestPosition;
                // [Logic]番地表示指示
                if (SelectAreaChanged != null)
                {
                    SelectAreaChanged(this, null);
                }
                // レート解除
                this.Asr500PanTiltStandby(_selectPositon, 1);

            }
        }
        #endregion

        #region 時刻取得系

        /// <summary>
        /// 再生時刻取得
        /// </summary>
        /// <returns>AsDateTime型の日時</returns>
        private AsDateTime AcquiresReplayTime()
        {
            // Returns the frame time of the first panel in the current layout whose video control
            // exists and gives a non-null FrameDate, converted for the equipment's time zone for
            // ASR500 and VI equipment. Panels are visited in the order of the area list built by
            // the switch, from layout codes or from literal position lists for the Eight, Twelve,
            // Thirteen A/B and Hima modes. It returns null when no panel has a time, and also when
            // reading or converting the time throws.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresReplayTime()");
             IVideoActiveX iVideoActiveX;
             int[] areaIds;
             switch (_areaMode)
             {
                 // OneMode looks only at the currently selected panel.
                 case AreaModeType.OneMode:
                     areaIds = new int[] { _selectPositon };
                     break;

                 case AreaModeType.TwoAMode:
                     areaIds = _screenComponent.GetAreaNo(201);
                     break;

                 case AreaModeType.TwoBMode:
                     areaIds = _screenComponent.GetAreaNo(202);
                     break;

                 case AreaModeType.FourMode:
                     areaIds = _screenComponent.GetAreaNo(4);
                     break;

                 case AreaModeType.FourAMode:
                     areaIds = _screenComponent.GetAreaNo(401);
                     break;

                 case AreaModeType.FourBMode:
                     areaIds = _screenComponent.GetAreaNo(402);
                     break;

                 case AreaModeType.FourCMode:
                     areaIds = _screenComponent.GetAreaNo(403);
                     break;

                 case AreaModeType.FourDMode:
                     areaIds = _screenComponent.GetAreaNo(404);
                     break;

                 case AreaModeType.FourEMode:
                     areaIds = _screenComponent.GetAreaNo(405);
                     break;

                 case AreaModeType.FourMMode:
                     areaIds = _screenComponent.GetAreaNo(406);
                     break;

                 // FiveAMode and FiveMode share layout code 5.
                 case AreaModeType.FiveAMode:
                 case AreaModeType.FiveMode:
                     areaIds = _screenComponent.GetAreaNo(5);
                     break;

                 case AreaModeType.SixAMode:
                     areaIds = _screenComponent.GetAreaNo(601);
                     break;

                 case AreaModeType.SixBMode:
                     areaIds = _screenComponent.GetAreaNo(602);
                     break;

                 case AreaModeType.SixMode:
                     areaIds = _screenComponent.GetAreaNo(6);
                     break;

                 case AreaModeType.SixCMode:
                     areaIds = _screenComponent.GetAreaNo(603);
                     break;

                 // For the Eight, Twelve and Thirteen A/B modes, these lists hold the positions
                 // that AdjustsSelectFaramPosition keeps for the same mode; for EightB, EightC and
                 // Thirteen A/B this holds within positions 0 to 15.
                 case AreaModeType.EightAMode:
                     areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                     break;

                 case AreaModeType.EightBMode:
                     areaIds = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                     break;

                 case AreaModeType.EightCMode:
                     areaIds = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                     break;

                 case AreaModeType.NineMode:
                     areaIds = _screenComponent.GetAreaNo(9);
                     break;

                 case AreaModeType.NineEtcMode:
                     areaIds = _screenComponent.GetAreaNo(999);
                     break;

                 case AreaModeType.TwelveAMode:
                     areaIds = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                     break;

                 case AreaModeType.TwelveBMode:
                     areaIds = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                     break;

                 case AreaModeType.ThirteenAMode:
                     areaIds = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                     break;

                 case AreaModeType.ThirteenBMode:
                     areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                     break;

                 case AreaModeType.SixteenMode:
                     areaIds = _screenComponent.GetAreaNo(16);
                     break;

                 case AreaModeType.TwentyFiveMode:
                     areaIds = _screenComponent.GetAreaNo(25);
                     break;

                 case AreaModeType.ThirtySixMode:
                     areaIds = _screenComponent.GetAreaNo(36);
                     break;

                 case AreaModeType.FortyNineMode:
                     areaIds = _screenComponent.GetAreaNo(49);
                     break;

                 case AreaModeType.SixtyFourMode:
                     areaIds = _screenComponent.GetAreaNo(64);
                     break;

                 // HimaMode scans positions 0 to 19 in order.
                 case AreaModeType.HimaMode:
                     areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                     break;

                 case AreaModeType.ThreeAMode:
                     areaIds = _screenComponent.GetAreaNo(301);
                     break;

                 case AreaModeType.ThreeBMode:
                     areaIds = _screenComponent.GetAreaNo(302);
                     break;

                 case AreaModeType.ThreeCMode:
                     areaIds = _screenComponent.GetAreaNo(303);
                     break;

                 case AreaModeType.SevenMode:
                     areaIds = _screenComponent.GetAreaNo(7);
                     break;

                 case AreaModeType.SevenAMode:
                     areaIds = _screenComponent.GetAreaNo(701);
                     break;

                 case AreaModeType.TenMode:
                     areaIds = _screenComponent.GetAreaNo(10);
                     break;

                 case AreaModeType.ThirteenMode:
                     areaIds = _screenComponent.GetAreaNo(13);
                     break;

                 default:
                     APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresReplayTime() ERROR");
                     areaIds = null;
                     break;
             }
            #region 各項目ごとの時間取得
            // Areas are tried in list order, and the loop ends at the first area whose control
            // exists and returns a non-null FrameDate. A null control from
            // GetIVideoActiveXOfSpecifiedArea or a null FrameDate moves on to the next area.
            foreach (int areaId in areaIds)
            {
                iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaId);

                if (iVideoActiveX != null)
                {
                    try
                    {
                        // An exception anywhere in this block, including FindSystemTimeZoneById
                        // failing to find a zone id, is logged and makes the whole method return
                        // null at once, without trying the remaining areas.
                        AsDateTime frameDate = iVideoActiveX.FrameDate;

                        // タイムゾーンの変換処理を追加
                        if (frameDate != null)
                        {
                            string iconType = "";

                            // 機器のアイコン種別を取得
                            iconType = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "IconType", null) as string;
                            // The IconType entry decides the conversion; a missing or non-string
                            // value leaves iconType null, which matches neither branch, so the raw
                            // FrameDate is returned.
                            if (iconType == "ASR500")
                            {
                                // IDに合ったタイムゾーンで表示用の時刻を作る
                                EquipmentModel emodel = getEquipmentModelInfo(iVideoActiveX.EquipmentId);
                                // For ASR500, emodel.TimeZone is an index matched against
                                // RegistIdx in timeZoneInfos. Without a model or a matching entry,
                                // the raw FrameDate is returned unchanged.
                                if (emodel != null)
                                {
                                    for (var i = 0; i < timeZoneInfos.Length; i++)
                                    {
                                        if (timeZoneInfos[i].RegistIdx == emodel.TimeZone)
                                        {
                                            // IDに合ったタイムゾーン情報を取得
                                            TimeZoneInfo timeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[i].TimeZoneID);

                                            // 補正時間を差分時間へ作り変える(int型で分だけにして)
                                            TimeSpan spanTime = new TimeSpan(timeZone.BaseUtcOffset.Hours, timeZone.BaseUtcOffset.Minutes, 0);

                                            // 指定のタイムゾーンに差分時間を足して時刻を再作成
                                            DateTime localHour = iVideoActiveX.FrameDate.Gmt + spanTime;
                                            // Daylight saving is detected by comparing two
                                            // conversions of the same GMT time: localHour adds
                                            // only the zone's base offset, while
                                            // ConvertTimeFromUtc also applies the zone's
                                            // adjustment rules, so the two differ only while an
                                            // adjustment is in effect. Example: with a base offset
                                            // of -5:00 and GMT 12:00, localHour is 07:00; if
                                            // ConvertTimeFromUtc gives 08:00, the flag is set.
                                            DateTime localHour2 = TimeZoneInfo.ConvertTimeFromUtc(iVideoActiveX.FrameDate.Gmt, timeZone);

                                            bool daylight = false;


                                            // 時刻の比較
                                            if (localHour.CompareTo(localHour2) != 0)
                                            {
                                                // サマータイムが設定されているタイムゾーンの場合
                                                // サマータイムの判定なしで計算すると、計算された時刻より1時間ズレて表示される
                                                // 夏時間として判定するようフラグ立て
                                                daylight = true;
                                            }

                                            // laps is the base offset in whole minutes, with
                                            // seconds dropped: +5:30 gives 5 * 60 + 30 = 330, and
                                            // -3:30 gives -3 * 60 + (-30) = -210, because TimeSpan
                                            // reports Hours and Minutes with the same sign.
                                            int laps = (timeZone.BaseUtcOffset.Hours * 60) + timeZone.BaseUtcOffset.Minutes;

                                            // The result is built from the GMT time, the offset in
                                            // minutes and the daylight flag, not from either
                                            // DateTime computed above. The break ends the search
                                            // at the first entry whose RegistIdx matches.
                                            frameDate = new AsDateTime(iVideoActiveX.FrameDate.Gmt, laps, daylight);

                                            break;
                                        }
                                    }
                                }
                            }
                            else if (iconType == "VI")
                            {
                                // For VI equipment, emodel.TimeZone is used directly as a UTC
                                // offset in minutes, unlike the ASR500 branch where it is an
                                // index, and the time comes from NowFrameDate instead of
                                // FrameDate. Example: TimeZone 540 with NowFrameDate.Gmt at 00:00
                                // gives localHour 09:00.
                                EquipmentModel emodel = getEquipmentModelInfo(iVideoActiveX.EquipmentId);
                                if (emodel != null)
                                {
                                    bool daylight = false;

                                    // タイムゾーンを作る
                                    TimeSpan zone = new TimeSpan(0, emodel.TimeZone, 0);

                                    // 時刻を再作成
                                    DateTime localHour = iVideoActiveX.NowFrameDate.Gmt + zone;

                                    // サマータイム情報へ返還
                                    if (emodel.TimeZoneArea != null && emodel.TimeZoneArea != "")
                                    {
                                        // The named system zone is asked about localHour only when
                                        // TimeZoneArea is set; a null or empty name leaves
                                        // daylight false.
                                        daylight = TimeZoneInfo.FindSystemTimeZoneById(emodel.TimeZoneArea).IsDaylightSavingTime(localHour);
                                    }

                                    // ここはVI→ASXの視聴なのでVIのフレーム日時を使用
                                    frameDate = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, emodel.TimeZone, daylight);
                                }
                            }
                            // Reached for any non-null FrameDate, converted or not, so the first
                            // area with a time ends the search.
                            return frameDate;
                        }
                    }
                    catch (Exception ERR)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "iVideoActiveX.FrameDateでエラー " + ERR.Message);
                        return null;
                    }
                }
            }
            if (areaIds != null)
            {
                areaIds.Initialize();
                areaIds = null;
            }
            // null here means no area in the list had a control with a non-null FrameDate,
            // including the case of an empty area list.
            return null;
            #endregion 各項目ごとの時間取得
        }

        /// <summary>
        /// 最も遅いエリアの時刻取得
        /// </summary>
        /// <returns>AsDateTime型の日時</returns>
        private AsDateTime AcquiresSlowestAreaTime()
        {
            // Finds the panel that is furthest behind. Among the layout's panels whose control
            // exists, has a non-null FrameDate and reports Status ACTIVE, it returns the time with
            // the earliest LocalTime. The area list comes from the same mapping as in
            // AcquiresReplayTime. Each candidate's time is taken from getAsr500FrameDate rather
            // than from FrameDate directly. There is no try/catch here, so an exception from a
            // control or from getAsr500FrameDate reaches the caller.
            APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresSlowestAreaTime()");
            IVideoActiveX iVideoActiveX;
            int[] areaIds;
            AsDateTime resultFrameDate;

            switch (_areaMode)
            {
                case AreaModeType.OneMode:
                    areaIds = new int[] { _selectPositon };
                    break;

                case AreaModeType.TwoAMode:
                    areaIds = _screenComponent.GetAreaNo(201);
                    break;

                case AreaModeType.TwoBMode:
                    areaIds = _screenComponent.GetAreaNo(202);
                    break;

                case AreaModeType.FourMode:
                    areaIds = _screenComponent.GetAreaNo(4);
                    break;

                case AreaModeType.FourAMode:
                    areaIds = _screenComponent.GetAreaNo(401);
                    break;

                case AreaModeType.FourBMode:
                    areaIds = _screenComponent.GetAreaNo(402);
                    break;

                case AreaModeType.FourCMode:
                    areaIds = _screenComponent.GetAreaNo(403);
                    break;

                case AreaModeType.FourDMode:
                    areaIds = _screenComponent.GetAreaNo(404);
                    break;

                case AreaModeType.FourEMode:
                    areaIds = _screenComponent.GetAreaNo(405);
                    break;

                case AreaModeType.FourMMode:
                    areaIds = _screenComponent.GetAreaNo(406);
                    break;

                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    areaIds = _screenComponent.GetAreaNo(5);
                    break;

                case AreaModeType.SixAMode:
                    areaIds = _screenComponent.GetAreaNo(601);
                    break;

                case AreaModeType.SixBMode:
                    areaIds = _screenComponent.GetAreaNo(602);
                    break;

                case AreaModeType.SixMode:
                    areaIds = _screenComponent.GetAreaNo(6);
                    break;

                case AreaModeType.SixCMode:
                    areaIds = _screenComponent.GetAreaNo(603);
                    break;

                case AreaModeType.EightAMode:
                    areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;

                case AreaModeType.EightBMode:
                    areaIds = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.EightCMode:
                    areaIds = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;

                case AreaModeType.NineMode:
                    areaIds = _screenComponent.GetAreaNo(9);
                    break;

                case AreaModeType.NineEtcMode:
                    areaIds = _screenComponent.GetAreaNo(999);
                    break;

                case AreaModeType.TwelveAMode:
                    areaIds = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;

                case AreaModeType.TwelveBMode:
                    areaIds = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThirteenAMode:
                    areaIds = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.ThirteenBMode:
                    areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;

                case AreaModeType.SixteenMode:
                    areaIds = _screenComponent.GetAreaNo(16);
                    break;

                case AreaModeType.TwentyFiveMode:
                    areaIds = _screenComponent.GetAreaNo(25);
                    break;

                case AreaModeType.ThirtySixMode:
                    areaIds = _screenComponent.GetAreaNo(36);
                    break;

                case AreaModeType.FortyNineMode:
                    areaIds = _screenComponent.GetAreaNo(49);
                    break;

                case AreaModeType.SixtyFourMode:
                    areaIds = _screenComponent.GetAreaNo(64);
                    break;

                case AreaModeType.HimaMode:
                    areaIds = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;

                case AreaModeType.ThreeAMode:
                    areaIds = _screenComponent.GetAreaNo(301);
                    break;

                case AreaModeType.ThreeBMode:
                    areaIds = _screenComponent.GetAreaNo(302);
                    break;

                case AreaModeType.ThreeCMode:
                    areaIds = _screenComponent.GetAreaNo(303);
                    break;

                case AreaModeType.SevenMode:
                    areaIds = _screenComponent.GetAreaNo(7);
                    break;

                case AreaModeType.SevenAMode:
                    areaIds = _screenComponent.GetAreaNo(701);
                    break;

                case AreaModeType.TenMode:
                    areaIds = _screenComponent.GetAreaNo(10);
                    break;

                case AreaModeType.ThirteenMode:
                    areaIds = _screenComponent.GetAreaNo(13);
                    break;

                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.DEBUG, "AcquiresSlowestAreaTime() ERROR");
                    areaIds = null;
                    break;
            }
            // resultFrameDate stays null when no panel qualifies, and the method then returns
            // null.
            resultFrameDate = null;

            foreach (int areaId in areaIds)
            {
                iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaId);
                if (iVideoActiveX != null)
                {
                    var tempFrameDate = iVideoActiveX.FrameDate;
                    // The null and ACTIVE checks use the raw FrameDate; the value compared below
                    // is the one getAsr500FrameDate returns for the same control.
                    if (tempFrameDate != null && iVideoActiveX.Status == VideoActiveXStatus.ACTIVE)
                    {
                        tempFrameDate = getAsr500FrameDate(iVideoActiveX);
                        // 初回取得の場合
                        if (resultFrameDate == null)
                        {
                            resultFrameDate = tempFrameDate;
                        }
                        // 取得済みの値がある場合
                        else
                        {
                            // 前回取得のほうが遅い場合
                            if (resultFrameDate.LocalTime > tempFrameDate.LocalTime)
                            {
                                // A later panel replaces the result only when its LocalTime is
                                // strictly earlier, so on a tie the panel visited first wins.
                                // Example: LocalTimes 10:00:05, 10:00:02 and 10:00:02 yield the
                                // second panel's time.
                                resultFrameDate = tempFrameDate;
                            }
                        }
                    }
                }
            }
            return resultFrameDate;
        }
        #endregion 時刻取得系

        #endregion メソッド
    }
}
