// Stand-in for the vendor face-detection window (a WPF window of the face matching panel), which cannot be had here.
namespace ASM970.control.GUI.FMPanel.FaceMatching.Pages
{
    public class FaceDetectWindow
    {
        public bool Topmost { get; set; }
        public System.Windows.WindowStartupLocation WindowStartupLocation { get; set; }
        public void Show() { }
        public void Close(bool notify) { }
    }
}
