namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// 検索区分
    /// </summary>
    public enum SearchType : byte
    {
        /// <summary>
        /// 検索対象外
        /// </summary>
        None = 0,
        /// <summary>
        /// 等しい
        /// </summary>
        Equal,
        /// <summary>
        /// より多い
        /// </summary>
        More,
        /// <summary>
        /// より少ない
        /// </summary>
        Below,
        /// <summary>
        /// より大きい(以上)
        /// </summary>
        Over,
        /// <summary>
        /// より少ない(以下)
        /// </summary>
        Less,
        /// <summary>
        /// 等しくない
        /// </summary>
        NotEqual,
        /// <summary>POS: 取引レコードを取得</summary>
        AcquireTransctionRecord,
        /// <summary>POS: 指定値を含む取引を取得</summary>
        AcquireTransactionsIncludeSpecifiedValue,
        /// <summary>POS: 指定値を含む取引を取得（大文字小文字区別なし）</summary>
        AcquireTransactionsIncludeSpecifiedValueOfCaseInsensitive,
        /// <summary>POS: 指定値を含まない取引を取得</summary>
        AcquireTransactionsExcludeSpecifiedValue,
        /// <summary>POS: 指定値を含まない取引を取得（大文字小文字区別なし）</summary>
        AcquireTransactionsExcludeSpecifiedValueOfCaseInsensitive,
        /// <summary>POS: 指定値を取得</summary>
        AcquireSpecifiedValue,
        /// <summary>完全一致</summary>
        CompleteMatch,
        /// <summary>前方一致</summary>
        ForwardMatch,
        /// <summary>後方一致</summary>
        BackwardMatch,
        /// <summary>部分一致</summary>
        PartMatch,
        /// <summary>条件付後方一致</summary>
        ExtendMatch
    }
}
