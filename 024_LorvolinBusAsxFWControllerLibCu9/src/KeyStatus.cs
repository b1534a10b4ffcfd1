namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>プッシュスイッチの判定用enum</summary>
    public enum KeyStatus : byte
    {
        /// <summary>押下解除</summary>
        Up = (byte)0x00,

        /// <summary>押下</summary>
        Down = (byte)0x01,
    }
}
