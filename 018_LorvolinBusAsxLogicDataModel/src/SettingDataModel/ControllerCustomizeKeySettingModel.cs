using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of customizing the joystick
    /// </summary>
    [Serializable]
    public class ControllerCustomizeKeySettingModel
    {
        /// <summary>
        /// Gets or sets Command buttan
        /// </summary>
        public string CommandKey { get; set; }

        /// <summary>
        /// Gets or sets Shift up key
        /// </summary>
        public int ShiftUpKey { get; set; }

        /// <summary>
        /// Gets or sets Shift down key
        /// </summary>
        public int ShiftDownKey { get; set; }
    }
}
