using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the individual group parameters
    /// </summary>
    [Serializable]
    public class IndividualGroupSettingModel : GroupSettingModel
    {
        /// <summary>
        /// User sequence
        /// </summary>
        private int _userSeq;

        /// <summary>
        /// Sequence of camera display 
        /// </summary>
        private int _order;

        /// <summary>
        /// Gets or sets User sequence
        /// </summary>
        public int UserSeq
        {
            get
            {
                // Both values are held in addition to the group fields inherited from
                // GroupSettingModel.
                return this._userSeq;
            }

            set
            {
                this._userSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Sequence of camera display 
        /// </summary>
        public int Order
        {
            get
            {
                // Display order is a plain int with no uniqueness check across instances.
                return this._order;
            }

            set
            {
                this._order = value;
            }
        }
    }
}
