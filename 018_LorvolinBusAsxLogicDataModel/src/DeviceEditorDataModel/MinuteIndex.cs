namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 分のコンボボックスアイテムのインデックス
    /// </summary>
    public enum MinuteIndex:int
    {
        /// <summary>
        /// 選択なし
        /// </summary>
        idx_NoSelect = -1,
        /// <summary>
        /// 0分
        /// </summary>
        idx_00=0,
        /// <summary>
        /// 15分
        /// </summary>
        idx_15=15,
        /// <summary>
        /// 30分
        /// </summary>
        idx_30=30,
        /// <summary>
        /// 45分
        /// </summary>
        idx_45=45
    }
}
