using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System.Collections;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcCommon;

    /// <summary>
    /// A comparer.
    /// </summary>
    internal class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Sort column.
        /// </summary>
        private int _sortColumn;

        /// <summary>
        /// Sort order.
        /// </summary>
        private SortOrder _sortOrder;

        /// <summary>
        /// Soft Key.
        /// </summary>
        private CmnMainFormWithDeviceList.SortKeyDeviceList _softKey;

        /// <summary>
        /// Initializes a new instance of the <see cref="ListViewItemComparer"/> class.
        /// </summary>
        public ListViewItemComparer()
        {
            // default as ascending.
            _sortOrder = SortOrder.Ascending;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListViewItemComparer"/> class.
        /// </summary>
        /// <param name="sortColumn">Sorted column.</param>
        /// <param name="sortOrder">Sorting order.</param>
        /// <param name="sortKey">Sorting key.</param>
        public ListViewItemComparer(int sortColumn, SortOrder sortOrder, CmnMainFormWithDeviceList.SortKeyDeviceList sortKey)
        {
            _sortColumn = sortColumn;
            _sortOrder = sortOrder;
            _softKey = sortKey;
        }

        /// <summary>
        /// Comparison of two elements.
        /// </summary>
        /// <param name="x">Element 1.</param>
        /// <param name="y">Element 2.</param>
        /// <returns>Falls back to comparison.</returns>
        public int Compare(object x, object y)
        {
            // Either argument null gives -1 at once, before the descending inversion below is
            // applied.
            if (x == null || null == y)
            {
                return -1;
            }

            var itemA = (ListViewItem)x;
            var itemB = (ListViewItem)y;

            // A negative column makes every pair compare equal, so the sort imposes no order.
            if (0 > _sortColumn)
            {
                return 0;
            }

            // Rows with fewer sub-items than the sort column compare equal instead of throwing on
            // the index.
            if (_sortColumn >= itemA.SubItems.Count ||
                _sortColumn >= itemB.SubItems.Count)
            {
                return 0;
            }

            int ret = 0;
            try
            {
                // A sort key other than ColumnText or DeviceState leaves ret at 0, so such rows
                // compare equal.
                if (CmnMainFormWithDeviceList.SortKeyDeviceList.ColumnText == _softKey)
                {
                    // It's an address of IP in only the listviewitem of a constitution of non-device information.
                    // Convert the character string into a numerical value.
                    if (1 == _sortColumn)
                    {
                        int numberA = ConvertIp.ToInt(itemA.SubItems[_sortColumn].Text);
                        int numberB = ConvertIp.ToInt(itemB.SubItems[_sortColumn].Text);

                        // On a little-endian host this reverses the four bytes before the
                        // comparison, which decides which octet weighs most in the ordering.
                        numberA = System.Net.IPAddress.HostToNetworkOrder(numberA);
                        numberB = System.Net.IPAddress.HostToNetworkOrder(numberB);

                        ret = ((uint)numberA).CompareTo((uint)numberB);
                    }
                    else
                    {
                        // This is a culture-sensitive string comparison of the cell text.
                        ret = itemA.SubItems[_sortColumn].Text.CompareTo(itemB.SubItems[_sortColumn].Text);
                    }
                }
                else if (CmnMainFormWithDeviceList.SortKeyDeviceList.DeviceState == _softKey)
                {
                    // It's a device status.
                    // Ordered by the status image index.
                    ret = itemA.ImageIndex - itemB.ImageIndex;
                }
            }
            catch (Exception)
            {
                // A failed cast or conversion makes the pair compare equal rather than abort the
                // whole sort.
                ret = 0;
            }

            // Descending order is produced by negating the ascending result.
            if (SortOrder.Descending == _sortOrder)
            {
                ret = -ret;
            }

            return ret;
        }
    }
}
