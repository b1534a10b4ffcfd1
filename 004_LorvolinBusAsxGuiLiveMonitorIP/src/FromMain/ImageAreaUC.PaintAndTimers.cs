/*
 * Repaints the video area's overlays and runs the control's periodic jobs. OnPaint redraws three
 * layers in a fixed order: it first resets each cell of the current layout to the outline colour,
 * then draws the selection frame, and finally draws alarm frames, so each layer paints over the
 * one before. The timer handlers refresh the info bars, step fish-eye pan and zoom, redraw the
 * 360° four-way frame, and run face tracking against a stopwatch deadline. Each handler stops its
 * own timer and restarts it only when a flag or state allows. DeleteAreaAndRestart tears down one
 * recorder and camera area and restarts it in the current live or playback state.
 */
using System;
using Lib_FaceTracking;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using ASM970.control.GUI.FMPanel.FaceMatching;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 映像エリアフォーム
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region 枠の表示

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="pea">ペイントイベント引数</param>
        protected override void OnPaint(PaintEventArgs pea)
        {
            // Any exception in the paint pass is logged and swallowed, so a failing overlay never
            // raises out of the paint event.
            try
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "OnPaint() Start");
                //枠表示
                if (_outFrame)
                {
                    // 表示枠数の取得
                    Int32[] numArray;
                    // 表示モード(8分割時など枠を描かないときがあるので、処理を変えています)
                    switch (_areaMode)
                    {
                        // OneMode only processes the selected cell, so _selectPositon must be a
                        // valid index into _area.
                        case AreaModeType.OneMode:
                            numArray = new int[] { _selectPositon };
                            break;
                        case AreaModeType.TwoAMode:
                            // Most layouts ask _screenComponent for their list of area indexes,
                            // passing the mode's integer value.
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.TwoAMode);
                            break;
                        case AreaModeType.TwoBMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.TwoBMode);
                            break;
                        case AreaModeType.FourMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourMode);
                            break;
                        case AreaModeType.FourAMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourAMode);
                            break;
                        case AreaModeType.FourBMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourBMode);
                            break;
                        case AreaModeType.FourCMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourCMode);
                            break;
                        case AreaModeType.FourDMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourDMode);
                            break;
                        case AreaModeType.FourEMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourEMode);
                            break;
                        case AreaModeType.FourMMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FourMMode);
                            break;
                        // FiveAMode falls through and uses FiveMode's area list.
                        case AreaModeType.FiveMode:
                        case AreaModeType.FiveAMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FiveMode);
                            break;
                        case AreaModeType.SixAMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixAMode);
                            break;
                        case AreaModeType.SixBMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixBMode);
                            break;
                        case AreaModeType.SixMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixMode);
                            break;
                        case AreaModeType.SixCMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixCMode);
                            break;
                        case AreaModeType.EightAMode:
                            // EightAMode lists areas 0 to 7 directly. EightBMode and the later
                            // fixed lists pick scattered indexes, e.g. 0, 3, 7 and 11 to 15, so
                            // only those cells are reset.
                            numArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                            break;
                        case AreaModeType.EightBMode:
                            numArray = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 }; ;
                            break;
                        case AreaModeType.EightCMode:
                            // These lists are built from AreaModeType members cast to int, so
                            // those members' numeric values act as area indexes.
                            numArray = new int[] { (int)AreaModeType.One, (int)AreaModeType.Two, (int)AreaModeType.Three, 
                                                 (int)AreaModeType.Four, (int)AreaModeType.Five, (int)AreaModeType.Nine, 
                                                 (int)AreaModeType.Thirteen, (int)AreaModeType.Sixteen};
                            break;
                        case AreaModeType.NineMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.NineMode);
                            break;
                        case AreaModeType.NineEtcMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.NineEtcMode);
                            break;
                        case AreaModeType.TwelveAMode:
                            numArray = new int[] { 0, 1, 2, 8, 9, 10, (int)AreaModeType.Seventeen, (int)AreaModeType.Eighteen, (int)AreaModeType.Nineteen, 
                                                   (int)AreaModeType.TwentyFive, (int)AreaModeType.TwentySix, (int)AreaModeType.TwentySevern };
                            break;
                        case AreaModeType.TwelveBMode:
                            numArray = new int[] { 0, 1, 2, 3, 8, 9, (int)AreaModeType.Eleven, (int)AreaModeType.Twelve, 
                                                 (int)AreaModeType.Seventeen, (int)AreaModeType.Eighteen, 
                                                 (int)AreaModeType.Nineteen, (int)AreaModeType.Twenty };
                            break;
                        case AreaModeType.ThirteenAMode:
                            numArray = new int[] { (int)AreaModeType.One, (int)AreaModeType.Three, (int)AreaModeType.Four, (int)AreaModeType.Seven, 
                                                 (int)AreaModeType.Eight, (int)AreaModeType.Nine, (int)AreaModeType.Ten, (int)AreaModeType.Eleven, 
                                                 (int)AreaModeType.Twelve, (int)AreaModeType.Thirteen, (int)AreaModeType.Fourteen, 
                                                 (int)AreaModeType.Fifteen, (int)AreaModeType.Sixteen};
                            break;
                        case AreaModeType.ThirteenBMode:
                            numArray = new int[] { (int)AreaModeType.One, (int)AreaModeType.Two, (int)AreaModeType.Three, 
                                                 (int)AreaModeType.Four, (int)AreaModeType.Five, (int)AreaModeType.Six, 
                                                 (int)AreaModeType.Seven, (int)AreaModeType.Eight, (int)AreaModeType.Nine, 
                                                 (int)AreaModeType.Ten, (int)AreaModeType.Thirteen, (int)AreaModeType.Fourteen, (int)AreaModeType.Sixteen};
                            break;
                        case AreaModeType.SixteenMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixteenMode);
                            break;
                        case AreaModeType.TwentyFiveMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.TwentyFiveMode);
                            break;
                        case AreaModeType.ThirtySixMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.ThirtySixMode);
                            break;
                        case AreaModeType.FortyNineMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.FortyNineMode);
                            break;
                        case AreaModeType.SixtyFourMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SixtyFourMode);
                            break;

                        case AreaModeType.HimaMode:
                            // HimaMode resets areas 0 to 19, which requires _area to hold at least
                            // 20 entries.
                            numArray = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                            break;
                        case AreaModeType.ThreeAMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.ThreeAMode);
                            break;
                        case AreaModeType.ThreeBMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.ThreeBMode);
                            break;
                        case AreaModeType.ThreeCMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.ThreeCMode);
                            break;
                        case AreaModeType.SevenMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SevenMode);
                            break;
                        case AreaModeType.SevenAMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.SevenAMode);
                            break;
                        case AreaModeType.TenMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.TenMode);
                            break;
                        case AreaModeType.ThirteenMode:
                            numArray = _screenComponent.GetAreaNo((int)AreaModeType.ThirteenMode);
                            break;
                        default:
                            // For an unlisted mode, new int[1] holds a single zero, so only area 0
                            // is reset.
                            numArray = new int[1];
                            break;
                    }

                    // 枠書き込みを実施する
                    foreach (Int32 number in numArray)
                    {
                        // 枠の削除を行う
                        if (_areaMode != AreaModeType.FourMMode)
                        {
                            // Redrawing the cell's rectangle 2 px wide in COLOR_OUTLINE, with the
                            // last argument false, paints over any selection or alarm colour left
                            // from the previous pass. The later steps then draw on top, so this
                            // loop has to run first.
                            DrawFaram(_area[number].locationX, _area[number].locationY,
                                    _area[number].width, _area[number].height, 2,
                                    COLOR_OUTLINE, false);
                        }
                        // 4分割では相性が悪い(動したらおかしくなっていました）為、削除枠表示を出来なくします。
                        // 本来、表示枠と紐付けて削除枠を表示したい。
                        else
                        {
                            // In FourMMode the frame belongs to the area's player, so it is
                            // removed there instead. An area without a player returns null and is
                            // skipped.
                            IVideoActiveX player = GetIVideoActiveXOfSpecifiedArea(number);
                            if (player != null)
                            {
                                player.DeleteAvmdSensingFrame();
                            }
                        }

                        // 360°画像 四方枠の削除
                        if (!_sequence)
                        {
                            // While _sequence is false, each listed cell's 360° four-way frame is
                            // removed. Draw4PtzFrame further down redraws it for the selected cell
                            // only.
                            Delete4PtzFrame(number);
                        }
                    }

                    if (numArray != null)
                    {
                        numArray.Initialize();
                    }
                    numArray = null;
                }

                //情報表示
                if (_imageInformation && _selectFrame)
                {
                    // infoBar is found in the same pass over Controls as the panels, so it is only
                    // non-null for panels that come after it in Controls order.
                    ImageInformationBar infoBar = null;
                    foreach (Control ctr in this.Controls)
                    {
                        if (ctr.Name.Equals(CTRNAME_INFO))
                        {
                            infoBar = (ImageInformationBar)ctr;
                        }

                        if (ctr.Name.Equals(CTRNAME_PANEL))
                        {
                            foreach (Control panelCtr in ctr.Controls)
                            {
                                if (panelCtr.Name.Equals(CTRNAME_INFO))
                                {
                                    ImageInformationBar infoPanelBar = (ImageInformationBar)panelCtr;

                                    // Tag is an object compared with the boxed _selectPositon, so
                                    // it matches only when it holds the same Int32 value. The
                                    // selected cell's bar gets the 0xffffd985 text colour and all
                                    // others get white.
                                    if (panelCtr.Tag.Equals(_selectPositon))
                                    {
                                        //信号が途切れた時の状態表示切り替え対応(前景色の設定)
                                        infoPanelBar.FontColor = Color.FromArgb(unchecked((int)0xffffd985));
                                    }
                                    else
                                    {
                                        //信号が途切れた時の状態表示切り替え対応(前景色の設定)
                                        infoPanelBar.FontColor = Color.FromArgb(unchecked((int)0xffffffff));
                                    }
                                    infoPanelBar = null;

                                    // This branch runs only while _imageInformation is true.
                                    // FourMMode shows the single top-level bar and hides the
                                    // per-panel bars, and every other mode does the reverse.
                                    if (_areaMode == AreaModeType.FourMMode)
                                    {
                                        if (infoBar != null)
                                        {
                                            infoBar.Visible = _imageInformation;
                                        }
                                        panelCtr.Visible = false;
                                    }
                                    else
                                    {
                                        if (infoBar != null)
                                        {
                                            infoBar.Visible = false;
                                        }
                                        panelCtr.Visible = _imageInformation;
                                    }

                                }
                            }
                        }
                    }
                }
                else
                {
                    // Reached when info display is off or no frame is selected. Bar colours are
                    // reset to white only when nothing is selected; with info off but a selection
                    // present, nothing changes here.
                    if (!_selectFrame)
                    {
                        foreach (Control ctr in this.Controls)
                        {
                            if (ctr.Name.Equals(CTRNAME_PANEL))
                            {
                                foreach (Control panelctr in ctr.Controls)
                                {
                                    if (panelctr.Name.Equals(CTRNAME_INFO))
                                    {
                                        ImageInformationBar infoPanelBar = (ImageInformationBar)panelctr;
                                        //信号が途切れた時の状態表示切り替え対応(前景色の設定)
                                        infoPanelBar.FontColor = Color.FromArgb(unchecked((int)0xffffffff));
                                    }
                                }
                            }
                        }
                    }
                }

                //選択枠表示
                if (_selectFrameDisp == 1)
                {
                    if (_selectFrame)
                    {
                        //魚眼映像かを判定。
                        FishEyeReceiveModeType receiveMode;
                        FishEyeDecodeModeType decodeMode;
                        // GetFishEyeMode reports how the selected area's stream is received and
                        // decoded, which decides between the 360° frame and the ordinary selection
                        // frame.
                        GetFishEyeMode(_selectPositon
                            , out receiveMode
                            , out decodeMode);

                        // The four-way frame is used when the camera itself sends a four-way crop,
                        // or when a plain stream is cropped into four on this side.
                        if (    (receiveMode == FishEyeReceiveModeType.FishEyeNone &&
                                decodeMode == FishEyeDecodeModeType.FishEyeCrop4)
                                || receiveMode == FishEyeReceiveModeType.FishEyeCrop4)
                        {

                            // 360°画像 四方枠表示
                            Draw4PtzFrame(_selectPositon);
                            // Calling Stop then Start restarts the countdown, so
                            // _draw4PtzFrameTimer_Tick redraws the frame once, one interval after
                            // the latest paint. Repeated paints keep pushing that redraw back.
                            if (_draw4PtzFrameTimer != null)
                            {
                                _draw4PtzFrameTimer.Stop();
                                _draw4PtzFrameTimer.Start();
                            }
                        }
                        else if (_monitor == AsLogicMain.AppType.WVWSC970
                            || _monitor == AsLogicMain.AppType.WVWSC970Professional)
                        {
                            // OneMode gets no selection frame because only one area is shown.
                            if (_areaMode != AreaModeType.OneMode)
                            {
                                if (_areaMode != AreaModeType.FourMMode)
                                {
                                    // The frame is inset 2 px and shrunk by 4 so the 2-px
                                    // selection line sits inside the outline drawn by the first
                                    // loop. For example, a cell at (100,50) of 320x240 gets a
                                    // frame at (102,52) of 316x236.
                                    DrawFaram(_area[_selectPositon].locationX + 2, _area[_selectPositon].locationY + 2,
                                            _area[_selectPositon].width - 4, _area[_selectPositon].height - 4, 2,
                                            COLOR_SELECTLINE, _selectFrameMove);
                                }
                                // 4分割では相性が悪い(動したらおかしくなっていました）為、選択枠表示を出来なくします。
                                // 本来、表示枠と紐付けて選択枠を表示したい。
                                else
                                {
                                    // The old player frame is deleted before the new one is
                                    // displayed, so the frame is replaced rather than stacked.
                                    IVideoActiveX player = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                                    if (player != null)
                                    {
                                        //RGB(254,155,0)
                                        uint colorB = 0;
                                        uint colorG = (uint)0x009B00;
                                        uint colorR = (uint)0x0000FE;
                                        // The sum is 0x009BFE: red sits in the lowest byte, green
                                        // in the middle and blue in the high byte, which is the
                                        // order passed to the player.
                                        uint color = colorB + colorG + colorR;

                                        player.DeleteAvmdSensingFrame();
                                        player.DisplayAvmdSensingFrame((Int32)color, _selectFrameMove);
                                    }
                                }
                            }
                        }
                    }
                }

                //アラーム枠表示処理
                for (int number = 0; number < _alarmFrame.Length; number++)
                {
                    // Alarm frames use the same 2-px inset and are drawn last, over the outline
                    // and selection. Each _alarmFrame index is also used as the _area index, so
                    // _area needs at least as many entries.
                    if (_alarmFrame[number].effect)
                    {
                        DrawFaram(_area[number].locationX + 2, _area[number].locationY + 2,
                                    _area[number].width - 4, _area[number].height - 4, 2,
                                    _alarmFrame[number].color, false);

                        // The player's own frame is set as well when _imageDisplayMethod is 0, or
                        // in FourMMode where the drawn frame lies under the player.
                        if (_imageDisplayMethod == 0
                            || _areaMode == AreaModeType.FourMMode)
                        {
                            IVideoActiveX player = GetIVideoActiveXOfSpecifiedArea(number);
                            if (player != null)
                            {
                                //RGB(R G B)   
                                uint colorR = (_alarmFrame[number].color << 16) & (uint)0xFF0000;
                                uint colorG = (_alarmFrame[number].color) & (uint)0x00FF00;
                                uint colorB = ((_alarmFrame[number].color) >> 16 & (uint)0x0000ff);
                                // The three masks swap the low and high bytes of the stored
                                // colour. For example, 0x123456 becomes 0x560000 + 0x003400 +
                                // 0x000012 = 0x563412, the same low-byte-red order used for the
                                // selection colour.
                                uint colorSum = colorR + colorG + colorB;

                                player.DeleteAvmdSensingFrame();
                                player.DisplayAvmdSensingFrame((Int32)colorSum, false);
                            }
                        }
                    }
                    else
                    {
                        // Without an alarm, the player frame is cleared only for display method 0;
                        // in other cases it is left as it is.
                        if (_imageDisplayMethod == 0)
                        {
                            IVideoActiveX player = GetIVideoActiveXOfSpecifiedArea(number);
                            if (player != null)
                            {
                                player.DeleteAvmdSensingFrame();
                            }
                        }
                    }
                }
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "OnPaint() End");
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ImageAreaUC", APLog.LogLevel.TraceLevel5, ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 情報バー表示更新
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tmrInfoBarRenew_Tick(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrInfoBarRenew_Tick() Start");
            // Disabling before the update and re-enabling after it restarts the countdown, so the
            // next tick is measured from the end of UpdatesInfoBar. Once _imageInformation turns
            // false, the timer stays off.
            tmrInfoBarRenew.Enabled = false;
            UpdatesInfoBar();
            tmrInfoBarRenew.Enabled = _imageInformation;
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrInfoBarRenew_Tick() End");
        }

        /// <summary>
        /// マーク消去
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tmrMarkerOff_Tick(object sender, System.EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrMarkerOff_Tick() Start");
            // This handler does not stop its own timer; it only calls MarkerOff on each tick.
            MarkerOff();
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrMarkerOff_Tick() End");
        }

        /// <summary>
        /// 魚眼画像切出しタイマーイベント処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tmrFishEyePTZ_Tick(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "★★★tmrFishEyePTZTimer_Tick() Start direct=" + _moveWay + ", zoom=" + _zoom);
            // The timer is off while the step runs, and it is re-armed at the end only from
            // _fishEyePTZTimer. That flag is the only way the pan and zoom loop continues.
            tmrFishEyePTZ.Enabled = false;

            try
            {
                //魚眼映像かを判定。
                FishEyeReceiveModeType receiveMode;
                FishEyeDecodeModeType decodeMode;
                GetFishEyeMode(_selectPositon
                           , out receiveMode
                           , out decodeMode);

                // This branch needs Crop1 or Crop4 decoded on this side and either a pending pan
                // direction or a non-zero zoom. When nothing is pending, control reaches the final
                // else and the loop stops.
                if (receiveMode == FishEyeReceiveModeType.FishEyeNone
                    && (decodeMode == FishEyeDecodeModeType.FishEyeCrop1 ||
                       decodeMode == FishEyeDecodeModeType.FishEyeCrop4)
                    && (_moveWay != PanTiltType.Non || _zoom != 0.0))
                {
                    Boolean isMovePan = false;
                    Boolean isMoveZoom = false;

                    // Smooth movement is switched off before each step is applied.
                    SetFishEyeSmoothMove(_selectPositon, false);

                    if (_moveWay != PanTiltType.Non)
                    {
                        Double r;
                        Double sita;
                        Double zai;
                        r = sita = zai = 0.0;

                        // r, sita and zai are computed from _moveWay for the decode mode, and the
                        // pan is applied only when that computation succeeds.
                        if (GetPosRateForFishEyeDecodeMode(_selectPositon, out r, out sita, out zai, _moveWay, decodeMode))
                        {
                            isMovePan = SetFishEyeCropPitchingPTZ(_selectPositon
                                                                , _fishEyeCropNumber
                                                                , r
                                                                , sita
                                                                , zai);
                        }
                    }

                    if (_zoom != 0.0)
                    {
                        isMoveZoom = SetFishEyeZoomRate(_selectPositon
                                                      , _fishEyeCropNumber
                                                      , _zoom
                                                      , true);
                    }

                    // The crop position is stored only when the pan or the zoom reported a change.
                    if (isMovePan || isMoveZoom)
                    {
                        KeepFishEyeCropInfo(_selectPositon, true);
                    }
                }
                else if (receiveMode == FishEyeReceiveModeType.FishEyeNone
                    && (decodeMode == FishEyeDecodeModeType.FishEyeCropPanorama
                       || decodeMode == FishEyeDecodeModeType.FishEyeCropDoublePanorama))
                {
                    // In panorama modes the zoom goes through the electronic zoom with _zoom cast
                    // to Int32, which truncates toward zero: 1.7 gives 1 and -0.5 gives 0.
                    // _fishEyePTZTimer is left unchanged, so ticks continue.
                    EleZoomMouseWheel(_selectPositon, 0, 0, (Int32)_zoom, _zoomRate);
                }
                else
                {
                    // Any other case ends the repeat: camera-side cropping, a non-fish-eye stream,
                    // or a crop mode with nothing to move.
                    _fishEyePTZTimer = false;
                }

            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFishEyePTZTimer_Tick() ★例外発生(タイマー停止) ex=" + ex);
                _fishEyePTZTimer = false;
            }
            // The step is repeated only while the flag is still set after the branch or the
            // exception handler.
            tmrFishEyePTZ.Enabled = _fishEyePTZTimer;

            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFishEyePTZTimer_Tick() End");
        }

        /// <summary>
        /// 顔追跡タイマイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void tmrFaceTrack_Tick(Object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() START");

            // sw times only this tick's work, while _stopWatch measures the whole tracking
            // session. elapsedTime is read once at the start, so the try block and the finally
            // block decide on the same value.
            Stopwatch sw = new Stopwatch();
            long elapsedTime = _stopWatch.ElapsedMilliseconds;
            bool isError = false;

            try
            {
                //タイマーストップ
                _timerFaceTrack.Stop();

                sw.Reset();
                sw.Start();

                //ストップウォッチが終了していない
                if (elapsedTime < _faceTrackDuration)
                {
                    // Every one of the MCT_MAX_DETECT_NUM slots is pre-filled because
                    // ExecDetectWrap fills them by ref; resultCount tells how many hold results.
                    DetectResultAsm[] detectResults = new DetectResultAsm[MCT_MAX_DETECT_NUM];
                    for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
                    {
                        detectResults[i] = new DetectResultAsm();
                    }

                    //イメージコンテナ生成
                    CMCTImageContainerAsm container = new CMCTImageContainerAsm();
                    int resultCount = 0;

                    //映像取得
                    VideoImage vi = GetVideoDecodeImage(SelectPositon);
                    // On a missing image or a failed detection, isError is set and resultCount
                    // stays 0, so the matching loop below does nothing.
                    if (vi == null || vi.Image == null)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() GetVideoDecodeImage ERROR VideoImage or VideoImage.Image = null");
                        isError = true;
                    }
                    //顔検出処理
                    else if (!_multiCameraTracking.ExecDetectWrap(vi.Image,
                         1,
                         ref container,
                         ref detectResults,
                         ref resultCount))
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() ExecDetectWrap ERROR DetectReturnError");
                        isError = true;
                    }

                    //検出結果の保持
                    int resultIdx = -1;
                    // Each detection whose trackingID equals that of the first stored result is
                    // appended to _colTrackResult, so _colTrackResult[0] must exist whenever
                    // resultCount is above 0. resultIdx keeps the last such index.
                    for (Int32 resultNum = 0; resultNum < resultCount; resultNum++)
                    {
                        if (_colTrackResult[0].trackingID == detectResults[resultNum].trackingID)
                        {
                            resultIdx = resultNum;
                            _colTrackResult.Add(detectResults[resultNum]);

                            // dispRect is read as x, y, width, height, so (10,20,30,40) logs a
                            // top-left of (10,20) and a bottom-right of (40,60).
                            string str = "tmrFaceTrack_Tick() trackingID=" + detectResults[resultNum].trackingID
                                       + ", TopLeft=(" + detectResults[resultNum].dispRect[0] + ","
                                                       + detectResults[resultNum].dispRect[1] + ")"
                                       + ", BottomRight=(" + (detectResults[resultNum].dispRect[0] + detectResults[resultNum].dispRect[2]) + ","
                                                           + (detectResults[resultNum].dispRect[1] + detectResults[resultNum].dispRect[3]) + ")";
                            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, str);
                        }
                    }

                    //画像の開放
                    if (vi == null || vi.Image == null)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() ERROR VideoImage.Image = null");
                        isError = true;
                    }
                    else
                    {
                        // The decoded image and the detection container are disposed on every tick
                        // once detection is done.
                        vi.Image.Dispose();
                    }
                    if (container == null)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() ERROR image = null");
                        isError = true;
                    }
                    else
                    {
                        container.Dispose();
                    }

                    //指定秒数になるかトラックを停止した場合のタイマー再スタートを無効化
                    if (_stopWatch.IsRunning && !isError)
                    {
                        //trueの場合
                        if (sw.ElapsedMilliseconds <= (_faceTrackInterval - MIN_TIMER_INTERVAL))
                        {
                            // The next interval is _faceTrackInterval minus this tick's processing
                            // time, so ticks begin about once per interval, with a floor of
                            // MIN_TIMER_INTERVAL. For example, with an interval of 200 and a
                            // minimum of 50, 120 ms of work gives 80, and 170 ms gives 50.
                            _timerFaceTrack.Interval = (Int32)(_faceTrackInterval - sw.ElapsedMilliseconds);
                        }
                        else
                        {
                            _timerFaceTrack.Interval = MIN_TIMER_INTERVAL;
                        }

                        _timerFaceTrack.Start();
                    }

                    // Dispose処理
                    for (int i = 0; i < MCT_MAX_DETECT_NUM; i++)
                    {
                        // Every slot except resultIdx is disposed; the kept one now belongs to
                        // _colTrackResult.
                        if (resultIdx != i)
                        {
                            detectResults[i].Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() Exception Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                // An exception counts as an error, so finally ends the session.
                isError = true;
            }
            finally
            {
                // 追従時間が終了した時もフォーカスウィンドウを非表示にする
                if (elapsedTime >= _faceTrackDuration || isError)
                {
                    _stopWatch.Reset();

                    if (_faceDetectWindow != null)
                    {
                        _faceDetectWindow.Close(false);
                        _faceDetectWindow = null;
                    }

                    //フォーカスウィンドウを終了した時にMainFormを有効化
                    bool result = MainFormEnableSet(isError);
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() MainFormEnableSet result = " + result.ToString());
                }

                sw.Stop();
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "tmrFaceTrack_Tick() END");
            }
        }

        /// <summary>
        /// 見やすさ向上動作
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void _timerVisibilityEnhancement_Tick(object sender, EventArgs e)
        {
            // 停止
            _timerVisibilityEnhancement.Stop();

            // The timer is stopped before sending, so the next interval starts only after
            // SendVisibilityEnhancement returns.
            SendVisibilityEnhancement();

            // 停止フラグOFFの場合は再開する。
            // SendVisibilityEnhancement()内で停止した場合に備えて、
            // _timerVisibilityEnhancement.Enabled = trueは使わない。
            if (_timerVisibilityEnhancementStopFlg == false)
            {
                _timerVisibilityEnhancement.Start();
            }
        }

        /// <summary>
        /// 360°画像 四方枠表示
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void _draw4PtzFrameTimer_Tick(object sender, EventArgs e)
        {
            if (_draw4PtzFrameTimer != null)
            {
                // This acts as a one-shot delay: it stops itself and is restarted only from
                // OnPaint. The fish-eye mode is checked again because it may have changed since
                // that paint.
                _draw4PtzFrameTimer.Stop();

                //魚眼映像かを判定。
                FishEyeReceiveModeType receiveMode;
                FishEyeDecodeModeType decodeMode;
                GetFishEyeMode(_selectPositon
                    , out receiveMode
                    , out decodeMode);

                if ((receiveMode == FishEyeReceiveModeType.FishEyeNone &&
                        decodeMode == FishEyeDecodeModeType.FishEyeCrop4)
                        || receiveMode == FishEyeReceiveModeType.FishEyeCrop4)
                {
                    // 360°画像 四方枠表示
                    Draw4PtzFrame(_selectPositon);
                }
            }

        }

        /// <summary>
        /// ﾚｺｰﾀﾞｰとｶﾒﾗを指定し、指定したｴﾘｱを消して、再スタートする
        /// </summary>
        /// <param name="equipmentId">ﾚｺｰﾀﾞｰ番号</param>
        /// <param name="cameraId">カメラ番号</param>
        /// <param name="imageInfoIni">表示情報を初期化するか</param>
        public void DeleteAreaAndRestart(Int32 equipmentId, Int32 cameraId, bool imageInfoIni = false)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() Start");

            // A negative result means the recorder and camera pair is not shown in any area, and
            // the whole restart is skipped.
            Int32 number = GetAreaNo(equipmentId, cameraId);
            if (number >= 0) // Int32.MinValueを指定してくる箇所がある
            {
                // In the playback states, playback is paused first and the time from
                // AcquiresSlowestAreaTime is kept in _playBackTime for the restart below. A null
                // time later leads to StartRecoveryPlay instead of GoToPlay.
                if (_playState != PlayStateType.Live)
                {
                    // 一時停止
                    Pause();

                    // 再生時刻の取得
                    _playBackTime = AcquiresSlowestAreaTime();
                    if (_playBackTime == null)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() 再生時刻取得できず");
                    }
                }

                // 指定した機器は、存在するか。もしあったら、UIDは保持するか
                if (CheckSameEquipmentInAreaNo(number) == true)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() UID保持でライブor再生停止");
                    DeleteImageArea(number, NetworkErrorStatus.DATABASE_ERR_NOT_EXIST, imageInfoIni);
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() UID破棄でライブor再生停止");
                    DeleteImageArea(number, NetworkErrorStatus.SUCCESS, imageInfoIni);
                }

                // 次のエリアを置けるかどうか返す
                if (CreateArea(number) != (int)AreaActionResult.NONE)
                {
                    // 結果がNoneでないなら、Messageを出します。。
                    ReturnInfo mainMessageInfo = new ReturnInfo((int)MessageId.LMSetCamera, 0, 0, null, new int[] { number });

                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        MainAPRemoteObject obj = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        obj.NotifyMessageReturn(mainMessageInfo);
                    }
                }

                // 	AXのASR500の変更
                AxChangeASR500();

                // Live restarts only this area through StartLiveSelectArea, while the playback
                // states restart from the saved time.
                switch (_playState)
                {
                    case PlayStateType.Live:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() ライブ開始");

                        // 本体の開始
                        StartLiveSelectArea(number);
                        break;
                    case PlayStateType.Play:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() 再生開始");

                        if (_playBackTime != null)
                        {
                            //  開始
                            Boolean streamSwitch = false;
                            // streamSwitch is true only for multi-area layouts when PlayStreamMode
                            // is ValidOnMultiImage.
                            if (AreaMode != AreaModeType.OneMode && SettingData.Instance.PlayStreamMode == (Int32)AxChangeASR500Status.ValidOnMultiImage)
                            {
                                //AXにスキップ切り離してもらうためにフラグをtrueに変更
                                streamSwitch = true;
                            }


                            GoToPlay(_playBackTime, SdSearchStatus.RECORDED_DATA, streamSwitch);
                        }
                        else
                        {
                            StartRecoveryPlay();
                        }
                        break;
                    case PlayStateType.PlaySD:
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() SD再生開始");

                        // SD playback searches SD and recorded data and does not pass a
                        // streamSwitch.
                        if (_playBackTime != null)
                        {
                            // 開始
                            GoToPlay(_playBackTime, SdSearchStatus.SD_AND_RECORDED_DATA);
                        }
                        else
                        {
                            StartRecoveryPlay();
                        }
                        break;
                    default:
                        // Any other state is only logged, using its numeric value, and nothing is
                        // restarted.
                        APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() ★状態エラー _playState=" + _playState.ToString("d"));
                        break;
                }
            }
            else
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() ★指定レコーダー＆カメラはエリアに存在しません");
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "DeleteAreaAndRestart() End");
        }

        /// <summary>
        /// 全エリアを停止する。 カメラタイトルでのストップも必要な為、表示中の画像は止める処理
        /// </summary>
        public void StopAllArea()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "StopAllArea() Start");
            // StopAllImage receives SUCCESS as the status for every area it stops.
            StopAllImage(NetworkErrorStatus.SUCCESS);
            APLog.Print("ImageAreaUC", APLog.LogLevel.TraceLevel5, "StopAllArea() End");
        }
    }
}
