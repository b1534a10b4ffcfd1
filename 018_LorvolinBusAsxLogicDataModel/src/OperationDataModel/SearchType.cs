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
        NotEqual
    }
}
