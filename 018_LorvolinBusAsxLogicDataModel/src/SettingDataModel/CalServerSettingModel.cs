using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of parameteres for connecting to calculation server
    /// </summary>
    [Serializable]
    public class CalServerSettingModel
    {
        /// <summary>
        /// Gets or sets Calculation server ID 
        /// </summary>
        public int CalServerID { get; set; }

        /// <summary>
        /// Gets or sets Calculation server catalog name 
        /// </summary>
        public string DispCatalogName { get; set; }

        /// <summary>
        /// Gets or sets Calculation server version number 
        /// </summary>
        public string VersionNo { get; set; }

        /// <summary>
        /// Gets or sets Calculation server name 
        /// </summary>
        public string CalServerName { get; set; }

        /// <summary>
        /// Gets or sets Calculation server IP address 
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Gets or sets Port number for calculation server
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// Gets or sets User name of calculation server
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets Password of calculation server
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets Use/not use Proxy
        /// </summary>
        public bool IsProxy { get; set; }

        /// <summary>
        /// Gets or sets MAC address of calculation server
        /// </summary>
        public string MacAddress { get; set; }
    }
}
