/*
 * Numeric equipment categories for the live monitor.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Common
{
    /// <summary>
    /// 機器種別（EquipmentModel.EquipmentType の値）。FW.Equipments.EquipmentType（機器種別表の一行）とは別物なので、
    /// 呼び出し側は Common.EquipmentType と書く。
    /// </summary>
    public enum EquipmentType
    {
        RECORDER = 0,
        CAMERA = 1,
        /// <summary>
        /// LIVEIP shares CAMERA's value 1, so the two cannot be told apart at run time, and
        /// ToString of 1 may give either name.
        /// </summary>
        LIVEIP = CAMERA,
        ENCODER = 2,
        WORLDCAMERA = 3,
        FaceMatchingServer = 4,
    }
}
