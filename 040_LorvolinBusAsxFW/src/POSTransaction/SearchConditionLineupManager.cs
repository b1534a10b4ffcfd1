/*
 * Reads the culture-specific lineup, mapping display order to main ID, from the POS
 * search-condition XML. It also offers the internal helpers Load and SelectForCulture, which
 * DefaultSearchConditionManager uses as well. The file is parsed again on every call, so edits
 * take effect on the next call without a restart.
 */
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    /// POS検索条件ラインナップ管理（aplxml\POSSearchCondition.xml の &lt;Lineup&gt;）
    /// </summary>
    public sealed class SearchConditionLineupManager
    {
        /// <summary>POS検索条件定義ファイル名</summary>
        public const string FILE_NAME = "POSSearchCondition.xml";

        private static readonly object _syncRoot = new object();
        private static SearchConditionLineupManager _instance;

        private SearchConditionLineupManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static SearchConditionLineupManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new SearchConditionLineupManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// カルチャのラインナップ（表示順 → メインID）を取得する。カルチャの定義がなければ Culture="" のもの
        /// </summary>
        public SortedList<int, int> GetLineupInfo(string culture)
        {
            var lineup = new SortedList<int, int>();
            // When neither a matching nor a neutral Lineup element exists, SelectForCulture
            // returns null and SelectNodes on it throws NullReferenceException.
            foreach (XmlElement item in SelectForCulture(Load(), "Lineup", culture).SelectNodes("Item"))
            {
                // Example: items (Order 2, Main 5) and (Order 1, Main 7) enumerate as {1:7, 2:5},
                // whatever their document order. A repeated Order makes SortedList.Add throw
                // ArgumentException.
                lineup.Add(int.Parse(item.GetAttribute("Order")), int.Parse(item.GetAttribute("Main")));
            }
            return lineup;
        }

        internal static XmlDocument Load()
        {
            var document = new XmlDocument();
            // The path is joined with a literal backslash rather than Path.Combine.
            document.Load(ConstantManager.GetApplicationXmlPath() + @"\" + FILE_NAME);
            return document;
        }

        /// <summary>
        /// カルチャの要素（なければ Culture="" の要素）
        /// </summary>
        internal static XmlElement SelectForCulture(XmlDocument document, string name, string culture)
        {
            XmlElement neutral = null;
            // Only direct children of the root element with the given name are considered.
            foreach (XmlElement element in document.DocumentElement.SelectNodes(name))
            {
                // The first exact match returns at once, even when a neutral element came earlier.
                // The comparison is ordinal, so "ja-JP" does not match "ja-jp". GetAttribute never
                // returns null, so a null culture matches nothing here and falls back to the
                // neutral element.
                if (element.GetAttribute("Culture") == culture) return element;
                // Only the first neutral element is kept; a culture of "" returns that element
                // directly through the previous check.
                if (element.GetAttribute("Culture").Length == 0) neutral = neutral ?? element;
            }
            return neutral;
        }
    }
}
