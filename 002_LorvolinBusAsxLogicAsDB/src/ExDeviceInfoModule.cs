/*
 * Caches external-device settings and linkage rules read once through the ASDB remote object, and
 * answers alarm lookups by finding the first cached rule whose event name, equipment, camera,
 * category or area fits the alarm. The constructor splits the linkage rows by action type into
 * separate lists. GetExDeviceAlarmInfo, GetPTZPresetAlarmInfo and GetBuzzerAlarmInfo each scan one
 * of those lists. Each lookup re-reads the i-VMD user definitions, resolves every rule's event
 * name through GetAlarmName, and returns a fresh copy of the matching rule made by
 * GetExDeviceModelCopy, or null. Dispose releases the SQL helper created in the constructor.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部デバイス情報クラス
    /// </summary>
    public class ExDeviceInfoModule : IExDeviceInfo, ICommand, IDisposable
    {
        #region 変数宣言

        /// <summary>外部デバイス設定リスト</summary>
        Lorvolin.Bus.Asx.Logic.Setting.ExDeviceSettingModel.ExDeviceSetting _exdeviceInfo;

        /// <summary>ＤＢ接続汎用処理</summary>
        private SqlExDeviceInfo _sqlExDeviceSetting;

        /// <summary>外部デバイス連携情報(画面モード)</summary>
        List<ExDeviceLinkageModel> _exDeviceLinkageList = new List<ExDeviceLinkageModel>();

        /// <summary>外部デバイス連携情報(PTZ Preset)</summary>
        List<ExDeviceLinkageModel> _ptzPresetLinkageList = new List<ExDeviceLinkageModel>();

        /// <summary>外部デバイス連携情報(Buzzer File)</summary>
        List<ExDeviceLinkageModel> _buzzerFileLinkageList = new List<ExDeviceLinkageModel>();

        /// <summary>外部デバイス連携情報(Mail)</summary>
        List<ExDeviceLinkageModel> _mailLinkageList = new List<ExDeviceLinkageModel>();

        #endregion

        #region コンストラクタ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// -----------------------------------------------------------------------------
        public ExDeviceInfoModule()
        {
            // Settings and linkage rows are read only here, so rules edited in the database
            // afterwards are not seen by this instance; a new instance has to be created to pick
            // them up.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.ExDeviceInfoModule()");

            // 初期化
            this._sqlExDeviceSetting = new SqlExDeviceInfo();

            // 外部デバイス設定情報を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceSettingInfo(ref _exdeviceInfo);			

            // 外部デバイス連携情報を取得
            System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExDeviceLinkageModel> exDeviceLinkage = new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExDeviceLinkageModel>();
            // The remote call fills the local list through the ref argument. The rows are then
            // sorted into the per-action lists in their original order, and that order decides
            // which rule wins when several match.
            ASDBRemoteObjectManager.Instance.ASDB.GetExDeviceLinkageInfo(ref exDeviceLinkage);			

            foreach (Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExDeviceLinkageModel model in exDeviceLinkage)
            {
                // A row with any other action value matches no case and is dropped.
                switch (model.Action)
				{
					case ExDeviceLinkageModel.ActionType.ScreenMode: // 画面モード
						this._exDeviceLinkageList.Add(model);
						break;
					case ExDeviceLinkageModel.ActionType.PtzPreset: // PTZ Preset
						this._ptzPresetLinkageList.Add(model);
						break;
                    case ExDeviceLinkageModel.ActionType.BuzzerFile: // Buzzer File
                        this._buzzerFileLinkageList.Add(model);
						break;
					case ExDeviceLinkageModel.ActionType.MailSend: // Mail Send
						this._mailLinkageList.Add(model);
						break;
				}
            }

        }

        #endregion

        #region インターフェース実装

        /// <summary>
        /// Calls the overridable Dispose(bool) with true, then tells the GC that no finalization is
        /// needed for this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // 各マネージド リソースの明示的な破棄
            // アンマネージド リソースは子クラスで実装
            if (disposing)
            {
                // The null check and the reset to null let Dispose run more than once without
                // disposing the helper twice.
                if (this._sqlExDeviceSetting != null)
                {
                    this._sqlExDeviceSetting.Dispose();
                    this._sqlExDeviceSetting = null;
                }
            }
        }
        #endregion

        #region 外部デバイス情報取得

        /// <summary>
        /// 外部デバイス情報取得
        /// </summary>
        /// <returns>外部デバイス情報(ExDeivceSetting)</returns>
        public virtual ExDeviceSetting GetExDeviceSetting()
        {
            // Copies the cached setting field by field into the nested ExDeviceSetting struct,
            // mapping ExDeviceUsed to ExDeviceUse and ExDeviceType to ExDeviceRow. Because the
            // result is a struct, callers get their own value and cannot change the cached setting
            // through it.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetExDeviceSetting()");

            // 返却用変数
            ExDeviceSetting exdeviceInfo;

            // All four fields are assigned before the return, which C# requires before the
            // unassigned struct local can be returned.
            exdeviceInfo.ExDeviceUse = _exdeviceInfo.ExDeviceUsed;
            exdeviceInfo.IPAddress = _exdeviceInfo.IPAddress;
            exdeviceInfo.PortNo = _exdeviceInfo.PortNo;
            exdeviceInfo.ExDeviceRow = _exdeviceInfo.ExDeviceType;

            return exdeviceInfo;
        }
        #endregion

        #region 外部デバイス連携情報取得

        /// <summary>
        /// 外部デバイス連携情報(画面モード)取得
        /// </summary>
        /// <param name="equipmentID">映像機器ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="privacyCameraID">プライバシーマスクカメラID</param>
        /// <param name="alarmName">イベント名</param>
        /// <param name="category">カテゴリー</param>
        /// <param name="area">エリア</param>
        /// <param name="mode">画面最大化</param>
        /// <returns>外部デバイス連携情報</returns>
        public virtual ExDeviceLinkageModel GetExDeviceAlarmInfo(int equipmentID, int cameraID, int privacyCameraID,
            string alarmName, int category, int area, int mode)
        {
            // Returns a copy of the first screen-mode rule that matches, or null when none does.
            // The alarm name is first adjusted by AlarmLinkageManager.GetFaceAlarmName using mode.
            // The i-VMD definitions are fetched on each call, up to the count held under the
            // iVmdUserDefined constant, so i-VMD rules resolve to their current item names.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetExDeviceAlarmInfo() : " +
                "equipmentID = " + equipmentID.ToString() + ", cameraID = " + cameraID.ToString() + ", privacyCameraID = " + privacyCameraID.ToString() +
                ", alarmName = " + alarmName + ", category = " + category.ToString() + ", area = " + area.ToString() + ", mode = " + mode.ToString());

            // 返却用変数
            ExDeviceLinkageModel exdeviceInfo = null;

            // iVMD補正
            alarmName = AlarmLinkageManager.Instance.GetFaceAlarmName(alarmName, mode);


            // i-VMD定義情報取得
            int maxItemNum = ConstantManager.Instance.GetAsInt("iVmdUserDefined");
            System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel> ivmdUserDefinedList = new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref ivmdUserDefinedList, maxItemNum);

            // 外部デバイス連携情報
            foreach (ExDeviceLinkageModel model in this._exDeviceLinkageList)
            {
                // イベント名マッチング
                string alarmLinkageName = this.GetAlarmName(ivmdUserDefinedList, model.AlarmType, model.IvmdUserDefinedId);
				// A rule's resolved event name must occur as a substring of the alarm name. An
				// empty resolved name never matches, so a rule whose i-VMD definition is not found
				// is skipped, while a resolved name of ALL matches every alarm. Example: a rule
				// named MOTION matches the alarm name CAM1 MOTION DETECT.
				if ((alarmName.Contains(alarmLinkageName) && alarmLinkageName != "") || (alarmLinkageName == "ALL"))
                {
                    // カテゴリー&エリア と モードマッチング
                    bool categoryAreaFlg = false;

                    // When both category and area are 0, the rule must name the same equipment,
                    // and its CameraID must be 0 (any camera) or equal either the camera ID or the
                    // privacy-mask camera ID. Example: equipmentID 3, cameraID 7 and
                    // privacyCameraID 12 match a rule with EquipmentID 3 and CameraID 0, 7 or 12.
                    if ((category == 0) && (area == 0))
                    {
                        // カテゴリー&エリア無しのモードの場合
                        if (equipmentID == model.EquipmentID)
                        {
                            // カメラID or プライバシーマスクカメラID が判定されていてカメラIDマッチング
                            if ((model.CameraID == 0) || (cameraID == model.CameraID) || (privacyCameraID == model.CameraID))
                            {
                                categoryAreaFlg = true;
                            }
                        }
                    }
                    else
                    {
                        // In this branch equipment and camera are not checked. With mode 0 the
                        // rule's Category must equal category. With any other mode it must equal
                        // area or be 255, which accepts every area. Example: mode 2 with area 4
                        // matches rules with Category 4 or 255 but not 3.
                        if ((mode == 0)
                        && (category == model.Category))
                        {
                            // 単画面モード かつ カテゴリマッチング
                            categoryAreaFlg = true;
                        }
                        else if (mode != 0)
                        {
                            // 単画面(大画面)以外のモードの場合
                            if ((area == model.Category) || (model.Category == 255))
                            {
                                // エリアマッチング
                                categoryAreaFlg = true;
                            }
                        }
                    }


                    // カテゴリー、エリア
                    if (categoryAreaFlg == true)
                    {
                        // マッチング
                        exdeviceInfo = this.GetExDeviceModelCopy(model);
                        APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetExDeviceAlarmInfo() : " +
                            "Matching! ExDeviceLinkageID[" + model.ExDeviceLinkageID + "]");
                        // The break makes the first matching rule in list order the result; later
                        // matches are ignored.
                        break;
                    }
                }
            }

            // Null means no rule matched, which includes the case where the list is empty.
            return exdeviceInfo;
        }

        /// <summary>
        /// 外部デバイス連携情報(PTZ Preset)取得
        /// </summary>
        /// <param name="equipmentID">映像機器ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="privacyCameraID">プライバシーマスクカメラID</param>
        /// <param name="alarmName">イベント名</param>
        /// <param name="category">カテゴリー</param>
        /// <param name="area">エリア</param>
        /// <param name="mode">画面最大化</param>
        /// <returns>外部デバイス連携情報</returns>
        public virtual ExDeviceLinkageModel GetPTZPresetAlarmInfo(int equipmentID, int cameraID, int privacyCameraID,
            string alarmName, int category, int area, int mode)
        {
            // Same lookup over the PTZ preset rules, except that category, area and mode play no
            // part in matching; mode is still passed to GetFaceAlarmName.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetPTZPresetAlarmInfo() : " +
                "equipmentID = " + equipmentID.ToString() + ", cameraID = " + cameraID.ToString() + ", privacyCameraID = " + privacyCameraID.ToString() +
                ", alarmName = " + alarmName + ", category = " + category.ToString() + ", area = " + area.ToString() + ", mode = " + mode.ToString());

            // 返却用変数
            ExDeviceLinkageModel exdeviceInfo = null;

            // iVMD補正
            alarmName = AlarmLinkageManager.Instance.GetFaceAlarmName(alarmName, mode);


            // i-VMD定義情報取得
            int maxItemNum = ConstantManager.Instance.GetAsInt("iVmdUserDefined");
            System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel> ivmdUserDefinedList = new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref ivmdUserDefinedList, maxItemNum);

            // 外部デバイス連携情報
            foreach (ExDeviceLinkageModel model in this._ptzPresetLinkageList)
            {
                // イベント名マッチング
                string alarmLinkageName = this.GetAlarmName(ivmdUserDefinedList, model.AlarmType, model.IvmdUserDefinedId);
				// The event-name test is the same as in GetExDeviceAlarmInfo: a non-empty
				// substring match, or ALL.
				if ((alarmName.Contains(alarmLinkageName) && alarmLinkageName != "") || (alarmLinkageName == "ALL"))
                {
                    bool categoryAreaFlg = false;

                    // A rule on the same equipment matches when its CameraID is 0 or equals either
                    // of the two camera IDs.
                    if (equipmentID == model.EquipmentID)
                    {
                        // カメラID or プライバシーマスクカメラID が判定されていてカメラIDマッチング
                        if ((model.CameraID == 0) || (cameraID == model.CameraID) || (privacyCameraID == model.CameraID))
                        {
                            categoryAreaFlg = true;
                        }
                    }
                    else
                    {
                        // ユニット間フェイスのイベント系文言で判定されているか
                        if (
                            alarmName.Contains("FACE MATCHING") || alarmName.Contains("FACE ALARM")
                            )
                        {
                            // カメラID or プライバシーマスクカメラID が判定されていてカメラIDマッチング
                            if ((cameraID == model.CameraID) || (privacyCameraID == model.CameraID))
                            {
                                // A rule on other equipment can still match when the alarm name
                                // contains FACE MATCHING or FACE ALARM. In that case its CameraID
                                // must equal the camera ID or the privacy-mask camera ID exactly,
                                // and CameraID 0 does not act as a wildcard.
                                categoryAreaFlg = true;
                            }
                        }

                    }

                    if (categoryAreaFlg == true)
                    {
                        // マッチング
                        exdeviceInfo = this.GetExDeviceModelCopy(model);
                        APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetPTZPresetAlarmInfo() : " +
                            "Matching! ExDeviceLinkageID[" + model.ExDeviceLinkageID + "]");
                        // The first match in list order wins.
                        break;
                    }
                }
            }

            return exdeviceInfo;
        }

        /// <summary>
        /// 外部デバイス連携情報(Buzzer File)取得
        /// </summary>
        /// <param name="equipmentID">映像機器ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="privacyCameraID">プライバシーマスクカメラID</param>
        /// <param name="alarmName">イベント名</param>
        /// <param name="category">カテゴリー</param>
        /// <param name="area">エリア</param>
        /// <param name="mode">画面最大化</param>
        /// <returns>外部デバイス連携情報</returns>
        public virtual ExDeviceLinkageModel GetBuzzerAlarmInfo(int equipmentID, int cameraID, int privacyCameraID,
            string alarmName, int category, int area, int mode)
        {
            // Applies the same category, area and mode rules as GetExDeviceAlarmInfo to the
            // buzzer-file rules and returns a copy of the first match, or null.
            APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetBuzzerAlarmInfo() : " +
                "equipmentID = " + equipmentID.ToString() + ", cameraID = " + cameraID.ToString() + ", privacyCameraID = " + privacyCameraID.ToString() +
                ", alarmName = " + alarmName + ", category = " + category.ToString() + ", area = " + area.ToString() + ", mode = " + mode.ToString());

            // 返却用変数
            ExDeviceLinkageModel exdeviceInfo = null;

            // iVMD補正
            alarmName = AlarmLinkageManager.Instance.GetFaceAlarmName(alarmName, mode);


            // i-VMD定義情報取得
            int maxItemNum = ConstantManager.Instance.GetAsInt("iVmdUserDefined");
            System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel> ivmdUserDefinedList = new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel>();
            ASDBRemoteObjectManager.Instance.ASDB.GetIvmdUserDefined(ref ivmdUserDefinedList, maxItemNum);


            // 外部デバイス連携情報
            foreach (ExDeviceLinkageModel model in this._buzzerFileLinkageList)
            {
                // イベント名マッチング
                string alarmLinkageName = this.GetAlarmName(ivmdUserDefinedList, model.AlarmType, model.IvmdUserDefinedId);
				// Substring match with a non-empty name, or ALL, as in the other lookups.
				if ((alarmName.Contains(alarmLinkageName) && alarmLinkageName != "") || (alarmLinkageName == "ALL"))
                {
                    // カテゴリー&エリア と モードマッチング
                    bool categoryAreaFlg = false;

                    // Example: category 0, area 0 and equipmentID 1 match a rule on equipment 1
                    // whose CameraID is 0 or one of the two camera IDs.
                    if ((category == 0) && (area == 0))
                    {
                        // カテゴリー&エリア無しのモードの場合
                        if (equipmentID == model.EquipmentID)
                        {
                            // カメラID or プライバシーマスクカメラID が判定されていてカメラIDマッチング
                            if ((model.CameraID == 0) || (cameraID == model.CameraID) || (privacyCameraID == model.CameraID))
                            {
                                categoryAreaFlg = true;
                            }
                        }
                    }
                    else
                    {
                        // With mode 0, category is compared with the rule's Category; with any
                        // other mode, area is compared, and Category 255 accepts every area.
                        if ((mode == 0)
                        && (category == model.Category))
                        {
                            // 単画面モード かつ カテゴリマッチング
                            categoryAreaFlg = true;
                        }
                        else if (mode != 0)
                        {
                            // 単画面(大画面)以外のモードの場合
                            if ((area == model.Category) || (model.Category == 255))
                            {
                                // エリアマッチング
                                categoryAreaFlg = true;
                            }
                        }
                    }


                    // カテゴリー、エリア
                    if (categoryAreaFlg == true)
                    {
                        // マッチング
                        exdeviceInfo = this.GetExDeviceModelCopy(model);
                        APLog.Print("AsDB", APLog.LogLevel.TRACE, "ExDeviceInfoModule.GetPTZPresetAlarmInfo() : " +
                            "Matching! ExDeviceLinkageID[" + model.ExDeviceLinkageID + "]");
                        // The first match wins.
                        break;
                    }
                }
            }

            return exdeviceInfo;
        }
        #endregion

        #region イベント名取得

        /// <summary>
        /// イベント名取得
        /// </summary>
        /// <param name="ivmdUserDefinedList">iVMD定義リスト</param>
        /// <param name="AlarmType">イベント種別</param>
        /// <param name="IvmdUserDefinedId">iVMD定義ID</param>
        /// <returns>イベント名</returns>
        public string GetAlarmName(List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel> ivmdUserDefinedList, int AlarmType, int IvmdUserDefinedId)
        {
            // Resolves the event name a rule is keyed on. AlarmType -1 marks an i-VMD rule, whose
            // name is the ItemName of the first definition with an ID equal to IvmdUserDefinedId;
            // the name stays empty when no definition has that ID or the list is empty. Any other
            // AlarmType is turned into a name by AlarmLinkageManager.GetAsString. The callers
            // treat an empty result as no match.
            string AlarmName = "";

            if (AlarmType == -1)
            {
                // i-VMDイベント
                if (ivmdUserDefinedList.Count > 0)
                {
                    // i-VMD定義より取得
                    foreach (Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.IvmdUserDefinedModel model in ivmdUserDefinedList)
                    {
                        if (model.IvmdUserDefinedId == IvmdUserDefinedId)
                        {
                            AlarmName = model.ItemName;
                            break;
                        }
                    }

                }
                else
                {
                    // An empty definition list is only logged. The empty name returned then makes
                    // every i-VMD rule fail to match.
                    APLog.Print("AlarmLinkageDataManager.GetGroupSeq", APLog.LogLevel.TRACE, "i-Vmd定義リストが存在しないためアラーム連動が行えません");
                }
            }
            else
            {
                // カメラ・レコーダー固定イベント
                AlarmName = AlarmLinkageManager.Instance.GetAsString(AlarmType);
            }

            return AlarmName;
        }
        #endregion

        /// 分離対応
        /// <summary>
        /// ExDeviceLinkageModelをコピーして新しいインスタンスを返す
        /// </summary>
        /// <param name="exdSrc">コピーしたい元インスタンス</param>
        /// <returns>コピーされたインスタンス</returns>
        private ExDeviceLinkageModel GetExDeviceModelCopy(ExDeviceLinkageModel exdSrc)
        {
            // Builds a new model and assigns each listed property from the source, so a caller
            // changing these properties on the result does not alter the cached rule. Properties
            // not listed here, such as AlarmType and IvmdUserDefinedId, keep whatever the
            // ExDeviceLinkageModel constructor gives them.
            ExDeviceLinkageModel retVal = new ExDeviceLinkageModel
            {
                ExDeviceLinkageID = exdSrc.ExDeviceLinkageID,
                EquipmentID = exdSrc.EquipmentID,
                CameraID = exdSrc.CameraID,
                Action = exdSrc.Action,
                ActionTargetID = exdSrc.ActionTargetID,
                LightingType = exdSrc.LightingType,
                LightingTime = exdSrc.LightingTime,
                BuzzerType = exdSrc.BuzzerType,
                BuzzerTime = exdSrc.BuzzerTime,
                BuzzerType1 = exdSrc.BuzzerType1,
                BuzzerType2 = exdSrc.BuzzerType2,
                BuzzerType3 = exdSrc.BuzzerType3,
                BuzzerType4 = exdSrc.BuzzerType4,
                Category = exdSrc.Category,
                Threshold1 = exdSrc.Threshold1,
                Threshold2 = exdSrc.Threshold2,
                Threshold3 = exdSrc.Threshold3,
                Threshold4 = exdSrc.Threshold4,
                PTZPreset = exdSrc.PTZPreset,
                BuzzerFilePath = exdSrc.BuzzerFilePath,
                CamIDList = exdSrc.CamIDList,
                Title = exdSrc.Title,
                Message = exdSrc.Message,
                MailSettingList = exdSrc.MailSettingList
            };

            return retVal;
        }

        /// <summary>
        /// 外部デバイス設定
        /// </summary>
        public struct ExDeviceSetting
        {
            /// <summary>外部デバイス使用</summary>
            public bool ExDeviceUse;

            /// <summary>IPアドレス</summary>
            public string IPAddress;

            /// <summary>ポート番号</summary>
            public int PortNo;

            /// <summary>外部デバイス種別</summary>
            public int ExDeviceRow;
        }
    }
}
