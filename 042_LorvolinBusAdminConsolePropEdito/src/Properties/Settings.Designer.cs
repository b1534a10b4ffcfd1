namespace Lorvolin.Bus.AdminConsole.PropEditorNX.Properties {
    
    
    /// <summary>設定ページの配色（アプリケーション設定）</summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>コンテンツ部背景色</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color ConfigArea_BackColor {
            get {
                return ((global::System.Drawing.Color)(this["ConfigArea_BackColor"]));
            }
        }
        
        /// <summary>コンテンツ文字色</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color ConfigArea_FontColor {
            get {
                return ((global::System.Drawing.Color)(this["ConfigArea_FontColor"]));
            }
        }
    }
}
