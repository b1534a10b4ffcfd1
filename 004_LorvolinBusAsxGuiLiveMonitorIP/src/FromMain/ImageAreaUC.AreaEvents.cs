/*
 * Handles mouse, drag-and-drop and video-library events for the image area, and turns them into
 * zoom, pan/tilt, selection and equipment-move requests. A left press on a tile arms drag tracking
 * by storing _areaDownPoint and subscribing Area_MouseMove. Mouse up, capture loss or a move
 * without the left button disarms it. A move past the threshold starts a WinForms drag that
 * carries an EquipmentModel, which is mirrored into DragDropMemoryMap so NotifyDragDrop and
 * Area_QueryContinueDrag can read it. Single clicks wait on _clickTimer for the system
 * double-click time, and Area_DoubleClickDelay cancels that wait. Drops and double clicks must
 * pass CheckExclusionControl before a ReturnInfo goes to the MainAPRemoteObject client.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ASM970.Lib.EvApi;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using static Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ImageAreaUC
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region Eventイベントメソッド
        /// <summary>
        /// ダブルクリックの１シングルクリックをk遅らせて公開
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Area_DoubleClickDelay(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", 
                APLog.LogLevel.LOG_INFO, "★★★Area_DoubleClickDelay()");

            // Stopping the timer started by Area_DragAndZoom and clearing the stored click
            // arguments cancels the deferred single click, so this double click does not also run
            // as a pending click.
            _clickTimer.Stop();
            _clickSender = null;
            _clickE = null;
            _mouseClickE = null;


            // AreaDoubleClick subscribers are notified before any check, so they see every double
            // click, whatever _liveIndex is and whether exclusion control later denies it.
            if (null != AreaDoubleClick)
            {
                AreaDoubleClick(sender, e);
            }

            // The request below is built only when _liveIndex equals 10 and the sender is an
            // IVideoActiveX. For any other value the handler ends after raising the event.
            if (this._liveIndex == 10)
            {
                if (sender is IVideoActiveX res)
                {
                    // The tile's Tag must hold its position as a boxed int, and this cast relies
                    // on that.
                    int position = (int)res.Tag;

                    ReturnInfo returnInfo;
                    // A double click on the already selected position goes on only when
                    // CheckCroppingAreaEnable returns false for it. A tile at any other position
                    // always goes on to the exclusion check.
                    if (this._selectPositon == position)
                    {

                        if (!CheckCroppingAreaEnable(this._selectPositon, out res))
                        {
                            Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverUSER("ダブルクリック");

                            // When exclusion control denies the operation, the handler returns
                            // without processing the click or notifying the main application.
                            bool judge = await CheckExclusionControl();
                            if (judge == false)
                            {
                                return;
                            }

                            // The single click is processed here directly, because the timer that
                            // would have delivered it was stopped above.
                            Area_Click_ForTimer(sender, e);

                            // The request carries SD_REC_ON_STATE_FLAG, the tile position and
                            // _liveIPIndex, with no model. It is sent only when
                            // CheckRemoteObjectClient reports the MainAPRemoteObject client, and
                            // is otherwise dropped without notice.
                            returnInfo = new ReturnInfo(
                                                                                      ImageAreaUC.SD_REC_ON_STATE_FLAG,
                                                                                      position,
                                                                                      this._liveIPIndex,
                                                                                      null,
                                                                                      null);
                            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                            {
                                ((MainAPRemoteObject)RemoteObjectManager.Instance.
                                    GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                            }
                        }


                    }
                    else
                    {
                        // This branch follows the same sequence as the selected-position branch
                        // but skips the cropping check.
                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.RnoteOverUSER("ダブルクリック");

                        bool judge = await CheckExclusionControl();
                        if (judge == false)
                        {
                            return;
                        }

                        Area_Click_ForTimer(sender, e);

                        returnInfo = new ReturnInfo(
                                                                                      ImageAreaUC.SD_REC_ON_STATE_FLAG,
                                                                                      position,
                                                                                      this._liveIPIndex,
                                                                                      null,
                                                                                      null);
                        if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                        {
                            ((MainAPRemoteObject)RemoteObjectManager.Instance.
                                GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                        }

                    }

                }
            }
        }

        /// <summary>
        /// 選択されたコントロールの処理を、対応したDLLのメソッドに受け渡す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★Area_MouseUp()");

            // The tile's mouse-up is re-raised as this control's own MouseUp event before drag
            // tracking is disarmed.
            this.OnMouseUp(e);

            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, "Area_MouseCaptureChanged()");
            if (sender is IVideoActiveX)
            {
                IVideoActiveX ctrl = sender as IVideoActiveX;

                if (ctrl != null)
                {
                    // Resetting _areaDownPoint and unsubscribing Area_MouseMove ends drag
                    // tracking. Removing through a new delegate instance works because delegates
                    // compare equal by target and method, and removing a handler that was never
                    // added does nothing.
                    _areaDownPoint = System.Drawing.Point.Empty;
                    ctrl.MouseMove -= new MouseEventHandler(Area_MouseMove);
                }
            }
        }

        /// <summary>
        /// 選択された映像のクリック点情報を保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★Area_MouseDown()");

            // Drag tracking is armed only for a left press when ConstantManager.Lineup is 300,
            // _monitor is LiveMonitor and the parent shows more than one image. In every other
            // case only OnMouseDown is raised.
            this.OnMouseDown(e);
            if ((int)ConstantManager.Lineup == 300 && this._monitor == AppType.LiveMonitor && (e.Button == MouseButtons.Left && this._parentimageCount > 1))
            {
                APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, "Area_MouseDown() ImageCount = " + this._parentimageCount.ToString());
                if (sender is IVideoActiveX)
                {
                    IVideoActiveX ctrl = sender as IVideoActiveX;
                    if (ctrl != null)
                    {
                        // The press point is the reference for the 5-pixel threshold in
                        // Area_MouseMove. MouseMove is subscribed only at this point, so moves
                        // without an armed press reach no handler.
                        this._areaDownPoint = new System.Drawing.Point(e.X, e.Y);
                        ctrl.MouseMove += new MouseEventHandler(this.Area_MouseMove);
                    }
                }
            }
        }

        /// <summary>
        /// マウスのホイールの移動量を取得して、処理を戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseWheel(object sender, MouseEventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★Area_MouseWheel()");

            // The wheel event from the tile is re-raised as this control's own MouseWheel event,
            // with the same arguments.
            this.OnMouseWheel(e);
        }

		/// <summary>
		/// Runs only while armed by Area_MouseDown. With the left button held, it decides whether
		/// the movement is a drag. If it is, it runs a blocking DoDragDrop and then disarms itself.
		/// </summary>
		private void Area_MouseMove(object sender, MouseEventArgs e)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, "Area_MouseMove()");

            IVideoActiveX ctrl = sender as IVideoActiveX;

            if (e.Button == MouseButtons.Left)
            {
                bool dragStart = false;
                // 魚眼3D表示中はImageControl内の絶対座標（カーソル位置）
                // で判定する。
                if (ctrl.Fish3DVisible == true)
                {
                    // In 3D fisheye view a drag starts only once the cursor leaves the view,
                    // meaning X is outside 0..ViewWidth or Y is outside 0..ViewHeight, in the
                    // control's own coordinates.
                    if (e.X < 0 || ctrl.ViewWidth < e.X || e.Y < 0 || ctrl.ViewHeight < e.Y)
                    {
                        dragStart = true;
                    }
                }
                else
                {
                    // Otherwise a drag starts once the cursor is 5 or more pixels from the press
                    // point on either axis. For a press at (100,100), a move to (104,100) does not
                    // start one, while (105,100) or (95,100) does.
                    if ((_areaDownPoint.X - 5 >= e.X ||
                         _areaDownPoint.X + 5 <= e.X) ||
                        (_areaDownPoint.Y - 5 >= e.Y ||
                         _areaDownPoint.Y + 5 <= e.Y))
                    {
                        dragStart = true;
                    }
                }

                if (dragStart && ctrl != null)
                {
                    // The equipment model for the tile's camera becomes the drag payload.
                    EquipmentModel wModel = GetEquipmentModelFromCameraID(ctrl.CameraId);

                    APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO,
                        "Area_MouseMove() Drag Start.");
                    
                    // The model and the Move effect are written to DragDropMemoryMap before
                    // DoDragDrop, because DoDragDrop does not return until the drag ends.
                    // NotifyDragDrop and Area_QueryContinueDrag read this shared copy.
                    DragDropMemoryMap.WriteMemoryMap(wModel, DragDropEffects.Move);

                    // The drag is started from the tile's parent and returns the effect the drop
                    // target accepted, or None if nothing accepted it.
                    DragDropEffects dragDropEffectsResult = ctrl.Parent.DoDragDrop(wModel, DragDropEffects.Move);

                    // The cursor position after the drop is converted to this control's client
                    // coordinates and tested against a rectangle built from Left, Top, Right and
                    // Bottom.
                    System.Drawing.Point position = this.PointToClient(System.Windows.Forms.Cursor.Position);
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle(
                        this.Left, this.Top, this.Right, this.Bottom);

                    bool isPosInArea = rect.Contains(position);

                    APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO,
                        "Area_MouseMove() Drop End. Effect:" + dragDropEffectsResult + ", isPosInArea:" + isPosInArea);

                    // When the drop was accepted and the cursor ended inside, the shared copy
                    // stays for Area_DragDrop or NotifyDragDrop to read and clear.
                    if ((dragDropEffectsResult == DragDropEffects.None) || !isPosInArea)
                    {
                        // ドロップされなかった、画面外にドロップされた場合は、メモリマッピングをクリアする
                        DragDropMemoryMap.ClearMemoryMap();
                    }

                    // Tracking is disarmed and the tile's mouse state is reset after every drag,
                    // so the next drag needs a new mouse down.
                    this._areaDownPoint = System.Drawing.Point.Empty;
                    ctrl.MouseMove -= new MouseEventHandler(this.Area_MouseMove);
                    ctrl.ResetMouseState();
                }
            }
            else
            {
                // A move without the left button held disarms tracking, so a later move cannot
                // start a drag from the old press point.
                APLog.Print("MainForm", APLog.LogLevel.LOG_INFO, "Area_MouseMove() Invalid Move.");
                _areaDownPoint = System.Drawing.Point.Empty;
                if (ctrl != null)
                {
                    ctrl.MouseMove -= new MouseEventHandler(Area_MouseMove);
                }
            }
        }
        private void Area_MouseCaptureChanged(object sender, System.EventArgs e)
        {
            // The handler acts only when the tile has lost capture, and then disarms drag tracking
            // in the same way as Area_MouseUp.
            if (((System.Windows.Forms.Control)sender).Capture == false)
            {
                APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO,
                    "Area_MouseCaptureChanged()");

                if (sender is IVideoActiveX)
                {
                    IVideoActiveX ctrl = sender as IVideoActiveX;

                    if (ctrl != null)
                    {
                        _areaDownPoint = System.Drawing.Point.Empty;
                        ctrl.MouseMove -= new MouseEventHandler(Area_MouseMove);
                    }
                }
            }
        }


        /// <summary>
        /// ドラッグ＆の場合はドラッグ＆ズームを実行し、
        /// クリックの場合はクリックを実行する
        /// </summary>
        private void Area_DragAndZoom(object sender, MouseEventArgs e)
        {
            // The flag records whether a zoom was performed. When it stays false, the gesture is
            // treated as a click and the click timer is started.
            bool dragAndZoomFlag = false;

            // Panel and ImageInformationBar senders never zoom and go straight to the click timer.
            // Any other sender is cast to IVideoActiveX, and a failed cast is logged by the catch
            // below.
            if (sender.GetType() != typeof(System.Windows.Forms.Panel) &&
                sender.GetType() != typeof(ImageInformationBar))
            {
                try
                {
                    IVideoActiveX ctrl = (IVideoActiveX)sender;
                    // When FixedEleZoomEnable is set, the drag rectangle is passed on in the
                    // control's own coordinates, without scaling.
                    if (ctrl.FixedEleZoomEnable == true)
                    {
                        Int32 StartX = 0;
                        Int32 StartY = 0;
                        Int32 EndX = 0;
                        Int32 EndY = 0;

                        ctrl.GetPosition(ref StartX, ref StartY, ref EndX, ref EndY);
                        // The stored rectangle is cleared as soon as it has been read, in both
                        // branches.
                        ctrl.ClearPosition();
                        // A zoom needs a rectangle whose width and height are both at least
                        // MIN_TIMER_INTERVAL, measured from start to end. A drag from right to
                        // left or bottom to top gives negative sizes and falls through to the
                        // click timer.
                        if (StartX != EndX && StartY != EndY &&
                            (EndX - StartX) >= MIN_TIMER_INTERVAL && (EndY - StartY) >= MIN_TIMER_INTERVAL)
                        {
                            ImageAreaUC.DragAndZoomInfo dragAndZoomInfo = new ImageAreaUC.DragAndZoomInfo();
                            dragAndZoomInfo.sx = StartX;
                            dragAndZoomInfo.sy = StartY;
                            dragAndZoomInfo.ex = EndX;
                            dragAndZoomInfo.ey = EndY;
                            FixedAreaDragAndZoom(dragAndZoomInfo);
                            dragAndZoomFlag = true;
                        }
                    }
                    else
                    {
                        Int32 StartX = 0;
                        Int32 StartY = 0;
                        Int32 EndX = 0;
                        Int32 EndY = 0;

                        ctrl.GetPosition(ref StartX, ref StartY, ref EndX, ref EndY);
                        ctrl.ClearPosition();
                        Int32 dWX = 0;
                        Int32 dWY = 0;
                        // The decode aspect ratio selects a 640-wide reference frame. Exactly 1.0
                        // gives 640x640, 1.55 or more gives 640x360, and anything else gives
                        // 640x480. For example, 1920x1080 gives about 1.78 and 640x360, while
                        // 1280x960 gives about 1.33 and 640x480.
                        double dHW = (double)ctrl.ImageDecodeWidth / (double)ctrl.ImageDecodeHeight;
                        if (dHW == 1.0)
                        {
                            dWX = 640;
                            dWY = 640;
                        }
                        else
                        {
                            if (dHW >= 1.55)
                            {
                                dWX = 640;
                                dWY = 360;
                            }
                            else
                            {
                                dWX = 640;
                                dWY = 480;
                            }
                        }
                        if (StartX != EndX && StartY != EndY)
                        {
                            // View pixels are scaled into the reference frame with integer
                            // division, which rounds down. In a 1280x720 view with a 640x360
                            // frame, StartX 320 becomes 160 and EndX 1280 becomes 640.
                            StartX = (StartX * dWX) / ctrl.ViewWidth;
                            StartY = (StartY * dWY) / ctrl.ViewHeight;
                            EndX = (EndX * dWX) / ctrl.ViewWidth;
                            EndY = (EndY * dWY) / ctrl.ViewHeight;

                            //座標値が期待値以外の場合
                            if (0 > StartX || StartX > dWX || 0 > StartY || StartY > dWY ||
                                  0 > EndX || EndX > dWX || 0 > EndY || EndY > dWY)
                            {
                                // A value outside the frame throws. The catch below logs it, and
                                // because the flag stays false the gesture becomes a click.
                                throw new System.Exception("変換座標(640X480or640x360)が範囲外："
                                                                + "sx=" + StartX + ",sy=" + StartY + ",ex=" + EndX + ",ey=" + EndY);
                            }
                            // An end that lands exactly on the frame edge is pulled in by one, so
                            // 640 becomes 639 and every coordinate stays below dWX and dWY.
                            if (EndX == dWX)
                            {
                                EndX--;
                            }
                            if (EndY == dWY)
                            {
                                EndY--;
                            }
                            // The size check runs after scaling, so here the threshold is in
                            // reference-frame units, not view pixels.
                            if ((EndX - StartX) >= MIN_TIMER_INTERVAL && (EndY - StartY) >= MIN_TIMER_INTERVAL)
                            {
                                ImageAreaUC.DragAndZoomInfo dragAndZoomInfo = new ImageAreaUC.DragAndZoomInfo();
                                dragAndZoomInfo.sx = StartX;
                                dragAndZoomInfo.sy = StartY;
                                dragAndZoomInfo.ex = EndX;
                                dragAndZoomInfo.ey = EndY;

								AreaDragAndZoom(dragAndZoomInfo);
								dragAndZoomFlag = true;
                            }
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception, including the range check, is only logged, and the method
                    // then continues by starting the click timer.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_SEVERE,
                        "Area_DragAndZoom()でエラー " + ex.Message, ex);
                }
            }

            if (dragAndZoomFlag == false)
            {
                // The click is deferred for the system double-click time. If a second click
                // arrives within it, Area_DoubleClickDelay stops the timer and handles the double
                // click.
                _clickTimer.Interval = System.Windows.Forms.SystemInformation.DoubleClickTime;
                _clickTimer.Start();
            }
            else
            {
                // After a zoom in 3D fisheye view, the pending click arguments are dropped so the
                // same gesture is not also handled as a click.
                if (((IVideoActiveX)sender).Fish3DVisible)
                {
                    _clickSender = null;
                    _clickE = null;
                    _mouseClickE = null;
                }
            }
        }

        /// <summary>
        /// クリックの取得
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_PanTiltClick(object sender, MouseEventArgs e)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, "Area_PanTiltClick()");

            // The mouse arguments are only stored here. Area_DoubleClickDelay clears them, and so
            // does a zoom in 3D fisheye view.
            this._mouseClickE = e;
        }

        /// <summary>
        /// クリックの取得（以前の_clickTimer）
        /// ドラッグは、時刻の短い移動で検知する為、クリックとダブルクリック
        /// の判定は意味がない。よって、ドラッグ系以外を１つのメソッドに集約する
        /// </summary>
        private void Area_PanTiltClick_ForTimer(object sender, MouseEventArgs e)
        {
            // A pan/tilt click is sent only when the stored rectangle is a single point (no drag),
            // _panTiltClick is set and AreaPanTiltClick has subscribers. Unlike Area_DragAndZoom,
            // this method reads the rectangle without clearing it.
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, "Area_PanTiltClick_ForTimer()");

            try
            {
                IVideoActiveX ShowCtrl = (IVideoActiveX)sender;

                Int32 StartX = 0;
                Int32 StartY = 0;
                Int32 EndX = 0;
                Int32 EndY = 0;

                ShowCtrl.GetPosition(ref StartX, ref StartY, ref EndX, ref EndY);
                int wdX = 0;
                int wdY = 0;
                // The same aspect-ratio rule as in Area_DragAndZoom selects the 640-wide reference
                // frame.
                double wdHW = (double)ShowCtrl.ImageDecodeWidth / (double)ShowCtrl.ImageDecodeHeight;

                if (wdHW == 1.0)
                {
                    wdX = 640;
                    wdY = 640;
                }
                else
                {
                    if (wdHW >= 1.55)
                    {
                        wdX = 640;
                        wdY = 360;
                    }
                    else
                    {
                        wdX = 640;
                        wdY = 480;
                    }
                }
                if (StartX == EndX && StartY == EndY)
                {
                    if (this._panTiltClick == true)
                    {
                        if (null != AreaPanTiltClick)
                        {
                            // The conversion, the crop-number update and the event raise all run
                            // under a lock on this control instance.
                            lock (this)
                            {
                                ShowCtrl = (IVideoActiveX)sender;

                                // X and Y give the click position as a share of the view from 0 to
                                // 100, computed from e.X+1 so the last pixel reaches 100. In a
                                // 640-wide view, e.X 0 gives 0 and e.X 639 gives 100.
                                Int32 X = (((e.X + 1) * 100) / ShowCtrl.ViewWidth);
                                Int32 Y = (((e.Y + 1) * 100) / ShowCtrl.ViewHeight);

                                if (0 > X && X < 100 && 0 > Y && Y < 100)
                                    throw new System.Exception("変換座標が0～100以外");

                                // wdsx and wdsy map the click into the reference frame, truncating
                                // toward zero. For example, e.X 320 in a 1280-wide view with wdX
                                // 640 gives 160.
                                double wdWW = (double)wdX / (double)ShowCtrl.ViewWidth;
                                Int32 wdsx = (Int32)(e.X * wdWW);
                                double wdHH = wdY / (double)ShowCtrl.ViewHeight;
                                Int32 wdsy = (Int32)(e.Y * wdHH);

                                APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★ X_org=" +
                                         wdsx.ToString("d") + ", Y_org=" + wdsy.ToString("d"));

                                // A result outside the reference frame throws and is logged by the
                                // catch. A value exactly on the frame edge is pulled in by one.
                                if (0 > wdsx || wdsx > wdX || 0 > wdsy || wdsy > wdY)
                                {
                                    throw new System.Exception("変換座標(640X480or640x360)が範囲外：X_org = " + wdsx + ",Y_org = " + wdsy);
                                }
                                else
                                {
                                    if (wdsx == wdX)
                                    {
                                        wdsx--;
                                    }
                                    if (wdsy == wdY)
                                    {
                                        wdsy--;
                                    }

                                    bool remoteSig = false;

                                    ImageAreaUC.FishEyeReceiveModeType videoMode;
                                    ImageAreaUC.FishEyeDecodeModeType decodeMode;
                                    // The fisheye mode of the selected position decides whether a
                                    // click picks a crop area. Because && binds tighter than ||,
                                    // two cases count: normal reception with Crop4 decoding, or
                                    // Crop4 reception.
                                    GetFishEyeMode(_selectPositon, out videoMode, out decodeMode);
                                    if (videoMode == ImageAreaUC.FishEyeReceiveModeType.FishEyeNormal &&
                                        decodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 ||
                                        videoMode == ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4)
                                    {
                                        // A click in a different crop area only stores the new
                                        // number and redraws the frames, and remoteSig then
                                        // suppresses AreaPanTiltClick. Only a click inside the
                                        // current area raises the event.
                                        Int32 wNum = GetFishEyeClickArea(X, Y);
                                        if (_fishEyeCropNumber != wNum)
                                        {
                                            _fishEyeCropNumber = wNum;
                                            remoteSig = true;
                                            Draw4PtzFrame(_selectPositon);
                                        }
                                    }
                                    else
                                    {
                                        // Outside these crop modes the crop number is reset to 1,
                                        // and the click goes on to raise the event.
                                        _fishEyeCropNumber = 1;
                                    }

                                    if (false == remoteSig)
                                    {
                                        // The event arguments carry the raw click point, the
                                        // 0..100 values, the reference-frame point (wdsx, wdsy)
                                        // and the wheel delta.
                                        AreaPanTiltClick(sender, new ImageClickEventArgs(
                                               e.Button,
                                               e.Clicks,
                                               e.X,
                                               e.Y,
                                               X,
                                               Y,
                                                       wdsx,         // X_org
                                                       wdsy,         // Y_org
                                               e.Delta));
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any error is logged and the click is dropped without raising an event.
                APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_SEVERE, "Area_PanTiltClick()でエラー " + ex.Message, ex);
            }
        }

        /// <summary>
        /// EvDLLのBlackImageに代わり、ブラック画像チェック処理を行う
        /// </summary>
        private void Area_BlackImage(object sender, EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★Area_BlackImage()");

            // When the control has a UserControl, the black-image check is started through the
            // delegate's BeginInvoke so this handler returns at once. Otherwise the check runs on
            // the calling thread before the handler returns.
            if (((IVideoActiveX)sender).UserControl != null)
            {
                threadBlackImageDelegate =
                    new BlackImageDelegate(ThreadArea_BlackImage);
                threadBlackImageDelegate.BeginInvoke(sender, null, null);
            }
            else
            {
                ThreadArea_BlackImage(sender);
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップエリアに入ったか判定
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void Area_DragEnter(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, "ImageAreaUC.Area_DragEnter()");
            // 保持されているデータをリストで取得
            string[] wHave = e.Data.GetFormats();
            // The drag is accepted if any offered format yields an EquipmentModel, and then keeps
            // the effect the source allows. If no format does, the drop is refused with None.
            foreach (string wString in wHave)
            {
                if (e.Data.GetDataPresent(wString))
                {
                    if (e.Data.GetData(wString) is EquipmentModel)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, 
                            "ImageAreaUC.Area_DragEnter() Drop permission.");

                        e.Effect = e.AllowedEffect;
                        return;
                    }
                }
            }

            e.Effect = DragDropEffects.None;
            return;
        }

        private async void Area_DragDrop(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, "ImageAreaUC.Area_DragDrop()");

            // メモリマッピングをクリアする
            DragDropMemoryMap.ClearMemoryMap();

            string[] wHave = e.Data.GetFormats();
            // Only the first offered format is examined. If the model sits under a later format,
            // the drop does nothing.
            if (e.Data.GetDataPresent(wHave[0]))
            {
                Object wObject = e.Data.GetData(wHave[0]);
                Control wControl = sender as Control;

                EquipmentModel wModel = wObject as EquipmentModel;

                if ((wControl != null) && (wModel != null))
                {
                    APLog.RnoteOverUSER("ドラッグ&ドロップ");

                    // 排他制御を行う
                    bool judge = await CheckExclusionControl();
                    // When exclusion control denies the operation, the drop ends without a request
                    // being sent.
                    if (judge == false)
                    {
                        return;
                    }

                    // The target tile's Tag gives the drop position and must be a boxed int.
                    int wTag = (int)wControl.Tag;
                    APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, 
                        "ImageAreaUC.Area_DragEnter() Drop permission. Position = "
                        + wTag + ", LiveIP = " + this._liveIPIndex);

                    // コピー処理／ムーブ処理
                    int wMode = (e.Effect == DragDropEffects.Copy) ? 12 : 13;

                    // A Copy effect sends mode 12 and any other effect sends mode 13, together
                    // with the position, _liveIPIndex and the dragged model.
                    ReturnInfo wReturnInfo = new ReturnInfo(
                                                                                    wMode,
                                                                                    wTag,
                                                                                    this._liveIPIndex,
                                                                                    wModel,
                                                                                    null);

                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        ((MainAPRemoteObject)RemoteObjectManager.Instance.
                            GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(wReturnInfo);
                    }
                }
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップ通知
        /// ウィンドウ外でドロップされた時通知される
        /// </summary>
        /// <param name="sender">送信元</param>
        private async void NotifyDragDrop(object sender)
        {
            // Handles a drop that arrives through a notification instead of the DragDrop event,
            // using the model and effect recorded in DragDropMemoryMap.
            APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, 
                "ImageAreaUC.NotifyDragDrop()");

            IVideoActiveX wControl = sender as IVideoActiveX;
            EquipmentModel wModel = null;
            DragDropEffects wEffect = DragDropEffects.None;

            // メモリマッピングをクリアする
            Boolean wResult =
                DragDropMemoryMap.ReadMemoryMap(out wModel, out wEffect);

            // The map is cleared right after the read and before any check, so the recorded data
            // is used at most once.
            DragDropMemoryMap.ClearMemoryMap();

            // Nothing happens unless the sender is an IVideoActiveX and the read succeeded.
            if ((wControl != null) && (wResult))
            {
                APLog.RnoteOverUSER("ドラッグ&ドロップ");

                // 排他制御を行う
                bool judge = await CheckExclusionControl();
                if (judge == false)
                {
                    return;
                }

                int wTag = (int)wControl.Tag;
                APLog.Print("MainAp", APLog.LogLevel.LOG_CYCLIC, 
                    "ImageAreaUC.NotifyDragDrop() Drop permission. Position = "
                        + wTag + ", LiveIP = "+ this._liveIPIndex);

                int wMode = 0;
                // Copy maps to mode 12 and Move to mode 13. Any other recorded effect returns here
                // without a request, whereas Area_DragDrop treats every non-Copy effect as mode
                // 13.
                switch (wEffect)
                {
                    case DragDropEffects.Copy:
                        // コピー処理
                        wMode = 12;
                        break;

                    case DragDropEffects.Move:
                        // ムーブ処理
                        wMode = 13;
                        break;

                    default:
                        return;
                }

                ReturnInfo wReturnInfo = new ReturnInfo(
                                                        wMode,
                                                        wTag,
                                                        this._liveIPIndex,
                                                        wModel,
                                                        null);

                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.
                        GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(wReturnInfo);
                }
            }
        }

        /// <summary>
        /// ドラッグ＆ドロップ状態チェック
        /// ウィンドウ外でドロップされたがなかなか通知されないため追加
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void Area_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // 一定時間ごとにチェック
            DateTime wNow = DateTime.Now;
            // QueryContinueDrag is raised repeatedly while a drag is in progress, so the shared
            // map is checked at most once per _dragStateCheckInterval.
            if (wNow - _prevDragStateCheckTime > _dragStateCheckInterval)
            {
                EquipmentModel wModel = null;
                DragDropEffects wEffect = DragDropEffects.None;

                Boolean wResult = DragDropMemoryMap.ReadMemoryMap(out wModel, out wEffect);
                // When the map cannot be read, this drag is cancelled, whichever window holds the
                // cursor.
                if (wResult == false)
                {
                    // データが読み取れなければドラッグを中止する
                    APLog.Print("MainForm_4K", APLog.LogLevel.LOG_INFO, 
                        "ImageAreaUC.Area_QueryContinueDrag() No Data. Drag Cancel.");
                    e.Action = DragAction.Cancel;
                }

                // The time is recorded only when a check actually runs, so skipped calls do not
                // push back the next check.
                _prevDragStateCheckTime = DateTime.Now;
            }
        }

        #region Evイベントリスナー

        /// <summary>
        /// スレッド処理
        /// </summary>
        /// <param name="sender"></param>
        private void ThreadArea_BlackImage(object sender)
        {
            // Runs either on the BeginInvoke path or inline from Area_BlackImage. The sender must
            // be an IVideoActiveX.
            IVideoActiveX res = (IVideoActiveX)sender;
            List<VideoCtrs> videoCtrsList = GetVideoCtrList(
                                                             res.EquipmentId);

            QueryCommandParameter parameter = new QueryCommandParameter();
            // For each video-control group of the sender's equipment, the PLAY command is queried.
            // SkipBlackImage is called with that group's controls only when the command is
            // Available, and other groups are skipped.
            foreach (VideoCtrs vitemp in videoCtrsList)
            {
                parameter.EquipmentId = vitemp.EquipmentId;
                CommandInfo commandInfo = CommandManager.Instance.
                    QueryCommand(ImageAreaUC.COMMANDNAME_PLAY,
                                 parameter);
                if (commandInfo.CommandStatus == CommandStatus.Available)
                {
                    ((IPlay)commandInfo.Command).SkipBlackImage(
                        vitemp.iVideoActiveX.ToArray());
                }
                commandInfo = null;
            }

            videoCtrsList.Clear();
            videoCtrsList = null;
            res = null;
            parameter = null;
        }

        /// <summary>
        /// ビデオ通知メッセージイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_Error(object sender, ErrorArgs e)
        {
            // Logs the code and description of each EvVideo error.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                "EvVideo.EvVideo_Errorイベント エラーコード=" + e.ErrorCode + "・エラーの説明=" + e.Description);
            switch (e.ErrorCode)
            {
                case (int)Logic.Equipments.EV_CODE.EV_ERR_01_INVALID:
                    {

                        break;
                    }
                case (int)Logic.Equipments.EV_CODE.EV_ERR_02_DISCONNECT:
                    {

                        break;
                    }
                case (int)Logic.Equipments.EV_CODE.EV_ERR_03_CONNECT:
                    {

                        break;
                    }
                case (int)Logic.Equipments.EV_CODE.EV_ERR_04_STOP:
                    {

                        break;
                    }
                case (int)Logic.Equipments.EV_CODE.EV_ERR_KM170A_NOT_EXIST:
                    {

                        break;
                    }
            }
        }

        /// <summary>
        /// プレイステータスを通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_PlayStatus(object sender, PlayStatusArgs e)
        {
            // Logs each play status code reported by the video library.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                "EvVideo.EvVideo_PlayStatusイベント ステータスコード=" + e.Status);
            switch (e.Status)
            {
                case (int)EV_STATUS.AL_STATUS_NONE:
                    break;
                case (int)EV_STATUS.AL_STATUS_DATA_REFRESH:
                    break;
                case (int)EV_STATUS.AL_STATUS_READY:
                    break;
                case (int)EV_STATUS.AL_STATUS_CONTINUE:
                    break;
                case (int)EV_STATUS.AL_STATUS_BUFFERING:
                    break;
                case (int)EV_STATUS.AL_STATUS_PLAYING:
                    break;
                case (int)EV_STATUS.AL_STATUS_PAUSE:
                    break;
                case (int)EV_STATUS.AL_STATUS_STOP:
                    break;
                case (int)EV_STATUS.AL_STATUS_DRAG:
                    break;
            }
        }

        /// <summary>
        /// 録画ステータスを通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_RecordStatus(object sender, RecordStatus e)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_RecordStatusイベント");
        }

        /// <summary>
        /// ダウンロードステータスを通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_DownloadStatus(object sender, DownloadStatus e)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_DownloadStatusイベント");
        }

        /// <summary>
        /// ALARM値を通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_Alarm(object sender, AlarmType e)
        {
            // Logs the alarm value reported by the video library.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                "EvVideo.EvVideo_Alarmイベント アラーム値=" + e.Value);
            switch (e.Value)
            {
                case (int)ALARM_DEF.AL_ALARM_NONE:
                    break;
                case (int)ALARM_DEF.AL_ALARM_COLOR:
                    break;
                case (int)ALARM_DEF.AL_ALARM_NOVIDEO:
                    break;
            }
        }

        /// <summary>
        /// サーチステータスを通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Area_EvVideo_SearchStatus(object sender, SearchStatus e)
        {
            // Logs the search status code reported by the video library.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                "EvVideo.EvVideo_SearchStatusイベント ステータスコード=" + e.Status);
            switch (e.Status)
            {
                case (int)SEARCH_DEF.SEARCH_START_SCHEDULE:
                    break;
            }
        }

        #endregion

        #endregion
    }
}
