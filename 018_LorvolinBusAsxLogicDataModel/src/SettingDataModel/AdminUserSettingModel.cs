using System;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// The model of the setting information to be sent to admin user setting
    /// </summary>
    [Serializable]
    public class AdminUserSettingModel : UserDataModel
    {
        /// <summary>
        /// Password for checking
        /// </summary>
        private string _incPassword;

        /// <summary>
        /// Gets or sets Password for checking
        /// </summary>
        public new string IncPassword
        {
            get
            {
                // The new modifier hides any inherited IncPassword, so code typed as the base
                // class reads a different member from this one.
                return this._incPassword;
            }

            set
            {
                this._incPassword = value;
            }
        }
    }
}
