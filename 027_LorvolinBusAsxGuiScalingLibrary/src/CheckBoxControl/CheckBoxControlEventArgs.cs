/*
 * The checkbox control passes these args with CheckedChanged; the constructor stores the control's
 * Tag, cast to string, for handlers to read through Tag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl
{
	public delegate void CheckBoxControlEventHandler(object sender, CheckBoxControlEventArgs e);

    public class CheckBoxControlEventArgs : RoutedEventArgs
    {
		private string _cbTag;

        public string Tag
        {
            get { return this._cbTag; }
        }

        public CheckBoxControlEventArgs(RoutedEventArgs e, string cbTag)
        {
            this._cbTag = cbTag;
        }
    }
}
