using System.Windows;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.Services
{
    /// <summary>
    /// メッセージ表示サービス
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// メッセージ表示
        /// </summary>
        MessageBoxResult ShowMessage(string message, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult, MessageBoxOptions options);
    }
}
