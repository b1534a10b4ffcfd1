/*
 * Bindable node for a tree with checkboxes, holding display properties, child nodes in Items and
 * an optional Parent link. Each property setter raises PropertyChanged. Setting IsChecked pushes
 * the value down to all children and up to the parent: a checked child checks its parent, and the
 * parent is cleared only when none of its children is still checked. Upward updates go through
 * SetParentCheckState, which raises the private IsEdit flag so the parent does not push the value
 * back down. Items never sets Parent, so callers must link both directions themselves.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace PelleDex.ViewModel
{
    public class CheckTreeViewModel : INotifyPropertyChanged
    {

        #region Field
        private string _title = string.Empty;
        private double _fontSize = 12;
        private FontWeight _fontWeight = FontWeights.Regular;
        private Brush _foreground = Brushes.White;
        private Brush _icon;
        private Brush _iconSelected;
        private Brush _iconExpanded;
        private Brush _iconSelectionExpanded;
        private bool _isError;
        private bool _isOffline;
        private bool _isSelected;
        private bool _isExpanded;
        private bool _isChecked;
        private ObservableCollection<CheckTreeViewModel> _items = new ObservableCollection<CheckTreeViewModel>();

        private Visibility _visibility = Visibility.Visible;

        /// <summary>
        /// These are public delegate fields, not events. ASMTreeViewStyle invokes
        /// ItemMouseLeftButtonDownEvent when a check tree item is pressed.
        /// </summary>
        public MouseButtonEventHandler ItemMouseLeftButtonDownEvent;
        public MouseButtonEventHandler ItemMouseLeftButtonUpEvent;

        /// <summary>
        /// Invoked only when IsChecked actually changes value.
        /// </summary>
        public RoutedEventHandler CheckChangeEvent;
        #endregion

        #region Property
        public Brush Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                OnPropertyChanged("Icon");
            }
        }

        public Brush IconSelected
        {
            get { return _iconSelected; }
            set
            {
                _iconSelected = value;
                OnPropertyChanged("IconSelected");
            }
        }

        public Brush IconExpanded
        {
            get { return _iconExpanded; }
            set
            {
                _iconExpanded = value;
                OnPropertyChanged("IconExpanded");
            }
        }

        public Brush IconSelectionExpanded
        {
            get { return _iconSelectionExpanded; }
            set
            {
                _iconSelectionExpanded = value;
                OnPropertyChanged("IconSelectionExpanded");
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        public double FontSize
        {
            get { return _fontSize; }
            set
            {
                _fontSize = value;
                OnPropertyChanged("FontSize");
            }
        }

        public FontWeight FontWeight
        {
            get { return _fontWeight; }
            set
            {
                _fontWeight = value;
                OnPropertyChanged("FontWeight");
            }
        }

        public Brush Foreground
        {
            get { return _foreground; }
            set
            {
                _foreground = value;
                OnPropertyChanged("Foreground");
            }
        }

        public bool IsError
        {
            get { return _isError; }
            set
            {
                _isError = value;
                OnPropertyChanged("IsError");
            }
        }

        public bool IsOffline
        {
            get { return _isOffline; }
            set
            {
                _isOffline = value;
                OnPropertyChanged("IsOffline");
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                // Only a real change fires CheckChangeEvent. The parent and child propagation
                // below runs on every assignment, even when the value is unchanged.
                if (_isChecked != value)
                {
                    _isChecked = value;
                    CheckChangeEvent?.Invoke(this, new RoutedEventArgs());
                }
                if (Parent != null)
                {
                    if (_isChecked == true)
                    {
                        //只要子Node被选中,设置父节点为选中
                        SetParentCheckState(true);
                    }
                    else
                    {
                        bool hasChecked = false;
                        // The scan covers every sibling, including this node, which is now
                        // unchecked. Example: if A is checked and B is unchecked, unchecking B
                        // still finds A, so the parent stays checked.
                        foreach (var child in Parent.Items)
                        {
                            if (child.IsChecked == true)
                            {
                                hasChecked = true;//其他子Node也有被选中的
                            }
                        }
                        if (hasChecked == false)
                        {
                            //子Node都不被选中,将父Node设置为空
                            SetParentCheckState(false);
                        }
                    }
                }
                // IsEdit is true only while a child is setting this node through
                // SetParentCheckState. Skipping the downward pass then keeps one checked child
                // from checking all of its siblings: checking A under P checks P, but P's other
                // children stay unchecked.
                if (this.IsEdit == false)
                {
                    foreach (CheckTreeViewModel item in _items)
                    {

                        // Each child's own setter then runs its roll-up to this node and assigns
                        // the value this node already has, so the equality check above stops
                        // CheckChangeEvent from firing twice.
                        item.IsChecked = value;
                    }
                }

                // Raised after all propagation, and raised even when the value did not change.
                OnPropertyChanged("IsChecked");
            }
        }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }

        public ObservableCollection<CheckTreeViewModel> Items
        {
            get { return _items; }
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// This class never assigns Parent; without it, checking a node does not reach its
        /// ancestors.
        /// </summary>
        public CheckTreeViewModel Parent { get; set; }

        private bool IsEdit { get; set; }

        public int EquipmentID { get; set; }

        public int CameraID { get; set; }

        public int GroupID { get; set; }

        public int SequenceID { get; set; }

        public int MapID { get; set; }

        public int ID { get; set; }

        public string GUID { get; set; }

        public int AiPrivacyGuardChain { get; set; }

        public bool Sanyo { get; set; }

        public object Tag { get; set; }
        #endregion

        #region Function


        void SetParentCheckState(bool isChecked)
        {
            // The flag stops the parent from cascading to its children. The parent's own roll-up
            // still runs, so a check climbs through every ancestor that has a Parent.
            Parent.IsEdit = true;
            Parent.IsChecked = isChecked;
            Parent.IsEdit = false;
        }
        #endregion

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName only fills the name when it is omitted; the setters here pass it
        /// explicitly.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
