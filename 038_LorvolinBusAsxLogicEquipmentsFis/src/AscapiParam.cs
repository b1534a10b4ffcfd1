using System.ComponentModel;
using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// Protocol setting
    /// </summary>
    public enum RtspMode
    {
        /// <summary>
        /// RTSP mode off.
        /// </summary>
        Off = 0,

        /// <summary>
        /// RTSP mode on.
        /// </summary>
        On = 1
    }

    /// <summary>
    /// Delivery type
    /// </summary>
    public enum Delivery
    {
        /// <summary>
        /// Multicast is 0, so a default-initialised field selects multicast delivery.
        /// </summary>
        Multicast = 0,
        AutoUnicast = 1,
        ManualUnicast = 2,
        DualJpeg = 3
    }

    /// <summary>
    /// Get resolution mode
    /// </summary>
    public enum ImageCapture
    {
        /// <summary>
        /// The Description holds the label shown for each capture mode, and the numeric value does
        /// not follow the label, for example Mode4 is 6 and Mode5 is 9.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("13")]
        Mode13 = 1,

        [Description("2")]
        Mode2 = 2,

        [Description("3")]
        Mode3 = 3,

        [Description("VGA")]
        ModeVGA = 4,

        [Description("D1")]
        ModeD1 = 5,

        [Description("4")]
        Mode4 = 6,

        [Description("8")]
        Mode8 = 7,

        [Description("9")]
        Mode9 = 8,

        [Description("5")]
        Mode5 = 9
    }

    /// <summary>
    /// Ratio type. 
    /// </summary>
    public enum RatioType
    {
        /// <summary>
        /// RatioType starts at 0 with no None member, so an unset value reads as 4:3.
        /// </summary>
        [Description("4:3")]
        four_three = 0,

        [Description("16:9")]
        sixteen_nine = 1,

        [Description("1:1")]
        one_one = 2
    }
        
    /// <summary>
    /// MultiAutoSetting.
    /// </summary>
    public enum MultiAutoSetting
    {
        /// <summary>
        /// None is 4 here, not 0, so a default-initialised field reads as Off rather than None.
        /// </summary>
        Off = 0,
        On = 1,
        On_image = 2,
        Off_image = 3,
        None = 4
    }

    /// <summary>
    /// Audio codec type.
    /// </summary>
    public enum AudioCodecType
    {
        /// <summary>
        /// The Description gives the codec name shown to the user; None at 0 means no audio codec
        /// is selected.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("G.726")]
        G726 = 1,

        [Description("G.711")]
        G711 = 2,

        [Description("AAC")]
        AAC = 3
    }
}
