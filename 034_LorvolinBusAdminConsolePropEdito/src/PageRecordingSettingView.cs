/*
 * Recording settings page without controls: it keeps the base page behaviour, only stores
 * ChangeResolution, returns an empty camera list and ignores rate changes.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定の編集ページ。このコードに画面がないので空白のページで、
    /// 入力はない（GetInputCameraData は空）。
    /// </summary>
    public class PageRecordingSettingView : PageBaseView
    {
        /// <summary>変更された解像度</summary>
        public int ChangeResolution { get; set; }

        public List<RegistCameraData> GetInputCameraData()
        {
            return new List<RegistCameraData>();
        }

        public void ChangeRateItem(int rowIndex, PageDataDS.PageDataDTRow row)
        {
        }
    }
}
