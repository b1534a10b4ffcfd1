/*
 * Handles the main form's context-menu actions for the selected image area. It rebuilds the
 * stream-selection and privacy-guard menu items to match the play state and camera, switches
 * electronic zoom, switches stream or privacy guard by restarting live or playback, and saves or
 * prints a still image. The menu items' Checked flags act as shared state: ChangeStreamControl
 * sets them from camera info and the current stream, and the privacy-guard handlers read them back
 * to pick the stream to restart. Saving and printing disable this form and notify every connected
 * WCF client on background threads, first with enabledFlag false and afterwards with true, so the
 * two notifications bracket the modal dialog.
 */
using System;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画面表示_画面名「メイン画面」_画面全般の処理
    /// </summary>
    public partial class LiveMainFormIP
    {
        #region イベント
        /// <summary>
        /// ストリームコントロールのメニューの状態を更新します。
        /// </summary>
        private void ChangeStreamControl()
        {
            // Stays INVALID unless the live camera branch reads a stream type from the video
            // helper, and it is only compared inside that branch.
            int curStreamType = (int)StreamType.INVALID;

            // Three play states are handled. Live rebuilds the stream list from the camera's
            // capabilities, Play offers a fixed list for a few device icon types, and PlaySD
            // disables the stream menu. Any other state leaves every menu item as it was.
            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live)
            {

                // Ornithopter areas count as camera images only when their getTarget equals
                // GetOrnithopterTarget. Other ornithopter areas go to the branch below, which
                // disables stream control and only shows privacy guard.
                if (uiaImageArea.SelectAreaInfo.equipmentType == CameraModel.Type ||
                    uiaImageArea.SelectAreaInfo.equipmentType == VirtualCameraModel.Type ||
                    (uiaImageArea.SelectAreaInfo.equipmentType == OrnithopterModel.Type && uiaImageArea.SelectAreaInfo.getTarget == OrnithopterModel.GetOrnithopterTarget))
                {
                    #region カメラ画像

                    IVideoActiveX axHelper = null;
                    // The out parameter supplies the video helper whose ExecStreamType gives the
                    // stream now playing. If it comes back null, the menu is left untouched for
                    // this camera.
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out axHelper);

                    // カメラ情報取得
                    OperationDataModel.CameraModel cameraInfo = null;
                    // Camera info is fetched by cameraID through the remote database object. When
                    // it stays null, the whole menu update below is skipped, just as for a null
                    // helper.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref cameraInfo);

                    if (cameraInfo != null && axHelper != null)
                    {
                        // Kept as an int so it can be compared with the StreamType values cast in
                        // the checks and the loop below.
                        curStreamType = axHelper.ExecStreamType;

                        // MultiSensor対応で、ストリーム1（4ストリームモード）の場合、
                        // ストリーム1（通常モード）として扱う
                        if (cameraInfo.FourStreamMode == CameraConst.FOURSTREAMMODE_ON &&
                            !MultiSensorCameraCommon.IsMultiSensorCamera(cameraInfo.DispCatalogName))
                        {
                            // Example: a camera in four-stream mode that is not a multi-sensor
                            // model and reports CH3 still gets the Stream 1 item checked, because
                            // the loop matches CH1.
                            curStreamType = (int)StreamType.CH1;
                        }

                        // Original-stream display disables the stream submenu and shows Stream 1
                        // checked rather than an org item. Privacy guard is hidden in this case,
                        // and the dropdown list keeps whatever items it held before.
                        if (curStreamType == (int)StreamType.ORG)
                        {
                            cmnStreamControl.Enabled = false;
                            cmnStreamControl1.Checked = true;
                            cmnStreamControl2.Checked = false;
                            cmnStreamControl3.Checked = false;
                            cmnStreamControl4.Checked = false;
                            cmnStreamControlorg.Checked = false;
                            cmnPrivacyGuard.Visible = false;
                        }
                        else
                        {
                            Collection<StreamType> list;

                            // The table that lists the streams depends on the equipment type's
                            // capability flag. When the flag is set, capability info is looked up
                            // by display catalog name; otherwise catalog info is looked up by
                            // catalog name. Both lookups also use the version number.
                            if (EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo(EquipmentTypeInfoKeyType.EQUIPMENT_TYPE_INFO_KEY_TYPE_CAPABILITY_FLAG) == STRING_VALUE.TRUE)
                            {
                                // This list, like the one from CatalogInfoCommon below, is
                                // replaced by the mosaic list when privacy guard applies.
                                list = CapabilityInfoCommon.GetStreamTypes(cameraInfo.DispCatalogName, cameraInfo.VersionNo);
                            }
                            else
                            {
                                list = CatalogInfoCommon.GetStreamTypes(cameraInfo.CatalogName, cameraInfo.VersionNo);
                            }

                            // A privacy-guard value at or above OPERATIONOFF replaces the catalog
                            // list with the streams usable for mosaic. The items are labelled in
                            // pairs (1/2 and 3/4), and the block after the loop ties items 1 and 3
                            // to guard off and items 2 and 4 to guard on.
                            if (cameraInfo.AIPrivacyGuard >= CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                            {
                                // The privacy-guard submenu is visible only when the user's
                                // permissions include the AIPRIVACYGUARD category. The mosaic list
                                // and paired labels are used either way.
                                if (PermissionController.Instance.QueryCommandCategory(PermissionKey.AIPRIVACYGUARD))
                                {
                                    cmnPrivacyGuard.Visible = true;
                                }
                                else
                                {
                                    cmnPrivacyGuard.Visible = false;
                                }

                                list = new Collection<StreamType>(StreamModeCalculation.GetStreamsAvailableForMosaic());
                                cmnStreamControl1.Text = LocRM.GetString("LIV_MNU_STREAM1/2");
                                cmnStreamControl2.Text = LocRM.GetString("LIV_MNU_STREAM1/2");
                                cmnStreamControl3.Text = LocRM.GetString("LIV_MNU_STREAM3/4");
                                cmnStreamControl4.Text = LocRM.GetString("LIV_MNU_STREAM3/4");
                            }
                            else
                            {
                                cmnPrivacyGuard.Visible = false;
                                // Without privacy guard, each item gets its own single-stream
                                // label again. These labels are set each time because the same
                                // items may still carry paired labels from an earlier camera.
                                cmnStreamControl1.Text = LocRM.GetString("LIV_MNU_STREAM1");
                                cmnStreamControl2.Text = LocRM.GetString("LIV_MNU_STREAM2");
                                cmnStreamControl3.Text = LocRM.GetString("LIV_MNU_STREAM3");
                                cmnStreamControl4.Text = LocRM.GetString("LIV_MNU_STREAM4");
                            }

                            // メニューをクリアする。
                            cmnStreamControl.DropDownItems.Clear();
                            // Clearing only detaches the items from the submenu. The same item
                            // instances are re-added below, so their Text and Checked values carry
                            // over unless they are reset here.
                            cmnStreamControl.Enabled = true;

                            //2018/03/01 機能改善対応 iNDIVD対応 start
                            cmnStreamControl1.Checked = false;
                            cmnStreamControl2.Checked = false;
                            cmnStreamControl3.Checked = false;
                            cmnStreamControl4.Checked = false;
                            cmnStreamControlorg.Checked = false;
                            // Both privacy-guard checks are reset so that the block after the loop
                            // sets at most one of them.
                            cmnPrivacyGuardOff.Checked = false;
                            cmnPrivacyGuardOn.Checked = false;
                            //2018/03/01 機能改善対応 iNDIVD対応 end

                            foreach (StreamType ch in list)
                            {
                                // Items are added in list order, and only for CH1 to CH4; any
                                // other stream type in the list adds nothing. The item whose
                                // stream equals curStreamType is checked. Example: curStreamType
                                // CH2 with list {CH1, CH2} adds two items and checks Stream 2.
                                switch (ch)
                                {
                                    case StreamType.CH1:
                                        cmnStreamControl.DropDownItems.Add(cmnStreamControl1);
                                        if (curStreamType == (int)ch) 
                                        {
                                            cmnStreamControl1.Checked = true;
                                        }
                                        break;
                                    case StreamType.CH2:
                                        cmnStreamControl.DropDownItems.Add(cmnStreamControl2);
                                        if (curStreamType == (int)ch) 
                                        {
                                            cmnStreamControl2.Checked = true;
                                        }
                                        break;
                                    case StreamType.CH3:
                                        cmnStreamControl.DropDownItems.Add(cmnStreamControl3);
                                        if (curStreamType == (int)ch) 
                                        {
                                            cmnStreamControl3.Checked = true;
                                        }
                                        break;
                                    case StreamType.CH4:
                                        cmnStreamControl.DropDownItems.Add(cmnStreamControl4);
                                        if (curStreamType == (int)ch) 
                                        {
                                            cmnStreamControl4.Checked = true;
                                        }
                                        break;
                                }
                            }

                            // With guard permitted, the checked stream decides the guard state and
                            // hides the opposite pair. Stream 1 or 3 checked marks guard off and
                            // removes items 2 and 4. Stream 2 or 4 checked marks guard on and
                            // removes 1 and 3. If none is checked, all added items remain and
                            // neither guard item is checked.
                            if (cameraInfo.AIPrivacyGuard >= CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                            {
                                if (PermissionController.Instance.QueryCommandCategory(PermissionKey.AIPRIVACYGUARD))
                                {
                                    if (cmnStreamControl1.Checked || cmnStreamControl3.Checked)
                                    {
                                        cmnPrivacyGuardOff.Checked = true;
                                        // Removal is attempted only for items the loop actually
                                        // added to the submenu.
                                        if (cmnStreamControl.DropDownItems.Contains(cmnStreamControl2))
                                        {
                                            cmnStreamControl.DropDownItems.Remove(cmnStreamControl2);
                                        }
                                        if (cmnStreamControl.DropDownItems.Contains(cmnStreamControl4))
                                        {
                                            cmnStreamControl.DropDownItems.Remove(cmnStreamControl4);
                                        }
                                    }
                                    else if (cmnStreamControl2.Checked || cmnStreamControl4.Checked)
                                    {
                                        cmnPrivacyGuardOn.Checked = true;
                                        if (cmnStreamControl.DropDownItems.Contains(cmnStreamControl1))
                                        {
                                            cmnStreamControl.DropDownItems.Remove(cmnStreamControl1);
                                        }
                                        if (cmnStreamControl.DropDownItems.Contains(cmnStreamControl3))
                                        {
                                            cmnStreamControl.DropDownItems.Remove(cmnStreamControl3);
                                        }
                                    }
                                }
                            }
                            // The original-stream item is appended last, after any removals, so it
                            // ends the submenu in this branch and stays unchecked from the reset
                            // above.
                            cmnStreamControl.DropDownItems.Add(cmnStreamControlorg);
                        }

                    }
                    #endregion
                }
                else if (uiaImageArea.SelectAreaInfo.equipmentType == OrnithopterModel.Type)
                {
                    #region ドローン画像
                    // Non-target ornithopter images cannot switch streams. Every stream item is
                    // unchecked and the submenu disabled, and only the privacy-guard items may be
                    // shown, reflecting the stored camera setting.
                    cmnStreamControl.Enabled = false;
                    cmnStreamControl1.Checked = false;
                    cmnStreamControl2.Checked = false;
                    cmnStreamControl3.Checked = false;
                    cmnStreamControl4.Checked = false;
                    cmnStreamControlorg.Checked = false;
                    cmnPrivacyGuard.Visible = false;
                    cmnPrivacyGuardOff.Checked = false;
                    cmnPrivacyGuardOn.Checked = false;

                    // カメラ情報取得
                    OperationDataModel.CameraModel cameraInfo = null;
                    // The lookup uses the same cameraID as the camera branch. Without camera info
                    // the guard submenu stays hidden.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref cameraInfo);

                    if (cameraInfo != null && cameraInfo.AIPrivacyGuard >= CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                    {
                        if (PermissionController.Instance.QueryCommandCategory(PermissionKey.AIPRIVACYGUARD))
                        {
                            cmnPrivacyGuard.Visible = true;

                            // Only exact values check an item. A value at or above OPERATIONOFF
                            // that equals neither OPERATIONOFF nor OPERATIONON shows the submenu
                            // with neither item checked.
                            if (cameraInfo.AIPrivacyGuard == CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                            {
                                cmnPrivacyGuardOff.Checked = true;
                            }
                            else if (cameraInfo.AIPrivacyGuard == CameraConst.AIPRIVACYGUARD_OPERATIONON)
                            {
                                cmnPrivacyGuardOn.Checked = true;
                            }
                        }
                    }
                    #endregion
                }

            }
            else if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
            {
                #region 再生

                // Stays null when the area has no registered equipment. That fails every icon
                // comparison below and disables the stream menu.
                String iconType = null;
                
                if (uiaImageArea.SelectAreaInfo.equipmentID != EquipmentConst.NO_REGIST_ID)
                {
                    iconType = EquipmentManager.Instance.GetInfo(uiaImageArea.SelectAreaInfo.equipmentID, EquipmentInfoKeyType.EQUIPMENT_INFO_KEY_TYPE_ICON_TYPE, null);
                }

                // Only these four icon types get a stream menu during playback: Stream 1, Stream 2
                // and original, with playback labels. The Checked state of items 1 and 2 is left
                // as it was, so the values set by the stream click handlers remain.
                if (iconType == EquipmentIconType.ICON_NX400 || 
                    iconType == EquipmentIconType.ICON_NX200 ||
                    iconType == EquipmentIconType.ICON_NX300 || 
                    iconType == EquipmentIconType.ICON_NX100)
                {
                    // Nightモード切替対応　追加始め
                    IVideoActiveX axHelper = null;
                    uiaImageArea.CheckCroppingAreaEnable(uiaImageArea.SelectPositon, out axHelper);

                    // カメラ情報取得
                    OperationDataModel.CameraModel cameraInfo = null;
                    // As in the live branch, both the helper and the camera info must exist.
                    // Otherwise the submenu keeps its previous items and enabled state.
                    ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref cameraInfo);

                    // カメラ情報取得
                    if (cameraInfo != null && axHelper != null)
                    {
                        cmnStreamControl.DropDownItems.Clear();
                        // AddRange after Clear rebuilds the submenu from scratch, so items 3 and 4
                        // from an earlier live layout are not shown during playback.
                        cmnStreamControl.DropDownItems.AddRange(new ToolStripItem[] { cmnStreamControl1, cmnStreamControl2, cmnStreamControlorg });
                        cmnStreamControl.Enabled = true;
                        cmnStreamControl3.Checked = false;
                        cmnStreamControl4.Checked = false;
                        cmnStreamControlorg.Checked = false;
                        cmnStreamControl1.Text = LocRM.GetString("PLY_MNU_STREAM1");
                        cmnStreamControl2.Text = LocRM.GetString("PLY_MNU_STREAM2");
                    }
                    // Nightモード切替対応　追加終わり
                }
                else
                {
                    cmnStreamControl.Enabled = false;
                    cmnStreamControl1.Checked = false;
                    cmnStreamControl2.Checked = false;
                    cmnStreamControl3.Checked = false;
                    cmnStreamControl4.Checked = false;
                    cmnStreamControlorg.Checked = false;
                }
                //2018/02/27 機能改善対応 iNDIVD対応 start
                cmnPrivacyGuard.Visible = false;
                // During playback, privacy guard reflects only the camera's stored setting. The
                // info is fetched again here for every icon type, because the earlier cameraInfo
                // exists only inside the icon branch.
                cmnPrivacyGuardOff.Checked = false;
                cmnPrivacyGuardOn.Checked = false;

                OperationDataModel.CameraModel cameraInfo1 = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(uiaImageArea.SelectAreaInfo.cameraID, ref cameraInfo1);
                // Same rule as the ornithopter branch: the value must be at or above OPERATIONOFF
                // and the AIPRIVACYGUARD permission present, and only an exact OFF or ON value
                // checks an item.
                if (cameraInfo1 != null && cameraInfo1.AIPrivacyGuard >= CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                {
                    if (PermissionController.Instance.QueryCommandCategory(PermissionKey.AIPRIVACYGUARD))
                    {
                        cmnPrivacyGuard.Visible = true;

                        if (cameraInfo1.AIPrivacyGuard == CameraConst.AIPRIVACYGUARD_OPERATIONOFF)
                        {
                            cmnPrivacyGuardOff.Checked = true;
                        }
                        else if (cameraInfo1.AIPrivacyGuard == CameraConst.AIPRIVACYGUARD_OPERATIONON)
                        {
                            cmnPrivacyGuardOn.Checked = true;
                        }
                    }
                }
                //2018/02/27 機能改善対応 iNDIVD対応 end
                #endregion
            }
            else if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.PlaySD)
            {
                //IViewerのストリーム系のメニューを編集
                cmnStreamControl.Enabled = false;
                // Stream checks are all cleared so that no stale selection from live or playback
                // remains while the submenu is disabled.
                cmnStreamControl1.Checked = false;
                cmnStreamControl2.Checked = false;
                cmnStreamControl3.Checked = false;
                cmnStreamControl4.Checked = false;
                cmnStreamControlorg.Checked = false;
                // PlaySD leaves the privacy-guard check states as they were and only hides the
                // submenu.
                cmnPrivacyGuard.Visible = false;
            }
        }


        /// <summary>
        /// 表示倍率1倍_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnElectronicZoom1_Click(object sender, EventArgs e)
        {
            // The zoom handlers share one sequence: write the operation log, zoom the selected
            // position, make the clicked level the only checked zoom item, then refresh the
            // extraction-audio mode for monitor index 10 with IP index 0.
            this.OperationLogWriterLap("OPE_LOG_ZOOM_1", true, true, false, false);

            uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.OneTimes);

            // メニューチェック状態切替
            cmnElectronicZoom1.Checked = true;
            // The four zoom items act as a radio group, kept by setting every one of them
            // explicitly in each handler.
            cmnElectronicZoom2.Checked = false;
            cmnElectronicZoom4.Checked = false;
            cmnElectronicZoom8.Checked = false;

            //顔照合対応　追加始め
            if (_LiveMonitorIdx == 10 && _LiveMonitorIPIdx == 0)
            {
                // The check runs on every zoom for this monitor, but its result is applied only
                // when the extraction-audio icon is in always-display mode.
                bool resultflag = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode)
                {
                    this.uiaImageArea.SetExtractionAudioMode(resultflag);
                }
            }
            //顔照合対応　追加終わり
        }

        /// <summary>
        ///表示倍率2倍_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnElectronicZoom2_Click(object sender, EventArgs e)
        {
            // Unlike 1x, zooming in first removes the face registration frame when the option
            // licence, the face operation permission and monitor index 10 all hold. The conditions
            // are evaluated in that order and stop at the first false one.
            this.OperationLogWriterLap("OPE_LOG_ZOOM_2", true, true, false, false);

            // 顔登録枠削除 Start
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_KOBANACAPBACK) == true
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }

            uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.TwoTimes);

            // メニューチェック状態切替
            cmnElectronicZoom1.Checked = false;
            cmnElectronicZoom2.Checked = true;
            cmnElectronicZoom4.Checked = false;
            cmnElectronicZoom8.Checked = false;

            //顔照合対応　追加始め
            if (_LiveMonitorIdx == 10 && _LiveMonitorIPIdx == 0)
            {
                // Same extraction-audio refresh as the 1x handler, run after the zoom and the
                // check-state change.
                bool resultflag = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode)
                {
                    this.uiaImageArea.SetExtractionAudioMode(resultflag);
                }
            }            
            //顔照合対応　追加終わり
        }

        /// <summary>
        /// 表示倍率4倍_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnElectronicZoom4_Click(object sender, EventArgs e)
        {
            // Same sequence as the 2x handler, differing only in the log key, the FourTimes zoom
            // type and the item checked.
            this.OperationLogWriterLap("OPE_LOG_ZOOM_4", true, true, false, false);
            // 顔登録枠削除 Start
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_KOBANACAPBACK) == true
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }

            uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.FourTimes);

            // メニューチェック状態切替
            cmnElectronicZoom1.Checked = false;
            cmnElectronicZoom2.Checked = false;
            cmnElectronicZoom4.Checked = true;
            cmnElectronicZoom8.Checked = false;

            //顔照合対応　追加始め
            if (_LiveMonitorIdx == 10 && _LiveMonitorIPIdx == 0)
            {
                bool resultflag = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode)
                {
                    this.uiaImageArea.SetExtractionAudioMode(resultflag);
                }
            }
            //顔照合対応　追加終わり
        }

        /// <summary>
        /// 表示倍率8倍_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnElectronicZoom8_Click(object sender, EventArgs e)
        {
            // Same sequence as the 2x handler, with the EightTimes zoom type and the 8x item
            // checked.
            this.OperationLogWriterLap("OPE_LOG_ZOOM_8", true, true, false, false);
            // 顔登録枠削除 Start
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FUNC_KOBANACAPBACK) == true
                && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) == true
                && _LiveMonitorIdx == 10)
            {
                uiaImageArea.DeleteFaceFrame();
            }

            uiaImageArea.OperatesCameraElectronicZoom(uiaImageArea.SelectPositon, ImageAreaUC.ElectronicZoomType.EightTimes);

            // メニューチェック状態切替
            cmnElectronicZoom1.Checked = false;
            cmnElectronicZoom2.Checked = false;
            cmnElectronicZoom4.Checked = false;
            cmnElectronicZoom8.Checked = true;

            //顔照合対応　追加始め
            if (_LiveMonitorIdx == 10 && _LiveMonitorIPIdx == 0)
            {
                bool resultflag = this.uiaImageArea.CheckSelectAreaExtractionAudioEnable(true);
                if (_exAudioIconAlwaysDispleayMode)
                {
                    this.uiaImageArea.SetExtractionAudioMode(resultflag);
                }
            }
            //顔照合対応　追加終わり
        }

        /// <summary>
        /// ストリームコントロール1_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStreamControl1_Click(object sender, EventArgs e)
        {
            // In Live, the selected area restarts with CH1 in its ImageInfo. Any other play state,
            // including PlaySD, reseeks playback at the current play time with false as the last
            // GoToPlay argument.
            this.OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_1", true, true, false, false);

            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live)
            {
                ImageAreaUC.ImageInfo info = uiaImageArea.SelectAreaInfo;
                // Only streamType changes. The rest of the selected area's info goes back
                // unchanged to restart the live display.
                info.streamType = (int)StreamType.CH1;
                uiaImageArea.StartLiveSingularImage(info);
            }
            else
            {
                // 再生
                AsDateTime time = uiaImageArea.Playtime;
                // A null play time gives no position to resume from, so the click does nothing
                // beyond the log entry.
                if (time != null)
                {
                    uiaImageArea.StopPlay();
                    // StopPlay then GoToPlay resumes from the same time. The false here and the
                    // true in the Stream 2 handler are the only difference between the two
                    // reseeks.
                    uiaImageArea.GoToPlay(time, SdSearchStatus.Normal, false);

                    //ストリームコントロールの状態を切り替える
                    cmnStreamControl2.Checked = false;
                }
            }

        }

        /// <summary>
        /// ストリームコントロール2_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStreamControl2_Click(object sender, EventArgs e)
        {
            this.OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_2", true, true, false, false);

            // Unlike Stream 1, only Play reseeks. PlaySD and any other state get just the log
            // entry.
            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Live)
            {
                ImageAreaUC.ImageInfo info = uiaImageArea.SelectAreaInfo;
                info.streamType = (int)StreamType.CH2;
                uiaImageArea.StartLiveSingularImage(info);
            }
            else if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play)
            {
                // 再生
                AsDateTime time = uiaImageArea.Playtime;
                if (time != null)
                {
                    uiaImageArea.StopPlay();
                    // The true argument is the only difference from the Stream 1 reseek.
                    // Afterwards, Stream 1's check is cleared so the two playback items do not
                    // both appear selected.
                    uiaImageArea.GoToPlay(time, SdSearchStatus.Normal, true);

                    //ストリームコントロールの状態を切り替える
                    cmnStreamControl1.Checked = false;
                }
            }
        }

        /// <summary>
        /// ストリームコントロール3_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStreamControl3_Click(object sender, EventArgs e)
        {
            // Streams 3 and 4 always restart the live display, whatever the play state. Their
            // items are added only by the live branch of ChangeStreamControl.
            this.OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_3", true, true, false, false);

            ImageAreaUC.ImageInfo info = uiaImageArea.SelectAreaInfo;
            info.streamType = (int)StreamType.CH3;
            uiaImageArea.StartLiveSingularImage(info);
        }

        /// <summary>
        /// ストリームコントロール4_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStreamControl4_Click(object sender, EventArgs e)
        {
            // Same as the Stream 3 handler, with CH4 as the requested stream.
            this.OperationLogWriterLap("OPE_LOG_STREAM_CONTROL_4", true, true, false, false);

            ImageAreaUC.ImageInfo info = uiaImageArea.SelectAreaInfo;
            info.streamType = (int)StreamType.CH4;
            uiaImageArea.StartLiveSingularImage(info);
        }
        #endregion

        /// <summary>
        /// プライバシーガードOFF
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cmnPrivacyGuardOff_Click(object sender, EventArgs e)
        {
            //2018/02/27 機能改善対応 iNDIVD対応 start
            int streamtype = (int)StreamType.INVALID;
            // In live mode, the target stream comes from the menu's checked items: Stream 1 gives
            // CH1, Stream 3 or 4 gives CH3, and anything else falls back to CH1. Example: live on
            // CH4 with guard on, clicking Off restarts on CH3.
            switch (uiaImageArea.PlayState)
            {
                case ImageAreaUC.PlayStateType.Live:
                    if (cmnStreamControl1.Checked == true)
                    {
                        streamtype = (int)StreamType.CH1;
                    }
                    else if (cmnStreamControl3.Checked == true || cmnStreamControl4.Checked == true)
                    {
                        streamtype = (int)StreamType.CH3;
                    }
                    else
                    {
                        streamtype = (int)StreamType.CH1;
                    }
                    //チェックをオフに付ける（一旦オフ）
                    cmnPrivacyGuardOff.Checked = true;
                    // The guard checks are set before the restart, without waiting for
                    // ChangeStreamControl, so the menu shows the new state at once.
                    cmnPrivacyGuardOn.Checked = false;

                    // The new ImageInfo is replaced at once by the selected area's info, so only
                    // the latter is used.
                    ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();
                    info = uiaImageArea.SelectAreaInfo;
                    
                    //diew側をセットする
                    if (CameraModel.Type == info.equipmentType)
                    {
                        // The guard setting is sent to the database only for plain camera
                        // equipment. Other types, such as ornithopters, only restart on the chosen
                        // stream.
                        ASDBRemoteObjectManager.Instance.ASDB.PrivacyGuardOff(info.cameraID);
                    }
                    info.streamType = streamtype;
                    uiaImageArea.StartLiveSingularImage(info);
                    break;
                // During playback, a guard click reseeks at the current time without a stream flag
                // and clears every stream check. The guard items' own checks are not changed here.
                case ImageAreaUC.PlayStateType.Play:
                    // 再生
                    AsDateTime time = uiaImageArea.Playtime;
                    if (time != null)
                    {
                        uiaImageArea.StopPlay();
                        uiaImageArea.GoToPlay(time, SdSearchStatus.Normal);

                        //ストリームコントロールの状態を切り替える
                        cmnStreamControl1.Checked = false;
                        cmnStreamControl2.Checked = false;
                        cmnStreamControl3.Checked = false;
                        cmnStreamControl4.Checked = false;
                        cmnStreamControlorg.Checked =false;
                    }
                    break;
                default:
                    break;
            }
            //2018/02/27 機能改善対応 iNDIVD対応 end
        }

        /// <summary>
        /// プライバシーガードON
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void cmnPrivacyGuardOn_Click(object sender, EventArgs e)
        {
            //2018/02/27 機能改善対応 iNDIVD対応 start
            int streamtype = (int)StreamType.INVALID;
            // Mirror of the Off handler: Stream 2 gives CH2, Stream 4 or 3 gives CH4, and anything
            // else gives CH2. Example: live on CH1 with guard off, clicking On restarts on CH2.
            switch (uiaImageArea.PlayState)
            {
                case ImageAreaUC.PlayStateType.Live:
                    if (cmnStreamControl2.Checked == true)
                    {
                        streamtype = (int)StreamType.CH2;
                    }
                    else if (cmnStreamControl4.Checked == true || cmnStreamControl3.Checked == true)
                    {
                        streamtype = (int)StreamType.CH4;
                    }
                    else
                    {
                        streamtype = (int)StreamType.CH2;
                    }
                    //チェックをオンに付ける
                    cmnPrivacyGuardOff.Checked = false;
                    cmnPrivacyGuardOn.Checked = true;

                    ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();
                    info = uiaImageArea.SelectAreaInfo;
                    //diew側をセットする
                    if (CameraModel.Type == info.equipmentType)
                    {
                        // As in the Off handler, only camera-type equipment has the guard stored
                        // in the database before the restart.
                        ASDBRemoteObjectManager.Instance.ASDB.PrivacyGuardOn(info.cameraID);
                    }
                    info.streamType = streamtype;
                    uiaImageArea.StartLiveSingularImage(info);
                    break;
                case ImageAreaUC.PlayStateType.Play:
                    // 再生
                    AsDateTime time = uiaImageArea.Playtime;
                    if (time != null)
                    {
                        // Same playback reseek as the Off handler. Only a non-null play time
                        // triggers it, and every stream check is then cleared.
                        this.uiaImageArea.StopPlay();
                        this.uiaImageArea.GoToPlay(time, SdSearchStatus.Normal);

                        //ストリームコントロールの状態を切り替える
                        cmnStreamControl1.Checked = false;
                        cmnStreamControl2.Checked = false;
                        cmnStreamControl3.Checked = false;
                        cmnStreamControl4.Checked = false;
                        cmnStreamControlorg.Checked = false;
                    }
                    break;
                default:
                    break;
            }
            //2018/02/27 機能改善対応 iNDIVD対応 end
        }

        /// <summary>
        /// 静止画保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnStillPicturePreservation_Click(Object sender, EventArgs e)
        {
            // imageSave picks the format: 0 means JPEG and 1 means bitmap. A registry value of 0,
            // or a VI icon area whose getTarget is 1, forces JPEG whatever the registry says.
            int imageSave = 0;
            if (RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageSave") == 0
                || ((uiaImageArea.SelectAreaInfo.iconType == "VI" &&
                     uiaImageArea.SelectAreaInfo.getTarget       == 1)))
            {
                imageSave = 0;
            }
            else
            {
                imageSave = 1;
            }

            VideoImage videoImage = null;
            // JPEG, or bitmap while CroppingMode is not -1, takes the image from GetVideoImage.
            // Only bitmap with CroppingMode -1 uses GetVideoDecodeImage.
            if (imageSave == 0 ||
                (imageSave == 1 && CroppingComponent.Instance.CroppingMode != -1))
            {
                videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
            }
            else
            {
                videoImage = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            }

            if (videoImage != null)
            {

                // The image's own timestamp names the file. If it has none, the current time is
                // used instead.
                AsDateTime time = videoImage.PrintDateTime;
                if (time == null)
                {
                    time = AsDateTime.FromNow();
                }

                // Client notification runs on its own thread, off the UI thread. A failure for one
                // client is logged, and the loop continues with the next client.
                Thread thd1 = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                    foreach (Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                    {
                        ClFormEnableSetNtyData objData = new Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data.ClFormEnableSetNtyData();
                        //活性状態
                        objData.enabledFlag = false;

                        try
                        {
                            client.ClFormEnableSetNty(objData);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                        }
                    }
                });
                thd1.Start();

                // The form takes focus and is then disabled. It stays disabled until the dialog
                // has closed and the image has been disposed.
                Focus();
                // 入力不可に設定
                Enabled = false;

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                // The directory remembered from the last accepted dialog is offered first. It is
                // updated only after OK.
                saveFileDialog1.InitialDirectory = _saveFileDialogSaveDirectory;

                // The name is local time as yyyyMMddHHmm, with seconds and the extension added
                // below, each field zero-padded. For example, hour 9, minute 5 and second 7 appear
                // as 090507.
                saveFileDialog1.FileName = time.LocalTime.Year.ToString("0000") + time.LocalTime.Month.ToString("00") + time.LocalTime.Day.ToString("00")
                                           + time.LocalTime.Hour.ToString("00") + time.LocalTime.Minute.ToString("00");
                if (imageSave == 0)
                {
                    // The extension, default extension and filter are chosen together, so the
                    // dialog's file type matches the format used by Save below.
                    saveFileDialog1.FileName = saveFileDialog1.FileName + time.LocalTime.Second.ToString("00") + ".jpg";
                    saveFileDialog1.DefaultExt = "jpg";
                    saveFileDialog1.Filter = LocRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";
                }
                else
                {
                    saveFileDialog1.FileName = saveFileDialog1.FileName + time.LocalTime.Second.ToString("00") + ".bmp";
                    saveFileDialog1.DefaultExt = "bmp";
                    saveFileDialog1.Filter = LocRM.GetString("MF_ETC_BMPFILETYPE") + "|*.bmp";
                }

                saveFileDialog1.AddExtension = true;
                // OverwritePrompt lets the user pick an existing file. The exist flag below
                // records that case so a failed save does not delete it.
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.CheckPathExists = true;

                // Cancelling skips the save but still falls through to dispose the dialog and the
                // image, re-enable the form and notify the clients.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    bool exist = false;
                    try
                    {
                        _saveFileDialogSaveDirectory = Path.GetDirectoryName(saveFileDialog1.FileName);
                        // Recorded before saving, so the error path can tell whether the file was
                        // newly created by this attempt.
                        exist = File.Exists(saveFileDialog1.FileName);

                        // 画面写真を保存する。
                        if (imageSave == 0)
                        {
                            // The save format follows imageSave, matching the extension chosen for
                            // the dialog.
                            videoImage.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else
                        {
                            videoImage.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }

                        //静止画の保存成功に分岐させるログ
                        this.OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false, false);
                    }
                    catch (Exception ex)
                    {
                        // A failure logs the exception, deletes the file only if it did not exist
                        // before the attempt, and warns the user. A pre-existing file the user
                        // chose to overwrite is kept. Errors from the delete itself are ignored.
                        APLog.Print("MainForm", APLog.LogLevel.ERROR, "mnuStillPicturePreservation_Click ex=" + ex.Message);
                        try
                        {
                            if (exist == false)
                            {
                                File.Delete(saveFileDialog1.FileName);
                            }
                        }
                        catch
                        {
                            // 処理なし
                        }

                        MessageBox.Show(LocRM.GetString("MF_MSG_SAVE_ERR"),
                            LocRM.GetString("MF_MSG_SAVE_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                // Clean-up and re-enabling run after both success and failure, because the catch
                // does not rethrow.
                saveFileDialog1.Dispose();
                saveFileDialog1 = null;

                // 静止画像を解放
                videoImage.Image.Dispose();
                // 入力可に設定
                Enabled = true;

                // Mirror of the first notification with enabledFlag true, telling every connected
                // client that the form is usable again.
                Thread thd2 = new Thread(() =>
                {
                    APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                    foreach (Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                    {

                        ClFormEnableSetNtyData objData = new Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data.ClFormEnableSetNtyData();
                        //活性状態
                        objData.enabledFlag = true;

                        try
                        {
                            client.ClFormEnableSetNty(objData);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                        }
                    }
                });
                thd2.Start();
            }
            else
            {
                // When the area yields no image, only a warning is shown. The form is never
                // disabled and no clients are notified.
                MessageBox.Show(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                                LocRM.GetString("MF_MSG_SAVE_TITLE"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// 印刷_クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnPrint_Click(Object sender, System.EventArgs e)
        {
            // 印刷ドライバがインストールされているか確認
            PrinterSettings printerSetting = new PrinterSettings();
            // A valid default printer that is not a plotter is required. Otherwise a printer
            // warning is shown and no image is taken from the area.
            if (printerSetting.IsValid && (printerSetting.IsPlotter == false))
            {

                // Printing always uses GetVideoImage, unlike saving, which can take the decoded
                // image.
                VideoImage videoImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
                if (videoImage != null)
                {
                    String imageTiem = String.Empty;
                    // Without a timestamp, the print form receives an empty time string. Otherwise
                    // the form's date formatter produces the text.
                    if (videoImage.PrintDateTime != null)
                    {
                        imageTiem = this._asDateformatter.FormatDateTime(videoImage.PrintDateTime);
                    }

                    Thread thd1 = new Thread(() =>
                    {
                        APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                        foreach (Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {
                            ClFormEnableSetNtyData objData = new Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data.ClFormEnableSetNtyData();
                            //活性状態
                            objData.enabledFlag = false;

                            try
                            {
                                client.ClFormEnableSetNty(objData);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                            }
                        }
                    }); 
                    // As with saving, clients are told the form is disabled before the form itself
                    // is disabled.
                    thd1.Start();

                    Focus();
                    // 入力不可に設定
                    Enabled = false;

                    // 印刷プレビューを表示する
                    Thread thd2 = new Thread(() =>
                    {
                        // The area's names, IDs and ControlScale are read inside the thread when
                        // it runs, while the UI thread waits in Join below.
                        PrintForm dlg = new PrintForm(videoImage.Image, uiaImageArea.SelectAreaInfo.equipmentName, uiaImageArea.SelectAreaInfo.cameraName, imageTiem, uiaImageArea.SelectAreaInfo.equipmentID, uiaImageArea.SelectAreaInfo.cameraID, uiaImageArea.ControlScale);
                        dlg.ShowDialog();
                        dlg.Dispose();
                    });
                    thd2.Start();

                    // The UI thread blocks here until the preview form on the other thread closes,
                    // so the image is disposed and the form re-enabled only after printing is
                    // done.
                    thd2.Join();

                    // 静止画像を解放
                    videoImage.Image.Dispose();
                    // 入力可に設定
                    Enabled = true;

                    // Sent after Enabled is restored, pairing with the disable notification sent
                    // before the preview.
                    Thread thd3 = new Thread(() =>
                    {
                        APLog.SeqArrowLiveIpToOpe("ClFormEnableSetNty");
                        foreach (Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.IClient client in ServerImpl.Clients)
                        {

                            ClFormEnableSetNtyData objData = new Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data.ClFormEnableSetNtyData();
                            //活性状態
                            objData.enabledFlag = true;

                            try
                            {
                                client.ClFormEnableSetNty(objData);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] ClFormEnableSetNty()" + ex.Message);
                            }
                        }
                    });
                    thd3.Start();
                }
                else
                {
                    // A failed image capture shows a warning with the print title. Nothing is
                    // disabled and no clients are notified.
                    MessageBox.Show(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                                    LocRM.GetString("MF_MSG_PRINT_TITLE"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // This warning covers a printer setting that is invalid or a plotter. No image is
                // requested in that case.
                MessageBox.Show(LocRM.GetString("PRINT_MSG_IMAGE_ERR"),
                                LocRM.GetString("PRINT_MSG_TITLE"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
            }
        }
    }
}
