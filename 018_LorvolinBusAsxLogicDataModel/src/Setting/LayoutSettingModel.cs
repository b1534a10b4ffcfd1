using System;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 画面レイアウト設定１件
    /// </summary>
    [Serializable]
    public class LayoutSettingModel
    {
        /// <summary>レイアウト番号</summary>
        public int LayoutSeq { get; set; }
        /// <summary>レイアウト名称</summary>
        public string LayoutName { get; set; }
        /// <summary>画面分割数</summary>
        public int ScreenCount { get; set; }
    }
}
