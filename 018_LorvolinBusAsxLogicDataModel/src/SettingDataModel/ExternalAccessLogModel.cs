using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// Model of external access log
    /// </summary>
    [Serializable]
    public class ExternalAccessLogModel
    {
        /// <summary>
        /// Gets or sets External access log flag
        /// </summary>
        public int ExternalAccessLogFlg { get; set; }

        /// <summary>
        /// Gets or sets the maximum size of the external access log
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// Gets or sets the maximum number of external access logs
        /// </summary>
        public int FileNumber { get; set; }
    }
}
