using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>PC-MOR 学習時間の取得元</summary>
    public enum PCMORLearningTimeType
    {
        /// <summary>共通の学習時間</summary>
        Common = 0,
        /// <summary>設定ソフトでカメラごとに設定した学習時間</summary>
        MorLearning = 1,
    }

    /// <summary>
    /// PC-MOR（PCでの動き検知）の設定。PcMor オプションのライセンスがある場合に有効。値は定数定義（PcMor…）から読む。
    /// </summary>
    public sealed class PCMORComponent
    {
        private static volatile PCMORComponent _instance;
        private static readonly object _syncRoot = new object();

        private PCMORComponent()
        {
        }

        /// <summary>インスタンス</summary>
        public static PCMORComponent Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null) _instance = new PCMORComponent();
                    }
                }
                return _instance;
            }
        }

        /// <summary>PC-MOR 時のフレームレート設定（1: 間引き）</summary>
        public int PcMorFrameRate { get { return ConstantManager.Instance.GetAsInt("PcMorFrameRate"); } }

        /// <summary>学習時間の取得元（PCMORLearningTimeType）</summary>
        public int PCMORLearningTimefromSettingSoftware { get { return ConstantManager.Instance.GetAsInt("PcMorLearningTimeFromSettingSoftware"); } }

        /// <summary>初期学習の時間（共通）</summary>
        public int PcMorBeforeLearningTime { get { return ConstantManager.Instance.GetAsInt("PcMorBeforeLearningTime"); } }

        /// <summary>通常学習の時間（共通）</summary>
        public int PcMorAfterLearningTime { get { return ConstantManager.Instance.GetAsInt("PcMorAfterLearningTime"); } }

        /// <summary>カメラで PC-MOR が使えるか（ライセンス）</summary>
        public bool GetPCMOREnable(int cameraId)
        {
            return ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PcMor);
        }

        /// <summary>カメラごとの通常学習時間（0: 未設定、共通の値を使う）</summary>
        public int GetPCMORNormalLearn(int cameraId)
        {
            return 0;
        }

        /// <summary>カメラごとの初期学習時間（0: 未設定、共通の値を使う）</summary>
        public int GetPCMORInitialLearn(int cameraId)
        {
            return 0;
        }
    }
}
