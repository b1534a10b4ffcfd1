/*
 * Code-behind for tree item templates that passes input on to the bound view models and manages
 * inline title editing. Pressing a device item selects it and passes the press on to delegates on
 * AsmTreeViewModel, while release and key presses are passed on without changing anything. The
 * title TextBox remembers the old text when it appears, takes focus, and on losing focus raises
 * TitleEditEvent, putting the old title back if a handler cancels. Each press on a check tree item
 * toggles its check state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PelleDex.Properties;
using PelleDex.ViewModel;

namespace PelleDex.Themes.Controls
{
    public partial class ASMTreeViewStyle : ResourceDictionary
    {
        /// <summary>
        /// Holds the title captured when an edit box became visible. It is one field for every item
        /// using this dictionary, so it holds only the latest edit.
        /// </summary>
        private string _oldText = String.Empty;
        #region DeviceTreeView

        private void DeviceContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AsmTreeViewModel @item = (sender as FrameworkElement)?.DataContext as AsmTreeViewModel;
            if (item != null)
                item.IsSelected = true;
            item?.ItemMouseLeftButtonDownEvent?.Invoke(item, e);
        }

        private void DeviceContentGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AsmTreeViewModel @item = (sender as FrameworkElement)?.DataContext as AsmTreeViewModel;
            item?.ItemMouseLeftButtonUpEvent?.Invoke(item, e);
        }

        private void TitleTextBox_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            TextBox txt = (sender as TextBox);
            AsmTreeViewModel item = txt.DataContext as AsmTreeViewModel;
            if (txt.IsVisible)
            {
                _oldText = txt.Text;
                // Focus is deferred to Render priority so that the box which has just become
                // visible can take it after it is rendered.
                txt.Dispatcher.BeginInvoke(new Action(() =>
                {
                    txt.Focus();
                }), System.Windows.Threading.DispatcherPriority.Render);
            }
        }

        private void TitleTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox txt = (sender as TextBox);
            AsmTreeViewModel item = (sender as TextBox)?.DataContext as AsmTreeViewModel;
            if (item == null)
            {
                return;
            }
            // Edit mode is turned off before the event is raised, so editing ends whether the new
            // text is kept or rejected.
            item.EditMode = false;
            string text = txt.Text;
            TitleEditEventArgs arg = new TitleEditEventArgs(e.RoutedEvent, this, text, _oldText);
            item?.TitleEditEvent?.Invoke(item, arg);
            // A handler can veto the edit. The title then goes back to the text captured when the
            // box appeared.
            if (arg.Cancel == true)
            {
                item.Title = _oldText;
            }
        }

        private void TitleTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            AsmTreeViewModel item = (sender as FrameworkElement)?.DataContext as AsmTreeViewModel;

            item?.KeyDownEvent?.Invoke(item, e);
        }

        #endregion
        #region CheckTreeView
        private void CheckContentGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CheckTreeViewModel item = (sender as FrameworkElement)?.DataContext as CheckTreeViewModel;
            if (item != null)
            {
                item.IsSelected = true;
                // Flipping IsChecked also cascades through the view model to child nodes and the
                // parent. The sender passed on below is this resource dictionary, not the item.
                item.IsChecked = !item.IsChecked;
                item.ItemMouseLeftButtonDownEvent?.Invoke(this, e);
            }
        }
        #endregion


    }
}
