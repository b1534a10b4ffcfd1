/*
 * Reads the default search presets for a culture from the POS search-condition XML on each call to
 * GetDefaultInfo. Each Condition element and its Item children become a DefaultSearchCondition
 * object. File loading and culture selection come from SearchConditionLineupManager's internal
 * helpers. Both managers therefore read the same file and fall back to the same culture-neutral
 * section. Nothing is cached: the singleton holds no state, and every call parses the file again.
 */
using System.Collections.Generic;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    /// POS検索条件のデフォルト（プリセット）管理（aplxml\POSSearchCondition.xml の &lt;Defaults&gt;）
    /// </summary>
    public sealed class DefaultSearchConditionManager
    {
        private static readonly object _syncRoot = new object();
        private static DefaultSearchConditionManager _instance;

        private DefaultSearchConditionManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static DefaultSearchConditionManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new DefaultSearchConditionManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>
        /// カルチャのデフォルト検索条件を取得する。カルチャの定義がなければ Culture="" のもの
        /// </summary>
        public List<DefaultSearchCondition> GetDefaultInfo(string culture)
        {
            var list = new List<DefaultSearchCondition>();
            // File and parse exceptions from Load are not caught and reach the caller.
            XmlDocument document = SearchConditionLineupManager.Load();
            // SelectForCulture returns null when the file has neither a Defaults element for this
            // culture nor one with Culture="". Calling SelectNodes on that null throws
            // NullReferenceException here.
            foreach (XmlElement element in SearchConditionLineupManager.SelectForCulture(document, "Defaults", culture).SelectNodes("Condition"))
            {
                // Order="3" gives 3. A missing Order is "" and throws FormatException, and a value
                // above 255 throws OverflowException.
                var condition = new DefaultSearchCondition { Title = element.GetAttribute("Title"), Order = byte.Parse(element.GetAttribute("Order")) };
                foreach (XmlElement item in element.SelectNodes("Item"))
                {
                    condition.Items.Add(new DefaultSearchConditionItem
                    {
                        Main = int.Parse(item.GetAttribute("Main")),
                        Sub = int.Parse(item.GetAttribute("Sub")),
                        Value = item.GetAttribute("Value"),
                    });
                }
                // Conditions keep document order; the list is not sorted by Order.
                list.Add(condition);
            }
            return list;
        }
    }

    /// <summary>
    /// デフォルト検索条件
    /// </summary>
    public class DefaultSearchCondition
    {
        /// <summary>タイトル</summary>
        public string Title { get; set; }
        /// <summary>表示順</summary>
        public byte Order { get; set; }
        /// <summary>条件項目</summary>
        public List<DefaultSearchConditionItem> Items { get; } = new List<DefaultSearchConditionItem>();
    }

    /// <summary>
    /// デフォルト検索条件の項目
    /// </summary>
    public class DefaultSearchConditionItem
    {
        /// <summary>メインID（0～36）</summary>
        public int Main { get; set; }
        /// <summary>サブID（0～6）</summary>
        public int Sub { get; set; }
        /// <summary>値（なしは空文字）</summary>
        public string Value { get; set; }
    }
}
