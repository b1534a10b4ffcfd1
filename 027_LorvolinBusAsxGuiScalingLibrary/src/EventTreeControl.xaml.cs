/*
 * Holds a tree of check-box nodes for a WPF tree view and keeps their check states consistent in
 * one of two modes. EventTreeNode stores each node's display state and children, and raises
 * PropertyChanged so bound templates follow it. Its IsChecked setter does the cascading. In the
 * default mode, a change spreads down to every descendant and up to each ancestor, and an ancestor
 * counts as checked while any of its children is checked. In radio mode, enabled per node through
 * SetOnlyCheck, a node first raises CheckChanged so the control clears the whole tree. The new
 * value is then written along the node's ancestor chain and its first-child chain, and AfterCheck
 * is forwarded to the control's subscribers. The control binds its root list to EventSelectList
 * and re-raises mouse and key events from the item templates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// EventTreeControl.xaml の相互作用ロジック
    /// </summary>
    public partial class EventTreeControl : UserControl
    {
        /// <summary>
        /// ノード情報のクラス
        /// </summary>
        public class EventTreeNode : DependencyObject, INotifyPropertyChanged
        {
            // ノードの名称
            private string _name;
            // ノードのアイコンイメージ
            private System.Windows.Media.Imaging.BitmapImage _icon;
            // ノードイメージ表示
            private Visibility _iconVisible;
            // ノードのチェック状態
            private bool _isChecked;
            // ノードの表示・非表示
            private Visibility _visible;
            // 親ノード
            private EventTreeNode _parent = null;
            // 子ノード
            private ICollectionView _children = null;
            /// <summary>
            /// Backing list of direct children. ChildrenNodes is only a view over it, and both
            /// check cascades walk this list rather than the view.
            /// </summary>
            private List<EventTreeNode> _NodeList = new List<EventTreeNode>();          // コレクション
            // ノードの展開状態
            private bool _isExpand;
            // ノードの選択状態
            private bool _isSelected;
            // コンテキストメニューアイテム
            private ContextMenu _context = null;
            // ユーザーデータ
            private object _tag;
            // マージン
            private Thickness _margin = new Thickness(12, 0, 0, 0);


            // チェック状態が変更された場合に発生するイベント
            public event EventHandler CheckChanged = delegate { };
            // チェック状態が変更された後に発生するイベント
            public event EventHandler AfterCheck = delegate { };
            // チェック状態変更
            private bool _editFlg = false;
            /// <summary>
            /// These three flags steer the radio-mode branch of IsChecked. Down marks a change made
            /// from outside, which starts a full round. Up marks writes climbing toward the root,
            /// and Top marks writes descending through first children. Every block that changes
            /// them puts back the defaults (true, false, false) right after its nested write.
            /// </summary>
            private bool _editFlgDown = true;
            private bool _editFlgUp = false;
            private bool _editFlgTop = false;
            /// <summary>
            /// _Checked and _expandChanged back the Checked and ExpandChanged events through custom
            /// accessors and stay null until a handler is added, which is why each raise site tests
            /// for null first.
            /// </summary>
            private RoutedEventHandler _Checked = null;
            // 展開状態変更
            private RoutedEventHandler _expandChanged = null;
            /// <summary>
            /// Selects the radio-mode branch of IsChecked. The control's SetOnlyCheck sets it
            /// together with hooking CheckChanged and AfterCheck.
            /// </summary>
            private bool _isOnlyCheck = false;
            /// <summary>
            /// _checkVisible and _visible start as default(Visibility), which is Visible, so a new
            /// node counts as shown and with a check box.
            /// </summary>
            private Visibility _checkVisible;

            /// <summary>
            /// ノードのコンストラクタ
            /// </summary>
            /// <param name="name">ノードの名称</param>
            /// <param name="icon">ノードのアイコンイメージ</param>
            /// <param name="isChecked">ノードのチェック状態</param>
            /// <param name="childrenNodes">子ノード</param>
            /// <param name="tag">ユーザーデータ</param>
            public EventTreeNode(string name, System.Windows.Media.Imaging.BitmapImage icon, bool isChecked,
                Collection<EventTreeNode> childrenNodes = null, object tag = null)
            {
                this._name = name;
                this._icon = icon;

                // The icon slot's visibility is chosen once here. A null icon collapses the slot
                // so it takes no layout space.
                if (icon == null)
                {
                    _iconVisible = Visibility.Collapsed;
                }
                else
                {
                    _iconVisible = Visibility.Visible;
                }


                // IsChecked is set before any child is attached and while _parent is still null,
                // so the initial state is stored without cascading or raising Checked. Each child
                // keeps the state it was built with.
                this.IsChecked = isChecked;
                _NodeList.Clear();
                if (childrenNodes != null)
                {
                    foreach (var node in childrenNodes)
                    {
                        // Each child is re-parented to this node. A node passed to two parents
                        // ends up with the later one as Parent, although both child lists hold it.
                        node._parent = this;
                        _NodeList.Add(node);
                    }
                }
                // A ListCollectionView over the live _NodeList. List<T> sends no change
                // notifications, so addNode replaces this view to make bindings re-read the
                // children.
                this.ChildrenNodes = new ListCollectionView(_NodeList);
                this._tag = tag;
            }

            /// <summary>
            /// 親ノードを取得
            /// </summary>
            public EventTreeNode Parent
            {
                get { return this._parent; }
            }

            /// <summary>
            /// 子ノードのコレクションを取得、設定
            /// </summary>
            public ICollectionView ChildrenNodes
            {
                get
                {
                    return _children;
                }
                // Replacing the view raises PropertyChanged so bound templates rebind. The check
                // cascades read _NodeList, so they never see a view assigned here over some other
                // collection.
                set
                {
                    _children = value;
                    OnPropertyChanged("ChildrenNodes");
                }
            }

            /// <summary>
            /// ユーザーデータを取得、設定
            /// </summary>
            public object Tag
            {
                get { return this._tag; }
                set { this._tag = value; }
            }

            /// <summary>
            /// 非選択状態のノードのインデックスを指定する
            ///  イメージリストのインデックスを指定する
            /// </summary>
            public int ImageIndex
            {
                get;
                set;
            }

            /// <summary>
            /// 選択状態のノードのインデックスを指定する
            ///  イメージリストのインデックスを指定する
            /// </summary>
            public int SelectedImageIndex
            {
                get;
                set;
            }

            /// <summary>
            /// CheckChanged イベントのハンドラ
            /// </summary>
            public event RoutedEventHandler Checked
            {
                // Raised by the default-mode setter only for the node where a change starts, never
                // for nodes written by a cascade. The radio-mode branch never raises it.
                add
                {
                    _Checked += value;
                }
                remove
                {
                    _Checked -= value;
                }
            }

            /// <summary>
            /// ExpandChanged イベントのハンドラ
            /// </summary>
            public event RoutedEventHandler ExpandChanged
            {
                // add.removeのいずれも実装しないと「イベントアクセサーが必要です」とエラーになる
                add
                {
                    _expandChanged += value;
                }
                remove
                {
                    _expandChanged -= value;
                }
            }

            public string Name
            {
                get
                {
                    return this._name;
                }
                set
                {
                    this._name = value;
                    OnPropertyChanged("Name");
                }
            }

            /// <summary>
            /// ノードのアイコンイメージです
            /// </summary>
            public System.Windows.Media.Imaging.BitmapImage Icon
            {
                get
                {
                    return this._icon;
                }
                set
                {
                    this._icon = value;
                    // Only a non-null icon changes visibility. Assigning null keeps IconVisible at
                    // whatever value it already had.
                    if (_icon != null)
                    {
                        IconVisible = Visibility.Visible;
                    }
                    OnPropertyChanged("Icon");
                }
            }

            /// <summary>
            /// ノードのイメージ表示・非表示
            /// </summary>
            public Visibility IconVisible
            {
                get
                {
                    return _iconVisible;
                }
                set
                {
                    _iconVisible = value;
                    OnPropertyChanged("IconVisible");
                }
            }

            /// <summary>
            /// ノードの表示状態です
            /// </summary>
            public Visibility Visible
            {
                get
                {
                    return this._visible;
                }
                set
                {
                    this._visible = value;
                    OnPropertyChanged("Visible");
                }
            }

            /// <summary>
            /// Left indent of the node row. CheckVisible switches it between 12 and 0.
            /// </summary>
            public Thickness Margin
            {
                get
                {
                    return this._margin;
                }
                set
                {
                    this._margin = value;
                    OnPropertyChanged("Margin");
                }
            }

            /// <summary>
            /// ノードのチェック状態です
            /// </summary>
            public bool IsChecked
            {
                get
                {
                    return this._isChecked;
                }
                set
                {
                    // The value is stored and announced before any cascade, so handlers reached
                    // through the cascade already see this node's new state.
                    this._isChecked = value;
                    // ノードの状態変更を通知する
                    OnPropertyChanged("IsChecked");

                    // Default (check box) mode. _editFlg is true only while SetParentCheckState or
                    // SetChildCheckState writes to this node. It keeps those writes from cascading
                    // again or raising Checked, so one user change runs one cascade and raises
                    // Checked at most once, on the node it started from.
                    if (!_isOnlyCheck)
                    {
                        // 関連づけられたノードのチェック状態を更新する（単機能の場合）
                        if (_parent == null)
                        {
                            // A root has no parent to recompute, so it only pushes the value down.
                            if (!_editFlg)
                            {
                                if (_NodeList != null)
                                {
                                    foreach (var node in _NodeList)
                                    {
                                        SetChildCheckState(node, value);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (!_editFlg)
                            {
                                // Ancestors are recomputed first. Example: root R holds A and B,
                                // and only B is checked. Unchecking A leaves R checked because B
                                // still is, while unchecking B as well clears R.
                                SetParentCheckState(_parent);
                            }
                            // Then the same value is forced onto every descendant, whatever states
                            // they held before.
                            if (!_editFlg)
                            {
                                if (_NodeList != null)
                                {
                                    foreach (var node in _NodeList)
                                    {
                                        SetChildCheckState(node, value);
                                    }
                                }
                            }
                        }
                        // ノードのチェック状態が変更された場合は、ツリービューにそのイベントを発生させる(ハンドラを設定していない場合はツリービューにイベントは発生しない)
                        if (_Checked != null)
                        {
                            if (!_editFlg)
                            {
                                _Checked(this, new RoutedEventArgs());
                            }
                        }
                    }
                    else
                    {
                        // Radio mode, outer call. Example: root R holds A (with children A1, A2)
                        // and B. Checking A2 raises CheckChanged, whose handler in the control
                        // clears every node, A2 included. The nested write below then sets A2, A
                        // and R to true and leaves A1 and B false. Checking A instead ends with R,
                        // A and A1 checked. Unchecking any node leaves every node false.
                        if (_editFlgDown)
                        {
                            // 処理開始のイベント
                            CheckChanged(this, null);
                            _editFlgDown = false;
                            _editFlgUp = true;
                            _editFlgTop = true;
                            // This nested call re-enters the setter with Down off, so it skips
                            // this block and runs the upward and first-child writes below for this
                            // node.
                            IsChecked = value;
                            _editFlgDown = true;
                            _editFlgUp = false;
                            _editFlgTop = false;
                            // 処理確定のイベント
                            AfterCheck(this, null);
                            return;
                        }

                        // Upward write. Each ancestor is entered with Up on and Top off, so the
                        // value climbs to the root without spreading into siblings.
                        if (_editFlgUp && Parent != null)
                        {
                            Parent._editFlgDown = false;
                            Parent._editFlgUp = true;
                            Parent.IsChecked = value;
                            Parent._editFlgDown = true;
                            Parent._editFlgUp = false;
                        }

                        // Downward write. Only the first child gets the value, and it is entered
                        // with Top on and Up off, so the chain continues through first children
                        // until a childless node and never climbs back.
                        if (_editFlgTop && _NodeList != null && _NodeList.Count > 0)
                        {
                            _NodeList[0]._editFlgDown = false;
                            _NodeList[0]._editFlgTop = true;
                            _NodeList[0].IsChecked = value;
                            _NodeList[0]._editFlgDown = true;
                            _NodeList[0]._editFlgTop = false;
                        }
                    }
                }
            }

            /// <summary>
            /// ラジオ動作(1つのみチェック)の設定です
            /// </summary>
            public bool isOnlyCheck
            {
                get
                {
                    return this._isOnlyCheck;
                }
                set
                {
                    this._isOnlyCheck = value;
                }
            }

            /// <summary>
            /// ノードのチェックボックス表示状態です
            /// </summary>
            public Visibility CheckVisible
            {
                get
                {
                    return this._checkVisible;
                }
                set
                {
                    this._checkVisible = value;
                    OnPropertyChanged("CheckVisible");
                    // Hidden and Collapsed both drop the indent to 0. Any other value restores the
                    // 12-unit left margin that _margin starts with.
                    if (_checkVisible == Visibility.Collapsed || _checkVisible == Visibility.Hidden)
                    {
                        Margin = new Thickness(0, 0, 0, 0);
                    }
                    else
                    {
                        Margin = new Thickness(12, 0, 0, 0);
                    }
                }
            }


            /// <summary>
            /// ノードを追加する
            /// </summary>
            /// <param name="node">追加するノード</param>
            public int addNode(EventTreeNode node)
            {
                // Re-parents the node and appends it. The new ListCollectionView, announced
                // through ChildrenNodes, is what lets a bound view show the added child. Returns
                // the child count after the add, e.g. 3 when the node already had two children.
                node._parent = this;
                this._NodeList.Add(node);
                this.ChildrenNodes = new ListCollectionView(_NodeList);
                return _NodeList.Count;
            }

            /// <summary>
            /// ノードの展開状態です
            /// </summary>
            public bool IsExpanded
            {
                get
                {
                    return this._isExpand;
                }
                set
                {
                    // ExpandChanged is raised on every assignment, including one that repeats the
                    // current value.
                    this._isExpand = value;
                    OnPropertyChanged("IsExpanded");
                    if (_expandChanged != null)
                    {
                        _expandChanged(this, new RoutedEventArgs());
                    }
                }
            }

            /// <summary>
            /// ノードの選択状態です
            /// </summary>
            public bool IsSelected
            {
                get
                {
                    return this._isSelected;
                }
                set
                {
                    this._isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }

            /// <summary>
            /// コンテキストメニューを設定、取得する
            /// </summary>
            public ContextMenu ContextMenu
            {
                get
                {
                    return this._context;
                }
                set
                {
                    this._context = value;
                    OnPropertyChanged("ContextMenu");
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string name)
            {
                // Reading the handler into a local makes the null test and the call use the same
                // delegate.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs(name));
                }
            }

            /// <summary>
            /// 親のチェック状態を更新する
            /// </summary>
            /// <param name="node">EventTreeNode</param>
            private void SetParentCheckState(EventTreeNode node)
            {
                // The parent counts as checked if at least one direct child is checked.
                // Grandchildren count only through the state their own parent already holds.
                var flg = false;
                foreach (var child in node._NodeList)
                {
                    // 最後まで回して親のチェックはする
                    if (child.IsChecked)
                    {
                        flg = true;
                    }
                }
                // _editFlg brackets the write so the parent's setter neither pushes this value
                // back down to its children nor raises Checked. The recursion then recomputes the
                // grandparent, and so on up to the root.
                node._editFlg = true;
                node.IsChecked = flg;
                node._editFlg = false;
                if (node._parent != null)
                {
                    SetParentCheckState(node._parent);
                }
            }

            /// <summary>
            /// 子ノードのチェック状態を更新する	
            /// </summary>
            /// <param name="node">EventTreeNode</param>
            /// <param name="isChecked"></param>
            private void SetChildCheckState(EventTreeNode node, bool isChecked)
            {
                // Writes under _editFlg so the child's setter neither recomputes ancestors nor
                // raises Checked. The explicit recursion below takes the place of the setter's own
                // downward cascade.
                node._editFlg = true;
                node.IsChecked = isChecked;
                node._editFlg = false;
                if (node._NodeList != null)
                {
                    foreach (var child in node._NodeList)
                    {
                        SetChildCheckState(child, isChecked);
                    }
                }
            }

            /// <summary>
            /// 子ノードのチェック状態を更新する
            /// </summary>
            public void SetChildCheckState(bool isChecked)
            {
                // For a node in radio mode, Down is switched off while Up and Top stay at their
                // defaults. The setter therefore stores the value without raising CheckChanged or
                // moving along the tree, so this method walks every descendant itself.
                // etn_CheckChanged uses it to clear the tree.
                this._editFlgDown = false;
                this.IsChecked = isChecked;
                this._editFlgDown = true;

                if (this._NodeList != null)
                {
                    foreach (var child in this._NodeList)
                    {
                        child.SetChildCheckState(isChecked);
                    }
                }
            }
        }

        /// <summary>
        /// ツリービューのイベント情報を保持するクラス
        /// </summary>
        public class EventTreeViewEventArgs : EventArgs
        {
            // ノード
            private EventTreeNode _node;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="node">ノード</param>
            public EventTreeViewEventArgs(EventTreeNode node)
            {
                this._node = node;
            }

            /// <summary>
            /// ノードを取得する
            /// </summary>
            public EventTreeNode Node
            {
                get
                {
                    return _node;
                }
            }
        }
        

        // -----------------------------------------------------------------------
        // メンバ変数
        
        // イベントツリー
        private List<EventTreeNode> _node = new List<EventTreeNode>();

        /// <summary>
        /// イベントツリーリスト
        /// </summary>
        public List<EventTreeNode> Nodes
        {
            get
            {
                return this._node;
            }
            set
            {
                // A null assignment is ignored, so _node is never null.
                if (value != null)
                {
                    this._node = value;
                }
            }
        }

        // Imageリスト(アイコン保存用)
        private System.Windows.Forms.ImageList _imageList;

        /// <summary>
        /// Imageリスト(アイコン保存用)
        /// </summary>
        public System.Windows.Forms.ImageList ImageList
        {
            get
            {
                return _imageList;
            }
            set
            {
                _imageList = value;
            }
        }
        
        /// <summary>
        /// SelectedItem(TreeViewの選択されたアイテム)
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return this.EventSelectList.SelectedItem;
            }
        }

        /// <summary>
        /// 有効のときtrue 無効のとき（グレー表示かつ動作NG)false
        /// </summary>
        /// <value>
        /// true 有効
        /// false 無効
        /// </value>
        public bool Enabled
        {
            get
            {
                return this.IsEnabled;
            }
            set
            {
                this.IsEnabled = value;
            }
        }

        /// <summary>
        /// TabStop(Tabキーで移動可能かどうか)
        /// </summary>
        public bool TabStop
        {
            get
            {
                return this.IsTabStop;
            }
            set
            {
                this.IsTabStop = value;
            }
        }

        /// <summary>
        /// ラジオ上動作(Only Checkable)プロパティ
        /// </summary>
        /// <value>
        /// true ラジオ動作
        /// false チェックボックス動作
        /// </value>
       private bool _isOnlyCheck;
        /// <summary>
        /// Read only when nodes are added through SetEventTreeNodes or AddEventTreeNode. Changing
        /// it later does not rewire nodes already in the tree.
        /// </summary>
        public bool isOnlyCheck
        {
            get
            {
                return this._isOnlyCheck;
            }
            set
            {
                this._isOnlyCheck = value;
            }
        }


        // ------------------------------------------------------------------------
        // メソッド

        /// <summary>
        /// EventTreeControl コンストラクタ
        /// </summary>
        public EventTreeControl()
        {
            // EventSelectList exists only after InitializeComponent, so binding follows it. The
            // control starts bound to the empty _node list.
            this.InitializeComponent();
            EventSelectList.BeginInit();
            EventSelectList.ItemsSource = _node;
            EventSelectList.EndInit();
        }

        /// <summary>
        /// sender must be the StackPanel of a node row whose DataContext is an EventTreeNode, or
        /// the casts throw. The click toggles IsChecked, which runs the setter's full cascade or
        /// radio logic.
        /// </summary>
        private void Node_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            {
                if ((((EventTreeNode)((StackPanel)sender).DataContext).IsChecked) == false)
                {
                    ((EventTreeNode)((StackPanel)sender).DataContext).IsChecked = true;
                }
                else
                {
                    ((EventTreeNode)((StackPanel)sender).DataContext).IsChecked = false;
                }
            }
        }
        
        /// <summary>
        /// チェックされたノード一覧を取得する
        /// </summary>
        /// <returns>チェックされたノード一覧</returns>
        public List<EventTreeNode> GetCheckedEventTreeNodes()
        {
            // Walks each root depth-first, parent before children, collecting checked nodes whose
            // Visible is Visible. A hidden checked node is left out, but its children are still
            // searched. Returns an empty list when ItemsSource is null.
            List<EventTreeNode> checkedNodes = new List<EventTreeNode>();
            if (EventSelectList.ItemsSource != null)
            {
                foreach (var node in EventSelectList.ItemsSource as List<EventTreeNode>)
                {
                    GetSelectedEventTreeNode(node, ref checkedNodes);
                }
            }
            return checkedNodes;
        }

        /// <summary>
        /// 全ノード一覧を取得する
        /// </summary>
        /// <returns>表示されている全ノード一覧</returns>
        public List<EventTreeNode> GetAllEventTreeNodes()
        {
            // Returns the bound root list itself, not a copy and without descendants. A fresh
            // empty list is made only when ItemsSource is null or not a List<EventTreeNode>.
            List<EventTreeNode> node = EventSelectList.ItemsSource as List<EventTreeNode>;
            if (node == null)
            {
                node = new List<EventTreeNode>();
            }
            return node;
        }

        /// <summary>
        /// マウスポインタの下にあるノードを取得する
        /// </summary>	
        /// <returns>マウスポインタの下にあるノード（ノード上にマウスカーソルがないときはnull）</returns>
        public object GetMousePositionNode()
        {
            // The position is taken relative to EventSelectList and hit-tested against its
            // visuals, so the result comes from the topmost element under the pointer.
            Point position = Mouse.GetPosition(EventSelectList);
            HitTestResult result = VisualTreeHelper.HitTest(EventSelectList, position);
            if (result != null && result.VisualHit != null)
            {
                try
                {
                    // Returns whatever DataContext the hit element carries, so callers must check
                    // it is an EventTreeNode. A hit on a visual that is not a FrameworkElement
                    // fails the cast and ends in null.
                    return ((FrameworkElement)result.VisualHit).DataContext;
                }
                catch { }
            }
            
            return null;
        }

        /// <summary>
        /// EventTreeNodeの一覧を設定する
        /// </summary>
        /// <param name="eTreeNodes">ノード一覧</param>
        public void SetEventTreeNodes(List<EventTreeNode> eTreeNodes)
        {
            // In radio mode, each root subtree is wired before the list is bound.
            if (_isOnlyCheck == true)
            {
                foreach (var node in eTreeNodes)
                {
                    SetOnlyCheck(node, true);
                }
            }

            // Nodes and ItemsSource both end up referencing the caller's list, so later
            // AddEventTreeNode and ClearEventTreeNodes change that same list. With radio mode off,
            // a null list is ignored by Nodes but still clears ItemsSource.
            Nodes = eTreeNodes;
            EventSelectList.BeginInit();
            EventSelectList.ItemsSource = eTreeNodes;
            EventSelectList.EndInit();
        }

        // ラジオボタンモードで
         public void SetOnlyCheck(EventTreeControl.EventTreeNode node, bool mode)
        {         
            // Handlers are added on every call, so wiring the same node twice makes one check run
            // etn_CheckChanged twice and raise AfterCheck twice.
            node.CheckChanged += etn_CheckChanged;
            node.AfterCheck += etn_AfterCheck;

            node.isOnlyCheck = mode;

            // Recurses over ChildrenNodes so every descendant receives the same mode and handlers.
            if (!node.ChildrenNodes.IsEmpty)
            {
                foreach (EventTreeControl.EventTreeNode children in node.ChildrenNodes)
                {
                    SetOnlyCheck(children, mode);
                }
            }
        }

        /// <summary>
        /// ノードを全て消去する
        /// </summary>
        public void ClearEventTreeNodes()
        {
            EventSelectList.BeginInit();
            // Clears _node in place. After SetEventTreeNodes, that is the caller's own list.
            _node.Clear();
            EventSelectList.EndInit();
        }

        /// <summary>
        /// ノードを追加する
        /// </summary>
        /// <param name="value">追加するノード</param>	
        public void AddEventTreeNode(EventTreeNode value)
        {
            if (value != null)
            {
                // A new root gets radio wiring only if the control is in radio mode at the moment
                // it is added.
                if (_isOnlyCheck == true)
                {
                    EventTreeControl.EventTreeNode e = value;
                    SetOnlyCheck(e, true);
                }

                _node.Add(value);
                EventSelectList.BeginInit();
                EventSelectList.ItemsSource = _node;
                EventSelectList.EndInit();
            }
        }

        /// <summary>
        ///  チェックされたノードを取得する
        /// </summary>
        /// <param name="node"></param>
        private void GetSelectedEventTreeNode(EventTreeNode node, ref List<EventTreeNode> checkedNodes)
        {
            // Null nodes are skipped. Children are enumerated as objects and cast, so every child
            // must be an EventTreeNode.
            if (node != null)
            {
                if (node.IsChecked)
                {
                    if (node.Visible == Visibility.Visible)
                    {
                        checkedNodes.Add(node);
                    }
                }

                if (node.ChildrenNodes != null)
                {
                    foreach (var child in node.ChildrenNodes)
                    {
                        GetSelectedEventTreeNode((EventTreeNode)child, ref checkedNodes);
                    }
                }
            }
        }

        /// <summary>
        /// 全ノードを取得する
        /// </summary>
        /// <param name="node"></param>
        private void GetAllEventTreeNode(EventTreeNode node, ref List<EventTreeNode> AllNodes)
        {
            // Same depth-first order as GetSelectedEventTreeNode, but it adds every node, hidden
            // ones included.
            if (node != null)
            {
                AllNodes.Add(node);
                if (node.ChildrenNodes != null)
                {
                    foreach (var child in node.ChildrenNodes)
                    {
                        GetAllEventTreeNode((EventTreeNode)child, ref AllNodes);
                    }
                }
            }
        }

        private void TreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MouseLeftButtonDown(sender, e);
        }

        private void TreeViewItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
               MouseLeftButtonUp(sender, e);
            // Marking the release handled stops it from bubbling on, so handlers of enclosing
            // elements for the same event do not report it again.
            e.Handled = true;
        }

        // キー（ハードウェア）で動かしたとき
        private void TreeViewItem_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            System.Windows.Controls.TreeViewItem selected = (System.Windows.Controls.TreeViewItem)sender;
            if (selected != null)
            {
                // Only the selected item forwards the key. Any enclosing item that also handles
                // the bubbling KeyDown is skipped, so one press reaches KeyPress once from that
                // item.
                if(selected.IsSelected)
                {
                    KeyPress(sender, e);
                }
            }
        }

        private void etn_CheckChanged(object sender, EventArgs e)
        {
            // Runs in the middle of a radio-mode node's IsChecked setter and clears every node of
            // every root before that node applies its new value. Every root must be an
            // EventTreeNode for the cast.
            foreach (EventTreeControl.EventTreeNode nod in EventSelectList.ItemsSource)
            {
                nod.SetChildCheckState(false);
            }
        }

        private void etn_AfterCheck(object sender, EventArgs e)
        {
            // Forwards the node as sender, so subscribers learn which node finished changing.
            this.AfterCheck(sender, e);
        }

        #region "Event handler region"
        /// <summary>
        /// Declared with the name of the inherited UIElement event, so it hides that event. The
        /// empty delegate lets the forwarding handler invoke it when nobody subscribes.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonDown = delegate { };
        #endregion

        #region "Event handler region"
        /// <summary>
        /// Raised once per completed radio-mode change, after the ancestor and first-child writes.
        /// </summary>
        public event EventHandler AfterCheck = delegate { };
        #endregion

        #region "Event handler region"
        /// <summary>
        /// Hides the inherited UIElement event like MouseLeftButtonDown.
        /// TreeViewItem_MouseLeftButtonUp raises it.
        /// </summary>
        public event MouseButtonEventHandler MouseLeftButtonUp = delegate { };
        #endregion

        #region "Event handler region"
        /// <summary>
        /// Raised only for key-downs on a selected item, with that item as sender.
        /// </summary>
        public event System.Windows.Input.KeyEventHandler KeyPress = delegate { };
        #endregion
    }
}
