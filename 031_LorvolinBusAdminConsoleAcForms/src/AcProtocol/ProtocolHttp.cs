using System;
using System.IO;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 機器への HTTP 要求（http://アドレス:ポート/パス）。
    /// </summary>
    public class ProtocolHttp
    {
        private readonly int m_ipv4Address;

        public ProtocolHttp(int ipv4Address)
        {
            m_ipv4Address = ipv4Address;
        }

        public int PortNo { get; set; } = 80;

        /// <summary>送信のタイムアウト（ミリ秒）</summary>
        public int TimeoutSend { get; set; } = 10000;

        /// <summary>
        /// GET 要求。応答があれば true で、状態コードと本文を返す（エラー応答も含む）。つながらなければ false。
        /// </summary>
        public bool HttpGet(string path, ref int statusCode, ref string responseContent)
        {
            string url = string.Format("http://{0}:{1}/{2}", ConvertIp.ToString(m_ipv4Address), PortNo, path);
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Timeout = TimeoutSend;
            try
            {
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    return Read(res, ref statusCode, ref responseContent);
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse res = ex.Response as HttpWebResponse;
                if (null == res)
                {
                    return false;
                }
                using (res)
                {
                    return Read(res, ref statusCode, ref responseContent);
                }
            }
        }

        private static bool Read(HttpWebResponse res, ref int statusCode, ref string responseContent)
        {
            statusCode = (int)res.StatusCode;
            using (StreamReader sr = new StreamReader(res.GetResponseStream()))
            {
                responseContent = sr.ReadToEnd();
            }
            return true;
        }
    }
}
