/*
 * Carries CtlPnlChk and flgDlForm as Int32 values, each -1 by default, plus the handler delegate
 * type.
 */
using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvFlgDownloadNtyData 
    {
        [DataMember]
        public Int32 CtlPnlChk = -1;
        [DataMember]
        public Int32 flgDlForm = -1;

        public delegate void DelegateSvFlgDownloadNtyEvent(SvFlgDownloadNtyData data);
    }
}
