/*
 * Keeps process-wide log-on objects keyed by equipment id, stream type and camera id. Every
 * access, including lazy creation of the single instance, takes the same static lock. Callers on
 * any thread therefore see one consistent dictionary. The stored objects are opaque: the manager
 * never reads or disposes them, and an entry lives until Delete is called or the process ends.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// マルチキャスト自動設定の機器で、機器・ストリーム・カメラ毎に共有するログオン情報
    /// </summary>
    public sealed class MultiAutoLogOnInfoManager
    {
        private static readonly object _syncRoot = new object();
        private static MultiAutoLogOnInfoManager _instance;

        private readonly Dictionary<string, object> _logOnInfo = new Dictionary<string, object>();

        private MultiAutoLogOnInfoManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static MultiAutoLogOnInfoManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new MultiAutoLogOnInfoManager();
                    }
                    return _instance;
                }
            }
        }

        private static string Key(string equipmentId, string streamType, string cameraId)
        {
            // A null part concatenates as an empty string, so Key("1", null, "3") yields "1//3".
            return equipmentId + "/" + streamType + "/" + cameraId;
        }

        /// <summary>登録されているか</summary>
        public bool Search(string equipmentId, string streamType, string cameraId)
        {
            lock (_syncRoot)
            {
                return _logOnInfo.ContainsKey(Key(equipmentId, streamType, cameraId));
            }
        }

        /// <summary>登録する（既にあれば置き換える）</summary>
        public void Add(string equipmentId, string streamType, string cameraId, object logOnInfo)
        {
            lock (_syncRoot)
            {
                // The indexer overwrites any existing entry. A null logOnInfo is stored too, after
                // which Search returns true while GetValue returns null.
                _logOnInfo[Key(equipmentId, streamType, cameraId)] = logOnInfo;
            }
        }

        /// <summary>登録されたログオン情報（なければnull）</summary>
        public object GetValue(string equipmentId, string streamType, string cameraId)
        {
            object value;
            lock (_syncRoot)
            {
                // The lookup reuses the shared lock, so a concurrent Add or Delete cannot modify
                // the dictionary during TryGetValue.
                return _logOnInfo.TryGetValue(Key(equipmentId, streamType, cameraId), out value) ? value : null;
            }
        }

        /// <summary>登録を消す</summary>
        public void Delete(string equipmentId, string streamType, string cameraId)
        {
            lock (_syncRoot)
            {
                // Removing a key that is not present does nothing.
                _logOnInfo.Remove(Key(equipmentId, streamType, cameraId));
            }
        }
    }
}
