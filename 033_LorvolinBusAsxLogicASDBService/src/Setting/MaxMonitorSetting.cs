/*
 * Loads and saves one MaxMonitorSettingModel under a fixed SettingStore key.
 * LiveMonitorMaxCompensation clamps every user's own maxima to that saved setting. It reads the
 * setting from the store rather than taking it as an argument, so UpdateMaxMonitorSetting must run
 * first for a new limit to apply. UpdateMonitorUseFlg does nothing.
 */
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
    /// MaxMonitorSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class MaxMonitorSetting
    {
        public void GetMaxMonitorSetting(ref MaxMonitorSettingModel maxMonitorSettingModel)
        {
            SettingStore.Load("MaxMonitorSetting.MaxMonitorSetting", ref maxMonitorSettingModel);
        }
        /// <summary>利用者ごとの最大モニター数のうち、この設定を超えるものを設定の値まで下げる</summary>
        public void LiveMonitorMaxCompensation()
        {
            MaxMonitorSettingModel max = new MaxMonitorSettingModel();
            GetMaxMonitorSetting(ref max);
            Collection<UserSettingDataModel> users = null;
            // int.MaxValue is passed as the count to UserSetting.GetUserList.
            new UserSetting().GetUserList(ref users, int.MaxValue);
            foreach (UserSettingDataModel user in users)
            {
                MaxMonitorSettingModel m = user.MaxMonitorInfo;
                // A user whose five values are all within the setting is skipped, and nothing is
                // written for them.
                if (m.OpeMonitorMax <= max.OpeMonitorMax && m.LiveMonitorMax <= max.LiveMonitorMax && m.Live1MonitorMax <= max.Live1MonitorMax
                    && m.Live2MonitorMax <= max.Live2MonitorMax && m.Live3MonitorMax <= max.Live3MonitorMax) continue;
                // Each value keeps the smaller of the two. For example, a user with Live 6 and Ope
                // 2 under a setting of Live 4 and Ope 3 ends with Live 4 and Ope 2.
                m.OpeMonitorMax = Math.Min(m.OpeMonitorMax, max.OpeMonitorMax);
                m.LiveMonitorMax = Math.Min(m.LiveMonitorMax, max.LiveMonitorMax);
                m.Live1MonitorMax = Math.Min(m.Live1MonitorMax, max.Live1MonitorMax);
                m.Live2MonitorMax = Math.Min(m.Live2MonitorMax, max.Live2MonitorMax);
                m.Live3MonitorMax = Math.Min(m.Live3MonitorMax, max.Live3MonitorMax);
                // The whole user model is saved under the key UserSetting.Key gives for that
                // user's UserSeq.
                SettingStore.Save(UserSetting.Key(user.UserSeq), user);
            }
        }
        public void UpdateMaxMonitorSetting(MaxMonitorSettingModel maxMonitorSettingModel)
        {
            SettingStore.Save("MaxMonitorSetting.MaxMonitorSetting", maxMonitorSettingModel);
        }
        public void UpdateMonitorUseFlg()
        {
            // The service keeps no use flag of this function: the setting holds the screen maxima only.
        }
    }
}
