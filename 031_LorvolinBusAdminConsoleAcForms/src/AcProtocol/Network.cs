using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// PC のネットワークカード 1 枚：番号、名前、MAC アドレス、IPv4 アドレス（ConvertIp の int 形式）。
    /// </summary>
    public class NetworkInterfaceInfo
    {
        public int NicNo { get; set; }
        public string NicName { get; set; } = string.Empty;
        public byte[] MacAddr { get; set; } = new byte[6];
        public int IPv4Address { get; set; }
        public int SubnetMask { get; set; }
    }

    /// <summary>
    /// PC のネットワーク情報。
    /// </summary>
    public static class Network
    {
        /// <summary>成功</summary>
        public const int RET_SUCCESS = 200;
        /// <summary>使えるネットワークカードがない</summary>
        public const int ERR_NOT_FOUND = 404;

        /// <summary>
        /// 動作中で IPv4 アドレスを持つネットワークカード（ループバックを除く）の一覧。1 枚もなければ 404。
        /// </summary>
        public static int GetNetworkCardInfo(ref NetworkInterfaceInfo[] results)
        {
            List<NetworkInterfaceInfo> list = new List<NetworkInterfaceInfo>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (OperationalStatus.Up != nic.OperationalStatus || NetworkInterfaceType.Loopback == nic.NetworkInterfaceType)
                {
                    continue;
                }
                UnicastIPAddressInformation addr = nic.GetIPProperties().UnicastAddresses
                    .FirstOrDefault(a => AddressFamily.InterNetwork == a.Address.AddressFamily);
                if (null == addr)
                {
                    continue;
                }
                NetworkInterfaceInfo info = new NetworkInterfaceInfo();
                info.NicNo = list.Count;
                info.NicName = nic.Description;
                byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                if (6 == mac.Length)
                {
                    info.MacAddr = mac;
                }
                info.IPv4Address = ConvertIp.ToInt(addr.Address);
                if (null != addr.IPv4Mask)
                {
                    info.SubnetMask = ConvertIp.ToInt(addr.IPv4Mask);
                }
                list.Add(info);
            }
            results = list.ToArray();
            return (0 < results.Length) ? RET_SUCCESS : ERR_NOT_FOUND;
        }

        /// <summary>int 形式の IPv4 アドレスを 4 バイトに</summary>
        public static byte[] IntIPv4AddrToByteArry(int addr)
        {
            return ConvertIp.ToByteArray(addr);
        }
    }
}
