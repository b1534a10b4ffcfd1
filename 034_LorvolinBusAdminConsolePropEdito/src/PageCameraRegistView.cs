/*
 * Camera registration page without controls: it keeps the base page behaviour, always reports an
 * empty list of entered cameras and selection index 0 for any row, and its change handlers do
 * nothing. CheckString is only stored.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ登録の編集ページ。このコードに画面がないので空白のページで、
    /// 入力はない（GetInputCameraData は空）。
    /// </summary>
    public class PageCameraRegistView : PageBaseView
    {
        /// <summary>入力チェックの対象の文字列</summary>
        public string CheckString { get; set; } = string.Empty;

        public List<RegistCameraData> GetInputCameraData()
        {
            return new List<RegistCameraData>();
        }

        /// <summary>行で選ばれた機種の対応カメラ一覧の Index</summary>
        public int GetSelectCamIndex(int rowIndex)
        {
            return 0;
        }

        public void ChangeCompressItem(int rowIndex, PageDataDS.PageDataDTRow row)
        {
        }

        public void SetMicrophoneMode(int rowIndex, bool isMicrophone)
        {
        }
    }
}
