/*
 * Computes the size and top-left position of each image cell in the _area array of this user
 * control. The layout depends on the display mode in _areaMode, the alignment in _areaPosition
 * and, for several modes, whether _liveIPIndex equals INDEX_ZERO. Each call reads the control's
 * size once, resets _area, turns _imageCount into a screen count through GetScreenCount, and
 * fetches the screen-to-entry map areaNo from _screenComponent. The chosen mode then gets one cell
 * size from CalculateRatioOfThreeFour, derives a block origin from the alignment, and writes
 * width, height and location into _area, either by index arithmetic or through areaNo. _area is
 * the only field the method writes, and every field it reads is taken as it stands at the moment
 * of the call.
 */
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ImageAreaUC
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {

        /// <summary>
        /// This fills _area with the size and top-left position of every image cell for the current
        /// _areaMode and _areaPosition. Each case first gets one cell size from a per-cell budget,
        /// then picks a block origin by alignment, then places the cells relative to that origin
        /// with MARGIN_WIDTH and a fixed gap between them.
        /// </summary>
        private void CalculateAreaSizeAndPosition()
        {
            // Tracing runs at Debug level before any field is read, so this entry line is logged
            // even when a later step throws, for example when areaNo is too short for the chosen
            // mode.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "CalculateAreaSizeAndPosition()");

            // The cell size starts at zero and is filled only through the ref arguments of
            // CalculateRatioOfThreeFour. The four P modes never make that call, so on their path
            // both values stay zero and are never read.
            int widthOfImage = 0;
            int heightOfImage = 0;
            // countOfWidth and countOfHeight are shared by the sequential-grid cases.
            // countOfHeight starts at zero from this declaration and only one case runs per call,
            // so no case needs to reset it.
            int countOfWidth = 0;
            int countOfHeight = 0;
            // locationX and locationY hold the outer corner of the whole block before MARGIN_WIDTH
            // or any gap is added. An _areaPosition value that none of the inner switches lists
            // leaves them at zero, so such a value lays out exactly like Left.
            int locationX = 0;
            int locationY = 0;

            // The size is read once from this.Size at the moment of the call. Nothing here reacts
            // to later size changes.
            int areaWidth = this.Size.Width;
            // The budgets below are counted against the outer Size of the control, which WinForms
            // measures including any border, rather than against ClientSize.
            int areaHeight = this.Size.Height;

            // The "d" format writes the integer as plain decimal digits. A null format provider
            // makes .NET use the current culture, which affects only how a minus sign would be
            // written.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "◎◎◎CalculateAreaSizeAndPosition() this.Size.Width=" + this.Size.Width.ToString("d", null) +
                                                                                            ", this.Size.Height=" + this.Size.Height.ToString("d", null));
            // Within one call on one thread, this second trace carries the same numbers as the
            // first, because the locals were copied from Size just above.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "◎◎◎CalculateAreaSizeAndPosition() areaWidth=" + areaWidth.ToString("d", null) +
                                                                                            ", areaHeight=" + areaHeight.ToString("d", null));


            // The array is reset before any layout. Entries a case does not touch keep the state
            // this call leaves them in.
            _area.Initialize();

            //表示領域サイズ区分
            int screenCount = _imageCount;
            // The mode can change the screen count taken from _imageCount. The result is used only
            // to fetch areaNo.
            screenCount = GetScreenCount(screenCount, _areaMode);
            // areaNo maps screen order to an _area index. Cases that place cells through areaNo
            // read it up to the number of screens in their layout; a shorter array throws
            // IndexOutOfRangeException.
            int[] areaNo = _screenComponent.GetAreaNo(screenCount);

            // There is no default branch. A mode not listed here leaves _area exactly as
            // Initialize left it.
            switch (_areaMode)
            {

                // The call below receives the largest box one cell may use and writes the cell
                // size back through the two ref arguments. Nothing here clamps a negative budget,
                // so with a control narrower than 4 pixels the width passed in is negative.
                case AreaModeType.OneMode:
                    //1画面表示

        
                    CalculateRatioOfThreeFour(areaWidth - 4, areaHeight - 4, ref widthOfImage, ref heightOfImage);


                    // Left and Right set only locationX. locationY stays at zero, so only Center
                    // moves the block vertically. The same rule holds in every case below.
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            // Left places the block against the left edge. The only inset the
                            // cells then get comes from MARGIN_WIDTH, which is added when each
                            // entry's location is written rather than here.
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // The Center offset is the leftover space divided by PART_2. Integer
                            // division drops any remainder, so for a positive leftover the odd
                            // pixel stays on the right or bottom side.
                            locationX = (areaWidth - widthOfImage - 4) / PART_2;
                            // Vertical centering reserves the same 4 pixels as the height budget.
                            // For example, areaHeight 604 with heightOfImage 450 leaves 604 - 450
                            // - 4 = 150 pixels, which the division by PART_2 splits above and
                            // below the block.
                            locationY = (areaHeight - heightOfImage - 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            // The Right offset puts the block flush with the right edge: control
                            // width minus the image and the 4 reserved pixels.
                            locationX = areaWidth - widthOfImage - 4;
                            break;
                    }


                    // Every entry, not only the first, receives the single cell's rectangle.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Size and location come from the one rectangle computed above, so
                        // whichever entry is later shown fills the same cell. If _area has no
                        // entries, the loop body never runs and this mode writes nothing.
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                        // MARGIN_WIDTH is added at write time, so locationX stays the block's
                        // outer corner. For example, Right alignment with areaWidth 804 and
                        // widthOfImage 600 gives 804 - 600 - 4 = 200, and the entry's X becomes
                        // 200 + MARGIN_WIDTH.
                        _area[i].locationX = locationX + MARGIN_WIDTH;
                        _area[i].locationY = locationY + MARGIN_WIDTH;
                    }
                    break;

                // This mode stacks two cells in one column. The width budget keeps the
                // single-column reserve of 4. The height budget reserves 6 for the two rows and
                // then divides by PART_2, so areaHeight 606 leaves 600 to be split.
                case AreaModeType.TwoAMode:
                    //2画面表示（縦）

                    CalculateRatioOfThreeFour(areaWidth - 4, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage - 4) / PART_2;
                            // Center subtracts both rows, heightOfImage * PART_2, together with
                            // the same 6 pixels the budget reserved, so the stacked pair is
                            // centered as one block.
                            locationY = (areaHeight - heightOfImage * PART_2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            // Right needs only one column width, because both slots share the same
                            // X.
                            locationX = areaWidth - widthOfImage - 4;
                            break;
                    }


                    //--------------------------------
                    //Live Top
                    //--------------------------------
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Every entry gets the single cell size on both paths. Only the positions
                        // depend on _liveIPIndex, and on the INDEX_ZERO path they are written
                        // after this loop ends.
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // When _liveIPIndex differs from INDEX_ZERO, index 0 takes the first slot
                        // and every other index shares the second slot's position.
                        if (_liveIPIndex != INDEX_ZERO)
                        {
                            // On this path all entries share one X, because both slots lie in a
                            // single column.
                            _area[i].locationX = locationX + MARGIN_WIDTH;


                            if (i == 0)
                            {

                                // Index 0 takes the top slot directly, without going through
                                // areaNo.
                                _area[i].locationY = locationY + MARGIN_WIDTH;

                            }
                            else
                            {

                                // The second slot sits one image height plus FRAME_WIDTH below the
                                // first. For example, with locationY 0 and heightOfImage 300 its Y
                                // is 300 + FRAME_WIDTH + MARGIN_WIDTH. Every index above 0 gets
                                // this same value, so those entries overlap exactly.
                                _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                            }
                        }
                    }
                
                
                    //--------------------------------
                    //Main Top
                    //--------------------------------

                    if (_liveIPIndex == INDEX_ZERO)
                    {
                        // On this path only the areaNo entries get positions. Every other entry
                        // keeps the size from the loop above and its location from Initialize.
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        // On this path the vertical inset is PART_2 rather than MARGIN_WIDTH, and
                        // only the entries named by areaNo move. If areaNo names the same entry
                        // twice, the second write decides where it ends up.
                        _area[areaNo[0]].locationY = locationY + PART_2;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + MARGIN_WIDTH;
                        // Measured from the first slot's top of locationY + PART_2, this top lies
                        // a further heightOfImage + PART_2 down.
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + (heightOfImage + PART_2) + PART_2;
                    }
                    
                    break;

                // This mode puts two cells side by side. The width budget reserves 6 for two
                // columns and divides by PART_2. The height budget reserves 4 and is also divided
                // by PART_2, which leaves room for the Main path below to give each cell
                // heightOfImage * PART_2.
                case AreaModeType.TwoBMode:
                    //2画面表示（横）

                    CalculateRatioOfThreeFour((areaWidth - 6) / PART_2, (areaHeight - 4) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // Center X subtracts both columns and the 6-pixel reserve. Center Y
                            // subtracts heightOfImage * PART_2 plus 4, which centers the taller
                            // cells of the Main path. Cells of the live path keep heightOfImage
                            // and start at the top of that band.
                            locationX = (areaWidth - widthOfImage * PART_2 - 6) / PART_2;
                            locationY = (areaHeight - heightOfImage * PART_2 - 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            // For example, areaWidth 1206 with widthOfImage 600 gives 1206 - 1200
                            // - 6 = 0, so the block starts at the left edge.
                            locationX = areaWidth - widthOfImage * PART_2 - 6;
                            break;
                    }


                    //--------------------------------
                    //Live Left
                    //--------------------------------
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Both paths first give every entry the one-cell size. The INDEX_ZERO path
                        // then replaces the height for the two entries it places.
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        if (_liveIPIndex != INDEX_ZERO)
                        {
                            // On the live path every entry shares one row, so only X separates
                            // index 0 from the rest.
                            _area[i].locationY = locationY + MARGIN_WIDTH;

                            if (i == 0)
                            {

                                _area[i].locationX = locationX + MARGIN_WIDTH;

                            }
                            else
                            {

                                // Every entry after index 0 sits in the right slot: one image
                                // width plus PART_2 * 2 past the origin, with no MARGIN_WIDTH
                                // added. For example, with locationX 0 and widthOfImage 400 the X
                                // is 400 + PART_2 * 2.
                                _area[i].locationX = locationX + widthOfImage + PART_2 * 2;
                            }
                        }
                    }

                    //--------------------------------
                    //Main Left
                    //--------------------------------
                    if (_liveIPIndex == INDEX_ZERO)
                    {
                        // Cells placed on this path take height heightOfImage * PART_2, while
                        // cells on the live path keep heightOfImage.
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        // The Y inset on this path is PART_2, the same inset the TwoAMode Main
                        // path uses.
                        _area[areaNo[0]].locationY = locationY + PART_2;
                        _area[areaNo[0]].width = widthOfImage; 
                        _area[areaNo[0]].height = heightOfImage * PART_2;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) + PART_2;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + PART_2;
                        _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                        // Both placed cells end up heightOfImage * PART_2 tall, which spends the
                        // height budget that was divided by PART_2 above.
                        _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * PART_2;
                    }

                    break;

                // Five mode values share this one two-by-two layout. Nothing inside the case reads
                // _areaMode again, so all five leave _area identical for the same size, alignment
                // and _liveIPIndex.
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                    //4画面表示



                    CalculateRatioOfThreeFour((areaWidth - 6) / PART_2, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);



                    // Both directions reserve 6 pixels for two cells, matching the budget above.
                    // For example, areaWidth 1006 with widthOfImage 500 gives a Center X of (1006
                    // - 1000 - 6) / PART_2 = 0.
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * PART_2 - 6) / PART_2;
                            locationY = (areaHeight - heightOfImage * PART_2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * PART_2 - 6;
                            break;
                    }



                    for (int i = 0; i < _area.Length; i++)
                    {
                        // Size goes to every entry on both paths. The INDEX_ZERO branch below
                        // changes only locations.
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        if (_liveIPIndex != INDEX_ZERO)
                        {
                            // Column 0 lands at locationX + MARGIN_WIDTH, and each further column
                            // steps by widthOfImage + FRAME_WIDTH. This is the same step the
                            // INDEX_ZERO branch uses.
                            _area[i].locationX = locationX + (i % PART_2) * (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                            // The row comes from i / 8, so indices below 8 take the first row and
                            // the next row starts at 8. The column comes from i % PART_2, which is
                            // computed on the line above.
                            if (i / 8 % PART_2 == 0)
                            {

                                // In the first row, Y is just the origin plus MARGIN_WIDTH.
                                _area[i].locationY = locationY + MARGIN_WIDTH;

                            }
                            else
                            {

                                // The second row lies one image height and FRAME_WIDTH below the
                                // first. Whether an index lands here depends only on i / 8 and
                                // PART_2, not on i % PART_2.
                                _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                            }
                        }
                    }


                    if (_liveIPIndex == INDEX_ZERO)
                    {
                        // This branch runs only when the loop above wrote no positions, so these
                        // four writes are the only locations set in this mode. The order is
                        // top-left, top-right, bottom-left, bottom-right for areaNo[0],
                        // areaNo[SCREEN_NO_ONE], areaNo[2] and areaNo[3].
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[3]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                    }
                    
                    break;

                // This mode puts four cells in one row. The width budget reserves 10 for four
                // columns, and the height budget also divides by 4. That is why the cell height
                // written below is heightOfImage * 4.
                case AreaModeType.FourEMode:
                    //4画面表示

                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 4) / 4, ref widthOfImage, ref heightOfImage);



                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // Center Y subtracts heightOfImage * 4 and 4, which is the full height
                            // of one of these tall cells plus the reserve.
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            // For example, areaWidth 1010 with widthOfImage 250 gives 1010 - 1000
                            // - 10 = 0.
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }


                    // Each of the four cells is one column wide and heightOfImage * 4 tall. This
                    // matches the height budget, which divided the usable height by 4. For
                    // example, an areaHeight of 964 gives a budget of (964 - 4) / 4 = 240.
                    _area[areaNo[0]].width = widthOfImage;
                    // Only the four entries named by areaNo get a size or a position in this mode.
                    // Every other entry keeps the state Initialize left it in.
                    _area[areaNo[0]].height = heightOfImage * 4;
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * 4;
                    // Columns step by widthOfImage + FRAME_WIDTH. For example, with widthOfImage
                    // 200 the four X values are locationX plus 0, 200 + FRAME_WIDTH, 400 +
                    // FRAME_WIDTH * 2 and 600 + FRAME_WIDTH * 3, each with MARGIN_WIDTH added.
                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage * 4;
                    _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * 2 + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage * 4;
                    _area[areaNo[3]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * 3 + MARGIN_WIDTH;
                    _area[areaNo[3]].locationY = locationY + MARGIN_WIDTH;

                    break;

                // Three cells sit in the top row and one in the second row, each row leaving
                // INFOBAR_HIGHT free above it. The width budget divides the full width by 3. The
                // height budget halves the height and then takes off INFOBAR_HIGHT. Neither
                // direction reserves gap pixels.
                case AreaModeType.FourMMode:
                    //4画面表示

                    CalculateRatioOfThreeFour(areaWidth / 3, areaHeight / PART_2 - INFOBAR_HIGHT, ref widthOfImage, ref heightOfImage);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // Center removes only the three widths, with no gap reserve. For
                            // example, areaWidth 900 with widthOfImage 300 gives 0. Center Y
                            // removes two image heights but not INFOBAR_HIGHT, which the Y values
                            // below add back.
                            locationX = (areaWidth - widthOfImage * 3) / PART_2;
                            locationY = (areaHeight - heightOfImage * PART_2) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3;
                            break;
                    }


                    // Every entry gets the cell size, but placement below goes by fixed indices 0
                    // to 3 rather than through areaNo.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                    }

                    // Every Y position includes INFOBAR_HIGHT because the height budget subtracted
                    // it. No gaps are reserved in this mode, so cells abut at multiples of
                    // widthOfImage.
                    _area[0].locationX = locationX;
                    // These cells sit flush with the origin, with no MARGIN_WIDTH added.
                    _area[0].locationY = locationY + INFOBAR_HIGHT;

                    _area[1].locationX = locationX + widthOfImage;
                    _area[1].locationY = locationY + INFOBAR_HIGHT;

                    _area[2].locationX = locationX + widthOfImage * 2;
                    // Entry 2 fills the third column. Its right edge is locationX + widthOfImage *
                    // 3, which Right alignment puts exactly on the control's right edge.
                    _area[2].locationY = locationY + INFOBAR_HIGHT;

                    // The fourth cell sits under the middle column, one image width in from the
                    // block origin.
                    _area[3].locationX = locationX + widthOfImage;
                    // This row's Y is exactly heightOfImage below the first row's Y, so no
                    // INFOBAR_HIGHT band is inserted between the two rows.
                    _area[3].locationY = locationY + heightOfImage + INFOBAR_HIGHT;

                    break;

                // This mode uses a three-by-three budget. Both directions reserve PART_2 * 4 for
                // three cells before dividing by 3, and the Center and Right formulas subtract the
                // same reserve.
                case AreaModeType.FiveMode:
                    //5画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    _area[areaNo[0]].width = widthOfImage;
                    // The first two columns span three rows plus 4 pixels. The right column holds
                    // three single cells stacked at steps of heightOfImage + FRAME_WIDTH.
                    _area[areaNo[0]].height = heightOfImage * 3 + 4;
                    // Five areaNo entries are read in turn. If areaNo is too short, the exception
                    // comes partway through, after the earlier entries of _area have already been
                    // changed.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * 3 + 4;
                    // The second tall column starts one step of widthOfImage + FRAME_WIDTH to the
                    // right of the first.
                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage;
                    // The three right-column cells share this X, (widthOfImage + FRAME_WIDTH) *
                    // PART_2 past the origin, and differ only in Y.
                    _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage;
                    _area[areaNo[3]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    // The middle right cell sits one step of heightOfImage + FRAME_WIDTH down. The
                    // cell after it multiplies the same step by PART_2.
                    _area[areaNo[3]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                    _area[areaNo[4]].width = widthOfImage;
                    _area[areaNo[4]].height = heightOfImage;
                    _area[areaNo[4]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                    break;

                // The layout uses five unit columns and six unit rows. The width budget reserves 6
                // and divides by 5. The height budget reserves PART_2 * 4 and divides by 6. Both
                // Center formulas subtract the same amounts.
                case AreaModeType.FiveAMode:
                    //5画面表示

                    CalculateRatioOfThreeFour((areaWidth - 6) / 5, (areaHeight - PART_2 * 4) / 6, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 5 - 6) / PART_2;
                            // For example, areaHeight 610 with heightOfImage 100 leaves 610 - 600
                            // - PART_2 * 4 pixels, which the division by PART_2 splits above and
                            // below.
                            locationY = (areaHeight - heightOfImage * 6 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 5 - 6;
                            // For example, areaWidth 506 with widthOfImage 100 gives 506 - 500 - 6
                            // = 0.
                            break;
                    }



                    // Fixed indices are used here and areaNo is ignored, so _area needs at least
                    // five entries. The layout is a unit grid five cells wide and six tall.
                    // Entries 0 and 1 each take three by three units, stacked in the left three
                    // columns, and entries 2, 3 and 4 each take two by two units, stacked in the
                    // right two columns.
                    _area[0].width = widthOfImage * 3;
                    _area[0].height = heightOfImage * 3;
                    _area[0].locationX = locationX + MARGIN_WIDTH;
                    _area[0].locationY = locationY + MARGIN_WIDTH;

                    _area[SCREEN_NO_ONE].width = widthOfImage * 3;
                    _area[SCREEN_NO_ONE].height = heightOfImage * 3 + PART_2;
                    _area[SCREEN_NO_ONE].locationX = locationX + MARGIN_WIDTH;
                    // Entry 1 starts below entry 0's three unit rows. The extra PART_2 added to
                    // its height lets it reach the bottom of the six-unit column.
                    _area[SCREEN_NO_ONE].locationY = locationY + heightOfImage * 3 + PART_2 * 2;

                    _area[2].width = widthOfImage * PART_2;
                    _area[2].height = heightOfImage * PART_2;
                    // The right-column X has no MARGIN_WIDTH. It is three unit widths plus PART_2
                    // * 2 from the origin, and all three right entries share it.
                    _area[2].locationX = locationX + widthOfImage * 3 + PART_2 * 2;
                    _area[2].locationY = locationY + MARGIN_WIDTH;

                    _area[3].width = widthOfImage * PART_2;
                    _area[3].height = heightOfImage * PART_2;
                    _area[3].locationX = locationX + widthOfImage * 3 + PART_2 * 2;
                    // The middle right entry starts two unit heights plus PART_2 * 2 below the
                    // origin, so it follows entry 2 with a gap set by PART_2.
                    _area[3].locationY = locationY + heightOfImage * 2 + PART_2 * 2;

                    _area[4].width = widthOfImage * PART_2;
                    _area[4].height = heightOfImage * PART_2;
                    _area[4].locationX = locationX + widthOfImage * 3 + PART_2 * 2;
                    // The bottom right entry starts four unit heights plus PART_2 * 3 below the
                    // origin. Its height of heightOfImage * PART_2 is written like that of entries
                    // 2 and 3.
                    _area[4].locationY = locationY + heightOfImage * 4 + PART_2 * 3;

                    break;

                // This mode uses two columns by three rows. The width budget reserves PART_2 * 3
                // and divides by PART_2. The height budget reserves PART_2 * 4 and divides by 3.
                // The Center and Right formulas subtract the same reserves.
                case AreaModeType.SixAMode:
                    //6画面表示（縦）

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 3) / PART_2, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 2 - PART_2 * 3) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 2 - PART_2 * 3;
                            break;
                    }


                    // Every entry gets the cell size. Positions go only to the six fixed indices
                    // below, whatever _liveIPIndex holds.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                    }

                    // These fixed indices 0, 1, 8, 9, 16 and 17 follow the eight-per-row layout:
                    // row r of the grid starts at index 8 * r. Any other entry keeps only a size
                    // and no position from this case.
                    _area[0].locationX = locationX + MARGIN_WIDTH;
                    _area[0].locationY = locationY + MARGIN_WIDTH;

                    // The second column steps right by widthOfImage + PART_2, while the rows below
                    // step down by heightOfImage + FRAME_WIDTH.
                    _area[SCREEN_NO_ONE].locationX = locationX + widthOfImage + PART_2 + MARGIN_WIDTH;
                    _area[SCREEN_NO_ONE].locationY = locationY + MARGIN_WIDTH;

                    _area[8].locationX = locationX + MARGIN_WIDTH;
                    // Index 8 opens the second row, following the same i / 8 row rule that the
                    // FourMode and NineMode loops use.
                    _area[8].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    _area[9].locationX = locationX + widthOfImage + PART_2 + MARGIN_WIDTH;
                    _area[9].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    _area[16].locationX = locationX + MARGIN_WIDTH;
                    // Row 2 lies (heightOfImage + FRAME_WIDTH) * PART_2 below the origin.
                    _area[16].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                    _area[17].locationX = locationX + widthOfImage + PART_2 + MARGIN_WIDTH;
                    _area[17].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                    break;

                // This mode lays out three columns by two rows. Its budget and alignment formulas
                // are the same as those of SixMode and ThreeAMode.
                case AreaModeType.SixBMode:
                    //6画面表示（横）

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                    }


                    // The live path places fixed indices 0-2 and 8-10. The other branch places
                    // areaNo[0] to areaNo[5] on the same 3 by 2 geometry, so both branches draw
                    // identical cells and differ only in which entries receive them.
                    if (_liveIPIndex != INDEX_ZERO)
                    {
                        _area[0].locationX = locationX + MARGIN_WIDTH;
                        _area[0].locationY = locationY + MARGIN_WIDTH;

                        _area[SCREEN_NO_ONE].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[SCREEN_NO_ONE].locationY = locationY + MARGIN_WIDTH;

                        _area[2].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[2].locationY = locationY + MARGIN_WIDTH;

                        // Index 8 starts the second row, following the same eight-per-row rule as
                        // SixAMode.
                        _area[8].locationX = locationX + MARGIN_WIDTH;
                        _area[8].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[9].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[9].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[10].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[10].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    }
                    else
                    {


                        // This branch reads six areaNo entries. An entry that areaNo names twice
                        // ends up at the last position written for it.
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[3]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[areaNo[4]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[areaNo[4]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[areaNo[5]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[5]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    }
                    break;

                // SixMode shares SixBMode's budget and grid but has no live branch, so the entries
                // it places always come from areaNo.
                case AreaModeType.SixMode:
                    //6画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    for (int i = 0; i < _area.Length; i++)
                    {
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                    }

                    // This mode always places cells through areaNo, whatever the value of
                    // _liveIPIndex. areaNo must hold at least six entries.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                    _area[areaNo[3]].locationX = locationX + MARGIN_WIDTH;
                    // Screens 3 to 5 form the second row, one step of heightOfImage + FRAME_WIDTH
                    // below the first.
                    _area[areaNo[3]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    _area[areaNo[4]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    _area[areaNo[5]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[5]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                    break;


                // The grid depends on _liveIPIndex. When it differs from INDEX_ZERO, the layout is
                // two columns by three rows. When it equals INDEX_ZERO, the layout is four
                // columns: three tall columns plus a right column of three single cells.
                case AreaModeType.SixCMode:
                    //6画面表示

                    if (_liveIPIndex != INDEX_ZERO)
                    {
                        //Live
                        CalculateRatioOfThreeFour((areaWidth - 6) / PART_2, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                        // Alignment here reserves 6 for two columns and PART_2 * 4 for three rows,
                        // matching this branch's budget only. The Main branch below computes its
                        // own size and origin.
                        switch (_areaPosition)
                        {
                            case AreaPositionType.Left:
                                locationX = 0;
                                break;

                            case AreaPositionType.Center:
                                locationX = (areaWidth - widthOfImage * 2 - 6) / PART_2;
                                locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                                break;

                            case AreaPositionType.Right:
                                locationX = areaWidth - widthOfImage * 2 - 6;
                                break;
                        }


                        // On this branch the six areaNo entries are the only ones written, each
                        // one cell in size. SixCMode has no loop over _area, so every other entry
                        // keeps the state Initialize left it in.
                        _area[areaNo[0]].width = widthOfImage;
                        _area[areaNo[0]].height = heightOfImage;
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                        _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage;
                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].width = widthOfImage;
                        _area[areaNo[2]].height = heightOfImage;
                        // Screens are placed row by row, two to a row, so areaNo[2] starts the
                        // second row at the left.
                        _area[areaNo[2]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[areaNo[3]].width = widthOfImage;
                        _area[areaNo[3]].height = heightOfImage;
                        _area[areaNo[3]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        _area[areaNo[4]].width = widthOfImage;
                        _area[areaNo[4]].height = heightOfImage;
                        _area[areaNo[4]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[4]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                        _area[areaNo[5]].width = widthOfImage;
                        _area[areaNo[5]].height = heightOfImage;
                        _area[areaNo[5]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        _area[areaNo[5]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    }
                    else
                    {
                        //Main
                        CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                        switch (_areaPosition)
                        {
                            case AreaPositionType.Left:
                                locationX = 0;
                                break;

                            case AreaPositionType.Center:
                                locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                                locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                                break;

                            case AreaPositionType.Right:
                                locationX = areaWidth - widthOfImage * 4 - 10;
                                break;
                        }


                        //--------------------------------
                        //Main
                        //--------------------------------
                        _area[areaNo[0]].width = widthOfImage;
                        // A tall cell spans three rows plus 4 pixels. For example, a height of 200
                        // gives 604.
                        _area[areaNo[0]].height = heightOfImage * 3 + 4;
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                        _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * 3 + 4;
                        // The three tall columns step by widthOfImage + FRAME_WIDTH. areaNo[3] to
                        // areaNo[5] share the fourth column's X, three steps from the origin.
                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].width = widthOfImage;
                        _area[areaNo[2]].height = heightOfImage * 3 + 4;
                        _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[3]].width = widthOfImage;
                        _area[areaNo[3]].height = heightOfImage;
                        _area[areaNo[3]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * 3 + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[4]].width = widthOfImage;
                        _area[areaNo[4]].height = heightOfImage;
                        _area[areaNo[4]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * 3 + MARGIN_WIDTH;
                        // The right column stacks at steps of heightOfImage + FRAME_WIDTH, so its
                        // three cells line up with the three budget rows that the tall columns
                        // span.
                        _area[areaNo[4]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[5]].width = widthOfImage;
                        _area[areaNo[5]].height = heightOfImage;
                        _area[areaNo[5]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * 3 + MARGIN_WIDTH;
                        _area[areaNo[5]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    }
                    break;


                // This mode uses four columns by two rows. The width budget reserves 10, and the
                // height budget reserves 6 before dividing by PART_2. These are the same reserves
                // the Center formulas subtract.
                case AreaModeType.EightAMode:
                    //8画面表示


                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }



                    // The bound is a fixed 8 rather than _area.Length, so only the first eight
                    // entries are sized and placed.
                    for (int i = 0; i < 8; i++)
                    {
                        // Cells are packed in index order, four to a row, and the loop stops at a
                        // fixed 8, so _area must hold at least eight entries. For example, i = 5
                        // gives column 1 and, once indices 0 to 3 have moved the row counter on,
                        // row 1.
                        countOfWidth = i % 4;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                        // For example, i = 5 with locationX 0 and widthOfImage 240 gives an X of
                        // 240 + PART_2 + MARGIN_WIDTH.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * countOfWidth + MARGIN_WIDTH;
                        // countOfHeight already holds this index's row, because it was raised
                        // after each earlier index that ended a row. For i = 0 to 3 it is still
                        // zero.
                        _area[i].locationY = locationY + (heightOfImage + PART_2) * countOfHeight + MARGIN_WIDTH;


                        // The row counter is raised after the fourth cell of a row is placed, so
                        // that cell stays in its own row and the next index starts a new one.
                        if (i % 4 == 3)
                        {
                            countOfHeight++;
                        }
                    }
                    break;


                // Both mode values share a four-by-four grid of sixteen one-cell entries. The
                // inner switch below is what tells them apart.
                case AreaModeType.EightBMode:
                case AreaModeType.EightCMode:
                    //16画面表示


                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // Both directions subtract four cells and 10 pixels, the same reserve
                            // the budget call above uses.
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }


                    // The loop runs over a fixed 16 indices, so _area must hold at least 16
                    // entries. Each index i lands in row i / 4, column i % 4.
                    for (int i = 0; i < 16; i++)
                    {
                        countOfWidth = i % 4;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                        // For example, i = 6 gives column 2, and because index 3 raised the
                        // counter once, it lands in row 1.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * countOfWidth + MARGIN_WIDTH;
                        _area[i].locationY = locationY + (heightOfImage + PART_2) * countOfHeight + MARGIN_WIDTH;


                        if (i % 4 == 3)
                        {
                            countOfHeight++;
                        }
                    }


                    // The shared 4 by 4 grid above is built the same way for both modes. This
                    // inner switch then applies the one oversized cell that tells them apart.
                    switch (_areaMode)
                    {
                        case AreaModeType.EightBMode:
                            // This runs after the grid loop and reads the width and height the
                            // loop wrote, so moving it above the loop would enlarge a zero size.
                            // The cell grows to three cells plus 4 pixels. For example, a width of
                            // 240 becomes 240 * 3 + 4 = 724.
                            _area[0].width = _area[0].width * 3 + 4;
                            // _area[0] is row 0, column 0, so the enlarged cell covers the
                            // top-left three-by-three cells: entries 0 to 2, 4 to 6 and 8 to 10.
                            // Those entries keep their own rectangles underneath it.
                            _area[0].height = _area[0].height * 3 + 4;

                            break;


                        case AreaModeType.EightCMode:
                            // The resize reads only _area[15]'s own loop values, and the move
                            // reads only _area[5], so these two steps do not depend on each
                            // other's order.
                            _area[15].width = _area[15].width * 3 + 4;
                            _area[15].height = _area[15].height * 3 + 4;
                            // _area[15] is enlarged to three by three cells and moved to the
                            // position the loop gave _area[5]. This reads _area[5] after the loop,
                            // so it must stay after the loop.
                            _area[15].locationX = _area[5].locationX;
                            // _area[5] is row 1, column 1 (5 / 4 = 1 and 5 % 4 = 1). The enlarged
                            // entry 15 therefore covers rows 1 to 3 and columns 1 to 3, over
                            // entries 5 to 7, 9 to 11 and 13 to 15.
                            _area[15].locationY = _area[5].locationY;

                            break;
                    }

                    break;


                // Two mode values share this three-by-three grid. Nothing inside the case reads
                // _areaMode again, so both produce the same layout.
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:

                    // Both directions reserve PART_2 * 4 and divide by 3, and the Center and Right
                    // formulas subtract the same amounts.
                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;
                        int xx = 0;

                        // Every entry is sized whatever _liveIPIndex holds. Positions come from
                        // the index formulas only on the live path.
                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        if (_liveIPIndex != INDEX_ZERO)
                        {
                            // The live path uses the same eight-per-row index layout as SixAMode
                            // and SixBMode. For example, i = 10 gives 10 % 8 % 3 = 2 and 10 / 8 =
                            // 1, which is row 1, column 2. Grid slots are therefore held by
                            // indices 0-2, 8-10 and 16-18.
                            xx = i % 8 % 3;
                            // The live path adds a literal 2 as the horizontal inset and steps
                            // columns by widthOfImage + PART_2, while rows step by heightOfImage +
                            // FRAME_WIDTH. Within each block of eight indices, offsets 3 to 5 wrap
                            // back to columns 0 to 2 and offsets 6 and 7 to columns 0 and 1, so
                            // they share positions with earlier indices in the same row.
                            _area[i].locationX = locationX + (widthOfImage + PART_2) * xx + 2;

                            // The row is i / 8 wrapped by % 3, so every index maps to one of the
                            // three rows. An index of 24 or more wraps back to row 0.
                            yy = i / 8 % 3;
                            if (yy == 0)
                            {
                                _area[i].locationY = locationY + MARGIN_WIDTH;
                            }
                            else if (yy == 1)
                            {
                                _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                            }
                            else
                            {
                                // Row 2 lies two image heights and two FRAME_WIDTH steps below the
                                // origin, both written as multiples of PART_2.
                                _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;
                            }
                        }
                    }

                    // The two branches below write the same nine positions. On the live path they
                    // run after the loop above, so they overwrite the loop's positions for every
                    // entry that areaNo names.
                    if (_liveIPIndex == INDEX_ZERO)
                    {
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[3]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[4]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[4]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[5]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[5]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[6]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[6]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                        _area[areaNo[7]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[7]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                        _area[areaNo[8]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        // The nine areaNo entries fill the grid in reading order, three to a row,
                        // with each row one step of heightOfImage + FRAME_WIDTH below the last.
                        _area[areaNo[8]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    }
                    else
                    {
                        _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[2]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;

                        _area[areaNo[3]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[3]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[4]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[4]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[5]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[5]].locationY = locationY + (heightOfImage + FRAME_WIDTH) + MARGIN_WIDTH;

                        _area[areaNo[6]].locationX = locationX + MARGIN_WIDTH;
                        _area[areaNo[6]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                        _area[areaNo[7]].locationX = locationX + (widthOfImage + FRAME_WIDTH) + MARGIN_WIDTH;
                        _area[areaNo[7]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;

                        _area[areaNo[8]].locationX = locationX + (widthOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                        _area[areaNo[8]].locationY = locationY + (heightOfImage + FRAME_WIDTH) * PART_2 + MARGIN_WIDTH;
                    }

                    break;


                // This mode uses three columns by four rows. The width budget reserves PART_2 * 4
                // and divides by 3. The height budget reserves 10 and divides by 4. The Center
                // formulas subtract the same amounts.
                case AreaModeType.TwelveAMode:
                    //12画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }

                    // This loop positions every entry by index alone, with no _liveIPIndex check
                    // and no areaNo lookup.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;
                        int xx = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // Cells are addressed in blocks of eight indices per row: the column is i
                        // % 8 % 3 and the row is i / 8. For example, i = 26 gives 26 % 8 = 2, so
                        // column 2, and 26 / 8 = 3, so row 3. The indices in use per row are
                        // therefore 0-2, 8-10, 16-18 and 24-26.
                        xx = i % 8 % 3;
                        // The horizontal inset here is a literal 2, as on the NineMode live path.
                        // Offsets 3 to 7 of each eight-index block wrap onto columns 0 to 2 again.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * xx + 2;

                        yy = i / 8 % 4;
                        if (yy == 0)
                        {

                            _area[i].locationY = locationY + MARGIN_WIDTH;

                        }
                        else if (yy == 1)
                        {

                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        }
                        else if (yy == 2)
                        {

                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;

                        }
                        else
                        {

                            // Row 3 lies three image heights and three FRAME_WIDTH steps below the
                            // origin. An index of 32 or more wraps through % 4 back to row 0,
                            // since 32 / 8 = 4.
                            _area[i].locationY = locationY + heightOfImage * 3 + FRAME_WIDTH * 3 + MARGIN_WIDTH;
                        }
                    }
                    break;


                // Like TwelveAMode, this loop places every entry by index alone, but the grid here
                // is four columns by three rows.
                case AreaModeType.TwelveBMode:

                    // Four columns reserve 10 pixels and three rows reserve PART_2 * 4, matching
                    // the subtraction in the center and right formulas below.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);

                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // The column is i % 4. Within each eight-index block, offsets 4 to 7
                        // therefore reuse columns 0 to 3 and land on the same positions as offsets
                        // 0 to 3.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * (i % 4) + MARGIN_WIDTH;

                        // The column is i % 4 and the row is i / 8 % 3. For example, i = 19 gives
                        // column 3 and row 19 / 8 = 2, which is the bottom row of this three-row
                        // layout.
                        yy = i / 8 % 3;
                        if (yy == 0)
                        {
                            _area[i].locationY = locationY + MARGIN_WIDTH;
                        }
                        else if (yy == 1)
                        {
                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                        }
                        else
                        {
                            // An index of 24 or more wraps through % 3 back to row 0. For example,
                            // 25 / 8 = 3 and 3 % 3 = 0.
                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;
                        }
                    }
                    break;

                // Two mode values share one four-by-four grid built with the running row counter.
                // They differ only in which single entry is enlarged afterwards.
                case AreaModeType.ThirteenAMode:
                case AreaModeType.ThirteenBMode:

                    // The reserve for gaps grows by 2 pixels per column: 4 for one column, 6 for
                    // two, 10 for four, 12 for five, 14 for six, 16 for seven and 18 for eight.
                    // The center and right formulas must subtract the same reserve as the budget,
                    // or the block shifts off center.
                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);
                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            // For example, with areaWidth 1003 the budget is (1003 - 10) / 4 =
                            // 248. If widthOfImage comes back as 248, the right offset is 1003 -
                            // 992 - 10 = 1.
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }


                    // The grid packs _area.Length entries four to a row. ThirteenBMode later reads
                    // _area[15], so _area needs at least 16 entries.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        // For example, i = 13 gives column 1. The counter has risen at indices 3,
                        // 7 and 11, so it lands in row 3.
                        countOfWidth = i % 4;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * countOfWidth + MARGIN_WIDTH;
                        // This counter never wraps, unlike the i / 8 formulas of SixteenMode, so
                        // entries from index 16 onward land in row 4 and below.
                        _area[i].locationY = locationY + (heightOfImage + PART_2) * countOfHeight + MARGIN_WIDTH;


                        if (i % 4 == 3)
                        {
                            countOfHeight++;
                        }
                    }


                    // ThirteenAMode and ThirteenBMode share the grid above. Only the enlargement
                    // applied here differs between them.
                    switch (_areaMode)
                    {
                        case AreaModeType.ThirteenAMode:
                            // _area[0] keeps its top-left position and grows to width * PART_2 +
                            // PART_2. This is read from the value the loop just wrote, so it must
                            // follow the loop.
                            _area[0].width = _area[0].width * PART_2 + PART_2;
                            // _area[0] stays at row 0, column 0, so the enlarged cell grows right
                            // and down over its neighbours, which keep their own rectangles.
                            _area[0].height = _area[0].height * PART_2 + PART_2;
                            break;

                        case AreaModeType.ThirteenBMode:
                            _area[15].width = _area[15].width * PART_2 + PART_2;
                            _area[15].height = _area[15].height * PART_2 + PART_2;
                            // _area[15] is enlarged and moved to the position the loop gave
                            // _area[10]. This depends on the loop having already placed _area[10],
                            // and it needs _area to hold at least 16 entries.
                            _area[15].locationX = _area[10].locationX;
                            // _area[10] is row 2, column 2 (10 / 4 = 2 and 10 % 4 = 2), so the
                            // enlarged entry 15 starts on that cell and grows right and down from
                            // there.
                            _area[15].locationY = _area[10].locationY;

                            break;
                    }

                    break;

                // This mode lays out four columns by four rows, positioned by index formulas
                // alone, with no _liveIPIndex check and no areaNo lookup.
                case AreaModeType.SixteenMode:
                    //16画面表示

                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // For example, areaWidth 1010 with widthOfImage 240 leaves 1010 - 960
                            // - 10 = 40 pixels, which the division by PART_2 splits on both sides.
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // The column is i % 4, so offsets 4 to 7 of each eight-index block reuse
                        // the positions of offsets 0 to 3 in the same row.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * (i % 4) + MARGIN_WIDTH;


                        // The row is i / 8 % 4 and the column is i % 4. For example, i = 27 gives
                        // row 3 and column 3, the bottom-right cell.
                        yy = i / 8 % 4;
                        if (yy == 0)
                        {

                            _area[i].locationY = locationY + MARGIN_WIDTH;

                        }
                        else if (yy == 1)
                        {

                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        }
                        else if (yy == 2)
                        {

                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;

                        }
                        else
                        {

                            // Row 3 is the last row. An index of 32 or more wraps through % 4 back
                            // to row 0.
                            _area[i].locationY = locationY + heightOfImage * 3 + FRAME_WIDTH * 3 + MARGIN_WIDTH;

                        }
                    }
                    break;

                // This mode uses five columns by five rows, placed by index formulas on every
                // entry with no areaNo lookup.
                case AreaModeType.TwentyFiveMode:

                    // Five columns reserve 12 pixels. For example, a width of 1012 gives a budget
                    // of (1012 - 12) / 5 = 200 per cell.
                    CalculateRatioOfThreeFour((areaWidth - 12) / 5, (areaHeight - 12) / 5, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // For example, areaHeight 1012 with heightOfImage 180 leaves 1012 -
                            // 900 - 12 = 100 pixels, which the division by PART_2 splits above and
                            // below.
                            locationX = (areaWidth - widthOfImage * 5 - 12) / PART_2;
                            locationY = (areaHeight - heightOfImage * 5 - 12) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 5 - 12;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // Within each eight-index block, offsets 5 to 7 wrap through i % 5 to
                        // columns 0 to 2 and share positions with offsets 0 to 2.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * (i % 5) + MARGIN_WIDTH;


                        // The row is i / 8 wrapped by % 5 and the column is i % 5. For example, i
                        // = 17 gives row 2 and column 2.
                        yy = i / 8 % 5;
                        if (yy == 0)
                        {

                            _area[i].locationY = locationY + MARGIN_WIDTH;

                        }
                        else if (yy == 1)
                        {

                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        }
                        else if (yy == 2)
                        {

                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;

                        }
                        else if (yy == 3)
                        {

                            _area[i].locationY = locationY + heightOfImage * 3 + FRAME_WIDTH * 3 + MARGIN_WIDTH;

                        }
                        else
                        {

                            // Row 4 is the last row. An index of 40 or more wraps back to row 0
                            // through % 5.
                            _area[i].locationY = locationY + heightOfImage * 4 + FRAME_WIDTH * 4 + MARGIN_WIDTH;

                        }
                    }
                    break;

                // This mode uses six columns by six rows, with 14 pixels reserved in each
                // direction. For example, areaWidth 1214 gives a budget of (1214 - 14) / 6 = 200.
                case AreaModeType.ThirtySixMode:

                    CalculateRatioOfThreeFour((areaWidth - 14) / 6, (areaHeight - 14) / 6, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 6 - 14) / PART_2;
                            locationY = (areaHeight - heightOfImage * 6 - 14) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 6 - 14;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // Within each eight-index block, offsets 6 and 7 wrap to columns 0 and 1
                        // and share positions with offsets 0 and 1.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * (i % 6) + MARGIN_WIDTH;


                        // The row is i / 8 wrapped by % 6 and the column is i % 6. For example, i
                        // = 9 gives row 1 and column 3.
                        yy = i / 8 % 6;
                        if (yy == 0)
                        {

                            _area[i].locationY = locationY + MARGIN_WIDTH;

                        }
                        else if (yy == 1)
                        {

                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        }
                        else if (yy == 2)
                        {

                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;

                        }
                        else if (yy == 3)
                        {

                            _area[i].locationY = locationY + heightOfImage * 3 + FRAME_WIDTH * 3 + MARGIN_WIDTH;

                        }
                        else if (yy == 4)
                        {

                            _area[i].locationY = locationY + heightOfImage * 4 + FRAME_WIDTH * 4 + MARGIN_WIDTH;

                        }
                        else
                        {

                            // Row 5 is the last row. An index of 48 or more wraps back to row 0
                            // through % 6.
                            _area[i].locationY = locationY + heightOfImage * 5 + FRAME_WIDTH * 5 + MARGIN_WIDTH;

                        }
                    }
                    break;

                // This mode uses seven columns by seven rows, with 16 pixels reserved in each
                // direction. For example, areaWidth 1416 gives a budget of (1416 - 16) / 7 = 200.
                case AreaModeType.FortyNineMode:
                    //49画面表示

                    CalculateRatioOfThreeFour((areaWidth - 16) / 7, (areaHeight - 16) / 7, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 7 - 16) / PART_2;
                            locationY = (areaHeight - heightOfImage * 7 - 16) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 7 - 16;
                            break;
                    }

                    for (int i = 0; i < _area.Length; i++)
                    {
                        int yy = 0;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;

                        // Within each eight-index block only offset 7 wraps, to column 0, where it
                        // shares the position of the block's first index.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * (i % 7) + MARGIN_WIDTH;


                        // The row is i / 8 wrapped by % 7 and the column is i % 7. For example, i
                        // = 15 gives row 1 and column 1.
                        yy = i / 8 % 7;
                        if (yy == 0)
                        {

                            _area[i].locationY = locationY + MARGIN_WIDTH;

                        }
                        else if (yy == 1)
                        {

                            _area[i].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;

                        }
                        else if (yy == 2)
                        {

                            _area[i].locationY = locationY + heightOfImage * PART_2 + FRAME_WIDTH * PART_2 + MARGIN_WIDTH;

                        }
                        else if (yy == 3)
                        {

                            _area[i].locationY = locationY + heightOfImage * 3 + FRAME_WIDTH * 3 + MARGIN_WIDTH;

                        }
                        else if (yy == 4)
                        {

                            _area[i].locationY = locationY + heightOfImage * 4 + FRAME_WIDTH * 4 + MARGIN_WIDTH;

                        }
                        else if (yy == 5)
                        {

                            _area[i].locationY = locationY + heightOfImage * 5 + FRAME_WIDTH * 5 + MARGIN_WIDTH;

                        }
                        else
                        {

                            // Row 6 is the last row. An index of 56 or more wraps back to row 0
                            // through % 7.
                            _area[i].locationY = locationY + heightOfImage * 6 + FRAME_WIDTH * 6 + MARGIN_WIDTH;

                        }
                    }
                    break;

                // This mode uses eight columns by eight rows, with 18 pixels reserved in each
                // direction. For example, areaWidth 1618 gives a budget of (1618 - 18) / 8 = 200.
                case AreaModeType.SixtyFourMode:
                    //64画面表示

                    CalculateRatioOfThreeFour((areaWidth - 18) / 8, (areaHeight - 18) / 8, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 8 - 18) / PART_2;
                            locationY = (areaHeight - heightOfImage * 8 - 18) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 8 - 18;
                            break;
                    }


                    // All entries are sized and placed in index order, so the layout follows
                    // _area.Length.
                    for (int i = 0; i < _area.Length; i++)
                    {
                        countOfWidth = i % 8;

                        _area[i].width = widthOfImage;
                        _area[i].height = heightOfImage;
                        // For example, i = 19 with widthOfImage 200 gives an X of locationX + (200
                        // + PART_2) * 3 + MARGIN_WIDTH.
                        _area[i].locationX = locationX + (widthOfImage + PART_2) * countOfWidth + MARGIN_WIDTH;
                        _area[i].locationY = locationY + (heightOfImage + PART_2) * countOfHeight + MARGIN_WIDTH;


                        // The row counter moves on after column 7, so the grid is eight cells
                        // wide. For example, i = 19 lands in row 2, column 3.
                        if (i % 8 == 7)
                        {
                            // The row counter never wraps, so if _area holds more than 64 entries,
                            // index 64 and beyond land in row 8 and below.
                            countOfHeight++;
                        }
                    }
                    break;

                // An 11 by 11 grid of positions is built in the local aInfo. Only twenty _area
                // entries are then placed, on cells taken from its two diagonals.
                case AreaModeType.HimaMode:
                    //121画面表示

                    AreaInfo[] aInfo = new AreaInfo[121];

                    // The budget splits the control into 11 columns and 11 rows after reserving 20
                    // pixels in each direction. For example, a width of 1120 gives (1120 - 20) /
                    // 11 = 100.
                    CalculateRatioOfThreeFour((areaWidth - 20) / 11, (areaHeight - 20) / 11, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            // For example, areaWidth 1120 with widthOfImage 100 leaves 1120 - 1100
                            // - 20 = 0, so Center puts the grid against the left edge.
                            locationX = (areaWidth - widthOfImage * 11 - 20) / PART_2;
                            locationY = (areaHeight - heightOfImage * 11 - 20) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 11 - 22;
                            break;
                    }

                    // The loop covers all 121 cells of aInfo, not _area.Length, because the
                    // diagonal picks below need positions up to index 108. aInfo is local, so
                    // these positions are kept only through the copies made after the loop.
                    for (int i = 0; i < aInfo.Length; i++)
                    {
                        countOfWidth = i % 11;

                        // _area may hold fewer than 121 entries, so sizes are written only where
                        // an entry exists. Positions still go into aInfo for every grid cell. The
                        // picks after the loop write _area[0] to _area[19], so this mode needs at
                        // least twenty entries.
                        if (i < _area.Length)
                        {
                            // The cell size written here is widthOfImage * PART_2 by heightOfImage
                            // * PART_2. The positions come from the single-cell grid step
                            // (widthOfImage + PART_2), so the size and the step do not use the
                            // same multiplier.
                            _area[i].width = widthOfImage * PART_2;
                            _area[i].height = heightOfImage * PART_2;
                        }
                        // aInfo uses the same step as the other counter-driven grids: one cell
                        // width plus PART_2 across, and one cell height plus PART_2 down.
                        aInfo[i].locationX = locationX + (widthOfImage + PART_2) * countOfWidth + MARGIN_WIDTH;
                        aInfo[i].locationY = locationY + (heightOfImage + PART_2) * countOfHeight + MARGIN_WIDTH;


                        // The row counter moves on only after column 10 has been placed, so each
                        // row of aInfo holds exactly 11 positions. Cell i therefore lands in row i
                        // / 11, column i % 11.
                        if (i % 11 == 10)
                        {
                            countOfHeight++;
                        }
                    }

                    // Only the first twenty entries are placed, each on a cell of the 11 by 11
                    // grid in aInfo. Entries 0 to 9 step through aInfo by 12, which moves one
                    // column right and one row down each time. For example, 12 is row 1, column 1,
                    // and 108 = 9 * 11 + 9 is row 9, column 9, so these entries run down the main
                    // diagonal.
                    _area[0].locationX = aInfo[0].locationX;
                    // Only locations are copied from aInfo. Each picked entry keeps the size
                    // widthOfImage * PART_2 by heightOfImage * PART_2 that the loop gave it.
                    _area[0].locationY = aInfo[0].locationY;

                    _area[1].locationX = aInfo[12].locationX;
                    _area[1].locationY = aInfo[12].locationY;

                    _area[2].locationX = aInfo[24].locationX;
                    _area[2].locationY = aInfo[24].locationY;

                    _area[3].locationX = aInfo[36].locationX;
                    _area[3].locationY = aInfo[36].locationY;

                    _area[4].locationX = aInfo[48].locationX;
                    _area[4].locationY = aInfo[48].locationY;

                    _area[5].locationX = aInfo[60].locationX;
                    _area[5].locationY = aInfo[60].locationY;

                    _area[6].locationX = aInfo[72].locationX;
                    _area[6].locationY = aInfo[72].locationY;

                    _area[7].locationX = aInfo[84].locationX;
                    _area[7].locationY = aInfo[84].locationY;

                    _area[8].locationX = aInfo[96].locationX;
                    _area[8].locationY = aInfo[96].locationY;

                    _area[9].locationX = aInfo[108].locationX;
                    // No pick uses row 10 or column 10, so those aInfo cells are computed but
                    // never copied into _area.
                    _area[9].locationY = aInfo[108].locationY;

                    // Entries 10 to 19 step back through aInfo by 10, which moves one column right
                    // and one row up each time. For example, 99 = 9 * 11 + 0 is row 9, column 0,
                    // 89 is row 8, column 1, and 9 is row 0, column 9, so these entries run up the
                    // other diagonal from the bottom-left corner.
                    _area[10].locationX = aInfo[99].locationX;
                    _area[10].locationY = aInfo[99].locationY;

                    _area[11].locationX = aInfo[89].locationX;
                    _area[11].locationY = aInfo[89].locationY;

                    _area[12].locationX = aInfo[79].locationX;
                    _area[12].locationY = aInfo[79].locationY;

                    _area[13].locationX = aInfo[69].locationX;
                    _area[13].locationY = aInfo[69].locationY;

                    _area[14].locationX = aInfo[59].locationX;
                    _area[14].locationY = aInfo[59].locationY;

                    _area[15].locationX = aInfo[49].locationX;
                    _area[15].locationY = aInfo[49].locationY;

                    _area[16].locationX = aInfo[39].locationX;
                    _area[16].locationY = aInfo[39].locationY;

                    _area[17].locationX = aInfo[29].locationX;
                    _area[17].locationY = aInfo[29].locationY;

                    _area[18].locationX = aInfo[19].locationX;
                    _area[18].locationY = aInfo[19].locationY;

                    // The two diagonals share no cell. The first uses row k, column k and the
                    // second row 9 - k, column k, and these never coincide for a whole k.
                    _area[19].locationX = aInfo[9].locationX;
                    _area[19].locationY = aInfo[9].locationY;
                    break;



                // The budget here is three columns by two rows. Only the entries named by areaNo
                // are written, and the rest keep the state Initialize left them in.
                case AreaModeType.ThreeAMode:
                    //3画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    // areaNo[0] becomes a two by two block in the left two columns. areaNo[1] and
                    // areaNo[2] are single cells stacked in the third column.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[0]].height = heightOfImage * PART_2 + PART_2;

                    // areaNo[SCREEN_NO_ONE] and areaNo[2] share this X, (widthOfImage + PART_2) *
                    // PART_2 from the origin, and differ only in Y.
                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage;

                    _area[areaNo[2]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    // The lower cell of the third column steps down by heightOfImage +
                    // FRAME_WIDTH, while the column offset above is built from widthOfImage +
                    // PART_2.
                    _area[areaNo[2]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage;
                    break;

                // This mode has the same budget and alignment as ThreeAMode, but the large cell
                // sits to the right of the small ones.
                case AreaModeType.ThreeBMode:
                    //3画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - 6) / PART_2, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 2 - 6) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    // Screens are assigned in the order 0, 2, 1: screen 0 goes top-left, screen 2
                    // is the two by two block to its right, and screen 1 sits below screen 0.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage;
                    _area[areaNo[0]].height = heightOfImage;

                    // The large cell starts one step of widthOfImage + FRAME_WIDTH right of the
                    // origin, so screen 0 and screen 1 share the left column's X.
                    _area[areaNo[2]].locationX = locationX + widthOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[2]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + heightOfImage + FRAME_WIDTH + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage;
                    break;

                // This mode shows three full-height columns. The height budget reserves PART_2 * 2
                // and divides by 3, and Center Y subtracts the same amount.
                case AreaModeType.ThreeCMode:
                    //3画面表示

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - PART_2 * 2) / 3, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 2) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }


                    // The three cells are full-height columns. Each height is three budget rows,
                    // and the height budget reserved only PART_2 * 2 before dividing by 3.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage;
                    _area[areaNo[0]].height = heightOfImage * 3;

                    // Columns step by widthOfImage + PART_2. For example, with widthOfImage 300
                    // the second column's X is locationX + 300 + PART_2 + MARGIN_WIDTH.
                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * 3;

                    _area[areaNo[2]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage * 3;
                    break;

                // The budget is four by four with 10 pixels reserved in each direction. Three
                // large blocks and four single cells are all placed through areaNo.
                case AreaModeType.SevenMode:
                    //7画面表示

                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }

                    // The 4 by 4 grid holds three two by two blocks (top-left, top-right and
                    // bottom-left). Screens 3 to 6 are single cells filling the bottom-right
                    // quadrant. areaNo must hold at least seven entries.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[0]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[2]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[2]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[3]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    // Screen 3 opens the bottom-right quadrant. It sits (widthOfImage + PART_2) *
                    // PART_2 across and (heightOfImage + PART_2) * PART_2 down from the origin.
                    _area[areaNo[3]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage;

                    _area[areaNo[4]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[4]].width = widthOfImage;
                    _area[areaNo[4]].height = heightOfImage;

                    _area[areaNo[5]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[5]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[5]].width = widthOfImage;
                    _area[areaNo[5]].height = heightOfImage;

                    _area[areaNo[6]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[6]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[6]].width = widthOfImage;
                    _area[areaNo[6]].height = heightOfImage;
                    break;

                // The budget is three by three with PART_2 * 4 reserved in each direction. Seven
                // areaNo entries are read, so areaNo must hold at least seven.
                case AreaModeType.SevenAMode:

                    CalculateRatioOfThreeFour((areaWidth - PART_2 * 4) / 3, (areaHeight - PART_2 * 4) / 3, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 3 - PART_2 * 4) / PART_2;
                            locationY = (areaHeight - heightOfImage * 3 - PART_2 * 4) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 3 - PART_2 * 4;
                            break;
                    }

                    // The 3 by 3 grid holds single cells in the left and right columns. areaNo[3]
                    // fills the middle column at three rows plus 4 pixels.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage;
                    _area[areaNo[0]].height = heightOfImage;

                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + MARGIN_WIDTH;
                    // The left column stacks its cells at steps of heightOfImage + PART_2 below
                    // the origin.
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + (heightOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage;

                    _area[areaNo[2]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage;

                    _area[areaNo[3]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[3]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage * 3 + 4;

                    _area[areaNo[4]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[4]].width = widthOfImage;
                    _area[areaNo[4]].height = heightOfImage;

                    _area[areaNo[5]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[5]].locationY = locationY + (heightOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[5]].width = widthOfImage;
                    _area[areaNo[5]].height = heightOfImage;

                    _area[areaNo[6]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[6]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[6]].width = widthOfImage;
                    _area[areaNo[6]].height = heightOfImage;
                    break;

                // The budget is four by four with 10 pixels reserved in each direction, and every
                // entry is placed through areaNo.
                case AreaModeType.TenMode:

                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }

                    // Two two by two blocks fill the top half. Screens 2 to 9 are single cells in
                    // the bottom two rows, so areaNo must hold at least ten entries.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[0]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage * PART_2 + PART_2;

                    _area[areaNo[2]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage;

                    _area[areaNo[3]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[3]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage;

                    _area[areaNo[4]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[4]].width = widthOfImage;
                    _area[areaNo[4]].height = heightOfImage;

                    _area[areaNo[5]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[5]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[5]].width = widthOfImage;
                    _area[areaNo[5]].height = heightOfImage;

                    _area[areaNo[6]].locationX = locationX + MARGIN_WIDTH;
                    // Screens 6 to 9 form the last row, (heightOfImage + PART_2) * 3 below the
                    // origin, with columns stepping by widthOfImage + PART_2.
                    _area[areaNo[6]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[6]].width = widthOfImage;
                    _area[areaNo[6]].height = heightOfImage;

                    _area[areaNo[7]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[7]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[7]].width = widthOfImage;
                    _area[areaNo[7]].height = heightOfImage;

                    _area[areaNo[8]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[8]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[8]].width = widthOfImage;
                    _area[areaNo[8]].height = heightOfImage;

                    _area[areaNo[9]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[9]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[9]].width = widthOfImage;
                    _area[areaNo[9]].height = heightOfImage;
                    break;

                // These four values reach the switch, but no layout code runs for them. areaNo is
                // still fetched for them before the switch.
                case AreaModeType.TwentyFivePMode:
                case AreaModeType.ThirtySixPMode:
                case AreaModeType.FortyNinePMode:
                case AreaModeType.SixtyFourPMode:
                    // No sizes or positions are computed for these modes, so _area is left as
                    // _area.Initialize() set it.
                    break;

                // The budget is four by four with 10 pixels reserved in each direction, and every
                // entry is placed through areaNo.
                case AreaModeType.ThirteenMode:
                    //13画面表示

                    CalculateRatioOfThreeFour((areaWidth - 10) / 4, (areaHeight - 10) / 4, ref widthOfImage, ref heightOfImage);


                    switch (_areaPosition)
                    {
                        case AreaPositionType.Left:
                            locationX = 0;
                            break;

                        case AreaPositionType.Center:
                            locationX = (areaWidth - widthOfImage * 4 - 10) / PART_2;
                            locationY = (areaHeight - heightOfImage * 4 - 10) / PART_2;
                            break;

                        case AreaPositionType.Right:
                            locationX = areaWidth - widthOfImage * 4 - 10;
                            break;
                    }

                    // One two by two block sits top-left and twelve single cells fill the rest of
                    // the 4 by 4 grid, so areaNo must hold at least thirteen entries.
                    _area[areaNo[0]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[0]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[0]].width = widthOfImage * PART_2 + PART_2;
                    _area[areaNo[0]].height = heightOfImage * PART_2 + PART_2;

                    // The two top-right cells sit beside the large block, at (widthOfImage +
                    // PART_2) * PART_2 and (widthOfImage + PART_2) * 3 across from the origin.
                    _area[areaNo[SCREEN_NO_ONE]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[SCREEN_NO_ONE]].width = widthOfImage;
                    _area[areaNo[SCREEN_NO_ONE]].height = heightOfImage;

                    _area[areaNo[2]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[2]].locationY = locationY + MARGIN_WIDTH;
                    _area[areaNo[2]].width = widthOfImage;
                    _area[areaNo[2]].height = heightOfImage;

                    _area[areaNo[3]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[3]].locationY = locationY + (heightOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[3]].width = widthOfImage;
                    _area[areaNo[3]].height = heightOfImage;

                    _area[areaNo[4]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[4]].locationY = locationY + (heightOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[4]].width = widthOfImage;
                    _area[areaNo[4]].height = heightOfImage;

                    _area[areaNo[5]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[5]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[5]].width = widthOfImage;
                    _area[areaNo[5]].height = heightOfImage;

                    _area[areaNo[6]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[6]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[6]].width = widthOfImage;
                    _area[areaNo[6]].height = heightOfImage;

                    _area[areaNo[7]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[7]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[7]].width = widthOfImage;
                    _area[areaNo[7]].height = heightOfImage;

                    _area[areaNo[8]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[8]].locationY = locationY + (heightOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[8]].width = widthOfImage;
                    _area[areaNo[8]].height = heightOfImage;

                    _area[areaNo[9]].locationX = locationX + MARGIN_WIDTH;
                    _area[areaNo[9]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[9]].width = widthOfImage;
                    _area[areaNo[9]].height = heightOfImage;

                    _area[areaNo[10]].locationX = locationX + (widthOfImage + PART_2) + MARGIN_WIDTH;
                    _area[areaNo[10]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[10]].width = widthOfImage;
                    _area[areaNo[10]].height = heightOfImage;

                    _area[areaNo[11]].locationX = locationX + (widthOfImage + PART_2) * PART_2 + MARGIN_WIDTH;
                    _area[areaNo[11]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[11]].width = widthOfImage;
                    _area[areaNo[11]].height = heightOfImage;

                    _area[areaNo[12]].locationX = locationX + (widthOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    // Screen 12 is the bottom-right cell, three steps of cell size plus PART_2 in
                    // each direction. For example, with widthOfImage 240 its X is locationX + (240
                    // + PART_2) * 3 + MARGIN_WIDTH.
                    _area[areaNo[12]].locationY = locationY + (heightOfImage + PART_2) * 3 + MARGIN_WIDTH;
                    _area[areaNo[12]].width = widthOfImage;
                    _area[areaNo[12]].height = heightOfImage;
                    break;
            }
        }
    }
}
