using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// HDD 診断機能の詳細設定（HDD モデル名毎の SMART ID としきい値）を ASDB サービスから読む。
    /// The ASDB service (033) has its own class of this name, kept in its settings store; this one is its client.
    /// </summary>
    public class HDDAdvancedSetting : IDisposable
    {
        public void GetHDDAdvancedSetting(out Dictionary<string, List<HDDAdvancedSettingModel>> hddAdvancedSettingModelList)
        {
            ASDBRemoteObjectManager.Instance.ASDB.GetHDDAdvancedSetting(out hddAdvancedSettingModelList);
        }

        public void Dispose()
        {
        }
    }
}
