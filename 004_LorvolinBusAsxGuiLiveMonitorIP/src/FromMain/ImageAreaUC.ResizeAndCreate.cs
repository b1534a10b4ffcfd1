/*
 * Builds and lays out the cells of the live-view area. ArrangesArea turns the current split mode
 * into a list of cell numbers and calls CreateArea for each one. CreateArea adds a black panel for
 * the cell, a video control when a camera is assigned, and an information bar. ReSizeArea later
 * moves and sizes those same controls from the `_area` geometry. The two methods stay linked
 * because each control's Tag holds its cell number, which is its index into `_area`, and because
 * controls are found by their `CTRNAME_*` names. FourMMode uses a different layout in both
 * methods: its panels are not inset, and one extra top-level bar spans three cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// ライブ表示エリアのUC
    /// </summary>
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 画面のサイズを再計算し配置を行う
        /// </summary>
        private void ReSizeArea()
        {
            // Each panel and its video control are repositioned from the `_area` entry whose index
            // is stored in the panel's Tag, so `_area` must already hold the new geometry before
            // this runs.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ReSizeArea()");

            // 4M分割の場合はコントロールごとに外部サイズを決定する
            if (_areaMode.Equals(AreaModeType.FourMMode))
            {
                // オーバーレイエリアを再計算する
                int bigCellX = 0;
                // These keep cell 0's position and width, which place the shared bar after the
                // loop. If no panel is tagged 0, they stay 0 and the bar ends up at x 0, y
                // −INFOBAR_HIGHT with width 0.
                int bigCellY = 0;
                int bigCellWidth = 0;
                ImageInformationBar imageInfoBar = null;
                foreach (Control ctrl in Controls)
                {
                    #region 情報バー
                    // Only the top-level bar created by CreateArea for FourMMode cell 0 is found
                    // here. The per-cell bars with the same name sit inside panels and are handled
                    // in the inner loop.
                    if (ctrl.Name.Equals(CTRNAME_INFO))
                    {
                        imageInfoBar = (ImageInformationBar)ctrl;
                    }
                    #endregion
                    #region サブエリアコントロール
                    // In FourMMode the panel takes the full cell rectangle with no 2-pixel inset,
                    // unlike the other modes and unlike how CreateArea first placed it.
                    if (ctrl.Name.Equals(CTRNAME_PANEL))
                    {
                        // 親エリアの情報を設定
                        int testNo = int.Parse(ctrl.Tag.ToString());

                        if (testNo == 0)
                        {
                            bigCellX = _area[testNo].locationX;
                            bigCellY = _area[testNo].locationY;
                            bigCellWidth = _area[testNo].width;
                        }


                        ctrl.Location = new Point(_area[testNo].locationX, _area[testNo].locationY);
                        ctrl.Size = new Size(_area[testNo].width, _area[testNo].height);


                        // Within the panel, each video control is placed and sized, and any
                        // information bar is widened to the cell width.
                        foreach (Control ctrl2 in ctrl.Controls)
                        {
                            // ビデオ表示コントロール
                            if ((ctrl2.Name.Equals(CTRNAME_VIDEO)) || (ctrl2.Name.Equals(CTRNAME_EVVIDEO)))
                            {
                                int newWidth = 0;
                                int newHeight = 0;
                                int newX = 0;
                                int newY = 0;

                                // When information bars are shown, the video is given the size
                                // that CalculateRatioOfThreeFour returns for the full panel size.
                                // It is then centred horizontally and centred vertically in the
                                // space below the bar.
                                if (_imageInformation)
                                {
                                    CalculateRatioOfThreeFour(ctrl.Width, ctrl.Height, ref newWidth, ref newHeight);

                                    // For example, a panel 400 wide with a returned width of 360
                                    // gives newX = (400 − 360) / 2 = 20.
                                    if ((ctrl.Width - newWidth) != 0)
                                    {
                                        newX = (ctrl.Width - newWidth) / 2;
                                    }
                                    else
                                    {
                                        newX = 0;
                                    }

                                    if ((ctrl.Height - newHeight) != 0)
                                    {
                                        // The vertical centring uses only the area under the bar
                                        // and then shifts down by the bar height. For example,
                                        // panel height 300, bar height 20 and returned height 240
                                        // give ((300 − 20) − 240) / 2 + 20 = 40.
                                        newY = ((ctrl.Height - INFOBAR_HIGHT) - newHeight) / 2 + INFOBAR_HIGHT;
                                    }
                                    else
                                    {
                                        newY = 0;
                                    }
                                }
                                else
                                {
                                    // With bars hidden, the video fills the whole panel.
                                    newX = 0;
                                    newY = 0;
                                    newWidth = ctrl.Width;
                                    newHeight = ctrl.Height;
                                }
                                ctrl2.Location = new Point(newX, newY);
                                ctrl2.Size = new Size(newWidth, newHeight);

                                APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ReSizeArea() No=" + testNo.ToString()
                                    + ", Panel.Location=" + ctrl.Location.ToString()
                                    + ", Panel.Size=" + ctrl.Size.ToString()
                                    + ", ActiveX.Location=" + ctrl2.Location.ToString()
                                    + ", ActiveX.Size=" + ctrl2.Size.ToString()
                                    );
                            }
                            // This matches the type rather than the name, so any information bar
                            // inside the panel is widened to the full cell width, which is not
                            // inset in this mode.
                            if (ctrl2.GetType() == typeof(ImageInformationBar))
                            {
                                ctrl2.Width = (_area[testNo].width);
                            }
                        }
                    }
                    #endregion
                }
                if (imageInfoBar != null)
                {
                    // The shared bar sits directly above cell 0 and spans three cell widths.
                    imageInfoBar.Location = new Point(bigCellX, bigCellY - INFOBAR_HIGHT);
                    imageInfoBar.Size = new Size(bigCellWidth * 3, INFOBAR_HIGHT);                                                
                }
            }
            else
            {
                // オーバーレイエリアを再計算する
                foreach (Control ctrl in this.Controls)
                {
                    #region サブエリアコントロール

                    // In every mode other than FourMMode, the panel is inset by 2 pixels on each
                    // side of its cell, matching how CreateArea placed it.
                    if (ctrl.Name.Equals(CTRNAME_PANEL))
                    {
                        // 親エリアの情報を設定
                        int testNo = int.Parse(ctrl.Tag.ToString());

                        ctrl.Location = new Point(_area[testNo].locationX + 2, _area[testNo].locationY + 2);
                        ctrl.Size = new Size(_area[testNo].width - 4, _area[testNo].height - 4);

                        foreach (Control ctrl2 in ctrl.Controls)
                        {
                            // ビデオ表示コントロール
                            if ((ctrl2.Name.Equals(CTRNAME_VIDEO)) || ctrl2.Name.Equals(CTRNAME_EVVIDEO))
                            {
                                int newWidth = 0;
                                int newHeight = 0;
                                int newX = 0;
                                int newY = 0;

                                if (_imageInformation)
                                {
                                    // Here the size is worked out from the panel height less the
                                    // bar height and another 4 pixels. This differs from
                                    // FourMMode, which passes the full panel height.
                                    CalculateRatioOfThreeFour(ctrl.Width, ctrl.Height - INFOBAR_HIGHT - 4, ref newWidth, ref newHeight);

                                    if ((ctrl.Width - newWidth) != 0)
                                    {
                                        newX = (ctrl.Width - newWidth) / 2;
                                    }
                                    else
                                    {
                                        newX = 0;
                                    }

                                    if ((ctrl.Height - newHeight) != 0)
                                    {
                                        // The extra −2 here, together with the +2 added when the
                                        // location is set, shifts the video down inside the panel.
                                        // For example, panel height 296, bar height 20 and
                                        // returned height 260 give (296 − 20 − 260 − 2) / 2 + 20 =
                                        // 27, so the control is placed at y 29.
                                        newY = ((ctrl.Height - INFOBAR_HIGHT - newHeight - 2) / 2 + INFOBAR_HIGHT);
                                    }
                                    else
                                    {
                                        newY = 0;
                                    }
                                }
                                else
                                {
                                    newX = 0;
                                    newY = 0;
                                    newWidth = ctrl.Width;
                                    newHeight = ctrl.Height;
                                }

                                // The +2 applies in both branches, so with bars hidden the
                                // full-size video starts 2 pixels down within the panel.
                                ctrl2.Location = new Point(newX, newY + 2);
                                ctrl2.Size = new Size(newWidth, newHeight);

                                APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ReSizeArea() No=" + testNo.ToString()
                                    + ", Panel.Location=" + ctrl.Location.ToString()
                                    + ", Panel.Size=" + ctrl.Size.ToString()
                                    + ", ActiveX.Location=" + ctrl2.Location.ToString()
                                    + ", ActiveX.Size=" + ctrl2.Size.ToString()
                                    );
                            }
                            if (ctrl2.GetType() == typeof(ImageInformationBar))
                            {
                                // The width of cell − 4 equals the inset panel width.
                                ctrl2.Width = (_area[testNo].width - 4);
                            }
                        }
                    }

                    #endregion
                }
            }
        }

        /// <summary>
        /// 画面分割方法から表示エリアを決定する
        /// </summary>
        private void ArrangesArea()
        {
            // Chooses the cell numbers for the current `_areaMode`, creates one area per number,
            // and reports some of the created cells to the main application.
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "ArrangesArea()");

            int[] arrangements;

            switch (_areaMode)
            {
                #region area movement

                case AreaModeType.OneMode:
                    // Single mode shows only the currently selected position.
                    arrangements = new int[] { _selectPositon };
                    break;
                case AreaModeType.TwoAMode:
                    // Most modes get their cell list from `_screenComponent.GetAreaNo`, called
                    // with a mode code. Others, such as the eight-, twelve- and thirteen-cell
                    // variants, use literal cell lists written here.
                    arrangements = _screenComponent.GetAreaNo(201);
                    break;
                case AreaModeType.TwoBMode:
                    arrangements = _screenComponent.GetAreaNo(202);
                    break;
                case AreaModeType.FourMode:
                    arrangements = _screenComponent.GetAreaNo(4);
                    break;
                case AreaModeType.FourAMode:
                    arrangements = _screenComponent.GetAreaNo(401);
                    break;
                case AreaModeType.FourBMode:
                    arrangements = _screenComponent.GetAreaNo(402);
                    break;
                case AreaModeType.FourCMode:
                    arrangements = _screenComponent.GetAreaNo(403);
                    break;
                case AreaModeType.FourDMode:
                    arrangements = _screenComponent.GetAreaNo(404);
                    break;
                case AreaModeType.FourEMode:
                    arrangements = _screenComponent.GetAreaNo(405);
                    break;
                case AreaModeType.FourMMode:
                    arrangements = _screenComponent.GetAreaNo(406);
                    break;
                case AreaModeType.FiveAMode:
                // FiveAMode and FiveMode share the same code and so produce the same cells.
                case AreaModeType.FiveMode:
                    arrangements = _screenComponent.GetAreaNo(5);
                    break;
                case AreaModeType.SixAMode:
                    arrangements = _screenComponent.GetAreaNo(601);
                    break;
                case AreaModeType.SixBMode:
                    arrangements = _screenComponent.GetAreaNo(602);
                    break;
                case AreaModeType.SixCMode:
                    arrangements = _screenComponent.GetAreaNo(603);
                    break;
                case AreaModeType.SixMode:
                    arrangements = _screenComponent.GetAreaNo(6);
                    break;
                case AreaModeType.EightAMode:
                    arrangements = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;
                case AreaModeType.EightBMode:
                    arrangements = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.EightCMode:
                    arrangements = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;
                case AreaModeType.NineMode:
                    arrangements = _screenComponent.GetAreaNo(9);
                    break;
                case AreaModeType.NineEtcMode:
                    arrangements = _screenComponent.GetAreaNo(999);
                    break;
                case AreaModeType.TwelveAMode:
                    arrangements = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;
                case AreaModeType.TwelveBMode:
                    arrangements = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThirteenAMode:
                    arrangements = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirteenBMode:
                    arrangements = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;
                case AreaModeType.SixteenMode:
                    arrangements = _screenComponent.GetAreaNo(16);
                    break;
                case AreaModeType.TwentyFiveMode:
                    arrangements = _screenComponent.GetAreaNo(25);
                    break;
                case AreaModeType.ThirtySixMode:
                    arrangements = _screenComponent.GetAreaNo(36);
                    break;
                case AreaModeType.FortyNineMode:
                    arrangements = _screenComponent.GetAreaNo(49);
                    break;
                case AreaModeType.SixtyFourMode:
                    arrangements = _screenComponent.GetAreaNo(64);
                    break;
                case AreaModeType.HimaMode:
                    arrangements = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThreeAMode:
                    arrangements = _screenComponent.GetAreaNo(301);
                    break;
                case AreaModeType.ThreeBMode:
                    arrangements = _screenComponent.GetAreaNo(302);
                    break;
                case AreaModeType.ThreeCMode:
                    arrangements = _screenComponent.GetAreaNo(303);
                    break;
                case AreaModeType.SevenMode:
                    arrangements = _screenComponent.GetAreaNo(7);
                    break;
                case AreaModeType.SevenAMode:
                    arrangements = _screenComponent.GetAreaNo(701);
                    break;
                case AreaModeType.TenMode:
                    arrangements = _screenComponent.GetAreaNo(10);
                    break;
                case AreaModeType.ThirteenMode:
                    arrangements = _screenComponent.GetAreaNo(13);
                    break;
                default:
                    // Any mode not listed falls back to a single area at cell 0.
                    arrangements = new int[] { 0 };
                    break;
                #endregion area movement
            }

            // 必要なエリアを作成する。
            List<Int32> retVal = new List<Int32>();
            // Cells are created in the order of the list. In FourMMode this matters because cell 0
            // also creates the shared top-level bar.
            foreach (int number in arrangements)
            {
                // CreateArea returns a nonzero value only when the cell has a camera assigned and
                // CreateAddVideoControl returned nonzero. Only those cell numbers are collected.
                if (CreateArea(number, 0) != 0)
                {
                    retVal.Add(number);
                }
            }

            // No notice is sent when no cell produced a nonzero result. The notice also goes out
            // only if the remote client named "MainAPRemoteObject" is registered; otherwise it is
            // dropped without any error.
            if (retVal.Count > 0)
            {
                // 画像の割り当てにより、黒く表示されているエリアのカメラ表示を解除する
                // コントロールパネルリセット通知のインスタンスを作成
                ReturnInfo returnInfo = new ReturnInfo(11, 0, 0, (EquipmentModel)null, retVal.ToArray());

                // リモートオブジェクトの存在チェック
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    // リモートオブジェクトの接点情報を取得
                    MainAPRemoteObject remoteObjectClient = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");

                    // メッセージ通知を行う
                    remoteObjectClient.NotifyMessageReturn(returnInfo);
                }
            }

            // This call comes after every area has been created, so it runs on the full set of new
            // controls.
            AxChangeASR500();               
       
            if (arrangements != null)
            {
                arrangements.Initialize();
                arrangements = null;
            }
        }

        /// <summary>
        /// Adds one cell's controls to this control and returns the result of
        /// CreateAddVideoControl, or 0 when no camera is assigned. The cell number is the index
        /// into `_area` and is stored in each new control's Tag for ReSizeArea and the event
        /// handlers.
        /// </summary>
        private int CreateArea(int cellNo, int streamtype = 0)
        {
            #region 親パネル
            APLog.Print("ImageAreaUC", APLog.LogLevel.Info, "CreateArea() area=" + cellNo.ToString("d"));

            // 追加前にタイマを停止させる
            _clickTimer.Stop();
            // The saved click sender and event args are cleared along with the timer stop, so no
            // click state held in these fields survives the addition of new controls.
            _clickSender = null;
            _clickE = null;
            _mouseClickE = null;

            // Only in FourMMode, and only for cell 0, is one extra information bar added directly
            // to this control, placed above the cell.
            if ((_areaMode == AreaModeType.FourMMode) && (cellNo == 0))
            {
                ImageInformationBar ImageInformationBar = new ImageInformationBar(_useDisplaySize, _scale);
                ImageInformationBar.Location = new Point(_area[cellNo].locationX, _area[cellNo].locationY - INFOBAR_HIGHT);
                // The ARGB value 0xFF000000 is opaque black.
                ImageInformationBar.BackColor = Color.FromArgb(unchecked((int)0xFF000000));
                ImageInformationBar.Name = CTRNAME_INFO;
                ImageInformationBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                ImageInformationBar.Tag = cellNo;
                ImageInformationBar.Visible = _imageInformation;
                ImageInformationBar.Click += new EventHandler(Area_Click);
                ImageInformationBar.DoubleClick += new EventHandler(Area_DoubleClick);
                ImageInformationBar.MouseDown += new MouseEventHandler(Area_MouseDown);
                // MouseUp has two handlers, and they run in the order they were added:
                // Area_MouseUp first, then Area_DragAndZoom.
                ImageInformationBar.MouseUp += new MouseEventHandler(Area_MouseUp);
                // ドラッグアンドズーム用事前処理
                ImageInformationBar.MouseUp += new MouseEventHandler(Area_DragAndZoom);
                Controls.Add(ImageInformationBar);
                // Index 0 brings the shared bar to the front of this control's z-order, so the
                // panels added afterwards do not cover it.
                Controls.SetChildIndex(ImageInformationBar, 0);

                // The width is set after the bar is added and spans three cell widths, the same
                // value ReSizeArea uses.
                ImageInformationBar.Size = new Size(_area[cellNo].width * 3, INFOBAR_HIGHT);
            }

            // 画面映像表示エリアコントロールを作成する
            Panel glAreaPanel = new Panel();
            glAreaPanel.BackColor = Color.FromArgb(unchecked((int)0xFF000000));
            // The 2-pixel inset on each side leaves a gap between neighbouring panels.
            glAreaPanel.Location = new Point(_area[cellNo].locationX + 2, _area[cellNo].locationY + 2);
            glAreaPanel.Size = new Size(_area[cellNo].width - 4, _area[cellNo].height - 4);
            glAreaPanel.Name = CTRNAME_PANEL;
            glAreaPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // ReSizeArea parses this Tag back into the `_area` index.
            glAreaPanel.Tag = cellNo;

            glAreaPanel.Click += new EventHandler(Area_Click);
            glAreaPanel.DoubleClick += new EventHandler(Area_DoubleClick);
            glAreaPanel.MouseUp += new MouseEventHandler(Area_MouseUp);
            // ドラッグアンドズーム用事前処理
            glAreaPanel.MouseUp += new MouseEventHandler(Area_DragAndZoom);
            glAreaPanel.MouseDown += new MouseEventHandler(Area_MouseDown);
            // ドラッグアンドドロップの場合だけ設定する
            if (_liveIndex == MIN_TIMER_INTERVAL)
            {
                // Drop targets and capture handling are wired only when `_liveIndex` equals
                // MIN_TIMER_INTERVAL. Otherwise the panel does not accept drops.
                glAreaPanel.AllowDrop = true;
                glAreaPanel.DragEnter += new DragEventHandler(Area_DragEnter);
                glAreaPanel.DragDrop += new DragEventHandler(Area_DragDrop);
                glAreaPanel.QueryContinueDrag += new QueryContinueDragEventHandler(Area_QueryContinueDrag);
                glAreaPanel.MouseCaptureChanged += new EventHandler(Area_MouseCaptureChanged);
            }

            // パネルを表示する
            this.Controls.Add(glAreaPanel);
            #endregion

            // 画像が割り当てられている場合はビデオコントロールを追加する
            int retVal = 0;

            // A cameraID of 0 means no video control is created and the method returns 0, so this
            // cell will not be reported by ArrangesArea.
            if (_area[cellNo].imageInfo.cameraID != 0)
            {
                retVal = CreateAddVideoControl(glAreaPanel, cellNo, streamtype);
            }

            // シングルモードかつ付属情報オプションキーONの場合はここで表示処理をしないと
            // Viewer起動時に表示されないためここ処理する
            if ((_parentimageCount == 1) && _enhancementMode)
            {
                // This runs on every CreateArea call while the condition holds, and it uses the
                // selected position rather than cellNo.
                SetEnhancementInfo(SelectPositon);
            }

            // 画面情報を配置する
            ImageInformationBar imageInformationBar = new ImageInformationBar(_useDisplaySize, _scale);
            // Each panel gets its own bar at its top-left corner. ReSizeArea offsets the video
            // below it when bars are visible.
            imageInformationBar.Location = new Point(0, 0);
            imageInformationBar.BackColor = Color.FromArgb(unchecked((int)0xFF000000));
            imageInformationBar.Name = CTRNAME_INFO;
            imageInformationBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            imageInformationBar.Tag = cellNo;
            // Visibility follows `_imageInformation`, the same flag ReSizeArea uses to decide
            // whether to leave room for the bar.
            imageInformationBar.Visible = _imageInformation;
            imageInformationBar.Click += new EventHandler(Area_Click);
            imageInformationBar.DoubleClick += new EventHandler(Area_DoubleClick);
            imageInformationBar.MouseDown += new MouseEventHandler(Area_MouseDown);
            imageInformationBar.MouseUp += new MouseEventHandler(Area_MouseUp);
            // ドラッグアンドズーム用事前処理
            imageInformationBar.MouseUp += new MouseEventHandler(Area_DragAndZoom);

            glAreaPanel.Controls.Add(imageInformationBar);
            // The bar takes the full cell width, which is 4 pixels wider than the inset panel,
            // until ReSizeArea sets it again.
            imageInformationBar.Size = new Size(_area[cellNo].width, INFOBAR_HIGHT);

            return retVal;
        }
    }
}
