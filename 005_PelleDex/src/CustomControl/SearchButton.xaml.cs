/*
 * Declares the handler signature for search button click events.
 */
namespace PelleDex.CustomControl
{
    public delegate void SearchButtonClickEventHandler(object sender, SearchButtonClickEventArgs e);
}
