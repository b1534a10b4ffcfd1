/*
 * Maps a border slot on one side of the image area to an area number, records border colours or
 * the selected border, and switches a fish-eye camera's decode mode with the crop positions that
 * go with it. In the area numbers, each row of the layout takes 8 numbers, so row r, column c is
 * r*8+c, and every side and mode case in the mapping follows from that. A decode-mode switch first
 * sets the new crop size. It then fills each crop position from a fallback chain: the remembered
 * position or database record, then a camera preset, then a default. Only if that succeeds does it
 * set the decode rate and mode, wait, and store the crop information. The marker and right-click
 * getters read from whichever area _markerOffAreaNo or _selectPositon currently holds.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// <para>共通モジュール　VideoActiveX表示部分のUserコントロール</para>
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region around frame
        /// <summary>
        /// <para>回りの枠のサイド位置に対応するエリア番号を返す</para>
        /// </summary>
        /// <param name="areaMode">エリアモードタイプ</param>
        /// <param name="side">面表示して回りの枠の位置</param>
        /// <param name="aroundFrameNo">回りの枠の番号</param>
        /// <returns>エリア番号 -1:該当なし</returns>
        public int areaModeToSetAroundFrameAreaNo(AreaModeType areaMode, int side, int aroundFrameNo)
        {
            // Stays -1 when the side is not 0 to 3, the mode has no case for that side, or
            // aroundFrameNo is outside the mode's range.
            int ret = -1;
            // Sides 0 to 3 are top, bottom, left and right. Each side applies its own offset or
            // stride of 8 to the slot index.
            switch (side)
            {
                // The top row starts at 0, so a slot index in range is returned unchanged as its
                // column number.
                case 0:     // 上
                    switch (areaMode)
                    {
                        // OneMode has only a lower bound, so any non-negative index passes through
                        // unchanged. This case is the same on all four sides.
                        case AreaModeType.OneMode:
                            if (0 <= aroundFrameNo)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.FiveAMode:
                        case AreaModeType.SixAMode:
                        case AreaModeType.TwoAMode:
                        case AreaModeType.TwoBMode:
                        case AreaModeType.FourMode:
                        case AreaModeType.FourEMode:
                        case AreaModeType.FourMMode:
                        case AreaModeType.FiveMode:
                            // These modes have two columns, so top slots 0 and 1 give areas 0 and
                            // 1.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.SixCMode:
                        case AreaModeType.NineMode:
                        case AreaModeType.NineEtcMode:
                        case AreaModeType.TwelveAMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                        case AreaModeType.ThreeCMode:
                        case AreaModeType.SixMode:
                            // These modes have three columns; slot 2 gives area 2.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.TwelveBMode:
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                        case AreaModeType.SevenAMode:
                            // These modes have four columns, so slots 0 to 3 map to areas 0 to 3.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            // Five columns: slots 0 to 4 give areas 0 to 4.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 4)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            // Six columns: slots 0 to 5.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 5)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            // Seven columns: slots 0 to 6.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 6)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            // Eight columns: slots 0 to 7, the full width of one 8-number row.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 7)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                    }
                    break;
                // The bottom side adds the first number of the last row, (rows-1)*8. Modes not
                // listed here, such as FiveAMode or TwoAMode, return -1 for the bottom side.
                case 1:     // 下
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (0 <= aroundFrameNo)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.FourMode:
                            // Two rows of two: the bottom row starts at 8, so slot 1 gives 9.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                ret = aroundFrameNo + 8;
                            }
                            break;
                        case AreaModeType.SixAMode:
                            // Three rows with two columns: the bottom row starts at 16, so slot 1
                            // gives 17. This matches SixAMode's left side allowing 0 to 2.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                ret = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            // Two rows of three: slot 2 gives 10.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                ret = aroundFrameNo + 8;
                            }
                            break;
                        case AreaModeType.NineMode:
                        case AreaModeType.NineEtcMode:
                            // Three rows of three: the bottom slots are 16 to 18.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                ret = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                            // Four rows of three columns: the bottom row starts at 24, giving 24
                            // to 26.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                ret = aroundFrameNo + 24;
                            }
                            break;
                        case AreaModeType.TwelveBMode:
                            // Three rows of four columns: the bottom row starts at 16, giving 16
                            // to 19.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                ret = aroundFrameNo + 16;
                            }
                            break;
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            // Four rows of four: the bottom slots are 24 to 27.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                ret = aroundFrameNo + 24;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            // Five rows: the bottom row starts at 4*8=32, giving 32 to 36.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 4)
                            {
                                ret = aroundFrameNo + 32;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            // Six rows: the bottom row starts at 40, giving 40 to 45.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 5)
                            {
                                ret = aroundFrameNo + 40;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            // Seven rows: 48 to 54.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 6)
                            {
                                ret = aroundFrameNo + 48;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            // Eight rows: 56 to 63, the last row of the 64-number grid.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 7)
                            {
                                ret = aroundFrameNo + 56;
                            }
                            break;
                    }
                    break;
                // The left side walks down column 0, so slot k gives k*8. For example, slot 2 in
                // NineMode gives 16.
                case 2:     // 左
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (0 <= aroundFrameNo)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                        case AreaModeType.FourMode:
                            // Two rows: slots 0 and 1 give 0 and 8.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.SixAMode:
                        case AreaModeType.NineMode:
                        case AreaModeType.NineEtcMode:
                        case AreaModeType.TwelveBMode:
                            // Three rows: 0, 8 and 16.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            // Four rows: 0, 8, 16 and 24.
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 4)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 5)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 6)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 7)
                            {
                                ret = aroundFrameNo * 8;
                            }
                            break;
                    }
                    break;
                // The right side walks down the last column, so slot k gives k*8 plus (columns-1).
                // For example, slot 4 in TwentyFiveMode gives 4*8+4=36.
                case 3:     // 右
                    switch (areaMode)
                    {
                        case AreaModeType.OneMode:
                            if (0 <= aroundFrameNo)
                            {
                                ret = aroundFrameNo;
                            }
                            break;
                        case AreaModeType.FourAMode:
                        case AreaModeType.FourBMode:
                        case AreaModeType.FourCMode:
                        case AreaModeType.FourDMode:
                        case AreaModeType.FourMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                // Two columns, two rows: the slots give 1 and 9.
                                ret = aroundFrameNo * 8 + 1;
                            }
                            break;
                        case AreaModeType.SixAMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                // Two columns, three rows: 1, 9 and 17.
                                ret = aroundFrameNo * 8 + 1;
                            }
                            break;
                        case AreaModeType.SixBMode:
                        case AreaModeType.ThreeAMode:
                        case AreaModeType.ThreeBMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 1)
                            {
                                // Three columns, two rows: 2 and 10.
                                ret = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.NineMode:
                        case AreaModeType.NineEtcMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                // Three columns, three rows: 2, 10 and 18.
                                ret = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.TwelveAMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                // Three columns, four rows: 2, 10, 18 and 26.
                                ret = aroundFrameNo * 8 + 2;
                            }
                            break;
                        case AreaModeType.TwelveBMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 2)
                            {
                                // Four columns, three rows: 3, 11 and 19.
                                ret = aroundFrameNo * 8 + 3;
                            }
                            break;
                        case AreaModeType.SixteenMode:
                        case AreaModeType.SevenMode:
                        case AreaModeType.TenMode:
                        case AreaModeType.ThirteenMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 3)
                            {
                                // Four columns, four rows: 3, 11, 19 and 27.
                                ret = aroundFrameNo * 8 + 3;
                            }
                            break;
                        case AreaModeType.TwentyFiveMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 4)
                            {
                                ret = aroundFrameNo * 8 + 4;
                            }
                            break;
                        case AreaModeType.ThirtySixMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 5)
                            {
                                ret = aroundFrameNo * 8 + 5;
                            }
                            break;
                        case AreaModeType.FortyNineMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 6)
                            {
                                // Seven columns: slot 6 gives 6*8+6=54, the same area as the last
                                // bottom slot of FortyNineMode.
                                ret = aroundFrameNo * 8 + 6;
                            }
                            break;
                        case AreaModeType.SixtyFourMode:
                            if (0 <= aroundFrameNo && aroundFrameNo <= 7)
                            {
                                // Eight columns: slot 7 gives 63, the corner shared with the
                                // bottom side.
                                ret = aroundFrameNo * 8 + 7;
                            }
                            break;
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// <para>エリア枠位置色設定</para>
        /// </summary>
        /// <param name="side">面表示して回りの枠の位置</param>
        /// <param name="position">エリア番号</param>
        /// <param name="color">色</param>
        /// <param name="effect">エフェクト有無</param>
        /// <param name="type">複数の意味を持つ。
        ///  type=0:アラームエリアフレーム 以外はアラームエリクライアントフレーム</param>
        /// <returns>結果 true:正常終了 false:異常終了</returns>
        public bool SetAroundFrame(int side, int position, uint color, bool effect, int type)
        {
            // Stays false when the bounds check fails or the side is not 0 to 3. The repaint below
            // still runs in that case.
            bool ret = false;
            // Type 0 only records which border is selected; color is ignored. Any other type
            // stores color and effect in the side's own array.
            if (type == 0)
            {
                // 0:アラームエリアフレーム
                if (side < 4 && position < 8)
                {
                    // With effect on, the side and position become the selection. With effect off,
                    // both are set to -1, meaning nothing is selected, whatever position was
                    // passed.
                    if (effect)
                    {
                        _aroundSelFrameSide = side;
                        _aroundSelFrameNo = position;
                    }
                    else
                    {
                        _aroundSelFrameSide = -1;
                        _aroundSelFrameNo = -1;
                    }
                    ret = true;
                }
            }
            else
            {
                // The position is checked against the length of the chosen side's array, so each
                // side can hold a different number of entries.
                switch (side)
                {
                    case 0:     // 上
                        if (position < _upperAroundFrame.Length)
                        {
                            _upperAroundFrame[position].color = color;
                            _upperAroundFrame[position].effect = effect;
                            ret = true;
                        }
                        break;
                    case 1:     // 下
                        if (position < _lowerAroundFrame.Length)
                        {
                            _lowerAroundFrame[position].color = color;
                            _lowerAroundFrame[position].effect = effect;
                            ret = true;
                        }
                        break;
                    case 2:     // 左
                        if (position < _leftAroundFrame.Length)
                        {
                            _leftAroundFrame[position].color = color;
                            _leftAroundFrame[position].effect = effect;
                            ret = true;
                        }
                        break;
                    case 3:     // 右
                        if (position < _rightAroundFrame.Length)
                        {
                            _rightAroundFrame[position].color = color;
                            _rightAroundFrame[position].effect = effect;
                            ret = true;
                        }
                        break;
                }
            }
            // 枠線再描画
            this.Refresh();

            // True only if something was stored. The Refresh call above repaints the border
            // whether or not the call succeeded.
            return ret;
        }
        #endregion

        #region method

        /// <summary>
        /// <para>Marker状態取得</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>Marker状態</returns>
        public int GetMarkerMode(int areaNo)
        {
            // Reads the marker mode of the area in _markerOffAreaNo, the area MarkerOff later
            // resets. Returns 0 when that area has no video control.
            int ret = 0;    // 戻り値
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_markerOffAreaNo);
            if (tmpIVideoActiveX != null)
            {
                ret = tmpIVideoActiveX.MarkerMode;
            }
            return ret;
        }

        /// <summary>
        /// <para>描画領域上の右クリック有無を取得</para>
        /// </summary>
        /// <returns>右クリック有無</returns>
        public bool GetRightClickOnDrawingArea()
        {
            // エリアごとに取得
            bool ret = false;    //戻り値
            // Uses the currently selected area (_selectPositon). Returns false when no video
            // control exists there.
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (tmpIVideoActiveX != null)
            {
                ret = tmpIVideoActiveX.RightClickOnDrawingArea;
            }
            return ret;
        }   //  GetRightClickOnDrawingArea()

        /// <summary>
        /// <para>オートトラックの情報を取得</para>
        /// </summary>
        /// <returns>オートトラック設定</returns>
        public int GetAutoTrackSetting()
        {
            // エリアごとに取得
            int ret = 0;    // 戻り値
            // Reads from the selected area as well. Returns 0 when no video control is found.
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (tmpIVideoActiveX != null)
            {
                ret = tmpIVideoActiveX.AutoTrackSetting;
            }
            return ret;
        }   //  GetAutoTrackSetting()

        /// <summary>
        /// <para>Marker解除</para>
        /// </summary>
        public void MarkerOff()
        {
            // The marker timer is stopped before the marker is cleared, so the timer does not tick
            // again after MarkerOff has run.
            tmrMarkerOff.Stop();
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_markerOffAreaNo);
            if (tmpIVideoActiveX != null)
            {
                // A marker mode of 0 is written only when the area has a video control. The area
                // number is reset in any case.
                tmpIVideoActiveX.MarkerMode = 0;
            }
            // After the reset, GetMarkerMode and any later MarkerOff look at area 0 until
            // _markerOffAreaNo is set again.
            _markerOffAreaNo = 0;
        }

        #region 魚眼切替

        /// <summary>
        /// <para>魚眼切替</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">切替後の歪曲形状</param>
        public void OperatesCameraFishEyeDecodeMode(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // フレーム移動を禁止にする
            SelectFrameMove = false;
            // 全面画面
            ReturnInfo returnData0 = new ReturnInfo(18, 0, 0, null, null);
            // The message built above goes to the main application only if the MainAPRemoteObject
            // client is registered. Otherwise the switch continues without notifying it.
            if(RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnData0);
            }
            // 対象カメラについて、歪曲形状と歪曲取付方向を取得
            FishEyeReceiveModeType fishEyeReceiveModeType;
            FishEyeDecodeModeType fishEyeDecodeModeTypeOld;
            // The camera's current receive and decode modes decide below whether any switch
            // happens.
            GetFishEyeMode(areaNo, out fishEyeReceiveModeType, out fishEyeDecodeModeTypeOld);

            // Stays 0 for decode types that match no case, because only the handled cases assign
            // it.
            int fishEyeInstallationStyle2 = 0;              // モデルによって取付方向が逆になる対応

            // 魚眼データ受信中かつ歪曲形状が変わった場合
            if ((FishEyeReceiveModeType.ReceiveFishEyeData==fishEyeReceiveModeType)
                && (fishEyeDecodeModeType != fishEyeDecodeModeTypeOld)
                && SetFishEyeCropSize(areaNo, fishEyeDecodeModeType))
            {
                // This block runs only when fish-eye data is being received and the requested type
                // differs from the current one. SetFishEyeCropSize runs last in that condition, so
                // the crop size changes only when the first two tests pass. If it returns false,
                // nothing else is done.
                bool isSetBinFileDataInfo = false;
                bool isSetNextModeNow = false;
                bool isSetPanoramaModeNow = false;
                bool isSetDoublePanoramaModeNow = false;
                // Left unassigned on purpose. Each case that reads it assigns it first, which
                // satisfies C# definite assignment.
                bool isSetPanTiltZoomData;
                // PTZ情報を設定
                switch (fishEyeDecodeModeType)
                {
                    // The plain fish-eye view needs no crop position, so it counts as ready.
                    // isSetBinFileDataInfo is false, which tells KeepFishEyeCropInfo not to keep
                    // crop position data.
                    case FishEyeDecodeModeType.FishEye:
                        // カメラに設定する必要なしなので、成功とする
                        isSetNextModeNow = true;
                        isSetBinFileDataInfo = false;
                        // 取付方向定義
                        fishEyeInstallationStyle2 = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop1:
                        // 開始位置RPY再設定
                        SetFishEyeSmoothMove(areaNo, false);
                        // Smooth movement is turned off first. The crop position then comes from
                        // remembered or database data; the camera's preset 1 and then a default
                        // are tried only if the earlier source failed.
                        isSetPanTiltZoomData = SetFishEyeCropPosRegistry(areaNo, fishEyeDecodeModeType, 1);
                        if (!isSetPanTiltZoomData)
                        {
                            isSetPanTiltZoomData = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                        }
                        if (!isSetPanTiltZoomData)
                        {
                            isSetPanTiltZoomData = SetFishEyeCropPosDefault(areaNo, 1, 1);
                        }
                        // The mode switch goes ahead only if one of the three sources set the
                        // position.
                        if (isSetPanTiltZoomData)
                        {
                            isSetNextModeNow = true;
                            isSetBinFileDataInfo = true;
                        }

                        // 取付方向定義
                        fishEyeInstallationStyle2 = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop4:
                        // 開始位置RPY再設定
                        SetFishEyeSmoothMove(areaNo, false);
                        // 一画面×４のPTZ情報をバイナリファイルからチェック
                        bool isSetPosTilt4Pitching1 = SetFishEyeCropPosRegistry(areaNo, fishEyeDecodeModeType, 1);
                        // Each of the four crops gets its stored position on its own, so some can
                        // succeed while others fall through.
                        bool isSetPosTilt4Pitching2 = SetFishEyeCropPosRegistry(areaNo, fishEyeDecodeModeType, 2);
                        bool isSetPosTilt4Pitching3 = SetFishEyeCropPosRegistry(areaNo, fishEyeDecodeModeType, 3);
                        bool isSetPosTilt4Pitching4 = SetFishEyeCropPosRegistry(areaNo, fishEyeDecodeModeType, 4);
                        // バイナリデータファイル情報が取得できなかった場合、プリセット情報を確認する
                        if (!isSetPosTilt4Pitching1)
                        {
                            // Crop n falls back to camera preset n. For example, crop 3 reads
                            // preset 3.
                            isSetPosTilt4Pitching1 = SetFishEyeCropPitchingPreset(areaNo, 1, 1);
                        }
                        if (!isSetPosTilt4Pitching2)
                        {
                            isSetPosTilt4Pitching2 = SetFishEyeCropPitchingPreset(areaNo, 2, 2);
                        }
                        if (!isSetPosTilt4Pitching3)
                        {
                            isSetPosTilt4Pitching3 = SetFishEyeCropPitchingPreset(areaNo, 3, 3);
                        }
                        if (!isSetPosTilt4Pitching4)
                        {
                            isSetPosTilt4Pitching4 = SetFishEyeCropPitchingPreset(areaNo, 4, 4);
                        }
                        // プリセットからもカメラ設定の為の情報が取得できなかった場合、最終的にデフォルト値を設定
                        if (!isSetPosTilt4Pitching1)
                        {
                            // The last fallback for each crop still missing is the default
                            // position.
                            isSetPosTilt4Pitching1 = SetFishEyeCropPosDefault(areaNo, 1, 1);
                        }
                        if (!isSetPosTilt4Pitching2)
                        {
                            isSetPosTilt4Pitching2 = SetFishEyeCropPosDefault(areaNo, 2, 2);
                        }
                        if (!isSetPosTilt4Pitching3)
                        {
                            isSetPosTilt4Pitching3 = SetFishEyeCropPosDefault(areaNo, 3, 3);
                        }
                        if (!isSetPosTilt4Pitching4)
                        {
                            isSetPosTilt4Pitching4 = SetFishEyeCropPosDefault(areaNo, 4, 4);
                        }

                        // All four crops must be set for the switch to go ahead. If one fails, the
                        // mode is not switched, and crops already set by earlier calls are left as
                        // they are.
                        if ((isSetPosTilt4Pitching1)
                                && (isSetPosTilt4Pitching2)
                                && (isSetPosTilt4Pitching3)
                                && (isSetPosTilt4Pitching4)
                            )
                        {
                            isSetNextModeNow = true;
                            isSetBinFileDataInfo = true;
                        }
                        // 取付方向定義
                        fishEyeInstallationStyle2 = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                        break;
                    case FishEyeDecodeModeType.FishEyeCropPanorama:
                        // 開始位置RPY再設定
                        SetFishEyeSmoothMove(areaNo, false);
                        // パノラマ機能の始点情報の取得
                        isSetPanTiltZoomData = SetFishEyePanoramaStartAngleRegistry(areaNo, fishEyeDecodeModeType);
                        // バイナリデータファイル情報が取得できなかった場合、デフォルト値を設定する
                        if (!isSetPanTiltZoomData)
                        {
                            // Only the stored start angle is tried before the default; this mode
                            // has no preset fallback.
                            isSetPanTiltZoomData = SetFishEyePanoramaStartAngleDefalut(areaNo);
                        }
                        if (isSetPanTiltZoomData)
                        {
                            isSetNextModeNow = true;
                            isSetBinFileDataInfo = true;
                            // The extra flag makes the switch also keep the panorama start angle
                            // after the mode changes.
                            isSetPanoramaModeNow = true;
                        }
                        // 取付方向定義
                        fishEyeInstallationStyle2 = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);

                        // 取付方向が「下取付け」の場合、PTZ初期値が「上取付け」初期値と比べて反転する為、
                        // 上下反転を行う情報をカメラ切替前に再設定しなければならない
                        SetFishEyeCropPosUpDown(areaNo, fishEyeDecodeModeType);
                        break;
                    case FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                        // 開始位置RPY再設定
                        SetFishEyeSmoothMove(areaNo, false);
                        // ダブルパノラマ機能の始点情報の取得
                        isSetPanTiltZoomData = SetFishEyeDoublePanoramaInfoRegistry(areaNo, fishEyeDecodeModeType);
                        // バイナリデータファイル情報が取得できなかった場合、デフォルト値を設定する
                        if(!isSetPanTiltZoomData)
                        {
                            // Same pattern as the single panorama: stored settings first, then the
                            // default.
                            isSetPanTiltZoomData = SetFishEyeDoublePanoramaInfoDefault(areaNo, fishEyeDecodeModeType);
                        }
                        if(isSetPanTiltZoomData)
                        {
                            isSetNextModeNow = true;
                            isSetBinFileDataInfo = true;
                            // The extra flag makes the switch also keep the double-panorama
                            // settings after the mode changes.
                            isSetDoublePanoramaModeNow = true;
                        }
                        // 取付方向定義
                        fishEyeInstallationStyle2 = SetFishEyeInstallationStyle2(areaNo, fishEyeDecodeModeType);
                        // 取付方向が「下取付け」の場合、PTZ初期値が「上取付け」初期値と比べて反転する為、
                        // 上下反転を行う情報をカメラ切替前に再設定しなければならない
                        SetFishEyeCropPosUpDown(areaNo, fishEyeDecodeModeType);
                        break;
                    // Any other decode type leaves isSetNextModeNow false, so the crop size has
                    // been set but the decode mode is not switched.
                    default:
                        break;
                }
                // カメラの歪曲形状切替
                if(isSetNextModeNow)
                {
                    // Electronic zoom is turned off on the selected area, _selectPositon, not on
                    // areaNo. The crop number is reset to 1 before the new mode is applied.
                    GetIVideoActiveXOfSpecifiedArea(_selectPositon).ElectronicZoom = ElectronicZoomValue.OFF;
                    FishEyeCropNumber = 1;

                    // The maximum decode rate for the new type is set before the decode mode
                    // itself. Its result is not checked here.
                    SetFishEyeDecodeMaxRate(areaNo, fishEyeDecodeModeType);
                    SetFishEyeDecodeMode(areaNo, fishEyeReceiveModeType, fishEyeDecodeModeType, fishEyeInstallationStyle2);
                    // The control is repainted at once for every type except the four-crop layout.
                    if (fishEyeDecodeModeType != FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        this.Refresh();
                    }
                    // Blocks the UI thread for INFOBAR_RENEWCOUNT milliseconds before the new crop
                    // state is read back and kept.
                    System.Threading.Thread.Sleep(INFOBAR_RENEWCOUNT);
                    // Keeps the crop information for the area. The flag is false only in the plain
                    // fish-eye case.
                    KeepFishEyeCropInfo(areaNo, isSetBinFileDataInfo);
                    if(isSetPanoramaModeNow)
                    {
                        KeepFishEyePanoramaStartAngle(areaNo);
                    }
                    if(isSetDoublePanoramaModeNow)
                    {
                        KeepFishEyeDoublePanoramaInfo(areaNo);
                    }
                }
            }
        }

        /// <summary>
        /// <para>魚眼切り出しサイズの変更</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="type">切り出しサイズをあらわす種類</param>
        /// <returns>戻り値 true:成功 false:失敗</returns>
        private bool SetFishEyeCropSize(int areaNo, FishEyeDecodeModeType type)
        {
            // Logs the area and the requested type before changing the size, so failed calls can
            // be traced in the log.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                , "SetFishEyeCropSize() areaNo=" + areaNo + ", decType=" + type
                                );

            bool ret = false;
            // 魚眼切り出しサイズの変更
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (tmpIVideoActiveX != null)
            {
                // The enum is passed as its int value, so the enum's numbering must match what the
                // video control expects. Returns false when the area has no video control.
                ret = tmpIVideoActiveX.SetFishEyeCropSizeAll((int)type);
            }
            return ret;
        }

        /// <summary>
        /// <para>デコード最大レート変更</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="type">切り出しサイズをあらわす種類</param>
        /// <returns>戻り値 true:成功 false:失敗</returns>
        private bool SetFishEyeDecodeMaxRate(int areaNo, FishEyeDecodeModeType type)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                , "SetFishEyeDecodeMaxRate() areaNo=" + areaNo + ", decType=" + type
                                );

            bool ret = false;
            // デコード最大レートの変更
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (tmpIVideoActiveX != null)
            {
                // Same int-value convention as SetFishEyeCropSize. The rate the control applies
                // depends on the type.
                ret = tmpIVideoActiveX.SetFishEyeDecodeMaxRateForType((int)type);
            }
            return ret;
        }

        /// <summary>
        /// <para>デコード最大レートの解除</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>戻り値 true:成功 false:失敗</returns>
        public bool ClearFishEyeDecodeMaxRate(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                , "ClearFishEyeDecodeMaxRate() areaNo=" + areaNo
                                );
            bool ret = false;
            // デコード最大レートの解除
            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (tmpIVideoActiveX != null)
            {
                // The public counterpart that removes the rate limit set by
                // SetFishEyeDecodeMaxRate.
                ret = tmpIVideoActiveX.ClearFishEyeDecodeMaxRate();
            }
            return ret;
        }

        /// <summary>
        /// <para>全面の魚眼画像の画像サイズの横を画像設定用に返す</para>
        /// </summary>
        /// <param name="areaNo">エリア</param>
        /// <returns>横</returns>
        public int GetFishEyeImageSize(int areaNo)
        {
            int ret = 0;
            // The -1 starting values show up in the log when the area has no video control.
            int width = -1;
            int height = -1;

            IVideoActiveX tmpIVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (tmpIVideoActiveX != null)
            {
                width = tmpIVideoActiveX.FishEyeImageDecodeWidth;
                height = tmpIVideoActiveX.FishEyeImageDecodeHeight;
                // The width is returned only if both sizes are positive. For example, 1920x1080
                // returns 1920, while 1920x0 returns 0.
                if(width > 0 && height > 0)
                {
                    ret = width;
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                , "GetFishEyeImageSize() areaNo=" + areaNo
                                + ", width=" + width
                                + ", height=" + height
                                );

            return ret;
        }

        /// <summary>
        /// <para>前回操作記憶で保存した座標をカメラに設定する(切替直後)</para>
        /// </summary>
        /// <param name="areaNo">エリア</param>
        /// <param name="fishEyeDecodeModeType">切替後の歪曲形状</param>
        /// <param name="cropNumber">切り出しの位置1-4</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SetFishEyeCropPosRegistry(int areaNo,FishEyeDecodeModeType fishEyeDecodeModeType, int cropNumber)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                , "SetFishEyeCropPosRegistry() areaNo=" + areaNo 
                                + ", cropNo=" + cropNumber);
            // Only Crop1 with a crop number of 1 or more, or Crop4 with any crop number, gets past
            // this gate; every other case returns false. A Crop4 number outside 1 to 4 passes but
            // leaves x, y and z at 0, so it also ends as false.
            if ((cropNumber >= 1 && fishEyeDecodeModeType==FishEyeDecodeModeType.FishEyeCrop1) 
                || (fishEyeDecodeModeType ==FishEyeDecodeModeType.FishEyeCrop4))
            {
                //1.前回操作記憶を検索
                FishEyeCropPosData fishEyeCropPosData = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, _area[areaNo].imageInfo.cameraID);
                // The first source is the remembered position for this play state and camera. The
                // coordinates start at 0 so that a source with no data leaves them at 0.
                double x = 0;
                double y = 0;
                double z = 0;
                // The database is searched unless a remembered entry exists with a non-zero
                // playState.
                bool finBaseQuery = true;

                if (fishEyeCropPosData != null)
                {
                    if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop1)
                    {
                        // Single crop reads index 0 of the first-crop arrays.
                        x = fishEyeCropPosData.X1[0];
                        y = fishEyeCropPosData.Y1[0];
                        z = fishEyeCropPosData.Z1[0];
                    }
                    else if(fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop4 
                        && cropNumber >= 1 && cropNumber <= 4)
                    {
                        // The arrays are 0-based and crop numbers start at 1. For example, crop 3
                        // reads index 2.
                        x = fishEyeCropPosData.X4[cropNumber - 1];
                        y = fishEyeCropPosData.Y4[cropNumber - 1];
                        z = fishEyeCropPosData.Z4[cropNumber - 1];
                    }
                    if (fishEyeCropPosData.playState != 0)
                    {
                        // A remembered entry with a non-zero playState is used as it is, and the
                        // database lookup is skipped.
                        finBaseQuery = false;
                    }
                }
                //2.DB情報を検索
                if (finBaseQuery)
                {
                    List<FishEyeCropInfoModel> cropInfoList = new List<FishEyeCropInfoModel>();
                    // A return of 0 means success. If the lookup fails, any remembered values read
                    // above are kept.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(_area[areaNo].imageInfo.cameraID, ref cropInfoList) == 0)
                    {
                        // Only the first record is used; a successful lookup with no records keeps
                        // the values as they are.
                        if (cropInfoList.Count >= 1)
                        {
                            if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop1)
                            {
                                FishEyeCropPtzPos pos = cropInfoList[0].Crop1PtzPos[0];
                                x = pos.PosX;
                                y = pos.PosY;
                                z = pos.PosZ;
                            }
                            else if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop4
                                    && cropNumber >= 1 && cropNumber <= 4)
                            {
                                // Crop4 reads the same 0-based slot as the remembered data.
                                FishEyeCropPtzPos pos = cropInfoList[0].Crop4PtzPos[cropNumber - 1];
                                x = pos.PosX;
                                y = pos.PosY;
                                z = pos.PosZ;
                            }
                        }
                    }
                }
                //前回操作記憶で取得した情報（保持していた情報）か、DBから取得した情報で処理を続行する
                if ((fishEyeCropPosData != null) || (finBaseQuery))
                {
                    // A position of all zeros counts as no data, so the caller moves on to the
                    // preset fallback.
                    if(x == 0 && y == 0 && z == 0)
                    {
                        return false;
                    }
                    bool ret = false;
                    // x and y set the crop position and z the zoom. The zoom is not sent if
                    // setting the position fails, and the call succeeds only when both return
                    // true.
                    if (SetFishEyeCropPosRate(areaNo, cropNumber, x, y) == true
                        && SetFishEyeZoomRate(areaNo, cropNumber, z, false) == true)
                    {
                        ret = true;
                    }

                    return ret;

                }
            }
            // Reached only when the decode type or crop number did not pass the gate at the top.
            return false;
        }

        /// <summary>
        /// <para>プリセット情報をカメラに設定する（切替直後）</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="presetNo">プリセットNo</param>
        /// <param name="cropNumber">カメラの歪曲補正を設定するCropNoを指定する</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SetFishEyeCropPitchingPreset(int areaNo, int presetNo, int cropNumber)
        {
            // Stays false when the area has no video control or the camera returns no preset for
            // presetNo, which lets the caller fall back to the default.
            bool ret = false;
            IVideoActiveX realVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (realVideoActiveX != null)
            {
                // presetNo and cropNumber are separate, so a preset can be applied to a different
                // crop. The callers here pass the same number for both.
                PresetInfo tmpPresetInfo = realVideoActiveX.GetFishEyePresetInfo(presetNo);
                if (tmpPresetInfo != null)
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                        , "SetFishEyeCropPitchingPreset() areaNo=" + areaNo + ", cropNo=" + cropNumber
                                        + ", rpyz=(" + tmpPresetInfo.Roll + ", " + tmpPresetInfo.Pitch + ", " + tmpPresetInfo.Yaw + ", " + tmpPresetInfo.Zoom + ")");
                    // Roll, pitch and yaw are set before the zoom, and each call returns 0 on
                    // success. The zoom is not set if the angle call fails.
                    if ((realVideoActiveX.SetFishEyeCropPitching(cropNumber, tmpPresetInfo.Roll, tmpPresetInfo.Pitch, tmpPresetInfo.Yaw) == 0)

                        && (realVideoActiveX.SetFishEyeZoomRatio(cropNumber, tmpPresetInfo.Zoom) == 0)
                    )
                    {
                        ret = true;
                    }
                    else
                    {
                        // 座標設定失敗
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                        , "SetFishEyeCropPitchingPreset() ★★★座標設定エラー");
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// <para>PTZ座標情報をカメラに設定する</para>
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">カメラの歪曲補正を設定するCropNoを指定する</param>
        /// <param name="roll">傾き</param>
        /// <param name="pitch">俯仰</param>
        /// <param name="yaw">パン</param>
        /// <returns>true:成功 false:失敗</returns>
        private bool SetFishEyeCropPitchingPTZ(int areaNo, int cropNumber, double roll, double pitch, double yaw)
        {
            // Stays false when the area has no video control or the camera rejects the angles.
            bool ret = false;
            IVideoActiveX realVideoActiveX = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (realVideoActiveX != null)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                        , "SetFishEyeCropPitchingPTZ() areaNo=" + areaNo + ", cropNo=" + cropNumber
                                        + ", rpy=(" + roll + ", " + pitch + ", " + yaw + ")");
                // Sets only the roll, pitch and yaw of the crop; unlike the preset version, it
                // leaves the zoom unchanged.
                if (realVideoActiveX.SetFishEyeCropPitching(cropNumber, roll, pitch, yaw) == 0)
                {
                    ret = true;
                }
                else
                {
                    // 座標設定失敗
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Verbose
                                    , "SetFishEyeCropPitchingPTZ() ★★★座標設定エラー");
                }
            }
            return ret;
        }

        #endregion
        #endregion
    }
}
