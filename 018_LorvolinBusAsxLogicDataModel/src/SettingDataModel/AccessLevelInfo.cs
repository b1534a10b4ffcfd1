using System;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// The model of the access level setting information
    /// </summary>
    [Serializable]
    public class AccessLevelInfo : AccessLevelModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessLevelInfo" /> class
        /// </summary>
        public AccessLevelInfo()
        {
            // Each new instance starts as deletable; callers must clear the flag for entries that
            // must be kept.
            base.DeleteEnableFlag = true;
        }

        /// <summary>
        /// Gets or sets a value indicating whether it is deletable
        /// </summary>
        public new bool DeleteEnableFlag
        {
            get
            {
                // The new modifier hides the base member, but both read and write the same base
                // value.
                return base.DeleteEnableFlag;
            }

            set
            {
                base.DeleteEnableFlag = value;
            }
        }
    }
}
