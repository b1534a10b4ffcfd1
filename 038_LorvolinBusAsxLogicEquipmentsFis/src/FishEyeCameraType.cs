/*
 * Defines three enums for fisheye camera display settings: the image mode, whether Pan-Tilt-Zoom
 * is available, and the mounting orientation. Every member carries a System.ComponentModel
 * Description attribute holding its display text, and in each enum the value 0 is None. The
 * Description text often differs from the member name, so any lookup by that text must match it
 * exactly.
 */
using System;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// FishEyeCamera Image Mode types.
    /// </summary>
    public enum FishEyeImageModeType
    {
        /// <summary>
        /// Values run from 0 to 33 with no gaps, but they are not grouped by resolution: the 9m
        /// variants sit at 19 and at 31 to 33, while the 5m ones fill 27 to 30.
        /// </summary>
        [Description("None")]
        None = 0,

        [Description("SinglePTZ")]
        SinglePTZ = 1,

        [Description("QuadPTZ")]
        QuadPTZ = 2,

        /// <summary>
        /// Descriptions keep the parentheses, plus signs and W_ prefix, which the member names drop
        /// or turn into underscores.
        /// </summary>
        [Description("Panorama(2m)")]
        Panorama2m = 3,

        [Description("W_Panorama(2m)")]
        WPanorama2m = 4,

        [Description("Panorama(1m)")]
        Panorama1m = 5,

        [Description("W_Panorama(1m)")]
        WPanorama1m = 6,

        [Description("Panorama+QuadPTZ")]
        Panorama_QuadPTZ = 7,

        [Description("Panorama+SinglePTZ")]
        Panorama_SinglePTZ = 8,

        [Description("W_Panorama+QuadPTZ")]
        WPanorama_QuadPTZ = 9,

        [Description("W_Panorama+SinglePTZ")]
        WPanorama_SinglePTZ = 10,

        [Description("Fisheye(3m)")]
        Fisheye3m = 11,

        /// <summary>
        /// The name Fisheye13m stands for the text Fisheye(1.3m); only the name loses the decimal
        /// point.
        /// </summary>
        [Description("Fisheye(1.3m)")]
        Fisheye13m = 12,

        /// <summary>
        /// FourStream is labelled 4StreamMode, so its text and its name do not match.
        /// </summary>
        [Description("4StreamMode")]
        FourStream = 13,
        
        [Description("W_Panorama(Fisheye)")]
        WPanorama_Fisheye = 14,

        [Description("W_Panorama(Fisheye1m)")]
        WPanorama_Fisheye1m = 15,

        [Description("Fisheye+QuadPTZ")]
        Fisheye_QuadPTZ = 16,

        [Description("Panorama(Fisheye)")]
        Panorama_Fisheye = 17,

        [Description("Panorama(Fisheye1m)")]
        Panorama_Fisheye1m = 18,
       
        [Description("Fisheye(9m)")]
        Fisheye9m = 19,

        [Description("Fisheye(4m)")]
        Fisheye4m = 20,

        [Description("W_Panorama(Fisheye8m)")]
        WPanorama_Fisheye8m = 21,

        [Description("W_Panorama(Fisheye4m)")]
        WPanorama_Fisheye4m = 22,

        [Description("Panorama(Fisheye8m)")]
        Panorama_Fisheye8m = 23,

        [Description("Panorama(Fisheye4m)")]
        Panorama_Fisheye4m = 24,

        [Description("Fisheye8m+QuadPTZ")]
        Fisheye8m_QuadPTZ = 25,

        [Description("Fisheye4m+QuadPTZ")]
        Fisheye4m_QuadPTZ = 26,

        [Description("Fisheye(5m)")]
        Fisheye5m = 27,

        [Description("W_Panorama(Fisheye5m)")]
        WPanorama_Fisheye5m = 28,

        [Description("Panorama(Fisheye5m)")]
        Panorama_Fisheye5m = 29,

        [Description("Fisheye5m+QuadPTZ")]
        Fisheye5m_QuadPTZ = 30,

        [Description("W_Panorama(Fisheye9m)")]
        WPanorama_Fisheye9m = 31,

        [Description("Panorama(Fisheye9m)")]
        Panorama_Fisheye9m = 32,

        [Description("Fisheye9m+QuadPTZ")]
        Fisheye9m_QuadPTZ = 33
    }

    /// <summary>
    /// The Pan-Tilt-Zoom is enabled or not.
    /// </summary>
    public enum FishEyePTZEnabledType
    {
        [Description("None")]
        None = 0,

        /// <summary>
        /// Off is 1 and On is 2, so 0 means None, not disabled. A 0/1 flag mapped straight onto
        /// this enum would be off by one.
        /// </summary>
        [Description("Pan-Tilt-Zoom is disabled.")]
        Off = 1,

        [Description("Pan-Tilt-Zoom is available.")]
        On = 2
    }

    /// <summary>
    /// Display Reversal Type.
    /// </summary>
    public enum FishEyeUpsideDownType
    {
        [Description("None")]
        None = 0,

        [Description("Wall")]
        Wall = 1,
        
        [Description("Ceiling")]
        Ceiling = 2,

        [Description("Desktop")]
        Desktop = 3
    }
}
