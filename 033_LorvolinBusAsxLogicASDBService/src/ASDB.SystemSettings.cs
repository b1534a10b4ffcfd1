/*
 * Handles the settings part of the service's message interface: each msg_ method builds a fresh
 * helper object for one settings area (maps, monitors, network mics, sequences, users, device and
 * HDD settings), hands it the caller's arguments, and passes back its result code or ref/out data.
 * No helper instance is kept between calls, so the only state these methods share is the static
 * DBDataTable cache. Many writers reload one cached table right after the database write: the
 * system setting, mic linkage or user table. The write must come first so that the reload picks up
 * the new rows. The one reader that consults the cache is msg_GetMaxMonitorSetting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ServiceProcess;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// ASDBServiceクラス
    /// </summary>
    public partial class ASDB : ServiceBase
    {
        #region Map Setting
        /// <summary>
        /// Returns MapSetting.AddMapSetting's int result unchanged; no cached table is reloaded
        /// after the insert.
        /// </summary>
        private int msg_AddMapSetting(SettingDataModel.MapSettingModel mapData)
        {
            return new MapSetting().AddMapSetting(mapData);
        }

        /// <summary>
        /// Fills image through the ref parameter for the map identified by mapSeq; the int result
        /// comes from MapSetting.GetMapImage as is.
        /// </summary>
        private int msg_GetMapImageSetting(int mapSeq, ref byte[] image)
        {
            return new MapSetting().GetMapImage(mapSeq, ref image);
        }

        /// <summary>
        /// Same pattern as the map image read, but the icon is keyed by both mapSeq and arrangeSeq.
        /// </summary>
        private int msg_GetIconImageSetting(int mapSeq, int arrangeSeq, ref byte[] image)
        {
            return new MapSetting().GetIconImage(mapSeq, arrangeSeq, ref image);
        }

        /// <summary>
        /// Passes the whole list to MapSetting in a single call, so every map in the list goes
        /// through one UpdateMapSetting invocation.
        /// </summary>
        private int msg_UpdateMapSetting(List<SettingDataModel.MapSettingModel> mapData)
        {
            return new MapSetting().UpdateMapSetting(mapData);
        }

        /// <summary>
        /// Returns the usage-check result code for the given map sequence numbers; callers can run
        /// it before msg_DeleteMapSetting with the same collection.
        /// </summary>
        private int msg_ConfirmMapArangeUsage(Collection<int> mapSeq)
        {
            return new MapSetting().ConfirmMapArangeUsage(mapSeq);
        }

        /// <summary>
        /// Returns nothing, so the caller gets no result code from the delete.
        /// </summary>
        private void msg_DeleteMapSetting(Collection<int> mapSeq)
        {
            new MapSetting().DeleteMapSetting(mapSeq);
        }

        /// <summary>
        /// Hands the list to UpdateMapOrder without any reordering here.
        /// </summary>
        private void msg_UpdateMapOrder(List<SettingDataModel.MapSettingModel> mapData)
        {
            new MapSetting().UpdateMapOrder(mapData);
        }
        #endregion

        #region MaxMonitorSetting
        /// <summary>
        /// Reads the five monitor maximums into the caller's model, taking them from the in-memory
        /// system setting table when DBDataTable is initialized and from MaxMonitorSetting
        /// otherwise.
        /// </summary>
        private void msg_GetMaxMonitorSetting(ref MaxMonitorSettingModel maxMonitorSettingModel)
        {
            // Only the cached path is taken once the table exists; before that, the value comes
            // from the database helper instead.
            if (DBDataTable.Initialized)
            {
                OperationDataModel.SystemSettingModel systemSettingModel;
                // A non-zero result from GetSystemSetting skips the copy, so the caller's model
                // keeps whatever values it came in with.
                if (DBDataTable.GetSystemSetting(out systemSettingModel) == 0)
                {
                    // Five fields are copied one to one from the cached SystemSettingModel into
                    // the caller's model.
                    maxMonitorSettingModel.OpeMonitorMax = systemSettingModel.OpeMonitorMax;
                    maxMonitorSettingModel.LiveMonitorMax = systemSettingModel.LiveMonitorMax;
                    // The source names put the number after "LiveMonitor" (LiveMonitor1Max) while
                    // the target names put it before "Monitor" (Live1MonitorMax); this line and
                    // the next two map 1, 2 and 3 in that order.
                    maxMonitorSettingModel.Live1MonitorMax = systemSettingModel.LiveMonitor1Max;
                    maxMonitorSettingModel.Live2MonitorMax = systemSettingModel.LiveMonitor2Max;
                    maxMonitorSettingModel.Live3MonitorMax = systemSettingModel.LiveMonitor3Max;
                }
            }
            else
            {
                // Fallback when the cache is not initialized: MaxMonitorSetting fills the model
                // through the same ref parameter.
                new MaxMonitorSetting().GetMaxMonitorSetting(ref maxMonitorSettingModel);
            }
        }

        /// <summary>
        /// Writes the new maximums and then reloads the system setting table.
        /// </summary>
        private void msg_UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
        {
            new MaxMonitorSetting().UpdateMaxMonitorSetting(maxMonitorSettingModel);
            // The reload makes the cached path of msg_GetMaxMonitorSetting return the values just
            // written, not the ones loaded before.
            DBDataTable.initialize_T_MSystemSetting();
        }

        /// <summary>
        /// Unlike msg_UpdateMaxMonitorSetting, no table reload follows this call.
        /// </summary>
        private void msg_UpdateMonitorUseFlg()
        {
            new MaxMonitorSetting().UpdateMonitorUseFlg();
        }

        /// <summary>
        /// Delegates to MaxMonitorSetting; no result is returned and no cached table is reloaded
        /// afterwards.
        /// </summary>
        private void msg_LiveMonitorMaxCompensation()
        {
            new MaxMonitorSetting().LiveMonitorMaxCompensation();
        }
        #endregion

        #region NetworkMicSetting
        /// <summary>
        /// Fills cameraInfo for cameraId through NetworkMicSetting and returns its result code.
        /// </summary>
        private int msg_GetCameraInfoMic(int cameraId, ref OperationDataModel.CameraModel cameraInfo)
        {
            return new NetworkMicSetting().GetCameraInfo(cameraId, ref cameraInfo);
        }

        private int msg_GetNetworkMicInfoList(ref Collection<OperationDataModel.NetworkMicModel> networkMicsData)
        {
            // The list is filled through the ref parameter, and the result code is returned to the
            // caller.
            return new NetworkMicSetting().GetNetworkMicInfoList(ref networkMicsData);
        }

        /// <summary>
        /// Fills NetworkMicInfo for the given mic ID through the ref parameter and returns
        /// NetworkMicSetting's result code.
        /// </summary>
        private int msg_GetSelectNetworkMicSetting(int networkMicId, ref OperationDataModel.NetworkMicModel NetworkMicInfo)
        {
            return new NetworkMicSetting().GetSelectNetworkMicSetting(networkMicId, ref NetworkMicInfo);
        }

        /// <summary>
        /// Saves a new mic setting and then reloads the mic linkage table.
        /// </summary>
        private void msg_SetNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            new NetworkMicSetting().SetNetworkMicSetting(networkMic);
            // The linkage table is reloaded after the write, so the cache reflects the new mic;
            // the same pattern follows each mic writer below.
            DBDataTable.initialize_T_MMIC_LINKAGE();
        }

        /// <summary>
        /// Same write-then-reload order as msg_SetNetworkMicSetting, but calls the update path.
        /// </summary>
        private void msg_UpdateNetworkMicSetting(OperationDataModel.NetworkMicModel networkMic)
        {
            new NetworkMicSetting().UpdateNetworkMicSetting(networkMic);
            DBDataTable.initialize_T_MMIC_LINKAGE();
        }

        /// <summary>
        /// Delegates the camera-keyed initialization, then reloads the mic linkage table.
        /// </summary>
        private void msg_InitializeCameraIdSpecifiedCamera(int cameraId)
        {
            new NetworkMicSetting().InitializeCameraIdSpecifiedCamera(cameraId);
            DBDataTable.initialize_T_MMIC_LINKAGE();
        }

        /// <summary>
        /// Mic-keyed counterpart of msg_InitializeCameraIdSpecifiedCamera, followed by the same
        /// linkage table reload.
        /// </summary>
        private void msg_InitializeCameraIdSpecifiedMic(int micId)
        {
            new NetworkMicSetting().InitializeCameraIdSpecifiedMic(micId);
            DBDataTable.initialize_T_MMIC_LINKAGE();
        }

        /// <summary>
        /// Returns NetworkMicSetting's check result for the mic ID; nothing is written or reloaded.
        /// </summary>
        private int msg_CheckMicId(int micId)
        {
            return new NetworkMicSetting().CheckMicId(micId);
        }

        /// <summary>
        /// Camera counterpart of msg_CheckMicId; returns the helper's code unchanged.
        /// </summary>
        private int msg_CheckCamId(int camId)
        {
            return new NetworkMicSetting().CheckCamId(camId);
        }
        #endregion

        #region Setting.PCMORSetting
        /// <summary>
        /// Fills pcMORsetting for the given camera through the ref list; the result code comes from
        /// PCMORSetting.
        /// </summary>
        private int msg_GetPCMORSettingData(ref List<SettingDataModel.PCMORSettingModel> pcMORsetting, int cameraID)
        {
            return new PCMORSetting().GetPCMORSettingData(ref pcMORsetting, cameraID);
        }

        /// <summary>
        /// Writes the whole list in one call; no cached table is reloaded.
        /// </summary>
        private int msg_SetPCMORSettingData(List<SettingDataModel.PCMORSettingModel> pcMORsetting)
        {
            return new PCMORSetting().SetPCMORSettingData(pcMORsetting);
        }

        /// <summary>
        /// Deletes by camera ID and returns PCMORSetting's result code.
        /// </summary>
        private int msg_DeletePCMORSettingData(int cameraId)
        {
            return new PCMORSetting().DeletePCMORSettingData(cameraId);
        }
        #endregion

        #region SequenceSetting
        /// <summary>
        /// Fills sequenceList through the ref parameter and returns SequenceSetting's result code.
        /// </summary>
        private int msg_GetSequenceListSetting(ref Collection<SettingDataModel.SequenceSettingModel> sequenceList)
        {
            return new SequenceSetting().GetSequenceList(ref sequenceList);
        }

        /// <summary>
        /// Inserts one sequence and returns the helper's result code unchanged.
        /// </summary>
        private int msg_AddSequenceInfo(SettingDataModel.SequenceSettingModel sequenceData)
        {
            return new SequenceSetting().AddSequenceInfo(sequenceData);
        }

        /// <summary>
        /// Updates one sequence and returns SequenceSetting's result code unchanged.
        /// </summary>
        private int msg_UpdateSequenceInfo(SettingDataModel.SequenceSettingModel sequenceData)
        {
            return new SequenceSetting().UpdateSequenceInfo(sequenceData);
        }

        /// <summary>
        /// Deletes the given sequences and returns nothing to the caller.
        /// </summary>
        private void msg_DeleteSequenceInfo(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            new SequenceSetting().DeleteSequenceInfo(sequenceData);
        }

        /// <summary>
        /// Takes the screen count as a plain int and converts it to SettingScreenCount before
        /// calling SequenceSetting.
        /// </summary>
        private int msg_GetSequenceSettingGroupList(int screenCount, ref Collection<SettingDataModel.GroupSettingModel> groupList)
        {
            // A C# cast to an enum does not check that the value is one of its named members, so
            // an out-of-range int reaches GetSequenceSettingGroupList as is.
            return new SequenceSetting().GetSequenceSettingGroupList((SettingScreenCount)screenCount, ref groupList);
        }

        /// <summary>
        /// This usage check and the two after it take the same sequence collection but call three
        /// separate checks on SequenceSetting.
        /// </summary>
        private int msg_ConfirmSystemSettingSequenceInfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            return new SequenceSetting().ConfirmSystemSettingSequenceInfoUsage(sequenceData);
        }

        private int msg_ConfirmSystemSettingSequenceASE201InfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            return new SequenceSetting().ConfirmSystemSettingSequenceASE201InfoUsage(sequenceData);
        }

        private int msg_ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SettingDataModel.SequenceSettingModel> sequenceData)
        {
            return new SequenceSetting().ConfirmSystemSettingSequenceASE202InfoUsage(sequenceData);
        }

        /// <summary>
        /// Filed under the sequence region but delegates to SettingAuthentication; adminFlag and
        /// userSeq come back through ref, and the int result is the helper's code.
        /// </summary>
        private int msg_UserAuthenticationSetting(string userId, string password, ref int adminFlag, ref int userSeq)
        {
            return new SettingAuthentication().UserAuthentication(userId, password, ref adminFlag, ref userSeq);
        }
        #endregion

        #region SequenceHierarchySetting
        /// <summary>
        /// Sends both lists to SequenceHierarchySetting in one call and returns its result code.
        /// </summary>
        private int msg_SetSequenceHierarchyInfo(List<SettingDataModel.HierarchySettingModel> hierarchySetting, List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            return new SequenceHierarchySetting().SetSequenceHierarchyInfo(hierarchySetting, hierarchySequence);
        }

        /// <summary>
        /// Fills both ref lists for targetID and returns the helper's result code.
        /// </summary>
        private int msg_GetSequenceHierarchyInfoRemote(int targetID, ref List<SettingDataModel.HierarchySettingModel> hierarchySetting, ref List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            return new SequenceHierarchySetting().GetSequenceHierarchyInfo(targetID, ref hierarchySetting, ref hierarchySequence);
        }

        /// <summary>
        /// Unlike the targeted read, fills only the sequence list, with no target ID.
        /// </summary>
        private int msg_GetAllSequenceHierarchyInfoRemote(ref List<SettingDataModel.HierarchySequenceModel> hierarchySequence)
        {
            return new SequenceHierarchySetting().GetAllSequenceHierarchyInfo(ref hierarchySequence);
        }
        #endregion

        #region SettingSystemSetting
        /// <summary>
        /// The caller passes systemInfo by ref, but the helper takes it as out, which C# allows; an
        /// out parameter must be assigned by the callee, so the incoming value is always replaced.
        /// </summary>
        private void msg_GetSystemInfoSetting(ref SettingDataModel.BasicSettingModel systemInfo)
        {
            // Passing a ref variable to an out parameter compiles because out only requires the
            // callee to write it.
            new SettingSystemSetting().GetSystemInfo(out systemInfo);
            return;
        }

        /// <summary>
        /// Unlike msg_GetSystemInfoSetting, this and the other readers below pass their model by
        /// ref, so what the caller gets depends on what SettingSystemSetting writes into it.
        /// </summary>
        private void msg_GetAlarmInfoSetting(ref SettingDataModel.AlarmSettingModel alarmInfo)
        {
            new SettingSystemSetting().GetAlarmInfo(ref alarmInfo);
            return;
        }

        private void msg_GetErrorInfoSetting(ref SettingDataModel.ErrorSettingModel errorInfo)
        {
            new SettingSystemSetting().GetErrorInfo(ref errorInfo);
            return;
        }

        private void msg_GetNetworkInfoSetting(ref SettingDataModel.NetworkSettingModel networkInfo)
        {
            new SettingSystemSetting().GetNetworkInfo(ref networkInfo);
            return;
        }

        private void msg_GetOriginalAlarmNotificationInfo(ref SettingDataModel.OriginalAlarmSettingModel originalAlarmInfo)
        {
            new SettingSystemSetting().GetOriginalAlarmNotificationInfo(ref originalAlarmInfo);
            return;
        }

        private void msg_GetSecureInfo(ref SettingDataModel.SecureSettingModel secureInfo)
        {
            new SettingSystemSetting().GetSecureInfo(ref secureInfo);
            return;
        }

        private void msg_GetLiveMonitorInfo(ref SettingDataModel.LiveMonitorSettingModel liveMonitorInfo)
        {
            new SettingSystemSetting().GetLiveMonitorInfo(ref liveMonitorInfo);
            return;
        }

        private void msg_GetPerformanceInfo(ref SettingDataModel.PerformanceSettingModel perInfo)
        {
            new SettingSystemSetting().GetPerformanceInfo(ref perInfo);
            return;
        }

        private void msg_GetControllerInfo(ref SettingDataModel.ControllerSettingModel contInfo)
        {
            new SettingSystemSetting().GetControllerInfo(ref contInfo);
            return;
        }

        private void msg_GetAutoDeleteInfo(ref SettingDataModel.AutoDeleteSettingModel autoDeleInfo)
        {
            new SettingSystemSetting().GetAutoDeleteInfo(ref autoDeleInfo);
            return;
        }

        /// <summary>
        /// Four separate flags come back through ref parameters from a single GetAutoFSMonitor
        /// call.
        /// </summary>
        private void msg_GetAutoFSMonitor(ref int starterFlg, ref int ageGenderEnable, ref int cautionFaceListEnable, ref int alarmDeleteDialogEnable)
        {
            new SettingSystemSetting().GetAutoFSMonitor(ref starterFlg, ref ageGenderEnable, ref cautionFaceListEnable, ref alarmDeleteDialogEnable);
            return;
        }

        /// <summary>
        /// Each Update method in this region writes through SettingSystemSetting and then reloads
        /// the system setting table.
        /// </summary>
        private void msg_UpdateSystemInfo(SettingDataModel.BasicSettingModel systemInfo)
        {
            new SettingSystemSetting().UpdateSystemInfo(systemInfo);
            // Reloading after the write keeps the DBDataTable copy in line with the database,
            // which msg_GetMaxMonitorSetting relies on when it reads from the cache.
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateAlarmInfo(SettingDataModel.AlarmSettingModel alarmInfo)
        {
            new SettingSystemSetting().UpdateAlarmInfo(alarmInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateErrorInfo(SettingDataModel.ErrorSettingModel errorInfo)
        {
            new SettingSystemSetting().UpdateErrorInfo(errorInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateNetworkInfo(SettingDataModel.NetworkSettingModel networkInfo)
        {
            new SettingSystemSetting().UpdateNetworkInfo(networkInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateOriginalAlarmNotificationInfo(SettingDataModel.OriginalAlarmSettingModel originalAlarmInfo)
        {

            new SettingSystemSetting().UpdateOriginalAlarmNotificationInfo(originalAlarmInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateSecureInfo(SettingDataModel.SecureSettingModel secureInfo)
        {

            new SettingSystemSetting().UpdateSecureInfo(secureInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateLiveMonitorInfo(SettingDataModel.LiveMonitorSettingModel liveMonitorInfo)
        {

            new SettingSystemSetting().UpdateLiveMonitorInfo(liveMonitorInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdatePerformanceInfo(SettingDataModel.PerformanceSettingModel perInfo)
        {

            new SettingSystemSetting().UpdatePerformanceInfo(perInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateControllerInfo(SettingDataModel.ControllerSettingModel contInfo)
        {

            new SettingSystemSetting().UpdateControllerInfo(contInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        private void msg_UpdateAutoDeleteInfo(SettingDataModel.AutoDeleteSettingModel autoDeleInfo)
        {

            new SettingSystemSetting().UpdateAutoDeleteInfo(autoDeleInfo);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        /// <summary>
        /// Passes managementSeq plus four setting values in one call; the argument order must match
        /// UpdateAutoFSMonitor's parameter order, since all five are ints.
        /// </summary>
        private void msg_UpdateAutoFSMonitor(int managementSeq, int starterNum, int ageGenderEnable, int cautionFaceEnable, int alarmDeleteDialogEnable)
        {
            new SettingSystemSetting().UpdateAutoFSMonitor(managementSeq, starterNum, ageGenderEnable, cautionFaceEnable, alarmDeleteDialogEnable);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        /// <summary>
        /// Writes only the alarm-delete-dialog flag for the managementSeq, then reloads the same
        /// system setting table as the larger update.
        /// </summary>
        private void msg_UpdateAlarmDeleteDialog(int managementSeq, int alarmDeleteDialogEnable)
        {
            new SettingSystemSetting().UpdateAlarmDeleteDialog(managementSeq, alarmDeleteDialogEnable);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }

        /// <summary>
        /// Reads the sync time through ref; no table is reloaded because nothing is written.
        /// </summary>
        private void msg_GetDBSyncDt(ref DateTime syncDBDt)
        {
            new SettingSystemSetting().GetDBSyncDt(ref syncDBDt);
            return;
        }

        /// <summary>
        /// Stores the new sync time and then reloads the system setting table, like the other
        /// writers in this region.
        /// </summary>
        private void msg_UpdateDBSyncDt(DateTime syncDBDt)
        {
            new SettingSystemSetting().UpdateDBSyncDt(syncDBDt);
            DBDataTable.initialize_T_MSystemSetting();
            return;
        }
        #endregion

        #region SettingTimelineServer
        /// <summary>
        /// タイムラインサーバ設定情報取得
        /// </summary>
        private void msg_GetTimelineServerSetting(ref TimelineServerSettingModel TimelineServerSettingModel)
        {
            // The ref model is filled by TimelineServerSetting.
            new TimelineServerSetting().GetTimelineServerSetting(ref TimelineServerSettingModel);
        }

        /// <summary>
        /// タイムラインサーバ設定情報更新
        /// </summary>
        private void msg_UpdateTimelineServerSetting(TimelineServerSettingModel TimelineServerSettingModel)
        {
            // After the timeline server settings are written, the system setting table is
            // reloaded.
            new TimelineServerSetting().UpdateTimelineServerSetting(TimelineServerSettingModel);
            DBDataTable.initialize_T_MSystemSetting();
        }
        #endregion

        #region UserSetting
        /// <summary>
        /// Fills colUserDataModel through ref, passing maxUser on to UserSetting.
        /// </summary>
        private int msg_GetUserList(ref Collection<SettingDataModel.UserSettingDataModel> colUserDataModel, int maxUser)
        {
            return new UserSetting().GetUserList(ref colUserDataModel, maxUser);
        }

        /// <summary>
        /// Calls a second GetUserList overload on UserSetting, chosen by the
        /// OperationDataModel.UserDataModel collection type.
        /// </summary>
        private int msg_GetUserList2(ref Collection<OperationDataModel.UserDataModel> colAllUserDataModel, int maxUser)
        {
            return new UserSetting().GetUserList(ref colAllUserDataModel, maxUser);
        }

        /// <summary>
        /// Adds the user, reloads the cached user table, and then returns the add's result.
        /// </summary>
        private int msg_AddUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            int result = new UserSetting().AddUserInfo(userData);
            // The reload runs whatever the add returned, so the cache is refreshed even when the
            // result code is not a success.
            DBDataTable.initialize_t_mUser();
            return result;
        }

        /// <summary>
        /// Same order as msg_AddUserInfo: update, reload the user table, then return the saved
        /// result.
        /// </summary>
        private int msg_UpdateUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            int result = new UserSetting().UpdateUserInfo(userData);
            DBDataTable.initialize_t_mUser();
            return result;
        }

        /// <summary>
        /// Deletes the given users and reloads the user table; no result code is returned.
        /// </summary>
        private void msg_DeleteUserInfo(Collection<SettingDataModel.UserSettingDataModel> userData)
        {
            new UserSetting().DeleteUserInfo(userData);
            DBDataTable.initialize_t_mUser();
        }

        /// <summary>
        /// Returns UserSetting's usage check for the users about to be deleted; nothing is written
        /// or reloaded.
        /// </summary>
        private int msg_ConfirmUserInfoUsage(Collection<SettingDataModel.UserSettingDataModel> deleteUsers)
        {
            return new UserSetting().ConfirmUserInfoUsage(deleteUsers);
        }

        /// <summary>
        /// Returns UserSetting's result code for the equipment; this and the equipment methods
        /// below reload no cached table.
        /// </summary>
        private int msg_ConfirmEquipmentInfoUsageFromEnableCamera(OperationDataModel.EquipmentModel equipment)
        {
            return new UserSetting().ConfirmEquipmentInfoUsageFromEnableCamera(equipment);
        }

        /// <summary>
        /// Delegates the fish-eye camera delete for the equipment and returns nothing.
        /// </summary>
        private void msg_DeleteEnableFishEyeCameraFromTable(OperationDataModel.EquipmentModel equipment)
        {
            new UserSetting().DeleteEnableFishEyeCameraFromTable(equipment);
        }

        /// <summary>
        /// Delegates to AddFishEyeCameraChannelOne; msg_AddFishEyeCameraChannelAll below calls the
        /// all-channel variant with the same equipment type.
        /// </summary>
        private void msg_AddFishEyeCameraChannelOne(OperationDataModel.EquipmentModel equipment)
        {
            new UserSetting().AddFishEyeCameraChannelOne(equipment);
        }

        private void msg_AddFishEyeCameraChannelAll(OperationDataModel.EquipmentModel equipment)
        {
            new UserSetting().AddFishEyeCameraChannelAll(equipment);
        }

        /// <summary>
        /// Delegates to UserSetting.CheckAllEnable; no value is returned.
        /// </summary>
        private void msg_CheckAllEnable(OperationDataModel.EquipmentModel equipment)
        {
            new UserSetting().CheckAllEnable(equipment);
        }
        #endregion

        #region 詳細設定
        /// <summary>
        /// Fills rec through ref for the camera via AdvancedSetting; no result code reaches the
        /// caller.
        /// </summary>
        private void msg_GetAdvancedSetting(int cameraID, ref DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            new AdvancedSetting().GetAdvancedSetting(cameraID, ref rec);
        }

        /// <summary>
        /// Add and update keep the same camera ID and model arguments, and neither returns a result
        /// code.
        /// </summary>
        private void msg_AddAdvancedSetting(int cameraID, DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            new AdvancedSetting().AddAdvancedSetting(cameraID, rec);
        }

        private void msg_UpdateAdvancedSetting(int cameraID, DeviceEditorDataModel.AdvancedSettingDataModel rec)
        {
            new AdvancedSetting().UpdateAdvancedSetting(cameraID, rec);
        }

        /// <summary>
        /// Schedule methods are keyed by equipment ID, not camera ID, and go through the same
        /// AdvancedSetting helper.
        /// </summary>
        private void msg_GetScheduleSetting(int equipmentID, ref DeviceEditorDataModel.ScheduleDataModel sch)
        {
            new AdvancedSetting().GetScheduleSetting(equipmentID, ref sch);
        }

        private void msg_AddScheduleSetting(int equipmentID, DeviceEditorDataModel.ScheduleDataModel sch)
        {
            new AdvancedSetting().AddScheduleSetting(equipmentID, sch);
        }

        private void msg_UpdateScheduleSetting(int equipmentID, DeviceEditorDataModel.ScheduleDataModel sch)
        {
            new AdvancedSetting().UpdateScheduleSetting(equipmentID, sch);
        }

        /// <summary>
        /// Time sync settings follow the same get/add/update trio, keyed by equipment ID.
        /// </summary>
        private void msg_GetTimeSyncSetting(int equipmentID, ref TimeSyncSettingDataModel timeSync)
        {
            new AdvancedSetting().GetTimeSyncSetting(equipmentID, ref timeSync);
        }

        private void msg_AddTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            new AdvancedSetting().AddTimeSyncSetting(equipmentID, timeSync);
        }

        private void msg_UpdateTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            new AdvancedSetting().UpdateTimeSyncSetting(equipmentID, timeSync);
        }
        #endregion

        #region HDDGetInfoSetting
        /// <summary>
        /// ＨＤＤ情報取得設定を取得して返します
        /// </summary>
        private void msg_GetHDDGetInfoSetting(out SettingDataModel.HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            // The model is an out parameter, so GetHDDGetInfoSetting must assign it before
            // returning.
            new HDDGetInfoSetting().GetHDDGetInfoSetting(out hddGetInfoSettingModel);
        }

        /// <summary>
        ///　ＨＤＤ情報取得設定を更新します
        /// </summary>
        private void msg_UpdateHDDGetInfoSetting(SettingDataModel.HDDGetInfoSettingModel hddGetInfoSettingModel)
        {
            // Delegates the HDD info setting update with no result code and no cache reload.
            new HDDGetInfoSetting().UpdateHDDGetInfoSetting(hddGetInfoSettingModel);
        }
        #endregion

        #region HDDThresholdMessageSetting
        /// <summary>
        /// HDD閾値／メッセージ設定を登録します
        /// </summary>
        private void msg_SetHDDThresholdMessageSetting(List<SettingDataModel.HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList)
        {
            // Writes the whole list in one call; no result code is returned.
            new HDDThresholdMessageSetting().SetHDDThresholdMessageSetting(hddThresholdMsgSettingModelList);
        }

        /// <summary>
        /// HDD閾値／メッセージ設定を取得して返します
        /// </summary>
        private void msg_GetHDDThresholdMessageSetting(out List<SettingDataModel.HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList)
        {
            // The list comes back through out, so it is always assigned by
            // HDDThresholdMessageSetting.
            new HDDThresholdMessageSetting().GetHDDThresholdMessageSetting(out hddThresholdMsgSettingModelList);
        }
        #endregion

        #region HDDAdvancedSetting
        /// <summary>
        /// HDD詳細設定を登録します
        /// </summary>
        private void msg_SetHDDAdvancedSetting(List<SettingDataModel.HDDAdvancedSettingModel> hddAdvancedSettingModelList)
        {
            // Writes the list in one HDDAdvancedSetting call; no result code is returned.
            new HDDAdvancedSetting().SetHDDAdvancedSetting(hddAdvancedSettingModelList);
        }

        /// <summary>
        /// HDD詳細設定を取得して返します
        /// </summary>
        private void msg_GetHDDAdvancedSetting(out Dictionary<string, List<SettingDataModel.HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            // Returns the settings grouped into lists under string keys in a dictionary assigned
            // by the helper.
            new HDDAdvancedSetting().GetHDDAdvancedSetting(out hddAdvancedSettingModelList);
        }
        #endregion

        #region HDDHealthChkSetting
        /// <summary>
        /// XMLに存在しないHDDに紐づく詳細設定を自動で削除する処理
        /// </summary>
        private void msg_DeleteNotInXmlHDDAvdancedSettingRemote(Dictionary<string, List<int>> xmlHDDModelHasIDListDic)
        {
            // Passes a dictionary from string keys to lists of int IDs to the helper, which
            // removes advanced settings based on it.
            new HDDAdvancedSetting().DeleteNotInXmlHDDAvdancedSetting(xmlHDDModelHasIDListDic);
        }
        #endregion

        #region HDDSmartInfo
        /// <summary>
        /// 指定した検索条件に適合するHDD監視履歴データを取得する。
        /// </summary>
        /// <param name="equipmentIDList">装置ID一覧</param>
        /// <param name="targetHDD">監視対象HDD</param>
        /// <param name="startDate">期間開始日</param>
        /// <param name="endDate">期間終了日</param>
        /// <param name="hddSmartInfoDataList">HDD監視履歴データ一覧</param>
        private void msg_GetHDDSmartInfoMatchesTheSearchConditionsRemote(List<int> equipmentIDList, int targetHDD, DateTime? startDate, DateTime? endDate, out List<OperationDataModel.HDDSmartInfoDataModel> hddSmartInfoDataList)
        {
            // Passes the equipment IDs, target HDD and the two nullable dates to HDDSmartInfo
            // unchanged; the result list is an out parameter assigned by the helper.
            new HDDSmartInfo().GetHDDSmartInfoMatchesTheSearchConditions(equipmentIDList, targetHDD, startDate, endDate, out hddSmartInfoDataList);
        }
        #endregion
    }
}
