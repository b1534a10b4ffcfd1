/*
 * Both tab header mouse handlers here have empty bodies, so press and release on a tab header
 * reach them and change nothing.
 */
using PelleDex.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace PelleDex.Themes.Controls
{
    public partial class ASMTabablzControlStyle : ResourceDictionary
    {
        private void TabHeader_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void TabHeader_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
