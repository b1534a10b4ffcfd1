// Stand-in for the vendor face-detection window (a WPF window of the face matching panel), which cannot be had here.
namespace ASM970.control.GUI.FMPanel.FaceMatching.Pages
{
    /// <summary>顔検出画面の結果を呼び出し元へ返す（エラーがあったか）</summary>
    public delegate bool MainFormEnableSetDelegate(bool isErr);

    public class FaceDetectWindow
    {
        public MainFormEnableSetDelegate MainFormEnableSet { get; set; }
        public bool Topmost { get; set; }
        public System.Windows.WindowStartupLocation WindowStartupLocation { get; set; }
        public void Show() { }
        public void Close(bool notify) { }
    }
}
