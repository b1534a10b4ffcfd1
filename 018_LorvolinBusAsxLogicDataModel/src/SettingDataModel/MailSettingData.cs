using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of the parameters for notifying via mail
    /// </summary>
    [Serializable]
    public class MailSettingData
    {
        /// <summary>
        /// The mail ID
        /// </summary>
        private int _id;

        /// <summary>
        /// Operator name
        /// </summary>
        private string _name;

        /// <summary>
        /// The mail address
        /// </summary>
        private string _mailAddr;

        /// <summary>
        /// Initializes a new instance of the <see cref="MailSettingData" /> class
        /// </summary>
        public MailSettingData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MailSettingData" /> class
        /// </summary>
        /// <param name="id">Setting ID</param>
        /// <param name="name">Name</param>
        /// <param name="mailAddr">Mail address</param>
        public MailSettingData(int id, string name, string mailAddr)
        {
            // Values are stored as given with no validation; a null name or address is accepted.
            this._id = id;
            this._name = name;
            this._mailAddr = mailAddr;
        }

        /// <summary>
        /// Gets or sets MailModel ID
        /// </summary>
        public int MailID
        {
            get
            {
                // The parameterless constructor leaves the ID at zero and the text fields null
                // until set.
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Gets or sets MailModel User's name
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }

            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets MailModel Mail address
        /// </summary>
        public string MailAddr
        {
            get
            {
                // The address text is returned as stored; no format is checked here.
                return this._mailAddr;
            }

            set
            {
                this._mailAddr = value;
            }
        }
    }
}
