namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 時間のコンボボックスアイテムのインデックス
    /// </summary>
    public enum HourIndex:int
    {
        /// <summary>
        /// 選択なし
        /// </summary>
        idx_NoSelect = -1,
        /// <summary>
        /// 0時
        /// </summary>
        idx_00 = 0,
        /// <summary>
        /// 1時
        /// </summary>
        idx_01 = 1,
        /// <summary>
        /// 2時
        /// </summary>
        idx_02 = 2,
        /// <summary>
        /// 3時
        /// </summary>
        idx_03 = 3,
        /// <summary>
        /// 4時
        /// </summary>
        idx_04 = 4,
        /// <summary>
        /// 5時
        /// </summary>
        idx_05 = 5,
        /// <summary>
        /// 6時
        /// </summary>
        idx_06 = 6,
        /// <summary>
        /// 7時
        /// </summary>
        idx_07 = 7,
        /// <summary>
        /// 8時
        /// </summary>
        idx_08 = 8,
        /// <summary>
        /// 9時
        /// </summary>
        idx_09 = 9,
        /// <summary>
        /// 10時
        /// </summary>
        idx_10 = 10,
        /// <summary>
        /// 11時
        /// </summary>
        idx_11 = 11,
        /// <summary>
        /// 12時
        /// </summary>
        idx_12 = 12,
        /// <summary>
        /// 13時
        /// </summary>
        idx_13 = 13,
        /// <summary>
        /// 14時
        /// </summary>
        idx_14 = 14,
        /// <summary>
        /// 15時
        /// </summary>
        idx_15 = 15,
        /// <summary>
        /// 16時
        /// </summary>
        idx_16 = 16,
        /// <summary>
        /// 17時
        /// </summary>
        idx_17 = 17,
        /// <summary>
        /// 18時
        /// </summary>
        idx_18 = 18,
        /// <summary>
        /// 19時
        /// </summary>
        idx_19 = 19,
        /// <summary>
        /// 20時
        /// </summary>
        idx_20 = 20,
        /// <summary>
        /// 21時
        /// </summary>
        idx_21 = 21,
        /// <summary>
        /// 22時
        /// </summary>
        idx_22 = 22,
        /// <summary>
        /// 23時
        /// </summary>
        idx_23 = 23,
        /// <summary>
        /// 24時
        /// </summary>
        idx_24 = 24
    }
}
