/*
 * Payload of IServer.SvSdBackupNty carrying one int val for the SD backup or restore state.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// SDバックアップ／リストア状態通知データ
    /// </summary>
    [DataContract]
    public class SvSdBackupNtyData
    {
        public delegate void DelegateSvSdBackupNtyEvent(SvSdBackupNtyData data);

        /// <summary>状態</summary>
        [DataMember]
        public int val;
    }
}
