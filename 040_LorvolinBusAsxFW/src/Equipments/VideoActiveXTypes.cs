/*
 * Enumerations for IVideoActiveX status, area layout, display rotation and size/rate. Several
 * members are aliases that share a value with another member.
 */
namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 映像コントロールの状態
    /// </summary>
    public enum VideoActiveXStatus
    {
        Free = 0,
        Stop,
        Live,
        /// <summary>
        /// ACTIVE and On are aliases of Live (2), so numbering continues as Play = 3 and Other = 4
        /// after Free = 0 and Stop = 1.
        /// </summary>
        ACTIVE = Live, On = Live,
        Play,
        Other,
    }

    /// <summary>
    /// エリアのレイアウト種別
    /// </summary>
    public enum AreaLayoutType
    {
        None = 0,
        Normal,
        A,
        Centor,
        Large,
        Small,
        Square,
        Single,
    }

    /// <summary>
    /// 4:3 / 16:9 の表示回転状態（縦長・横長）
    /// </summary>
    public enum AreaQuoridorType
    {
        Unknown = 0,
        Default = Unknown,
        /// <summary>
        /// Values are: Unknown/Default 0, Disable/Normal 1, Enable 2, Yoko/Horizontal 3,
        /// Tate/Vertical 4.
        /// </summary>
        Disable,
        Normal = Disable,
        Enable,
        Yoko,
        Horizontal = Yoko,
        Tate,
        Vertical = Tate,
    }

    /// <summary>
    /// 表示サイズ・レート種別
    /// </summary>
    public enum SizeRateType
    {
        Full = 0,
        Half,
        Quarter,
        Eighth,
        Normal,
        NormalLarge,
        Wide,
        WideLarge,
        Middle,
        High,
        Highest,
    }
}
