using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the warning detail setting screen elements
    /// </summary>
    [Serializable]
    public class HDDAdvancedSettingModel
    {
        /// <summary>
        /// Gets or Sets Model name
        /// </summary>
        public string ModelName
        {
            // Auto-implemented with no default, so a new instance has null text and a zero ID.
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Item name
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets Internal ID
        /// </summary>
        public int ID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets 1st warning validity
        /// </summary>
        public bool Warning1
        {
            // The validity flag and its threshold are independent; a threshold is kept even when
            // its warning is switched off.
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets 1st warning threshold value
        /// </summary>
        public long Threshold1
        {
            // Stored as long with no range check; nothing here requires the second threshold to
            // differ from or follow the first.
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets 2nd warning validity
        /// </summary>
        public bool Warning2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets 2nd warning threshold value
        /// </summary>
        public long Threshold2
        {
            get;
            set;
        }
    }
}
