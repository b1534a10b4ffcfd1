/*
 * Plain holders for visibility-enhancement settings: one mode selector plus three parameter
 * groups, all stored as integers with no validation.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 視認性向上（霧・雪除去など）の設定
    /// </summary>
    public class EnhancementInfo
    {
        public int EnhancementSelectMode { get; set; }
        /// <summary>
        /// Each parameter group is null until it is assigned, so readers must check for null before
        /// use.
        /// </summary>
        public EnhancementInfoSnow ParamSnow { get; set; }
        public EnhancementInfoDtcc ParamDtcc { get; set; }
        public EnhancementInfoFrmsyn ParamFrmsyn { get; set; }
    }

    /// <summary>積雪軽減</summary>
    public class EnhancementInfoSnow
    {
        /// <summary>
        /// IsUse is an int rather than a bool, as in the other two groups.
        /// </summary>
        public int IsUse { get; set; }
        public int Mode { get; set; }
        public int Level { get; set; }
    }

    /// <summary>霧・かすみ補正（DTCC）</summary>
    public class EnhancementInfoDtcc
    {
        public int IsUse { get; set; }
        public int Mode { get; set; }
        public int Level { get; set; }
        public int Brightness { get; set; }
        public int ColorLevel { get; set; }
        public int Size { get; set; }
    }

    /// <summary>フレーム合成（FRM SYN）</summary>
    public class EnhancementInfoFrmsyn
    {
        public int IsUse { get; set; }
        public int Type { get; set; }
        public int Precision { get; set; }
        public int Range { get; set; }
        public int DetectMode { get; set; }
        public int DetectLevel { get; set; }
        public int NoiseLevel { get; set; }
    }
}
