using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the joystick operation environment settings
    /// </summary>
    [Serializable]
    public class ControllerBasicSettingModel
    {
        /// <summary>
        /// Gets or sets connection mode type
        /// </summary>
        public int ConnectionMode { get; set; }

        /// <summary>
        /// Gets or sets IP address for DVS
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Gets or sets Connection key for Select &amp; Link
        /// </summary>
        public string ConnectionKey { get; set; }
    }
}
