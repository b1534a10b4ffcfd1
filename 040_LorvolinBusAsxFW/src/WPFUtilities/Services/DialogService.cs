/*
 * Shows WPF message boxes on the application's dispatcher thread, so callers on other threads can
 * use it, and makes each box modal to an optional owner window.
 */
using System.Windows;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.Services
{
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Null means the boxes get no owner window.
        /// </summary>
        private Window _owner;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner"></param>
        /// <remarks>
        /// ownerを指定するとメッセージボックスが該当ウンドウの子ウィンドウ（モーダル）になる。
        /// </remarks>
        public DialogService(Window owner = null)
        {
            this._owner = owner;
        }

        /// <summary>
        /// メッセージ表示
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="defaultResult"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options)
        {
            MessageBoxResult result = MessageBoxResult.None;

            if (_owner != null)
            {
                // Dispatcher.Invoke blocks the caller until the user closes the box, then returns
                // its result; on the dispatcher thread it runs directly. Application.Current must
                // exist for either branch.
                result = Application.Current.Dispatcher.Invoke(() =>
                     MessageBox.Show(_owner, message, caption, button, icon, defaultResult, options)
                );
            }
            else
            {
                result = Application.Current.Dispatcher.Invoke(() =>
                     MessageBox.Show(message, caption, button, icon, defaultResult, options)
                );

            }

            return result;
        }
    }
}
