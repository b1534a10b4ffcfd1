using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// システム設定（T_SYSTEM_SETTING の自動削除設定と、その他の項目の保存値）
    /// </summary>
    public class SystemSetting
    {
        /// <summary>保存名（SettingStore）</summary>
        public const string Key = "SystemSetting.SystemSetting";

        public int GetSystemSetting(ref SystemSettingModel systemSettingModel, SQLiteDBConnection connection)
        {
            if (systemSettingModel == null) systemSettingModel = new SystemSettingModel();
            SettingStore.Load(Key, ref systemSettingModel);
            return 0;
        }
    }
}
