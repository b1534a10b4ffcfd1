/*
 * Result codes for preset registration, carried in a serializable holder.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録の結果
    /// </summary>
    public enum PresetEntryResult
    {
        /// <summary>
        /// Being 0, OK is also the default, so a new PresetEntryInfoCommon reports OK until Result
        /// is assigned.
        /// </summary>
        OK = 0,
        Error,
        /// <summary>画面のエリアの状態により登録できない</summary>
        GUI_AREA_STATUS,
        /// <summary>魚眼カメラの設定で登録した</summary>
        FISHEYECAMERASET,
        /// <summary>切出しモードでは登録できない</summary>
        NOT_PERMITTED_CROP_MODE,
    }

    /// <summary>
    /// プリセット登録の結果情報
    /// </summary>
    [Serializable]
    public class PresetEntryInfoCommon
    {
        public PresetEntryResult Result { get; set; }
    }
}
