/*
 * Holds only the SendType enum and the delegate for IServer.SvImageSendNty, which passes the enum
 * alone with no data object.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画像送信要求データ
    /// </summary>
    [DataContract]
    public class SvImageSendNtyData
    {
        public enum SendType
        {
            START,
            STOP
        }

        public delegate void DelegateSvImageSendNtyEvent(SendType type);
    }
}
