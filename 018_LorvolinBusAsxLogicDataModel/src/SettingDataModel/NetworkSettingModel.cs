/*
 * Adds to SEQSettingModel the HTTP and FTP proxy addresses and ports, plus the FTP transfer mode,
 * with no checks on any of them.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// プロキシ設定
    /// </summary>
    [Serializable]
    public class NetworkSettingModel : SEQSettingModel
    {
        private string _httpProxyAddress;
        /// <summary>
        /// Ports are ints with no range check, and an empty or null address is stored as is.
        /// </summary>
        private int _httpProxyPortNo;
        private string _ftpProxyAddress;
        private int _ftpProxyPortNo;
        /// <summary>
        /// Because a bool defaults to false, a fresh instance is in active mode until this is set.
        /// </summary>
        private bool _ftpMode;
        /// <summary>
        /// プロキシ設定(HTTP通信)IPアドレス
        /// </summary>
        public string HttpProxyAddress { get { return _httpProxyAddress; } set { _httpProxyAddress = value; } }

        /// <summary>
        /// プロキシ設定(HTTP通信)ポートNo
        /// </summary>
        public int HttpProxyPortNo { get { return _httpProxyPortNo; } set { _httpProxyPortNo = value; } }

        /// <summary>
        /// プロキシ設定(FTP通信)IPアドレス
        /// </summary>
        public string FtpProxyAddress { get { return _ftpProxyAddress; } set { _ftpProxyAddress = value; } }

        /// <summary>
        /// プロキシ設定(FTP通信)ポートNo
        /// </summary>
        public int FtpProxyPortNo { get { return _ftpProxyPortNo; } set { _ftpProxyPortNo = value; } }

        /// <summary>
        /// プロキシ設定 FTPモード
        /// <para>trueの場合FTPパッシブモード、falseの場合FTPアクティブモード</para>
        /// </summary>
        public bool FtpMode { get { return _ftpMode; } set { _ftpMode = value; } }
    }
}
