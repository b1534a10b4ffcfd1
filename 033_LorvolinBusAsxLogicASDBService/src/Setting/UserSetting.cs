using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// UserSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class UserSetting
    {
        public int AddUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            SettingStore.Put("UserSetting.UserInfo", userData);
            return 0;
        }
        public int UpdateUserInfo(SettingDataModel.UserSettingDataModel userData)
        {
            SettingStore.Put("UserSetting.UserInfo", userData);
            return 0;
        }
        public int ConfirmEquipmentInfoUsageFromEnableCamera(OperationDataModel.EquipmentModel equipment)
        {
            // TODO
            return 0;
        }
        public int ConfirmUserInfoUsage(Collection<SettingDataModel.UserSettingDataModel> deleteUsers)
        {
            // TODO
            return 0;
        }
        public int GetUserList(ref Collection<OperationDataModel.UserDataModel> colAllUserDataModel, int maxUser)
        {
            SettingStore.Load("UserSetting.UserList" + "#" + maxUser, ref colAllUserDataModel);
            return 0;
        }
        public int GetUserList(ref Collection<SettingDataModel.UserSettingDataModel> colUserDataModel, int maxUser)
        {
            SettingStore.Load("UserSetting.UserList" + "#" + maxUser, ref colUserDataModel);
            return 0;
        }
        public void AddFishEyeCameraChannelAll(OperationDataModel.EquipmentModel equipment)
        {
            SettingStore.Put("UserSetting.FishEyeCameraChannelAll", equipment);
        }
        public void AddFishEyeCameraChannelOne(OperationDataModel.EquipmentModel equipment)
        {
            SettingStore.Put("UserSetting.FishEyeCameraChannelOne", equipment);
        }
        public void CheckAllEnable(OperationDataModel.EquipmentModel equipment)
        {
            // TODO
        }
        public void DeleteEnableFishEyeCameraFromTable(OperationDataModel.EquipmentModel equipment)
        {
            SettingStore.RemoveItem("UserSetting.EnableFishEyeCameraFromTable", equipment);
        }
        public void DeleteUserInfo(Collection<SettingDataModel.UserSettingDataModel> userData)
        {
            SettingStore.RemoveItem("UserSetting.UserInfo", userData);
        }
    }
}
