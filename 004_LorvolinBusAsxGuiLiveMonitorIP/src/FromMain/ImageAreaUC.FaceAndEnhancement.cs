/*
 * Detects faces in the decoded frame of the selected video area, draws and removes face frames on
 * its video control, and reports a chosen face to the MainAP remote object; it also applies
 * visibility-enhancement settings and sends enhanced and original frames. FaceDetect queues the
 * work on the UI thread. That work builds a fresh tracking object, ExecDetectComp fills
 * _colDetectResult, and DrawFaceFrame draws those results and records their frame numbers in
 * _colShapeNumber for DeleteFaceFrame to remove later. StartFaceTrack reruns detection using the
 * tracking object FaceDetect created, keeps the face under the right-click point in
 * _colTrackResult, and reaches MainFormEnableSet either directly or through FaceDetectWindow's
 * callback. MainFormEnableSet converts the kept results to byte-based records and notifies MainAP.
 * SetVisibilityEnhancement, the image-sending timer methods and ClearVisibilityEnhancement share
 * _enhancementInfo, _enhancementMode and title slot 3 on the video control.
 */
using System;
using ASM970.Lib.VIApi;
using ASM970.Lib.EvApi;
using ASM970.control.GUI.FMPanel.FaceMatching.Pages;
using Lib_FaceTracking;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using LogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;

// FM系のコードも含まれている為、FM特有のusing
using ASM970.control.GUI;
using ASM970.control.GUI.FMPanel.FaceMatching;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 表示領域UserControl（静止画・ライブ共通）
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        #region メソッド
        //FM機能 This segment include FM coding
        /// <summary>
        /// 顔枠表示
        /// </summary>
        /// <returns>顔検出は非同期に実行されるため、常にtrue</returns>
        public bool FaceDetect()
        {
            // The value is captured by the queued delegate but returned before that delegate runs,
            // so assignments made inside it come too late for this call's result.
            bool bRet = true;

            //顔Detect時間を暫く長くしているので、FaceDetect()は非同期に実行する
            this.BeginInvoke(new Action(
                () =>
                {
                    // The whole queued body sits in one try so that any exception from detection
                    // or drawing is logged here instead of leaving the delegate on the UI thread.
                    try
                    {
                        // Detection runs only when all of these hold: single-area mode, 1x
                        // electronic zoom, the dewarp control for the selected position hidden, a
                        // play state other than Live, an icon type that is none of the four listed
                        // strings, and a limit of at least one face frame.
                        APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() In");
                        //フォーカス枠（１枚）の場合、又はレイアウトデータの再生中、又はH300,H600の場合は未対応とする
                        if (AreaModeType.Single == AreaMode 
                            && ElectronicZoomType.OneTimes == SelectAreaElectronicZoom
                            && !CheckDewarpControlVisible(_selectPositon) //パノラマ全体表示は顔Detectを行わない
                            && PlayStateType.Live != _playState 
                            && "HD300" != SelectAreaInfo.iconType 
                            && "HD600" != SelectAreaInfo.iconType
                            && "ASR500" != SelectAreaInfo.iconType
                            && "VI" != SelectAreaInfo.iconType
                            && _faceSelectFrameNumber > 0)
                        {
                            // 前回の描画顔枠表示情報が残っていれば削除
                            ClearFaceFrame();

                            // The tracking object left by the previous run is disposed and a
                            // collection forced before the replacement is built.
                            if (_multiCameraTracking != null)
                            {
                                _multiCameraTracking.Dispose();
                                System.GC.Collect();  
                            }

                            // A new instance is made on every run, and Init must succeed before
                            // ExecDetectComp can use it; StartFaceTrack also relies on the
                            // instance created here.
                            _multiCameraTracking = new CMultiCameraTrackingAsm();
                            if (!_multiCameraTracking.Init())
                            {
                                APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() Init ERROR");
                                bRet = false;
                            }
                            else
                            {
                                int facenum = 0;

                                // ClearFaceFrame has just emptied _colDetectResult, so after this
                                // call the list holds only this frame's faces.
                                if (!ExecDetectComp(ref facenum))
                                {
                                    APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() ExecDetectComp ERROR");
                                    bRet = false;
                                }
                                else if (!DrawFaceFrame())
                                {
                                    // DrawFaceFrame can fail only before it draws anything, so no
                                    // frame numbers were recorded and only the detection results
                                    // need releasing.
                                    APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() DrawFaceFrame ERROR");
                                    //検出済みのリソースを破棄
                                    for (int iii = _colDetectResult.Count - 1; iii >= 0; iii--)
                                    {
                                        ((DetectResult_ex)_colDetectResult[iii]).Dispose();
                                    }
                                    // Emptying the list keeps GetSelectedFaceInfo from matching a
                                    // click against faces that were never shown.
                                    _colDetectResult.Clear();
                                    bRet = false;
                                }
                                //else{処理なし}
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is only logged and not rethrown, so a failed run leaves no
                        // frames and whatever partial state it reached.
                        APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() ERROR Message = " + ex.Message
                            + ", StackTrace = " + ex.StackTrace);
                    }
                    APLog.Print("ImageAreaUC", LogLevel.Trace, "FaceDetect() Out");
                }
                )
            );

            return bRet;
        }
        /// <summary>
        /// 顔枠描画
        /// </summary>
        /// <returns>顔枠描画成功：true 顔枠描画失敗：false</returns>
        public bool DrawFaceFrame()
        {
            // Frames are drawn on the control of the currently selected position, the same one
            // DeleteFaceFrame later targets.
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX == null)
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "DrawFaceFrame() GetIVideoActiveX ERROR");
                return false;
            }

            iVideoActiveX.FaceFrameValid = 0;

            // At most _faceSelectFrameNumber frames are drawn. ExecDetectComp already caps the
            // list, so this second bound only matters if the list was filled elsewhere; for
            // example, with 3 results and a limit of 3, frames 2, 3 and 4 are drawn.
            for (int ii = 0; ii < _colDetectResult.Count && ii < _faceSelectFrameNumber; ii++)
            {
                // dispRect holds left, top, width and height; ExecDetectComp's log computes the
                // bottom-right corner as left plus width and top plus height.
                iVideoActiveX.DrawFaceFrame(
                    0xFF0000                                //枠色
                    , 3                                     //枠線幅
                    , ii + 2                                //枠番号 0,1は既定義済み
                    , iVideoActiveX.ImageDecodeWidth        //画像サイズ横
                    , iVideoActiveX.ImageDecodeHeight       //画像サイズ縦
                    , ((DetectResult_ex)_colDetectResult[ii]).dispRect[0]   //表示位置
                    , ((DetectResult_ex)_colDetectResult[ii]).dispRect[1]   //表示位置
                    , ((DetectResult_ex)_colDetectResult[ii]).dispRect[2]   //表示サイズ
                    , ((DetectResult_ex)_colDetectResult[ii]).dispRect[3]   //表示サイズ
                );
                // Each frame number is kept so that DeleteFaceFrame removes exactly the frames
                // drawn here and leaves numbers 0 and 1 alone.
                _colShapeNumber.Add(ii + 2);
            }

            return true;
        }
        /// <summary>
        /// 顔枠削除
        /// </summary>
        /// <returns>顔枠削除成功：true 顔枠削除失敗：false</returns>
        public bool ClearFaceFrame()
        {
            // Clearing happens in a fixed order: stop the tracking timer and reset the stopwatch,
            // release the results, and only then delete the drawn frames.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearFaceFrame()");

            //顔枠表示中のタイマーを止める
            if (_timerFaceTrack.Enabled)
            {
                // The timer is stopped only if it is running, and the stopwatch is reset in either
                // case.
                _timerFaceTrack.Stop();
            }
            //else{処理なし}
            _stopWatch.Reset();

            //検出済みのリソースを破棄
            for (int ii = _colDetectResult.Count - 1; ii >= 0; ii--)
            {
                ((DetectResult_ex)_colDetectResult[ii]).Dispose();
            }
            // Until the next detection, the list stays empty, so GetSelectedFaceInfo can match
            // nothing.
            _colDetectResult.Clear();

            //顔枠描画コントロールを削除
            if (!DeleteFaceFrame())
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearFaceFrame() DeleteFaceFrame ERROR");
                // By the time this false is returned, the detection results are already released,
                // even though some drawn frames may remain.
                return false;
            }
            //else{処理なし}

            return true;
        }
        /// <summary>
        /// 顔枠削除
        /// </summary>
        public bool DeleteFaceFrame()
        {
            try
            {
                // Deletion uses the control of the current _selectPositon. If the selection
                // changed after drawing, this is a different control from the one the frames were
                // drawn on.
                IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
                if (iVideoActiveX == null)
                {
                    APLog.Print("ImageAreaUC", LogLevel.Trace, "DeleteFaceFrame() GetIVideoActiveX ERROR");
                    return false;
                }

                SetFaceFrameProperty(iVideoActiveX);

                // The loop runs backwards so that RemoveAt does not shift entries not yet visited.
                // It stops at the first failed delete, which leaves that number and all lower ones
                // in the list for a later call to retry.
                for (int ii = _colShapeNumber.Count - 1; ii >= 0; ii--)
                {
                    IVideoActiveXResult iVideoActiveXResult = iVideoActiveX.DeleteFaceFrame(_colShapeNumber[ii]);
                    if (iVideoActiveXResult != 0)
                    {
                        APLog.Print("ImageAreaUC", LogLevel.Trace, "DeleteFaceFrame() DeleteFaceFrame ERROR");
                        return false;
                    }
                    //else{処理なし}

                    _colShapeNumber.RemoveAt(ii);
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception ends the loop early and falls through to return false, with the
                // undeleted numbers still listed.
                APLog.Print("ImageAreaUC", LogLevel.Trace, "DeleteFaceFrame() ERROR Message = " + ex.Message
                    + ", StackTrace = " + ex.StackTrace);
            }

            return false;
        }
        //FM機能 This segment include FM coding
        /// <summary>
        /// 顔検出ウィンドウからの通知用メソッド
        /// </summary>
        /// <param name="isErr">送信処理中に途中キャンセルやエラーが発生した場合はtrue</param>
        /// <returns>MainAPへ顔Track結果を通知した場合はtrue、それ以外はfalse</returns>
        public bool MainFormEnableSet(bool isErr)
        {
            // This method runs when FaceDetectWindow calls back or when StartFaceTrack calls it
            // directly, and it is the only place in this file that reports face-track results to
            // MainAP.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "MainFormEnableSet() isErr = " + isErr.ToString());

            bool bRet = false;
            // The converter turns each thumbnail Image into a byte array so that the result can be
            // sent to MainAP as plain data.
            System.Drawing.ImageConverter imageConverter = new System.Drawing.ImageConverter();
            Collection<Logic.Equipments.DetectResult_asm> indicating_result = new Collection<Logic.Equipments.DetectResult_asm>();
            bool useDetectInfo = false;
            for (int ii = 0; ii < _colTrackResult.Count; ii++)
            {
                // Each thumbnail image is taken from its track result and disposed as soon as its
                // bytes have been produced.
                Image image = ((DetectResult_ex)_colTrackResult[ii]).dispThumb.GetData();
                byte[] imageData = (byte[])imageConverter.ConvertTo(image, typeof(byte[]));
                image.Dispose();
                // The face rectangle is made relative to the thumbnail by subtracting the
                // thumbnail position. For example, dispRect (400, 300, 80, 80) with dispThumbPos
                // (360, 260) gives (40, 40, 80, 80).
                Logic.Equipments.DetectResult_asm boxresult = new Logic.Equipments.DetectResult_asm(
                    ((DetectResult_ex)_colTrackResult[ii]).conf,
                    ((DetectResult_ex)_colTrackResult[ii]).pose,
                    imageData,
                    ((DetectResult_ex)_colTrackResult[ii]).dispRect[0] - ((DetectResult_ex)_colTrackResult[ii]).dispThumbPos[0],
                    ((DetectResult_ex)_colTrackResult[ii]).dispRect[1] - ((DetectResult_ex)_colTrackResult[ii]).dispThumbPos[1],
                    ((DetectResult_ex)_colTrackResult[ii]).dispRect[2],
                    ((DetectResult_ex)_colTrackResult[ii]).dispRect[3]
                );
                indicating_result.Add(boxresult);
                // One record scoring at or above _faceImageThreshold is enough to send the
                // results. A positive _particularPersonMenuSelect sends them whatever their
                // scores.
                if (boxresult.GetDetectScore() >= _faceImageThreshold || 0 < _particularPersonMenuSelect)
                {
                    useDetectInfo = true;
                }
            }

            //先頭以外の処理結果を削除する
            for (int ii = _colTrackResult.Count - 1; ii >= 1; ii--)
            {
                ((DetectResult_ex)_colTrackResult[ii]).Dispose();
                // Entries from index 1 upward are disposed and removed backwards, so only the
                // first track result stays in _colTrackResult.
                _colTrackResult.RemoveAt(ii);
            }

            // When no record qualifies, the window reference is dropped, a warning is shown, and
            // the collection is emptied, so MainAP is sent an empty result.
            if (useDetectInfo == false)
            {
                if (_faceDetectWindow != null)
                {
                    _faceDetectWindow = null;
                }
                if (_faceDetectMsgBoxShowFlg == false)
                {
                    // The flag is raised while the modal box is open. Any nested call that arrives
                    // during that time finds it set and skips both the box and the notification
                    // block below.
                    _faceDetectMsgBoxShowFlg = true;
                    MessageBox.Show(_mainRM.GetString("STR_COULDNOT_FACEDETECT"),
                                            _mainRM.GetString("STR_FACESELECT_TITLE"),
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                    // Once the box closes, the flag is lowered again, so this same call still goes
                    // on into the block below.
                    _faceDetectMsgBoxShowFlg = false;
                }

                indicating_result.Clear();
            }

            // When there was no warning, or once it has closed, the flag is false and this block
            // runs.
            if (_faceDetectMsgBoxShowFlg == false)
            {
                if (!isErr)
                {
                    //特定人物出力が指示されている場合は、通常のメディア再生中に飛んでくるはずの顔Trackはしない
                    if (0 == _particularPersonMenuSelect)
                    {
                        // When there is no error and no particular-person output, normal playback
                        // resumes and a new detection is queued to redraw frames.
                        FramePlay();
                        FaceDetect();
                    }
                    else
                    {
                        //何もせず、
                    }
                }
                else
                {
                    // On an error or a cancel, the frames and detection results are cleared
                    // instead of being redrawn.
                    ClearFaceFrame();
                }

                // MainAP is notified only when its remote client is registered, and bRet becomes
                // true only in that case.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyFaceTrackResult(indicating_result, _particularPersonMenuSelect);
                    for (int ii = indicating_result.Count - 1; ii >= 0; ii--)
                    {
                        indicating_result[ii].BytesImage.Initialize();
                    }
                    indicating_result.Clear();
                    bRet = true;
                }
                // The start flag set by StartFaceTrack is lowered only when this block runs, not
                // while a warning box is open.
                _faceDetectStartFlg = false;
            }
            return bRet;
        }
        /// <summary>
        /// 顔Track開始
        /// </summary>
        public bool StartFaceTrack()
        {
            // Tracking depends on _multiCameraTracking, which only FaceDetect creates, so
            // FaceDetect must have run with an initialized tracker before this is called.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "StartFaceTrack() area=" + _selectPositon.ToString("d"));
            // The flag stays raised until MainFormEnableSet reaches its notification block.
            _faceDetectStartFlg = true;

            // 前回の描画顔枠表示・情報が残っていれば削除
            ClearFaceFrame();
            // Both lists start empty, so the detection below and the later track result reflect
            // only the current frame.
            _colTrackResult.Clear();

            int facenum = 0;
            //画像から顔を検出する。
            if (!ExecDetectComp(ref facenum))
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "StartFaceTrack() ExecDetectComp ERROR");
                // On a detection failure, MainFormEnableSet(false) is called with an empty
                // _colTrackResult. It shows the warning, queues playback and a new detection when
                // _particularPersonMenuSelect is 0, and sends MainAP an empty result.
                MainFormEnableSet(false);
                return false;
            }

            DetectResultAsm detectResult = new DetectResultAsm();

            //指示された座標に有った枠を見つけて、返す。
            if (GetSelectedFaceInfo(ref detectResult))
            {
                // The stored track result is the same object that is also held in
                // _colDetectResult, not a copy of it.
                _colTrackResult.Add(detectResult);
            }
            else
            {
                //選んだ座標付近に顔が見つからない。
                APLog.Print("ImageAreaUC", LogLevel.Trace, "StartFaceTrack() GetSelectedFaceInfo Not Found");
                // When no face lies under the right-click point, MainFormEnableSet(false) is
                // called with an empty _colTrackResult and so reports the same way as a detection
                // failure.
                MainFormEnableSet(false);
                return false;
            }

            //特定人物出力が指示されている場合は顔枠付メディア再生しない
            if (0 == _particularPersonMenuSelect)
            {
                // メディア再生
                StartPlay();

                // 顔枠表示用タイマー開始
                _timerFaceTrack.Interval = _faceTrackInterval;
                // The timer ticks every _faceTrackInterval milliseconds, and the stopwatch
                // restarts from zero alongside it.
                _timerFaceTrack.Start();
                _stopWatch.Reset();
                _stopWatch.Start();

                // Any window still open from an earlier track is closed and released before a new
                // one replaces it.
                if (_faceDetectWindow != null)
                {
                    //表示されているかを確認して、表示されているならば一度閉じる
                    _faceDetectWindow.Close(false);
                    _faceDetectWindow = null;

                }
                _faceDetectWindow = new FaceDetectWindow();
                // The window is given MainFormEnableSet as its callback, which is how the window's
                // result returns to this control.
                _faceDetectWindow.MainFormEnableSet = new MainFormEnableSetDelegate(MainFormEnableSet);
                _faceDetectWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;

                _faceDetectWindow.Show();
                // Setting Topmost to true and then back to false brings the new window to the
                // front without keeping it above other windows.
                _faceDetectWindow.Topmost = true;
                _faceDetectWindow.Topmost = false;
            }
            else
            {
                //顔を検出するだけで、ウィンドウは開かない
                MainFormEnableSet(false);
            }

            // Both branches reach this point. With a particular-person selection, the result has
            // already been sent through MainFormEnableSet without opening the window.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "StartFaceTrack() END");

            return true;
        }

        /// <summary>
        /// Detected faces are appended to _colDetectResult, and facenum receives the count that the
        /// detector reports.
        /// </summary>
        private bool ExecDetectComp(ref int facenum)
        {
            // A missing decoded frame or a missing image ends the method before any detector
            // resources are allocated.
            VideoImage videoImage = GetVideoDecodeImage(SelectPositon);
            if (videoImage == null || videoImage.Image == null)
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ExecDetectComp() GetVideoDecodeImage ERROR");
                return false;
            }

            // All MCT_MAX_DETECT_NUM slots are created up front because the detector fills the
            // caller's array by reference.
            DetectResultAsm[] detectResultAsm = new DetectResultAsm[MCT_MAX_DETECT_NUM];
            for (int ii = 0; ii < MCT_MAX_DETECT_NUM; ii++)
            {
                detectResultAsm[ii] = new DetectResultAsm();
            }

            CMCTImageContainerAsm imageContainerAsm = new CMCTImageContainerAsm();

            //画像から顔を検出する。

            if (!_multiCameraTracking.ExecDetectWrap(
                videoImage.Image                            // 検出画像
                , 1                                         // 検出方式
                , ref imageContainerAsm                     // 検出画像
                , ref detectResultAsm                       // 検出情報格納領域
                , ref facenum                               // 検出した顔数
                ))
            {
                // On a detector failure, every slot is released along with the frame image and the
                // image container, so nothing from this call survives.
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ExecDetectComp() ExecDetectWrap ERROR");
                //検出済みのリソースを破棄
                for (int ii = 0; ii < MCT_MAX_DETECT_NUM; ii++)
                {
                    ((DetectResult_ex)detectResultAsm[ii]).Dispose();
                }
                videoImage.Image.Dispose();
                ((CMCTImageContainer_ex)imageContainerAsm).Dispose();

                return false;
            }
            //else{処理なし}

            for (int ii = 0; ii < facenum && ii < _faceSelectFrameNumber; ii++)
            {
                // The first min(facenum, _faceSelectFrameNumber) results are kept. For example,
                // with facenum 7, a limit of 3 and 10 slots, slots 0 to 2 are added and slots 3 to
                // 9 are disposed by the loop below; a negative facenum keeps none and disposes
                // them all.
                _colDetectResult.Add(detectResultAsm[ii]);
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ExecDetectComp() trackingID=" + ((DetectResult_ex)detectResultAsm[ii]).trackingID
                    + ", TopLeft=(" + ((DetectResult_ex)detectResultAsm[ii]).dispRect[0] + "," + ((DetectResult_ex)detectResultAsm[ii]).dispRect[1]
                    + "), BottomRight=(" + (((DetectResult_ex)detectResultAsm[ii]).dispRect[0] + ((DetectResult_ex)detectResultAsm[ii]).dispRect[2]) + "," +
                    (((DetectResult_ex)detectResultAsm[ii]).dispRect[1] + ((DetectResult_ex)detectResultAsm[ii]).dispRect[3]) + ")");
            }

            //使用しなかった検出情報を破棄
            for (int ii = Math.Max(0, Math.Min(facenum, _faceSelectFrameNumber)); ii < MCT_MAX_DETECT_NUM; ii++)
            {
                ((DetectResult_ex)detectResultAsm[ii]).Dispose();
            }

            // On success as well, the frame image and the container are released, and only the
            // kept results outlive this call.
            videoImage.Image.Dispose();
            ((CMCTImageContainer_ex)imageContainerAsm).Dispose();

            return true;
        }

        /// <summary>
        /// 指定された座標にある顔を見つけて、返す。
        /// </summary>
        /// <returns>見つかったか</returns>
        public bool GetSelectedFaceInfo()
        {
            // This overload is a hit test for callers and discards the matched result. At any zoom
            // other than 1x it reports no face without looking.
            if (SelectAreaElectronicZoom != ElectronicZoomType.OneTimes)
            {
                return false;
            }

            DetectResultAsm detectResult = new DetectResultAsm();
            return GetSelectedFaceInfo(ref detectResult);
        }

        /// <summary>
        /// 指定された座標にある顔を見つけて、返す。
        /// </summary>
        /// <param name="detectResult">見つかった顔情報格納</param>
        /// <returns>見つかったか</returns>
        public bool GetSelectedFaceInfo(ref DetectResultAsm detectResult)
        {
            // A face matches when the last right-click point lies inside its rectangle, edges
            // included. For example, rectangle (100, 50, 40, 40) matches the click (140, 90)
            // because 100 ≤ 140 ≤ 140 and 50 ≤ 90 ≤ 90.
            bool bRet = false;
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);

            // Without a video control there is no click point, so the method returns false.
            if (iVideoActiveX != null)
            {
                int mouseXForFaceTrack = iVideoActiveX.RightClickX;
                int mouseYForFaceTrack = iVideoActiveX.RightClickY;
                //指示された座標に有った枠を見つけて、返す。
                for (int ii = 0; ii < _colDetectResult.Count; ii++)
                {
                    if (((DetectResult_ex)_colDetectResult[ii]).dispRect[0] <= mouseXForFaceTrack &&
                        ((DetectResult_ex)_colDetectResult[ii]).dispRect[0] + ((DetectResult_ex)_colDetectResult[ii]).dispRect[2] >= mouseXForFaceTrack
                        && ((DetectResult_ex)_colDetectResult[ii]).dispRect[1] <= mouseYForFaceTrack &&
                        ((DetectResult_ex)_colDetectResult[ii]).dispRect[1] + ((DetectResult_ex)_colDetectResult[ii]).dispRect[3] >= mouseYForFaceTrack)
                    {
                        detectResult = _colDetectResult[ii];
                        bRet = true;
                        APLog.Print("ImageAreaUC", LogLevel.Trace, "GetSelectedFaceInfo() trackingID=" + ((DetectResult_ex)detectResult).trackingID
                            + ", TopLeft=(" + ((DetectResult_ex)detectResult).dispRect[0] + "," + ((DetectResult_ex)detectResult).dispRect[1]
                            + "), BottomRight=(" + (((DetectResult_ex)detectResult).dispRect[0] + ((DetectResult_ex)detectResult).dispRect[2]) + "," +
                            (((DetectResult_ex)detectResult).dispRect[1] + ((DetectResult_ex)detectResult).dispRect[3]) + ")"
                            + ", Click=(" + mouseXForFaceTrack + "," + mouseYForFaceTrack + ")");
                        // The first face in list order that contains the point wins, even where
                        // rectangles overlap.
                        break;
                    }
                    //else{処理なし}
                }
            }
            //else{処理なし}

            return bRet;
        }

        /// <summary>
        /// リサイズ前の顔枠削除
        /// </summary>
        /// <returns>顔枠削除成功：true 顔枠削除失敗：false</returns>
        public bool ClearFaceFrameForResize()
        {
            // Unlike ClearFaceFrame, this leaves the tracking timer and the stopwatch running and
            // deletes the frames through DeleteFaceFrameForResize instead.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearFaceFrameForResize()");

            //検出済みのリソースを破棄
            for (int ii = _colDetectResult.Count - 1; ii >= 0; ii--)
            {
                ((DetectResult_ex)_colDetectResult[ii]).Dispose();
            }
            _colDetectResult.Clear();

            //顔枠描画コントロールを削除
            if (!DeleteFaceFrameForResize())
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearFaceFrameForResize() DeleteFaceFrame ERROR");
                return false;
            }
            //else{処理なし}

            return true;
        }
        /// <summary>
        /// ASR500のパン・チルト操作のためのSetメソッド
        /// </summary>
        public void ASR500PanTiltSet()
        {
            // ライブ表示中のエリアのみ実行
            if (_area[_selectPositon].imageInfo.isLive)
            {
                // Only an area currently showing live video is passed on, with the value 1;
                // otherwise nothing happens.
                Asr500PanTiltStandby(_selectPositon, 1);
            }
        }
        /// <summary>
        /// ASR500のパン・チルト操作のためのResetメソッド
        /// </summary>
        public void ASR500PanTiltReset()
        {
            // ライブ表示中のエリアのみ実行
            if (_area[_selectPositon].imageInfo.isLive)
            {
                // This is the same check as the Set method, but it passes 0 instead of 1.
                Asr500PanTiltStandby(_selectPositon, 0);
            }

        }
        /// <summary>
        /// EVライブ、VIライブのEvVideo派生クラスをUnUseさせます
        /// </summary>
        public void EvVideoDispose()
        {
            // Each control at the Up position is closed by svClose and then disposed.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "EvVideoDispose() Start");
            // An exact VIVideo type uses VIVideo's svClose, and every other non-null control is
            // handled as an EvVideo.
            List<VideoCtrs> ctrlList = GetVideoCtrList();

            foreach (VideoCtrs videoCtrs in ctrlList)
            {
                if (videoCtrs.iVideoActiveX[Position.Up].UserControl != null)
                {

                    if (videoCtrs.iVideoActiveX[Position.Up].UserControl.GetType() == typeof(VIVideo))
                    {
                        ((VIVideo)videoCtrs.iVideoActiveX[Position.Up].UserControl).svClose();
                    }
                    else
                    {
                        //EVの場合
                        ((EvVideo)videoCtrs.iVideoActiveX[Position.Up].UserControl).svClose();
                    }


                    videoCtrs.iVideoActiveX[Position.Up].UserControl.Dispose();
                }
            }
            // The local list is cleared once every control in it has been disposed.
            ctrlList.Clear();
            ctrlList = null;
            APLog.Print("ImageAreaUC", LogLevel.Trace, "EvVideoDispose() End");
        }
        /// <summary>
        /// 映像補完を設定
        /// </summary>
        /// <param name="data">映像補完情報</param>
        /// <returns></returns>
        public int SetVisibilityEnhancement(SvVisibleEnhancementNtyData data)
        {
            // ret stays 0 when the settings are not applied or setting is false, and 0 counts as
            // success below.
            int ret = 0;

            // EnhancementInfo構造体に設定
            EnhancementInfo set_enhancementInfo = new EnhancementInfo();

            // Each group (snow, dtcc, frmsyn) is copied from data only when its IsUse converts to
            // true. A disabled group gets an instance with no values set, so none of the incoming
            // mode or level values are carried.
            if (Convert.ToBoolean(data.snowIsUse))
            {
                set_enhancementInfo.ParamSnow = new EnhancementInfoSnow
                {
                    IsUse = data.snowIsUse,
                    Mode = data.snowIsMode,
                    Level = data.snowIsLevel
                };
            }
            else
            {
                set_enhancementInfo.ParamSnow = new EnhancementInfoSnow { };
            }

            if (Convert.ToBoolean(data.dtccIsUse))
            {
                set_enhancementInfo.ParamDtcc = new EnhancementInfoDtcc
                {
                    IsUse = data.dtccIsUse,
                    Mode = data.dtccMode,
                    Level = data.dtccLevel,
                    Brightness = data.dtccBrightness,
                    ColorLevel = data.dtccColorLevel,
                    Size = data.dtccSize
                };
            }
            else
            {
                set_enhancementInfo.ParamDtcc = new EnhancementInfoDtcc { };
            }

            if (Convert.ToBoolean(data.frmsynIsUse))
            {
                set_enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn
                {
                    IsUse = data.frmsynIsUse,
                    Type = data.frmsynType,
                    Precision = data.frmsynPrecision,
                    Range = data.frmsynRange,
                    DetectMode = data.frmsynDetectMode,
                    DetectLevel = data.frmsynDetectLevel,
                    NoiseLevel = data.frmsynNoiseLevel
                };
            }
            else
            {
                set_enhancementInfo.ParamFrmsyn = new EnhancementInfoFrmsyn { };
            }

            // The assembled parameters are logged before any of them reaches the video control.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam("ImageAreaUC", "SetVisibilityEnhancement()", set_enhancementInfo);

            // 映像補完設定
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            // The settings reach the control only if it exists, _parentimageCount is 1, Sequence
            // is off and VMREnable is not 2. Otherwise they are only stored below.
            if (iVideoActiveX != null && _parentimageCount == 1 && !iVideoActiveX.Sequence && iVideoActiveX.VMREnable != 2)
            {
                if (data.setting)
                {
                    // When setting is true, the control is first called with (false, true) and
                    // given the three enable flags; the call with (true, false) follows in the
                    // next block.
                    iVideoActiveX.VisibilityEnhancement(false, true);   // Modeは指定しない

                    iVideoActiveX.VisibilityEnhancementSnowEnable = Convert.ToBoolean(set_enhancementInfo.ParamSnow.IsUse);
                    iVideoActiveX.VisibilityEnhancementDtccEnable = Convert.ToBoolean(set_enhancementInfo.ParamDtcc.IsUse);
                    iVideoActiveX.VisibilityEnhancementFrmsynEnable = Convert.ToBoolean(set_enhancementInfo.ParamFrmsyn.IsUse);
                }
                //else{処理なし}

                if (data.setting)
                {
                    // This result decides whether the title goes into slot 3 or is removed, and it
                    // also decides the success branch at the end of the method.
                    ret = iVideoActiveX.VisibilityEnhancement(true, false);

                    if (ret == 0)
                    {
                        if (_textDisp)
                        {
                            //文字表示を追加

                            int setX = 0;
                            int setY = 0;

                            // _dispVisibilityEnhancementPos is turned into the X and Y values
                            // passed to SetTitle, and the position itself is also passed as the
                            // display area.
                            ChageCameraTextPositionType(_dispVisibilityEnhancementPos, out setX, out setY);

                            iVideoActiveX.SetTitle(
                                3
                                , _enhancementText
                                , setX			            //表示X位置
                                , setY			            //表示Y位置
                                , (int)_dispVisibilityEnhancementPos	//表示領域
                                , _enhancementFont          //表示フォント名
                                , 16			            //表示文字部分サイズ
                                , 0xFFFFFF                  //表示色
                                , 0                         //透明色
                                , 0                         //タイトル移動状態
                                );
                        }
                        //else{処理なし}
                        APLog.Print("ImageAreaUC", LogLevel.Trace, "SetVisibilityEnhancement() EnhancementStart:VisibilityEnhancementMode ON");
                    }
                    else
                    {
                        // A nonzero result removes any enhancement title previously shown in slot
                        // 3.
                        iVideoActiveX.DeleteTitle(3);
                    }
                }
                //else{処理なし}

                if (Convert.ToBoolean(set_enhancementInfo.ParamSnow.IsUse))
                {
                    // The snow, dtcc and frmsyn parameters are pushed for every enabled group,
                    // even when setting is false.
                    iVideoActiveX.SetVisibilityEnhancementSnow(set_enhancementInfo.ParamSnow.Mode, set_enhancementInfo.ParamSnow.Level);
                }

                if (Convert.ToBoolean(set_enhancementInfo.ParamDtcc.IsUse))
                {
                    iVideoActiveX.SetVisibilityEnhancementDtcc(set_enhancementInfo.ParamDtcc.Mode, set_enhancementInfo.ParamDtcc.Level, set_enhancementInfo.ParamDtcc.Brightness, set_enhancementInfo.ParamDtcc.ColorLevel, set_enhancementInfo.ParamDtcc.Size);
                }

                if (Convert.ToBoolean(set_enhancementInfo.ParamFrmsyn.IsUse))
                {
                    iVideoActiveX.SetVisibilityEnhancementFrmsyn(set_enhancementInfo.ParamFrmsyn.Type, set_enhancementInfo.ParamFrmsyn.Precision, set_enhancementInfo.ParamFrmsyn.Range, set_enhancementInfo.ParamFrmsyn.DetectMode, set_enhancementInfo.ParamFrmsyn.DetectLevel, set_enhancementInfo.ParamFrmsyn.NoiseLevel);
                }
            }
            //else{処理なし}

            set_enhancementInfo.EnhancementSelectMode = data.ImageInfo;

            APLog.Print("ImageAreaUC", LogLevel.Trace, "SetVisibilityEnhancement() EnhancementRet = " + ret.ToString());

            // A non-negative result stores the new settings and turns the mode on. A negative
            // result keeps the earlier _enhancementInfo and sends ret to MainAP inside a
            // ReturnInfo.
            if (ret >= 0)
            {
                _enhancementInfo = set_enhancementInfo;
                _enhancementMode = true;
            }
            else
            {
                ReturnInfo returnInfo = new ReturnInfo(0, ret, 0, (EquipmentModel)null, (int[])null);
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyMessageReturn(returnInfo);
                }
            }

            return ret;
        }
        /// <summary>
        /// 映像補完視認性向上機能があり画像をMainAPへ送信する
        /// </summary>
        /// <returns>成功：true 失敗：false</returns>
        public bool SendVisibilityEnhancement()
        {
            // Both the enhanced and the original decoded frames are needed. If either one, or its
            // image, is missing, nothing is sent and the method returns false.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "SendVisibilityEnhancement()");

            bool status = false;

            VideoImage visibilityEnhancementDecodeImage = GetVideoVisibilityEnhancementDecodeImage(SelectPositon);
            VideoImage videoImage = GetVideoDecodeImage(SelectPositon);

            if (visibilityEnhancementDecodeImage != null && videoImage != null
                && visibilityEnhancementDecodeImage.Image != null && videoImage.Image != null)
            {
                // Both images are converted to byte arrays and disposed before MainAP is
                // contacted.
                ImageConverter imageConverter = new ImageConverter();
                byte[] enhancemnetImageData = (byte[])imageConverter.ConvertTo(visibilityEnhancementDecodeImage.Image, typeof(byte[]));
                byte[] orgImageData = (byte[])imageConverter.ConvertTo(videoImage.Image, typeof(byte[]));
                visibilityEnhancementDecodeImage.Image.Dispose();
                videoImage.Image.Dispose();

                VisibilityEnhancementResult result = new VisibilityEnhancementResult(enhancemnetImageData, orgImageData);
                // status becomes true only when the MainAP remote client is registered and has
                // been notified.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject"))
                    .NotifyVisibilityEnhancementResult(result);

                    enhancemnetImageData.Initialize();
                    orgImageData.Initialize();
                    status = true;
                }
                //else{処理なし}
            }
            //else{処理なし}

            return status;
        }
        /// <summary>
        /// 映像補完視認性向上機能の設定中に、画像の定期送信を開始する
        /// </summary>
        public void StartSendImage()
        {
            // Setting mode is turned on for the selected control. The timer starts only if the
            // stop flag is set, so a second call does not restart a running timer.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "StartSendImage()");

            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null)
            {
                iVideoActiveX.VisibilityEnhancementSettingMode = true;
            }
            //else{処理なし}

            if (_timerVisibilityEnhancementStopFlg)
            {
                _timerVisibilityEnhancementStopFlg = false;
                // Once started, the timer ticks every 1000 ms.
                _timerVisibilityEnhancement.Interval = 1000;
                _timerVisibilityEnhancement.Start();
            }
            //else{処理なし}
        }
        /// <summary>
        /// 映像補完視認性向上機能の設定中の、画像の定期送信を停止する
        /// </summary>
        public void StopSendImage()
        {
            // The timer is not stopped here. Setting the flag is what lets the next StartSendImage
            // start it again.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "StopSendImage()");

            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null)
            {
                iVideoActiveX.VisibilityEnhancementSettingMode = false;
            }
            //else{処理なし}

            _timerVisibilityEnhancementStopFlg = true;
        }
        /// <summary>
        /// 映像補完視認性向上機能OFF時にタイトル削除処理
        /// </summary>
        public void ClearVisibilityEnhancement(bool isModeOFF)
        {
            // The enhancement is turned off with (false, false) and title slot 3 is removed,
            // whichever mode the call asks for.
            APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearVisibilityEnhancement() ModeOff = " + isModeOFF.ToString());
            IVideoActiveX iVideoActiveX = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (iVideoActiveX != null)
            {
                iVideoActiveX.VisibilityEnhancement(false, false);
                iVideoActiveX.DeleteTitle(3);
            }
            //else{処理なし}

            if (isModeOFF)
            {
                // Only a full mode-off turns _enhancementMode off and sets EnhancementSelectMode
                // to 8. Otherwise the stored settings and the mode flag stay as they were.
                _enhancementMode = false;
                _enhancementInfo.EnhancementSelectMode = 8;
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearVisibilityEnhancement() EnhancementStop:VisibilityEnhancementMode OFF");
            }
            else
            {
                APLog.Print("ImageAreaUC", LogLevel.Trace, "ClearVisibilityEnhancement() VisibilityEnhancementMode OFF");
            }
            return;
        }
        #endregion
    }
}
