using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// HDD しきい値超過時の通知メッセージ設定を ASDB サービスから読む。
    /// The ASDB service (033) has its own class of this name, kept in its settings store; this one is its client.
    /// </summary>
    public class HDDThresholdMessageSetting : IDisposable
    {
        public void GetHDDThresholdMessageSetting(out List<HDDThresholdMessageSettingModel> hddThresholdMsgSettingModelList)
        {
            ASDBRemoteObjectManager.Instance.ASDB.GetHDDThresholdMessageSetting(out hddThresholdMsgSettingModelList);
        }

        public void Dispose()
        {
        }
    }
}
