/*
 * Keeps a list of MailSettingData entries, each an id, a name and an address, under one
 * SettingStore key, with one store call per method. The int-returning methods return 0 in every
 * case.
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
    /// MailSetting: the ASDB service's settings of this kind, kept in the settings store of asdb.db (SettingStore, one entry per setting).
    /// </summary>
    public class MailSetting
    {
        /// <summary>通知先を追加する（ID を採番する）</summary>
        public int AddMailSetting(string name, string mailAddr)
        {
            // The entry is built with id 0, so the caller supplies no id here.
            SettingStore.Add("MailSetting.MailSetting", new MailSettingData(0, name, mailAddr));
            return 0;
        }
        public int GetMailSetting(ref Collection<MailSettingData> mailList)
        {
            SettingStore.Load("MailSetting.MailSetting", ref mailList);
            return 0;
        }
        public int UpdateMailSetting(int id, string name, string mailAddr)
        {
            // Unlike AddMailSetting, the caller's id is placed in the entry passed to Put.
            SettingStore.Put("MailSetting.MailSetting", new MailSettingData(id, name, mailAddr));
            return 0;
        }
        public void DeleteMailSetting(Collection<int> idList)
        {
            // All ids in idList are passed to the store in one Remove call.
            SettingStore.Remove("MailSetting.MailSetting", idList);
        }
    }
}
