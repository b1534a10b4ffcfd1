using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model for acquiring serial numbers
    /// </summary>
    [Serializable]
    public class SEQSettingModel
    {
        /// <summary>
        /// Management number
        /// </summary>
        private int _managementSeq;

        /// <summary>
        /// Gets or sets Management number
        /// </summary>
        public int ManagementSeq
        {
            get
            {
                // The management number is inherited by BasicSettingModel, so it also identifies a
                // basic settings record.
                return this._managementSeq;
            }

            set
            {
                this._managementSeq = value;
            }
        }
    }

    /// <summary>
    /// Model of basic settings information acquired from database
    /// </summary>
    [Serializable]
    public class BasicSettingModel : SEQSettingModel
    {
        /// <summary>
        /// Auto logon flag
        /// </summary>
        private bool _autoLogOnFlag;

        /// <summary>
        /// Login authentication flag
        /// </summary>
        private int _authenticationFlag;

        /// <summary>
        /// Validity flag
        /// </summary>
        private bool _limitDaysFlag;

        /// <summary>
        /// Logon user number
        /// </summary>
        private int _autoLogOnUserSeq;

        /// <summary>
        /// Number of Validity days
        /// </summary>
        private int _limitDays;

        /// <summary>
        /// Logon authentication count flag
        /// </summary>
        private bool _logOnAuthenticationFlag;

        /// <summary>
        /// Number of logon authentications
        /// </summary>
        private int _logOnAuthenticationCount;

        /// <summary>
        /// Password policy
        /// </summary>
        private int _passwordPolicy;

        /// <summary>
        /// Gets or sets Auto logon flag
        /// </summary>
        public bool AutoLogOnFlag
        {
            get
            {
                // Auto logon flag and the logon user number are separate; a user number is kept
                // even when auto logon is off.
                return this._autoLogOnFlag;
            }

            set
            {
                this._autoLogOnFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets Login authentication flag
        /// </summary>
        public int AuthenticationFlag
        {
            get
            {
                // Held as an int code, unlike the bool flags beside it; no values are defined
                // here.
                return this._authenticationFlag;
            }

            set
            {
                this._authenticationFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets Validity flag
        /// </summary>
        public bool LimitDaysFlag
        {
            get
            {
                // The validity flag and day count are independent; the count is kept when the flag
                // is false.
                return this._limitDaysFlag;
            }

            set
            {
                this._limitDaysFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets Logon user number
        /// </summary>
        public int AutoLogOnUserSeq
        {
            get
            {
                return this._autoLogOnUserSeq;
            }

            set
            {
                this._autoLogOnUserSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets Number of Validity days
        /// </summary>
        public int LimitDays
        {
            get
            {
                // Day count is a plain int with no range check; zero or negative values are stored
                // as given.
                return this._limitDays;
            }

            set
            {
                this._limitDays = value;
            }
        }

        /// <summary>
        /// Gets or sets Logon authentication count flag
        /// </summary>
        public bool LogOnAuthenticationFlag
        {
            get
            {
                // The count flag and the count are independent; the count is kept when the flag is
                // false.
                return this._logOnAuthenticationFlag;
            }

            set
            {
                this._logOnAuthenticationFlag = value;
            }
        }

        /// <summary>
        /// Gets or sets Number of logon authentications
        /// </summary>
        public int LogOnAuthenticationCount
        {
            get
            {
                // Plain int with no range check on the number of logon attempts.
                return this._logOnAuthenticationCount;
            }

            set
            {
                this._logOnAuthenticationCount = value;
            }
        }

        /// <summary>
        /// Gets or sets Password policy
        /// </summary>
        public int PasswordPolicy
        {
            get
            {
                // Held as an int code; no policy values are defined here.
                return this._passwordPolicy;
            }

            set
            {
                this._passwordPolicy = value;
            }
        }
    }
}
