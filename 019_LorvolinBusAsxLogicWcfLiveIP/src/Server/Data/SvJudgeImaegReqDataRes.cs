using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 画像判別要求の応答
    /// </summary>
    [DataContract]
    public class SvJudgeImaegReqDataRes : BaseResData
    {
        /// <summary>映像取得判定</summary>
        [DataMember]
        public bool judgeImage;
    }
}
