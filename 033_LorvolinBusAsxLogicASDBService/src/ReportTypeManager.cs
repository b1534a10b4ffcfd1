/*
 * Keeps the report types (category number to name) in one process-wide instance. Load replaces the
 * list with a fresh read from CategorySetting. Until Load is called, ReportTypes is empty.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// 報知種類（カテゴリ）の一覧。Load でデータベースから読み直す
    /// </summary>
    public class ReportTypeManager
    {
        private static readonly object _syncRoot = new object();
        private static ReportTypeManager _instance;

        public static ReportTypeManager Instance
        {
            get
            {
                // The lock makes sure concurrent first calls create only one instance.
                lock (_syncRoot)
                {
                    if (_instance == null) _instance = new ReportTypeManager();
                    return _instance;
                }
            }
        }

        /// <summary>報知種類（番号 → 名前）</summary>
        public SortedList<int, string> ReportTypes { get; private set; } = new SortedList<int, string>();

        /// <summary>報知種類ごとの優先度ファイルの保存先</summary>
        public string PriorityPath
        {
            // The folder is built under the machine-wide application data folder, not a per-user
            // one.
            get { return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), @"Lorvolin\ASM300\priority"); }
        }

        public void Load()
        {
            SortedList<int, string> list = new SortedList<int, string>();
            new CategorySetting().GetCategorySetting(ref list);
            // The list object is swapped whole, so a caller holding the old list keeps its
            // previous contents.
            ReportTypes = list;
        }
    }
}
