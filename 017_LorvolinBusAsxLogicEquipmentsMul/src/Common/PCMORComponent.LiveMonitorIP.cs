/*
 * Switches PC-MOR motion detection on a video control on or off, and checks whether the decoded
 * image and the resolution allow it. Every limit is read from ConstantManager on each call.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// PCMORComponent: ライブモニタ（004）が使う PC-MOR（PC側の動き検知）の開始と条件判定
    /// </summary>
    public sealed partial class PCMORComponent
    {
        /// <summary>PC-MOR を使える最大画面数</summary>
        public int PcMorMaxScreen { get { return ConstantManager.Instance.GetAsInt("PcMorMaxScreen"); } }

        /// <summary>学習用の画像取得を待つ時間（ms）</summary>
        public int PC_MOR_GET_IMAGE_WAIT_TIME { get { return ConstantManager.Instance.GetAsInt("PcMorGetImageWaitTime"); } }

        /// <summary>
        /// 映像コントロールで PC-MOR を始める（または止める）。設定でカメラが PC-MOR 有効のときだけ学習を始める。
        /// </summary>
        /// <returns>0: 成功</returns>
        public int StartPCMOR(IVideoActiveX activeX, int cameraId, bool start, int imageCount)
        {
            // Example: start true with the licence present, imageCount 9 and PcMorMaxScreen 4
            // takes this stop path, clearing PcMorEnable and calling SetMORMode(0).
            if (!start || !GetPCMOREnable(cameraId) || imageCount > PcMorMaxScreen)
            {
                activeX.PcMorEnable = false;
                return activeX.SetMORMode(0);
            }
            activeX.PcMorEnable = true;
            // The learn mode is assigned before StartMORInitialLearn so that the learning run uses
            // the per-camera value, which is currently 0.
            activeX.MORInitialLearnMode = GetPCMORInitialLearn(cameraId);
            activeX.StartMORInitialLearn();
            return activeX.SetMORMode(1);
        }

        /// <summary>映像の形式が PC-MOR の条件を満たすか（デコード済みの映像があること）</summary>
        public bool CheckPCMORConditionFromImageFormat(IVideoActiveX activeX)
        {
            // Both decoded dimensions must be positive, so a control that has not yet decoded a
            // frame fails.
            return activeX != null && activeX.ImageDecodeWidth > 0 && activeX.ImageDecodeHeight > 0;
        }

        /// <summary>解像度が PC-MOR の上限以下か</summary>
        public bool CheckPCMORConditionFromResolution(IVideoActiveX activeX)
        {
            // Pixel areas are compared rather than each side, so 1920×1080 passes against
            // 2,073,600 even if its width alone exceeds the width constant.
            return activeX != null
                && activeX.RawImageWidth * activeX.RawImageHeight <= ConstantManager.Instance.GetAsInt("PcMorMaxResolutionWidth") * ConstantManager.Instance.GetAsInt("PcMorMaxResolutionHeight");
        }

        /// <summary>学習状態の表示文字列（文字列リソースのキー）</summary>
        public string GetDispText(int textType, string culture)
        {
            // Builds only a resource key; for example, textType 2 yields "PCMOR_TEXT_2".
            return "PCMOR_TEXT_" + textType;
        }
    }
}
