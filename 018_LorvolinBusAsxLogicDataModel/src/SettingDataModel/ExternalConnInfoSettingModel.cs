using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of external access settings
    /// </summary>
    [Serializable]
    public class ExternalConnInfoSettingModel
    {
        /// <summary>
        /// Gets or sets User ID for external connection
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets Password for external connection
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets external connection flag to determine whether to use the server administrator account or guest account for external connection settings.
        /// </summary>
        public int ExternalConnectionFlg { get; set; }

        /// <summary>
        /// Gets or sets ssl
        /// </summary>
        public int Ssl { get; set; }

        /// <summary>
        /// Gets or sets port number for remote access
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Gets or sets setting for whether to authenticate with "Digest authentication"
        /// </summary>
        public int Authentication { get; set; }

        /// <summary>
        /// Gets or sets setting for whether to authenticate with user name and password when external connection is established
        /// </summary>
        public int UserAuthenticationFlg { get; set; }

        /// <summary>
        /// Gets or sets permission flag for closing external access
        /// </summary>
        public int ClosePermissionFlg { get; set; }
    }
}
