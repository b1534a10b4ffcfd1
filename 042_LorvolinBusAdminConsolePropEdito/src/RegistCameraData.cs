/*
 * A plain mutable record of one registered camera. Strings start empty rather than null and
 * numbers start at 0, so a new instance has Index 0.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNX
{
    /// <summary>登録カメラ 1 台の設定（カメラ登録・録画設定ページの 1 行）</summary>
    public class RegistCameraData
    {
        /// <summary>カメラ選択コンボの位置（0 以下は未登録）</summary>
        public int Index;
        public int ModelID;
        public string ModelName = string.Empty;
        public int OptionID;
        public int Compression;
        public string Address = string.Empty;
        public int PortNo;
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public int AuthMode;
        public int Resolution;
        public int Rate;
        public int Quality;
        public int Audio;
        public int Schedule;
        public int EventRec;
        public int EmergencyRec;
    }
}
