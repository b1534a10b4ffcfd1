/*
 * Declares the handler signature for filter button click events.
 */
namespace PelleDex.CustomControl
{
    public delegate void FilterButtonClickEventHandler(object sender, FilterButtonClickEventArgs e);
}
