/*
 * Adds no fields to BaseData; its handler receives the method kind as
 * ClCamCtlJudgeImaegNtyData.MethodType from the client-side data namespace.
 */
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamCtlJudgeImaegNtyData : BaseData
    {
        public delegate void DelegateSvCamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data);
    }
}
