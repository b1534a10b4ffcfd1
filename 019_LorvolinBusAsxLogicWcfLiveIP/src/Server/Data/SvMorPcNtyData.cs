/*
 * Payload of IServer.SvMorPcNty: one flat object with pcMorFlag, cameraId, txtType and
 * txtPosition, and MorPcType chooses which of five operations is meant. Fields the chosen
 * operation does not set arrive as false or 0.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// モルガルPC制御データ
    /// </summary>
    [DataContract]
    public class SvMorPcNtyData
    {
        public enum MorPcType
        {
            eCheckPcMorFlag,
            eCheckFishEyeAdjust,
            eCheckMorArea,
            eOutPcmorTextInSingleSIL,
            ePCMORLearningInIP
        }

        public delegate void DelegateSvMorPcNtyEvent(MorPcType type, SvMorPcNtyData data);

        /// <summary>PCMORフラグ</summary>
        [DataMember]
        public bool pcMorFlag;
        /// <summary>カメラID</summary>
        [DataMember]
        public int cameraId;
        /// <summary>テキスト種別</summary>
        [DataMember]
        public int txtType;
        /// <summary>テキスト位置</summary>
        [DataMember]
        public int txtPosition;
    }
}
