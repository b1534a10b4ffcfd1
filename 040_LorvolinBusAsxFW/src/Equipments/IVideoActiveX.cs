using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 映像コントロール（機器のActiveXを包むもの）。装置コンポーネントが作成し、ライブモニタが配置する。
    /// </summary>
    public interface IVideoActiveX
    {
        /// <summary>機器ID</summary>
        int EquipmentId { get; set; }
        /// <summary>カメラID</summary>
        int CameraId { get; set; }
        /// <summary>状態</summary>
        VideoActiveXStatus Status { get; set; }
        /// <summary>表示するコントロール</summary>
        UserControl UserControl { get; }
    }
}
