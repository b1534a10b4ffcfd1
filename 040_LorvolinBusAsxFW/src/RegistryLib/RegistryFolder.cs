/*
 * Stores settings as one XML file per key and caches one RegistryFolderKey object per key name.
 * GetKey reads a key's file only the first time that key is asked for after start-up or after
 * Reload. Its values then live in that object until Save writes the whole set back. Reload only
 * empties the cache. Key objects already handed out keep their values and can still Save, and the
 * next GetKey builds a new object from the file. If both an old and a new object for one key are
 * saved, the later Save overwrites the earlier one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// 設定レジストリ (キーごとに 1 ファイル)
    /// </summary>
    /// <remarks>
    /// Each key is the file %ProgramData%\Lorvolin\ASM300\registry\{keyName}.xml; values are
    /// changed in memory and written by Save, and Reload drops what is in memory.
    /// </remarks>
    public class RegistryFolder
    {
        /// <summary>
        /// One static lock guards both instance creation and the _keys cache.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static RegistryFolder _instance;
        private readonly Dictionary<string, RegistryFolderKey> _keys = new Dictionary<string, RegistryFolderKey>();

        /// <summary>
        /// インスタンス
        /// </summary>
        public static RegistryFolder Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new RegistryFolder();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// 保存先フォルダ
        /// </summary>
        public static string FolderPath
        {
            get
            {
                // Recomputed on every access, which costs a system folder lookup each time.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Lorvolin", "ASM300", "registry");
            }
        }

        /// <summary>
        /// キーを取得する
        /// </summary>
        public RegistryFolderKey GetKey(string keyName)
        {
            lock (_syncRoot)
            {
                RegistryFolderKey key;
                // Keys are compared ordinally, so "Net" and "net" become two cached objects. On a
                // case-insensitive file system both point at the same file. A null keyName makes
                // TryGetValue throw ArgumentNullException.
                if (!_keys.TryGetValue(keyName, out key))
                {
                    // The file is read while the folder lock is held, so other GetKey and Reload
                    // calls wait until it has been loaded.
                    key = new RegistryFolderKey(Path.Combine(FolderPath, keyName + ".xml"));
                    _keys.Add(keyName, key);
                }
                return key;
            }
        }

        /// <summary>
        /// ファイルから読み直す
        /// </summary>
        public void Reload()
        {
            lock (_syncRoot)
            {
                _keys.Clear();
            }
        }
    }

    /// <summary>
    /// 設定レジストリのキー
    /// </summary>
    public class RegistryFolderKey
    {
        /// <summary>
        /// A per-key lock, separate from the folder lock, so reading or saving one key does not
        /// block other keys.
        /// </summary>
        private readonly object _syncRoot = new object();
        private readonly string _filePath;
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        internal RegistryFolderKey(string filePath)
        {
            _filePath = filePath;
            // A missing file leaves the value set empty. No lock is taken because the object is
            // not yet visible to other threads.
            if (File.Exists(filePath))
            {
                // A parse exception escapes through GetKey before the object is cached, so the
                // next GetKey tries the file again. Repeated value names keep the last element.
                foreach (XElement element in XDocument.Load(filePath).Root.Elements("value"))
                {
                    _values[(string)element.Attribute("name")] = element.Value;
                }
            }
        }

        /// <summary>文字列値を取得する (値がない場合は空文字)</summary>
        public string GetStringValue(string valueName)
        {
            lock (_syncRoot)
            {
                string value;
                // An absent value and a stored empty string both return "", so callers cannot tell
                // them apart.
                return _values.TryGetValue(valueName, out value) ? value : string.Empty;
            }
        }

        /// <summary>文字列値を設定する</summary>
        public void SetStringValue(string valueName, string value)
        {
            lock (_syncRoot)
            {
                // A null value is stored as "", so it is saved as an empty element.
                _values[valueName] = value ?? string.Empty;
            }
        }

        /// <summary>数値を取得する (値がない場合は 0)</summary>
        public int GetIntValue(string valueName)
        {
            int value;
            // Example: "42" gives 42; "", "abc" and "99999999999" (overflow) all give 0.
            return int.TryParse(GetStringValue(valueName), out value) ? value : 0;
        }

        /// <summary>数値を設定する</summary>
        public void SetIntValue(string valueName, int value)
        {
            // Stores the current-culture text of the number; -5 becomes "-5" and reads back as -5
            // through GetIntValue.
            SetStringValue(valueName, value.ToString());
        }

        /// <summary>ファイルに書き出す</summary>
        public void Save()
        {
            lock (_syncRoot)
            {
                // Each Save rewrites the whole file from the in-memory dictionary. Other elements
                // or attributes in the old file are not carried over, and value order follows
                // dictionary enumeration.
                var root = new XElement("registry");
                foreach (KeyValuePair<string, string> pair in _values)
                {
                    root.Add(new XElement("value", new XAttribute("name", pair.Key), pair.Value));
                }
                // Creates the registry folder if it does not exist; this is a no-op when it
                // already does.
                Directory.CreateDirectory(Path.GetDirectoryName(_filePath));
                // Overwrites any existing file at the path.
                new XDocument(root).Save(_filePath);
            }
        }
    }
}
