/*
 * Declares the delegate type of each control's ControlOutputLog event.
 */
using System.Windows.Forms;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    public delegate void OutputLogEventHandler(object sender, OutputLogEventArgs_SL e);
}
