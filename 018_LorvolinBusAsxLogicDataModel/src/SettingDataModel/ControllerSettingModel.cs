/*
 * Adds to SEQSettingModel whether a remote controller is used and which COM port it is on. The
 * port is a free string, so its form is not checked here.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// コントローラ設定
    /// </summary>
    [Serializable]
    public class ControllerSettingModel : SEQSettingModel
    {
        private bool _controlUseFlag;
        private string _comportNo;

        /// <summary>
        /// リモートコントローラの使用を設定
        /// </summary>
        public bool ControlUseFlag { get { return _controlUseFlag; } set { _controlUseFlag = value; } }

        /// <summary>
        /// リモートコントローラのCOMポート設定
        /// </summary>
        public string ComportNo { get { return _comportNo; } set { _comportNo = value; } }
    }
}
