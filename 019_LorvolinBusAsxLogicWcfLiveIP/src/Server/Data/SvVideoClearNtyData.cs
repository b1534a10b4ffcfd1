/*
 * Has no data members, so a call to IServer.SvVideoClearNty carries no data beyond the call
 * itself.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ビデオクリップ初期化通知データ
    /// </summary>
    [DataContract]
    public class SvVideoClearNtyData
    {
        public delegate void DelegateSvVideoClearNtyEvent(SvVideoClearNtyData data);
    }
}
