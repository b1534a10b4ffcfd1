using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of assigned authority
    /// </summary>
    [Serializable]
    public class LevelSettingModel
    {
        /// <summary>
        /// The operator level
        /// </summary>
        private int _operatorLevel;

        /// <summary>
        /// The operator level name
        /// </summary>
        private string _operatorLevelName;

        /// <summary>
        /// Gets or sets Operator level
        /// </summary>
        public int OperatorLevel
        {
            get
            {
                // The level number and its name are stored independently; nothing ties one to the
                // other.
                return this._operatorLevel;
            }

            set
            {
                this._operatorLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Operator level name
        /// </summary>
        public string OperatorLevelName
        {
            get
            {
                return this._operatorLevelName;
            }

            set
            {
                this._operatorLevelName = value;
            }
        }

        /// <summary>
        /// Category collection
        /// </summary>
        private Collection<string> _categoryCollection = new Collection<string>();

        /// <summary>
        /// Gets or sets Category collection
        /// </summary>
        public Collection<string> CategoryCollection
        {
            get
            {
                // The getter returns the live collection; assigning stores the new reference
                // without a copy and accepts null.
                return this._categoryCollection;
            }

            set
            {
                this._categoryCollection = value;
            }
        }
    }
}
