/*
 * Shows a check-box column plus up to three text columns of ColumnListViewItem rows, and lets
 * callers fill, read, resize, retitle and sort them. Rows reach the view only through
 * SetColumnListViewItem, which stores the list in _items and assigns it to
 * ColumnListView.ItemsSource; AddColumnListViewItem and Sort end up on the same path. Header
 * clicks either flip the all-check box, whose checked and unchecked handlers write IsChecked on
 * every row, or toggle a per-column direction flag and call Sort. Sort builds a new ordered list,
 * and SetSortMode shows a direction icon on one header at a time while clearing the other flags.
 * Row clicks are re-raised through ItemClick.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ColumnListViewControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ColumnListViewControl : UserControl
    {
        //ソート方向保存
        private bool _header01Sort = false;
        /// <summary>
        /// The three per-column direction flags hold true for ascending; SetSortMode, through
        /// ClearSortIcon, resets all three before setting the one being sorted, so only the last
        /// sorted column remembers its direction.
        /// </summary>
        private bool _header02Sort = false;
        private bool _header03Sort = false;

        //アイテムクリック・イベント
        private event RoutedEventHandler _ItemClick;
        /// <summary>
        /// Handlers are stored in the private _ItemClick, which Item_PreviewMouseLeftButtonDown
        /// raises with the clicked row, possibly null, as sender rather than this control.
        /// </summary>
        public event RoutedEventHandler ItemClick
        {
            add { this._ItemClick += value; }
            remove { this._ItemClick -= value; }
        }

        //リストビューアイテム
        public class ColumnListViewItem: DependencyObject, System.ComponentModel.INotifyPropertyChanged
        {
            //include data
            private object _tag;
            /// <summary>
            /// Arbitrary caller data carried with the row; unlike the column properties it raises
            /// no PropertyChanged.
            /// </summary>
            public object Tag
            {
                get { return this._tag; }
                set { this._tag = value; }
            }
            /// <summary>
            /// ImageIndex and SelectedImageIndex are plain auto-properties, so bound views are not
            /// told when they change.
            /// </summary>
            public int ImageIndex { get; set; }
            public int SelectedImageIndex { get; set; }
            private string _column1;
            private string _column2;
            private string _column3;
            private bool _isChecked;
            /// <summary>
            /// Left at its default, Visibility.Visible, because the constructor does not set it.
            /// </summary>
            private System.Windows.Visibility _visible;
            private bool _isSelected;

            //include event
            private event RoutedEventHandler _CheckChanged;
            /// <summary>
            /// Raised from the IsChecked setter with the row itself as sender.
            /// </summary>
            public event RoutedEventHandler CheckChanged
            {
                add { this._CheckChanged += value; }
                remove { this._CheckChanged -= value; }
            }
            public System.Windows.Visibility Visible
            {
                get { return _visible; }
                set { this._visible = value; OnPropertyChanged("Visible"); }
            }
            /// <summary>
            /// Each set raises PropertyChanged and then CheckChanged, even when the value is
            /// unchanged, so the all-check handlers raise CheckChanged once for every row.
            /// </summary>
            public bool IsChecked
            {
                get { return this._isChecked; }
                set
                {
                    this._isChecked = value;
                    OnPropertyChanged("IsChecked");
                    if (this._CheckChanged != null)
                    {
                        //fire the event
                        RoutedEventArgs eve = new RoutedEventArgs();
                        this._CheckChanged(this, eve);
                    }
                }
            }
            /// <summary>
            /// Column1 to Column3 are the keys Sort compares with string.CompareTo; each set
            /// notifies bound cells.
            /// </summary>
            public string Column1
            {
                get { return this._column1; }
                set { this._column1 = value; OnPropertyChanged("Column1"); }
            }
            public string Column2
            {
                get { return this._column2; }
                set { this._column2 = value; OnPropertyChanged("Column2"); }
            }
            public string Column3
            {
                get { return this._column3; }
                set { this._column3 = value; OnPropertyChanged("Column3"); }
            }
            public bool IsSelected
            {
                get { return this._isSelected; }
                set { this._isSelected = value; OnPropertyChanged("IsSelected"); }
            }

            /// <summary>
            /// Writes the fields directly, so construction raises neither PropertyChanged nor
            /// CheckChanged.
            /// </summary>
            public ColumnListViewItem(bool isChecked, string column1 = null, string column2 = null, string column3 = null, object tag = null)
            {
                this._isChecked = isChecked;
                this._column1 = column1;
                this._column2 = column2;
                this._column3 = column3;
                this._tag = tag;
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
            protected void OnPropertyChanged(string name)
            {
                // Copying to a local keeps the null check and the call on the same delegate if a
                // handler is removed in between.
                System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
                }
            }
        }
        /// <summary>
        /// Holds the list most recently given to SetColumnListViewItem, the same instance as
        /// ItemsSource; it is null after ClearColumnListViewItem until AddColumnListViewItem
        /// creates a new one.
        /// </summary>
        private List<ColumnListViewItem> _items = new List<ColumnListViewItem>();

        //sort icon
        private BitmapImage _ascending = new BitmapImage(new Uri(@"/ScalingLibrary;Component/ColumnListViewControl/Ascending.png", UriKind.RelativeOrAbsolute));
        /// <summary>
        /// The ascending and descending arrows are loaded from the ScalingLibrary assembly's
        /// resources and swapped into the header icons by SetSortMode.
        /// </summary>
        private BitmapImage _descending = new BitmapImage(new Uri(@"/ScalingLibrary;Component/ColumnListViewControl/Descending.png", UriKind.RelativeOrAbsolute));

        //constructor
        public ColumnListViewControl()
        {
            InitializeComponent();
        }

        //ヘッダークリック
        private void Header_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            //ヘッダーは左クリック固定
            if (((GridViewColumnHeader)sender).Name == this.HeaderName_00.Name)
            {
                // The first header toggles the all-check box: true becomes false and false becomes
                // true, while an indeterminate null stays null.
                this.AllCheckBox.IsChecked = this.AllCheckBox.IsChecked == null ? (bool?)null : !(bool)this.AllCheckBox.IsChecked;
            }
            else if (((GridViewColumnHeader)sender).Name == this.HeaderName_01.Name)
            {
                // XOR with true flips the flag; since sorting another column resets it to false,
                // the first click here gives true, so ascending, and the next gives descending.
                this._header01Sort ^= true;
                this.Sort(1, this._header01Sort);
            }
            else if (((GridViewColumnHeader)sender).Name == this.HeaderName_02.Name)
            {
                this._header02Sort ^= true;
                this.Sort(2, this._header02Sort);
            }
            else if (((GridViewColumnHeader)sender).Name == this.HeaderName_03.Name)
            {
                this._header03Sort ^= true;
                this.Sort(3, this._header03Sort);
            }
            // No mouse button is checked, so any button press on a header acts, and marking it
            // handled stops further processing of that mouse-down.
            e.Handled = true;
        }
        
        //チェックボックスオール
        private void AllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            //check
            List<ColumnListViewItem> items = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;
            // ItemsSource is null before rows are set or after ClearColumnListViewItem; then there
            // is nothing to check.
            if (items != null)
            {
                // Each assignment goes through the IsChecked setter, raising PropertyChanged and
                // CheckChanged per row.
                foreach(ColumnListViewItem item in items)
                {
                    item.IsChecked = true;
                }
            }
        }
        private void AllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            //uncheck
            List<ColumnListViewItem> items = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;
            if (items != null)
            {
                foreach (ColumnListViewItem item in items)
                {
                    item.IsChecked = false;
                }
            }
        }
        //アイテムケリックスベント
        private void Item_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Nothing happens when no handler is attached; the row comes from the clicked Grid's
            // DataContext, and the mouse event is not marked handled.
            if(this._ItemClick != null)
            {
                //fire the event
                ColumnListViewItem item = ((Grid)sender).DataContext as ColumnListViewItem;
                RoutedEventArgs eve = new RoutedEventArgs();
                this._ItemClick(item, eve);
            }
        }

        //全アイテムの取得
        public List<ColumnListViewItem> GetAllItems()
        {
            // Returns the live list bound to the view, not a copy, so changes to it alter the
            // control's rows; when nothing is bound, a fresh empty list unconnected to the control
            // is returned.
            List<ColumnListViewItem> result = this.ColumnListView.ItemsSource as List<ColumnListViewItem>;
            if (result == null) result = new List<ColumnListViewItem>();
            return result;
        }

        //チェックドアイテムの取得
        public List<ColumnListViewItem> GetCheckedItems()
        {
            List<ColumnListViewItem> result = new List<ColumnListViewItem>();
            if (this.ColumnListView.ItemsSource == null) return result;
            // Only rows with IsChecked true are collected, in their current display order.
            foreach (ColumnListViewItem lvItem in this.ColumnListView.ItemsSource)
            {
                if (lvItem.IsChecked == true)
                {
                    result.Add(lvItem);
                }
            }
            return result;
        }

        //リストアイテムの追加
        public void AddColumnListViewItem(ColumnListViewItem item)
        {
            // _items is null after ClearColumnListViewItem, so the first add after a clear starts
            // a new list.
            if (this._items == null) this._items = new List<ColumnListViewItem>();
            // If a list was given to SetColumnListViewItem, this appends to that caller's list
            // itself.
            this._items.Add(item);
            this.ColumnListView.BeginInit();
            // ItemsSource is reassigned after each add, between BeginInit and EndInit.
            this.ColumnListView.ItemsSource = this._items;
            this.ColumnListView.EndInit();
        }

        //リストアイテムのセット
        public void SetColumnListViewItem(List<ColumnListViewItem> items)
        {
            // The caller's list is kept and bound as is, not copied; null unbinds the rows and
            // clears _items.
            this._items = items;
            this.ColumnListView.BeginInit();
            this.ColumnListView.ItemsSource = items;
            this.ColumnListView.EndInit();
        }

        //リストアイテムのクリア
        public void ClearColumnListViewItem()
        {
            this.SetColumnListViewItem(null);
        }

        //リストビューヘッダーテキストセット
        public void SetColumnHeaderTitle(string column1, string column2=null, string column3=null)
        {
            // All three titles are written on every call, so an omitted title sets that header's
            // text to null.
            this.HeaderName_01_Title.Text = column1;
            this.HeaderName_02_Title.Text = column2;
            this.HeaderName_03_Title.Text = column3;
        }

        //リストビューカラム数の変更
        public void SetColumnNum(int num)
        {
            //num
            //0～3
            GridView gv = this.ColumnListView.View as GridView;
            // Removes columns from the end of the GridView: 0 and 1 remove three, 2 removes two, 3
            // removes one, and other values change nothing. Each removal counts from the current
            // column count, so calling with 2 twice removes four columns; RemoveAt throws if too
            // few remain.
            switch (num)
            {
                case 0: //チェックボックスだけ
                    {
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                    }
                    break;
                case 1: //column1
                    {
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                    }
                    break;
                case 2: //column1～column2
                    {
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                    }
                    break;
                case 3: //column1～column3
                    {
                        gv.Columns.RemoveAt(gv.Columns.Count - 1);
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }

        //列の幅設定
        public void SetColumnWidth(double column1, double column2=-1, double column3=-1)
        {
            // A negative width leaves that column unchanged, which is why the defaults are -1; NaN
            // also fails the test and is skipped.
            if (column1 >= 0)
            {
                this.Header01.Width = column1;
            }
            if (column2 >= 0)
            {
                this.Header02.Width = column2;
            }
            if (column3 >= 0)
            {
                this.Header03.Width = column3;
            }
        }

        //Sort method
        public void Sort(int column, bool isAscending)
        {
            //入力チェック
            List<ColumnListViewItem> listSrc = (List<ColumnListViewItem>)this.ColumnListView.ItemsSource;
            // Icons and direction flags are updated before the list is checked, so an empty list
            // or an out-of-range column still changes the header icons.
            this.SetSortMode(column, isAscending);
            if (listSrc != null)
            {
                // Column 0 orders by check state; values outside 0 to 3 leave the rows untouched.
                if (column >= 0 && column <= 3)
                {
                    //ソート
                    List<ColumnListViewItem> listDst = new List<ColumnListViewItem>();
                    // Insertion sort: each source row goes into listDst before the first row where
                    // the inner scan stops, or at the end if it never stops.
                    foreach (ColumnListViewItem srcItem in listSrc)
                    {
                        // i counts the rows passed, so it becomes the insertion index.
                        int i = 0;
                        foreach(ColumnListViewItem dstItem in listDst)
                        {
                            if (isAscending)
                            {
                                bool isBigger = false;
                                switch (column)
                                {
                                    case 0: // Check
                                        // Ascending on column 0 inserts each checked row at index
                                        // 0, so checked rows come first in reverse of their
                                        // original order: checked A, checked B, unchecked C gives
                                        // [B, A, C].
                                        if (srcItem.IsChecked == true) isBigger = true;
                                        break;
                                    case 1: // Column1
                                        // Ascending stops at the first row whose key is greater
                                        // than the new row's, so equal keys keep their original
                                        // order. Example: "b", "a", "c" builds [b], then [a, b],
                                        // then [a, b, c]. A row with a null key never stops the
                                        // scan and goes to the end of the list built so far.
                                        if (srcItem.Column1  != null && srcItem.Column1.CompareTo(dstItem.Column1) < 0) isBigger = true;
                                        break;
                                    case 2: // Column2
                                        if (srcItem.Column2 != null && srcItem.Column2.CompareTo(dstItem.Column2) < 0) isBigger = true;
                                        break;
                                    case 3: // Column3
                                        if (srcItem.Column3 != null && srcItem.Column3.CompareTo(dstItem.Column3) < 0) isBigger = true;
                                        break;
                                }
                                if (isBigger == true) break;
                            }
                            else
                            {
                                bool isSmaller = false;
                                switch (column)
                                {
                                    case 0: // Check
                                        // Descending on column 0 mirrors this: unchecked rows are
                                        // inserted at the front, and checked ones are appended.
                                        if (srcItem.IsChecked == false) isSmaller = true;
                                        break;
                                    case 1: // Column1
                                        // Descending stops at the first row whose key is smaller,
                                        // putting larger keys first; null keys again go to the
                                        // end.
                                        if (srcItem.Column1 != null && srcItem.Column1.CompareTo(dstItem.Column1) > 0) isSmaller = true;
                                        break;
                                    case 2: // Column2
                                        if (srcItem.Column2 != null && srcItem.Column2.CompareTo(dstItem.Column2) > 0) isSmaller = true;
                                        break;
                                    case 3: // Column3
                                        if (srcItem.Column3 != null && srcItem.Column3.CompareTo(dstItem.Column3) > 0) isSmaller = true;
                                        break;
                                }
                                if (isSmaller == true) break;
                            }
                            i++;
                        }
                        listDst.Insert(i, srcItem);
                    }
                    // The sorted list becomes the new ItemsSource and replaces _items, so a list a
                    // caller passed in earlier keeps its old order and later adds go into the
                    // sorted list.
                    this.SetColumnListViewItem(listDst);
                }
            }
        }
        private void SetSortMode(int column, bool isAscending)
        {
            // Clearing first leaves only the sorted column with an icon and a possibly true flag;
            // column 0 and other values fall to default and show no icon.
            this.ClearSortIcon();
            switch (column)
            {
                case 1: // Column1
                    {
                        // Stores the direction so that the next header click on this column
                        // toggles from it.
                        this._header01Sort = isAscending;
                        if (this._header01Sort)
                        {
                            this.HeaderName_01_Icon.Source = this._ascending;
                        }
                        else
                        {
                            this.HeaderName_01_Icon.Source = this._descending;
                        }
                    }
                    break;
                case 2: // Column2
                    {
                        this._header02Sort = isAscending;
                        if (this._header02Sort)
                        {
                            this.HeaderName_02_Icon.Source = this._ascending;
                        }
                        else
                        {
                            this.HeaderName_02_Icon.Source = this._descending;
                        }
                    }
                    break;
                case 3: // Column3
                    {
                        this._header03Sort = isAscending;
                        if (this._header03Sort)
                        {
                            this.HeaderName_03_Icon.Source = this._ascending;
                        }
                        else
                        {
                            this.HeaderName_03_Icon.Source = this._descending;
                        }
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }
        private void ClearSortIcon()
        {
            // Also resets every direction flag to false, so any column that was not sorted last
            // starts ascending on its next header click.
            this.HeaderName_01_Icon.Source = null;
            this.HeaderName_02_Icon.Source = null;
            this.HeaderName_03_Icon.Source = null;
            this._header01Sort = false;
            this._header02Sort = false;
            this._header03Sort = false;
        }

    }
}
