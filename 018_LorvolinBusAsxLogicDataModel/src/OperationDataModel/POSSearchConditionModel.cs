using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// POS検索条件（プリセット）
    /// </summary>
    [Serializable]
    public class POSSearchConditionModel
    {
        /// <summary>検索条件ID（tSearchCondition.InternalSearchConditionID、未登録は0）</summary>
        public int InternalSearchConditionID { get; set; }
        /// <summary>タイトル</summary>
        public string Title { get; set; }
        /// <summary>条件項目</summary>
        public List<POSSearchConditionItemModel> Items { get; set; } = new List<POSSearchConditionItemModel>();
    }

    /// <summary>
    /// POS検索条件の項目
    /// </summary>
    [Serializable]
    public class POSSearchConditionItemModel
    {
        /// <summary>メイン項目（RESRCキー POS_SEARCH_CONDITION_…）</summary>
        public string MainItem { get; set; }
        /// <summary>サブ項目</summary>
        public SearchType SubItem { get; set; }
        /// <summary>値（文字列、bool、DateTime、なしはnull）</summary>
        public object Value { get; set; }
    }
}
