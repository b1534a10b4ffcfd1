namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// PC-MOR（動体検知）設定の値
    /// </summary>
    public static class MORManager
    {
        /// <summary>MOR設定値</summary>
        public enum MORValue
        {
            /// <summary>無効</summary>
            IsDisable = 0,
            /// <summary>有効</summary>
            IsEnable = 1,
        }
    }
}
