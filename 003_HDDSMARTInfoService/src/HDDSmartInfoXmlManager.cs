/*
 * Loads the HDD SMART settings file from the aplxml folder under the application base directory,
 * once per process. It keeps each top-level element's trimmed text by element name, and builds an
 * ID-to-name map from the Item elements. Callers reach it through Instance, and
 * GetValueFromElementKey turns a stored text into a range-checked integer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// HDD SMART情報取得設定（aplxml\HDDSmartInfo.xml：スレッド数、取得間隔、リトライ回数、ID と項目名）
    /// </summary>
    public sealed class HDDSmartInfoXmlManager
    {
        /// <summary>設定ファイル名</summary>
        public const string XML_FILE_NAME = "HDDSmartInfo.xml";

        private static readonly object _syncRoot = new object();
        private static HDDSmartInfoXmlManager _instance;

        /// <summary>
        /// Keyed by element name; if an element name repeats, the last element's text wins.
        /// </summary>
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        private HDDSmartInfoXmlManager()
        {
            IdItemNameList = new Dictionary<int, string>();
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "aplxml", XML_FILE_NAME);
            try
            {
                var doc = new XmlDocument();
                doc.Load(path);
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    if (node is XmlElement element && element.Name != "IdItemNameList")
                    {
                        _values[element.Name] = element.InnerText.Trim();
                    }
                }
                // GetElementsByTagName searches all descendants, not only the children of
                // IdItemNameList. A repeated ID keeps the last Name. A non-numeric ID throws into
                // the catch, so the items after it are never read.
                foreach (XmlElement item in doc.DocumentElement.GetElementsByTagName("Item"))
                {
                    IdItemNameList[int.Parse(item.GetAttribute("ID"))] = item.GetAttribute("Name");
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The instance still exists with whatever was read before
                // the failure and is never reloaded, so missing keys fall back to their defaults.
                APLog.Print("HDDSmartInfoXmlManager", APLog.LogLevel.Error, path + " " + ex.Message);
            }
        }

        /// <summary>インスタンス</summary>
        public static HDDSmartInfoXmlManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new HDDSmartInfoXmlManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>SMART の ID と項目名（RAID Error Count は -1）</summary>
        public Dictionary<int, string> IdItemNameList { get; private set; }

        /// <summary>
        /// 要素の値（未設定、数値でない、範囲外は初期値）
        /// </summary>
        public int GetValueFromElementKey(string key, int min, int max, int defaultValue)
        {
            string text;
            int value;
            // Example: stored "5" with min 1 and max 10 returns 5; "12", "abc" or an absent key
            // returns defaultValue.
            if (_values.TryGetValue(key, out text) && int.TryParse(text, out value) && min <= value && value <= max)
            {
                return value;
            }
            return defaultValue;
        }
    }
}
