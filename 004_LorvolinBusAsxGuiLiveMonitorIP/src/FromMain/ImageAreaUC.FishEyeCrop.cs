/*
 * Drives the fish-eye features of the video control that GetIVideoActiveXOfSpecifiedArea returns
 * for a display area: crop positions and zoom for each crop number, single and double panorama
 * start angles, installation style, mode readback and the 4-PTZ selection frame. The setters
 * convert the caller's coordinates into view-pixel coordinates before calling SetFishEyeCropPos.
 * The caller's coordinates can be a crop-image point, a 0–1 rate, a numbered preset, or a point on
 * a separate fish-eye image control. The getters read view coordinates back through
 * GetFishEyeCropPosCommon, which clamps them and may write corrected values back to the control.
 * Most methods return false when no control exists for the area, and the coordinate methods also
 * need a positive ViewWidth and ViewHeight. Shared state used here includes _fishEyeCropNumber,
 * _area, _playState and the selection-frame fields.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>アクティブエリアを表すユーザコントロール</summary>
    public partial class ImageAreaUC : UserControl
    {

        /// <summary>
        /// 切り出し画像上指定で切り出し座標設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="x">X座標(切り出し画像上)</param>
        /// <param name="y">Y座標</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyeCropPos(int areaNo, int cropNumber, int x, int y)
        {
            bool ret = false;

            // Every later step depends on the control for this area. When there is none, the
            // method returns false without logging anything.
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                // ViewWidth and ViewHeight are read from the control on each call, so the
                // conversion uses the drawing size as it is at that moment.
                int viewWidth = video.ViewWidth;    // 描画幅
                int viewHeight = video.ViewHeight;  // 描画高

                // A zero or negative view size means no drawing area can be mapped to, so the call
                // is logged and fails.
                if (viewWidth > 0 && viewHeight > 0)
                {
                    // 切り出し画像上で指定
                    Point point = ChangeCropPos(cropNumber, x, y, viewWidth, viewHeight);
                    // The point returned by ChangeCropPos replaces the caller's x and y.
                    // ChangeCropPos is given cropNumber, the caller's x and y and the view size.
                    // The log line and the control call both see the converted values.
                    x = point.X;
                    y = point.Y;

                    // 魚眼上指定
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + viewWidth + ", " + viewHeight + "), mode=切り出し画像上指定");
                    // The last argument is 1 here, while every other SetFishEyeCropPos call in
                    // this file passes 0. The logs label this path as the crop-image mode and the
                    // others as the fish-eye mode. Only a return of 0 from the control counts as
                    // success.
                    if (video.SetFishEyeCropPos(cropNumber, x, y, 1) == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPos() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                }
            }

            // False covers a missing control, a non-positive view size, or a non-zero return from
            // the control.
            return ret;
        }


        /// <summary>
        /// 切り出し座標を設定(中心)
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="presetNo">切り出しポジション(1～4)</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyeCropPosDefault(int areaNo, int presetNo, int cropNumber)
        {
            bool ret = false;

            // A preset outside 1–4 returns false before the control is even looked up.
            if (presetNo >= 1 && presetNo <= 4)
            {
                IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

                if (video != null)
                {
                    // Every preset sets z to 1, so applying a default position also puts the zoom
                    // back to 1. That is the lower bound that SetFishEyeZoomRate and
                    // GetFishEyeCropPosCommon clamp to.
                    int x = 0;
                    int y = 0;
                    double z = 0;

                    int viewWidth = video.ViewWidth;    // 描画幅
                    int viewHeight = video.ViewHeight;  // 描画高

                    if (viewWidth > 0 && viewHeight > 0)
                    {
                        // The presets place the point above, right of, below and left of the view
                        // centre. A 1280x960 view gives (640,240), (880,480), (640,720) and
                        // (400,480). Integer division truncates odd sizes, so a 1281-wide view
                        // still gives x=640 for preset 1.
                        switch (presetNo)
                        {
                            case 1: x = viewWidth / 2; y = viewHeight / 4; z = 1; break;
                            case 2: x = viewWidth * 11 / 16; y = viewHeight / 2; z = 1; break;
                            case 3: x = viewWidth / 2; y = viewHeight * 3 / 4; z = 1; break;
                            case 4: x = viewWidth * 5 / 16; y = viewHeight / 2; z = 1; break;
                        }

                        // 魚眼上指定
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + z + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");
                        // Because && short-circuits, the zoom is written only after the position
                        // call returns 0. If the position fails, the zoom is left as it was and
                        // false is returned.
                        if (video.SetFishEyeCropPos(cropNumber, x, y, 0) == 0 && video.SetFishEyeZoomRatio(cropNumber, z) == 0)
                        {
                            ret = true;
                        }
                        else
                        {
                            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() ★★★座標設定エラー");
                        }
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosDefault() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                    }
                }
            }

            // False also covers a preset number outside 1–4.
            return ret;
        }


        /// <summary>
        /// 切り出し座標を設定(割合)
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="xRate">X座標の割合(0～1)</param>
        /// <param name="yRate">Y座標の割合(0～1)</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyeCropPosRate(int areaNo, int cropNumber, double xRate, double yRate)
        {
            bool ret = false;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                int viewWidth = video.ViewWidth;    // 描画幅
                int viewHeight = video.ViewHeight;  // 描画高

                if (viewWidth > 0 && viewHeight > 0)
                {
                    // The rates are not range-checked, and each product is truncated toward zero.
                    // With a 1280-pixel view, 0.25 gives 320 and 0.9999 gives 1279. Rates outside
                    // 0–1 produce points outside the view, which are passed on as they are.
                    int x = (int)(xRate * viewWidth);
                    int y = (int)(yRate * viewHeight);

                    // 魚眼上指定
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + x + ", " + y + "), view=(" + viewWidth + ", " + viewHeight + "), mode=魚眼上指定");
                    // Mode 0 takes the point as a position on the fish-eye view, the same kind of
                    // value that GetFishEyeCropPosRate reads back and divides by the view size.
                    if (video.SetFishEyeCropPos(cropNumber, x, y, 0) == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosRate() ★★★描画サイズエラー view=(" + viewWidth + ", " + viewHeight + ")");
                }
            }

            return ret;
        }

        /// <summary>
        /// 切り出し座標設定(魚眼画像コントロール)
        /// </summary>
        /// <param name="areaNo">エリア番号(1～16)</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="x">切出し位置X座標(魚眼画像コントロールの指定値)</param>
        /// <param name="y">切出し位置Y座標</param>
        /// <param name="width">切出し位置幅</param>
        /// <param name="height">切出し位置高さ</param>
        /// <param name="isSmooth">切り出し座標をなめらかに繋げる指定(true時に使用)</param>
        /// <returns>true:成功, false:失敗</returns>
        public bool SetFishEyeCropPosFishEyeControl(int areaNo, int cropNumber, int x, int y, int width, int height, out bool isSmooth)
        {
            bool ret = false;
            // isSmooth starts false and stays false on every failure path, including a missing
            // control and bad sizes.
            isSmooth = false;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                int viewWidth = video.ViewWidth;    // 描画幅
                int viewHeight = video.ViewHeight;  // 描画高
                // The decoded image size is needed as well as the view size. The conversion below
                // treats the image as a centred square of side fishEyeHeight with blank margins on
                // the left and right.
                int fishEyeWidth = video.FishEyeImageDecodeWidth;    // 魚眼画像デコード後の幅(WMVならWMVデータ)
                int fishEyeHeight = video.FishEyeImageDecodeHeight;  // 魚眼画像デコード後の高(WMVならWMVデータ)

                // All four control-side sizes must be positive. The caller's width and height are
                // not checked, and height is used as a divisor below, so it must be non-zero.
                if (viewWidth > 0 && viewHeight > 0 && fishEyeWidth > 0 && fishEyeHeight > 0)
                {
                    // 切出し位置X座標を変換(魚眼全体画像の"１ピクセル空白左右"込みで算出)
                    int blankWidthHalf = (fishEyeWidth - fishEyeHeight) / 2;  //"１ピクセル空白左右"幅の半分
                    // The margin is scaled from image pixels to control pixels by the ratio of the
                    // control width to the image height, because the control covers only the
                    // square part. Example: a 1920x1080 image gives (1920-1080)/2 = 420, and a
                    // 540-wide control gives 420*540/1080 = 210.
                    blankWidthHalf = blankWidthHalf * width / fishEyeHeight;  //魚眼画像コントロール上の"１ピクセル空白左右"幅の半分
                    // Adding the scaled margin moves x from the square's frame to the full-width
                    // frame. In the example, x=100 becomes 310 and the width 540 becomes 540+2*210
                    // = 960.
                    int x1 = x + blankWidthHalf;  //"１ピクセル空白左右"込みの指定位置
                    int width1 = width + blankWidthHalf * 2;  //"１ピクセル空白左右"込みの幅

                    // 魚眼画像コントロールか→ビデオ表示本体への比率で座標を変換
                    int xc = x1 * viewWidth / width1;   // 切り出し画像X座標
                    // The full-width x is scaled to the view width, and y is scaled by height
                    // alone because there is no vertical margin. With a 1280x960 view and a
                    // 540-high control: xc = 310*1280/960 = 413 and yc = 200*960/540 = 355, both
                    // truncated.
                    int yc = y * viewHeight / height;   // 切り出し画像Y座標

                    // 魚眼位置指定
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xy=(" + xc + ", " + yc + "), view=(" + viewWidth + ", " + viewHeight + "), fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + "), mode=魚眼上指定");

                    // 魚眼画像コントロールXY座標設定前にスムーズモード時のみ処理する
                    if (SetFishEyeSmoothMove(areaNo, true))
                    {
                        // SetFishEyeSmoothMove is called with true before the position is written.
                        // Its result is reported through isSmooth whether or not the position call
                        // then succeeds.
                        isSmooth = true;
                    }

                    // 魚眼画像コントロールXY座標設定
                    if (video.SetFishEyeCropPos(cropNumber, xc, yc, 0) == 0)
                    {
                        ret = true;
                    }
                    else
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() ★★★座標設定エラー");
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeCropPosFishEyeControl() ★★★描画サイズor魚眼サイズ取得エラー view=(" + viewWidth + ", " + viewHeight + "), " + "fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + ")");
                }
            }

            // True means only that the position call returned 0. isSmooth is reported separately
            // and can be true even when this returns false.
            return ret;
        }


        /// <summary>
        /// 切り出し座標を取得
        /// </summary>
        /// <param name="areaNo">エリア番号(1～16)</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <param name="z">倍率</param>
        /// <param name="viewWidth">描画幅</param>
        /// <param name="viewHeight">描画高</param>
        /// <param name="fishEyeWidth">魚眼画像デコード後の幅(WMVならWMVデータ)</param>
        /// <param name="fishEyeHeight">魚眼画像デコード後の高(WMVならWMVデータ)</param>
        /// <returns>true:成功, false:失敗</returns>
        bool GetFishEyeCropPosCommon(int areaNo, int cropNumber, out int x, out int y, out double z,
            out int viewWidth, out int viewHeight, out int fishEyeWidth, out int fishEyeHeight)
        {
            bool ret = false;

            // Every output stays -1 when no control exists. When a control exists, the raw
            // readings are returned even if the checks below make the method return false.
            x = -1;
            y = -1;
            z = -1;
            viewWidth = -1;
            viewHeight = -1;
            fishEyeWidth = -1;
            fishEyeHeight = -1;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                // The second argument selects the coordinate: 0 is stored as x and 1 as y. Both
                // are later compared against the view size.
                x = video.GetFishEyeCropPos(cropNumber, 0, 0);
                y = video.GetFishEyeCropPos(cropNumber, 1, 0);
                z = video.GetFishEyeZoomRatio(cropNumber);
                viewWidth = video.ViewWidth;
                viewHeight = video.ViewHeight;
                fishEyeWidth = video.FishEyeImageDecodeWidth;
                fishEyeHeight = video.FishEyeImageDecodeHeight;

                // A value of -9999 from the control is treated as a read failure. That case, or
                // any non-positive size, makes the method return false with the unclamped
                // readings.
                if (x != -9999 && y != -9999
                    && viewWidth > 0 && viewHeight > 0
                    && fishEyeWidth > 0 && fishEyeHeight > 0)
                {
                    // From here on the method succeeds even when values get clamped. Clamping only
                    // decides whether the control is rewritten.
                    ret = true;

                    // isXNormal and isYNormal record that a coordinate was outside the view.
                    // isRangeXNormal records that an overshoot on either axis exceeded 18% of that
                    // axis's size. isZNormal records a zoom outside 1–16.
                    bool isXNormal = true;
                    bool isYNormal = true;
                    bool isZNormal = true;
                    bool isRangeXNormal = true;

                    if (x < 0)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 x=" + x);
                        // Example with a 1280-pixel view: x=-200 gives 0.156, so it is clamped to
                        // 0 without counting as far out. x=-300 gives 0.234 and clears
                        // isRangeXNormal.
                        if (Math.Abs((double)x / viewWidth) > 0.18)
                        {
                            isRangeXNormal = false;
                        }
                        x = 0;
                        isXNormal = false;
                    }
                    if (x > viewWidth)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 x=" + x);
                        // The overshoot is measured from the right edge. x=1480 on a 1280 view
                        // gives 200/1280 = 0.156, which is within the 18% margin, and x is clamped
                        // to 1280.
                        if (Math.Abs((double)(x - viewWidth) / viewWidth) > 0.18)
                        {
                            isRangeXNormal = false;
                        }
                        x = viewWidth;
                        isXNormal = false;
                    }
                    if (y < 0)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 y=" + y);
                        // The y checks mirror the x checks against viewHeight, and they clear the
                        // same isRangeXNormal flag.
                        if (Math.Abs((double)y / viewHeight) > 0.18)
                        {
                            isRangeXNormal = false;
                        }
                        y = 0;
                        isYNormal = false;
                    }
                    if (y > viewHeight)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 y=" + y);
                        if (Math.Abs((double)(y - viewHeight) / viewHeight) > 0.18)
                        {
                            isRangeXNormal = false;
                        }
                        y = viewHeight;
                        isYNormal = false;
                    }
                    // Zoom is clamped to the same 1–16 range that SetFishEyeZoomRate enforces when
                    // writing.
                    if (z < 1)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 z=" + z);
                        z = 1;
                        isZNormal = false;
                    }
                    if (z > 16)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★範囲外の値を取得 z=" + z);
                        z = 16;
                        isZNormal = false;
                    }

                    // The control is rewritten when both coordinates were out, when either
                    // overshoot exceeded 18%, or when the zoom was out of range. A single
                    // coordinate slightly outside the view is clamped only in the outputs, and the
                    // control keeps its own value.
                    if ((!isXNormal && !isYNormal) || !isRangeXNormal || !isZNormal)
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber +
                            ", ★範囲外の為再設定 xyz=(" + x + ", " + y + ", " + z + "), mode=魚眼上指定");
                        // Smooth movement is switched off before the rewrite. The results of these
                        // three calls are ignored, so ret stays true even if the rewrite fails.
                        SetFishEyeSmoothMove(areaNo, false);
                        video.SetFishEyeCropPos(cropNumber, x, y, 0);
                        video.SetFishEyeZoomRatio(cropNumber, z);
                    }
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", ★★★座標or描画or魚眼サイズ取得エラー");
                }
            }

            // This log runs on every path. When no control was found, it shows the -1 defaults.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPosCommon() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", xyz=(" + x + ", " + y + ", " + z + "), view=(" +
                viewWidth + ", " + viewHeight + "), fishEye=(" + fishEyeWidth + ", " + fishEyeHeight + ")");

            return ret;
        }


        /// <summary>
        /// 切り出し座標を取得(魚眼画像コントロール上の切出し位置)
        /// </summary>
        /// <param name="areaNo">エリア番号(1～16)</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="width">切出し位置幅(魚眼画像コントロール上の切出し位置に合わせて変換する)</param>
        /// <param name="height">切出し位置高さ</param>
        /// <param name="x">切出し位置X座標(魚眼画像コントロールの設定値)</param>
        /// <param name="y">切出し位置Y座標</param>
        /// <returns>true:成功, false:失敗</returns>
        public bool GetFishEyeCropPosFishEyeControl(int areaNo, int cropNumber, int width, int height, out int x, out int y)
        {
            int xVideo = -1;
            int yVideo = -1;
            double z = -1;

            int viewWidth = -1;
            int viewHeight = -1;
            int fishEyeWidth = -1;
            int fishEyeHeight = -1;

            x = -1;
            y = -1;

            // The sizes and the clamped view position come from GetFishEyeCropPosCommon, which may
            // also correct the control as a side effect.
            bool ret = GetFishEyeCropPosCommon(areaNo, cropNumber, out xVideo, out yVideo, out z, out viewWidth, out viewHeight, out fishEyeWidth, out fishEyeHeight);

            if (ret == true)
            {
                // 比率で座標を変換
                x = xVideo * fishEyeWidth / viewWidth;
                // This reverses SetFishEyeCropPosFishEyeControl: scale the view point to
                // decoded-image pixels, drop the left margin, then scale to the control. With a
                // 1280x960 view and a 1920x1080 image, (413,355) becomes x = 413*1920/1280 = 619
                // and y = 355*1080/960 = 399.
                y = yVideo * fishEyeHeight / viewHeight;

                // 切出し位置X座標を変換(魚眼全体画像の"１ピクセル空白左右"込みで算出)
                int blankWidthHalf = (fishEyeWidth - fishEyeHeight) / 2;  //"１ピクセル空白左右"幅の半分
                // Subtracting the 420 margin leaves 199. x is then held within 0 to fishEyeHeight,
                // so a point inside either blank margin maps to the control's left or right edge.
                x = x - blankWidthHalf;
                if (x > fishEyeHeight)
                {
                    x = fishEyeHeight;
                }
                else if (x < 0)
                {
                    x = 0;
                }
                // Both axes are divided by fishEyeHeight because the control covers only the
                // square part: 199*540/1080 = 99 and 399*540/1080 = 199. The (100,200) set earlier
                // therefore reads back as (99,199), since each integer division truncates.
                x = x * width / fishEyeHeight;              //魚眼画像コントロール上の切出し位置
                y = y * height / fishEyeHeight;             //魚眼画像コントロール上の切出し位置(切り出し時は拡大縮小で設定しなおす)
            }

            // On false, x and y stay -1.
            return ret;
        }


        /// <summary>
        /// 切り出し座標を取得(切り出し画像領域上の割合)
        /// </summary>
        /// <param name="areaNo">エリア番号(1～16)</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="xRate">X座標の割合(0～1)</param>
        /// <param name="yRate">Y座標の割合(0～1)</param>
        /// <param name="zoom">倍率</param>
        /// <returns>true:成功, false:失敗</returns>
        bool GetFishEyeCropPosRate(int areaNo, int cropNumber, out double xRate, out double yRate, out double zoom)
        {
            int x = -1;
            int y = -1;
            double z = -1;

            int viewWidth = -1;
            int viewHeight = -1;
            int fishEyeWidth = -1;
            int fishEyeHeight = -1;

            xRate = -1;
            yRate = -1;
            zoom = -1;

            bool ret = GetFishEyeCropPosCommon(areaNo, cropNumber, out x, out y, out z, out viewWidth, out viewHeight, out fishEyeWidth, out fishEyeHeight);

            if (ret == true)
            {
                // x and y are already clamped to the view, so each rate lies between 0 and 1. For
                // example, x=320 on a 1280 view gives 0.25. The zoom is likewise already within
                // 1–16.
                xRate = (double)x / viewWidth;
                yRate = (double)y / viewHeight;
                zoom = z;
            }

            // On false, all three outputs stay -1.
            return ret;
        }



        /// <summary>
        /// 切り出し座標のピッチングを取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="roll">Roll値</param>
        /// <param name="pitch">Pitch値</param>
        /// <param name="yaw">Yaw値</param>
        /// <param name="fishEyeInstallationStyle">0:椅子の座面を想定し映像的には下向き設置, 180:椅子の背もたれを想定し映像的には上向き設置</param>
        /// <returns>true:成功, false:失敗</returns>
        bool GetFishEyeCropPitching(int areaNo, int cropNumber, out double roll, out double pitch, out double yaw, out int fishEyeInstallationStyle)
        {
            bool ret = false;

            roll = 0;
            pitch = 0;
            yaw = 0;
            // When no control exists, the outputs stay 0. When the check below fails, they hold
            // the raw readings, including any -9999.
            fishEyeInstallationStyle = 0;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                // The second argument selects roll (0), pitch (1) or yaw (2) for the given crop
                // number.
                roll = video.GetFishEyeCropPitching(cropNumber, 0);
                pitch = video.GetFishEyeCropPitching(cropNumber, 1);
                yaw = video.GetFishEyeCropPitching(cropNumber, 2);
                fishEyeInstallationStyle = video.FishEyeInstallationStyle;

                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPitching() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", rpy=(" + roll + ", " + pitch + ", " + yaw +
                    "), FishEyeInstallationStyle=" + fishEyeInstallationStyle);

                // Any one angle equal to -9999 fails the whole read. The installation style is
                // returned either way.
                if (roll != -9999 && pitch != -9999 && yaw != -9999)
                {
                    ret = true;
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeCropPitching() ★★★ピッチング情報取得エラー");
                }
            }
            return ret;
        }


        /// <summary>
        /// 魚眼モード取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="receiveType">受信魚眼モード出力</param>
        /// <param name="decodeType">展開魚眼モード出力</param>
        /// <returns>true:取得成功, false:取得失敗</returns>
        public bool GetFishEyeMode(int areaNo, out FishEyeReceiveModeType receiveType, out FishEyeDecodeModeType decodeType)
        {
            receiveType = FishEyeReceiveModeType.Other;
            // Both outputs start as Other, which is also what every failure path leaves.
            decodeType = FishEyeDecodeModeType.Other;
            bool ret = false;

            // The try covers every access to the control. Any exception is swallowed and reported
            // as Other with a false return.
            try
            {
                string strRcv;
                string strDecode;

                IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    // 受信魚眼モードでの受信時動作(活線映像の受信時の動作モード切替)
                    switch (video.FishEyeReceiveMode)
                    {
                        // The raw int from the control is compared against PtzFisheyeMode values.
                        // The single, view-angle, rotation-angle and left, upper and right quad
                        // PTZ modes all map to FishEyeCrop1. Only the list 4-PTZ mode maps to
                        // FishEyeCrop4. Unknown values become Other but still return true.
                        case (int)PtzFisheyeMode.FisheyePixelAndTransmissionFisheyePixel:          // 魚眼
                            receiveType = FishEyeReceiveModeType.FishEye;
                            strRcv = "魚眼";
                            break;
                        case (int)PtzFisheyeMode.FistPtzPixelAndTransmissionPtz:                    // 1画PTZ
                        case (int)PtzFisheyeMode.AngleOfViewPtzPixelAndTransmissionPtz:             // 画角指定PTZ
                        case (int)PtzFisheyeMode.RotationAnglePtzPixelAndTransmissionPtz:           // 回転角度指定PTZ
                        case (int)PtzFisheyeMode.Left4PtzPixelAndTransmissionPtz1:                  // 左4分割PTZ
                        case (int)PtzFisheyeMode.Upper4PtzPixelAndTransmissionPtz1:                 // 上4分割PTZ
                        case (int)PtzFisheyeMode.Right4PtzPixelAndTransmissionPtz1:                 // 右4分割PTZ
                            receiveType = FishEyeReceiveModeType.FishEyeCrop1;
                            strRcv = "1画PTZ";
                            break;
                        case (int)PtzFisheyeMode.PtzList4PtzPixelAndTransmission4Ptz:               // 4画PTZ
                            receiveType = FishEyeReceiveModeType.FishEyeCrop4;
                            strRcv = "4画PTZ";
                            break;
                        case (int)PtzFisheyeMode.Panorama:                                          // パノラマ
                            receiveType = FishEyeReceiveModeType.Panorama;
                            strRcv = "パノラマ";
                            break;
                        case (int)PtzFisheyeMode.WPanorama:                                         // Wパノラマ
                            receiveType = FishEyeReceiveModeType.PanoramaW;
                            strRcv = "Wパノラマ";
                            break;
                        default:
                            receiveType = FishEyeReceiveModeType.Other;
                            strRcv = "その他";
                            break;
                    }

                    // 展開魚眼モードでの受信時動作(活線映像の受信時に再生される展開画像の動作モード)
                    switch (video.FishEyeDecodeMode)
                    {
                        // The decode mode uses the same grouping, but panorama and double panorama
                        // map to the distortion-corrected decode types. The panorama and
                        // installation-style methods below test for those types.
                        case (int)PtzFisheyeMode.FisheyePixelAndTransmissionFisheyePixel:          // 魚眼
                            decodeType = FishEyeDecodeModeType.FishEye;
                            strDecode = "魚眼";
                            break;
                        case (int)PtzFisheyeMode.FistPtzPixelAndTransmissionPtz:                    // 1画PTZ
                        case (int)PtzFisheyeMode.AngleOfViewPtzPixelAndTransmissionPtz:             // 画角指定PTZ
                        case (int)PtzFisheyeMode.RotationAnglePtzPixelAndTransmissionPtz:           // 回転角度指定PTZ
                        case (int)PtzFisheyeMode.Left4PtzPixelAndTransmissionPtz1:                  // 左4分割PTZ
                        case (int)PtzFisheyeMode.Upper4PtzPixelAndTransmissionPtz1:                 // 上4分割PTZ
                        case (int)PtzFisheyeMode.Right4PtzPixelAndTransmissionPtz1:                 // 右4分割PTZ
                            decodeType = FishEyeDecodeModeType.FishEyeCrop1;
                            strDecode = "1画PTZ(歪補正)";
                            break;
                        case (int)PtzFisheyeMode.PtzList4PtzPixelAndTransmission4Ptz:               // 4画PTZ
                            decodeType = FishEyeDecodeModeType.FishEyeCrop4;
                            strDecode = "4画PTZ(歪補正)";
                            break;
                        case (int)PtzFisheyeMode.Panorama:                                          // パノラマ
                            decodeType = FishEyeDecodeModeType.FishEyeCropPanorama;
                            strDecode = "パノラマ(歪補正)";
                            break;
                        case (int)PtzFisheyeMode.WPanorama:                                         // Wパノラマ
                            decodeType = FishEyeDecodeModeType.FishEyeCropDoublePanorama;
                            strDecode = "ダブルパノラマ(歪補正)";
                            break;
                        default:
                            decodeType = FishEyeDecodeModeType.Other;
                            strDecode = "その他";
                            break;
                    }

                    // True means the control was reached, not that either mode was recognised.
                    ret = true;
                    // _fishEyeCropNumber appears here only as logged state; this method does not
                    // read any crop position.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", rcv=" + strRcv + ", decode=" + strDecode + ", cropNo=" + _fishEyeCropNumber);
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", ★ActiveXが見つからない為その他とする");
                    receiveType = FishEyeReceiveModeType.Other;
                    decodeType = FishEyeDecodeModeType.Other;
                    ret = false;
                }
            }
            catch
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyeMode() areaNo=" + areaNo + ", ★ActiveXエラーが発生した為その他とする");
                receiveType = FishEyeReceiveModeType.Other;
                decodeType = FishEyeDecodeModeType.Other;
                ret = false;
            }

            return ret;
        }

        public void Draw4PtzFrame(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Draw4PtzFrame areaNo=" + areaNo.ToString());
            // 選択画枠を描画
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                // The frame is wanted only when all of these hold: the dot-by-dot test passes,
                // _selectFrame is on, _selectFrameDisp is 1 and this area is the selected
                // position.
                bool isframe = false;
                // 選択画枠を描画する条件以外のときは表示させない
                if (this._dotBydot != (int)Def.DotByDotType.General
                    || FW.Common.ConstantManager.Instance.GetAsInt("DotByDot_PanelNumber") < this._parentimageCount
                    || this._selectFrameMove) // ドットバイドットでも選択画枠を表示できるのはドットバイドット枠以上のとき
                {
                    // The outer test passes if any one of these holds: the dot-by-dot type is not
                    // General, the configured DotByDot_PanelNumber is below _parentimageCount, or
                    // a selection-frame move is in progress.
                    if (this._selectFrame == true)
                    {
                        if (this._selectFrameDisp == 1)
                        {
                            if (_selectPositon == areaNo)
                            {
                                // A crop number of 0 is raised to 1 only when the frame will be
                                // shown. This changes the shared _fishEyeCropNumber that the draw
                                // call and later GetFishEyeMode logs use.
                                if (_fishEyeCropNumber == 0)
                                {
                                    _fishEyeCropNumber = 1;
                                }
                                isframe = true;
                            }
                        }

			        }
                }

                // The control is called in both cases. isframe tells it whether the frame is
                // wanted, alongside the crop number and the move flag.
                video.Draw4PtzFrame(_fishEyeCropNumber, isframe, _selectFrameMove);
            }
        }

        /// <summary>
        /// 4画PTZ画枠領域を画像上から削除する
        /// </summary>
        /// <param name="areaNo">エリア描画番号(1～16の範囲)</param>
        public void Delete4PtzFrame(int areaNo)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "Delete4PtzFrame areaNo=" + areaNo.ToString());
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                // Delete4PtzFrame takes no crop number, so it acts on the area's control as a
                // whole.
                video.Delete4PtzFrame();
            }
        }


        /// <summary>
        /// 切り出し画像の拡大縮小倍率設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="cropNumber">切り出し番号(1～4)</param>
        /// <param name="setRate">設定値</param>
        /// <param name="type">true:割合指定, false:絶対値指定</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyeZoomRate(int areaNo, int cropNumber, double setRate, bool type = true)
        {
            bool ret = false;
            double zoomRate = 0;
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                // 拡大倍率の絶対値と割合を使い分け
                if (type)   // true:割合
                {
                    // In rate mode the current ratio is multiplied. A current ratio of 2 with
                    // setRate 1.5 gives 3, while 12 with 1.5 gives 18, which is then clamped to
                    // 16. In absolute mode setRate is used as given.
                    zoomRate = video.GetFishEyeZoomRatio(cropNumber);
                    zoomRate *= setRate;
                }
                else        // false:絶対値
                {
                    zoomRate = setRate;
                }

                // 倍率は範囲外補正
                if (zoomRate < 1)
                {
                    // Values below 1, including 0 or negative results, become 1, and values above
                    // 16 become 16. NaN fails both comparisons and is passed on unchanged.
                    zoomRate = 1;
                }
                else if (zoomRate > 16.0)
                {
                    zoomRate = 16.0;
                }

                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeZoomRatio() areaNo=" + areaNo + ", cropNo=" + cropNumber + ", z=" + zoomRate);
                // Only a 0 return from the control counts as success.
                int ans = video.SetFishEyeZoomRatio(cropNumber, zoomRate);

                if (ans == 0)
                {
                    ret = true;
                }
                else
                {
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyeZoomRate() ★★★拡大縮小倍率指定エラー");
                }
            }

            return ret;
        }


        /// <summary>
        /// パノラマ開始角度をレジストリから設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">展開魚眼モード</param>
        /// <returns>レジストリ設定あり:true</returns>
        bool SetFishEyePanoramaStartAngleRegistry(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // Only the single-panorama decode type is handled. Any other type returns false
            // without querying ASDB.
            if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropPanorama)
            {
                // 魚眼記録情報設定検索用
                List<FishEyeCropInfoModel> fishEyeCropInfoModelList = new List<FishEyeCropInfoModel>();

                // 魚眼切出位置情報取得
                if (ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(_area[areaNo].imageInfo.cameraID, ref fishEyeCropInfoModelList) == AsDB.AsDBRetCode.Success &&
                    fishEyeCropInfoModelList.Count >= 1)
                {
                    // The angle comes from the first FishEyeCropInfoModel that ASDB returns for
                    // the area's camera ID, so areaNo must index _area. A failed lookup or an
                    // empty list returns false. The stored value is passed on as whole degrees.
                    if (SetFishEyePanoramaStartAngle(areaNo, fishEyeCropInfoModelList[0].PanoramaStartAngle))
                    {
                        // パノラマ開始角度をレジストリから設定
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// パノラマ開始角度をデフォルトで設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyePanoramaStartAngleDefalut(int areaNo)
        {
            //  パノラマ開始角度をデフォルトで設定
            return SetFishEyePanoramaStartAngle(areaNo, 0);
        }

        /// <summary>
        /// パノラマ開始角度を設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="nAngle">角度 単位：度数法</param>
        /// <returns>true:成功, false:失敗</returns>
        bool SetFishEyePanoramaStartAngle(int areaNo, int nAngle)
        {
            bool ret = false;
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                // Degrees become radians through DEGREE_TO_RAD, and FishEyeLimitAngle then limits
                // them to FISHEYE_PANORAMA_START_ANGLE_MIN and MAX before they are assigned.
                double angle = (double)nAngle * DEGREE_TO_RAD;
                angle = FishEyeLimitAngle(angle, FISHEYE_PANORAMA_START_ANGLE_MIN, FISHEYE_PANORAMA_START_ANGLE_MAX);

                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "SetFishEyePanoramaStartAngle() areaNo=" + areaNo + ", nAngle=" + nAngle + " (" + angle + " rad)");
                video.FishEyePanoramaStartAngle = angle;

                // Success only means a control existed; the property assignment gives no result to
                // check.
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// パノラマ開始角度取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="nAngle">角度 単位：度数法</param>
        /// <returns>true:成功, false:失敗</returns>
        bool GetFishEyePanoramaStartAngle(int areaNo, ref int nAngle)
        {
            bool ret = false;
            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);

            if (video != null)
            {
                double angle = video.FishEyePanoramaStartAngle;

                // The radians are converted back and rounded to whole degrees. Math.Round defaults
                // to round-half-to-even, so 0.5 gives 0 and 1.5 gives 2. nAngle is left unchanged
                // when no control exists.
                nAngle = (int)Math.Round(angle / DEGREE_TO_RAD);

                ret = true;

                APLog.Print("ImageAreaUC", APLog.LogLevel.Debug, "GetFishEyePanoramaStartAngle() areaNo=" + areaNo + ", nAngle=" + nAngle + " (" + angle + " rad)");
            }
            return ret;
        }


        /// <summary>
        /// Wパノラマ情報をレジストリから設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">展開魚眼モード</param>
        /// <returns>レジストリから設定:true</returns>
        bool SetFishEyeDoublePanoramaInfoRegistry(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // Only the double-panorama decode type is handled; any other type returns false.
            if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropDoublePanorama)
            {
                // The saved crop position for the current _playState and camera supplies the start
                // angle first, from its DP field.
                FishEyeCropPosData posData = FishEyeCropPosManager.Instance.GetCropPos((int)_playState, _area[areaNo].imageInfo.cameraID);

                int upsideDown = 0;
                double startAngle = 0;
                bool isSetAngle = true;

                // Saved data that is not from the live state keeps its own angle and blocks the
                // database angle. With no saved data at all, the database angle is used when the
                // lookup succeeds.
                if (posData != null)
                {
                    startAngle = posData.DP;
                    if (posData.playState != FishEyeCropPosData.POS_LIVE)
                    {
                        isSetAngle = false;
                    }
                }

                // 魚眼切出位置情報取得
                List<FishEyeCropInfoModel> fishEyeCropInfoModelList = new List<FishEyeCropInfoModel>();
                // The database supplies the upside-down flag whenever the lookup returns at least
                // one entry. Otherwise upsideDown stays 0 and startAngle keeps the saved or zero
                // value.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(_area[areaNo].imageInfo.cameraID, ref fishEyeCropInfoModelList) == AsDB.AsDBRetCode.Success &&
                    fishEyeCropInfoModelList.Count >= 1)
                {
                    upsideDown = fishEyeCropInfoModelList[0].WPanoramaUpsideDown;
                    if (isSetAngle)
                    {
                        startAngle = fishEyeCropInfoModelList[0].WPanoramaStartAngle;       // DBはラジアン単位(とYawが逆転)
                    }
                }

                // Both lookups run before the control is checked, so a missing control still costs
                // the database call before false is returned.
                IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video == null)
                {
                    return false;
                }
                video.FishEyeDoublePanoramaUpsideDown = upsideDown;
                video.FishEyeDoublePanoramaStartAngle = startAngle;

                // True is returned once both properties are written, even if no source supplied
                // values and both zeros were used.
                return true;
            }
            return false;
        }

        /// <summary>
        /// パノラマ開始角度をデフォルトで設定
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">展開魚眼モード</param>
        /// <returns>true</returns>
        bool SetFishEyeDoublePanoramaInfoDefault(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // Returns true in every case, including another decode type or a missing control,
            // where nothing is written.
            if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropDoublePanorama)
            {
                IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
                if (video != null)
                {
                    video.FishEyeDoublePanoramaUpsideDown = 0;
                    video.FishEyeDoublePanoramaStartAngle = 0;
                }
            }
            return true;
        }


        /// <summary>
        /// 魚眼設置方法を取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="fishEyeDecodeModeType">展開魚眼モード</param>
        /// <returns>0:椅子の座面を想定し映像的には下向き設置, 180:椅子の背もたれを想定し映像的には上向き設置</returns>
        int SetFishEyeInstallationStyle2(int areaNo, FishEyeDecodeModeType fishEyeDecodeModeType)
        {
            // This method writes nothing to the control, despite its name. It returns 0 when there
            // is no control or when the decode type is Other.
            int ret = 0;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                // For the plain fish-eye type and both crop types, the control's installation
                // style is passed through unchanged.
                if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEye ||
                    fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop1 ||   // 画角指定
                    fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCrop4)
                {
                    ret = video.FishEyeInstallationStyle;
                }
                else if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropPanorama)
                {
                    ret = 90;   // 壁面静止画で魚眼の切出し方向を取得すると反転して扱われてしまうため、90に設定し通常処理に切替え
                }
                else if (fishEyeDecodeModeType == FishEyeDecodeModeType.FishEyeCropDoublePanorama)
                {
                    int fishEyeInstallationStyle = video.FishEyeInstallationStyle;
                    int upsideDown = video.FishEyeDoublePanoramaUpsideDown;

                    // FishEyeInstallationStyleの設定値以外もあるが、設定値を再度有効にした時にいつもの値を返すようにするためのもの
                    switch (fishEyeInstallationStyle)
                    {
                        // Any style other than Ceiling or Desktop is treated as Ceiling, so the
                        // swap below always yields one of those two values.
                        case (int)CameraSetupSettingInfoModel.InstallSurface.Ceiling:
                        case (int)CameraSetupSettingInfoModel.InstallSurface.Desktop:
                            // デフォルトのまま
                            break;
                        default:
                            fishEyeInstallationStyle = (int)CameraSetupSettingInfoModel.InstallSurface.Ceiling;
                            break;
                    }

                    // A non-zero upside-down flag swaps Ceiling and Desktop. For example, a Wall
                    // style is first treated as Ceiling, and if flipped it is returned as Desktop.
                    if (upsideDown == 0)
                    {
                        ret = fishEyeInstallationStyle;
                    }
                    else
                    {
                        // 表裏逆転の場合
                        if (fishEyeInstallationStyle == (int)CameraSetupSettingInfoModel.InstallSurface.Ceiling)
                        {
                            ret = (int)CameraSetupSettingInfoModel.InstallSurface.Desktop;
                        }
                        else
                        {
                            ret = (int)CameraSetupSettingInfoModel.InstallSurface.Ceiling;
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// 切り出し位置の取得
        /// </summary>
        /// <param name="areaNo">エリア番号</param>
        /// <param name="style">切り出し位置</param>
        /// <returns>取得成功：true</returns>
        bool GetFishEyeInstallationStyle2(int areaNo, ref FishEyeInstallationStyleType style)
        {
            bool ret = false;
            int fishEyeInstallationStyle = -1;

            IVideoActiveX video = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (video != null)
            {
                // This reads FishEyeInstallationStyle2, not the FishEyeInstallationStyle property
                // used above, and maps it to FishEyeInstallationStyleType.
                fishEyeInstallationStyle = video.FishEyeInstallationStyle2;

                // Values other than Ceiling, Wall and Desktop become Other, and the method still
                // returns true. style is left as passed in only when no control exists.
                switch (fishEyeInstallationStyle)
                {
                    case (int)CameraSetupSettingInfoModel.InstallSurface.Ceiling:
                        style = FishEyeInstallationStyleType.Ceiling;
                        break;
                    case (int)CameraSetupSettingInfoModel.InstallSurface.Wall:
                        style = FishEyeInstallationStyleType.Wall;
                        break;
                    case (int)CameraSetupSettingInfoModel.InstallSurface.Desktop:
                        style = FishEyeInstallationStyleType.Desktop;
                        break;
                    default:
                        style = FishEyeInstallationStyleType.Other;
                        break;
                }
                ret = true;
            }

            return ret;
        }
    }
}
