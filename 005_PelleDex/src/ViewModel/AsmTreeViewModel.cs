/*
 * View-model for one node of a custom tree view, exposing the icons, title styling, state flags
 * and catalogue data that item templates bind to. Nodes form a tree through Items: adding or
 * removing a child sets its Parent and gives it this node's Owner. Setting Owner pushes the same
 * collection down through every descendant. Owner is one collection shared down the tree, so
 * selecting a node walks it to clear the selection everywhere else. TitleEditEventArgs carries the
 * text before and after a title edit.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PelleDex.ViewModel
{
    /// <summary>
    /// カスタムTreeViewの各要素へバインドさせるプロパティ
    /// </summary>
    public class AsmTreeViewModel : INotifyPropertyChanged
    {
        #region プロパティ

        #region アイコンプロパティ
        /// <summary>
        /// The four icon brushes cover the plain, selected, expanded, and selected-and-expanded
        /// looks; nothing in this class chooses among them.
        /// </summary>
        private Brush _icon;
        /// <summary>アイコン</summary>
        public Brush Icon
        {
            get
            {
                return _icon;
            }
            set
            {
                _icon = value;
                OnPropertyChanged("Icon");
            }
        }

        private Brush _iconSelected;
        /// <summary>アイコン(選択時)</summary>
        public Brush IconSelected
        {
            get
            {
                return _iconSelected;
            }
            set
            {
                _iconSelected = value;
                OnPropertyChanged("IconSelected");
            }
        }

        private Brush _iconExpanded;
        /// <summary>アイコン(展開時)</summary>
        public Brush IconExpanded
        {
            get
            {
                return _iconExpanded;
            }
            set
            {
                _iconExpanded = value;
                OnPropertyChanged("IconExpanded");
            }
        }

        private Brush _iconSelectionExpanded;
        /// <summary>アイコン(選択且つ展開時)</summary>
        public Brush IconSelectionExpanded
        {
            get
            {
                return _iconSelectionExpanded;
            }
            set
            {
                _iconSelectionExpanded = value;
                OnPropertyChanged("IconSelectionExpanded");
            }
        }
        #endregion
        #region タイトルプロパティ
        /// <summary>
        /// Title starts empty rather than null.
        /// </summary>
        private string _title = string.Empty;
        /// <summary>タイトル</summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Starts at 16. The class stores this value but does not shorten Title itself.
        /// </summary>
        private int _maxLength = 16;
        /// <summary>タイトルの最大長</summary>
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                _maxLength = value;
                OnPropertyChanged("MaxLength");
            }
        }

        /// <summary>
        /// Title text defaults to size 12, regular weight and a white brush.
        /// </summary>
        private double _fontSize = 12;
        /// <summary>フォントサイズ</summary>
        public double FontSize
        {
            get
            {
                return _fontSize;
            }
            set
            {
                _fontSize = value;
                OnPropertyChanged("FontSize");
            }
        }

        private FontWeight _fontWeight = FontWeights.Regular;
        /// <summary>フォントの太字</summary>
        public FontWeight FontWeight
        {
            get
            {
                return _fontWeight;
            }
            set
            {
                _fontWeight = value;
                OnPropertyChanged("FontWeight");
            }
        }

        private Brush _foreground = Brushes.White;
        /// <summary>フォントの前景色</summary>
        public Brush Foreground
        {
            get
            {
                return _foreground;
            }
            set
            {
                _foreground = value;
                OnPropertyChanged("Foreground");
            }
        }
        #endregion

        #region エラー等の表示プロパティ
        /// <summary>
        /// Error and offline flags start false and only raise PropertyChanged; this class takes no
        /// action on them.
        /// </summary>
        private bool _isError;
        /// <summary>エラー状態</summary>
        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                _isError = value;
                OnPropertyChanged("IsError");
            }
        }

        private bool _isOffline;
        /// <summary>オフライン状態</summary>
        public bool IsOffline
        {
            get
            {
                return _isOffline;
            }
            set
            {
                _isOffline = value;
                OnPropertyChanged("IsOffline");
            }
        }
        #endregion

        #region 制御プロパティ
        private bool _isSelected;
        /// <summary>選択状態</summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            // Every assignment raises PropertyChanged, even when the value is unchanged. Setting
            // true stores the value first and then clears every other node reachable from Owner;
            // setting false changes only this node.
            set
            {
                _isSelected = value;
                if (_isSelected)
                {
                    // Because _isSelected is already true here, SingleSelection can skip this node
                    // by reference. The false assignments it makes do not start another walk,
                    // because the walk only starts on true.
                    SingleSelection(Owner);
                }
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// Expanding does not touch children or selection; only the flag and its notification
        /// change.
        /// </summary>
        private bool _isExpanded;
        /// <summary>展開状態</summary>
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        private bool _editMode;
        /// <summary>編集状態</summary>
        public bool EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                _editMode = value;
                OnPropertyChanged("EditMode");
            }
        }

        /// <summary>
        /// Starts at Visible, the Visibility enum's default value.
        /// </summary>
        private Visibility _visibility;
        /// <summary>可視状態</summary>
        public Visibility Visibility
        {
            get
            {
                return _visibility;
            }
            set
            {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }
        #endregion

        #region 子要素、子要素リストへの参照プロパティ
        /// <summary>
        /// Created here so the constructor can attach Items_CollectionChanged to it.
        /// </summary>
        private ObservableCollection<AsmTreeViewModel> _items = new ObservableCollection<AsmTreeViewModel>();
        /// <summary>子要素</summary>
        public ObservableCollection<AsmTreeViewModel> Items
        {
            get
            {
                return _items;
            }
            // A collection assigned here does not get the Items_CollectionChanged handler, and its
            // children keep whatever Parent and Owner they had.
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Shared by reference among the nodes of a tree. It is null until assigned from outside or
        /// inherited when the node is added to a parent.
        /// </summary>
        private ObservableCollection<AsmTreeViewModel> _owner;
        /// <summary>子要素リストへの参照</summary>
        public ObservableCollection<AsmTreeViewModel> Owner
        {
            get
            {
                return _owner;
            }
            // Owner changes raise no PropertyChanged. The new value is copied to each child, whose
            // own setter copies it further, so one assignment updates the whole subtree; a null
            // clears the subtree the same way.
            set
            {
                _owner = value;
                foreach (AsmTreeViewModel item in Items)
                {
                    item.Owner = _owner;
                }
            }
        }

        /// <summary>親要素</summary>
        public AsmTreeViewModel Parent
        { get; set; } = null;
        #endregion

        #region カタログ情報
        /// <summary>装置ID</summary>
        public int EquipmentID { get; set; }
        /// <summary>カメラID</summary>
        public int CameraID { get; set; }
        /// <summary>カタログ名</summary>
        public string CatalogName { get; set; }
        /// <summary>タイトル情報</summary>
        public string TitleDetail { get; set; }
        /// <summary>登録状態 0:カテゴリ未登録 1:カテゴリ登録済</summary>
        public int RegistFlg { get; set; }
        /// <summary>分類ID</summary>
        public int CategoryID { get; set; }
        /// <summary>エリアID</summary>
        public int AreaID { get; set; }
        /// <summary>分類ID</summary>
        public int ID { get; set; }
        /// <summary>IPアドレス</summary>
        public string GUID { get; set; }
        /// <summary>TalvatoCgi(true:Talvato false:Other)</summary>
        public bool Talvato { get; set; }

        /// <summary>
        /// A slot for caller data; nothing in this class reads it.
        /// </summary>
        public object Tag { get; set; }


        //以下styleTriggerの為追加
        /// <summary>カメラ番号</summary>
        public int NumberCameraID { get; set; }
        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; }
        #endregion

        #region itemSize
        /// <summary>
        /// ItemSize, MousePoint, IsFolder and GetTarget raise no PropertyChanged when set, so a
        /// binding does not see later changes to them.
        /// </summary>
        private Size _itemSize;
        /// <summary>itemSize</summary>
        public Size ItemSize
        {
            get
            {
                return _itemSize;
            }
            set
            {
                _itemSize = value;
            }
        }
        #endregion

        #region mousePoint
        private Point _mousePoint;
        /// <summary>mousePoint</summary>
        public Point MousePoint
        {
            get
            {
                return _mousePoint;
            }
            set
            {
                _mousePoint = value;
            }
        }
        #endregion

        #region folder
        private bool _isFolder;
        /// <summary>folder</summary>
        public bool IsFolder
        {
            get
            {
                return _isFolder;
            }
            set
            {
                _isFolder = value;
            }
        }
        #endregion

        #region target
        private int _getTarget;
        /// <summary>target</summary>
        public int GetTarget
        {
            get
            {
                return _getTarget;
            }
            set
            {
                _getTarget = value;
            }
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        public AsmTreeViewModel()
        {
            // Keeps each child's Parent and Owner in step with its place in Items.
            _items.CollectionChanged += Items_CollectionChanged;
        }
        #endregion

        #region プロパティ変更報告
        /// <summary>プロパティの変更を外部へ通知するイベント</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティの変更を通知する
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        /// <summary>
        /// 子要素が変化したとき
        /// </summary>
        /// <param name="sender">子要素</param>
        /// <param name="e">変更情報</param>
        void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Add, Remove and Replace are handled. For Replace both lists are set, so the incoming
            // child is attached and the outgoing one is detached. Other actions change nothing
            // here.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    if (e.NewItems != null)
                    {
                        foreach (AsmTreeViewModel item in e.NewItems)
                        {
                            item.Parent = this;
                            // Setting Owner here also walks the new child's own descendants, so a
                            // subtree added in one step joins the tree's selection scope.
                            item.Owner = this.Owner;
                        }
                    }
                    if (e.OldItems != null)
                    {
                        foreach (AsmTreeViewModel item in e.OldItems)
                        {
                            item.Parent = null;
                            // A removed child loses its Owner, and so do its descendants, so
                            // selecting one of them later no longer clears anything in the old
                            // tree.
                            item.Owner = null;
                        }
                    }
                    break;
            }
        }

        #region イベント(アイテムのマウス左ボタンクリック)
        /// <summary>アイテムのマウス左ボタンクリック</summary>
        public MouseButtonEventHandler ItemMouseLeftButtonDownEvent;
        #endregion
        #region イベント(アイテムのマウス左ボタンクリック後)
        /// <summary>アイテムのマウス左ボタンクリック後</summary>
        public MouseButtonEventHandler ItemMouseLeftButtonUpEvent;
        #endregion
        #region イベント(タイトルの編集完了)
        /// <summary>タイトルの編集完了</summary>
        public TitleEditEventHandler TitleEditEvent;
        #endregion
        #region イベント(キー押下)
        /// <summary>キー押下</summary>
        public KeyEventHandler KeyDownEvent;
        #endregion

        /// <summary>
        /// 単一選択に絞る
        /// </summary>
        /// <param name="source">子要素</param>
        private void SingleSelection(ObservableCollection<AsmTreeViewModel> source)
        {
            // Walks the whole tree depth-first. For example, for Owner [A, B] where A holds C and
            // this node is C: A is cleared, C is skipped, then B is cleared. Each cleared node
            // raises IsSelected and, since it is set to false, starts no further walk.
            if (source != null)
            {
                foreach (AsmTreeViewModel item in source)
                {
                    if (item != this)
                    {
                        item.IsSelected = false;
                    }
                    SingleSelection(item.Items);
                }
            }
        }

    }


    /// <summary>
    /// タイトル編集イベントの引数を定義するクラス
    /// </summary>
    public class TitleEditEventArgs : RoutedEventArgs
    {
        #region プロパティ

        #region 編集後のタイトル
        /// <summary>
        /// The constructor fixes NewTitle and OldTitle; Cancel is the only value a handler can
        /// change.
        /// </summary>
        private string _newText = string.Empty;
        /// <summary>編集後のタイトル</summary>
        public string NewTitle
        {
            get
            {
                return _newText;
            }
        }
        #endregion
        #region 編集前のタイトル
        private string _oldText = string.Empty;
        /// <summary>編集前のタイトル</summary>
        public string OldTitle
        {
            get
            {
                return _oldText;
            }
        }
        #endregion
        #region 編集のキャンセル状態
        /// <summary>編集のキャンセル状態</summary>
        public bool Cancel { get; set; }
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="e">ルーティングイベント</param>
        /// <param name="sender">オブジェクト</param>
        /// <param name="newText">編集後のタイトル</param>
        /// <param name="oldText">編集前のタイトル</param>
        public TitleEditEventArgs(RoutedEvent e, object sender, string newText, string oldText)
            : base(e, sender)
        {
            _newText = newText;
            _oldText = oldText;
        }
        #endregion
    }

}
