namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class FishEyeCropPosData
    {
        /// <summary>playState：ライブ</summary>
        public const int POS_LIVE = 0;
        /// <summary>playState：再生</summary>
        public const int POS_PLAY = 1;
    }
}
