namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>シャトルホールドの判定用enum</summary>
    internal enum ShuttleHoldStatus : byte
    {
        /// <summary>シャトルホールド解除</summary>
        Off = (byte)0x00,

        /// <summary>シャトルホールド</summary>
        On = (byte)0x01
    }
}
