namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// スタティックルート 1 件（有効/無効、宛先 IP アドレス、サブネットマスク、ゲートウェイ）。
    /// </summary>
    public class StaticRouteInfo
    {
        public byte StaticRoute { get; set; }
        public byte[] IpAdr { get; set; }
        public byte[] Subnet { get; set; }
        public byte[] Gateway { get; set; }

        public StaticRouteInfo()
        {
            IpAdr = new byte[4];
            Subnet = new byte[4];
            Gateway = new byte[4];
        }
    }
}
