namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ監視フォームのメニュー項目群の型
    /// </summary>
    public interface ILiveMainFormIP
    {
        /// <summary>メインメニュー項目</summary>
        public interface MenuItems { }
        /// <summary>グループ情報メニュー項目</summary>
        public interface InformationGroupMenuItems { }
        /// <summary>カメラ情報メニュー項目</summary>
        public interface InformationCameraMenuItems { }
    }

    /// <summary>
    /// 再表示用コントロール
    /// </summary>
    public class RefreshControl
    {
        /// <summary>ポップアップメニューの持ち主になるコントロール</summary>
        public class PopupOwnerControl : System.Windows.Forms.Control { }
    }
}
