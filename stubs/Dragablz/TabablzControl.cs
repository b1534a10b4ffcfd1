// Stand-in for Dragablz's TabablzControl (package not served here), so PelleDex's tab style compiles.
// It is a plain WPF TabControl: tabs don't tear off or drag.
using System.Windows.Controls;

namespace Dragablz
{
    /// <summary>
    /// The tab control that ASMTabablzControlStyle styles; behaves as a plain TabControl.
    /// </summary>
    public class TabablzControl : TabControl
    {
    }
}
