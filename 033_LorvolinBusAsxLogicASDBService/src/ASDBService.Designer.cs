using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration.Install;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Timers;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;

using Lorvolin.Bus.Asx.Logic.Setting;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBService;

namespace Lorvolin.Bus.Asx.Logic.ASDBService {
    partial class ASDB {
        private int msg_GetHardwareErrorLogRemote(bool logAll, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetHardwareErrorLog(logAll, ref logData);
        }
        private int msg_GetHardwareErrorLog2Remote(int[] logSequences, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetHardwareErrorLog(logSequences, ref logData);
        }
        private int msg_GetNetworkErrorLogRemote(bool logAll, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetNetworkErrorLog(logAll, ref logData);
        }
        private int msg_GetNetworkErrorLog2Remote(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetNetworkErrorLog(logAll, startDate, endDate, ref logData);
        }
        private int msg_GetDatPeriodLogRemote(bool logAll, int logStatus, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData, ref int logCount) {
            int returnValue = 0;
            try {
                LogInfo logInfo = new LogInfo();
                returnValue = logInfo.GetDatPeriodLog(logAll, logStatus, startDate, endDate, ref logData, ref logCount);
            } catch (Exception) {
                returnValue = -1;
            }
            return returnValue;
        }
        private int msg_GetDatePeriodLogRemote(bool logAll, int logStatus, ref Collection<LogInfoModel> logData, ref int logCount) {
            int returnValue = 0;
            try {
                LogInfo logInfo = new LogInfo();
                returnValue = logInfo.GetDatePeriodLog(logAll, logStatus, ref logData, ref logCount);
            } catch (Exception) {
                returnValue = -1;
            }
            return returnValue;
        }
        private void msg_AddNetworkErrorLogRemote(string logContents, int logEquipmentId, int logCameraId) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog(logContents, logEquipmentId, logCameraId);
            } catch (Exception) {
            }
        }
        private void msg_AddNetworkErrorLog2Remote(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLog(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone);
            } catch (Exception) {
            }
        }
        private void msg_AddNetworkErrorLogExpRemote(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, string apparatusName) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddNetworkErrorLogExp(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone, apparatusName);
            } catch (Exception) {
            }
        }
        private void msg_AddHardwareErrorLogRemote(DateTime outbreakTime, string logContents, int logEquipmentId, int logCameraId, bool summerTimesFlag, int timeZone, int messageId, int categoryDiv) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddHardwareErrorLog(outbreakTime, logContents, logEquipmentId, logCameraId, summerTimesFlag, timeZone, messageId, categoryDiv);
            } catch (Exception) {
            }
        }
        private void msg_AddSystemErrorLogRemote(string logContents, int logEquipmentId, int logCameraId, int logUserSeq) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddSystemErrorLog(logContents, logEquipmentId, logCameraId, logUserSeq);
            } catch (Exception) {
            }
        }
        private void msg_AddSystemErrorLogExtRemote(string logContents, int logEquipmentId, int logCameraId, string logUserName) {
            try {
                LogInfo logInfo = new LogInfo();
                logInfo.AddSystemErrorLogExt(logContents, logEquipmentId, logCameraId, logUserName);
            } catch (Exception) {
            }
        }
        private void msg_AddOperationLogRemote(string logContents, int logEquipmentId, int logCameraId, int logUserSeq, string screenId) {
            opeLogInfo tmpOpeLogInfo = new opeLogInfo();
            tmpOpeLogInfo.logContents = logContents;
            tmpOpeLogInfo.logEquipmentId = logEquipmentId;
            tmpOpeLogInfo.logCameraId = logCameraId;
            tmpOpeLogInfo.logUserSeq = logUserSeq;
            tmpOpeLogInfo.screenId = screenId;
            que.TryAdd(tmpOpeLogInfo,-1);
        }
        private void msg_AddOperationLogRemote(string logContents, int logEquipmentId, int logCameraId, string logUserId, string screenId) {
            opeLogInfoEx tmpOpeLogInfo = new opeLogInfoEx();
            tmpOpeLogInfo.logContents = logContents;
            tmpOpeLogInfo.logEquipmentId = logEquipmentId;
            tmpOpeLogInfo.logCameraId = logCameraId;
            tmpOpeLogInfo.logUserId = logUserId;
            tmpOpeLogInfo.screenId = screenId;
            que.TryAdd(tmpOpeLogInfo,-1);
        }
        private bool msg_DeleteAllLogInfoRemote() {
            LogInfo logInfo = new LogInfo();
            return logInfo.DeleteAllLogInfo();
        }
        private void msg_DeleteSpecificLogInfoRemote(string deleteLogSeqList) {
            LogInfo logInfo = new LogInfo();
            logInfo.DeleteSpecificLogInfo(deleteLogSeqList);
        }
        private void msg_UpdateAlarmLogRemote(int logSeq, int reportId, int sexId, int ageId, int groupId, string note, int countryId, int weekId, int resultId) {
            LogInfo logInfo = new LogInfo();
            logInfo.UpdateAlarmLog(logSeq, reportId, sexId, ageId, groupId, note, countryId, weekId, resultId);
        }
        private int msg_GetAlarmLogForReportingRemote(bool logAll, DateTime startDate, DateTime endDate, int condDayOfWeek, Collection<string> condCameras, Collection<int> condColContentId, Collection<int> condColCountryId, Collection<int> condColAgeId, Collection<int> condColGroupId, Collection<int> condColResultId, Dictionary<int, Collection<int> > condIdList, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetAlarmLogForReporting(logAll, startDate, endDate, condDayOfWeek, condCameras, condColContentId, condColCountryId, condColAgeId, condColGroupId, condColResultId, condIdList, ref logData);
        }
        private int msg_GetAlarmLog2Remote(bool logAll, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetAlarmLog2(logAll, ref logData);
        }
        private int msg_GetAlarmLog4Remote(int logSeq, ref Collection<LogInfoModel> logData) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetAlarmLog(logSeq, ref logData);
        }
        private int msg_GetAlarmReportLogRemote(Collection<int> condTargets, Collection<string> condAlarmTypes, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logData, ref int logCount) {
            LogInfo logInfo = new LogInfo();
            return logInfo.GetAlarmReportLog(condTargets, condAlarmTypes, startDate, endDate, ref logData, ref logCount);
        }
        private int msg_GetMapListRemote(ref Collection<MapMonitorInfoModel> mapData) {
            MapMonitorInfo mapMonitorInfo = new MapMonitorInfo();
            return mapMonitorInfo.GetMapList(ref mapData);
        }
        private int msg_GetMapImageRemote(int sequenceSeq, ref Byte[] mapImage) {
            MapMonitorInfo mapMonitorInfo = new MapMonitorInfo();
            MemoryStream image;
            int ret = mapMonitorInfo.GetMapImage(sequenceSeq, out image);
            if (image != null) {
                mapImage = image.ToArray();
            }
            return ret;
        }
        private int msg_GetIconImageRemote(int arrangeSeq, ref Byte[] iconImage) {
            MapMonitorInfo mapMonitorInfo = new MapMonitorInfo();
            MemoryStream icon;
            int ret = mapMonitorInfo.GetIconImage(arrangeSeq, out icon);
            if (icon != null) {
                iconImage = icon.ToArray();
            }
            return ret;
        }
        private int msg_GetMicLinkageInfoRemote(Int32 camID, ref NetworkMicModel micLinkageCamInfo, bool isMic) {
            int returnValue = 0;
            if (DBDataTable.Initialized) {
                returnValue = DBDataTable.GetMicLinkageInfo(camID, ref micLinkageCamInfo, isMic);
            } else {
                NetworkMicInfo networkMicInfo = new NetworkMicInfo();
                returnValue = networkMicInfo.GetMicLinkageInfo(camID, ref micLinkageCamInfo, isMic);
            }
            return returnValue;
        }
        private int msg_GetNetworkMicInfoRemote(Int32 networkMicID, ref EquipmentModel micInfo) {
            NetworkMicInfo networkMicInfo = new NetworkMicInfo();
            return networkMicInfo.GetNetworkMicInfo(networkMicID, ref micInfo);
        }
        private int msg_GetMicLinkageInfo2Remote(ref Dictionary<int, NetworkMicModel> micLinkageCamInfo) {
            NetworkMicInfo networkMicInfo = new NetworkMicInfo();
            return networkMicInfo.GetMicLinkageInfo(ref micLinkageCamInfo);
        }
        private int msg_GetPCMORInfoListRemote(ref SortedList<int, List<PCMORSettingModel>> pcMorList) {
            PCMORInfo pcMorInfo = new PCMORInfo();
            return pcMorInfo.GetPCMORInfoList(ref pcMorList);
        }
        private int msg_GetASDBRecoveryInfoRemote() {
            RecoveryInfo recoveryInfo = new RecoveryInfo();
            return recoveryInfo.GetASDBRecoveryInfo();
        }
        private int msg_GetSequenceListODMSetting(ref Collection<SequenceListModel> sequenceListData) {
            SequenceList sequenceList = new SequenceList();
            return sequenceList.GetSequenceList(ref sequenceListData, true);
        }
        private int msg_GetSequenceListRemote(ref Collection<SequenceListModel> sequenceListData) {
            SequenceList sequenceList = new SequenceList();
            return sequenceList.GetSequenceList(ref sequenceListData);
        }
        private int msg_GetSystemSettingRemote(ref SystemSettingModel systemSettingModel) {
            int returnValue = 0;
            if (DBDataTable.Initialized) {
                DBDataTable.initialize_T_MSystemSetting();
                returnValue = DBDataTable.GetSystemSetting(out systemSettingModel);
            } else {
                SystemSetting systemSetting = new SystemSetting();
                returnValue = systemSetting.GetSystemSetting(ref systemSettingModel, (SQLiteDBConnection)null);
            }
            return returnValue;
        }
        private int msg_DeleteAllTimeLineInfoRemote() {
            TimeLineInfo timeLineInfo = new TimeLineInfo();
            return timeLineInfo.DeleteAllTimeLineInfo();
        }
        private int msg_DeleteAllTimeLineColErrorRemote() {
            TimeLineInfo timeLineInfo = new TimeLineInfo();
            return timeLineInfo.DeleteAllTimeLineColError();
        }
        private int msg_DeleteAllTimeLineColRangeInfoRemote() {
            TimeLineInfo timeLineInfo = new TimeLineInfo();
            return timeLineInfo.DeleteAllTimeLineColRangeInfo();
        }
        private int msg_UserAuthenticationRemote(string userId, string password, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq) {
            User user = new User();
            return user.UserAuthentication(userId, password, ref adminFlag, ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
        }
        private int msg_UpdatePasswordRemote(string userId, string oldPassword, string newPassword) {
            User user = new User();
            return user.UpdatePassword(userId, oldPassword, newPassword);
        }
        private int msg_GetAutoLogOnUserInfoRemote(ref string userId, ref int adminFlag, ref int startMonitorStatus, ref int startGroupSeq, ref int startSequenceSeq) {
            User user = new User();
            return user.GetAutoLogOnUserInfo(ref userId, ref adminFlag, ref startMonitorStatus, ref startGroupSeq, ref startSequenceSeq);
        }
        private bool msg_CheckLimitDateTimeRemote(string userId) {
            User user = new User();
            return user.CheckLimitDateTime(userId);
        }
        private int msg_GetAllUserInfoRemote(ref List<UserDataModel> userList) {
            User user = new User();
            return user.GetAllUserInfo(ref userList);
        }
        private int msg_GetUserInfoRemote(int userSeq, ref UserDataModel user) {
            int returnValue = 0;
            if (DBDataTable.Initialized) {
                returnValue = DBDataTable.GetUserInfo(userSeq, ref user);
            } else {
                User _user = new User();
                returnValue = _user.GetUserInfo(userSeq, ref user);
            }
            return returnValue;
        }
        private int msg_GetUserCheckInfoRemote(string userId) {
            User user = new User();
            return user.GetUserCheckInfo(userId);
        }
		private bool msg_CheckHttpDlEquipRemote(int eqId) {
			HttpDlEquip httpDlEquip = new HttpDlEquip();
			return httpDlEquip.CheckHttpDlEquip(eqId);
		}
		private int msg_SetEquipIdRemote(int equipId) {
			HttpDlEquip httpDlEquip = new HttpDlEquip();
			return httpDlEquip.SetEquipList(equipId);
		}
		private int msg_GetDewarpControlInfoForCameraID(out DewarpControlInfoModel dewarpControlInfoModel, int cameraId)
		{
			DewarpControlInfo dewarpControlInfo = new DewarpControlInfo();
			return dewarpControlInfo.GetDewarpControlInfoForCameraID(out dewarpControlInfoModel, cameraId);
		}
		private int msg_SetDewarpControlInfoRemote(DewarpControlInfoModel dewarpControlInfoModel) {
			DewarpControlInfo dewarpControlInfo = new DewarpControlInfo();
			return dewarpControlInfo.SetDewarpControlInfo(dewarpControlInfoModel);
		}

		private int msg_AllDeleteDewarpControlInfoRemote() {
			DewarpControlInfo dewarpControlInfo = new DewarpControlInfo();
			return dewarpControlInfo.AllDeleteDewarpControlInfo();
		}

		private void msg_GetAdminUserInfoRemote(ref AdminUserSettingModel adminUserInfo) {
            AdminUserSetting adminUserSetting = new AdminUserSetting();
            adminUserSetting.GetAdminUserInfo(ref adminUserInfo);
        }
        private int msg_UpdateAdminUserInfoRemote(AdminUserSettingModel adminUserInfo) {
            AdminUserSetting adminUserSetting = new AdminUserSetting();
            int ret = adminUserSetting.UpdateAdminUserInfo(adminUserInfo);
            DBDataTable.initialize_t_mUser();
            return ret;
        }
        private int msg_GetADSettingRemote(ref ADConnectModel adConnect) {
            ADSetting adSetting = new ADSetting();
            return adSetting.GetADSetting(ref adConnect);
        }
        private int msg_SetADSettingRemote(ADConnectModel adConnect) {
            ADSetting adSetting = new ADSetting();
            return adSetting.SetADSetting(adConnect);
        }
        private bool msg_CheckActiveDirectoryEnableRemote() {
            ADSetting adSetting = new ADSetting();
            return adSetting.CheckActiveDirectoryEnable();
        }
        private int msg_GetAlarmLinkageSettingRemote(ref Collection<AlarmLinkageModel> groupData) {
            AlarmLinkageSetting alarmLinkageSetting = new AlarmLinkageSetting();
            return alarmLinkageSetting.GetAlarmLinkageSetting(ref groupData);
        }
        private int msg_AddAlarmLinkageSettingRemote(AlarmLinkageModel groupData, ref int duplicationID) {
            AlarmLinkageSetting alarmLinkageSetting = new AlarmLinkageSetting();
            return alarmLinkageSetting.AddAlarmLinkageSetting(groupData, ref duplicationID);
        }
        private int msg_UpdateAlarmLinkageSettingRemote(AlarmLinkageModel groupData, ref int duplicationID) {
            AlarmLinkageSetting alarmLinkageSetting = new AlarmLinkageSetting();
            return alarmLinkageSetting.UpdateAlarmLinkageSetting(groupData, ref duplicationID);
        }
        private void msg_DeleteAlarmLinkageSettingRemote(Collection<int> cameraGroupSeq) {
            AlarmLinkageSetting alarmLinkageSetting = new AlarmLinkageSetting();
            alarmLinkageSetting.DeleteAlarmLinkageSetting(cameraGroupSeq);
        }



        private int msg_UpdateLiveMonitorMaxRemote(int liveMonitorMax) {
            ApplyOldDatabaseSetting applyOldDatabaseSetting = new ApplyOldDatabaseSetting();
            return applyOldDatabaseSetting.UpdateLiveMonitorMax(liveMonitorMax);
        }

        private int msg_UpdateOpeMonitorMaxRemote(int opeMonitorMax) {
            ApplyOldDatabaseSetting applyOldDatabaseSetting = new ApplyOldDatabaseSetting();
            return applyOldDatabaseSetting.UpdateOpeMonitorMax(opeMonitorMax);
        }
        private int msg_UpdateCapabilityToFishEyeRemote() {
            ApplyOldDatabaseSetting applyOldDatabaseSetting = new ApplyOldDatabaseSetting();
            return applyOldDatabaseSetting.UpdateCapabilityToFishEye();
        }
        private int msg_DeleteCroppingInfoAndResolutionInfoRemote() {
            ApplyOldDatabaseSetting applyOldDatabaseSetting = new ApplyOldDatabaseSetting();
            return applyOldDatabaseSetting.DeleteCroppingInfoAndResolutionInfo();
        }
        private int msg_GetCategorySettingRemote(ref SortedList<int, string> CategoryList) {
            CategorySetting categorySetting = new CategorySetting();
            return categorySetting.GetCategorySetting(ref CategoryList);
        }
        private int msg_GetCategorySetting2Remote(ref SortedList<int, string> CategoryList, ref SortedList<int, int[]> ColorList) {
            CategorySetting categorySetting = new CategorySetting();
            return categorySetting.GetCategorySetting(ref CategoryList, ref ColorList);
        }
        private int msg_AddCategoryLinkageRemote(string categoryName, int r, int g, int b) {
            CategorySetting categorySetting = new CategorySetting();
            return categorySetting.AddCategoryLinkage(categoryName, r, g, b);
        }
        private int msg_UpdateCategoryLinkageRemote(int categoryID, string categoryName, int r, int g, int b) {
            CategorySetting categorySetting = new CategorySetting();
            return categorySetting.UpdateCategoryLinkage(categoryID, categoryName, r, g, b);
        }
        private void msg_DeleteCategorySettingRemote(Collection<int> idList) {
            CategorySetting categorySetting = new CategorySetting();
            categorySetting.DeleteCategorySetting(idList);
        }
        private int msg_GetCalSettingRemote(ref List<CalServerSettingModel> calList) {
            CalSetting calSetting = new CalSetting();
            return calSetting.GetCalSetting(ref calList);
        }
        private int msg_SetCalSettingRemote(List<CalServerSettingModel> calList) {
            CalSetting calSetting = new CalSetting();
            return calSetting.SetCalSetting(calList);
        }
        private void msg_DeleteCalSettingRemote(List<CalServerSettingModel> calList) {
            CalSetting calSetting = new CalSetting();
            calSetting.DeleteCalSetting(calList);
        }
        private int msg_GetControllerGroupRemote(ref Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.GetControllerGroup(ref colControllerGroupSettingModel);
        }
        private int msg_GetControllerSequenceRemote(ref Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.GetControllerSequence(ref colControllerSequenceSettingModel);
        }
        private int msg_GetControllerCameraRemote(ref Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.GetControllerCamera(ref colControllerCameraSettingModel);
        }
        private int msg_UpdateControllerGroupRemote(Collection<ControllerGroupNumberSettingModel> colControllerGroupSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.UpdateControllerGroup(colControllerGroupSettingModel);
        }
        private int msg_UpdateControllerSequence(Collection<ControllerSequenceNumberSettingModel> colControllerSequenceSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.UpdateControllerSequence(colControllerSequenceSettingModel);
        }
        private int msg_UpdateControllerCamera(Collection<ControllerCameraNumberSettingModel> colControllerCameraSettingModel) {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            return (int)controller.UpdateControllerCamera(colControllerCameraSettingModel);
        }
        private int msg_GetExternalGroupRemote(ref Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.GetExternalGroup(ref colExternalGroupSettingModel);
        }
        private int msg_GetExternalSequenceRemote(ref Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.GetExternalSequence(ref colExternalSequenceSettingModel);
        }
        private int msg_GetExternalCameraRemote(ref Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.GetExternalCamera(ref colExternalCameraSettingModel);
        }
        private int msg_SetExternalGroupRemote(Collection<ExternalGroupNumberSettingModel> colExternalGroupSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.UpdateExternalGroup(colExternalGroupSettingModel);
        }
        private int msg_SetExternalSequence(Collection<ExternalSequenceNumberSettingModel> colExternalSequenceSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.UpdateExternalSequence(colExternalSequenceSettingModel);
        }
        private int msg_SetExternalCamera(Collection<ExternalCameraNumberSettingModel> colExternalCameraSettingModel) {
            ExternalNumberSetting external = new ExternalNumberSetting();
            return (int)external.UpdateExternalCamera(colExternalCameraSettingModel);
        }
        private int msg_GetDispTextSetting(ref DispTextSettingModel dispTextSettingModel) {
            DispTextSetting dispTextSetting = new DispTextSetting();
            return (int)dispTextSetting.GetDispTextSetting(ref dispTextSettingModel);
        }
        private int msg_GetPcMorDispTextSetting(ref DispTextSettingModel dispTextSettingModel) {
            DispTextSetting dispTextSetting = new DispTextSetting();
            return (int)dispTextSetting.GetPcMorDispTextSetting(ref dispTextSettingModel);
        }
        private int msg_UpdateDispTextSetting(DispTextSettingModel dispTextSettingModel) {
            DispTextSetting dispTextSetting = new DispTextSetting();
            return (int)dispTextSetting.UpdateDispTextSetting(dispTextSettingModel);
        }
        private int msg_UpdatePcMorDispTextSetting(DispTextSettingModel dispTextSettingModel) {
            DispTextSetting dispTextSetting = new DispTextSetting();
            return (int)dispTextSetting.UpdatePcMorDispTextSetting(dispTextSettingModel);
        }
        private void msg_GetEquipmentAccessLevelInfoList(ref SortedList<int, AccessLevelInfo> accessLevels) {
            EquipmentAccessUserSetting equipAccessUserSetting = new EquipmentAccessUserSetting();
            equipAccessUserSetting.GetEquipmentAccessLevelInfoList(ref accessLevels);
        }
        private void msg_GetDownLoadSetting(ref DownLoadSettingModel downLoadSettingModel) {
            DownLoadSetting downLoadSetting = new DownLoadSetting();
            downLoadSetting.GetDownLoadSetting(ref downLoadSettingModel);
        }
        private void msg_UpdateDownLoadSetting(DownLoadSettingModel downLoadSettingModel) {
            DownLoadSetting downLoadSetting = new DownLoadSetting();
            downLoadSetting.UpdateDownLoadSetting(downLoadSettingModel);
        }
        private int msg_GetEquipmentInfoList(Int16 equipmentType, ref Collection<EquipmentModel> equipments) {
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            return (int)equipmentSetting.GetEquipmentInfoList(equipmentType, ref equipments);
        }
        private int msg_GetEquipmentInfoList2(ref Collection<EquipmentModel> equipments) {
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            return (int)equipmentSetting.GetEquipmentInfoList(ref equipments);
        }
        private int msg_GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipments) {
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            return (int)equipmentSetting.GetEquipmentInfoAllList(ref equipments);
        }
        private int msg_GetOffLineEquipmentInfoAllList(ref Collection<EquipmentModel> equipments) {
            EquipmentSetting equipmentSetting = new EquipmentSetting();
            return (int)equipmentSetting.GetOffLineEquipmentInfoAllList(ref equipments);
        }
    }
}
