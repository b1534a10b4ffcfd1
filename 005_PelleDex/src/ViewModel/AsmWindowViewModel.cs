/*
 * Holds X and Y scale factors, a list of shown windows and an exclusive-control flag for binding.
 * It raises PropertyChanged for the scales and the flag but not for the list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;

namespace PelleDex.ViewModel
{
    /// <summary>設定画面用表示窓の縮尺を保持する</summary>
    public class AsmWindowViewModel : INotifyPropertyChanged
    {
        #region プロパティ
        #region 縮尺X
        /// <summary>
        /// Both scales start at 1.0, meaning no scaling, and notify on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        private double _scaleX = 1.0;
        /// <summary>縮尺X</summary>
        public double ScaleX
        {
            get
            {
                return _scaleX;
            }
            set
            {
                _scaleX = value;
                OnPropertyChanged("ScaleX");
            }
        }
        #endregion
        #region 縮尺Y
        private double _scaleY = 1.0;
        /// <summary>縮尺Y</summary>
        public double ScaleY
        {
            get
            {
                return _scaleY;
            }
            set
            {
                _scaleY = value;
                OnPropertyChanged("ScaleY");
            }
        }
        #endregion
        #region 表示中のウィンドウ
        /// <summary>
        /// A plain List with a silent setter, so adding, removing or replacing windows sends no
        /// change notification. Callers must keep the list current themselves.
        /// </summary>
        private List<Window> _showWindowList = new List<Window>();
        /// <summary>表示中のウィンドウ</summary>
        public List<Window> ShowWindowList
        {
            get
            {
                return _showWindowList;
            }
            set
            {
                _showWindowList = value;
            }
        }
        #endregion
        #region 排他フラグ
        private bool _isMasterWindowControl = true;
        /// <summary>
        /// 排他フラグ
        /// </summary>
        public bool IsMasterWindowControl
        {
            get
            {
                return _isMasterWindowControl;
            }
            set
            {
                // Unlike the scale setters, this one notifies only on an actual change, so
                // assigning the current value raises nothing.
                if(_isMasterWindowControl != value)
                {
                    _isMasterWindowControl = value;
                    OnPropertyChanged("IsMasterWindowControl");
                }
            }
        }
        #endregion
        #endregion

        #region プロパティ変更報告
        /// <summary>プロパティの変更を外部へ通知するイベント</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知する
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
