/*
 * Owner-drawn tree control whose nodes carry their display name in a field instead of the TreeNode
 * text, optionally with an image above the name. Keyed AddNode records nodes in a hash table that
 * GetNode, ContainsKey and RemoveNode use; only top-level nodes are added. SetNodeImage stores a
 * resized image per node and grows the shared ItemHeight to fit it, and OnDrawNode reads that
 * image store and TextAlign to paint each row. Mouse and selection handlers reassign SelectedNode
 * from hit tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary> 
    /// ツリーのインスタンスノード （キー付） 
    /// </summary> 
    public class TreeNodeExt : TreeNode
    {
        /// <summary>
        /// Display name painted by OnDrawNode; the base TreeNode text is left empty.
        /// </summary>
        public string m_name = "";

        /// <summary>
        /// Passing an empty string to the base constructor leaves the standard node text blank, so
        /// only the owner-drawn m_name is seen.
        /// </summary>
        public TreeNodeExt( string name )
            : base( "" )
        {
            m_name = name;
        }
    }


    /// <summary> 
    /// ツリー 
    /// </summary> 
    public class TreeViewExt : TreeView,ITree
    {
        #region <<列挙型>> TextAlignment
        /// <summary> 文字列配置方向列挙子 </summary> 
        public enum TextAlignment
        {
            Top = 0,
            Middle,
            Bottom
        }
        #endregion

        #region <<列挙型>> MaxSizes
        /// <summary> 最大サイズ列挙子 </summary> 
        protected enum MaxSizes
        {
            /// <summary>
            /// Pixel distances used by OnDrawNode and SetNodeImage.
            /// </summary>
            ItemMargin          = 10,       // 座標間隔
            ItemTextMargin      = 10,       // テキストと項目の間隔
            ItemDrawMarginTop   = 5,        // アイテム描画開始マージン（Top）
            ItemDrawMarginLeft  = 5,        // アイテム描画開始マージン（Left）
        }
        #endregion


        #region <<プロパティ>> TextAlign     (文字列配置方向)
        /// <summary> 文字列配置方向 </summary> 
        public TextAlignment TextAlign
        {
            get
            {
                return this.m_textAlign;
            }
            set
            {
                this.m_textAlign = value;
            }
        }
        #endregion


        #region <<プロパティ>> BrushBackColor
        /// <summary> 背景を塗りつぶすのに使用する色を取得または設定します。 </summary> 
        public Brush BrushBackColor
        {
            get
            {
                // Focus decides the selected row's fill: Highlight while focused, gray otherwise.
                if ( this.Focused ) return this.m_BackColorGotFocus;
                else return this.m_BackColorLostFocus;
            }
            // The setter only replaces the focused brush; the unfocused gray brush cannot be
            // changed through this property.
            set
            {
                this.m_BackColorGotFocus = value;
            }
        }
        private Brush m_BackColorGotFocus = SystemBrushes.Highlight;
        private Brush m_BackColorLostFocus = Brushes.Gray;
        #endregion


        /// <summary>
        /// One image per node; filled by SetNodeImage, read by OnDrawNode, cleared per node by
        /// RemoveNode.
        /// </summary>
        protected Dictionary<TreeNode, Image> m_treeImageList = new Dictionary<TreeNode, Image>();
        /// <summary>
        /// Read by OnDrawNode only for nodes that have an image.
        /// </summary>
        protected TextAlignment m_textAlign = TextAlignment.Top;


        /// <summary> コンストラクタ </summary> 
        public TreeViewExt()
        {
            // OwnerDrawText routes every node through OnDrawNode, which paints the whole row
            // itself.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            DrawNode += new DrawTreeNodeEventHandler(this.OnDrawNode);
            this.MouseDown += new MouseEventHandler(this.OnMouseDown);
            AfterSelect += new TreeViewEventHandler(this.OnAfterSelect);

            BackColor = Color.Black;
            ForeColor = Color.White;
            LineColor = Color.Red;
        }

        /// <summary>
        /// Maps caller keys to nodes added through the keyed AddNode; nodes added without a key are
        /// not recorded.
        /// </summary>
        protected Hashtable m_nodeHash = new Hashtable();


        /// <summary> ノードを追加する </summary>
        /// <param name="name">名前</param>
        public virtual TreeNodeExt AddNode( string name )
        {
            TreeNodeExt node = new TreeNodeExt( name );
            Nodes.Add( node );
            return node;
        }

        /// <summary> ノードを追加する </summary>
        /// <param name="nodeKey">キー</param>
        /// <param name="name">名前</param>
        /// <returns>追加に成功した時の子ノードオブジェクト</returns>
        public virtual TreeNodeExt AddNode( object nodeKey, string name )
        {
            // A duplicate key adds nothing and returns null; a null key makes
            // Hashtable.ContainsKey throw ArgumentNullException.
            if ( this.ContainsKey( nodeKey ) )
                return null;

            TreeNodeExt node = new TreeNodeExt( name );
            // A key whose ToString is empty still gets a node, but it is not recorded, so GetNode
            // and ContainsKey cannot find it later.
            if ( nodeKey.ToString() != "" )
            {
                this.m_nodeHash.Add( nodeKey, node );
            }
            int nRet = Nodes.Add( node );
            return ( nRet < 0 ? null : node );
        }

        /// <summary> 指定したノードを取得する(TopNodesも含める)</summary>
        /// <param name="nodeKey">キー</param>
        /// <returns>対応するノードオブジェクト</returns>
        public virtual TreeNodeExt GetNode( object nodeKey )
        {
            TreeNodeExt node = null;
            if ( this.ContainsKey( nodeKey ) )
            {
                // The cast succeeds because only TreeNodeExt objects are stored in the table.
                node = ( TreeNodeExt )this.m_nodeHash[ nodeKey ];
            }
            return node;
        }

        /// <summary> ノードのキーが存在するか調べる</summary>
        /// <param name="nodeKey">キー</param>
        /// <returns></returns>
        public virtual bool ContainsKey( object nodeKey )
        {
            return m_nodeHash.ContainsKey( nodeKey );
        }

        /// <summary> ノードを削除 </summary>
        public void RemoveNode( TreeNode removeTarget )
        {
            m_treeImageList.Remove( removeTarget );
            object removeKey = null;
            // The table is keyed by caller key, not by node, so the key is found by scanning for
            // the entry whose value is this node.
            foreach ( DictionaryEntry entry in m_nodeHash )
            {
                if ( entry.Value == removeTarget ) { removeKey = entry.Key; break; }
            }
            if ( removeKey != null ) m_nodeHash.Remove( removeKey );
            // Only the top-level Nodes collection is used here, the same collection AddNode fills.
            Nodes.Remove( removeTarget );
        }

        #region <<イベントハンドラ>> OnDrawNode
        /// <summary> ノードを描画した直後に発生するイベント </summary>
        protected virtual void OnDrawNode( object sender, DrawTreeNodeEventArgs e )
        {
            try
            {
                // A node that is not a TreeNodeExt throws InvalidCastException here, which the
                // catch below absorbs, so that row gets none of this painting.
                TreeNodeExt node = ( TreeNodeExt )e.Node;

                // ノードの行の背景を黒にする
                e.Graphics.FillRectangle( Brushes.Black, e.Node.Bounds.X, e.Node.Bounds.Y, this.Width, e.Node.Bounds.Height );

                // 選択ノードの背景
                if ( SelectedNode == e.Node )
                {
                    // Fills to the control width, not the node width, so the selection band spans
                    // the row, then outlines it one pixel short in height.
                    e.Graphics.FillRectangle( this.BrushBackColor, e.Node.Bounds.X, e.Node.Bounds.Y, this.Width, e.Node.Bounds.Height );
                    using ( Pen p = new Pen( Brushes.Green ) )
                    {
                        e.Graphics.DrawRectangle( p, e.Node.Bounds.X, e.Node.Bounds.Y, this.Width, e.Node.Bounds.Height - 1 );
                    }
                }
                // 画像が登録されている場合、画像・文字列描画
                if ( m_treeImageList.ContainsKey( e.Node ) )
                {
                    // 画像
                    e.Graphics.DrawImage( m_treeImageList[ e.Node ], new Point( e.Node.Bounds.X + ( int )MaxSizes.ItemDrawMarginLeft, e.Node.Bounds.Y + ( int )MaxSizes.ItemDrawMarginTop ) );
                    // 表示位置(Y座標)
                    int nYpos = 0;
                    // Text Y for an image row: with a 32 pixel image, ItemHeight 66 and
                    // Font.Height 14, Top gives Y+32+10=Y+42, Middle gives Y+32+(17-7)=Y+42, and
                    // Bottom gives Y+66-14=Y+52.
                    if ( TextAlignment.Top == this.m_textAlign )
                        nYpos = e.Node.Bounds.Y + this.m_treeImageList[ e.Node ].Height + ( int )MaxSizes.ItemTextMargin;      // 項目の間隔分を下げる
                    else if ( TextAlignment.Middle == this.m_textAlign )
                        nYpos = e.Node.Bounds.Y + this.m_treeImageList[ e.Node ].Height + ( ( ItemHeight - this.m_treeImageList[ e.Node ].Height ) / 2 - Font.Height / 2 );    // 真ん中
                    else    // TextAlignment.Bottom == this.m_textAlign
                        nYpos = e.Node.Bounds.Y + ItemHeight - Font.Height; // 項目の最下段

                    // 文字列
                    e.Graphics.DrawString( node.m_name, Font, Brushes.White, new PointF( e.Node.Bounds.X + ( int )MaxSizes.ItemDrawMarginLeft, nYpos ) );
                }
                else
                {
                    // 画像が登録されていない場合、文字列のみ描画  
                    e.Graphics.DrawString( node.m_name, Font, Brushes.White, new PointF( e.Node.Bounds.X + 1, e.Node.Bounds.Y + 1 ) );
                }
            }
            catch ( Exception )
            {
            }
        }
        #endregion

        #region <<メソッド>> SetNodeImage
        /// <summary> ノードの画像を設定する（Bitmap用） </summary> 
        /// <param name="node">指定対象のノード</param>
        /// <param name="bmp">指定画像</param>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        public virtual void SetNodeImage( TreeNode node, Bitmap bmp, int width, int height )
        {
            // Each call builds a new ImageList so the resized bitmap passes through it with 16-bit
            // color and magenta made transparent, and only that first image is kept.
            ImageList list = new ImageList();
            list.ColorDepth = ColorDepth.Depth16Bit;
            list.ImageSize = new Size( width, height );
            list.Images.Add( new Bitmap( bmp, width, height ), Color.Magenta );   // イメージリストの画像の透明部分を透過色に設定
            // Dictionary.Add throws ArgumentException if the node already has an image; RemoveNode
            // is what clears an entry.
            m_treeImageList.Add( node, list.Images[ 0 ] );  // イメージリストの先頭にある画像だけを抽出してリストに追加

            // 項目の高さを再設定する
            int nItemHeight = ( int )height + Font.Height + ( int )MaxSizes.ItemTextMargin + ( int )MaxSizes.ItemTextMargin;
            // ItemHeight only grows and applies to every row: a 32 pixel image with Font.Height 14
            // needs 32+14+10+10=66 pixels, and a later smaller image does not shrink it.
            if ( nItemHeight > this.ItemHeight )
            {
                this.ItemHeight = nItemHeight;
            }
        }
        /// <summary> ノードの画像を設定する（Image用） </summary> 
        /// <param name="node">指定対象のノード</param>
        /// <param name="img">指定画像</param>
        /// <param name="width">画像の幅</param>
        /// <param name="height">画像の高さ</param>
        public virtual void SetNodeImage( TreeNode node, Image img, int width, int height )
        {
            // This overload resizes straight into a new Bitmap with no transparent color and no
            // color depth change, but it grows the item height the same way as the Bitmap
            // overload.
            this.m_treeImageList.Add( node, new Bitmap( img, width, height ) );   // 新しい画像をリストに追加

            // 項目の高さを再設定する
            int nItemHeight = ( int )height + Font.Height + ( int )MaxSizes.ItemTextMargin + ( int )MaxSizes.ItemTextMargin;
            if ( nItemHeight > this.ItemHeight )
            {
                this.ItemHeight = nItemHeight;
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary> MouseDown時用のイベント </summary> 
        private void OnMouseDown( object sender, MouseEventArgs e )
        {
            TreeViewHitTestInfo info = ((TreeView)sender).HitTest( e.X, e.Y );
            // Any mouse button selects the node under the cursor; a click on empty space gives a
            // null Node and so clears the selection.
            if ( info == null ) return;
            this.SelectedNode = info.Node;
        }
        /// <summary> AfterSelect時用のイベント </summary> 
        private void OnAfterSelect( object sender, TreeViewEventArgs e )
        {
            // Hit-tests at the selected node's top-left corner and assigns the node found there
            // back to SelectedNode.
            TreeViewHitTestInfo info = ( ( TreeView )sender ).HitTest( e.Node.Bounds.Location.X, e.Node.Bounds.Location.Y );
            if ( info == null ) return;
            this.SelectedNode = info.Node;
        }
        #endregion
    }
}
