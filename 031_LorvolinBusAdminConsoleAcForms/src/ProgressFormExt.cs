/*
 * Shows the progress of a batch operation on a list of devices: one detail-view row per device,
 * each with a state icon, plus a finished/total counter. Callers first add rows with AddDevice,
 * which also files each row in a hashtable under a string key built from its IPv4 integer. The
 * SetDeviceState overloads look rows up by that key, update the icon, state tag and text columns,
 * and raise the finished count when a row first reaches Cancel, OK or NG. The form is its own
 * IComparer: header clicks set the shared sort column, order and key fields that Compare reads,
 * and per-style visibility flags keep hidden columns at zero width.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon;

using SDK = Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

#endregion

namespace Lorvolin.Bus.AdminConsole.AcForms
{

	/// <summary>
	/// 進捗表示画面クラス
	/// </summary>
	public class ProgressFormExt : AcForms.ProgressForm, IComparer
	{

		/// <summary>
		/// デバイスリストリストビューのカラムインデックス
		/// </summary>
		public enum DeviceListColumn : int
		{
			/// <summary>
			/// IPv4アドレス列のカラム
			/// </summary>
			IPv4Addr = 0,

			/// <summary>
			/// モデル列のカラムインデックス
			/// </summary>
			ModelName,

			/// <summary>
			/// MACアドレス列のカラムインデックス
			/// </summary>
			MacAddress,

			/// <summary>
			/// バージョン番号列のカラムインデックス
			/// </summary>
			Version,

			/// <summary>
			/// 製造番号列のカラムインデックス
			/// </summary>
			SerialNo,

			/// <summary>
			/// エラー詳報列のカラムインデックス
			/// </summary>
			ErrDetail,

			/// <summary>
			/// カラム数
			/// </summary>
			NoOfColumns
		};


		/// <summary>
		/// リストビュー用イメージリストの要素インデックス
		/// </summary>
		enum ImageListIndex : int
		{
			/// <summary>
			/// オレンジの実行中
			/// </summary>
			Run = 0,

			/// <summary>
			/// 青の待機
			/// </summary>
			Wait,

			/// <summary>
			/// 黄色の中断
			/// </summary>
			Cancel,

			/// <summary>
			/// 赤の失敗
			/// </summary>
			NG,

			/// <summary>
			/// 黄緑の正常
			/// </summary>
			OK,

			/// <summary>
			/// 昇順でのソートアイコン
			/// </summary>
			SortAscending,

			/// <summary>
			/// 降順でのソートアイコン
			/// </summary>
			SortDescending,

			/// <summary>
			/// ダミー
			/// </summary>
			Dummy
		};


		/// <summary>
		/// ソート対象のキー
		/// </summary>
		enum SortKeyDeviceList : int
		{
			/// <summary>
			/// 列 0 の状態
			/// </summary>
			DeviceState,

			/// <summary>
			/// 列番
			/// </summary>
			ColumnText
		};


		/// <summary>
		/// 言語辞書に対応する単語ID
		/// </summary>
		enum eWordIDs : int
		{
			/// <summary>
			/// ダミー
			/// </summary>
			Dummy = 0,

			/// <summary>
			/// 文言："バー"
			/// </summary>
			defBarBar = 110000002,

			/// <summary>
			/// 文言："閉じる"
			/// </summary>
			lblBtnClose = 130000108
		};


		/// <summary>
		/// UIコントロールのEnable属性変更用デリゲート
		/// </summary>
		private delegate void EnableControlDelegate(CmnDefine.eControls con, bool bEnable);

		/// <summary>
		/// キャプション文字列取得用デリゲート
		/// </summary>
		private delegate string GetControlTextDelegate(CmnDefine.eControls typ);

		/// <summary>
		/// キャプション文字列変更用デリゲート
		/// </summary>
		private delegate void SetControlTextDelegate(CmnDefine.eControls typ, string captionText);

		/// <summary>
		/// カラム毎のキャプション文字列変更用デリゲート
		/// </summary>
		private delegate void SetControlTextDelegate2(CmnDefine.eControls typ, int columnNo, string columnText);

		/// <summary>
		/// カラム毎のキャプション文字列変更用デリゲート(幅変更可)
		/// </summary>
		private delegate void SetControlTextDelegate3(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth);


		/// <summary>
		/// 対象機器の数
		/// </summary>
		private int MaxDeviceCount;

		/// <summary>
		/// デバイスの状態毎の各アイコンを格納するイメージリスト
		/// </summary>
		private ImageList DeviceStateImageList;

		/// <summary>
		/// 完了数
		/// </summary>
		private int FinishedDeviceCount;

		/// <summary>
		/// 削除対象デバイスマンとテーブルのインスタンスを格納したコレクション
		/// </summary>
		private Hashtable ListViewItems = new Hashtable();

		/// <summary>
		/// VisibleDevListColumns
		/// </summary>
		bool[] VisibleDevListColumns = new bool[(int)DeviceListColumn.NoOfColumns];


		#region 指定列ソート関連

		/// <summary>
		/// リスト列インデックス
		/// </summary>
		private int _sortColumnDeviceList;

		/// <summary>
		/// ソート順
		/// </summary>
		private SortOrder _sortOrderDeviceList;

		/// <summary>
		/// ソートキー
		/// </summary>
		private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;

		#endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProgressFormExt()
		{
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormの表示形態</param>
		/// <param name="owner">Windowsフォームのオーナーとして現在のコンポーネントを表す System.Windows.Forms.IWin32Window アイテム</param>
		public ProgressFormExt(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner) : base(formStyle, owner)
		{
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormの表示形態</param>
		/// <param name="owner">Windowsフォームのオーナーとして現在のコンポーネントを表す System.Windows.Forms.IWin32Window アイテム</param>
		/// <param name="thread">画面表示中に実行されるスレッド</param>
		public ProgressFormExt(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm) : base(formStyle, owner, thread, threadParm)
		{
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormの表示形態</param>
		/// <param name="thread">画面表示中に実行されるスレッド</param>
		public ProgressFormExt(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm) : base(formStyle, thread, threadParm)
		{
		}


		/// <summary>
		/// 初期化
		/// </summary>
		protected override void Init()
		{
			// 言語対応
			base.Init();

			// フォーム設計
			InitializeComponent();

			// デバイスの状態毎の各アイコンを格納するオブジェクトを生成
			this.DeviceStateImageList = new ImageList();
			// Magenta pixels in the resource bitmaps are treated as transparent when the icons are
			// drawn.
			this.DeviceStateImageList.ColorDepth = ColorDepth.Depth16Bit;
			this.DeviceStateImageList.TransparentColor = Color.Magenta;
			// 背景が黒色の時のアイコンを追加
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateRun);
			// Rows set ImageIndex to (int)state, so the order in which these images are added
			// decides which icon each DeviceStates value shows; the first five follow
			// ImageListIndex Run, Wait, Cancel, NG, OK.
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateWait);
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateCancel);
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateNG);
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateOK);
			// The sort arrows share the row image list because column headers take their
			// ImageIndex from the list view's SmallImageList.
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortAscending);
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortDescending);
			this.DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.Dummy);
			// Attaching the list here, before any row is added, makes the ImageIndex values set in
			// AddDevice and SetDeviceState resolve against these icons.
			this.listVwDevice.SmallImageList = this.DeviceStateImageList;

			// 「閉じる」ラベル設定
			this.btnClose.Text = CmnForm.GetWord((int)eWordIDs.lblBtnClose);

			// Builds the columns and visibility flags for the style the base form was created
			// with; it must run after InitializeComponent, because it uses listVwDevice.
			SetupDeviceList(FormStyle);

			// 表示された時は有効化しない.
			this.btnClose.Enabled = false;
		}


		/// <summary>
		/// リストビュー用のカラムを追加
		/// </summary>
		/// <param name="formStyle">ProgressFormの表示形態</param>
		protected void SetupDeviceList(CmnDefine.ProgressFormStyle formStyle)
		{
			// The six columns are added in DeviceListColumn order, so the enum values can be used
			// directly as column and subitem indexes.
			this.listVwDevice.Columns.Add("IP Address", 130);
			this.listVwDevice.Columns.Add("Model", 90);
			this.listVwDevice.Columns.Add("MAC addr", 120);
			this.listVwDevice.Columns.Add("Ver of Previous or Cur", 90);
			this.listVwDevice.Columns.Add("SerialNo", 80);
			this.listVwDevice.Columns.Add("Error contents", 540);

			// Every column starts visible; the style checks below only switch some off, so any
			// style not named there shows all six.
			for (int iColumn=0; iColumn<VisibleDevListColumns.Length; iColumn++)
			{
				VisibleDevListColumns[iColumn] = true;
			}

			if ( CmnDefine.ProgressFormStyle.Standard == formStyle )
			{
				// Standard style hides only the serial number column.
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo] = false; // 表示させない
			}
			else if ( CmnDefine.ProgressFormStyle.Extra1 == formStyle )
			{
				// Extra1 shows just the IP address, model and error columns.
				VisibleDevListColumns[(int)DeviceListColumn.MacAddress] = false;
				VisibleDevListColumns[(int)DeviceListColumn.Version] = false;
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo] = false;
			}
			else if ( CmnDefine.ProgressFormStyle.Extra2 == formStyle )
			{
				; // 全て表示では変更無し
			}

			// Hidden columns are set to width 0. The flag is raised while the width is set so the
			// changing handler does not cancel this change.
			for (int iColumn=0; iColumn<VisibleDevListColumns.Length; iColumn++)
			{
				// After the flag is restored to false, the width handlers hold the column at 0, so
				// the user cannot drag a hidden column back open.
				if (!VisibleDevListColumns[iColumn])
				{
					VisibleDevListColumns[iColumn] = true;
					this.listVwDevice.Columns[iColumn].Width = 0;
					VisibleDevListColumns[iColumn] = false;
				}
			}

			// ソートのためにイベントを追加
			this.listVwDevice.ListViewItemSorter = this;
			// The handler is attached here rather than in InitializeComponent, so it is attached
			// once for each call of this method.
			this.listVwDevice.ColumnClick += new ColumnClickEventHandler(lstViewDevices_ColumnClick);
		}

		
		/// <summary>
		/// リストビュー項目の比較用
		/// </summary>
		/// <param name="x">Object (ListViewItem) ：比較する最初のオブジェクト </param>
		/// <param name="y">Object (ListViewItem) ：比較する 2 番目のオブジェクト</param>
		public int Compare(object x, object y)
		{
			// 各カラムの情報
			if(  null == x
				|| null == y ) return -1;

			// A direct cast, so anything other than a ListViewItem throws InvalidCastException
			// here, before the try block.
			ListViewItem listviewItemX = (ListViewItem)x;
			ListViewItem listviewItemY = (ListViewItem)y;

			// A column index outside either item's subitems makes the two items compare as equal,
			// so they keep no defined order between them.
			if(       0 > this._sortColumnDeviceList
					||  listviewItemX.SubItems.Count <= this._sortColumnDeviceList
					||  listviewItemY.SubItems.Count <= this._sortColumnDeviceList )return 0;

			// 比較
			int ret = 0;

			// Any exception below, for example an IP text that cannot be converted or a missing
			// state Tag, turns the comparison into 0 (equal).
			try
			{
				// Column
				if( SortKeyDeviceList.ColumnText == this._sortKeyDeviceList )
				{
					if( 0 == this._sortColumnDeviceList )//IPアドレスの場合
					{
						int ipInt1 = ConvertIp.ToInt(listviewItemX.SubItems[this._sortColumnDeviceList].Text);
						int ipInt2 = ConvertIp.ToInt(listviewItemY.SubItems[this._sortColumnDeviceList].Text);
						// Both values go through the same byte-order call, and the results are
						// compared as unsigned so that a value with the top bit set, such as
						// 0x80000000, ranks above 0x7FFFFFFF instead of below it as a negative
						// int.
						ipInt1 = IPAddress.HostToNetworkOrder(ipInt1);
						ipInt2 = IPAddress.HostToNetworkOrder(ipInt2);

						ret = ((uint)ipInt1).CompareTo((uint)ipInt2);
					} 
					else
					{
						// Other columns compare as plain culture-aware strings, so version or
						// serial numbers made of digits sort by character, for example "10" before
						// "9".
						ret = listviewItemX.SubItems[this._sortColumnDeviceList].Text.CompareTo(listviewItemY.SubItems[this._sortColumnDeviceList].Text);
					}
				}
				// DeviceState
				else if( SortKeyDeviceList.DeviceState == this._sortKeyDeviceList )
				{
					// The state sort subtracts the numeric DeviceStates values stored in subitem
					// 0's Tag; a row whose Tag was never set makes the cast throw, which the catch
					// below turns into 0.
					ret = (int)listviewItemX.SubItems[0].Tag -(int)listviewItemY.SubItems[0].Tag;
				}
			}
			catch(System.Exception)
			{
				ret = 0;
			}

			// ソートが降順の場合は逆順
			if( SortOrder.Descending == this._sortOrderDeviceList )
			{
				// Only Descending reverses the result, so SortOrder.None, the initial value of the
				// field, sorts like Ascending.
				ret = -ret;
			}

			return  ret;
		}

		
		/// <summary>
		/// リスト要素を追加する
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="listItem">追加したリスト要素</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		protected void AddDevice(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, out ListViewItem listItem)
		{
			// Create and add a new item
			listItem = new ListViewItem();

			// A new ListViewItem already holds one subitem, so index 0 can be written before any
			// Add.
			listItem.SubItems[(int)DeviceListColumn.IPv4Addr].Text  = ConvertIp.ToString(ipv4Address);

			// If no model name is found, the dictionary word for defBarBar is shown instead, so
			// the column never stays empty.
			string modelName =  SharedInstance.GetModelName( deviceType, modelNo );
			if( string.IsNullOrEmpty(modelName))
			{
				modelName = SharedInstance.Wording.GetWord((int)eWordIDs.defBarBar);
			}
			listItem.SubItems.Add( modelName );

			// デフォルトではMacAddress以下は空白
			listItem.SubItems.Add( string.Empty );
			// Padding out to six subitems in total (IP, model and four blanks) lets the
			// SetDeviceState overloads write indexes 2 to 5 without range errors.
			listItem.SubItems.Add( string.Empty );
			listItem.SubItems.Add( string.Empty );
			listItem.SubItems.Add( string.Empty );

			// The row is added to the view here, but it is not put in the lookup table, so callers
			// of this overload must file it themselves or SetDeviceState will never find it.
			listVwDevice.Items.Add(listItem);
		}


		/// <summary>
		/// リスト要素を追加する
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="state">状態値（<see cref="DeviceStates"/>）</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		public override void AddDevice(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state)
		{
			ListViewItem listItem;
			// リストに要素を追加する
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			// アイコンを追加する
			listItem.ImageIndex = (int)state;
			// The state is also kept in the Tag of subitem 0, because Compare and SetDeviceState
			// read the current state from there rather than from ImageIndex.
			listItem.SubItems[0].Tag		= state;

			// 内部で管理するハッシュテーブルに追加
			string key = CreateKeyListViewTable(ipv4Address);
			List<ListViewItem> listViewItemList;
			// Several rows may share one IP address: a second add with the same address appends to
			// the existing list, and each later state update changes all of them.
			if (!ListViewItems.ContainsKey(key))
			{
				listViewItemList = new System.Collections.Generic.List<ListViewItem>();
				listViewItemList.Add(listItem);
				ListViewItems.Add(key, listViewItemList);
			}
			else
			{
				listViewItemList = (List<ListViewItem>)ListViewItems[key];
				listViewItemList.Add(listItem);
			}
		}


		/// <summary>
		/// リストビューに追加する
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="state">状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		public override void AddDevice(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state, string macAddress, string version)
		{
			ListViewItem listItem;
			// リストに要素を追加する
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			// アイコンを追加する
			listItem.ImageIndex				= (int)state;
			// Subitem 2 is the MAC column and 3 the version column, matching
			// DeviceListColumn.MacAddress and Version.
			listItem.SubItems[0].Tag		= state;
			listItem.SubItems[2].Text		= macAddress;
			listItem.SubItems[3].Text		= version;


			// 内部で管理するハッシュテーブルに追加
			string key = CreateKeyListViewTable(ipv4Address);
			List<ListViewItem> listViewItemList;
			// This is the same table filing as in the four-argument overload, so rows added
			// through either overload can be found by the SetDeviceState methods.
			if (!ListViewItems.ContainsKey(key))
			{
				listViewItemList = new System.Collections.Generic.List<ListViewItem>();
				listViewItemList.Add(listItem);
				ListViewItems.Add(key, listViewItemList);
			}
			else
			{
				listViewItemList = (List<ListViewItem>)ListViewItems[key];
				listViewItemList.Add(listItem);
			}
		}


		/// <summary>
		/// デバイスの状態を変更する
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		public override void SetDeviceState(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState)
		{
			// Call the other overload.
			SetDeviceState( deviceType, modelNo, ipv4Address, newState, string.Empty );
		}

		/// <summary>
		/// デバイスの状態を変更する(エラーメッセージつき)
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		public override void SetDeviceState(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string errorMessage)
		{
			// An address that was never added is ignored silently; nothing is changed and no error
			// is raised.
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key)) return;

			List<ListViewItem> listViewItemList = (List<ListViewItem>)ListViewItems[key];
			foreach (ListViewItem listViewItem in listViewItemList)
			{
				// The old state is read before it is overwritten so the finished counter can tell
				// a first arrival at a final state from a repeat.
				DeviceStates preState = ((DeviceStates)listViewItem.SubItems[0].Tag);
							 listViewItem.SubItems[0].Tag = newState;
							 listViewItem.ImageIndex = (int)newState;
							 // Subitem 5 is the error column; an empty message (as passed by the
							 // shorter overloads) clears any earlier text.
							 listViewItem.SubItems[5].Text = errorMessage;
				// Re-sorting after each row change keeps the view in the current sort order when
				// sorting by state, since the state just changed.
				listVwDevice.Sort();

				// The counter only rises on a move from Run or Wait into Cancel, OK or NG; for
				// example Run to OK adds one, while OK to NG or OK to OK adds nothing.
				if (!IsFinalState(preState) && IsFinalState(newState))
				{
					ShowDeviceCount(++FinishedDeviceCount);
				}
			}
		}

		/// <summary>
		/// 最終確定状態かどうかチェックする
		/// </summary>
		/// <param name="state">処理結果</param>
		private bool IsFinalState(DeviceStates state)
		{
			bool ans = false;
			// Cancel, OK and NG count as finished; every other state counts as still pending.
			if (DeviceStates.Cancel == state ||
				DeviceStates.OK == state ||
				DeviceStates.NG == state)
			{
				ans = true;
			}

			return ans;
		}


		/// <summary>
		/// リストビューの要素の状態を変更する
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		public override void SetDeviceState(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version)
		{
			// エラーメッセージ不明( 不要 )ので空白として呼び出す
			SetDeviceState( deviceType, modelNo, ipv4Address, newState, string.Empty );

			// The five-argument call above has already updated state, icon and counter and cleared
			// the error column; this pass only fills in the MAC and version text.
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key)) return;

			List<ListViewItem> listViewItemList = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listViewItem in listViewItemList)
			{

				listViewItem.SubItems[(int)DeviceListColumn.MacAddress].Text = macAddress;
				listViewItem.SubItems[(int)DeviceListColumn.Version].Text = version;
			}


		}

		/// <summary>
		/// リストビューの要素の状態を変更する(エラーメッセージ付き)
		/// </summary>
		/// <param name="deviceType">デバイス種別（<see cref="SDK.eSaDeviceKinds"/>）</param>
		/// <param name="modelNo">機種番号（<see cref="TargetDeviceInfo"/>のModelNo）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState(SDK.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version, string errorMessage)
		{
			// エラーメッセージ不明( 不要 )ので空白として呼び出す
			SetDeviceState( deviceType, modelNo, ipv4Address, newState, macAddress, version );

			// The chain runs seven to six to five arguments, so the error column is first cleared
			// below and then written here as the last step.
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key)) return;

			List<ListViewItem> listViewItemList = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listViewItem in listViewItemList)
			{
				listViewItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;
			}

		}



		/// <summary>
		/// Forwards with an empty error message, which clears the error column of the matching
		/// rows.
		/// </summary>
		public override void SetDeviceState(DeviceStates newState, TargetDeviceInfo devInf)
		{
			// Passing string.Empty rather than null keeps the error column as an empty cell.
			SetDeviceState( newState, devInf, string.Empty );
		}


		/// <summary>
		/// リストビューの要素の状態を変更する
		/// </summary>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="devInf">更新デバイスのデータ</param>
		public override void SetDeviceState(DeviceStates newState, TargetDeviceInfo devInf, string errorMessage)
		{
			// エラーメッセージ不明( 不要 )ので空白として呼び出す
			SetDeviceState(	(SDK.eSaDeviceKinds)devInf.DevType, devInf.ModelNo, ConvertIp.ToInt(devInf.IpAddress), newState,
							ConvertMAC.ToString(devInf.MacAddr, "-"),
							devInf.Version);

			// The chained call has already updated state, icon, counter, MAC and version; this
			// pass overwrites version, model, serial and error with values from devInf, using the
			// same IP-to-key conversion so it finds the same rows.
			string key = CreateKeyListViewTable(ConvertIp.ToInt(devInf.IpAddress));
			if (!ListViewItems.ContainsKey(key)) return;
	
			List<ListViewItem> listViewItemList = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listViewItem in listViewItemList)
			{
				listViewItem.SubItems[(int)DeviceListColumn.MacAddress].Text = ConvertMAC.ToString(devInf.MacAddr, "-");
				String targetDeviceInfoVersion = string.Empty;


				// Only the Extra2 style shows the previous version, and only when devInf is
				// exactly TargetDeviceInfoVersionUp; the typeof check is false for any subclass of
				// it.
				if ( CmnDefine.ProgressFormStyle.Extra2 == FormStyle)//ST進捗画面
				{
					if(typeof(TargetDeviceInfoVersionUp) == devInf.GetType())
					{
						TargetDeviceInfoVersionUp newDevInf =(TargetDeviceInfoVersionUp)devInf;
						targetDeviceInfoVersion = newDevInf.PreVersion;
					}
					else
						targetDeviceInfoVersion = devInf.Version;
				}
				else
				{
					targetDeviceInfoVersion = devInf.Version;//通常の進捗画面(TargetDeviceInfoVersionUp で渡してもPrevVersionは表示しない)
				}

				listViewItem.SubItems[(int)DeviceListColumn.Version].Text = targetDeviceInfoVersion;
				// For PP20 devices the model cell keeps the name chosen when the row was added;
				// all other kinds get devInf.ModelName.
				if(SDK.eSaDeviceKinds.PP20 != (SDK.eSaDeviceKinds)devInf.DevType)
				{
					listViewItem.SubItems[(int)DeviceListColumn.ModelName].Text = devInf.ModelName;
				}
				// The serial is written for every style, even where SetupDeviceList keeps that
				// column at width 0.
				listViewItem.SubItems[(int)DeviceListColumn.SerialNo].Text = devInf.SerialNo;
				listViewItem.SubItems[(int)DeviceListColumn.ErrDetail ].Text = errorMessage;
			}
		}


		/// <summary>
		/// デバイスの状態を変更する
		/// </summary>
		/// <param name="newState">変更後の状態値（<see cref="DeviceStates"/>）</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <remarks>
		/// IPv4アドレスはコロンやドットで区切ったものではなく4バイト符号無し整数であること。
		/// 区切った形式で取得している場合は、引数の型に適合するように変換すること。
		/// </remarks>
		public override void SetDeviceState(DeviceStates newState, int ipv4Address)
		{
			// This overload changes only the state tag, icon and counter; it does not re-sort the
			// view or touch the text columns.
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key)) return;

			List<ListViewItem> listViewItemList = (List<ListViewItem>)ListViewItems[key];
			foreach (ListViewItem listViewItem in listViewItemList)
			{
				DeviceStates preState = ((DeviceStates)listViewItem.SubItems[0].Tag);
				listViewItem.SubItems[0].Tag = newState;
				listViewItem.ImageIndex = (int)newState;

				if (!IsFinalState(preState) && IsFinalState(newState))
				{
					// The same non-final to final rule as the error-message overload applies, so
					// mixing overloads on one row does not count it twice.
					ShowDeviceCount(++FinishedDeviceCount);
				}

			}
		}


		/// <summary>
		///  UIコントロールのEnable属性を変更する
		/// </summary>
		/// <param name="con">対象となるコントロール</param>
		/// <param name="bEnable">true:ユーザ入力有効 false:ユーザ入力無効</param>
		public override void EnableControl(CmnDefine.eControls con, bool bEnable)
		{
			// 対象デバイスウィンドウ外にてイベントが生成された場合
			if (this.InvokeRequired)
			{
				// Invoke blocks until the UI thread has run the same method, where InvokeRequired
				// is false and the else branch does the work.
				this.Invoke(new EnableControlDelegate(EnableControl), new object[]{ con, bEnable });
			}
			else
			{
				// 閉じるボタン
				if(CmnDefine.eControls.CloseBtn == con)
				{
					// Only CloseBtn is handled; any other control value is ignored.
					this.btnClose.Enabled = bEnable;
					// The title-bar close box follows the button, so the user cannot close the
					// form from the window frame while the button is disabled either.
					this.ControlBox = bEnable;		/* フォームCloseボタンの有効・無効フラグ。*/
				}
			}
		}

		/// <summary>
		/// 対象デバイスのデバイス数を設定する
		/// </summary>
		/// <param name="maxDeviceCount">対象デバイスのデバイス数</param>
		public override void SetMaxDeviceCount(int maxDeviceCount)
 		{
			// Storing the total and redrawing straight away updates the label even before any
			// device has finished.
			this.MaxDeviceCount = maxDeviceCount;
			// Unlike EnableControl and SetControlText, this path writes the label without checking
			// InvokeRequired.
			this.ShowDeviceCount(this.FinishedDeviceCount);
	   }


		/// <summary>
		/// 対象デバイスのデバイス数を表示する
		/// </summary>
		/// <param name="completedDeviceCount">完了した数</param>
		protected void ShowDeviceCount(int completedDeviceCount)
		{
			// 現在のデバイス数を表示する
			lblDevCnt.Text = String.Format("{0:d} / {1:d}", completedDeviceCount, MaxDeviceCount);
		}


		/// <summary>
		/// 指定したコントロールの現在のキャプション文字列を返す
		/// </summary>
		/// <param name="typ">対象となるコントロール</param>
		/// <returns>キャプション文字列</returns>
		public override string GetControlText(CmnDefine.eControls typ)
		{
			// 揚げ底記述（コンパイラが戻り値無しの警告を出すのを抑止）
			string rtn = string.Empty;

			// このフォーム以外にてイベントが生成された場合
			if (this.InvokeRequired)
			{
				// The string produced on the UI thread comes back as Invoke's object result and is
				// cast back to string.
				return (string)this.Invoke(new GetControlTextDelegate(GetControlText), new object[]{ typ });
			}
			else
			{
				// Controls other than these three return the empty string set above.
				if(CmnDefine.eControls.CloseBtn == typ)           {	rtn = btnClose.Text;	}	// 閉じるボタン
				else if(CmnDefine.eControls.DateTimeStart == typ) {	rtn = lblDateTimeStart.Text;	}	// 開始日時表示フィールド
				else if(CmnDefine.eControls.DateTimeFinish == typ){	rtn = lblDateTimeFinish.Text;}		// 終了日時表示フィールド
			}
			return rtn;
		}


		/// <summary>
		/// 指定したコントロールのキャプション文字列を変更する
		/// </summary>
		/// <param name="typ">対象となるコントロール</param>
		/// <param name="captionText">キャプション文字列</param>
		public override void SetControlText(CmnDefine.eControls typ, string captionText)
		{
			// 対象デバイスウィンドウ外にてイベントが生成された場合
			if (this.InvokeRequired)
			{
				// The call is marshalled with the same arguments and returns once the UI thread
				// has applied the text.
				this.Invoke(new SetControlTextDelegate(SetControlText), new object[]{ typ, captionText });
			}
			else
			{
				// Control values other than these three are ignored.
				if(CmnDefine.eControls.CloseBtn == typ)           {	btnClose.Text = captionText;	}	// 閉じるボタン
				else if(CmnDefine.eControls.DateTimeStart == typ) {	lblDateTimeStart.Text = captionText;	}	// 開始日時表示フィールド
				else if(CmnDefine.eControls.DateTimeFinish == typ){	lblDateTimeFinish.Text = captionText;	}	// 終了日時表示フィールド
			}
		}


		/// <summary>
		/// 指定したコントロールのカラム毎のキャプション文字列を変更する
		/// </summary>
		/// <param name="typ">対象となるコントロール</param>
		/// <param name="columnNo">列番号</param>
		/// <param name="columnText">キャプション文字列</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
		{
			// 対象デバイスウィンドウ外にてイベントが生成された場合
			if (this.InvokeRequired)
			{
				this.Invoke(new SetControlTextDelegate2(SetControlText), new object[]{ typ, columnNo, columnText });
			}
			else
			{
				if(CmnDefine.eControls.DeviceList == typ)
				{
					// columnNo goes straight to the Columns indexer, so a value outside 0 to 5
					// throws ArgumentOutOfRangeException there.
					listVwDevice.Columns[columnNo].Text = columnText;
				}
			}
		}

		/// <summary>
		/// 指定したコントロールのカラム毎のキャプション文字列を変更する(幅変更可)
		/// </summary>
		/// <param name="typ">対象となるコントロール</param>
		/// <param name="columnNo">列番号</param>
		/// <param name="columnText">キャプション文字列</param>
		/// <param name="columnWidth">列幅</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth)
		{
			// 対象デバイスウィンドウ外にてイベントが生成された場合
			if (this.InvokeRequired)
			{
				this.Invoke(new SetControlTextDelegate3(SetControlText), new object[]{ typ, columnNo, columnText, columnWidth });
			}
			else
			{
				// This nested call runs on the UI thread, so its own InvokeRequired check is false
				// and it sets the text directly.
				SetControlText( typ, columnNo, columnText );
				if(CmnDefine.eControls.DeviceList == typ)
				{
					// A width set here on a hidden column is put back to 0 by the width-changing
					// handler, which cancels the change.
					listVwDevice.Columns[columnNo].Width = columnWidth;
				}
			}
		}

		#region コントロールイベント

		/// <summary>
		/// 閉じるボタンのクリックイベント(オーバーロード)
		/// </summary>
		/// <param name="sender">閉じるボタン</param>
		/// <param name="e">閉じるボタンのイベント</param>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// 進捗表示画面を閉じる
			Close();
		}
		#endregion

		/// <summary>
		/// ハッシュテーブルのキーを作成する
		/// </summary>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <returns>ハッシュテーブルのキーの文字列</returns>
		private static string CreateKeyListViewTable(int ipv4Address)
		{
			// The key is the decimal int followed by an underscore; for example 167772161 gives
			// "167772161_", and negative ints keep their minus sign.
			return string.Format("{0}_", ipv4Address);
		}

		/// <summary>
		/// リストビュー：カラム幅変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listVwDevice_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Handles changes that slipped past the changing handler: a hidden column that still
			// ends up wider than 0 is set back to 0.
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
				if (0 != listVwDevice.Columns[e.ColumnIndex].Width)
					listVwDevice.Columns[e.ColumnIndex].Width = 0;
			}
		}
		
		/// <summary>
		/// リストビュー：カラム幅変更直前
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listVwDevice_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			// Only hidden columns are blocked; visible ones can be resized freely.
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
				// Cancelling keeps the old width; NewWidth is also set to 0 for a hidden column.
				e.Cancel = true;
				if (0 != e.NewWidth) 
					e.NewWidth = 0;
			}
		}

		#region リストビューヘッダクリック・ソート

		/// <summary>
		/// リストビューヘッダのクリック操作でソートする
		/// </summary>
		/// <param name="sender">リストビュー</param>
		/// <param name="e">リストビューヘッダのクリック</param>
		private void lstViewDevices_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// コンポネントにコントロールをロック
			this.listVwDevice.ListViewItemSorter = null;

			// ヘッダアイコン
			int cnt = this.listVwDevice.Columns.Count;
			// Clears the arrow icon from every header so only the clicked column shows one at the
			// end.
			for(int i = 0; i < cnt; i++ )
			{
				this.listVwDevice.Columns[i].ImageIndex = -1;
				// 右詰め
				this.listVwDevice.Columns[i].TextAlign 	= this.listVwDevice.Columns[i].TextAlign;
			}

			// 指定列以外のソートなら列指定して昇順ソート
			if( this._sortColumnDeviceList != e.Column )
			{
				// A click on a new column always starts ascending; column 0 starts with the state
				// key, any other column with its text.
				this._sortOrderDeviceList = SortOrder.Ascending;

				// 列 0 の状態かどうか
				if( 0 == e.Column )	this._sortKeyDeviceList = SortKeyDeviceList.DeviceState;
				else									this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
			}
			else
			{
				// 列 0 の文字列のソート(状態順)
				if( 0 == e.Column )
				{
					// Repeated clicks on column 0 cycle through four sorts: state ascending, state
					// descending, IP ascending, IP descending, then back to state ascending.
					if( SortOrder.Ascending == _sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if( SortOrder.Descending == _sortOrderDeviceList || SortOrder.None == _sortOrderDeviceList )
					{
						this._sortOrderDeviceList = SortOrder.Ascending;

						// The key only flips when the order wraps from descending back to
						// ascending, which is what gives column 0 its four-step cycle.
						if( SortKeyDeviceList.DeviceState == this._sortKeyDeviceList )
							this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
						else
							this._sortKeyDeviceList = SortKeyDeviceList.DeviceState;
					}
				}
				// 他列は文字列ソート
				else
				{
					// Other columns just toggle between ascending and descending.
					if( SortOrder.Ascending == _sortOrderDeviceList )
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if( SortOrder.Descending == _sortOrderDeviceList || SortOrder.None == this._sortOrderDeviceList )
					{
						this._sortOrderDeviceList = SortOrder.Ascending;
					}
					// The key is forced back to text, because the previous click may have left the
					// state key set on column 0.
					this._sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}

			}

			// 指定列
			this._sortColumnDeviceList = e.Column;


			// ソート順アイコンのセット
			int displayingSortItemList = (int)ImageListIndex.Dummy;

			// Every branch above leaves the order as Ascending or Descending, so the arrow always
			// shows one of the two sort icons.
			if( SortOrder.Ascending == this._sortOrderDeviceList )						displayingSortItemList = (int)ImageListIndex.SortAscending;
			else								displayingSortItemList = (int)ImageListIndex.SortDescending;

			// コンポネントにコントロールをアンロック
			this.listVwDevice.ListViewItemSorter = this;

			// Reassigning the sorter above re-sorts the items with the new column, order and key;
			// the arrow is then put on the clicked column.
			this.listVwDevice.Columns[e.Column].ImageIndex = displayingSortItemList;


		}

		#endregion


		/// <summary>
		/// Takes the sorter off during the base load so items are not re-sorted on each step, then
		/// puts it back with the initial settings.
		/// </summary>
		protected override void ProgressForm_Load(object sender, System.EventArgs e)
		{
			// 自動ソートを一瞬だけロックを通過させるためにバイパスさせる
			this.listVwDevice.ListViewItemSorter = null;

			// The base load handler runs while no sorter is attached.
			base.ProgressForm_Load(sender, e);

			// ヘッダソートアイコンを初期化はIPの昇順ソート
			this._sortOrderDeviceList = SortOrder.Ascending;

			// リストビューで最初は Status でソートを行う
			this._sortKeyDeviceList = SortKeyDeviceList.DeviceState;


			// ヘッダアイコン、IPの昇順ソートであることを示す矢印アイコンを表示
			this.listVwDevice.Columns[(int)DeviceListColumn.IPv4Addr].ImageIndex = (int)ImageListIndex.SortAscending;
			// The column index is left unchanged (0 at first), so the first sort is by state
			// ascending while the arrow is shown on the IP header, which is also column 0.
			this.listVwDevice.ListViewItemSorter = this;
		}

		/// <summary>
		/// 完了数(FinishedDeviceCount)をクリアする
		/// </summary>
		public override void ClearFinishedCount()
		{
			// The progress bar is reset to 0 together with the counter.
			this.SetProgressBarPos(0);
			// The label is not redrawn here; it shows the new count at the next ShowDeviceCount,
			// through SetMaxDeviceCount or a row reaching a final state.
			this.FinishedDeviceCount = 0;
		}

		#region ★★自動生成★★

		/// <summary>
		/// デバイス一覧
		/// </summary>
		private System.Windows.Forms.ListView listVwDevice;

		/// <summary>
		/// 開始日時表示フィールド
		/// </summary>
		private System.Windows.Forms.Label lblDateTimeStart;

		/// <summary>
		/// 終了日時表示フィールド
		/// </summary>
		private System.Windows.Forms.Label lblDateTimeFinish;

		/// <summary>
		/// デバイス数表示フィールド
		/// </summary>
		private System.Windows.Forms.Label lblDevCnt;

		/// <summary>
		/// 閉じるボタン
		/// </summary>
		private System.Windows.Forms.Button btnClose;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are disposed, and only when disposing is true; base.Dispose
			// then releases the form itself.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.listVwDevice = new System.Windows.Forms.ListView();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblDateTimeStart = new System.Windows.Forms.Label();
			this.lblDateTimeFinish = new System.Windows.Forms.Label();
			this.lblDevCnt = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProgressText
			// 
			this.lblProgressText.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProgressText.Location = new System.Drawing.Point(14, 13);
			this.lblProgressText.Size = new System.Drawing.Size(170, 15);
			// 
			// ProgressBarCtrl
			// 
			this.ProgressBarCtrl.Font = new System.Drawing.Font("Arial", 8F);
			this.ProgressBarCtrl.Location = new System.Drawing.Point(105, 97);
			this.ProgressBarCtrl.Size = new System.Drawing.Size(693, 15);
			// 
			// pnlAnimation
			// 
			this.pnlAnimation.Font = new System.Drawing.Font("Arial", 8F);
			this.pnlAnimation.Location = new System.Drawing.Point(520, 32);
			this.pnlAnimation.Margin = new System.Windows.Forms.Padding(0);
			this.pnlAnimation.Size = new System.Drawing.Size(272, 57);
			// 
			// listVwDevice
			// 
			this.listVwDevice.FullRowSelect = true;
			this.listVwDevice.HideSelection = false;
			this.listVwDevice.Location = new System.Drawing.Point(10, 127);
			this.listVwDevice.Name = "listVwDevice";
			this.listVwDevice.Size = new System.Drawing.Size(788, 247);
			this.listVwDevice.TabIndex = 8;
			this.listVwDevice.UseCompatibleStateImageBehavior = false;
			this.listVwDevice.View = System.Windows.Forms.View.Details;
			this.listVwDevice.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listVwDevice_ColumnWidthChanged);
			this.listVwDevice.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listVwDevice_ColumnWidthChanging);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(715, 387);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblDateTimeStart
			// 
			this.lblDateTimeStart.AutoSize = true;
			this.lblDateTimeStart.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDateTimeStart.ForeColor = System.Drawing.Color.White;
			this.lblDateTimeStart.Location = new System.Drawing.Point(14, 46);
			this.lblDateTimeStart.Name = "lblDateTimeStart";
			this.lblDateTimeStart.Size = new System.Drawing.Size(176, 15);
			this.lblDateTimeStart.TabIndex = 10;
			this.lblDateTimeStart.Text = "Start  : 2008/05/26 05:32:45";
			// 
			// lblDateTimeFinish
			// 
			this.lblDateTimeFinish.AutoSize = true;
			this.lblDateTimeFinish.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDateTimeFinish.ForeColor = System.Drawing.Color.White;
			this.lblDateTimeFinish.Location = new System.Drawing.Point(14, 67);
			this.lblDateTimeFinish.Name = "lblDateTimeFinish";
			this.lblDateTimeFinish.Size = new System.Drawing.Size(183, 15);
			this.lblDateTimeFinish.TabIndex = 10;
			this.lblDateTimeFinish.Text = "Finish   : 2008/05/26 05:39:13";
			// 
			// lblDevCnt
			// 
			this.lblDevCnt.AutoSize = true;
			this.lblDevCnt.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDevCnt.ForeColor = System.Drawing.Color.White;
			this.lblDevCnt.Location = new System.Drawing.Point(16, 97);
			this.lblDevCnt.Name = "lblDevCnt";
			this.lblDevCnt.Size = new System.Drawing.Size(76, 15);
			this.lblDevCnt.TabIndex = 10;
			this.lblDevCnt.Text = "1000 / 1024";
			this.lblDevCnt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProgressFormExt
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
			this.ClientSize = new System.Drawing.Size(809, 422);
			this.Controls.Add(this.lblDateTimeStart);
			this.Controls.Add(this.listVwDevice);
			this.Controls.Add(this.lblDateTimeFinish);
			this.Controls.Add(this.lblDevCnt);
			this.Controls.Add(this.btnClose);
			this.Name = "ProgressFormExt";
			this.Text = "ProgressFormExt";
			this.Controls.SetChildIndex(this.pnlAnimation, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblDevCnt, 0);
			this.Controls.SetChildIndex(this.lblDateTimeFinish, 0);
			this.Controls.SetChildIndex(this.listVwDevice, 0);
			this.Controls.SetChildIndex(this.lblDateTimeStart, 0);
			this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
			this.Controls.SetChildIndex(this.lblProgressText, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
