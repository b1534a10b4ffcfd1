/*
 * Holds the settings needed to reach one device over HTTP and turns them into ready-to-send
 * HttpWebRequest objects. The constructors fill properties that cannot change after construction,
 * and the shorter ones chain to the full one. BaseUrl combines Ssl, HostName and Port into the
 * address prefix. CreateRequest appends the caller's path and query to it, then adds a proxy only
 * when one is enabled and named, and credentials only when a user name is set.
 */
using System;
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.CgiLib
{
    /// <summary>
    /// 機器へのHTTP接続情報（ホスト、ポート、プロキシ、認証情報、SSL）
    /// </summary>
    public class HttpConnection
    {
        /// <summary>
        /// 認証方式
        /// </summary>
        public enum AuthenticationType
        {
            /// <summary>Basic認証</summary>
            Basic = 0,
            /// <summary>Digest認証</summary>
            Digest = 1,
        }

        /// <summary>
        /// Values are stored exactly as given, with no validation; an empty or null user name later
        /// means requests carry no credentials.
        /// </summary>
        public HttpConnection(string hostName, int port, string proxyName, int proxyPort, bool proxySetting,
            string userName, SecureString password, bool ssl, AuthenticationType authentication)
        {
            HostName = hostName;
            Port = port;
            ProxyName = proxyName;
            ProxyPort = proxyPort;
            ProxySetting = proxySetting;
            UserName = userName;
            Password = password;
            Ssl = ssl;
            Authentication = authentication;
        }

        /// <summary>
        /// With no user name, CreateRequest adds no credentials, so the Basic default here never
        /// takes effect.
        /// </summary>
        public HttpConnection(string hostName, int port, string proxyName, int proxyPort, bool proxySetting, bool ssl)
            : this(hostName, port, proxyName, proxyPort, proxySetting, null, null, ssl, AuthenticationType.Basic)
        {
        }

        /// <summary>
        /// The proxy is disabled and its name is null, so requests built from this instance never
        /// use a proxy.
        /// </summary>
        public HttpConnection(string hostName, int port, bool ssl, AuthenticationType authentication)
            : this(hostName, port, null, 0, false, null, null, ssl, authentication)
        {
        }

        /// <summary>ホスト名</summary>
        public string HostName { get; private set; }
        /// <summary>HTTPポート番号</summary>
        public int Port { get; private set; }
        /// <summary>プロキシ名</summary>
        public string ProxyName { get; private set; }
        /// <summary>プロキシポート番号</summary>
        public int ProxyPort { get; private set; }
        /// <summary>プロキシ使用有無</summary>
        public bool ProxySetting { get; private set; }
        /// <summary>ユーザ名</summary>
        public string UserName { get; private set; }
        /// <summary>ユーザ名（UserName の別名）</summary>
        public string UserId { get { return UserName; } }
        /// <summary>パスワード</summary>
        public SecureString Password { get; private set; }
        /// <summary>SSL通信有無</summary>
        public bool Ssl { get; private set; }
        /// <summary>認証方式</summary>
        public AuthenticationType Authentication { get; private set; }

        /// <summary>
        /// 機器のベースURL（スキーム、ホスト、ポート）
        /// </summary>
        public string BaseUrl
        {
            get { return (Ssl ? "https" : "http") + "://" + HostName + ":" + Port; }
        }

        /// <summary>
        /// 要求を作成する（プロキシ、認証情報を設定）
        /// </summary>
        public HttpWebRequest CreateRequest(string pathAndQuery, int timeout)
        {
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + pathAndQuery);
            request.Timeout = timeout;
            // A null Proxy makes the request go direct instead of through the system default
            // proxy; ProxySetting true with an empty ProxyName also goes direct.
            request.Proxy = ProxySetting && !string.IsNullOrEmpty(ProxyName) ? new WebProxy(ProxyName, ProxyPort) : null;
            if (!string.IsNullOrEmpty(UserName))
            {
                // The password is turned into a plain string here because NetworkCredential is
                // built from it.
                var credential = new NetworkCredential(UserName, SecureStringConverter.Decode(Password));
                var cache = new CredentialCache();
                // The cache offers the credential only for this device's base address and only
                // under the chosen scheme name.
                cache.Add(new Uri(BaseUrl), Authentication == AuthenticationType.Digest ? "Digest" : "Basic", credential);
                request.Credentials = cache;
                // With Basic, PreAuthenticate lets later requests to the same address send the
                // credentials without first waiting for a challenge; with Digest it stays false.
                request.PreAuthenticate = Authentication == AuthenticationType.Basic;
            }
            return request;
        }
    }
}
