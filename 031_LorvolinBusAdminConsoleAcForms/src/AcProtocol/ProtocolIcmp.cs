using System;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Threading.Tasks;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// Ping 1 件：宛先（ConvertIp の int 形式）、結果（200 は応答あり）、呼び出し側の付帯データ。
    /// </summary>
    public class PingData
    {
        public PingData(int ipAddr)
        {
            IpAddr = ipAddr;
        }

        public int IpAddr { get; private set; }
        public int Result { get; set; } = ProtocolIcmp.ERR_NORESPONSE;
        public object Param { get; set; }
    }

    /// <summary>
    /// ICMP エコー（System.Net.NetworkInformation.Ping）。
    /// </summary>
    public class ProtocolIcmp
    {
        /// <summary>応答あり</summary>
        public const int RET_SUCCESS = 200;
        /// <summary>応答なし（TTL 切れを含む）</summary>
        public const int ERR_NORESPONSE = 18001;
        /// <summary>送れない（宛先・ネットワークの誤り）</summary>
        public const int ERR_PING = 18006;

        /// <summary>1 台に Ping。応答があれば 200。</summary>
        public int Ping(IPAddress addr, int timeout)
        {
            return Send(addr, timeout, 128);
        }

        /// <summary>複数台に並行して Ping し、各 PingData.Result に結果を入れる。</summary>
        public void Ping(ref PingData[] data, int timeout)
        {
            PingData[] list = data;
            Parallel.ForEach(list, d => d.Result = Send(new IPAddress(ConvertIp.ToByteArray(d.IpAddr)), timeout, 128));
        }

        /// <summary>
        /// 複数台に TTL（hopLimit）付きで Ping し、1 台終わるごとに callback に知らせる。取り消されたら残りは送らない。
        /// </summary>
        public void PingTTL(ref PingData[] data, int timeout, int hopLimit, Action<PingData> callback, CancellationTokenSource cancel)
        {
            foreach (PingData d in data)
            {
                if (null != cancel && cancel.IsCancellationRequested)
                {
                    break;
                }
                d.Result = Send(new IPAddress(ConvertIp.ToByteArray(d.IpAddr)), timeout, Math.Max(1, hopLimit));
                if (null != callback)
                {
                    callback(d);
                }
            }
        }

        private static int Send(IPAddress addr, int timeout, int ttl)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    PingReply reply = ping.Send(addr, timeout, new byte[32], new PingOptions(ttl, true));
                    return (IPStatus.Success == reply.Status) ? RET_SUCCESS : ERR_NORESPONSE;
                }
            }
            catch (PingException)
            {
                return ERR_PING;
            }
        }
    }
}
