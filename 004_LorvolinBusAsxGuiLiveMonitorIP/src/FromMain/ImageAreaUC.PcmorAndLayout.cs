/*
 * Manages per-cell settings of the live monitor control's video ActiveX objects and the grid
 * arithmetic behind them. Most camera-driven methods walk _area to find the entry for a camera ID,
 * turn that entry's index into a cell number through GetAreaNo(_areaMode), and act on the
 * IVideoActiveX that GetIVideoActiveXOfSpecifiedArea returns for the cell: checking PCMOR
 * conditions, showing PCMOR text, or starting initial MOR learning. GetAreaNo, ConvertScreenCount
 * and GetAreaLayoutType translate an AreaModeType into the numeric codes and cell lists that
 * _screenComponent works with. GetLineCountAndCellCount and GetImageAreaSize turn image counts
 * into a display size that SetDistortionCorrectionEnable compares with a cell's size. Other
 * members send a snapshot to the MainAPRemoteObject client, look up equipment models through
 * PermissionController and ASDB, and read motion threshold constants with range fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    #region ImageAreaUC
    /// <summary>
    /// ライブモニタ画面エリア UserControl
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region メソッド

        #region CheckAreaPCMORCondition
        /// <summary>
        /// PCMORチェック
        /// </summary>
        /// <param name="cameraId">CameraID</param>
        /// <returns></returns>
        public bool CheckAreaPCMORCondition(int cameraId, out Dictionary<int, List<int>> errAreaNoList)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CheckAreaPCMORCondition()");
            // ret starts true, so a camera with no matching area, or a matched cell with no
            // ActiveX or with PCMOR disabled, returns true with both error lists empty.
            var ret = true;
            IVideoActiveX ivideoactivex;
            var cameraPosition = 0;
            // On return errAreaNoList always holds keys 1 and 2. Key 1 receives the cell that
            // fails the image-format check and key 2 the cell that fails the resolution check. At
            // most one cell is added in total, because the loop ends at the first matching area.
            errAreaNoList = new Dictionary<int, List<int>>();
            errAreaNoList.Add(1, new List<int>());
            errAreaNoList.Add(2, new List<int>());

            // cameraPosition counts the _area entries before the first one showing cameraId, so
            // when the match is found it equals that entry's index in _area.
            foreach (AreaInfo info in _area)
            {
                if (info.imageInfo.cameraID == cameraId)
                {
                    // The index is accepted as a cell number only if it appears in the current
                    // mode's cell list. For example, index 3 with the list {0, 3, 7, 11} gives
                    // cell 3, while index 1 with the same list is not found and leaves cellNo at
                    // 0.
                    int[] cellNoList = GetAreaNo(_areaMode);
                    int cellNo = 0;
                    foreach (int posi in cellNoList)
                    {
                        if (cameraPosition == posi)
                        {
                            cellNo = posi;
                            break;
                        }
                    }
                    // The ActiveX is fetched for the resolved cell number, not for the _area
                    // index, so both lookups must agree on numbering for the right cell to be
                    // checked.
                    ivideoactivex = GetIVideoActiveXOfSpecifiedArea(cellNo);

                    // Breaking here keeps ret true: a cell that cannot run PCMOR is not reported
                    // as an error.
                    if (ivideoactivex == null || ivideoactivex.PcMorEnable == false)
                    {
                        break;
                    }
                    // Image format is checked before resolution and each failure breaks out at
                    // once, so a cell is reported under key 1 or key 2 but never under both.
                    ret = PCMORComponent.Instance.CheckPCMORConditionFromImageFormat(ivideoactivex);
                    if (!ret)
                    {
                        errAreaNoList[1].Add(cellNo);
                        break;
                    }

                    // Reached only when the format check passed; a false result here puts the cell
                    // under key 2.
                    ret = PCMORComponent.Instance.CheckPCMORConditionFromResolution(ivideoactivex);
                    if (!ret)
                    {
                        errAreaNoList[2].Add(cellNo);
                        break;
                    }
                    // Only the first area showing this camera is examined, even if the same camera
                    // ID appears in further entries of _area.
                    break;
                }
                cameraPosition++;
            }

            return ret;

        }
        #endregion

        #region CheckPCMORAllAreaEnable
        /// <summary>
        /// PCMORの実行指示が可能かどうか判定
        /// </summary>
        /// <returns></returns>
        public bool CheckPCMORAllAreaEnable()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "CheckPCMORAllAreaEnable()");
            // Returns true as soon as any cell of the current mode has an ActiveX whose
            // PCMORLearnStat is not -1. It returns false when every cell either has no ActiveX or
            // reports -1.
            var ret = false;
            int[] cellNoList = GetAreaNo(_areaMode);
            IVideoActiveX ivideoactivex;
            foreach (int posi in cellNoList)
            {
                // Unlike the camera-driven methods, this one walks the cell numbers of the current
                // mode directly, so cells outside the mode's list are never consulted.
                ivideoactivex = GetIVideoActiveXOfSpecifiedArea(posi);
                if (ivideoactivex != null)
                {
                    if (ivideoactivex.PCMORLearnStat != -1)
                    {
                        // 条件を満たした場合
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region PCMORTextDisplay
        /// <summary>
        /// ライブ画面上にPCMOR学習モード中メッセージを表示
        /// </summary>
        /// <param name="txtType"></param>
        /// <param name="cameraId"></param>
        /// <param name="txtPosition"></param>
        /// <param name="culture"></param>
        public void PCMORTextDisplay(int txtType, int cameraId, int txtPosition, string culture)
        {
            IVideoActiveX ivideoactivex = null;
            int cellNo = 0;
            int x = 0;
            int y = 0;
            string str = "";
            // Converts the CameraTextPositionType value into x and y coordinates; SetTitle later
            // receives both these coordinates and the raw txtPosition value.
            ChageCameraTextPositionType((CameraTextPositionType)txtPosition, out x, out y);

            // 表示メッセージを設定
            str = PCMORComponent.Instance.GetDispText(txtType, culture);

            // Here the cell number is the plain index of the matching entry in _area; there is no
            // lookup through GetAreaNo as in CheckAreaPCMORCondition and PCMORLearnInitialization.
            foreach (AreaInfo info in _area)
            {
                if (info.imageInfo.cameraID == cameraId)
                {
                    // アクティブX取得
                    ivideoactivex = GetIVideoActiveXOfSpecifiedArea(cellNo);
                    // When the matching cell has no ActiveX the loop stops and no message is shown
                    // for this camera.
                    if (ivideoactivex == null)
                    {
                        break;
                    }
                    // タイトルの表示
                    ivideoactivex.SetTitle(4, str, x, y, txtPosition, this.Font.Name, 16, 16777215, 0, 0);
                    // MORテキスト表示を有効化
                    ivideoactivex.MorTextEnable = true;
                    // Returns after the first matching area. If the camera is not shown in any
                    // area, the loop runs out and nothing is drawn.
                    return;
                }
                cellNo++;
            }

        }
        #endregion

        #region GetAreaNo
        /// <summary>
        /// モードに応じてセルのNOを返却する
        /// </summary>
        /// <returns></returns>
        public int[] GetAreaNo(AreaModeType areaMode)
        {

            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "GetAreaNo()");
            int[] ret = null;

            // Each mode maps to the list of cell numbers it occupies. OneMode yields only the
            // selected position, EightA/B/C, TwelveA/B, ThirteenA/B and HimaMode use fixed lists,
            // and all other modes ask _screenComponent with a numeric code. These codes are the
            // same ones ConvertScreenCount produces, for example TwoAMode gives 201, FourAMode 401
            // and NineEtcMode 999.
            switch (areaMode)
            {
                case AreaModeType.OneMode:
                    {
                        // _selectPositon is the single cell used in one-image mode, so the list
                        // always has exactly one element here.
                        ret = new int[] { this._selectPositon };
                        break;
                    }
                case AreaModeType.TwoAMode:
                    {
                        // The three-digit codes encode the image count followed by the variant, so
                        // TwoAMode and TwoBMode ask for 201 and 202.
                        ret = this._screenComponent.GetAreaNo(201);
                        break;
                    }
                case AreaModeType.TwoBMode:
                    {
                        ret = this._screenComponent.GetAreaNo(202);
                        break;
                    }
                case AreaModeType.FourMode:
                    {
                        ret = this._screenComponent.GetAreaNo(4);
                        break;
                    }
                case AreaModeType.FourAMode:
                    {
                        ret = this._screenComponent.GetAreaNo(401);
                        break;
                    }
                case AreaModeType.FourBMode:
                    {
                        ret = this._screenComponent.GetAreaNo(402);
                        break;
                    }
                case AreaModeType.FourCMode:
                    {
                        ret = this._screenComponent.GetAreaNo(403);
                        break;
                    }
                case AreaModeType.FourDMode:
                    {
                        ret = this._screenComponent.GetAreaNo(404);
                        break;
                    }
                case AreaModeType.FourEMode:
                    {
                        ret = this._screenComponent.GetAreaNo(405);
                        break;
                    }
                case AreaModeType.FourMMode:
                    {
                        ret = this._screenComponent.GetAreaNo(406);
                        break;
                    }
                // FiveMode and FiveAMode share code 5 and therefore receive the same cell list.
                case AreaModeType.FiveMode:
                case AreaModeType.FiveAMode:
                    {
                        ret = this._screenComponent.GetAreaNo(5);
                        break;
                    }
                case AreaModeType.SixAMode:
                    {
                        ret = this._screenComponent.GetAreaNo(601);
                        break;
                    }
                case AreaModeType.SixBMode:
                    {
                        ret = this._screenComponent.GetAreaNo(602);
                        break;
                    }
                case AreaModeType.SixMode:
                    {
                        ret = this._screenComponent.GetAreaNo(6);
                        break;
                    }
                case AreaModeType.SixCMode:
                    {
                        ret = this._screenComponent.GetAreaNo(603);
                        break;
                    }
                case AreaModeType.EightAMode:
                    {
                        // The fixed lists are written out in full here rather than fetched from
                        // _screenComponent; changing a layout for these modes means editing these
                        // arrays.
                        ret = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                        break;
                    }
                case AreaModeType.EightBMode:
                    {
                        // Some fixed lists contain the constants SD_REC_ON_STATE_FLAG and
                        // MIN_TIMER_INTERVAL in place of a literal, so those entries take whatever
                        // value those constants hold and change if the constants change.
                        ret = new int[] { 0, 3, 7, 11, 12, 13, SD_REC_ON_STATE_FLAG, 15 };
                        break;
                    }
                case AreaModeType.EightCMode:
                    {
                        ret = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                        break;
                    }
                case AreaModeType.NineMode:
                    {
                        ret = this._screenComponent.GetAreaNo(9);
                        break;
                    }
                case AreaModeType.NineEtcMode:
                    {
                        ret = this._screenComponent.GetAreaNo(999);
                        break;
                    }
                case AreaModeType.TwelveAMode:
                    {
                        ret = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                        break;
                    }
                case AreaModeType.TwelveBMode:
                    {
                        ret = new int[] { 0, 1, 2, 3, 8, 9, MIN_TIMER_INTERVAL, 11, 16, 17, 18, 19 };
                        break;
                    }
                case AreaModeType.ThirteenAMode:
                    {
                        ret = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, SD_REC_ON_STATE_FLAG, 15 };
                        break;
                    }
                case AreaModeType.ThirteenBMode:
                    {
                        ret = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                        break;
                    }
                case AreaModeType.SixteenMode:
                    {
                        ret = this._screenComponent.GetAreaNo(16);
                        break;
                    }
                case AreaModeType.TwentyFiveMode:
                    {
                        ret = this._screenComponent.GetAreaNo(25);
                        break;
                    }
                case AreaModeType.ThirtySixMode:
                    {
                        ret = this._screenComponent.GetAreaNo(36);
                        break;
                    }
                case AreaModeType.FortyNineMode:
                    {
                        ret = this._screenComponent.GetAreaNo(49);
                        break;
                    }
                case AreaModeType.SixtyFourMode:
                    {
                        ret = this._screenComponent.GetAreaNo(64);
                        break;
                    }
                case AreaModeType.HimaMode:
                    {
                        ret = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, SD_REC_ON_STATE_FLAG, 15, 16, 17, 18, 19 };
                        break;
                    }
                case AreaModeType.ThreeAMode:
                    {
                        ret = this._screenComponent.GetAreaNo(301);
                        break;
                    }
                case AreaModeType.ThreeBMode:
                    {
                        ret = this._screenComponent.GetAreaNo(302);
                        break;
                    }
                case AreaModeType.ThreeCMode:
                    {
                        ret = this._screenComponent.GetAreaNo(303);
                        break;
                    }
                case AreaModeType.SevenMode:
                    {
                        ret = this._screenComponent.GetAreaNo(7);
                        break;
                    }
                case AreaModeType.SevenAMode:
                    {
                        ret = this._screenComponent.GetAreaNo(701);
                        break;
                    }
                case AreaModeType.TenMode:
                    {
                        ret = this._screenComponent.GetAreaNo(10);
                        break;
                    }
                case AreaModeType.ThirteenMode:
                    {
                        ret = this._screenComponent.GetAreaNo(13);
                        break;
                    }
                // A mode not listed here yields null after a trace log, so callers that iterate
                // the result rely on the mode being one of the cases above.
                default:
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "AcquiresSlowestAreaTime() ERROR");
                        ret = null;
                        break;
                    }
            }

            return ret;
        }
        #endregion

        #region SendSnapShot

        /// <summary>
        /// スナップショットを送信する
        /// </summary>
        /// <param name="snapShotImage">スナップショットの映像</param>
        /// <param name="cameraId">カメラid</param>
        public void SendSnapShot(VideoImage snapShotImage, int cameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "SendSnapShot()");
            byte[] imgByte = null;

            // convert Image to byte[]
            if (snapShotImage != null && snapShotImage.Image != null)
            {
                // ImageConverter turns the Image into a byte array. The image is disposed
                // immediately afterwards, so the caller's VideoImage.Image cannot be used once
                // this method has run.
                ImageConverter conv = new ImageConverter();
                imgByte = (byte[])conv.ConvertTo(snapShotImage.Image, typeof(byte[]));
                snapShotImage.Image.Dispose();
            }

            //  return GetSnapShotResult object for MainAP
            GetSnapShotResult result = new GetSnapShotResult(imgByte, cameraId);

            // The notification is sent only if a remote client named MainAPRemoteObject is
            // registered; otherwise the snapshot is dropped without any error.
            if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
            {
                ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifySnapShotResult(result);
            }

            if (null != imgByte)
            {
                imgByte.Initialize();
            }

        }

        #endregion SendSnapShot

        #region PCMOR初期学習前画像サイズチェック実行メソッド

        /// <summary>
        /// PCMOR初期学習前画像サイズチェック実行メソッド
        /// </summary>
        /// <param name="cameraId">CameraID</param>
        public void PCMORLearnInitialization(int cameraId)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "PCMORLearnInitialization()");
            IVideoActiveX ivideoactivex;
            // cameraPosition becomes the _area index of the first entry showing cameraId, exactly
            // as in CheckAreaPCMORCondition.
            int cameraPosition = 0;

            foreach (AreaInfo info in _area)
            {
                if (info.imageInfo.cameraID == cameraId)
                {
                    // Uses the same index-to-cell lookup as CheckAreaPCMORCondition: an index that
                    // is not in the mode's list falls back to cell 0.
                    int[] cellNoList = GetAreaNo(_areaMode);
                    int cellNo = 0;
                    foreach (int posi in cellNoList)
                    {
                        if (cameraPosition == posi)
                        {
                            cellNo = posi;
                            break;
                        }
                    }
                    ivideoactivex = GetIVideoActiveXOfSpecifiedArea(cellNo);

                    // Learning starts only when the cell has an ActiveX, PCMOR is enabled,
                    // MORInitialLearnMode equals 2, the raw image is wider and taller than 100
                    // pixels, and its size differs from the last learned size. Because && binds
                    // tighter than ||, the final test is one clause: width and height must both
                    // match the stored values to skip, so a change in either one starts learning
                    // again.
                    if (ivideoactivex == null || ivideoactivex.PcMorEnable == false || ivideoactivex.MORInitialLearnMode != 2 || ivideoactivex.RawImageWidth <= 100 || ivideoactivex.RawImageHeight <= 100 ||
                        ivideoactivex.RawImageWidth == ivideoactivex.prevMorLearnImageWidth &&
                        ivideoactivex.RawImageHeight == ivideoactivex.prevMorLearnImageHeight)
                    {
                        break;
                    }

                    // Logs the raw resolution that is about to be learned.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "解像度：" + ivideoactivex.RawImageWidth.ToString() + " × " + ivideoactivex.RawImageHeight.ToString());

                    // The size is stored after learning starts, so the next call at the same
                    // resolution is skipped. For example, after learning at 1920 × 1080 a later
                    // 1920 × 1080 frame does nothing, while a change to 1280 × 720 starts a new
                    // learn.
                    ivideoactivex.StartMORInitialLearn();
                    ivideoactivex.prevMorLearnImageWidth = ivideoactivex.RawImageWidth;
                    ivideoactivex.prevMorLearnImageHeight = ivideoactivex.RawImageHeight;

                    // Only the first area showing the camera is handled; a camera that appears in
                    // no area leaves every ActiveX untouched.
                    return;
                }
                cameraPosition++;
            }
        }
        #endregion

        #region GetEquipmentModelFromCameraID
        /// <summary>カメラIDから機種モデル情報を取得します。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>機種モデル情報</returns>
        private EquipmentModel GetEquipmentModelFromCameraID(int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.GetCameraName()");
            // The camera-info command must be permitted and its commandInfo must report SUCCESSFUL
            // before ASDB is queried. Camera ID 0 is never looked up, and a failure at any step
            // returns null.
            CommandInfo commandInfo;

            // コマンド権限チェック欠陥の修正
            if (PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInfo))
            {
                if (commandInfo != null &&
                    commandInfo.CommandStatus == CommandStatus.SUCCESSFUL)
                {
                    CameraModel cameraModel = null;
                    if (cameraId != 0
                        && ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref cameraModel) == (int)Result.SUCCESS)
                    {
                        // The camera record names its equipment, and GetEquipmentModel then loads
                        // that model after its own permission check. The camera is added to the
                        // model's CameraList under its ChannelId, so the caller receives the
                        // equipment with this camera attached.
                        EquipmentModel equipmentModel = GetEquipmentModel(cameraModel.EquipmentId);
                        if (null != equipmentModel)
                        {
                            equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                            return equipmentModel;
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region GetEquipmentModel
        /// <summary>機種情報を取得します。
        /// </summary>
        /// <param name="equipmentId">機種ID</param>
        /// <returns>機種モデル</returns>
        private EquipmentModel GetEquipmentModel(int equipmentId)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainFormIP.GetEquipmentName()");
            CommandInfo commandInfo;

            // コマンド権限チェック欠陥の修正
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInfo);
            // The decision rests only on commandInfo being non-null and reporting
            // CommandStatus.SUCCESSFUL.
            if (commandInfo != null &&
                commandInfo.CommandStatus == CommandStatus.SUCCESSFUL)
            {
                EquipmentModel equiModel = null;
                // Returns the model only when ASDB reports Result.SUCCESS; any other result, or a
                // refused command, gives null.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equiModel) == (int)Result.SUCCESS)
                {
                    return equiModel;
                }
            }
            return null;
        }
        #endregion

        #region SetDistortionCorrectionEnable
        /// <summary>
        /// 歪曲補正表示有効/無効をIVideoActiveXに設定します。
        /// </summary>
        /// <param name="cellNo">セル番号</param>
        /// <param name="iVideoActiveX">IVideoActiveX</param>
        private void SetDistortionCorrectionEnable(int cellNo, IVideoActiveX iVideoActiveX)
        {
            // The size test below runs only while _distortionCorrectionMonitorEnable is set;
            // otherwise every call turns correction off for the given ActiveX.
            if (!_distortionCorrectionMonitorEnable)
            {    // 端末設定の歪曲補正を表示の無効化
                iVideoActiveX.DistortionCorrectionEnable = false;
                return;
            }

            double dispAreaWidth = 0;
            double dispAreaHeight = 0;

            //画像表示エリアの大きさを取得する。
            GetImageAreaSize(out dispAreaWidth, out dispAreaHeight);

            // Correction is turned on only when the cell is at least half the display area in both
            // width and height. For example, with a 1280 × 960 display area, a 640 × 480 cell
            // turns it on, while a 639 × 960 cell turns it off. cellNo must be a valid index into
            // _area.
            if (!((_area[cellNo].width < dispAreaWidth / 2) ||
                (_area[cellNo].height < dispAreaHeight / 2)))
            {    // 歪み補正可能スイッチが有効の場合
                iVideoActiveX.DistortionCorrectionEnable = true;
            }
            else
            {
                iVideoActiveX.DistortionCorrectionEnable = false;
            }

        }
        #endregion
        #region GetImageAreaSize
        /// <summary>
        /// 表示エリアの大きさを取得します。
        /// セル内のアスペクト保持した状態の表示エリアの大きさを取得します。
        /// </summary>
        /// <param name="dispAreaWidth">表示エリアの計算用変数</param>
        /// <param name="dispAreaHeight">表示エリアの計算用変数</param>
        /// <returns>表示エリアの大きさ</returns>
        private double GetImageAreaSize(out double dispAreaWidth, out double dispAreaHeight)
        {
            // The single-cell size comes from the grid for _imageCount; the total comes from
            // multiplying that cell size by the grid for _parentimageCount. The result is
            // therefore the area that a parent grid of such cells would fill.
            int imgWidth = 0;
            int imgHeight = 0;

            // 画像表示エリアサイズ - 修正対象領域選択線分の算出
            // コントロール表示エリアサイズ
            int formWidth = this.Size.Width;
            int formHeight = this.Size.Height;
            int widthSelectLineCount = 2;             // レイアウト線幅分の横方向
            int heightSelectLineCount = 2;            // レイアウト線幅分の縦方向
            int widthCellCount = 1;                   // 最大表示可能な横方向の画像表示個数
            // These starting values are replaced by the out arguments of the next call.
            int heightCellCount = 1;                  // 最大表示可能な縦方向の画像表示個数

            //各表示モード毎の線幅数、セルを取得
            GetLineCountAndCellCount(this._imageCount, out widthSelectLineCount, out heightSelectLineCount
                , out widthCellCount, out heightCellCount);
            // アスペクト保持した状態で表示可能な横縦の最大サイズを算出
            // （対象エリアサイズ / 最大表示可能な画像表示個数 ）
            CalculateRatioOfThreeFour((formWidth - (2 * widthSelectLineCount)) / widthCellCount,
                    (formHeight - (2 * heightSelectLineCount)) / heightCellCount,
                    ref imgWidth, ref imgHeight);

            //各表示モード毎の線幅数、セルを取得
            GetLineCountAndCellCount(this._parentimageCount, out widthSelectLineCount, out heightSelectLineCount
                , out widthCellCount, out heightCellCount);

            // Example: a 1284 × 964 control with _imageCount 4 uses 3 lines and 2 cells each way.
            // CalculateRatioOfThreeFour therefore gets the bounds (1284 − 6) / 2 = 639 and (964 −
            // 6) / 2 = 479, using integer division and two pixels per line. With _parentimageCount
            // 1 the display area is simply that fitted cell size.
            dispAreaWidth = ((double)imgWidth * (double)widthCellCount);
            // The return value is the product of these two outputs, that is the display area in
            // square pixels.
            dispAreaHeight = ((double)imgHeight * (double)heightCellCount);

            // （画像表示領域横サイズ * 横表示画像枚数） * （画像表示領域縦サイズ * 縦表示画像枚数）を返却する
            return (((double)imgWidth * (double)widthCellCount) * ((double)imgHeight * (double)heightCellCount));
        }
        #endregion
        #region GetLineCountAndCellCount
        /// <summary>
        /// 各表示ユニット毎の縦横線数
        /// </summary>
        /// <param name="areaCount">各モードの画像表示数</param>
        /// <param name="widthSelectLineCount">横方向の選択線の数（仕切り線・セル間含む）</param>
        /// <param name="heightSelectLineCount">縦方向の選択線の数（仕切り線・セル間含む）</param>
        /// <param name="widthCellCount">横方向のセルの数</param>
        /// <param name="heightCellCount">縦方向のセルの数</param>
        private void GetLineCountAndCellCount(int areaCount, out int widthSelectLineCount, out int heightSelectLineCount
            , out int widthCellCount, out int heightCellCount)
        {
            // In every branch the line count equals the cell count plus one in each direction; for
            // example, 9 images use a 3 × 3 grid with 4 lines each way. For counts 3, 4, 6 and 7
            // the grid is chosen from the _areaMode field, not from areaCount, so the current mode
            // of this control decides the layout.
            switch (areaCount)
            {
                case 1:
                    {
                        widthSelectLineCount = 2;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 2;        // レイアウト線幅分の縦方向
                        widthCellCount = 1;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 1;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                // Two images are laid out on a 2 × 2 grid, so each cell is bounded by half the
                // width and half the height of the control.
                case 2:
                    {
                        widthSelectLineCount = 3;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 3;        // レイアウト線幅分の縦方向
                        widthCellCount = 2;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 2;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                // Five images are laid out on a 3 × 3 grid.
                case 5:
                    {
                        widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                        widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                case 3:
                    {
                        // ThreeAMode and ThreeBMode use a 3 wide by 2 high grid; every other
                        // three-image mode uses 3 × 3.
                        if (this._areaMode == AreaModeType.ThreeAMode || this._areaMode == AreaModeType.ThreeBMode)
                        {
                            widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 3;        // レイアウト線幅分の縦方向
                            widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 2;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else
                        {
                            widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                            widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                        }
                    }
                    break;
                case 6:
                    {
                        // Count 6 has three grids: 3 wide by 2 high for SixMode and SixBMode, 2 by
                        // 3 for SixAMode or for any other mode when _liveIPIndex is non-zero, and
                        // 4 by 3 in the remaining case.
                        if (this._areaMode == AreaModeType.SixMode || this._areaMode == AreaModeType.SixBMode)
                        {
                            widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 3;        // レイアウト線幅分の縦方向
                            widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 2;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else if (this._areaMode == AreaModeType.SixAMode)
                        {
                            widthSelectLineCount = 3;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                            widthCellCount = 2;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else if (this._liveIPIndex != 0)
                        {
                            widthSelectLineCount = 3;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                            widthCellCount = 2;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else
                        {
                            widthSelectLineCount = 5;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                            widthCellCount = 4;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                        }
                    }
                    break;
                case 4:
                    {
                        // FourEMode uses a 4 × 4 grid and FourMMode 3 wide by 2 high; every other
                        // four-image mode uses 2 × 2.
                        if (this._areaMode == AreaModeType.FourEMode)
                        {
                            widthSelectLineCount = 5;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 5;        // レイアウト線幅分の縦方向
                            widthCellCount = 4;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 4;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else if (this._areaMode == AreaModeType.FourMMode)
                        {
                            widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 3;        // レイアウト線幅分の縦方向
                            widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 2;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else
                        {
                            widthSelectLineCount = 3;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 3;        // レイアウト線幅分の縦方向
                            widthCellCount = 2;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 2;              // 最大表示可能な縦方向の画像表示個数
                        }
                    }
                    break;
                case 9:
                    {
                        widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                        widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                case 7:
                    {
                        // SevenMode uses a 4 × 4 grid; every other seven-image mode uses 3 × 3.
                        if (this._areaMode == AreaModeType.SevenMode)
                        {
                            widthSelectLineCount = 5;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 5;        // レイアウト線幅分の縦方向
                            widthCellCount = 4;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 4;              // 最大表示可能な縦方向の画像表示個数
                        }
                        else
                        {
                            widthSelectLineCount = 4;         // レイアウト線幅分の横方向
                            heightSelectLineCount = 4;        // レイアウト線幅分の縦方向
                            widthCellCount = 3;               // 最大表示可能な横方向の画像表示個数
                            heightCellCount = 3;              // 最大表示可能な縦方向の画像表示個数
                        }
                    }
                    break;
                // Counts 10, 13 and 16 all share the 4 × 4 grid.
                case 10:
                case 13:
                case 16:
                    {
                        widthSelectLineCount = 5;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 5;        // レイアウト線幅分の縦方向
                        widthCellCount = 4;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 4;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                // Square counts from 25 upwards use an n × n grid with n + 1 lines each way.
                case 25:
                    {
                        widthSelectLineCount = 6;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 6;        // レイアウト線幅分の縦方向
                        widthCellCount = 5;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 5;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                case 36:
                    {
                        widthSelectLineCount = 7;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 7;        // レイアウト線幅分の縦方向
                        widthCellCount = 6;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 6;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                case 49:
                    {
                        widthSelectLineCount = 8;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 8;        // レイアウト線幅分の縦方向
                        widthCellCount = 7;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 7;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                case 64:
                    {
                        widthSelectLineCount = 9;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 9;        // レイアウト線幅分の縦方向
                        widthCellCount = 8;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 8;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
                // Any count not listed, such as 8 or 12, is logged and treated as a single 1 × 1
                // cell.
                default:
                    {
                        APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "GetLineCountAndCellCount() 1～16画以外の画数");
                        widthSelectLineCount = 2;         // レイアウト線幅分の横方向
                        heightSelectLineCount = 2;        // レイアウト線幅分の縦方向
                        widthCellCount = 1;               // 最大表示可能な横方向の画像表示個数
                        heightCellCount = 1;              // 最大表示可能な縦方向の画像表示個数
                    }
                    break;
            }
        }
        #endregion
        #region GetDistortionCorrectionEnable
        /// <summary>
        /// 各セルの歪曲補正表示状態を返す
        /// 引数：歪曲補正表示状態を取得するエリアNo
        /// 戻り値：有効/無効
        /// </summary>
        public bool GetDistortionCorrectionEnable(int areaNo)
        {
            // Returns false for a cell with no ActiveX, so a caller cannot tell an empty cell
            // apart from one with correction turned off.
            bool ret = false;
            IVideoActiveX ivideoactivex = GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (ivideoactivex != null)
            {
                ret = ivideoactivex.DistortionCorrectionEnable;
            }

            return ret;
        }

        #endregion
        #region GetAutoThreshold
        /// <summary>
        /// 画質-動き検知感度設定のGUI設定情報値より動き検知システム設定の情報を取得し、引数に反映する。
        /// </summary>
        /// <param name="s4_1"></param>
        /// <param name="s4_2"></param>
        /// <param name="s4_3"></param>
        /// <param name="s4_4"></param>
        /// <param name="s2_1"></param>
        /// <param name="s2_2"></param>
        private void GetAutoThreshold(ref int s4_1, ref int s4_2, ref int s4_3, ref int s4_4, ref int s2_1, ref int s2_2)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold()");

            // Each of the six values is read in its own try block, so a failure affects only that
            // one value. A value outside 1 to 128, or one that cannot be read, is replaced by its
            // default: 1, 4, 6 and 36 for the four 4S streams and 1 and 4 for the two 2S streams.
            // The incoming ref values are overwritten in every case; for example, reading 200 for
            // 4S stream 4 gives 36.
            try
            {
                //  4分割 1画質設定
                s4_1 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream1");

                if (1 > s4_1 || 128 < s4_1)
                {
                    s4_1 = 1;
                }
            }
            catch (Exception ex)
            {
                // A read error is logged with its message and stack trace and then falls back to
                // the same default as an out-of-range value.
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 1] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s4_1 = 1;
            }

            try
            {
                //  4分割 2画質設定
                s4_2 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream2");

                if (1 > s4_2 || 128 < s4_2)
                {
                    s4_2 = 4;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 2] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s4_2 = 4;
            }

            try
            {
                //  4分割 3画質設定
                s4_3 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream3");

                if (1 > s4_3 || 128 < s4_3)
                {
                    s4_3 = 6;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 3] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s4_3 = 6;
            }

            try
            {
                //  4分割 4画質設定
                s4_4 = ConstantManager.Instance.GetAsInt("4S_H264AutoThres_Stream4");

                if (1 > s4_4 || 128 < s4_4)
                {
                    s4_4 = 36;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [4S 4] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s4_4 = 36;
            }

            try
            {
                //  2分割 1画質設定
                s2_1 = ConstantManager.Instance.GetAsInt("2S_H264AutoThres_Stream1");

                // The 2S settings use the same 1 to 128 range as the 4S ones; reading 0 for 2S
                // stream 1 gives 1.
                if (1 > s2_1 || 128 < s2_1)
                {
                    s2_1 = 1;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [2S 1] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s2_1 = 1;
            }

            try
            {
                //  2分割 2画質設定
                s2_2 = ConstantManager.Instance.GetAsInt("2S_H264AutoThres_Stream2");

                if (1 > s2_2 || 128 < s2_2)
                {
                    s2_2 = 4;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ImageAreaUC", APLog.LogLevel.Trace, "ImageAreaUC.GetAutoThreshold() Auto Threshold [2S 2] Read Error. " + ex.Message + ", StackTrace = " + ex.StackTrace);
                s2_2 = 4;
            }
        }
        #endregion GetAutoThreshold

        #region ConvertScreenCount
        /// <summary>
        /// 表示モードに合わせて使用する枠数を決める
        /// </summary>
        /// <param name="areaMode"></param>
        /// <returns></returns>
        private int ConvertScreenCount(AreaModeType areaMode)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.Trace, "ConvertCount()");
            // Starts from _imageCount and refines it into a code only for counts 2, 3, 4, 6, 7 and
            // 9; these are the same codes GetAreaNo passes to _screenComponent. For example, count
            // 4 with FourCMode gives 403. Any other count, or a mode that does not belong to the
            // count, returns the count itself, so 16 stays 16.
            int screenMode = this._imageCount;
            if (screenMode == 2)
            {
                if (areaMode == AreaModeType.TwoAMode)
                {
                    screenMode = 201;
                }
                else if (areaMode == AreaModeType.TwoBMode)
                {
                    screenMode = 202;
                }
            }
            else if (screenMode == 3)
            {
                if (areaMode == AreaModeType.ThreeAMode)
                {
                    screenMode = 301;
                }
                else if (areaMode == AreaModeType.ThreeBMode)
                {
                    screenMode = 302;
                }
                else if (areaMode == AreaModeType.ThreeCMode)
                {
                    screenMode = 303;
                }
            }
            else if (screenMode == 4)
            {
                // FourMode keeps the plain code 4, which is also what GetAreaNo sends for that
                // mode.
                if (areaMode == AreaModeType.FourMode)
                {
                    screenMode = 4;
                }
                else if (areaMode == AreaModeType.FourAMode)
                {
                    screenMode = 401;
                }
                else if (areaMode == AreaModeType.FourBMode)
                {
                    screenMode = 402;
                }
                else if (areaMode == AreaModeType.FourCMode)
                {
                    screenMode = 403;
                }
                else if (areaMode == AreaModeType.FourDMode)
                {
                    screenMode = 404;
                }
                else if (areaMode == AreaModeType.FourEMode)
                {
                    screenMode = 405;
                }
                else if (areaMode == AreaModeType.FourMMode)
                {
                    screenMode = 406;
                }
            }
            else if (screenMode == 6)
            {
                // For count 6 the tests read the _areaMode field instead of the areaMode argument.
                // Because they are separate ifs and the modes are distinct, at most one of them
                // applies, and the result follows the control's current mode.
                if (this._areaMode == AreaModeType.SixAMode)
                {
                    screenMode = 601;
                }
                if (this._areaMode == AreaModeType.SixCMode)
                {
                    screenMode = 603;
                }
                if (this._areaMode == AreaModeType.SixBMode)
                {
                    screenMode = 602;
                }
                if (this._areaMode == AreaModeType.SixMode)
                {
                    screenMode = 6;
                }
            }
            else if (screenMode == 7)
            {
                // SevenAMode gives 701; any other mode with seven images keeps 7.
                if (areaMode == AreaModeType.SevenAMode)
                {
                    screenMode = 701;
                }
            }
            else if (screenMode == 9)
            {
                // NineMode keeps 9 and NineEtcMode gives 999, which matches the codes GetAreaNo
                // uses for those modes.
                if (areaMode == AreaModeType.NineMode)
                {
                    screenMode = 9;
                }
                if (areaMode == AreaModeType.NineEtcMode)
                {
                    screenMode = 999;
                }
            }

            return screenMode;
        }
        #endregion

        #region GetAreaLayoutType
        /// <summary>
        /// AreaLayoutTypeを取得
        /// </summary>
        /// <param name="areaMode"></param>
        /// <param name="areaNo"></param>
        /// <returns></returns>
        private AreaLayoutType GetAreaLayoutType(AreaModeType areaMode, int areaNo)
        {
            APLog.Print("ImageAreUC", APLog.LogLevel.Trace, "GetAreaLayoutType() AreaMode = " + areaMode + ", AreaNo = " + areaNo);
            AreaLayoutType layoutType = AreaLayoutType.Normal;
            // The cell list is fetched for this mode's code so that an area can be matched by its
            // place in that list.
            var screenMode = ConvertScreenCount(areaMode);
            int[] cellNoList = this._screenComponent.GetAreaNo(screenMode);
            // TwoAMode, TwoBMode and ThreeCMode mark every area Centor; the other named modes mark
            // only the areas at fixed places in the list; all remaining areas and modes stay
            // Normal. The fixed places assume the list is long enough: ThreeBMode reads place 2,
            // SevenAMode place 3, and SixCMode and SevenMode places 0 to 2.
            switch (areaMode)
            {
                case AreaModeType.TwoAMode:
                    {
                        layoutType = AreaLayoutType.Centor;
                    }
                    break;
                case AreaModeType.TwoBMode:
                    {
                        layoutType = AreaLayoutType.Centor;
                    }
                    break;
                case AreaModeType.ThreeAMode:
                    {
                        // Only the area at the first place of the ThreeAMode list is centred; the
                        // other two areas stay Normal.
                        if (areaNo == cellNoList[0])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.ThreeBMode:
                    {
                        if (areaNo == cellNoList[2])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.ThreeCMode:
                    {
                        layoutType = AreaLayoutType.Centor;
                    }
                    break;
                case AreaModeType.FiveMode:
                    {
                        // FiveMode and TenMode centre the areas at the first two places of their
                        // lists.
                        if (areaNo == cellNoList[0] || areaNo == cellNoList[1])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.SixCMode:
                    {
                        if (areaNo == cellNoList[0] || areaNo == cellNoList[1] || areaNo == cellNoList[2])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.SevenMode:
                    {
                        if (areaNo == cellNoList[0] || areaNo == cellNoList[1] || areaNo == cellNoList[2])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.SevenAMode:
                    {
                        // SevenAMode centres only the area at the fourth place of its list.
                        if (areaNo == cellNoList[3])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.TenMode:
                    {
                        if (areaNo == cellNoList[0] || areaNo == cellNoList[1])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                case AreaModeType.ThirteenMode:
                    {
                        if (areaNo == cellNoList[0])
                        {
                            layoutType = AreaLayoutType.Centor;
                        }
                    }
                    break;
                // FourMode, FourEMode, FourMMode and SixMode are listed only to keep Normal, which
                // is the same result as for any mode not named in the switch.
                case AreaModeType.FourMode:
                    {
                        break;
                    }
                case AreaModeType.FourEMode:
                    {
                        break;
                    }
                case AreaModeType.FourMMode:
                    {
                        break;
                    }
                case AreaModeType.SixMode:
                    {
                        break;
                    }
            }
            // Normal is returned unless one of the cases above matched the area.
            return layoutType;
        }
        #endregion // GetAreaLayoutType

        #endregion メソッド
    }
    #endregion
}
