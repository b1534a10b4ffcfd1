/*
 * Helpers for the video display control. They find the video controls inside the control's child
 * panels, group them by equipment, correct frame timestamps for time zone and summer time, set up
 * fish-eye crop and panorama views before live playback, and pick the newest frame time among the
 * areas the current layout shows. Most helpers read shared state: the `_area` array, indexed by a
 * video control's `Tag`, plus `_ProcNo`, `_playState`, `_areaMode` and `_selectPositon`. Grouped
 * lists from `GetVideoCtrList` drive both fast/back play commands and `AxChangeASR500`.
 * `AxChangeASR500` rebuilds an area by building its new info first, then deleting and recreating
 * the area.
 */
using System;
using ASM970.Lib.EvApi;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.MainAPRemote;



namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// 描画領域のユーザコントロール
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        #region プライベート関数

        /// <summary>
        /// ArasのDATE_TIME補正
        /// </summary>
        /// <param name="iVideoActiveX"></param>
        /// <returns>( iVideoActiveX.FrameDate)</returns>
        private AsDateTime getAsr500FrameDate( IVideoActiveX iVideoActiveX)
        {
            // Starts as the raw `FrameDate` and is returned unchanged when the icon type is
            // neither "ASR500" nor "VI", when no equipment model is found, or, for ASR500, when no
            // entry in `timeZoneInfos` matches the model's time zone.
            AsDateTime frameDate = iVideoActiveX.FrameDate;

            string type = "";
            // 接続機種がASR500なら
            type = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "IconType", null);

            // String `==` compares values and is case-sensitive, so only the exact texts "ASR500"
            // and "VI" pick a correction branch.
            if (type == "ASR500")
            {

                // The ASR500 branch treats the model's `TimeZone` as a registration index into
                // `timeZoneInfos`, not as an offset.
                EquipmentModel checkEquipmentModel = this.getEquipmentModelInfo(iVideoActiveX.EquipmentId);

                bool check = false;

                if (checkEquipmentModel != null)
                {

                    // Linear search; the first entry whose `RegistIdx` matches wins because of the
                    // `break` after the date is built.
                    for (int timeCnt = 0; timeCnt < timeZoneInfos.Length; timeCnt++)
                    {

                        //もし、内部管理が一緒なら
                        if (timeZoneInfos[timeCnt].RegistIdx == checkEquipmentModel.TimeZone)
                        {

                            //繁栄timeZone情報取り出し
                            TimeZoneInfo gmtTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneInfos[timeCnt].TimeZoneID);

                            // Only the hours and minutes of the zone's standard offset are kept,
                            // so a +09:00 zone gives 9:00:00 and a -03:30 zone gives Hours -3 and
                            // Minutes -30, that is -3:30.
                            TimeSpan utcOffset = new TimeSpan(gmtTimeZone.BaseUtcOffset.Hours, gmtTimeZone.BaseUtcOffset.Minutes, 0);  // TC - UTC

                            // Standard local time: GMT plus the base offset, with no summer-time
                            // adjustment.
                            DateTime calTime = iVideoActiveX.FrameDate.Gmt + utcOffset;

                            // The same instant converted with the zone's full rules; during summer
                            // time it differs from `calTime`, usually by one hour, which is how
                            // summer time is detected.
                            DateTime realTime = TimeZoneInfo.ConvertTimeFromUtc(iVideoActiveX.FrameDate.Gmt, gmtTimeZone);


                            // 値がことなるかテスト

                            if (calTime.CompareTo(realTime) != 0)
                            { //違っていたらサマータイム対象
                                // Any difference between the two local times sets the summer-time
                                // flag passed into the corrected date.
                                check = true;
                            }

                            // Offset in minutes, for example 9 h 0 min gives 540 and -3 h -30 min
                            // gives -210.
                            int oTimeZone = (gmtTimeZone.BaseUtcOffset.Hours * 60) + gmtTimeZone.BaseUtcOffset.Minutes;

                            // The corrected date keeps the original GMT instant and only attaches
                            // the offset in minutes and the summer-time flag.
                            frameDate = new AsDateTime(iVideoActiveX.FrameDate.Gmt, oTimeZone, check);
                            break;
                        }
                    }
                }
            }else if(type == "VI")
            {

                // The VI branch works from `NowFrameDate` instead of `FrameDate`, and reads the
                // model's `TimeZone` directly as minutes.
                EquipmentModel checkEquipmentModel = this.getEquipmentModelInfo(iVideoActiveX.EquipmentId);

                if (checkEquipmentModel != null)
                {

                    // Stays false unless a time zone area name is set and that zone reports summer
                    // time at the computed local time.
                    bool check = false;

                    //機器との時差を情報から取得
                    TimeSpan utcOffset = new TimeSpan(0, checkEquipmentModel.TimeZone,0);  // TC - UTC


                    // `TimeZone` is in minutes here, so 540 adds 9 hours. An empty or null
                    // `TimeZoneArea` skips the summer-time lookup. A non-empty one is resolved
                    // with `FindSystemTimeZoneById`, which throws when the system has no such
                    // zone.
                    DateTime calTime = iVideoActiveX.NowFrameDate.Gmt + utcOffset;

                    // もし、エリア情報が与えられていたら
                    if (checkEquipmentModel.TimeZoneArea != null && checkEquipmentModel.TimeZoneArea != "")
                    {
                        //サマータイム種別を取得
                        check = TimeZoneInfo.FindSystemTimeZoneById(checkEquipmentModel.TimeZoneArea).IsDaylightSavingTime(calTime);
                    }

                    // The offset passed to `AsDateTime` is the model's minute value unchanged,
                    // matching the unit the ASR500 branch computes.
                    frameDate = new AsDateTime(iVideoActiveX.NowFrameDate.Gmt, checkEquipmentModel.TimeZone, check);

                }

            }

            // Either the raw frame date or a new `AsDateTime` rebuilt from GMT, offset and
            // summer-time flag.
            return frameDate;
        }


        /// <summary>
        /// 指定された機器に対応するVideoCtrの一覧を取得する
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <returns>GetVideoCtrListで取った部品のうち、ARSReal使用のものを返す</returns>
        private List<VideoCtrs> GetVideoCtrList(Int32 equipmentId)
        {
            // Returns at most one `VideoCtrs`: the first control for the equipment creates it, and
            // every later control for that equipment is appended to the same entry.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "GetVideoCtrList() equipmentId=" + equipmentId.ToString("d"));

            List<VideoCtrs> videoCtrsList = new List<VideoCtrs>();

            foreach (Control ctrl in this.Controls)
            {
                // Panels being disposed and children not named as the panel are skipped; only
                // panels hold video controls.
                if (ctrl.Disposing || !ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    continue;
                }

                foreach (Control panelCtrl in ctrl.Controls)
                {
                    // Only children named as a video or EV video control are taken, and none being
                    // disposed.
                    if (panelCtrl.Disposing || (!panelCtrl.Name.Equals(CTRNAME_VIDEO) && !panelCtrl.Name.Equals(CTRNAME_EVVIDEO)))
                    {
                        continue;
                    }

                    // The cast assumes any child with one of those names implements
                    // `IVideoActiveX`; otherwise it throws `InvalidCastException`.
                    IVideoActiveX videoActiveX = (IVideoActiveX)panelCtrl;
                    if (videoActiveX.EquipmentId != equipmentId)
                    {
                        continue;
                    }

                    // The area number is worked out only for the first matching control, so the
                    // entry keeps that control's area.
                    if (videoCtrsList.Count == 0)
                    {
                        // Stays 0 if `_ProcNo` is outside 0–3, so such cases all map to the
                        // raw-offset-free area 0.
                        int nArea = 0;          // 描画領域値の初期値
                        switch (this._ProcNo)
                        {
                            case 0:
                                // `Tag` must hold a boxed `int`, because unboxing any other type
                                // throws. Example: `_ProcNo` 2 with `Tag` 3 gives area 35.
                                nArea = (int)panelCtrl.Tag; // "panelCtrl.Tag"はペタ描きエリアNoであり、画面部品から特定可能
                                break;
                            case 1:
                                nArea = (int)panelCtrl.Tag + 4;
                                break;
                            case 2:
                                nArea = (int)panelCtrl.Tag + 32;
                                break;
                            case 3:
                                nArea = (int)panelCtrl.Tag + 36;
                                break;
                        }
                        VideoCtrs videoCtrs = new VideoCtrs(videoActiveX.EquipmentId, nArea, videoActiveX);
                        videoCtrsList.Add(videoCtrs);
                    }
                    else
                    {
                        // Later controls for the same equipment join the first entry's control
                        // list; the area number is not recomputed.
                        videoCtrsList[0].EquipmentId = videoActiveX.EquipmentId;
                        videoCtrsList[0].iVideoActiveX.Add(videoActiveX);
                    }
                }
            }

            // Empty when no panel holds a control for the equipment, otherwise a single grouped
            // entry.
            return videoCtrsList;
        }


        /// <summary>
        /// VideoCtrListを取得する。
        /// </summary>
        /// <returns>VideoCtrListのリスト</returns>
        public List<VideoCtrs> GetVideoCtrList()
        {
            #region 画像系クラス(ASR500 or ARSReal)が使用する所有者

            // Groups every video control in every panel by equipment ID, giving one `VideoCtrs`
            // per equipment. Each group's area number comes from the first control seen for it, in
            // `Controls` order.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "GetVideoCtrList()");

            List<VideoCtrs> videoCtrsList = new List<VideoCtrs>();

            // The outer loop filters panels by name only; disposing is checked only on the video
            // controls inside.
            foreach (Control ctrl in this.Controls)
            {
                // Panelに含まれているコントロール(video or EvVideo)を対象にする
                if (!ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    continue;
                }

                foreach (Control panelCtrl in ctrl.Controls)
                {
                    if (panelCtrl.Disposing || (!panelCtrl.Name.Equals(CTRNAME_VIDEO) && !panelCtrl.Name.Equals(CTRNAME_EVVIDEO)))
                    {
                        continue;
                    }

                    IVideoActiveX videoActiveX = (IVideoActiveX)panelCtrl;

                    // Computed for every control, but used only when a control starts a new
                    // equipment group. Same offsets as the single-equipment overload: +0, +4, +32
                    // or +36 by `_ProcNo`.
                    int nArea = 0;          // 描画領域値の初期値
                    switch (this._ProcNo)
                    {
                        case 0:
                            nArea = (int)panelCtrl.Tag; // "panelCtrl.Tag"はペタ描きエリアNoであり、画面部品から特定可能
                            break;
                        case 1:
                            nArea = (int)panelCtrl.Tag + 4;
                            break;
                        case 2:
                            nArea = (int)panelCtrl.Tag + 32;
                            break;
                        case 3:
                            nArea = (int)panelCtrl.Tag + 36;
                            break;
                    }

                    //-------------------------------------------------------------------------------
                    // videoCtrsListの各要素(=VideoCtrs)に、指定されたEquipment IDを持つ情報があるか否か。
                    //--------------------------------------------------------------------------------

                    bool registerFlag = true;

                    // 既にvideoCtrsListにリストアップ済みのEquipmentを持つ情報
                    if (videoCtrsList.Count == 0)
                    {
                        // First control seen: it starts the list with its own group.
                        VideoCtrs videoCtrs = new VideoCtrs(videoActiveX.EquipmentId, nArea, videoActiveX);
                        videoCtrsList.Add(videoCtrs);
                    }
                    else
                    {
                        // Linear search over existing groups; a match appends the control and
                        // clears `registerFlag` so no second group is made.
                        for (int i = 0; i < videoCtrsList.Count; i++)
                        {
                            if (videoCtrsList[i].EquipmentId == videoActiveX.EquipmentId)
                            {
                                videoCtrsList[i].iVideoActiveX.Add(videoActiveX);
                                registerFlag = false;
                                break;
                            }
                        }
                        if (registerFlag)
                        {
                            // No group had this equipment ID, so the control starts a new one with
                            // its own area number.
                            VideoCtrs videoCtrs = new VideoCtrs(videoActiveX.EquipmentId, nArea, videoActiveX);
                            videoCtrsList.Add(videoCtrs);
                        }
                    }
                }
            }

            return videoCtrsList;

            #endregion 画像系クラス(ASR500 or ARSReal)が使用する所有者
        }


        /// <summary>
        /// 映像情報一覧の取得
        /// </summary>
        /// <returns>映像情報一覧</returns>
        private ImageInfo[] GetImageInfo()
        {
            // Collects the `ImageInfo` of each area that currently has a video control, in the
            // order the panels and their children appear.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "GetImageInfo()");

            List<ImageInfo> imageInfo = new List<ImageInfo>();

            foreach (Control ctrl in this.Controls)
            {
                if (!ctrl.Name.Equals(CTRNAME_PANEL))
                {
                    continue;
                }

                foreach (Control panelCtrl in ctrl.Controls)
                {
                    // This scan checks names only, so controls that are being disposed are still
                    // included.
                    if (!panelCtrl.Name.Equals(CTRNAME_VIDEO) && !panelCtrl.Name.Equals(CTRNAME_EVVIDEO))
                    {
                        continue;
                    }

                    // `Tag` must be a boxed `int` that indexes inside `_area`; an out-of-range
                    // value throws.
                    imageInfo.Add(this._area[(int)panelCtrl.Tag].imageInfo);
                }
            }

            return imageInfo.ToArray();
        }

        /// <summary>
        /// 魚眼歪補正モード設定
        /// </summary>
        /// <param name="areaNo">描画領域No</param>
        /// <param name="fishEyeReceiveModeType">魚眼受信モード</param>
        /// <param name="fishEyeDecodeModeType">魚眼歪補正モード</param>
        /// <param name="style">設置形態</param>
        private void SetFishEyeDecodeMode(int areaNo,
                                         FishEyeReceiveModeType fishEyeReceiveModeType, FishEyeDecodeModeType fishEyeDecodeModeType, int style)
        {
            // Null when the area has no video control, and then nothing is set, not even the VMD
            // state.
            IVideoActiveX activeX = this.GetIVideoActiveXOfSpecifiedArea(areaNo);
            if (activeX != null)
            {
                // Maps each decode mode to an ActiveX mode code and a crop type: FishEye 0/0,
                // one-view PTZ 1/1, four-view PTZ 7/2, panorama 9/3, double panorama 10/4. Any
                // other enum value changes neither.
                switch (fishEyeDecodeModeType)
                {
                    case FishEyeDecodeModeType.FishEye:
                        activeX.SetFishEyeDecodeModeAndInstallationStyle2(0, style);
                        activeX.FishCropType = 0;
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 魚眼");
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop1:
                        activeX.SetFishEyeDecodeModeAndInstallationStyle2(1, style);
                        activeX.FishCropType = 1;
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 1画PTZ(歪補正)");
                        break;
                    case FishEyeDecodeModeType.FishEyeCrop4:
                        activeX.SetFishEyeDecodeModeAndInstallationStyle2(7, style);
                        activeX.FishCropType = 2;
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", 4画PTZ(歪補正)");
                        break;
                    case FishEyeDecodeModeType.FishEyeCropPanorama:
                        activeX.SetFishEyeDecodeModeAndInstallationStyle2(9, style);
                        activeX.FishCropType = 3;
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", パノラマ(歪補正)");
                        break;
                    case FishEyeDecodeModeType.FishEyeCropDoublePanorama:
                        activeX.SetFishEyeDecodeModeAndInstallationStyle2(10, style);
                        activeX.FishCropType = 4;
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeDecodeMode() areaNo=" + areaNo + ", ダブルパノラマ(歪補正)");
                        break;
                }

                // The VMD state is updated after the mode is applied, and this runs for every
                // decode mode, including unmapped ones.
                this.SetVMDEnable(areaNo, fishEyeReceiveModeType, fishEyeDecodeModeType, false);
            }
        }

        /// <summary>
        /// 魚眼クリック位置取得
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        private int GetFishEyeClickArea(int x, int y)
        {
            // Splits the click point into quadrants at a fixed 50 on both axes: 1 upper-left, 2
            // upper-right, 3 lower-left, 4 lower-right. Exactly 50 counts as right or lower, so
            // (50, 10) gives 2.
            if (x < 50 && y < 50)
            {
                return 1;
            }
            else if (x >= 50 && y < 50)
            {
                return 2;
            }
            else if (x < 50 && y >= 50)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }

        /// <summary>
        /// 魚眼押下場所をクロップする領域に合わせて場所を整形
        /// </summary>
        /// <param name="cropNum">クロップ領域</param>
        /// <param name="xPos">x座標</param>
        /// <param name="yPos">y座標</param>
        /// <param name="viewWidth">横</param>
        /// <param name="viewHeight">縦</param>
        /// <returns>整形した座標</returns>
        private Point ChangeCropPos(int cropNum, int xPos, int yPos, int viewWidth, int viewHeight)
        {
            // `Point` is a struct, so the caller gets a shifted copy and its own values are
            // untouched.
            Point pos = new Point(xPos, yPos);

            // Crop numbers follow the quadrant numbering of `GetFishEyeClickArea`. Each shift
            // moves the point so it is relative to that quadrant's top-left corner; 1 and unknown
            // values are left as they are.
            switch (cropNum)
            {
                case 2:
                    pos.X -= viewWidth / 2;
                    break;
                case 3:
                    pos.Y -= viewHeight / 2;
                    break;
                case 4:
                    pos.X -= viewWidth / 2;
                    // Example: crop 4 in a 640×480 view moves (500, 300) to (180, 60). Integer
                    // division means an odd width of 641 still shifts by 320.
                    pos.Y -= viewHeight / 2;
                    break;
                default:
                    break;
            }

            return pos;
        }

        /// <summary>
        /// ライブ開始前に魚眼とパノラマの情報を設定
        /// </summary>
        /// <param name="activex">IVideoActivex</param>
        /// <param name="playState">再生状態</param>
        private void SetFishEyeCropBeforeStartLive(IVideoActiveX activex, PlayStateType playState)
        {
            // Order matters: the four-view PTZ frame is removed first, then old fish-eye PTZ info.
            // Crop type, crop positions and panorama info are then set from memory data, from the
            // database, or from defaults. The 3D setup comes last.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetFishEyeCropBeforeStartLive()");

            //4画面PTZ枠追加があれば削除
            activex.Delete4PtzFrame();

            //魚眼の場合
            if (activex.DistortionCorrectionEnable)
            {
                // Existing PTZ info is cleared before new points are set, so no points from a
                // previous camera or state remain.
                activex.DeleteFishEyePtzInfo();

                //PCMORチェックフラグによる制御
                if (!this._pcMorCheckFlag)
                {
                    //情報取得
                    FishEyeCropPosData data = FishEyeCropPosManager.Instance.GetCropPos((Int32)playState, activex.CameraId);

                    // Cleared when the in-memory crop data has a nonzero play state, so those
                    // positions and that double-panorama angle are not overwritten by database
                    // values below.
                    bool useDbCropPos = true;
                    int panoramaStartAngle = 0;
                    int wPanoramaUpsideDown = 0;
                    double wPanoramaStartAngle = 0.00;

                    //切り取り領域情報がメモリにあった場合
                    if (data != null)
                    {
                        if (data.playState != 0)
                        {
                            useDbCropPos = false;
                        }

                        // The in-memory crop type is applied before the points, and the database
                        // step below reads it back.
                        activex.FishCropType = data.Type;

                        //切り取り領域の設定点の設定
                        if (data.Type == 1)
                        {
                            // Type 1 takes slot 1 from the one-view arrays and slots 2–4 from the
                            // four-view arrays, so the other four-view positions stay on the
                            // control.
                            activex.SetFishEyePtzInfo(1, data.X1[0], data.Y1[0], data.Z1[0]);
                            activex.SetFishEyePtzInfo(2, data.X4[1], data.Y4[1], data.Z4[1]);
                            activex.SetFishEyePtzInfo(3, data.X4[2], data.Y4[2], data.Z4[2]);
                            activex.SetFishEyePtzInfo(4, data.X4[3], data.Y4[3], data.Z4[3]);
                        }
                        else if (data.Type == 2)
                        {
                            activex.SetFishEyePtzInfo(1, data.X4[0], data.Y4[0], data.Z4[0]);
                            activex.SetFishEyePtzInfo(2, data.X4[1], data.Y4[1], data.Z4[1]);
                            activex.SetFishEyePtzInfo(3, data.X4[2], data.Y4[2], data.Z4[2]);
                            activex.SetFishEyePtzInfo(4, data.X4[3], data.Y4[3], data.Z4[3]);
                        }

                        // The in-memory double-panorama start angle; the database value replaces
                        // it only when `useDbCropPos` is true.
                        wPanoramaStartAngle = data.DP;
                    }
                    //なければ初期値
                    else
                    {
                        // With no in-memory data, the crop type comes from `_fishEyeDecodeModeReg`
                        // and all four PTZ slots are reset to 0.
                        activex.FishCropType = this._fishEyeDecodeModeReg;
                        activex.SetFishEyePtzInfo(1, 0.00, 0.00, 0.00);
                        activex.SetFishEyePtzInfo(2, 0.00, 0.00, 0.00);
                        activex.SetFishEyePtzInfo(3, 0.00, 0.00, 0.00);
                        activex.SetFishEyePtzInfo(4, 0.00, 0.00, 0.00);
                    }

                    //DBに登録された切り取り領域・パノラマ情報の反映
                    int cropType = activex.FishCropType;
                    // The crop type is read back from the control so the database step applies to
                    // whichever type the branches above set.
                    List<FishEyeCropInfoModel> cropInfoList = new List<FishEyeCropInfoModel>();
                    // Database values are used only when the call returns 0 and at least one entry
                    // exists, and then only the first entry is read.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetFishEyeCropInfoList(activex.CameraId, ref cropInfoList) == 0 && cropInfoList.Count >= 1)
                    {
                        if (cropType == 1)
                        {
                            if (useDbCropPos)
                            {
                                FishEyeCropPtzPos cropPos = cropInfoList[0].Crop1PtzPos[0];
                                activex.SetFishEyePtzInfo(1, cropPos.PosX, cropPos.PosY, cropPos.PosZ);
                            }
                        }
                        else if (cropType == 2)
                        {
                            if (useDbCropPos)
                            {
                                for (int cropCnt = 0; cropCnt < 4; cropCnt++)
                                {
                                    FishEyeCropPtzPos cropPos = cropInfoList[0].Crop4PtzPos[cropCnt];
                                    activex.SetFishEyePtzInfo(cropCnt + 1, cropPos.PosX, cropPos.PosY, cropPos.PosZ);
                                }
                            }
                        }

                        // Panorama start angle and upside-down setting always come from the
                        // database when an entry exists; otherwise they stay 0.
                        panoramaStartAngle = cropInfoList[0].PanoramaStartAngle;
                        wPanoramaUpsideDown = cropInfoList[0].WPanoramaUpsideDown;
                        if (useDbCropPos)
                        {
                            wPanoramaStartAngle = cropInfoList[0].WPanoramaStartAngle;
                        }
                    }

                    // Applied on every path without the PC MOR flag, even with default 0 values,
                    // so earlier panorama settings are replaced.
                    activex.SetFishEyePanoramaInfo(panoramaStartAngle, wPanoramaUpsideDown, wPanoramaStartAngle);
                }
                //ONならPTZ機能は無効
                else
                {
                    // With the PC MOR check flag set, crop type 0 turns PTZ cropping off and no
                    // positions or panorama info are applied.
                    activex.FishCropType = 0;
                }
            }

            //3D表示の場合
            if (activex.Fish3DVisible)
            {
                // The 3D setup runs whether or not distortion correction is enabled. Its flag is
                // true only during live playback.
                this.Set3dInfo(activex, playState == PlayStateType.Live);
            }
        }

        /// <summary>
        /// AreaTypeを表示されている描画領域情報の中から最も最新の時間を返す
        /// </summary>
        private AsDateTime AcquiresMostRecentAreaTime()
        {

            // Finds the area numbers shown by the current layout, then returns the latest
            // corrected frame time among areas whose control is On and has a frame date. Returns
            // null when no area qualifies.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "AcquiresMostRecentAreaTime()");

            IVideoActiveX iac;
            int[] nAreaNo;
            AsDateTime mostRecentTimeIndex;

            // Most layouts ask `_screenComponent` for their area numbers with a layout code; some
            // eight-, twelve-, thirteen-view and Hima layouts use fixed lists here. One-view mode
            // uses only the selected position.
            switch (this._areaMode)
            {
                case AreaModeType.OneMode:
                    nAreaNo = new int[] { this._selectPositon };
                    break;
                case AreaModeType.TwoAMode:
                    nAreaNo = _screenComponent.GetAreaNo(201);
                    break;
                case AreaModeType.TwoBMode:
                    nAreaNo = _screenComponent.GetAreaNo(202);
                    break;
                case AreaModeType.FourMode:
                    nAreaNo = _screenComponent.GetAreaNo(4);
                    break;
                case AreaModeType.FourAMode:
                    nAreaNo = _screenComponent.GetAreaNo(401);
                    break;
                case AreaModeType.FourBMode:
                    nAreaNo = _screenComponent.GetAreaNo(402);
                    break;
                case AreaModeType.FourCMode:
                    nAreaNo = _screenComponent.GetAreaNo(403);
                    break;
                case AreaModeType.FourDMode:
                    nAreaNo = _screenComponent.GetAreaNo(404);
                    break;
                case AreaModeType.FourEMode:
                    nAreaNo = _screenComponent.GetAreaNo(405);
                    break;
                case AreaModeType.FourMMode:
                    nAreaNo = _screenComponent.GetAreaNo(406);
                    break;
                case AreaModeType.FiveAMode:
                // Both five-view variants share the same area list.
                case AreaModeType.FiveMode:
                    nAreaNo = _screenComponent.GetAreaNo(5);
                    break;
                case AreaModeType.SixAMode:
                    nAreaNo = _screenComponent.GetAreaNo(601);
                    break;
                case AreaModeType.SixBMode:
                    nAreaNo = _screenComponent.GetAreaNo(602);
                    break;
                case AreaModeType.SixMode:
                    nAreaNo = _screenComponent.GetAreaNo(6);
                    break;
                case AreaModeType.SixCMode:
                    nAreaNo = _screenComponent.GetAreaNo(603);
                    break;
                case AreaModeType.EightAMode:
                    nAreaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;
                case AreaModeType.EightBMode:
                    nAreaNo = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.EightCMode:
                    nAreaNo = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;
                case AreaModeType.NineMode:
                    nAreaNo = _screenComponent.GetAreaNo(9);
                    break;
                case AreaModeType.NineEtcMode:
                    nAreaNo = _screenComponent.GetAreaNo(999);
                    break;
                case AreaModeType.TwelveAMode:
                    nAreaNo = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                    break;
                case AreaModeType.TwelveBMode:
                    nAreaNo = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                    break;
                case AreaModeType.ThirteenAMode:
                    nAreaNo = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;
                case AreaModeType.ThirteenBMode:
                    nAreaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;
                case AreaModeType.SixteenMode:
                    nAreaNo = _screenComponent.GetAreaNo(16);
                    break;
                case AreaModeType.TwentyFiveMode:
                    nAreaNo = _screenComponent.GetAreaNo(25);
                    break;
                case AreaModeType.ThirtySixMode:
                    nAreaNo = _screenComponent.GetAreaNo(36);
                    break;
                case AreaModeType.FortyNineMode:
                    nAreaNo = _screenComponent.GetAreaNo(49);
                    break;
                case AreaModeType.SixtyFourMode:
                    nAreaNo = _screenComponent.GetAreaNo(64);
                    break;
                case AreaModeType.HimaMode:
                    nAreaNo = new int[] { 0, 1, 2, 3, 4, 5, 6,7,8,9,10 ,11,12,13,14,15,16,17,18,19};
                    break;
                case AreaModeType.ThreeAMode:
                    nAreaNo = _screenComponent.GetAreaNo(301);
                    break;
                case AreaModeType.ThreeBMode:
                    nAreaNo = _screenComponent.GetAreaNo(302);
                    break;
                case AreaModeType.ThreeCMode:
                    nAreaNo = _screenComponent.GetAreaNo(303);
                    break;
                case AreaModeType.SevenMode:
                    nAreaNo = _screenComponent.GetAreaNo(7);
                    break;
                case AreaModeType.SevenAMode:
                    nAreaNo = _screenComponent.GetAreaNo(701);
                    break;
                case AreaModeType.TenMode:
                    nAreaNo = _screenComponent.GetAreaNo(10);
                    break;
                case AreaModeType.ThirteenMode:
                    nAreaNo = _screenComponent.GetAreaNo(13);
                    break;
                default:
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "AcquiresSlowestAreaTime() ERROR");
                    // Layouts not listed here log an error and leave the area list null.
                    nAreaNo = null;
                    break;
            }

            // Null until the first qualifying area is found, so callers can get null back.
            mostRecentTimeIndex = null;
            foreach (int nArea in nAreaNo)
            {
                iac = this.GetIVideoActiveXOfSpecifiedArea(nArea);   // iVideoActiveXを取得

                if (iac != null)
                {

                    AsDateTime tmpDt = iac.FrameDate;
                    // Only areas with a frame date and a control in the On state count. Their time
                    // is then replaced by the time-zone-corrected date.
                    if (tmpDt != null && iac.Status == VideoActiveXStatus.On)
                    {
                        tmpDt = getAsr500FrameDate(iac);

                        if (mostRecentTimeIndex == null)
                        {
                            mostRecentTimeIndex = tmpDt;
                        }
                        else if (mostRecentTimeIndex.LocalTime < tmpDt.LocalTime)
                        {   // 映像の時間が前のフレームより新しい時
                            mostRecentTimeIndex = tmpDt;
                        }
                    }
                }
            }

            return mostRecentTimeIndex;
        }


        /// <summary>
        /// 特送再生
        /// </summary>
        /// <param name="playFlags">特送(true)／逆送(false)</param>
        /// <param name="directStep">送りステップ</param>
        private void DirectFastPlaySetting(Boolean playFlags, int directStep)
        {

            // 特送再生するIVideoActiveXを決定
            List<VideoCtrs> arsRealCtrList = this.GetVideoCtrList();


            // One play command is queried per equipment group, and fast or back play is started
            // only when the query returns OK. Each call passes all of that group's controls, the
            // group's area number, and the shared memory name and mutex.
            foreach (VideoCtrs videoCtrs in arsRealCtrList)
            {

                QueryCommandParameter queryParam = new QueryCommandParameter();
                queryParam.EquipmentId = videoCtrs.EquipmentId;
                // `commandInfo` is used without a null check, so `QueryCommand` must always return
                // an object.
                CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, queryParam);
                if (commandInfo.CommandStatus == CommandStatus.OK)
                {
                    IPlay command = (IPlay)commandInfo.Command;

                    //特送か逆送によって呼び出すメソッドの変更
                    if (playFlags)
                    {
                        // 特送再生開始
                        command.DirectFastPlay(videoCtrs.iVideoActiveX.ToArray(), directStep, this.ImageCount, this._shareMemName, videoCtrs.AreaNo, this._shareMemMutex, 0, 0);
                    }

                    else
                    {
                        // 逆送再生開始
                        command.DirectBackFastPlay(videoCtrs.iVideoActiveX.ToArray(), directStep, this.ImageCount, this._shareMemName, videoCtrs.AreaNo, this._shareMemMutex);
                    
                    }

                }

            }
        }


        /// <summary>
        /// AXの情報を見てASRからある描画エリアの見た目を大幅に変更する
        /// </summary>
        private void AxChangeASR500()
        {

            // For each ASR500 or VI control read by polling (`getTarget` 2), the area is rebuilt
            // when its control kind does not match the play state. Live controls become "NW"
            // during live playback; other controls become "ASR" or "VI" outside live playback.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "AxChengeASR500() START");

            // The list is built once before any rebuild, so areas remade inside the loop are not
            // scanned again here.
            List<VideoCtrs> arsRealCtrList = this.GetVideoCtrList();
            string controlType;

            // 描画エリアが所有するIVideoActiveXごとのカウント
            foreach (VideoCtrs videoCtrs in arsRealCtrList)
            {
                foreach (IVideoActiveX iVideoActiveX in videoCtrs.iVideoActiveX)
                {


                    //接続機器の判定

                    // もし接続機器がASRだったら
                    if (this._area[Convert.ToInt32(iVideoActiveX.Tag)].imageInfo.iconType == "ASR500" || this._area[Convert.ToInt32(iVideoActiveX.Tag)].imageInfo.iconType == "VI")
                    {

                        //もしNWでポーリングだったら
                        if (this._area[Convert.ToInt32(iVideoActiveX.Tag)].imageInfo.getTarget == 2)
                        {
                            //タイプがACIVEXと照合
                            System.Type param = iVideoActiveX.GetType();

                            // Matches the runtime class name of the control against the
                            // control-name constants, so those constants must equal the live
                            // control class names.
                            if (param.Name.Equals(CTRNAME_EVVIDEO) || param.Name.Equals(CTRNAME_VIVIDEO))
                            {//ACTIVEXがライブ用コントロールなら

                                //現在ライブ再生だったら
                                if (this._playState == PlayStateType.Live)
                                {
                                    //ArasReal用エリアに再構築
                                    AreaRemake(Convert.ToInt32(iVideoActiveX.Tag), "NW");
                                }

                            }
                            else
                            {    //現在ライブ以外の再生だったら
                                // A non-live control is rebuilt only outside live playback; during
                                // live it is left as it is.
                                if (this._playState != PlayStateType.Live)
                                {
                                    //Asr500用エリアに再構築
                                    controlType = "";
                                    if (this._area[Convert.ToInt32(iVideoActiveX.Tag)].imageInfo.iconType == "ASR500")
                                    {
                                        // The rebuild type follows the area's icon type: "ASR" for
                                        // ASR500, "VI" otherwise.
                                        controlType = "ASR";
                                    }
                                    else
                                    {
                                        controlType = "VI";
                                    }
                                    AreaRemake(Convert.ToInt32(iVideoActiveX.Tag), controlType);
                                }
                            }
                        }
                    }
                }
            }
            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "AxChengeASR500() END");
        }



        /// <summary>
        /// Rebuilds one area as the given control type. The new info is built from `_area[index]`
        /// before `DeleteImageArea` runs. The info is then stored with `SetCameraInfo`, and only
        /// then is `CreateArea` called.
        /// </summary>
        private void AreaRemake(int index, String controlType)
        {

            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "AreaRemake() index = " + index.ToString() + "controlType = " + controlType);

            //まずは情報を作っておく
            ImageInfo rebuildImageInfo = SetImageInfoType(index, controlType);

            //描画エリアは削除
            DeleteImageArea(index, NetworkErrorStatus.NONE, false);

            //見直した情報をセットし作り直し
            this.SetCameraInfo(rebuildImageInfo, index);
            // A nonzero result from `CreateArea` is treated as a failure. A `ReturnInfo` carrying
            // this area index is then sent to the main application.
            if (this.CreateArea(index, 0) != 0)
            {
                ReturnInfo returnInfo = new ReturnInfo(
                           11,
                           0,
                           0,
                           null,
                           new int[] { index });

                // Sent only when the main application's remote client is registered; otherwise the
                // failure is only logged at entry.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    ((MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject")).NotifyMessageReturn(returnInfo);
                }
            }

        }



        /// <summary>
        /// Copies the identity and stream fields of the existing area into a fresh `ImageInfo` for
        /// rebuilding. Fields not copied keep whatever the `ImageInfo` constructor sets.
        /// </summary>
        private ImageInfo SetImageInfoType(int index, string controlType)
        {

            APLog.Print(this.GetType().Name, APLog.LogLevel.DBG, "SetImageInfoType() index = " + index.ToString() + "controlType = " + controlType);

            ImageInfo rebuildImageInfo = new ImageInfo();

            rebuildImageInfo.equipmentID = this._area[index].imageInfo.equipmentID;

            rebuildImageInfo.equipmentName = this._area[index].imageInfo.equipmentName;

            rebuildImageInfo.equipmentType = this._area[index].imageInfo.equipmentType;

            rebuildImageInfo.cameraID = this._area[index].imageInfo.cameraID;

            rebuildImageInfo.cameraCH = this._area[index].imageInfo.cameraCH;

            rebuildImageInfo.cameraName = this._area[index].imageInfo.cameraName;

            // The alarm message is cleared, so a rebuilt area starts with no alarm text.
            rebuildImageInfo.additionImageInfo.alarmMessage = "";

            rebuildImageInfo.getTarget = this._area[index].imageInfo.getTarget;

            // The icon type is read again from the equipment manager rather than copied, so a
            // changed equipment setting takes effect on rebuild.
            rebuildImageInfo.iconType = EquipmentManager.Instance.GetInfo(this._area[index].imageInfo.equipmentID, "IconType", null);

            rebuildImageInfo.type = controlType;

            rebuildImageInfo.streamType = this._area[index].imageInfo.streamType;

            // Every rebuilt area starts marked as not live, whatever the old area's state was.
            rebuildImageInfo.isLive = false;

            return rebuildImageInfo;

        }

        /// <summary>
        /// Asr500の上下左右の動きをスタンバイ状態にする。
        /// </summary>
        public void Asr500PanTiltStandbyOff()
        {

            // Runs only when a position is selected (index 0 or more), sending 0 for that area;
            // with no selection nothing is sent.
            if (this._selectPositon >= 0)
            {
                this.Asr500PanTiltStandby(this._selectPositon, 0);
            }

        }
        #endregion プライベート関数
    }
}
