// Stand-in for MahApps.Metro's MetroWindow (package not served here), so PelleDex's XAML compiles.
// It is a plain WPF Window: no Metro chrome or styles.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://metro.mahapps.com/winfx/xaml/controls", "MahApps.Metro.Controls")]

namespace MahApps.Metro.Controls
{
    /// <summary>
    /// The window base class of the dialogs; behaves as a plain Window.
    /// </summary>
    public class MetroWindow : Window
    {
    }
}
