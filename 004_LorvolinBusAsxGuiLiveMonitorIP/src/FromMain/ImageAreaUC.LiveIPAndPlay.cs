/*
 * Switches the image area between live viewing and recorded playback for IP cameras. The
 * multi-pane starters turn each layout mode into the number of panes it needs and drop any camera
 * array whose length differs. They then store the mode, rebuild the areas and restart them. The
 * sequence variant instead starts each camera straight into a chosen pane and reports failed panes
 * to the main application through MainAPRemoteObject. The single-area play starters tear down one
 * area, recreate it, record the playback time and restart; the transport methods read and update
 * the shared _playState and only send a PlayCommand when the state is not Live.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain {
    /// <summary>
	/// ImageAreaUC の概要の説明です。
	/// </summary>
	public partial class ImageAreaUC : System.Windows.Forms.UserControl
	{
        #region Method

        #region	パブリックメソッド
        //Marge 2017/09/06
        /// <summary>
        /// LiveIP全画面
        /// </summary>
        /// <param name="areaModeIP"> AreaMode</param>
        /// <param name="imageInfo">配列化 ImageInfo</param>
        /// <param name="refreshFirst">出力完了表示</param>
        /// <param name="notStartSST">SSTの配信を開始せずに起動</param>
        /// <param name="errorCameraList">接続できなかったカメラ</param>
        public void StartLiveIPMultitudeImage(ImageAreaUC.AreaModeType areaModeIP, ImageAreaUC.ImageInfo[] imageInfo, bool refreshFirst, bool notStartSST = false, List<int> errorCameraList = null)
        {
            // Clearing the image info, storing the cameras and setting Live all run before the
            // length check below. A call that the check rejects therefore still leaves the old
            // info cleared, the new cameras stored and the state set to Live, while _areaMode
            // keeps its previous layout.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartLiveMultitudeImage() Start");
            // イメージ情報をクリアする
            ClearAllImageInfo();
            // カメラ情報を保存する
            SetIPCameraInfo(areaModeIP, imageInfo);
            // ライブ状態の設定
            _playState = PlayStateType.Live;
            // Pane count that each layout needs; for example FourCMode gives 4, NineEtcMode gives
            // 9 and ThirteenMode gives 13. A mode not listed leaves the count at 0, so such a call
            // only goes further with an empty array.
            int checkParameter = 0;
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    checkParameter = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    checkParameter = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                    checkParameter = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    checkParameter = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    checkParameter = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    checkParameter = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    checkParameter = 12;
                    break;
                case AreaModeType.SixteenMode:
                    checkParameter = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    checkParameter = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    checkParameter = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    checkParameter = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    checkParameter = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    checkParameter = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    checkParameter = 7;
                    break;
                case AreaModeType.TenMode:
                    checkParameter = 10;
                    break;
                //2012/11/08 追加　Start
                case AreaModeType.ThirteenMode:
                    checkParameter = 13;
                    break;
                //2012/11/08 追加　End
            }
            //各画面のカメラ情報がモードとあっていない場合は以下の処理は行わない
            if (imageInfo.Length != checkParameter)
            {
                // For example TwoAMode with three cameras stops here: no mode change, no restart,
                // no resize. A null imageInfo throws at the Length check instead of reaching this
                // return.
                return;
            }

            // エリアモードの保存
            _areaMode = areaModeIP;
            // 各エリアの状態で必要となる情報の変更を行う
            ChangesAreaMode();

            // Panelに表示コントロール設定のため、表示領域を再設定
            if (refreshFirst == true)
            {
                // With refreshFirst false the control's visibility is left as it was, and no
                // forced repaint happens before the restart.
                this.Visible = true;
                this.Refresh();
            }
           
            // リアルタイム映像の開始
            RestartAllArea(notStartSST, errorCameraList);

            //画像エリアの調整
            ReSizeArea();


            // The resize runs only after RestartAllArea has returned, so it works on the areas
            // that the restart set up.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartLiveMultitudeImage() End");
            
        }

        /// <summary>
        /// LiveIP全画面
        /// </summary>
        /// <param name="areaModeIP">AreaMode</param>
        /// <param name="imageInfo"> 配列化 ImageInfo</param>
        /// <param name="errorCameraList">接続できなかったカメラ</param>
        public void StartLiveIPMultiForSequenceSpeedup(ImageAreaUC.AreaModeType areaModeIP, ImageAreaUC.ImageInfo[] imageInfo, List<int> errorCameraList = null)
        {
            // Unlike StartLiveIPMultitudeImage, this path clears no image info, stores no cameras,
            // leaves _playState and _areaMode untouched and does not call RestartAllArea. It
            // starts each camera directly in a pane through StartLiveForSequenceSpeedup, and any
            // nonzero return marks that pane as failed.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartLiveMultiForSequenceSpeedup() Start");
            // Same mode-to-count table as the other starters; a count that differs from
            // imageInfo.Length ends the call before any camera is started or any failure is
            // reported.
            int checkParameter = 0;
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    checkParameter = 1;
                    break;

                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    checkParameter = 2;
                    break;

                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                    checkParameter = 4;
                    break;

                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    checkParameter = 5;
                    break;

                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    checkParameter = 6;
                    break;

                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    checkParameter = 9;
                    break;

                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    checkParameter = 12;
                    break;

                case AreaModeType.SixteenMode:
                    checkParameter = 16;
                    break;

                case AreaModeType.TwentyFiveMode:
                    checkParameter = 25;
                    break;

                case AreaModeType.ThirtySixMode:
                    checkParameter = 36;
                    break;

                case AreaModeType.FortyNineMode:
                    checkParameter = 49;
                    break;

                case AreaModeType.SixtyFourMode:
                    checkParameter = 64;
                    break;

                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    checkParameter = 3;
                    break;

                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    checkParameter = 7;
                    break;

                case AreaModeType.TenMode:
                    checkParameter = 10;
                    break;

                //2012/11/08 追加　Start
                case AreaModeType.ThirteenMode:
                    checkParameter = 13;
                    break;
                //2012/11/08 追加　End
            }
            //各画面のカメラ情報がモードとあっていない場合は以下の処理は行わない
            if (imageInfo.Length != checkParameter)
            {
                return;
            }

            // In the 25, 36 and 49 layouts, startCamNo walks through imageInfo while imageNo walks
            // through pane numbers. retNgCam gathers the pane numbers, not the camera indexes, of
            // every start that returned nonzero.
            int startCamNo = 0;
            int imageNo = 0;
            List<int> retNgCam = new List<int>();
            int count = checkParameter;
            //SST画面数を減らす
            count = GetScreenCount(count, areaModeIP);
            // GetScreenCount may lower the count, and the screenNo array built from it drives the
            // loop-based layouts. Those layouts therefore start screenNo.Length cameras, taken
            // from the front of imageInfo, and camera i goes to pane screenNo[i].
            int[] screenNo = _screenComponent.GetAreaNo(count);

            //2016/08/25 修正 接続NG時の処理追加
            switch (areaModeIP)
            {
                //１画面
                case AreaModeType.OneMode:
                    {
                        // The single layout ignores screenNo and always uses pane 0, so a failure
                        // here reports pane 0.
                        int ret = 0;
                        ret = StartLiveForSequenceSpeedup(imageInfo[0], 0, errorCameraList);
                        if (ret != 0)
                        {
                            retNgCam.Add(0);
                        }
                        break;
                    }
                //4画面
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FiveAMode:
                case AreaModeType.SixAMode:
                case AreaModeType.SixCMode:
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                //②add SST対策
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                case AreaModeType.FiveMode:
                case AreaModeType.SixMode:
                    {
                        // Camera i starts in pane screenNo[i]; for example, if screenNo were {0,
                        // 1, 8, 9}, camera 2 would start in pane 8 and a failure would add 8, not
                        // 2, to retNgCam.
                        for (int i = 0; i < screenNo.Length; i++)
                        {
                            int ret = 0;
                            ret = StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(screenNo[i]);
                            }
                        }
                        break;
                    }
                //SST時混在を防ぐ
                case AreaModeType.SixBMode:
                    // SixBMode runs the same per-pane loop as the group above, passing
                    // errorCameraList on to each start.
                    for (int i = 0; i < screenNo.Length; i++)
                    {
                        int ret = 0;
                        ret = StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList);
                        if (ret != 0)
                        {
                            retNgCam.Add(screenNo[i]);
                        }
                    }
                    break;

                //9画面
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    {
                        // Both nine-pane layouts use the screenNo mapping and forward
                        // errorCameraList to each start.
                        for (int i = 0; i < screenNo.Length; i++)
                        {
                            int ret = 0;
                            ret = StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(screenNo[i]);
                            }
                        }
                        break;
                    }

                //12画面
                case AreaModeType.TwelveAMode:
                    {
                        // The twelve-pane layouts ignore screenNo and use fixed pane numbers in
                        // blocks of eight. TwelveAMode fills three panes per block (0-2, 8-10,
                        // 16-18 and 24-26), so camera 3 lands in pane 8 and camera 11 in pane 26.
                        // These calls pass null in place of errorCameraList.
                        int ret = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            ret = StartLiveForSequenceSpeedup(imageInfo[i], i, null);
                            if (ret != 0)
                            {
                                retNgCam.Add(i);
                            }
                        }
                        ret = StartLiveForSequenceSpeedup(imageInfo[3], 8, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(8);
                        }
                        ret = StartLiveForSequenceSpeedup(imageInfo[4], 9, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(9);
                        }
                        ret = StartLiveForSequenceSpeedup(imageInfo[5], 10, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(10);
                        }
                        ret = StartLiveForSequenceSpeedup(imageInfo[6], 16, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(16);
                        }
                        ret = StartLiveForSequenceSpeedup(imageInfo[7], 17, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(17);
                        }

                        ret = StartLiveForSequenceSpeedup(imageInfo[8], 18, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(18);
                        }

                        ret = StartLiveForSequenceSpeedup(imageInfo[9], 24, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(24);
                        }

                        ret = StartLiveForSequenceSpeedup(imageInfo[10], 25, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(25);
                        }

                        ret = StartLiveForSequenceSpeedup(imageInfo[11], 26, null);
                        if (ret != 0)
                        {
                            retNgCam.Add(26);
                        }

                        break;
                    }

                case AreaModeType.TwelveBMode:
                {
                    // TwelveBMode fills four panes per block over three blocks (0-3, 8-11 and
                    // 16-19), so camera 4 lands in pane 8 and camera 11 in pane 19. Here too null
                    // replaces errorCameraList.
                    int ret = 0;

                    ret = StartLiveForSequenceSpeedup(imageInfo[0], 0, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(0);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[1], 1, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(1);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[2], 2, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(2);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[3], 3, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(3);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[4], 8, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(8);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[5], 9, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(9);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[6], 10, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(10);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[7], 11, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(11);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[8], 16, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(16);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[9], 17, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(17);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[10], 18, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(18);
                    }

                    ret = StartLiveForSequenceSpeedup(imageInfo[11], 19, null);
                    if (ret != 0)
                    {
                        retNgCam.Add(19);
                    }
                    break;
                }

                //16画面
                case AreaModeType.SixteenMode:
                    {
                        // Sixteen panes follow the screenNo mapping like the smaller loop-based
                        // layouts.
                        for (int i = 0; i < screenNo.Length; i++)
                        {
                            int ret = 0;
                            ret = StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(screenNo[i]);
                            }
                        }
                        break;
                    }

                //25画面
                case AreaModeType.TwentyFiveMode:
                    {
                        // Cameras fill five panes per block of eight: when imageNo reaches 5, 13,
                        // 21 or 29 it jumps by 3 to the start of the next block. Trace: cameras
                        // 0-4 go to panes 0-4, camera 5 to pane 8, camera 10 to pane 16, and
                        // camera 24 ends at pane 36.
                        int ret = 0;
                        while (true)
                        {
                            switch (imageNo)
                            {
                                case 5:
                                case 13:
                                case 21:
                                case 29:
                                    {
                                        imageNo += 3;
                                        break;
                                    }
                            }

                            ret = StartLiveForSequenceSpeedup(imageInfo[startCamNo], imageNo, errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(imageNo);
                            }
                            startCamNo++;
                            imageNo++;
                            // The exit test follows the increment of both counters, so exactly
                            // checkParameter cameras are started before the loop ends.
                            if (startCamNo == checkParameter)
                            {
                                break;
                            }
                        }
                        break;
                    }

                //36画面
                case AreaModeType.ThirtySixMode:
                    {
                        // Six panes per block of eight: imageNo values 6, 14, 22, 30 and 38 jump
                        // by 2. Camera 6 goes to pane 8, camera 12 to pane 16, and camera 35 ends
                        // at pane 45, the last of panes 40-45.
                        int ret = 0;
                        while (true)
                        {
                            switch (imageNo)
                            {
                                case 6:
                                case 14:
                                case 22:
                                case 30:
                                case 38:
                                    {
                                        imageNo += 2;
                                        break;
                                    }
                            }

                            ret = StartLiveForSequenceSpeedup(imageInfo[startCamNo], imageNo, errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(imageNo);
                            }
                            startCamNo++;
                            imageNo++;
                            if (startCamNo == checkParameter)
                            {
                                break;
                            }
                        }
                        break;
                    }

                //49画面
                case AreaModeType.FortyNineMode:
                    {
                        // Seven panes per block of eight: imageNo values 7, 15, 23, 31, 39 and 47
                        // skip one pane. Camera 7 goes to pane 8, camera 14 to pane 16, and camera
                        // 48 ends at pane 54.
                        int ret = 0;
                        while (true)
                        {
                            switch (imageNo)
                            {
                                case 7:
                                case 15:
                                case 23:
                                case 31:
                                case 39:
                                case 47:
                                    {
                                        imageNo++;
                                        break;
                                    }
                            }

                            ret = StartLiveForSequenceSpeedup(imageInfo[startCamNo], imageNo, errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(imageNo);
                            }
                            startCamNo++;
                            imageNo++;
                            if (startCamNo == checkParameter)
                            {
                                break;
                            }
                        }
                        break;
                    }

                //64画面
                case AreaModeType.SixtyFourMode:
                    {
                        // Sixty-four panes map one to one, camera i to pane i, without gaps and
                        // without screenNo.
                        for (int i = 0; i < checkParameter; i++)
                        {
                            int ret = 0;
                            ret = StartLiveForSequenceSpeedup(imageInfo[i], i, errorCameraList);
                            if (ret != 0)
                            {
                                retNgCam.Add(i);
                            }
                        }
                        break;
                    }

                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    // In the 3, 7, 10 and 13 layouts the return value is checked, so failed
                    // panes from these modes are added to retNgCam.
                    for (int i = 0; i < screenNo.Length; i++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList) != 0)
                        {
                            retNgCam.Add(screenNo[i]);
                        }
                    }
                    break;

                // The seven-pane layouts use the same screenNo loop as the three-pane ones.
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    for (int i = 0; i < screenNo.Length; i++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList) != 0)
                        {
                            retNgCam.Add(screenNo[i]);
                        }
                    }
                    break;

                // The ten-pane layout maps cameras through screenNo in the same way.
                case AreaModeType.TenMode:
                    for (int i = 0; i < screenNo.Length; i++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList) != 0)
                        {
                            retNgCam.Add(screenNo[i]);
                        }
                    }
                    break;

                //2012/11/08 追加　Start
                case AreaModeType.ThirteenMode:
                    for (int i = 0; i < screenNo.Length; i++)
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[i], screenNo[i], errorCameraList) != 0)
                        {
                            retNgCam.Add(screenNo[i]);
                        }
                    }
                    break;
                //2012/11/08 追加　End

                //2012/11/13 再生エラー対応　Start
                default:
                    // Every mode in the count table has its own case above, so this branch is
                    // reached only by an unlisted mode with an empty imageInfo. Nothing is started
                    // and retNgCam stays empty.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartLiveMultiForSequenceSpeedup() ERROR");
                    break;
                //2012/11/13 再生エラー対応　End
            }

            // All failed panes go out together in one ReturnInfo with code 11 and the pane
            // numbers. If no MainAPRemoteObject client is registered, the list is not sent
            // anywhere and only the end log follows.
            if (retNgCam.Count > 0)
            {
                // 接続出来ないため、企図処理にて警報を挙げて貰う
                ReturnInfo ret = new ReturnInfo(11, 0, 0, null, retNgCam.ToArray());
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainRemote.NotifyMessageReturn(ret);
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartLiveMultiForSequenceSpeedup() End");
        }

        /// <summary>
        /// 再生を開始状態にして引数で指定した時間の映像に移動して一時停止する
        /// </summary>
        /// <param name="imageInfo"></param>
        /// <param name="gotoTime"></param>
        public void StartPlaySingularImage(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo)
        {
            // Works on one area only: the camera is stored for areaNo, that area is torn down, and
            // it is rebuilt for playback. The delete uses DeleteTt when CheckSameEquipmentInAreaNo
            // or, failing that, CheckSameEquipmentInEquipmentId returns true, and uses None
            // otherwise.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlaySingularImage() Start area=" + areaNo);
            // カメラ情報を保存する(※全部保存するのではなく配列化え位置を保存しない方法を参照して下さい)
            SetCameraInfo(imageInfo, areaNo);
            // 表示エリア、もしくは接続機器が重複しているエリアを削除（接続エラーステータス以外でリセット）
            if (this.CheckSameEquipmentInAreaNo(areaNo))
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.DeleteTt, false);
            }
            else if (this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.DeleteTt, false);
            }
            else
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.None, false);
            }


            // 再生状態の設定
            if (sdSearchStatus.Equals(SdSearchStatus.NONE))
            {
                // Any search status other than NONE selects PlaySD. StartPlay and
                // StartRecoveryPlay keep PlaySD as it is and never turn it into Play.
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }
            // カメラエリアの作成
            if (CreateArea(areaNo, imageInfo.streamType) != 0)
            {
                // 起動に失敗したことを、企図処理に通知
                ReturnInfo ret = new ReturnInfo(11, 0, 0, null, new int[] { areaNo });
                // A failed CreateArea is reported with code 11 and just this area number. The
                // method still goes on to store the time and restart, whether or not the report
                // could be sent.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainRemote.NotifyMessageReturn(ret);
                }
            }

            // AxChangeASR500 is called after the play state has been set, in the same order as in
            // StartPlay, StartRecoveryPlay and StopPlay.
            AxChangeASR500();
            // 移動先時間の保存
            _playBackTime = gotoTime;
            // 移動先のリアルタイム映像の開始
            RestartAllArea(false, null);
            // インフォメーションバー更新要求を送信
            UpdatesInfoBar();


            // Unlike the search variant below, this path ends without calling ReSizeArea.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlaySingularImage() End area=" + areaNo);


        }


        /// <summary>
        /// 再生を開始状態にして引数で指定した時間の映像に移動して一時停止する
        /// 再生時の処理をそのまま返し、SDLockが取得できない場合の処理となります。
        /// </summary>
        /// <param name="imageInfo"></param>
        /// <param name="gotoTime"></param>
        /// <param name="sdSearchStatus"></param>
        /// <param name="areaNo"></param>
        //2012/05/15 追加
        public void StartPlaySingularImageForSearch(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, int areaNo)
        {
            // Same steps as StartPlaySingularImage up to creating the area. After that it restarts
            // through RestartAllAreaForSearch with the camera's stream type and then resizes the
            // areas.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlaySingularImageForSearch() Start area=" + areaNo);
            // カメラ情報を保存する(※全部保存するのではなく配列化え位置を保存しない方法を参照して下さい)
            this.SetCameraInfo(imageInfo, areaNo);
            // 表示エリア、もしくは接続機器が重複しているエリアを削除（接続エラーステータス以外でリセット）
            if (this.CheckSameEquipmentInAreaNo(areaNo))
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.DeleteTt, false);
            }
            else if (this.CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo))
            {
                DeleteImageArea(areaNo, NetworkErrorStatus.DeleteTt, false);
            }
            else
            {
                this.DeleteImageArea(areaNo, NetworkErrorStatus.None, false);
            }

            // 再生状態の設定
            if (sdSearchStatus.Equals(SdSearchStatus.NONE))
            {
                // The play state is chosen only after the old area has been deleted, matching the
                // order of the non-search version.
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            // カメラエリアの作成
            if (this.CreateArea(areaNo, imageInfo.streamType) != 0)
            {
                // 起動に失敗したことを、企図処理に通知
                ReturnInfo ret = new ReturnInfo(11, 0, 0, null, new int[] { areaNo });
                // As in the non-search version, a failed start is reported only when the
                // MainAPRemoteObject client is present, and the method carries on regardless.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject mainRemote = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainRemote.NotifyMessageReturn(ret);
                }
            }


            AxChangeASR500();
            // 移動先時間の保存
            _playBackTime = gotoTime;
            // 移動先のリアルタイム映像の開始
            this.RestartAllAreaForSearch(imageInfo.streamType);
            // インフォメーションバー更新要求を送信
            this.UpdatesInfoBar();

            //リサイズ実施
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlaySingularImageForSearch() End area=" + areaNo);

        }
        //Marge 2017/09/06
        /// <summary>
        /// 再生LiveIP全画面
        /// </summary>
        /// <param name="areaModeIP"></param>
        /// <param name="imageInfo"></param>
        /// <param name="gotoTime"></param>
        /// <param name="playMode"></param>
        public void StartPlayIPMultitudeImage(ImageAreaUC.AreaModeType areaModeIP, ImageAreaUC.ImageInfo[] imageInfo, AsDateTime gotoTime, PlayMode playMode)
        {
            // Multi-pane playback counterpart of StartLiveIPMultitudeImage. The state becomes
            // PlaySD for PlayMode.SDPlay and Play for any other mode, and clearing, storing and
            // setting the state all happen before the length check.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlayMultitudeImage() Start");
            // イメージ情報をクリアする
            ClearAllImageInfo();
            // カメラ情報を保存する
            SetIPCameraInfo(areaModeIP, imageInfo);
            // 再生状態の設定
            if (PlayMode.SDPlay == playMode)
            {
                _playState = PlayStateType.PlaySD;
            }
            else
            {
                _playState = PlayStateType.Play;
            }
            // Same mode-to-count table; a mismatch returns before _areaMode, _playBackTime or the
            // areas change, so the previous playback time stays stored.
            int checkParameter = 0;
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:
                    checkParameter = 1;
                    break;
                case AreaModeType.TwoAMode:
                case AreaModeType.TwoBMode:
                    checkParameter = 2;
                    break;
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FourMode:
                case AreaModeType.FourEMode:
                case AreaModeType.FourMMode:
                    checkParameter = 4;
                    break;
                case AreaModeType.FiveAMode:
                case AreaModeType.FiveMode:
                    checkParameter = 5;
                    break;
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.SixCMode:
                case AreaModeType.SixMode:
                    checkParameter = 6;
                    break;
                case AreaModeType.NineMode:
                case AreaModeType.NineEtcMode:
                    checkParameter = 9;
                    break;
                case AreaModeType.TwelveAMode:
                case AreaModeType.TwelveBMode:
                    checkParameter = 12;
                    break;
                case AreaModeType.SixteenMode:
                    checkParameter = 16;
                    break;
                case AreaModeType.TwentyFiveMode:
                    checkParameter = 25;
                    break;
                case AreaModeType.ThirtySixMode:
                    checkParameter = 36;
                    break;
                case AreaModeType.FortyNineMode:
                    checkParameter = 49;
                    break;
                case AreaModeType.SixtyFourMode:
                    checkParameter = 64;
                    break;
                case AreaModeType.ThreeAMode:
                case AreaModeType.ThreeBMode:
                case AreaModeType.ThreeCMode:
                    checkParameter = 3;
                    break;
                case AreaModeType.SevenMode:
                case AreaModeType.SevenAMode:
                    checkParameter = 7;
                    break;
                case AreaModeType.TenMode:
                    checkParameter = 10;
                    break;
                //2012/11/08 追加　Start
                case AreaModeType.ThirteenMode:
                    checkParameter = 13;
                    break;
                //2012/11/08 追加　End
            }
            //各画面のカメラ情報がモードとあっていない場合は以下の処理は行わない
            if (imageInfo.Length != checkParameter)
            {
                return;
            }

            // エリアモードの保存
            _areaMode = areaModeIP;

            // 各エリアの状態で必要となる情報の変更を行う
            ChangesAreaMode();

            // ADD 2013/05/09 BUG対応の為、順序変更 ------- START
            // 移動先時間の保存
            _playBackTime = gotoTime;
            // ADD 2013/05/09 BUG対応の為、順序変更 -------  END

            // 移動先のリアルタイム映像の開始
            RestartAllArea(false, null);
            // Unlike StartPlay, no AxChangeASR500 or ReSizeArea call follows this restart.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlayMultitudeImage() End");
        }

        /// <summary>
        /// 再生開始、一時停止を実施する
        /// </summary>
        public void StartPlay()
        {
            // When entered from Live, every image is first stopped with DeleteTt and the state
            // becomes Play. From Play it stays Play, and from PlaySD it stays PlaySD. Trace from
            // Live: stop all, set Play, AxChangeASR500, StartPlay command, resize.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlay() Start");
            // ADD 2013/10/04 BUG違反起因対応 FOR ReleaseRun ------- START
            if (this._playState == PlayStateType.Live)
            {
                // ライブ状態の再生 １画面ライブ、総合ライブから大型再生に入ると、ライブ状態の映像停止処理が入らないため、
                // 処理追加 ADD 2013/03/14
                this.StopAllImage(NetworkErrorStatus.DeleteTt);
            }
            // ADD 2013/10/04 BUG違反起因対応 FOR ReleaseRun ------- START
            if (_playState != PlayStateType.PlaySD)
            {
                // [IP-PTZ]カメラ設定表示サポート(SD再生時に再生ステータスの変更を抑止)
                _playState = PlayStateType.Play;
            }

            AxChangeASR500();
            // 再生処理の実行
            ExecutivePlayCommand(PlayCommand.StartPlay);

            // イメージエリア再構成
            ReSizeArea();
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlay() End");
        }

        /// <summary>
        /// 復旧再生開始処理
        /// </summary>
        public void StartRecoveryPlay()
        {
            // Follows the same state steps as StartPlay, stopping live images first and leaving
            // PlaySD in place, but sends PlayCommand.StartRecoveryPlay.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlay() Start");

            // ライブ状態の再生の場合映像を停止する
            if (this._playState == PlayStateType.Live)
            {
                this.StopAllImage(NetworkErrorStatus.DeleteTt);
            }

            // Only Live and Play reach this assignment with an effect; PlaySD keeps its status so
            // SD playback is not relabelled.
            if (_playState != PlayStateType.PlaySD)
            {
                _playState = PlayStateType.Play;
            }

            AxChangeASR500();
            // 再生処理の実行
            ExecutivePlayCommand(PlayCommand.StartRecoveryPlay);

            // イメージエリア再構成
            ReSizeArea();
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StartPlay() End");
        }
        //Marge 2017/09/06
        /// <summary>
        /// 一時停止処理
        /// </summary>
        public void StopPlay()
        {
            // While the state is Live this only logs. From Play or PlaySD it sends StopPlay, and
            // then both branches set Live, call AxChangeASR500 and restart all areas with
            // notStartSST false and no error list, so either kind of playback returns to the live
            // view.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StopPlay() Start");

            // 再生状態の場合
            if (_playState != PlayStateType.Live)
            {
                // 再生停止処理の実行
                ExecutivePlayCommand(PlayCommand.StopPlay);
                // ライブ状態にする
                if (_playState == PlayStateType.PlaySD)
                {
                    // The state must already be Live when RestartAllArea runs, since the restart
                    // follows the assignment in both branches.
                    _playState = PlayStateType.Live;
                    AxChangeASR500();
                    this.RestartAllArea(false, null);
                }
                else
                {
                    _playState = PlayStateType.Live;
                    AxChangeASR500();
                    // 移動先のリアルタイム映像の開始
                    RestartAllArea(false, null);
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "StopPlay() End");

        }

        /// <summary>
        /// 逆方向再生
        /// </summary>
        public void BackPlay()
        {
            // Transport commands act only in Play or PlaySD; in Live the call just writes its two
            // log lines.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "BackPlay() Start");

            if (_playState != PlayStateType.Live)
            {
                // 再生処理の実行
                ExecutivePlayCommand(PlayCommand.BackPlay);
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "BackPlay() End");
        }

        /// <summary>
        /// 早送り再生
        /// </summary>
        public void FastPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "FastPlay() Start");
            // Fast play follows the same Live guard, so it cannot start from a live view without a
            // prior StartPlay.
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.FastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "FastPlay() End");
        }

        /// <summary>
        /// 逆方向早送り再生
        /// </summary>
        public void BackFastPlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "BackFastPlay() Start");
            if (_playState != PlayStateType.Live)
            {
                // Reverse fast play is likewise ignored while Live.
                ExecutivePlayCommand(PlayCommand.BackFastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "BackFastPlay() End");

        }


        /// <summary>
        /// コマ送り制御
        /// </summary>
        public void Skip()
        {
            // Skip and BackSkip write only their end log, whether or not a command was sent.
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.Skip);
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "Skip() End");
        }

        /// <summary>
        /// コマ送り逆方向制御
        /// </summary>
        public void BackSkip()
        {
            // Reverse frame stepping uses the same Live guard as Skip.
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.BackSkip);
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "BackSkip() End");
        }

        /// <summary>
        /// ひと齣送り
        /// </summary>
        public void FramePlay()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "FramePlay() Start");
            // Same Live guard as the other transport methods; ExecutivePlayCommand carries out the
            // single-frame step.
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.FramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "FramePlay() End");
        }

    #endregion パブリックメソッド

        #endregion Method
    }
}
