namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 視認性向上（霧・雪除去など）の設定
    /// </summary>
    public class EnhancementInfo
    {
        public int EnhancementSelectMode { get; set; }
        public EnhancementInfoSnow ParamSnow { get; set; }
        public EnhancementInfoDtcc ParamDtcc { get; set; }
        public EnhancementInfoFrmsyn ParamFrmsyn { get; set; }
    }

    public class EnhancementInfoSnow { }
    public class EnhancementInfoDtcc { }
    public class EnhancementInfoFrmsyn { }
}
