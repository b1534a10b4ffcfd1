/*
 * Holds one shared set of screen colors. Default always returns the single instance created by the
 * static initializer. Each property starts at a fixed color and can be replaced by setting it,
 * after which every reader of Default sees the new value.
 */
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// 画面の配色設定。起動時にコントローラが EditorColor*.xml の値で上書きする。
    /// </summary>
    internal sealed class Settings
    {
        /// <summary>
        /// Created once when the class is first used. The runtime runs a static initializer only
        /// once.
        /// </summary>
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The menu model-name color, the menu background and the title background start on the
        /// same dark blue. The overall background and the config background start on one shared
        /// light color.
        /// </summary>
        public Color ConfigArea_Menu_DispModelColor { get; set; } = Color.FromArgb(38, 64, 93);
        public Color ConfigArea_Menu_BackColor { get; set; } = Color.FromArgb(38, 64, 93);
        public Color ConfigArea_Menu_Sel_BackColor { get; set; } = Color.FromArgb(255, 153, 0);
        public Color ConfigArea_Menu_NotSel_BackColor { get; set; } = Color.FromArgb(91, 124, 162);
        public Color ConfigArea_BackgroundColor { get; set; } = Color.FromArgb(230, 236, 244);
        public Color ConfigArea_BackColor { get; set; } = Color.FromArgb(230, 236, 244);
        public Color ConfigArea_FontColor { get; set; } = Color.Black;
        public Color ConfigArea_Title_BackColor { get; set; } = Color.FromArgb(38, 64, 93);
        public Color ConfigArea_Title_FontColor { get; set; } = Color.White;
        public Color ConfigArea_Config_BackColor { get; set; } = Color.FromArgb(196, 213, 233);
        public Color ConfigArea_Config_FontColor { get; set; } = Color.Black;
    }
}
