/*
 * Shows a progress dialog with a Close and a Cancel button and a sortable list of devices, one row
 * per reported device. Callers register rows with AddDevice and then update them with
 * SetDeviceState; rows are found again through a table keyed by IPv4 address. The state of each
 * row is kept in the Tag of its first subitem and drives its icon, the finished-device counter and
 * the state sort. The form is its own ListView comparer: the column-click handler sets the sort
 * key, order and column, and Compare reads those fields on every sort. Control updates that may
 * come from a worker thread are passed to the UI thread with Invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// キャンセルボタン付き進捗フォーム
	/// </summary>
	public class ProgressFormExtCancel : ProgressForm, System.Collections.IComparer
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ProgressFormExtCancel()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormExtのスタイル</param>
		/// <param name="owner">親FormハンドルProgressFormに渡す</param>
		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner)
			: base(formStyle, owner)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormExtのスタイル</param>
		/// <param name="owner">親FormハンドルProgressFormに渡す</param>
		/// <param name="thread">親Formのスレッドハンドル ProgressFormを強制的にCloseすると親Formのスレッドが使用できないためその対応に使用します。</param>
		/// <param name="threadParm">スレッドに渡すパラメータ</param>
		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, System.Threading.Thread thread, object threadParm)
			: base(formStyle, owner, thread, threadParm)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="formStyle">ProgressFormExtのスタイル</param>
		/// <param name="thread">親Formのスレッドハンドル ProgressFormを強制的にCloseすると親Formのスレッドが使用できないためその対応に使用します。</param>
		/// <param name="threadParm">スレッドに渡すパラメータ</param>
		public ProgressFormExtCancel(CmnDefine.ProgressFormStyle formStyle, System.Threading.Thread thread, object threadParm)
			: base(formStyle, thread, threadParm)
		{
		}
		#endregion コンストラクタ

		#region 外部公開定義
		/// <summary>
		/// Each value is the subitem index of that column in a device row and in
		/// listVwDevice.Columns, because SetupDeviceList adds the columns and AddDevice adds the
		/// subitems in this same order.
		/// </summary>
		public enum DeviceListColumn : int
		{
			IPv4Addr = 0,
			ModelName,
			MacAddress,
			Version,
			SerialNo,
			ErrDetail,
			/// <summary>
			/// Not a column: it equals the number of columns before it (6) and sizes
			/// VisibleDevListColumns.
			/// </summary>
			NoOfColumns
		}
		
		#endregion 外部公開定義
		#region 内部定義
		/// <summary>
		/// Word IDs passed to GetWord to get localized text for the button captions and for a
		/// missing model name.
		/// </summary>
		private enum eWordIDs :int
		{
			Dummy = 0,
			defBarBar = 110000002,		// 名称未設定（Unset）

			lblBtnClose = 130000108,	// 閉じる(Close)
			lblBtnCancel = 110200041,	// キャンセル
		}

		/// <summary>
		/// Positions in DeviceStateImageList; they must match the order in which Init adds the
		/// images, or rows and headers show the wrong picture.
		/// </summary>
		private enum ImageListIndex : int
		{
			Run = 0,	// 処理中
			Wait,		// 処理待ち
			Cancel,		// キャンセル

			NG,			// エラー
			OK,			// 正常

			SortAscending,	// 昇順
			SortDescending,	// 降順

			/// <summary>
			/// Header image that stands for "no sort arrow"; every column gets it before the active
			/// sort column gets an arrow.
			/// </summary>
			Dummy,	// for next column
		}
		
		/// <summary>
		/// Chooses what Compare compares: the state held in the Tag of subitem 0, or the text of
		/// the sort column.
		/// </summary>
		private enum SortKeyDeviceList
		{
			DeviceState,	// デバイス状態
			ColumnText,		// カラムの文字列
		}
		
		#endregion 内部定義

		#region member variable
		// デバイスIPv4アドレス X デバイスのリストビュー項目のリスト
		// デバイスリストを高速に検索するためのテーブル
		private Hashtable ListViewItems = new Hashtable();

		/// <summary>
		/// Total shown on the right of the "done / total" counter; set through SetMaxDeviceCount.
		/// </summary>
		private int MaxDeviceCount;

		private ImageList DeviceStateImageList;
		
		/// <summary>
		/// Number of rows that have moved from a non-final state into Cancel, OK or NG;
		/// SetDeviceState raises it and ClearFinishedCount resets it.
		/// </summary>
		private int FinishedDeviceCount;

		// デバイスの列の表示・非表示トグル管理
		private bool[] VisibleDevListColumns = new bool[(int)DeviceListColumn.NoOfColumns];

		// ソートに使用するパラメータ
		private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;
		/// <summary>
		/// Index of the column sorted last; it starts at 0, the IP address column, so the first
		/// click on that column is handled as a repeat click.
		/// </summary>
		private int _sortColumnDeviceList;
		private System.Windows.Forms.SortOrder _sortOrderDeviceList;
		#endregion member variable
		private ListView listVwDevice;
		private Label lblDateTimeStart;
		private Label lblDateTimeFinish;
		private Label lblDevCnt;
		private Button btnClose;
		private Button btnCancel;
		private System.ComponentModel.IContainer components = null;

		#region オーバーライド
		/// <summary>
		/// 初期化処理
		/// </summary>
		protected override void Init()
		{
			// The base class initializes first, and only then are this form's controls created,
			// because InitializeComponent moves and restyles base controls such as lblProgressText
			// and ProgressBarCtrl.
			base.Init();

			InitializeComponent();

			// The images are added in ImageListIndex order. A row's ImageIndex is set to the
			// integer value of its DeviceStates, so the state values have to index the first five
			// images.
			DeviceStateImageList = new ImageList();
			DeviceStateImageList.ColorDepth = ColorDepth.Depth16Bit;
			DeviceStateImageList.TransparentColor = Color.Magenta;
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateRun);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateWait);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateCancel);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateNG);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.StateOK);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortAscending);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.SortDescending);
			DeviceStateImageList.Images.Add(global::AcForms.Properties.Resources.Dummy);
			// Column headers draw from SmallImageList too, which is why the sort arrows and the
			// Dummy image live in this same list.
			listVwDevice.SmallImageList = DeviceStateImageList;
			
			btnClose.Text = GetWord((int)eWordIDs.lblBtnClose);
			btnCancel.Text = GetWord((int)eWordIDs.lblBtnCancel);
			// Adds the columns, decides which are visible for the form style and hooks the
			// column-click sort handler.
			SetupDeviceList(this.FormStyle);

			// 一度Closeボタンを無効にする。
			btnClose.Enabled = false;
		}
		/// <summary>
		/// フォームロード
		/// リスト項目をソートするためにフォームがロードされてから、ソートアルゴリズムを設定する。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントパラメータ</param>
		protected override void ProgressForm_Load(object sender, EventArgs e)
		{
			// ソートアルゴリズムをいったん停止
			listVwDevice.ListViewItemSorter = null;

			// Sorting is switched off while the base load runs and turned back on at the end, so
			// the list is sorted once with the default settings below.
			base.ProgressForm_Load(sender, e);

			// ソート用の画像をカラムから除去
			int columncnt = this.listVwDevice.Columns.Count;
			for (int i = 0; i < columncnt; i++)
			{
				// Clears the arrow from every header so that only the default sort column shows
				// one.
				this.listVwDevice.Columns[i].ImageIndex = (int)ImageListIndex.Dummy;
			}
			
			// 既定のソート
			_sortOrderDeviceList = SortOrder.Ascending;
			// The default is ascending by device state while the arrow sits on the IP address
			// column; a later click on that column treats this as its first step.
			_sortKeyDeviceList = SortKeyDeviceList.DeviceState;

			// デバイスに表示された状態列でソートする。
			listVwDevice.Columns[(int)DeviceListColumn.IPv4Addr].ImageIndex = (int)ImageListIndex.SortAscending;
			
			// ソートの設定
			this.listVwDevice.ListViewItemSorter = this;
		}
		#endregion オーバーライド

		#region private functions

		/// <summary>
		/// デバイスリストのセットアップ処理
		///		列幅を設定する
		///		ソートアルゴリズムを設定する
		///		列の可視・無性を設定する
		/// </summary>
		protected void SetupDeviceList(CmnDefine.ProgressFormStyle formStyle)
		{
			// Columns are added in DeviceListColumn order, so their indexes match the subitem
			// indexes set by AddDevice.
			listVwDevice.Columns.Add("IP Address", 140);
			listVwDevice.Columns.Add("Model", 140);
			listVwDevice.Columns.Add("MAC addr", 170);
			listVwDevice.Columns.Add("Ver of Previous or Cur", 150);
			listVwDevice.Columns.Add("SerialNo", 120);
			listVwDevice.Columns.Add("Error contents", 800);

			// 全列表示
			for (int i = 0; i < this.VisibleDevListColumns.Length; i++)
			{
				// Every column starts visible; the style branches below hide some. Hidden columns
				// are never removed: the width-change handlers hold their width at 0.
				VisibleDevListColumns[i] = true;
			}

			// Formスタイルに応じて表示・非表示を切り替える
			if (CmnDefine.ProgressFormStyle.Standard == formStyle)
			{
				// デバイスの状態/IPアドレス/型番/MACアドレス/ソフトウェアバージョン
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo] = false;
			}
			else if (CmnDefine.ProgressFormStyle.Extra1 == formStyle)
			{
				// デバイスの状態/IPアドレス/型番
				VisibleDevListColumns[(int)DeviceListColumn.MacAddress] = false;
				// In Extra1 only the IP address, model, error-detail and state icon stay visible;
				// Extra2 keeps all six columns.
				VisibleDevListColumns[(int)DeviceListColumn.Version] = false;
				VisibleDevListColumns[(int)DeviceListColumn.SerialNo] = false;
			}
			else if (CmnDefine.ProgressFormStyle.Extra2 == formStyle)
			{
			}

			// ソートアルゴリズムの設定、デバイスに表示された状態列でソートする。
			listVwDevice.ListViewItemSorter = this;
			//　リストビューのカラムのクリックイベントを設定する。
			this.listVwDevice.ColumnClick += new ColumnClickEventHandler(this.lstViewDevices_ColumnClick);
		}

		/// <summary>
		/// リスト項目比較
		/// </summary>
		/// <param name="x">object</param>
		/// <param name="y">object</param>
		/// 
		/// <returns>int</returns>
		public int Compare(object x, object y)
		{
			// 引数の有効性確認
			if ((x == null) || (null == y))
			{
				// A null on either side always sorts as "less", whichever side it is on.
				return -1;
			}

			// 引数の型変換とキャスティング		
			ListViewItem lviX = (ListViewItem)x;
			ListViewItem lviY = (ListViewItem)y;

			// 引数の有効性確認
			if ((0>_sortColumnDeviceList) || (lviX.SubItems.Count<=_sortColumnDeviceList) || (lviY.SubItems.Count<=_sortColumnDeviceList))
			{
				// If the sort column is not present on both rows, the two rows count as equal.
				return 0;
			}

			int retVal = 0;
			try
			{
				if (SortKeyDeviceList.ColumnText == _sortKeyDeviceList)
				{
					if (0 == _sortColumnDeviceList)
					{
						int ipv4AddressX = ConvertIp.ToInt(lviX.SubItems[_sortColumnDeviceList].Text);
						int ipv4AddressY = ConvertIp.ToInt(lviY.SubItems[_sortColumnDeviceList].Text);
						// Swapping the byte order puts the first octet in the high byte, so the
						// subtraction below orders addresses octet by octet.
						ipv4AddressX = IPAddress.HostToNetworkOrder(ipv4AddressX);
						ipv4AddressY = IPAddress.HostToNetworkOrder(ipv4AddressY);

						// Only the sign of the result matters to the ListView: negative puts X
						// first, positive puts Y first.
						retVal = ipv4AddressX - ipv4AddressY;
					}
					else
					{
						retVal = lviX.SubItems[_sortColumnDeviceList].Text.CompareTo(lviY.SubItems[_sortColumnDeviceList].Text);
					}
				}
				else if (SortKeyDeviceList.DeviceState == _sortKeyDeviceList)
				{
					// The state sort subtracts the integer values of the DeviceStates kept in the
					// Tag of subitem 0. That Tag is set by every AddDevice overload; a missing or
					// non-state Tag throws and is caught below.
					retVal = (int)(lviX.SubItems[0].Tag) - (int)(lviY.SubItems[0].Tag);
				}
			}
			catch (System.Exception)
			{
				// A failed parse or cast makes the pair compare as equal, so one bad row cannot
				// stop the sort.
				retVal = 0;
			}

			// Descending order is made by negating the ascending result, for both sort keys.
			if (SortOrder.Descending == _sortOrderDeviceList)
			{
				// 降順
				retVal = -retVal;
			}

			return retVal;
		}

		#region リストビューに項目を追加
		/// <summary>
		/// リストビューに項目を追加（変動項目は空欄にしておく）
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="listItem">新規の項目</param>
		protected void AddDevice(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, out ListViewItem listItem)
		{
			// 項目作成
			listItem = new ListViewItem();

			// IPv4アドレス（次の列）
			listItem.SubItems[(int)DeviceListColumn.IPv4Addr].Text = ConvertIp.ToString(ipv4Address);

			// 機種名（次の列）・未取得だった場合は空欄（動作情報欄が流れると使いにくいので空欄に）
			string wkStr = SharedInstance.GetModelName(deviceType, modelNo);
			// A model name that is missing or empty is shown as the localized placeholder word,
			// never as an empty cell.
			if (string.IsNullOrEmpty(wkStr))
			{
				wkStr = SharedInstance.Wording.GetWord((int)eWordIDs.defBarBar);
			}
			// Subitem 0 already exists in a new ListViewItem and holds the address; each Add
			// appends the next column, so the order here must follow DeviceListColumn.
			listItem.SubItems.Add(wkStr);

			// MACアドレス（次の列）
			listItem.SubItems.Add("");
			// バージョン（次の列）
			listItem.SubItems.Add("");
			// シリアルNO（次の列）
			listItem.SubItems.Add("");

			// 詳細（次の列）
			listItem.SubItems.Add("");

			// リストビューに項目を追加。
			listVwDevice.Items.Add(listItem);
		}
		/// <summary>
		/// リストビューに項目を追加（変動項目は空欄にしておく）
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="model">モデル名</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="listItem">新規の項目</param>
		protected void AddDevice(SystemAdmin.eSaDeviceKinds deviceType, string model, int ipv4Address, out ListViewItem listItem)
		{
			// 項目作成
			listItem = new ListViewItem();

			// IPv4アドレス（次の列）
			listItem.SubItems[(int)DeviceListColumn.IPv4Addr].Text = ConvertIp.ToString(ipv4Address);

			// 機種名（次の列）・未取得だった場合は空欄（動作情報欄が流れると使いにくいので空欄に）
			string wkStr = model;
			if (string.IsNullOrEmpty(wkStr))
			{
				wkStr = SharedInstance.Wording.GetWord((int)eWordIDs.defBarBar);
			}
			listItem.SubItems.Add(wkStr);

			// MACアドレス（次の列）
			listItem.SubItems.Add("");
			// バージョン（次の列）
			listItem.SubItems.Add("");
			// シリアルNO（次の列）
			listItem.SubItems.Add("");
			// 詳細（次の列）
			listItem.SubItems.Add("");

			// リストビューに項目を追加。
			listVwDevice.Items.Add(listItem);
		}
		#endregion リストビューに項目を追加

		/// <summary>
		/// デバイスリストに新規デバイスを登録する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="state">状態</param>
		public override void AddDevice(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates state)
		{
			// Add an element to the list by ipaddress
			ListViewItem listItem;
			// The helper builds the row with empty variable columns and adds it to the list; this
			// overload then sets the state and records the row in the lookup table.
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			// 状態オブジェクト
			listItem.ImageIndex = (int)state;

			// （一番左の列）	// リストビュー項目に状態を格納。
			listItem.SubItems[0].Tag = state;

			// テーブルのキーを作成
			string key = CreateKeyListViewTable(ipv4Address);
			// One address may have several rows, so each key maps to a list, and a duplicate
			// address adds to that list instead of replacing the first row.
			if (!ListViewItems.ContainsKey(key))
			{
				// 新規登録
				List<ListViewItem> listViewItemObjs = new List<ListViewItem>();
				listViewItemObjs.Add(listItem);
				// Rows are never taken out of this table in this class, so later updates to an
				// address reach every row ever added for it.
				ListViewItems.Add(key, listViewItemObjs);
			}
			else
			{
				// 既設の項目に追記する
				List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
				listViewItemObjs.Add(listItem);
			}
		}

		/// <summary>
		/// デバイスリストに新規デバイスを登録する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="model">モデル名</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="state">状態</param>
		public override void AddDevice(SystemAdmin.eSaDeviceKinds deviceType, string model, int ipv4Address, ProgressForm.DeviceStates state)
		{
			// Add an element to the list by ipaddress
			ListViewItem listItem;
			AddDevice(deviceType, model, ipv4Address, out listItem);

			// 状態オブジェクト
			listItem.ImageIndex = (int)state;

			// （一番左の列）	// リストビュー項目に状態を格納。
			listItem.SubItems[0].Tag = state;

			// テーブルのキーを作成
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key))
			{
				// 新規登録
				List<ListViewItem> listViewItemObjs = new List<ListViewItem>();
				listViewItemObjs.Add(listItem);
				ListViewItems.Add(key, listViewItemObjs);
			}
			else
			{
				// 既設の項目に追記する
				List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
				listViewItemObjs.Add(listItem);
			}
		}

		/// <summary>
		/// デバイスリストに新規デバイスを登録する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="state">状態</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		public override void AddDevice(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates state, string macAddress, string version)
		{
			// Add an element to the list by ipaddress
			ListViewItem listItem;
			AddDevice(deviceType, modelNo, ipv4Address, out listItem);

			// 状態オブジェクト
			listItem.ImageIndex = (int)state;

			// （一番左の列）	// リストビュー項目に状態を格納。
			listItem.SubItems[0].Tag = state;

			// MACアドレス（次の列）
			listItem.SubItems[(int)DeviceListColumn.MacAddress].Text = macAddress;
			// バージョン（次の列）
			listItem.SubItems[(int)DeviceListColumn.Version].Text = version;

			// テーブルのキーを作成
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key))
			{
				// 新規登録
				List<ListViewItem> listViewItemObjs = new List<ListViewItem>();
				listViewItemObjs.Add(listItem);
				ListViewItems.Add(key, listViewItemObjs);
			}
			else
			{
				// 既設の項目に追記する
				List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
				listViewItemObjs.Add(listItem);
			}
		}

		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">状態</param>
		public override void SetDeviceState(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState)
		{
			// An empty error message is passed on, so this overload also clears the error-detail
			// cell of every matching row.
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, string.Empty);
		}
		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">状態</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string errorMessage)
		{
			// An address that was never added through AddDevice is ignored silently.
			string key = CreateKeyListViewTable(ipv4Address);
			if (!ListViewItems.ContainsKey(key))
			{
				return;
			}

			List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listItem in listViewItemObjs)
			{
				// 進捗完了数をカウントアップするかどうかを判定するために古い状態を退避する。
				ProgressForm.DeviceStates oldState = (ProgressForm.DeviceStates)listItem.SubItems[0].Tag;

				// The old state must be read before this assignment, because the counter below
				// depends on the transition and not on the new state alone.
				listItem.SubItems[0].Tag = newState;
				// 状態オブジェクト
				listItem.ImageIndex = (int)newState;	

				// 詳細情報欄にエラーメッセージをセットする。
				listItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;

				// The list is re-sorted once for each matching row, so a state sort moves the row
				// as soon as its state changes.
				listVwDevice.Sort();

				// Only a move from Run or Wait into Cancel, OK or NG counts, so setting a row to
				// OK twice counts it once. Two rows with the same address that finish together add
				// 2.
				if ( (!IsFinalState(oldState)) && IsFinalState(newState) )
				{
					// デバイス処理数進捗表示カウントアップ
					ShowDeviceCount(this.FinishedDeviceCount = this.FinishedDeviceCount + 1);
				}
			}
		}

		/// <summary>
		/// デバイスのの処理が終わったかどうか判定する。
		/// </summary>
		/// <param name="state">デバイスの状態</param>
		/// <returns>デバイスのの処理が終わったかどうか</returns>
		private bool IsFinalState(ProgressForm.DeviceStates state)
		{
			// Cancel, OK and NG are the final states; every other state counts as still pending.
			bool isFinalState = false;
			if (DeviceStates.Cancel == state
				|| DeviceStates.OK == state
				|| DeviceStates.NG == state)
			{
				isFinalState = true;
			}
			return isFinalState;
		}

		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">状態</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		public override void SetDeviceState(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version)
		{
			// 基本情報を表示する。
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, string.Empty);

			// IPv4アドレスをキーにして、デバイスのリストビューの項目を取得する。
			string key = CreateKeyListViewTable(ipv4Address);
			// The five-argument call above has already set the state, cleared the error text and
			// sorted; the MAC address and version are written afterwards, so a sort on those
			// columns sees the new text only at the next sort.
			if (!ListViewItems.ContainsKey(key))
			{
				return;
			}
			// The same address key finds the same rows that the state update touched, so every row
			// for the address gets the same MAC address and version.
			List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listItem in listViewItemObjs)
			{
				// MACアドレス（次の列）
				listItem.SubItems[(int)DeviceListColumn.MacAddress].Text = macAddress;
				// バージョン（次の列）
				listItem.SubItems[(int)DeviceListColumn.Version].Text = version;
			}
		}

		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="deviceType">デバイスの種類</param>
		/// <param name="modelNo">モデル番号</param>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <param name="newState">状態</param>
		/// <param name="macAddress">MACアドレス</param>
		/// <param name="version">バージョン</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState(SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage)
		{
			// 基本情報を表示する。
			SetDeviceState(deviceType, modelNo, ipv4Address, newState, macAddress, version);

			// IPv4アドレスをキーにして、デバイスのリストビューの項目を取得する。
			string key = CreateKeyListViewTable(ipv4Address);
			// The six-argument call has cleared the error text of these rows, and this loop puts
			// the given message back.
			if (!ListViewItems.ContainsKey(key))
			{
				return;
			}
			List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
			// Every row registered for the address gets the same error text.
			foreach (ListViewItem listItem in listViewItemObjs)
			{
                // 詳細情報（次の列）
				listItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;
			}
		}

		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="newState">状態</param>
		/// <param name="devInf">デバイスの情報</param>
		public override void SetDeviceState(ProgressForm.DeviceStates newState, TargetDeviceInfo devInf)
		{
			// Passes an empty message, so any earlier error text on the matching rows is cleared.
			SetDeviceState(newState, devInf, string.Empty);
		}

		/// <summary>
		/// デバイスリスト上のデバイスの状態を設定する
		/// </summary>
		/// <param name="newState">状態</param>
		/// <param name="devInf">デバイスの情報</param>
		/// <param name="errorMessage">エラーメッセージ</param>
		public override void SetDeviceState(ProgressForm.DeviceStates newState, TargetDeviceInfo devInf, string errorMessage)
		{
			// 基本情報を表示する。
			SetDeviceState((SystemAdmin.eSaDeviceKinds)(devInf.DevType), devInf.ModelNo, ConvertIp.ToInt( devInf.IpAddress ), newState, ConvertMAC.ToString(devInf.MacAddr, "-"), devInf.Version);

			// IPv4アドレスをキーにして、デバイスのリストビューの項目を取得する。
			string key = CreateKeyListViewTable( ConvertIp.ToInt(devInf.IpAddress) );
			// The address is converted again to build the same key that the chained call used.
			if (!ListViewItems.ContainsKey(key))
			{
				return;
			}
			List<ListViewItem> listViewItemObjs = (List<ListViewItem>)ListViewItems[key];
			foreach(ListViewItem listItem in listViewItemObjs)
			{
				// MACアドレス（次の列）
				listItem.SubItems[(int)DeviceListColumn.MacAddress].Text = ConvertMAC.ToString(devInf.MacAddr, "-");
				// バージョン（次の列）
				string Version = string.Empty;
				// Only the Extra2 style shows the previous version: it is read when the exact
				// runtime type is TargetDeviceInfoVersionUp, and a subclass of that type falls
				// back to Version.
				if (CmnDefine.ProgressFormStyle.Extra2 == this.FormStyle)
				{
					// This compares exact types, so it matches only objects created as
					// TargetDeviceInfoVersionUp itself.
					if (typeof(TargetDeviceInfoVersionUp) == devInf.GetType())
					{
						TargetDeviceInfoVersionUp devInfVup = (TargetDeviceInfoVersionUp)((object)devInf);
						Version = devInfVup.PreVersion;
					}
					else
					{
						Version = devInf.Version;
					}
				}
				else
				{
					Version = devInf.Version;
				}
				listItem.SubItems[(int)DeviceListColumn.Version].Text = Version;

                // For DevType 2 the model column keeps the name set when the row was added; for
                // every other type it is replaced with devInf.ModelName.
                if (devInf.DevType != 2)
                {
                    // 機種名（次の列）
                    listItem.SubItems[(int)DeviceListColumn.ModelName].Text = devInf.ModelName;
                }
				listItem.SubItems[(int)DeviceListColumn.SerialNo].Text = devInf.SerialNo;

				// 詳細情報（次の列）
				listItem.SubItems[(int)DeviceListColumn.ErrDetail].Text = errorMessage;
			}
			
		}

		/// <summary>
		/// 進捗ダイアログに表示するコントロールの有効無効を設定する
		/// </summary>
		/// <param name="con">処理対象のコントロールの種類</param>
		/// <param name="bEnable">有効か</param>
		public override void EnableControl(CmnDefine.eControls con, bool bEnable)
		{
			// Calls from a worker thread are passed synchronously to the UI thread, and the method
			// runs again there with the same arguments.
			if (this.InvokeRequired)
			{
				this.Invoke(new EnableControlDelegate(EnableControl), new Object[] { con, bEnable });
				return;
			}

			// Close and Cancel share the title-bar ControlBox, so whichever of the two buttons is
			// set last decides whether it is shown.
			if (CmnDefine.eControls.CloseBtn == con)
			{
				this.btnClose.Enabled = bEnable;
				this.ControlBox = bEnable;	// 右上の閉じるボタンの表示/非表示
			}
			if (CmnDefine.eControls.CancelBtn == con)
			{
				this.btnCancel.Enabled = bEnable;
				this.ControlBox = bEnable;	// 右上の閉じるボタンの表示/非表示
			}

		}

		/// <summary>
		/// 進捗項目数を設定する
		/// </summary>
		/// <param name="maxDeviceCount">進捗項目数</param>
		public override void SetMaxDeviceCount(int maxDeviceCount)
		{
			// The counter is redrawn at once with the current finished count, so the new total
			// appears before any device finishes.
			MaxDeviceCount = maxDeviceCount;
			ShowDeviceCount(this.FinishedDeviceCount);
		}

		/// <summary>
		/// デバイス処理数進捗表示
		/// </summary>
		protected void ShowDeviceCount(int completedDeviceCount)
		{
			// Writes "done / total" with plain integers, for example "3 / 10" after three of ten
			// devices have reached a final state.
			lblDevCnt.Text = string.Format((IFormatProvider)null, "{0:d} / {1:d}", completedDeviceCount, MaxDeviceCount);
		}

		/// <summary>
		/// 進捗ダイアログからコントロールの文字列を取得する
		/// </summary>
		/// <param name="typ">コントロールの種類</param>
		/// <returns>文字列</returns>
		public override string GetControlText(CmnDefine.eControls typ)
		{
			// Invoke returns the result of the UI-thread call, which is cast back to string for a
			// caller on a worker thread.
			if (this.InvokeRequired)
			{
				return (string)this.Invoke(new GetControlTextDelegate(GetControlText), 
					new object[] { typ });
			}

			// Control types not handled here, the Cancel button among them, give an empty string.
			string captionText = string.Empty;
			if (CmnDefine.eControls.CloseBtn == typ)
			{
				captionText = this.btnClose.Text;
			}
			else if (CmnDefine.eControls.DateTimeStart == typ)
			{
				captionText = this.lblDateTimeStart.Text;
			}
			else if (CmnDefine.eControls.DateTimeFinish == typ)
			{
				captionText = this.lblDateTimeFinish.Text;
			}
			return captionText;
		}

		/// <summary>
		/// 進捗ダイアログにコントロールの文字列を設定する
		/// </summary>
		/// <param name="typ">コントロールの種類</param>
		/// <param name="captionText">文字列</param>
		public override void SetControlText(CmnDefine.eControls typ, string captionText)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetControlTextDelegate(SetControlText),
					new object[] { typ, captionText });
				return;
			}

			if (CmnDefine.eControls.CloseBtn == typ)
			{
				this.btnClose.Text = captionText;
			}
			else if (CmnDefine.eControls.DateTimeStart == typ)
			{
				this.lblDateTimeStart.Text = captionText;
			}
			else if (CmnDefine.eControls.DateTimeFinish == typ)
			{
				this.lblDateTimeFinish.Text = captionText;
			}
		}

		/// <summary>
		/// 進捗ダイアログにコントロールのカラムテキストを設定する
		/// </summary>
		/// <param name="typ">コントロールの種類</param>
		/// <param name="columnNo">カラム番号</param>
		/// <param name="columnText">カラムテキスト</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetControlTextDelegate2(SetControlText),
					new object[] { typ, columnNo, columnText });
				return;
			}

			if (CmnDefine.eControls.DeviceList == typ)
			{
				// columnNo indexes listVwDevice.Columns directly; a number outside 0–5 throws,
				// because the list has exactly the six columns added in SetupDeviceList.
				this.listVwDevice.Columns[columnNo].Text = columnText;
			}
		}
		/// <summary>
		/// 進捗ダイアログにコントロールのカラムテキストを設定する
		/// </summary>
		/// <param name="typ">コントロールの種類</param>
		/// <param name="columnNo">カラム番号</param>
		/// <param name="columnText">カラムテキスト</param>
		/// <param name="columnWidth">カラム幅</param>
		public override void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetControlTextDelegate3(SetControlText),
					new object[] { typ, columnNo, columnText, columnWidth });
				return;
			}

			// This runs on the UI thread after the check above, so the three-argument overload
			// does not need to marshal again.
			SetControlText(typ, columnNo, columnText);

			if (CmnDefine.eControls.DeviceList == typ)
			{
				this.listVwDevice.Columns[columnNo].Width = columnWidth;
			}
		}

		/// <summary>
		/// [Close]ボタンを押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// 親フォームに通知　ここに何かあると親フォームをCloseしたい場合は呼び出せない
			if (null != formClosedCallback)
				formClosedCallback.Invoke(DialogResult);

			// The callback runs before Close, while the form is still open, and gets its current
			// DialogResult.
			Close();	// Closeに流れる&MainFormに戻る
		}
		#endregion private functions

		#region member functions of ListViewTable structure
		/// <summary>
		/// ListViewTable構造体のメンバー関数
		/// テーブル作成
		/// </summary>
		/// <param name="ipv4Address">IPv4アドレス</param>
		/// <returns>キーとして組成された文字列</returns>
		private static string CreateKeyListViewTable(int ipv4Address)
		{
			// Gives a string key for the lookup table, e.g. 100 becomes "100_".
			return String.Format((IFormatProvider)null, "{0}_", ipv4Address);
		}
		#endregion member functions of ListViewTable structure


		#region リストビュークラスのイベントタンドラ

		/// <summary>
		/// ColumnWidthChanged以下は列の表示・非表示を行うために存在させている
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントパラメータ</param>
		private void listVwDevice_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// A hidden column whose width changed in code is forced back to 0. Setting the width
			// raises this event again, but the width is 0 by then, so it stops there.
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
                  if (0 != listVwDevice.Columns[e.ColumnIndex].Width)
                  {
						// This runs only for a hidden column whose width is not already 0.
						listVwDevice.Columns[e.ColumnIndex].Width = 0;
					}
				}
		}

		/// <summary>
		/// ColumnWidthChanged以下は列の表示・非表示を行うために存在させている
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントパラメータ</param>
		private void listVwDevice_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
		{
			if (!VisibleDevListColumns[e.ColumnIndex])
			{
				// Cancelling the change stops the user from dragging a hidden column open.
				e.Cancel = true;
				if (0 != e.NewWidth)
				{
						e.NewWidth = 0;
				}
			}
		}


		/// <summary>
		/// アイテムをクリックしたときのソートアルゴリズムの切り替えを行う。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベントパラメータ</param>
		private void lstViewDevices_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// ソートアルゴリズムをいったん停止
			listVwDevice.ListViewItemSorter = null;

			// ソート用の画像をすべて除去
			int columncnt = this.listVwDevice.Columns.Count;
			// Sorting is turned off above and clearing every header arrow here means that only the
			// column clicked keeps an arrow after the updates below.
			for (int i = 0; i < columncnt; i++ )
			{
				this.listVwDevice.Columns[i].ImageIndex = (int)ImageListIndex.Dummy;
			}

			// ソート基準、ソートキーを更新

			// これまでとは違うカラムが選択された場合
			if (_sortColumnDeviceList != e.Column)
			{
				// 昇順で設定する
				_sortOrderDeviceList = SortOrder.Ascending;

				// The first click on the IP address column sorts by device state ascending, not by
				// address.
				if ((int)DeviceListColumn.IPv4Addr == e.Column)
				{
					// ２回無駄に昇順すると、デバイスの状態で昇順ソートされてしまうため、デバイスの状態で昇順ソートするための記述
					_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
				}
				else
				{
					_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}
			}
			else
			{
				// デバイスの状態で昇順ソートされてしまうため、デバイスの状態で昇順ソートするための記述
				if ((int)DeviceListColumn.IPv4Addr == e.Column)
				{
					// Repeated clicks on the IP address column cycle through four steps: state
					// ascending, state descending, address ascending, address descending, then
					// back to state ascending.
					if (SortOrder.Ascending == _sortOrderDeviceList)
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if ((SortOrder.Descending == _sortOrderDeviceList) || (SortOrder.None == _sortOrderDeviceList))
					{
						// when for -> swap sort key
						_sortOrderDeviceList = SortOrder.Ascending;
						// The key changes only when the order goes from descending back to
						// ascending, so each key gets both orders before the switch.
						if (SortKeyDeviceList.DeviceState == _sortKeyDeviceList)
						{
							_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
						}
						else
						{
							_sortKeyDeviceList = SortKeyDeviceList.DeviceState;
						}
					}

				}
				else
				{
					// On any other column a repeat click only reverses the order, and the key
					// stays on the column text.
					if (SortOrder.Ascending == _sortOrderDeviceList)	// 昇順同士で順序を標準の昇順で逆転させる
					{
						_sortOrderDeviceList = SortOrder.Descending;
					}
					else if ((SortOrder.Descending == _sortOrderDeviceList) || (SortOrder.None == _sortOrderDeviceList))	// 降順同士・None同士で順序を標準の昇順
					{
						_sortOrderDeviceList = SortOrder.Ascending;
					}

					// The key is set to text again here in case the previous sort of this column
					// was by state.
					_sortKeyDeviceList = SortKeyDeviceList.ColumnText;
				}
			}
			
			// 最後に選択されたカラムを保持しておく
			_sortColumnDeviceList = e.Column;

			// ソート用に区切りの新規登録
			int idx = (int)ImageListIndex.Dummy;				// default はダミー
			// idx starts as Dummy, but after this if/else it always holds an ascending or
			// descending arrow.
			if (SortOrder.Ascending == _sortOrderDeviceList)
			{
				idx = (int)ImageListIndex.SortAscending;		// 昇順
			}
			else
			{
				idx = (int)ImageListIndex.SortDescending;		// 降順
			}

			// ソートに関するイベントハンドラを設定する。
			listVwDevice.ListViewItemSorter = this;
			// ソート用の画像を付与
			listVwDevice.Columns[e.Column].ImageIndex = idx;
		}

		#endregion リストビュークラスのイベントタンドラ

		/// <summary>
		/// 処理完了数をクリアする
		/// </summary>
		public override void ClearFinishedCount()
		{
			// The progress bar and the counter go back to zero, but the counter label keeps its
			// old text until ShowDeviceCount is next called.
			SetProgressBarPos(0);

			FinishedDeviceCount = 0;
		}

		#region キャンセルボタン
		/// <summary>
		/// キャンセルボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// 親フォームに通知
			if ( null != this.formCanceledCallback )
			{
				// Cancel only tells the owner through the callback; this form does not change any
				// row states or close itself here.
				this.formCanceledCallback.Invoke(this.DialogResult);
			}
		}
		#endregion キャンセルボタン

		/// <summary>
		/// The components container is disposed first, then the base form releases its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Delegate dependency
		/// <summary>
		/// The signature matches EnableControl so that Invoke can run it on the UI thread; the
		/// delegates below match their SetControlText and GetControlText overloads in the same way.
		/// </summary>
		private delegate void EnableControlDelegate(CmnDefine.eControls con, bool bEnable);

		private delegate string GetControlTextDelegate(CmnDefine.eControls typ);

		private delegate void SetControlTextDelegate(CmnDefine.eControls typ, string captionText);

		private delegate void SetControlTextDelegate2(CmnDefine.eControls typ, int columnNo, string columnText);

		private delegate void SetControlTextDelegate3(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth);
		/// <summary>
		/// Builds this form's controls, moves and resizes the base form's progress text, bar and
		/// animation panel, and hooks the width and button handlers. Init must call it before
		/// anything uses listVwDevice or the buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.listVwDevice = new System.Windows.Forms.ListView();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblDateTimeStart = new System.Windows.Forms.Label();
			this.lblDateTimeFinish = new System.Windows.Forms.Label();
			this.lblDevCnt = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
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
			this.listVwDevice.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listVwDevice_ColumnWidthChanging);
			this.listVwDevice.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listVwDevice_ColumnWidthChanged);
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
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(615, 387);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 14;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ProgressFormExtCancel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(26)))), ((int)(((byte)(31)))));
			this.ClientSize = new System.Drawing.Size(809, 422);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblDateTimeStart);
			this.Controls.Add(this.listVwDevice);
			this.Controls.Add(this.lblDateTimeFinish);
			this.Controls.Add(this.lblDevCnt);
			this.Controls.Add(this.btnClose);
			this.Name = "ProgressFormExtCancel";
			this.Text = "ProgressFormExt";
			this.Controls.SetChildIndex(this.pnlAnimation, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblDevCnt, 0);
			this.Controls.SetChildIndex(this.lblDateTimeFinish, 0);
			this.Controls.SetChildIndex(this.listVwDevice, 0);
			this.Controls.SetChildIndex(this.lblDateTimeStart, 0);
			this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
			this.Controls.SetChildIndex(this.lblProgressText, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Delegate dependency
	}
}
