using System;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.Commands
{
    /// <summary>
    /// ICommandの基底クラス
    /// </summary>
    public abstract class DelegateCommandBase : ICommand
    {
        /// <summary>
        /// 実行可否の変更通知 (WPF の再評価要求に連動)
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Command実行中判定
        /// </summary>
        public abstract bool CanExecute(object parameter);

        /// <summary>
        /// コマンドが発行されたときの処理
        /// </summary>
        public abstract void Execute(object parameter);
    }
}
