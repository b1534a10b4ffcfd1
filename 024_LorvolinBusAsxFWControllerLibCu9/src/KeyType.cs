namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>キー種別enum</summary>
    internal enum KeyType : byte
    {
        /// <summary>未設定</summary>
        NoAppointment = (byte)0x00,
        /// <summary>プッシュスイッチ</summary>
        PushSwitch = (byte)0x01,
        /// <summary>ジョイスティック</summary>
        Joystick = (byte)0x02,
        /// <summary>ジョグダイアル</summary>
        JogDial = (byte)0x03,
        /// <summary>シャトリング</summary>
        Shuttling = (byte)0x04
    }
}
