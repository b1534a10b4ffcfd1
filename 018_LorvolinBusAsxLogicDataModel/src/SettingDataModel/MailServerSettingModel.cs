/*
 * Holds one outgoing mail server configuration: address and port, sender name and address, whether
 * server authentication is used and with which login, the transmission method, STARTTLS use, and
 * whether images are attached. Every on/off choice is an int rather than a bool, so the meaning of
 * each code lies with the code that reads it. Unlike the client setting models, it does not derive
 * from SEQSettingModel and has its own MailServerId.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// メールサーバ設定モデルクラス
    /// </summary>
    [Serializable]
    public class MailServerSettingModel
    {
        private int _mailServerId;
        private string _mailServerIpAddress;
        /// <summary>
        /// The port is an int with no range check, so 0 or values above 65535 pass.
        /// </summary>
        private int _mailServerPort;
        private string _sendMailName;
        private string _sendMailAddress;
        /// <summary>
        /// Login name and password are kept whatever this value is, even when authentication is
        /// off.
        /// </summary>
        private int _serverAuthentication;
        private string _loginName;
        /// <summary>
        /// Stored and returned as the plain string supplied.
        /// </summary>
        private string _loginPass;
        private int _transmissionMethod;
        /// <summary>
        /// STARTTLS use is independent of _transmissionMethod here, and no combination is rejected.
        /// </summary>
        private int _starttls;
        private int _attachedImage;

        /// <summary>
        /// メールサーバ設定ID
        /// </summary>
        public int MailServerId
        {
            get { return _mailServerId;}
            set { _mailServerId = value;}
        }

        /// <summary>
        /// メールサーバIP
        /// </summary>
        public string MailServerIpAddress
        {
            get {return _mailServerIpAddress;}
            set { _mailServerIpAddress = value;}
        }

        /// <summary>
        /// メールサーバのポート
        /// </summary>
        public int MailServerPort
        {
            get { return _mailServerPort;}
            set { _mailServerPort = value;}
        }

        /// <summary>
        /// メール送信元名
        /// </summary>
        public string SendMailName
        {
            get { return _sendMailName;}
            set { _sendMailName = value;}
        }

        /// <summary>
        /// メール送信元アドレス
        /// </summary>
        public string SendMailAddress
        {
            get { return _sendMailAddress;}
            set { _sendMailAddress = value;}
        }

        /// <summary>
        /// サーバ認証使用有無
        /// </summary>
        public int ServerAuthentication
        {
            get { return _serverAuthentication;}
            set { _serverAuthentication = value;}
        }

        /// <summary>
        /// ログイン名
        /// </summary>
        public string LoginName
        {
            get { return _loginName;}
            set { _loginName = value;}
        }

        /// <summary>
        /// ログインパスワード
        /// </summary>
        public string LoginPass
        {
            get { return _loginPass;}
            set { _loginPass = value;}
        }

        /// <summary>
        /// 送信方式
        /// </summary>
        public int TransmissionMethod 
        {
            get { return _transmissionMethod;}
            set { _transmissionMethod = value;}
        }

        /// <summary>
        /// STARTTLS使用有無
        /// </summary>
        public int Starttls
        {
            get { return _starttls;}
            set { _starttls = value;}
        }

        /// <summary>
        /// メール添付画像切替
        /// </summary>
        public int AttachedImage
        {
            get { return _attachedImage;}
            set { _attachedImage = value;}
        }
    }
}
