/*
 * Keeps the plugin list as values of one key under HKEY_LOCAL_MACHINE, where each value is named
 * vendor_name and holds the plugin name. GetPluginInfo copies every value into the caller's
 * dictionary, SetPluginInfo creates the key when needed, and DelPluginInfo does nothing when the
 * key or the value is absent.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// プラグイン登録情報 (HKLM\SOFTWARE\Lorvolin\ASM300\Plugin: 値名 "ベンダー名_プラグイン名", 値 プラグイン名)
    /// </summary>
    public static class RegistryPlugin
    {
        private const string PLUGIN_KEY = @"SOFTWARE\Lorvolin\ASM300\Plugin";

        /// <summary>
        /// プラグイン情報を取得する
        /// </summary>
        public static void GetPluginInfo(ref Dictionary<string, string> dicValue)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PLUGIN_KEY, false))
            {
                if (key == null)
                {
                    return;
                }
                foreach (string valueName in key.GetValueNames())
                {
                    // The indexer overwrites any entry the caller already had under the same value
                    // name instead of throwing, and a value that is not a string makes the cast
                    // throw.
                    dicValue[valueName] = (string)key.GetValue(valueName);
                }
            }
        }

        /// <summary>
        /// プラグイン情報を登録する
        /// </summary>
        public static void SetPluginInfo(string vendor, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PLUGIN_KEY))
            {
                key.SetValue(vendor + "_" + name, name);
            }
        }

        /// <summary>
        /// プラグイン情報を削除する
        /// </summary>
        public static void DelPluginInfo(string vendor, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PLUGIN_KEY, true))
            {
                key?.DeleteValue(vendor + "_" + name, false);
            }
        }
    }
}
