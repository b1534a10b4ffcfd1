/*
 * Helpers of the live monitor main form: they convert between screen-count codes and ImageAreaUC
 * layout modes, act on the selected image pane (lock-on, printing, saving a still picture), show
 * messages, drive the fish-eye correction window and write operation log entries. Most of them
 * read the current selection from uiaImageArea.SelectPositon and SelectAreaInfo, so they act on
 * whichever pane is selected when they run. The fish-eye path runs in order. SetFishEyeData loads
 * configuration and licence state. DisplayFishEyeControl creates the FishEyeForm once and restarts
 * tmrImageUpdate at the configured interval. UpdateFishEyeControl refreshes that form and then
 * calls CheckDisplayFishEye, which counts down and closes the form once the selected pane stops
 * being a live fish-eye crop. Message boxes go through ShowMessageBox, which marshals to the UI
 * thread of the shared LiveMainFormIP instance.
 */
using System;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Globalization;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMonitor　メインフォームチャイルドフォーム
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region *** メソッド ***

        #region * 画像情報XMLサンプルメソッド *

        //######################XMLサンプルソース#####################
        //画像系

        /// <summary>
        /// 画像情報を文字列に変換します。
        /// XMLサンプルにて使用。
        /// ActivePositonは取得側で実装すること。
        /// </summary>
        private string imageInfoToString(ImageAreaUC.AreaModeType areaMode, int childIdx, ImageAreaUC.AreaInfo[] areaInfo)
        {
            // The message is "AreaNNST:" followed by nine comma-separated fields (width, height,
            // locationX, locationY, equipmentID, cameraID, getTarget, type, alarmMessage) and
            // closed by ":AreaNNED". For area 3 it starts with "Area03ST:" and ends with
            // ":Area03ED".
            string message;
            int[] areaList;
            bool sequenceMode = false;
            // The child index is translated into an index of the full area list, and that index,
            // not childIdx, selects the entry in areaInfo, so areaInfo must cover every full area
            // number the translation can return.
            int areaNo = childLayoutNoToFullAreaNo(areaMode, childIdx, out areaList, out sequenceMode);

            //待受開始コマンド
            message = "Area" + areaNo.ToString("d2") + "ST:";
            // Numeric fields use the "d" format, so they are written as plain decimal digits with
            // no padding or group separators, unlike the area number, which "d2" pads to two
            // digits.
            message = message + areaInfo[areaNo].width.ToString("d") + ",";
            message = message + areaInfo[areaNo].height.ToString("d") + ",";

            message = message + areaInfo[areaNo].locationX.ToString("d") + ",";
            message = message + areaInfo[areaNo].locationY.ToString("d") + ",";

            message = message + areaInfo[areaNo].imageInfo.equipmentID.ToString("d") + ",";
            message = message + areaInfo[areaNo].imageInfo.cameraID.ToString("d") + ",";
            message = message + areaInfo[areaNo].imageInfo.getTarget.ToString("d") + ",";

            // type and alarmMessage are appended as they are, so a comma or colon inside them
            // lands in the frame unchanged.
            message = message + areaInfo[areaNo].imageInfo.type + ",";
            message = message + areaInfo[areaNo].imageInfo.additionImageInfo.alarmMessage;

            //ターミネータ
            message = message + ":Area" + areaNo.ToString("d2") + "ED";

            return message;
        }
        #endregion

        #region * 表示モード変更系メソッド *

        /// <summary>
        /// 表示モード　入出力変換メソッド
        /// 画面表示モード→ユーザコントロールのColCount,RowCountでの表示モード
        /// </summary>
        private ImageAreaUC.AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // OneMode is the fallback: any code without a case, such as 2 or 3, leaves it
            // unchanged.
            ImageAreaUC.AreaModeType areaMode = ImageAreaUC.AreaModeType.OneMode;

            // Plain counts (1, 4, 5, 6, 7, 9, 10, 13, 16, 25, 36, 49, 64) select the basic layouts
            // and three-digit codes select variants. For example, 401 to 405 give FourAMode to
            // FourEMode, 406 gives FourMMode and 999 gives NineEtcMode.
            switch (screenCnt)
            {
                case 1:
                    // 通常-1
                    areaMode = ImageAreaUC.AreaModeType.OneMode;
                    break;
                case 201:
                    areaMode = ImageAreaUC.AreaModeType.TwoAMode;
                    break;

                case 202:
                    areaMode = ImageAreaUC.AreaModeType.TwoBMode;
                    break;

                case 4:
                    // 通常-4
                    areaMode = ImageAreaUC.AreaModeType.FourMode;
                    break;
                case 401:
                    areaMode = ImageAreaUC.AreaModeType.FourAMode;
                    break;
                case 402:
                    areaMode = ImageAreaUC.AreaModeType.FourBMode;
                    break;
                case 403:
                    areaMode = ImageAreaUC.AreaModeType.FourCMode;
                    break;
                case 404:
                    areaMode = ImageAreaUC.AreaModeType.FourDMode;
                    break;
                case 405:
                    areaMode = ImageAreaUC.AreaModeType.FourEMode;
                    break;
                case 406:
                    areaMode = ImageAreaUC.AreaModeType.FourMMode;
                    break;
                case 5:
                    areaMode = ImageAreaUC.AreaModeType.FiveMode;
                    break;
                case 6:
                    // 通常-6
                    areaMode = ImageAreaUC.AreaModeType.SixMode;
                    break;

                case 601:
                    areaMode = ImageAreaUC.AreaModeType.SixAMode;
                    break;
                case 602:
                    areaMode = ImageAreaUC.AreaModeType.SixBMode;
                    break;
                case 603:
                    areaMode = ImageAreaUC.AreaModeType.SixCMode;
                    break;

                case 9:
                    // 通常-9
                    areaMode = ImageAreaUC.AreaModeType.NineMode;
                    break;

                case 999:
                    areaMode = ImageAreaUC.AreaModeType.NineEtcMode;
                    break;

                case 16:
                    areaMode = ImageAreaUC.AreaModeType.SixteenMode;
                    break;

                case 25:
                    areaMode = ImageAreaUC.AreaModeType.TwentyFiveMode;
                    break;
                    
                case 36:
                    areaMode = ImageAreaUC.AreaModeType.ThirtySixMode;
                    break;
                    
                case 49:
                    areaMode = ImageAreaUC.AreaModeType.FortyNineMode;
                    break;

                case 64:
                    areaMode = ImageAreaUC.AreaModeType.SixtyFourMode;
                    break;

                case 301:
                    areaMode = ImageAreaUC.AreaModeType.ThreeAMode;
                    break;
                case 302:
                    areaMode = ImageAreaUC.AreaModeType.ThreeBMode;
                    break;
                case 303:
                    areaMode = ImageAreaUC.AreaModeType.ThreeCMode;
                    break;

                case 7:
                    areaMode = ImageAreaUC.AreaModeType.SevenMode;
                    break;
                case 701:
                    areaMode = ImageAreaUC.AreaModeType.SevenAMode;
                    break;

                case 10:
                    areaMode = ImageAreaUC.AreaModeType.TenMode;
                    break;

                case 13:
                    areaMode = ImageAreaUC.AreaModeType.ThirteenMode;
                    break;

                default:
                    break;
            }
            return areaMode;
        }

        /// <summary>
        /// 表示モード　入出力変換メソッド
        /// ユーザコントロールのColCount,RowCountでの表示モード→画面表示モード
        /// </summary>
        private int AreaModeToScreenCnt(ImageAreaUC.AreaModeType areaMode)
        {
            // Zero is returned for any mode without a case below.
            int screenCnt = 0;

            // Every layout variant collapses to its number of panes, so this is not an exact
            // inverse of ScreenCntToAreaMode. TwoAMode gives 2, and passing 2 back to
            // ScreenCntToAreaMode yields OneMode because 2 has no case there. FiveAMode,
            // TwelveAMode and TwelveBMode are accepted here, though no code there produces them.
            switch (areaMode)
            {
                case ImageAreaUC.AreaModeType.OneMode:
                    screenCnt = 1;
                    break;
                case ImageAreaUC.AreaModeType.TwoAMode:
                case ImageAreaUC.AreaModeType.TwoBMode:
                    screenCnt = 2;
                    break;
                case ImageAreaUC.AreaModeType.FourAMode:
                case ImageAreaUC.AreaModeType.FourBMode:
                case ImageAreaUC.AreaModeType.FourCMode:
                case ImageAreaUC.AreaModeType.FourDMode:
                case ImageAreaUC.AreaModeType.FourMode:
                case ImageAreaUC.AreaModeType.FourEMode:
                case ImageAreaUC.AreaModeType.FourMMode:
                    screenCnt = 4;
                    break;
                case ImageAreaUC.AreaModeType.FiveAMode:
                case ImageAreaUC.AreaModeType.FiveMode:
                    screenCnt = 5;
                    break;
                case ImageAreaUC.AreaModeType.SixAMode:
                case ImageAreaUC.AreaModeType.SixBMode:
                case ImageAreaUC.AreaModeType.SixCMode:
                case ImageAreaUC.AreaModeType.SixMode:
                    screenCnt = 6;
                    break;
                case ImageAreaUC.AreaModeType.NineMode:
                case ImageAreaUC.AreaModeType.NineEtcMode:
                    screenCnt = 9;
                    break;
                case ImageAreaUC.AreaModeType.TwelveAMode:
                case ImageAreaUC.AreaModeType.TwelveBMode:
                    screenCnt = 12;
                    break;
                case ImageAreaUC.AreaModeType.SixteenMode:
                    screenCnt = 16;
                    break;
                case ImageAreaUC.AreaModeType.TwentyFiveMode:
                    screenCnt = 25;
                    break;
                case ImageAreaUC.AreaModeType.ThirtySixMode:
                    screenCnt = 36;
                    break;
                case ImageAreaUC.AreaModeType.FortyNineMode:
                    screenCnt = 49;
                    break;
                case ImageAreaUC.AreaModeType.SixtyFourMode:
                    screenCnt = 64;
                    break;

                case ImageAreaUC.AreaModeType.ThreeAMode:
                case ImageAreaUC.AreaModeType.ThreeBMode:
                case ImageAreaUC.AreaModeType.ThreeCMode:
                    screenCnt = 3;
                    break;

                case ImageAreaUC.AreaModeType.SevenMode:
                case ImageAreaUC.AreaModeType.SevenAMode:
                    screenCnt = 7;
                    break;

                case ImageAreaUC.AreaModeType.TenMode:
                    screenCnt = 10;
                    break;

                case ImageAreaUC.AreaModeType.ThirteenMode:
                    screenCnt = 13;
                    break;
                default:
                    break;
            }

            return screenCnt;
        }
        #endregion

        #region * 現在選択している機器・カメラのロックオン処理 *

        /// <summary>
        /// 現在選択している機器・カメラのロックオン処理
        /// </summary>
        private void LockOn()
        {
            // Locks on the camera of the currently selected pane. Any exception reaches the caller
            // unchanged, and the finally block restores the default cursor whether or not the call
            // succeeds, which matters when a caller set a wait cursor first.
            try
            {
                uiaImageArea.OperatesCameraManualLockOn(uiaImageArea.SelectPositon);
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region * 画像印刷メソッド *
        /// <summary>
        /// 画像印刷メソッド
        /// </summary>
        private void imagePrint()
        {
            // Logs the managed thread ID on entry, so the log shows which thread the print request
            // ran on.
            FW.APLogLib.APLog.Print("PrintForm", APLog.LogLevel.Verbose,
                "imagePrint Enter. ThreadID:" + System.Threading.Thread.CurrentThread.ManagedThreadId);

            // A new PrinterSettings describes the default printer. IsValid is false when that
            // printer cannot be used, and a plotter is then rejected with the same message as a
            // missing printer.
            System.Drawing.Printing.PrinterSettings printSetting = new System.Drawing.Printing.PrinterSettings();
            // プリンターの有効性および存在チェック
            if (printSetting.IsValid)
            {
                // プリンタが使用できる状態かチェック
                if (printSetting.IsPlotter == false)
                {
                    // 印刷する画片を取得し印刷処理を行う
                    VideoImage selImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);

                    // A null image means nothing could be fetched from the selected pane, so the
                    // user gets the image-get error instead of a print dialog.
                    if (selImage != null)
                    {
                        string sDateTime = string.Empty;
                        // When the image carries no timestamp, an empty string is passed to the
                        // print form as the date text.
                        if (selImage.PrintDateTime != null)
                        {
                            // The timestamp is turned into text with the form's shared
                            // _asDateformatter.
                            sDateTime = _asDateformatter.FormatDateTime(selImage.PrintDateTime);
                        }

                        // The equipment and camera names and IDs are read from the selection at
                        // this moment, alongside the image fetched from the same position above.
                        PrintForm sPrintForm = new PrintForm(
                            selImage.Image,
                            uiaImageArea.SelectAreaInfo.equipmentName,
                            uiaImageArea.SelectAreaInfo.cameraName,
                            sDateTime,
                            uiaImageArea.SelectAreaInfo.equipmentID,
                            uiaImageArea.SelectAreaInfo.cameraID,
                            uiaImageArea.ControlScale);

                        // フォームをいったん最前面から解放する[20120821]
                        SetWindowPos(this.Handle, HWND_NOTOPMOST,
                                     0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_NOACTIVATE);

                        // 印刷ダイアログをフォアグラウンドにする[20120821]
                        SetWindowPos(sPrintForm.Handle, HWND_TOPMOST,
                                     0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);
                        // The main form is first taken out of the topmost band, then the print
                        // form is pushed into it and brought to the foreground, so the modal
                        // dialog is not hidden behind the topmost main form. After the dialog
                        // closes, the main form is made topmost again.
                        SetForegroundWindow(sPrintForm.Handle);

                        // ShowDialog blocks until the print form is closed. Dispose is needed
                        // afterwards because a form shown modally is not disposed when it closes.
                        sPrintForm.ShowDialog();
                        sPrintForm.Dispose();

                        // 印刷ダイアログを閉じたら、自フォームを最前面に戻す[20120821]
                        SetWindowPos(this.Handle, HWND_TOPMOST,
                                     0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE);

                        // The fetched image is disposed only after the print form, which was given
                        // this same Image object, has been disposed.
                        selImage.Image.Dispose();
                    }
                    else
                    {
                        // 画像取得に失敗しました。
                        ShowMessageBox(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                            LocRM.GetString("MF_MSG_PRINT_TITLE"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // プリンタの有効性チェックがエラー
                    ShowMessageBox(LocRM.GetString("PRINT_MSG_IMAGE_ERR"),
                        LocRM.GetString("PRINT_MSG_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                // プリンタの存在チェックがエラー
                ShowMessageBox(LocRM.GetString("PRINT_MSG_IMAGE_ERR"),
                    LocRM.GetString("PRINT_MSG_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        #region * 汎用メッセージボックス表示メソッド *
        /// <summary>
        /// 汎用メッセージボックス表示メソッド
        /// </summary>
        /// <param name="message">表示メッセージ</param>
        /// <param name="title">表示タイトル</param>
        /// <param name="messageBoxButton">表示メッセージボックスボタン</param>
        /// <param name="messageBoxIcon">表示メッセージボックスアイコン</param>
        /// <param name="messageBoxDefaultButton">表示メッセージボックスデフォルトボタン</param>
        public static void ShowMessageBox(string message, string title,
            MessageBoxButtons messageBoxButton, MessageBoxIcon messageBoxIcon,
            MessageBoxDefaultButton messageBoxDefaultButton)
        {
            // Being static, the method always shows its box on the shared Instance. From another
            // thread it calls itself again through Invoke, which is synchronous, so the calling
            // thread waits until the user has closed the box.
            if (LiveMainFormIP.Instance.InvokeRequired == true)
            {
                LiveMainFormIP.Instance.Invoke(
                new DelegateShowMessageBox(ShowMessageBox),
                new object[] { message, title,
                    messageBoxButton, messageBoxIcon, messageBoxDefaultButton });
            }
            else
            {
                // The main form is activated and passed as owner, so the box appears in front of
                // it and is modal to it.
                LiveMainFormIP.Instance.Activate();
                MessageBox.Show(LiveMainFormIP.Instance, message, title,
                    messageBoxButton, messageBoxIcon, messageBoxDefaultButton);
            }
        }
        #endregion

        #region stillPicturePreservation
        private void stillPicturePreservation()
        {
            // The current thread's culture and UI culture are set to the configured culture before
            // any dialog or resource string is created, so the save dialog and the LocRM texts use
            // that language.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(SettingData.Instance.Culture);
            System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
            VideoImage selImage = null;
            // The unprocessed video image is used when _imageSaveType is 0, when it is 1 and a
            // cropping mode is active, or when the selected area has icon type "VI" with getTarget
            // 1. Every other case saves the decoded image.
            if (_imageSaveType == 0 ||
                (_imageSaveType == 1 &&
                 CroppingComponent.Instance.CroppingMode != CroppingComponent.CroppingModeType.None) ||
                (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))
            {
                selImage = uiaImageArea.GetVideoImage(uiaImageArea.SelectPositon);
            }
            else
            {
                selImage = uiaImageArea.GetVideoDecodeImage(uiaImageArea.SelectPositon);
            }
            if (selImage != null)
            {
                AsDateTime dateTime = selImage.PrintDateTime;
                // If the image has no timestamp, the current time is used for the proposed file
                // name.
                if (dateTime == null)
                {
                    // This value only feeds the proposed file name.
                    dateTime = Lorvolin.Bus.Asx.FW.DateLib.AsDateTime.FromNow();
                }
                // 画像保存ダイアログ生成
                SaveFileDialog saveFileDialogLiveMain = new SaveFileDialog();
                // Starts in the folder of the last file confirmed in this dialog, which is stored
                // back into _saveFileDialogSaveDirectory below.
                saveFileDialogLiveMain.InitialDirectory = _saveFileDialogSaveDirectory;
                // 年月日を入れる
                saveFileDialogLiveMain.FileName =
                    dateTime.LocalTime.Year.ToString("0000") +
                    dateTime.LocalTime.Month.ToString("00") +
                    dateTime.LocalTime.Day.ToString("00") +
                    dateTime.LocalTime.Hour.ToString("00") +
                    dateTime.LocalTime.Minute.ToString("00");

                // The proposed name is the four-digit local year followed by two-digit month, day,
                // hour, minute and second (month 1 becomes "01"), then the extension. JPEG is
                // chosen for _imageSaveType 0 and for "VI" areas with getTarget 1, BMP otherwise.
                // So a type 1 save with cropping active takes the unprocessed image yet writes it
                // as BMP. The same test is repeated at save time and must stay in step with this
                // one.
                if (_imageSaveType == 0 || 
                    (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))
                {
                    saveFileDialogLiveMain.FileName = saveFileDialogLiveMain.FileName + dateTime.LocalTime.Second.ToString("00") + ".jpg";
                    saveFileDialogLiveMain.DefaultExt = "jpg";
                    saveFileDialogLiveMain.Filter = LocRM.GetString("MF_ETC_FILETYPE") + "|*.jpg";
                }
                else
                {
                    saveFileDialogLiveMain.FileName = saveFileDialogLiveMain.FileName + dateTime.LocalTime.Second.ToString("00") + ".bmp";
                    saveFileDialogLiveMain.DefaultExt = "bmp";
                    saveFileDialogLiveMain.Filter = LocRM.GetString("MF_ETC_BMPFILETYPE") + "|*.bmp";
                }
                // AddExtension appends the default extension when the user types a name without
                // one, and OverwritePrompt makes the dialog ask before an existing file is
                // replaced.
                saveFileDialogLiveMain.AddExtension = true;
                saveFileDialogLiveMain.OverwritePrompt = true;
                saveFileDialogLiveMain.CheckPathExists = true;

                // Cancelling skips the save, but the dialog and image are still disposed below.
                if (saveFileDialogLiveMain.ShowDialog(this) == DialogResult.OK)
                {
                    bool fileExist = false;

                    try
                    {
                        // The directory is remembered as soon as the user confirms, even if the
                        // save then fails.
                        _saveFileDialogSaveDirectory = System.IO.Path.GetDirectoryName(saveFileDialogLiveMain.FileName);
                        // Whether the file already existed is recorded before writing. The error
                        // path then deletes only a file this save created, never one the user
                        // agreed to overwrite.
                        fileExist = System.IO.File.Exists(saveFileDialogLiveMain.FileName);
                        if (_imageSaveType == 0 || 
                        (uiaImageArea.SelectAreaInfo.iconType == "VI" && uiaImageArea.SelectAreaInfo.getTarget == 1))
                        {
                            selImage.Image.Save(saveFileDialogLiveMain.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else
                        {
                            selImage.Image.Save(saveFileDialogLiveMain.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        // Logs the equipment and camera IDs of the selected area;
                        // OperationLogWriterLap writes nothing when that camera ID is 0.
                        this.OperationLogWriterLap("OPE_LOG_IMG_SAVE", true, true, false);
                    }
                    catch (Exception ex)
                    {
                        // The failure is logged at Verbose level with only the exception message.
                        FW.APLogLib.APLog.Print("LiveMainForm", FW.APLogLib.APLog.LogLevel.Verbose, "mnuStillPicturePreservation_Click ex=" + ex.Message);
                        try
                        {
                            if (!fileExist)
                            {
                                // A failure of this cleanup delete is swallowed, so the save-error
                                // message is still shown.
                                System.IO.File.Delete(saveFileDialogLiveMain.FileName);
                            }
                        }
                        catch { }
                        // The error box goes through ShowMessageBox, so it is owned by the main
                        // form even when this runs off the UI thread.
                        ShowMessageBox(LocRM.GetString("MF_MSG_SAVE_ERR"),
                                       LocRM.GetString("MF_MSG_SAVE_TITLE"),
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Exclamation,
                                       MessageBoxDefaultButton.Button1);

                    }
                }
                // The dialog and the fetched image are disposed whether the user saved, cancelled,
                // or the save failed.
                saveFileDialogLiveMain.Dispose();
                saveFileDialogLiveMain = null;

                selImage.Image.Dispose();
            }
            else
            {
                // Without an image the same get-error text as printing is shown, but under the
                // save title.
                ShowMessageBox(LocRM.GetString("MF_MSG_IMAGE_GET_ERR"),
                                    LocRM.GetString("MF_MSG_SAVE_TITLE"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1);
            }
        }
        #endregion

        #region stillErrorMessage
        private void stillErrorMessage()
        {
            // Both fields hold resource keys, not text; the box is shown only when both keys are
            // non-empty.
            if (!string.IsNullOrEmpty(_stillErrorMessageCaption)
                && !string.IsNullOrEmpty(_stillErrorMessageText))
            {

                MessageBox.Show(LocRM.GetString(_stillErrorMessageText),
                    LocRM.GetString(_stillErrorMessageCaption),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
            // Both keys are cleared whether or not a box was shown, so each stored message appears
            // at most once.
            _stillErrorMessageCaption = string.Empty;
            _stillErrorMessageText = string.Empty;
        }
        #endregion

 
        #region <<<<<<<<<<<< 2013.06.20 魚眼歪み補正機能 ここから >>>>>>>>>>>>>
        #region SetFishEyeData
        // 魚眼歪み補正[SetFishEyeData]
        private void SetFishEyeData(int LiveMonitorIdx)
        {
            // Form表示補正間隔設定
            _fishEyeFormUpdateInterval = ConstantManager.Instance.GetAsInt("FishEyeControlUpdateInterval");
            
            // Form表示サイズ設定
            _fishEyeFormSize = ConstantManager.Instance.GetAsInt("FishEyeControlImageSize");
            
            // Form表示サイズ[max]設定
            _fishEyeFormSizeMax = ConstantManager.Instance.GetAsInt("FishEyeControl_MaxWindowSize");

            // Form表示サイズ[min]設定
            _fishEyeFormSizeMin = ConstantManager.Instance.GetAsInt("FishEyeControl_MinWindowSize");
            
            // 魚眼レンズ歪み補正最外周黒塗り指定
            uiaImageArea.FishEyeDecodeBlackEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeBlackEnable");

            // オプションチェック
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FishEye) == false)
            {
                // メニューの非表示化
                cmnFishEyeDecode.Visible = false;
                // Without the FishEye licence option, the fish-eye menu entries are hidden and the
                // live decode mode is set to None. The method then returns before the per-monitor
                // settings, so DistortionCorrectionMonitorEnable keeps whatever value it had.
                cmnFishEyeDisplay.Visible = false;
                cmnInstallationMethodDisplay.Visible = false;
                // ライブ歪み補正モードを設定
                uiaImageArea.FishEyeDecodeModeReg = (int)FishEyeDecodeModeReg.None;
                return;
            }
            // ライブ歪み補正モードを設定
            uiaImageArea.FishEyeDecodeModeReg = (int)SettingData.Instance.FishEyeDecodeModeReg;

            // 魚眼レンズ歪み補正設定無効フラグ取得
            int fishEyeDecodeLiveMonitorEnable = 0;
            // Only indexes 0 to 3 have a per-monitor setting. Any other index leaves the flag at
            // 0, which disables correction below unless the all-monitor check applies.
            switch (LiveMonitorIdx)
            {
                case 0:
                    fishEyeDecodeLiveMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor1Enable");
                    break;
                case 1:
                    fishEyeDecodeLiveMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor2Enable");
                    break;
                case 2:
                    fishEyeDecodeLiveMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor3Enable");
                    break;
                case 3:
                    fishEyeDecodeLiveMonitorEnable = ConstantManager.Instance.GetAsInt("FishEyeDecodeLiveMonitor4Enable");
                    break;
            }
            // すべて歪み補正実行中に対する対応（再生に対しては補正しない）For 起動直後
            if (_LiveMonitorIdx == (int)LiveMonitorType.AllMonitor ||
                _LiveMonitorIdx == (int)LiveMonitorType.AllMonitorFullScreen)
            {
                // This test reads the field _LiveMonitorIdx, not the LiveMonitorIdx parameter. For
                // the all-monitor and full-screen types, correction is enabled whatever the
                // per-monitor flag read above says.
                uiaImageArea.DistortionCorrectionMonitorEnable = true;
                return;
            }

            // 魚眼レンズライブ歪み補正設定
            if (fishEyeDecodeLiveMonitorEnable == 1)
            {
                // Only a configured value of exactly 1 enables correction; 0 or any other number
                // disables it.
                uiaImageArea.DistortionCorrectionMonitorEnable = true;
            }
            else
            {
                uiaImageArea.DistortionCorrectionMonitorEnable = false;
            }
        }
        #endregion
        #region DisplayFishEyeControl
        // 魚眼歪み補正[DisplayFishEyeControl]
        private void DisplayFishEyeControl(Point lastControlPoint, int lastContralSize)
        {
            // The update timer is stopped while the window is set up and restarted afterwards with
            // the fish-eye interval, so no tick fires during setup.
            FW.APLogLib.APLog.Print("LiveMainFormIP", FW.APLogLib.APLog.LogLevel.Verbose, "DisplayFishEyeControl()");
            // 魚眼 表示
            tmrImageUpdate.Enabled = false;
            // The window is created only while _fishEyeForm is null. Otherwise the call just
            // focuses the existing window and restarts the timer.
            if(_fishEyeForm == null)
            {
                // The UI culture is set before construction, so the new form loads its resources
                // in the configured language.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);
                _fishEyeForm = new FishEyeForm(uiaImageArea.ControlScale);
                // The handlers for area selection, crop-frame moves and closing are attached once,
                // when the window is created.
                _fishEyeForm.SelectAreaChanged += new FishEyeForm.SelectAreaChangedEventHandler(_fishEyeForm_SelectAreaChanged);
                _fishEyeForm.CropAreaMoving += new FishEyeForm.CropAreaMovingEventHandler(_fishEyeForm_CropAreaMoving);
                _fishEyeForm.CropAreaMoved += new FishEyeForm.CropAreaMovedEventHandler(_fishEyeForm_CropAreaMoved);
                _fishEyeForm.FormClosed += new FormClosedEventHandler(_fishEyeForm_FormClosed);
                _fishEyeForm.ClearCropInfo();
                _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
                _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;
                // イメージサイズ
                _fishEyeForm.ImageAreaSizeXML = (int)(_fishEyeFormSize * uiaImageArea.ControlScale);
                // Configured sizes are multiplied by ControlScale and truncated to int. For
                // example, 400 at scale 1.5 gives 600, and 333 at scale 1.25 gives 416.
                _fishEyeForm.ImageAreaSizeMaxXML = (int)(_fishEyeFormSizeMax * uiaImageArea.ControlScale);
                _fishEyeForm.ImageAreaSizeMinXML = (int)(_fishEyeFormSizeMin * uiaImageArea.ControlScale);
                // 魚眼Form表示位置
                _fishEyeForm.LastControlPoint = lastControlPoint;
                // 魚眼Formサイズ
                _fishEyeForm.LastControlSize = lastContralSize;
                // 魚眼Form表示
                _fishEyeForm.Show();
            }
            _fishEyeForm.Focus();
            // The interval is the FishEyeControlUpdateInterval value read by SetFishEyeData, so
            // that method must have run first for the configured interval to apply.
            tmrImageUpdate.Interval = _fishEyeFormUpdateInterval;
            tmrImageUpdate.Enabled = true;
            
        }
        #endregion
        #region UpdateFishEyeControl
        // 魚眼歪み補正[UpdateFishEyeControl]
        private void UpdateFishEyeControl(bool getType)
        {
            FW.APLogLib.APLog.Print("LiveMainFormIP", FW.APLogLib.APLog.LogLevel.Verbose, "UpdateFishEyeControl()");
            // _fishEyeForm is used without a null check, so this may only run while the window
            // exists. The previous frame is disposed first, so each update releases the bitmap it
            // replaces.
            if (_fishEyeForm.Image != null)
            {
                _fishEyeForm.Image.Dispose();
                _fishEyeForm.Image = null;
            }
            // The window follows the image area's current selection and crop number on every
            // update.
            _fishEyeForm.SelectPositon = uiaImageArea.SelectPositon;
            _fishEyeForm.SelectedCropNumber = uiaImageArea.FishEyeCropNumber;
            // 魚眼補正情報を取得
            ImageAreaUC.FishEyeReceiveModeType fishEyeReceiveModeType;
            ImageAreaUC.FishEyeDecodeModeType fishEyeDecodeMode;
            // A new image is drawn only when the selected pane receives live video in FishEyeCrop1
            // or FishEyeCrop4 mode. In any other mode the window is left without an image, since
            // the old one was released above.
            uiaImageArea.GetFishEyeMode(_fishEyeForm.SelectPositon, out fishEyeReceiveModeType, out fishEyeDecodeMode);
            // LIVE
            if (fishEyeReceiveModeType == ImageAreaUC.FishEyeReceiveModeType.Live)
            {
                // モードが魚眼表示の場合
                if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 ||
                    fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                {
                    // 切り出し枠の位置を更新（手動で動いてる場合は行わない）
                    if (getType && _fishEyeForm.MovingCropNumber == 0 &&
                        _fisheyeSmoothMovingFlag == 0 &&
                        !uiaImageArea.GetFishEyeSmoothMoving(_fishEyeForm.SelectPositon))
                    {
                        // Frame positions are rebuilt only when getType is true and no frame is
                        // being dragged or smoothly moving, so an automatic refresh never
                        // overwrites a move in progress.
                        _fishEyeForm.ClearCropInfo();
                        // 切り出し枠数取得
                        int cropMax = 0;
                        // FishEyeCrop1 gives one frame and FishEyeCrop4 gives four; frames are
                        // numbered from 1.
                        if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1)
                        {
                            cropMax = 1;
                        }
                        else if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                        {
                            cropMax = 4;
                        }
                        // 切り出し枠位置情報更新
                        for (int i = 1; i <= cropMax; i++)
                        {
                            // 切り出し枠位置情報取得
                            int cropControlPosX;
                            int cropControlPosY;
                            // 切り出し枠位置情報取得（魚眼Form）
                            if (uiaImageArea.GetFishEyeCropPosFishEyeControl(_fishEyeForm.SelectPositon, i,
                                _fishEyeForm.ImageAreaSize.Width,
                                _fishEyeForm.ImageAreaSize.Height,
                                out cropControlPosX, out cropControlPosY))
                            {
                                // A frame is added only when its position could be obtained, so
                                // the form may end up with fewer frames than cropMax.
                                Point cropPos = new Point(cropControlPosX, cropControlPosY);
                                // 切り出し枠位置設定
                                _fishEyeForm.AddCropInfo(i, cropPos);
                            }
                        }
                    }

                    // 切り出し Form
                    VideoImage selImageBmpFish = uiaImageArea.GetVideoFishEyeDecodeImage(_fishEyeForm.SelectPositon, _fishEyeForm.ImageAreaSize.Width);
                    // The image is cloned for the window and the fetched original disposed, so the
                    // window owns its own copy, which the next update disposes.
                    if (selImageBmpFish != null)
                    {
                        // 画面再描画
                        _fishEyeForm.Image = (Image)selImageBmpFish.Image.Clone();
                        selImageBmpFish.Image.Dispose();
                        _fishEyeForm.UpdateImage();
                    }
                }
            }
            // The close countdown advances on every update, including updates that drew nothing.
            _fishEyeFormCloseCount = CheckDisplayFishEye(_fishEyeFormCloseCount);
        }
        #endregion
        #region CheckDisplayFishEye
        // 魚眼歪み補正[CheckDisplayFishEye]
        private int CheckDisplayFishEye(int closeCount)
        {
            // Returns the new countdown; when no fish-eye window exists, the count comes back
            // unchanged.
            if (_fishEyeForm != null)
            {
                FW.APLogLib.APLog.Print("LiveMainFormIP", FW.APLogLib.APLog.LogLevel.Verbose, "CheckDisplayFishEye() count=" + closeCount);
                // 魚眼Form表示チェック
                int positon = uiaImageArea.SelectPositon;
                ImageAreaUC.FishEyeReceiveModeType fishEyeReceiveModeType;
                ImageAreaUC.FishEyeDecodeModeType fishEyeDecodeMode;
                uiaImageArea.GetFishEyeMode(positon, out fishEyeReceiveModeType, out fishEyeDecodeMode);
                if (fishEyeReceiveModeType == ImageAreaUC.FishEyeReceiveModeType.Live)
                {
                    // While the selected pane shows a live FishEyeCrop1 or FishEyeCrop4 image, the
                    // count is held at 3.
                    if (fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop1 ||
                        fishEyeDecodeMode == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4)
                    {
                        // 魚眼歪み補正でカウントアップ止める
                        closeCount = 3;
                    }
                    else
                    {
                        // カウントダウン
                        if (closeCount == 0 || uiaImageArea.Sequence)
                        {
                            // Otherwise each call lowers the count, and the window closes when the
                            // count reaches 0, or at once in sequence mode. From 3 the count goes
                            // 2, 1, 0 and the window closes on the fourth call, after which the
                            // count is reset to 3.
                            FW.APLogLib.APLog.Print("LiveMainFormIP", FW.APLogLib.APLog.LogLevel.Verbose, "CheckDisplayFishEye() Close");
                            _fishEyeForm.Close();
                            closeCount = 3;
                        }
                        else
                        {
                            closeCount--;
                        }
                    }
                }
                else
                {
                    // カウントダウン
                    if (closeCount == 0 || uiaImageArea.Sequence)
                    {
                        // Same countdown as above when the selected pane is not in live receive
                        // mode at all.
                        FW.APLogLib.APLog.Print("LiveMainFormIP", FW.APLogLib.APLog.LogLevel.Verbose, "CheckDisplayFishEye() Close");
                        _fishEyeForm.Close();
                        closeCount = 3;
                    }
                    else
                    {
                        closeCount--;
                    }
                }
            }
            return closeCount;
        }
        #endregion
        #endregion <<<<<<<<<<<< 2013.06.20 魚眼歪み補正機能 ここまで >>>>>>>>>>>>>
        #region *** OperationLogWriterLap ***
        /// <summary>
        /// OperationLogWriterラッパメソッド（直接OperationLogWriter.Write()を呼び出してはいけません。）
        /// </summary>
        /// <param name="logMasseg">操作ログメッセージ</param>
        /// <param name="equipment">true:操作ログに機器情報を記録</param>
        /// <param name="camera">true:操作ログにカメラ情報を記録</param>
        /// <param name="allInfo">true:全機器情報を記録</param>
        /// <param name="selectUserName">true:名前情報を記録</param>
        private void OperationLogWriterLap(
            // ログメッセージ
            string logMasseg,
            // 機器
            bool equipment = false,
            // カメラ
            bool camera = false,
            // 全機器
            bool allInfo = false,
            // 名前情報付加
            bool selectUserName = false)
        {
            // IDs start at 0, so an ID that was not requested is logged as 0.
            int equipmentID = 0;
            int camaraID = 0;
            string formID = "";

            // フルスクリーンの場合
            if (_LiveMonitorIdx == (int)LiveMonitorType.AllMonitorFullScreen)
            {
                // Full screen logs a resource-key form ID and the multi-screen form logs
                // OPELOG_FORM_MAIN; panel screens log an empty form ID.
                formID = "OPE_LOG_FORMNAME_FULLSCREEN";
            }
            // マルチ画面の場合
            else if (_LiveMonitorIdx == (int)LiveMonitorType.AllMonitor)
            {
                formID = OPELOG_FORM_MAIN;
            }
            // パネル画面の場合
            else
            {
                // パネル画面のため記載せず
                formID = "";
            }
            // 全機器選択
            if (allInfo != false)
            {
                // 表示されている機器カメラ分記録
                foreach (ImageAreaUC.ImageInfo displayedInfo in uiaImageArea.DisplayedImageInfoInfo)
                {
                    // One entry is written per displayed image, and the IDs are reset first so one
                    // entry's values never carry into the next. In this mode a camera ID of 0 does
                    // not stop the entry.
                    equipmentID = 0;
                    camaraID = 0;
                    // 機器情報
                    if (equipment != false)
                    {
                        equipmentID = displayedInfo.equipmentID;
                    }
                    // カメラ情報
                    if (camera != false)
                    {
                        camaraID = displayedInfo.cameraID;
                    }
                    // オペレーションログの記録
                    // 名前情報を付加
                    if (selectUserName != false)
                    {
                        // With selectUserName, the five-argument overload is called with an empty
                        // string as its last argument; otherwise the four-argument one is used.
                        OperationLogWriter.Write(logMasseg, equipmentID, camaraID, formID, string.Empty);
                    }
                    else
                    {
                        OperationLogWriter.Write(logMasseg, equipmentID, camaraID, formID);
                    }
                }
            }
            else
            {
                // 機器情報
                if (equipment != false)
                {
                    // In single-entry mode the IDs come from the currently selected area.
                    equipmentID = uiaImageArea.SelectAreaInfo.equipmentID;
                }
                // カメラ情報
                if (camera != false)
                {
                    camaraID = uiaImageArea.SelectAreaInfo.cameraID;
                    // カメラIDが“存在しない”場合、操作ログ記録しない。
                    if (camaraID == 0)
                    {
                        // When camera info is requested and the selected area has camera ID 0,
                        // nothing is logged, even if equipment info was requested too.
                        return;
                    }
                }
                // オペレーションログの記録
                // 名前情報を付加
                if (selectUserName != false)
                {
                    OperationLogWriter.Write(logMasseg, equipmentID, camaraID, formID, string.Empty);
                }
                else
                {
                    OperationLogWriter.Write(logMasseg, equipmentID, camaraID, formID);
                }
            }
        }
        #endregion

        #endregion
    }
}
