namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    /// <summary>
    /// 機器検索で見つかった 1 台：機種名、MAC アドレス、IPv4 アドレス（ConvertIp の int 形式）、HTTP ポート、HTTPS の有無。
    /// </summary>
    public class DetectedDeviceInfoCamera
    {
        public string ModelName { get; set; } = string.Empty;
        public byte[] MacAddr { get; set; } = new byte[6];
        public int IpAddr { get; set; }
        public int HttpPortNo { get; set; } = 80;
        public bool HttpsState { get; set; }
    }
}
