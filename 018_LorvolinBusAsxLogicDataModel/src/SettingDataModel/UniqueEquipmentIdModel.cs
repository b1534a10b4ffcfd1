using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model to judge if the opening equipment ID is identical in the appointed period
    /// </summary>
    [Serializable]
    public class UniqueEquipmentIdModel
    {
        /// <summary>
        /// ID number of the equipment of the SRC connection destination
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// Execution result to judge unique equipment ID
        /// </summary>
        private int _result;

        /// <summary>
        /// Table ID to set the results of unique equipment ID
        /// </summary>
        private int _tableNumber;

        /// <summary>
        /// Gets or sets ID number of the equipment of the SRC connection destination
        /// </summary>
        public int EquipmentId
        {
            get
            {
                // The equipment ID is paired with a result and a table number; all three start at
                // zero.
                return this._equipmentId;
            }

            set
            {
                this._equipmentId = value;
            }
        }

        /// <summary>
        /// Gets or sets Execution result to judge unique equipment ID
        /// </summary>
        public int Result
        {
            get
            {
                // The result is kept as an int code; no meaning of its values is defined here.
                return this._result;
            }

            set
            {
                this._result = value;
            }
        }

        /// <summary>
        /// Gets or sets Table ID to set the results of unique equipment ID
        /// </summary>
        public int SetTableNumber
        {
            get
            {
                // The property name differs from the field name; both refer to the same table
                // number value.
                return this._tableNumber;
            }

            set
            {
                this._tableNumber = value;
            }
        }
    }
}
