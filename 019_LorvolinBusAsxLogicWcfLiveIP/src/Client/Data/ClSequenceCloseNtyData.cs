/*
 * Holds only the parameterless handler type that matches IClient.ClSequenceCloseNty.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    public class ClSequenceCloseNtyData
    {
        public delegate void DelegateClSequenceCloseNtyEvent();
    }
}
