/*
 * Code-behind for a horizontally scrolling item strip whose template is a Grid holding a
 * ScrollViewer named "ItemScroller" and two repeat buttons that nudge it left or right. The Loaded
 * handler and both Click handlers pass the grid to ToolBarGrid_SizeChanged, which finds those
 * children by name and enables each button only while there is content left to scroll that way.
 * Each button's Tag must hold that Grid.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;

namespace PelleDex.Themes.Controls
{
    public partial class ASMListBoxStyle : ResourceDictionary
    {
        private void ToolBarGrid_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var grid = sender as Grid;
            // Null event args are acceptable because the handler never reads them; this runs the
            // first enable/disable pass once the template is loaded.
            ToolBarGrid_SizeChanged(grid, null);
        }

        private void LeftRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag has to point at the enclosing grid so that the sibling ScrollViewer
            // can be reached.
            var grid = (sender as RepeatButton).Tag as Grid;
            var lst = new System.Collections.Generic.List<FrameworkElement>();
            foreach (FrameworkElement child in grid.Children)
            {
                lst.Add(child);
            }
            // Only the grid's direct children are searched, and First throws if none is named
            // ItemScroller.
            var scroll = lst.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
            // Steps one unit left, and the ScrollViewer keeps the offset within its range. A
            // RepeatButton keeps firing while it is held down.
            scroll.ScrollToHorizontalOffset(scroll.ContentHorizontalOffset - 1);
            ToolBarGrid_SizeChanged(grid, null);
        }

        private void RightRepeatButton_Click(object sender, RoutedEventArgs e)
        {
            var grid = (sender as RepeatButton).Tag as Grid;
            var lst = new System.Collections.Generic.List<FrameworkElement>();
            foreach (FrameworkElement child in grid.Children)
            {
                lst.Add(child);
            }
            var scroll = lst.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
            // Mirror of the left button, stepping one unit right.
            scroll.ScrollToHorizontalOffset(scroll.ContentHorizontalOffset + 1);
            ToolBarGrid_SizeChanged(grid, null);
        }

        private void ToolBarGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var toolBarGrid = sender as Grid;
            // Queued at Loaded priority so that it runs after layout. ScrollableWidth and
            // HorizontalOffset then reflect the new size or the scroll just requested, where
            // reading them at once could give the old values.
            toolBarGrid.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                var lst = new System.Collections.Generic.List<FrameworkElement>();
                foreach (FrameworkElement child in toolBarGrid.Children)
                {
                    lst.Add(child);
                }
                ScrollViewer scroll = lst.Where(data => data.Name == "ItemScroller").First() as ScrollViewer;
                var leftButton = lst.Where(data => data.Name == "LeftRepeatButton").First() as RepeatButton;
                var rightButton = lst.Where(data => data.Name == "RightRepeatButton").First() as RepeatButton;
                Console.WriteLine("ScrollableWidth:" + scroll.ScrollableWidth + ", HorizontalOffset:" + scroll.HorizontalOffset);
                if (scroll.HorizontalOffset > 0)
                {
                    leftButton.IsEnabled = true;
                }
                else
                {
                    leftButton.IsEnabled = false;
                }
                // Worked case: with ScrollableWidth 120 and offset 100, 20 remains and the button
                // is enabled. At offset 120 nothing remains and it is disabled.
                if (scroll.ScrollableWidth - scroll.HorizontalOffset > 0)
                {
                    rightButton.IsEnabled = true;
                }
                else
                {
                    rightButton.IsEnabled = false;
                }
            }), DispatcherPriority.Loaded);
        }
    }
}
