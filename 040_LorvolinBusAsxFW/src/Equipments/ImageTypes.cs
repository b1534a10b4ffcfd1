/*
 * Lists the dewarp image kinds reported through IVideoActiveX.DewarpImageType. Members are
 * numbered implicitly from NONE = 0 in declaration order, so reordering them changes their numeric
 * values.
 */
namespace Lorvolin360UnWarpWpfControl
{
    /// <summary>
    /// 補正（デワープ）画像の種別。映像コントロール（IVideoActiveX.DewarpImageType）が返す。
    /// </summary>
    public enum IMAGE_TYPES
    {
        NONE,
        FISH_IMG,
        BULLET,
        PTZ_IMAGE,
        WEB_VIEW_360_FIXED,
        OCTOGAG,
        OCTOGAG_OCTOGAG_VR,
        FISH_EYE_DECODE_NORMAL,
        FISH_EYE_DECODE_QUAD,
        FISH_EYE_DECODE_WIDE_PANORAMA,
        FISH_EYE_DECODE_HORIZON_CORNER,
        FISH_EYE_DECODE_VERTICAL_CORNER,
    }
}
