using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the Detailed HDD capacity management settings
    /// </summary>
    [Serializable]
    public class HDDGetInfoSettingModel
    {
        /// <summary>
        ///  Gets or sets the information update setting
        /// </summary>
        public int HDDGetInfo { get; set; } = 1;

        /// <summary>
        ///  Gets or sets the expected number of days the data can be saved
        /// </summary>
        public int HDDRetentionPeriod { get; set; } = 90;
    }
}
