/*
 * Base for bindable view models: raises PropertyChanged for one named property, or for every
 * public property of the runtime type found by reflection.
 */
using System.ComponentModel;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.WPFUtilities.MVVM
{
    /// <summary>
    /// INotifyPropertyChangedの実装
    /// </summary>
    public class BindableBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更を通知
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 全プロパティの変更を通知する
        /// </summary>
        protected void RaiseAllPropertyChanged()
        {
            // GetProperties returns the public instance and static properties of the derived type,
            // and each one gets its own notification; with no subscriber, each call does nothing.
            GetType()
                ?.GetProperties()
                ?.Select(x => x.Name)
                ?.ToList()
                ?.ForEach(propertyName => RaisePropertyChanged(propertyName));
        }
    }
}
