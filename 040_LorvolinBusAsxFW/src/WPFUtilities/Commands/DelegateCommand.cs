using System;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.Commands
{
    /// <summary>
    /// ICommandの実装
    /// </summary>
    public class DelegateCommand : DelegateCommandBase
    {
        private Action executeDelegate;
        private Func<bool> canExecuteDelegate;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="execute"></param>
        /// <remarks>
        /// canExecuteの結果が常にtrue
        /// </remarks>
        public DelegateCommand(Action execute)
        {
            // This constructor makes the command always executable.
            executeDelegate = execute;
            canExecuteDelegate = () => true;
        }

        /// <summary>
        /// COnstructor
        /// </summary>
        /// <param name="execute"></param>
        /// <param name="canExecute"></param>
        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            this.executeDelegate = execute;
            // If canExecute is null, CanExecute returns false; if execute is null, Execute does
            // nothing.
            this.canExecuteDelegate = canExecute;
        }

        /// <summary>
        /// Command実行中判定
        /// </summary>
        /// <returns></returns>
        public bool CanExecute()
        {
            return canExecuteDelegate?.Invoke() ?? false;
        }

        /// <summary>
        /// Command実行中判定
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override Boolean CanExecute(Object parameter)
        {
            // The parameter is ignored, so this gives the same result as the parameterless
            // overload.
            return canExecuteDelegate?.Invoke() ?? false;
        }

        /// <summary>
        /// コマンドが発行されたときの処理
        /// </summary>
        public void Execute()
        {
            executeDelegate?.Invoke();
        }

        /// <summary>
        /// コマンドが発行されたときの処理
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(Object parameter)
        {
            // The parameter is ignored; the action takes no arguments.
            executeDelegate?.Invoke();
        }
    }
}
