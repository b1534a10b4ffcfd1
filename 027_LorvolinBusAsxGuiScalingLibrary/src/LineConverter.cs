/*
 * Tells, as a bool chosen by the converter parameter, whether a TreeViewItem is the first item of
 * the top level or the last among its siblings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Controls.Primitives;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    class LineConverter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter,
               System.Globalization.CultureInfo culture)
        {
            TreeViewItem item = value as TreeViewItem;
            ItemsControl itc = ItemsControl.ItemsControlFromItemContainer(item);


            // "first" is true only at index 0 of a container that is not itself a TreeViewItem, so
            // a nested item's first child gives false.
            if ("first".Equals(parameter))
            {
                // 最上位の先頭の要素かどうか
                return itc.ItemContainerGenerator.IndexFromContainer(item) == 0 && itc.GetType() != typeof(TreeViewItem);
            }

            if ("last".Equals(parameter))
            {
                // "last" holds at any depth; among three siblings only index 2 gives true.
                return itc.ItemContainerGenerator.IndexFromContainer(item) == itc.Items.Count - 1;
            }

            // Any other parameter yields false.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();

        }

    }

 
}
