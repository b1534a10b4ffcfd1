using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the warning detail setting screen elements
    /// </summary>
    [Serializable]
    public class HDDThresholdMessageSettingModel
    {
        /// <summary>
        /// Internal ID
        /// </summary>
        public int ID
        {
            // Auto-implemented with no default, so both messages start as null.
            get;
            set;
        }

        /// <summary>
        /// Item name
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// 1st warning message
        /// </summary>
        public string ThresholdMessage1
        {
            // The two messages are independent strings; either may be empty or null.
            get;
            set;
        }

        /// <summary>
        /// 2nd warning message
        /// </summary>
        public string ThresholdMessage2
        {
            get;
            set;
        }
    }
}
