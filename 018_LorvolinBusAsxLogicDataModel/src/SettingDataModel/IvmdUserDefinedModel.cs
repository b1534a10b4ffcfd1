using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of displaying IVMD definition in user defined setting
    /// </summary>
    [Serializable]
    public class IvmdUserDefinedModel
    {
        /// <summary>
        /// Gets or sets IVMD definition user defined ID
        /// </summary>
        public int IvmdUserDefinedId
        {
            // The ID is held both as text and as its hexadecimal text form; nothing here keeps the
            // two in step.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets fixed flag
        /// </summary>
        public bool FixedFlg
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets name
        /// </summary>
        public string ItemName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID
        /// </summary>
        public string Id
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID in hexadecimal
        /// </summary>
        public string Id_Hex
        {
            // Stored as a separate string, so any change to Id must also update this value where
            // both are shown.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets new row
        /// </summary>
        public bool NewRow
        {
            // The row and error flags are screen state carried with the data and default to false.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets name error
        /// </summary>
        public bool NameError
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets ID error
        /// </summary>
        public bool IdError
        {
            // Set independently of NameError, so a row can carry either, both or neither error.
            get;
            set;
        }
    }
}
