using System;

namespace Lorvolin.Bus.Asx.FW.AsEK
{
    /// <summary>
    /// 暗号化キー管理
    /// </summary>
    /// <remarks>
    /// The key of asuserdb and of the AES-coded plug-in registry values is not part of this code:
    /// it comes from the setting LORVOLIN_ASEK (an environment variable of the process).
    /// </remarks>
    public class AsEKManager
    {
        /// <summary>キーを保持する設定名</summary>
        public const string SettingName = "LORVOLIN_ASEK";

        /// <summary>
        /// 暗号化キーを取得する (未設定の場合は null)
        /// </summary>
        public string getAsEK()
        {
            string key = Environment.GetEnvironmentVariable(SettingName);
            return string.IsNullOrEmpty(key) ? null : key;
        }
    }
}
