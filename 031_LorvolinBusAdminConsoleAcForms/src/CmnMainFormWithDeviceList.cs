/*
 * Provides a base main form that holds a checkable list of devices, a select-all box, a
 * selected-count label and shared buttons, and keeps all three in step. Each row carries its
 * device record in Tag and is found again through the MAC-keyed m_MacListItemHash and the
 * IPv4-keyed m_IPv4ListItemHash. Detected entries become DeviceInfoBasic records in
 * DetectDeviceInfoGet and are merged into the list by AddDetectedInfomations. Per-device results
 * then recolor rows and mark failures with image index 2. That marker and the check boxes decide
 * which rows GetTargetDeviceInfoCollection returns for the target picked in the Start popup, and
 * the pick is passed to callBackPopupMenuOnStartDeviceApproach.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using System;
using System.Net;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Main Formクラスから参照、継承されるクラス。<br/>
	/// 各機器一覧情報の保持と、機器一覧の表示を行う。
    /// </summary>
    public class CmnMainFormWithDeviceList : CmnMainForm
    {
        /// <summary>
        /// リンク機器一覧を保持するコンポーネント
        /// </summary>
        protected ListView lstVwDevices;
        /// <summary>
        /// リンク機器全選択チェックボックス
        /// </summary>
        protected CheckBox chkBxSelAll;
        /// <summary>
        /// 選択機器数を表示するラベル
        /// </summary>
        protected Label lblSelDeviceCnt;
        /// <summary>
        /// ListViewイベント
        /// </summary>
        protected ItemCheckedEventHandler eventListViewItemChecked;
        /// <summary>
        /// チェックボックスイベント
        /// </summary>
        protected EventHandler eventChkBxSelAllCheckedChanged;
        /// <summary>
        /// オプションボタン
        /// </summary>
        protected Button btnOption;
        /// <summary>
        /// 機器検索ボタン
        /// </summary>
        protected Button btnSearch;
        /// <summary>
        /// 追加ボタン
        /// </summary>
        protected Button btnAdd;
        /// <summary>
        /// 編集ボタン
        /// </summary>
        protected Button btnEdt;
        /// <summary>
        /// 削除ボタン
        /// </summary>
        protected Button btnDel;
        /// <summary>
        /// 読込ボタン
        /// </summary>
        protected Button btnOpenDeviceInfoFile;
        /// <summary>
        /// 書出ボタン
        /// </summary>
        protected Button btnSaveDeviceInfoFile;
        /// <summary>
        /// スタートボタン
        /// </summary>
        protected Button btnStart;
        /// <summary>
        /// 終了ボタン
        /// </summary>
        protected Button btnClose;
        /// <summary>
        /// [スタート]ボタンから処理を開始した時の処理対象をメインフォーム側へ
        /// 通知するデリゲート
        /// </summary>
        protected CallbackPopupMenuOnStart callBackPopupMenuOnStartDeviceApproach;

        /// <summary>
        /// ポップアップメニュー用のアイコンを保持したイメージリスト
        /// </summary>
        private ImageList popupMenuImageList = null;

        /// <summary>
        /// エラー終了デバイスの有無状態
        /// </summary>
        private bool flagExistErrorTerminatedDevices = false;

        /// <summary>
        /// 対象デバイス
        /// </summary>
        private TargetDevice targetDeviceType = TargetDevice.All;
        /// <summary>
        /// 対象デバイス
        /// </summary>
        protected TargetDevice TargetDeviceType
        {
            // Written only by OnSelectedPopupMenuOnStartButton when a Start popup item is picked;
            // until then it keeps the field's default, All.
            get { return targetDeviceType; }
        }

        /// <summary>
        /// 対象デバイス
        /// </summary>
        private TargetDeviceInfo[] targetDeviceInfos = null;
        /// <summary>
        /// 対象デバイス
        /// </summary>
        protected TargetDeviceInfo[] TargetDeviceInfos
        {
            get
            {
                return targetDeviceInfos;
            }
            set
            {
                targetDeviceInfos = value;
            }
        }

        /// <summary>
        /// エラー終了デバイスの有無判定フラグ
        /// </summary>
        protected bool ExistErrorTerminatedDevices
        {
            // The backing flag is set by either ApplyResultToDeviceList overload on a failed
            // result and rebuilt from row icons by btnEdt_Click and btnDel_Click.
            // btnOpenDeviceInfoFile_Click clears it, and btnStart_Click reads it to enable the
            // error-devices menu item.
            get { return flagExistErrorTerminatedDevices; }
            set { flagExistErrorTerminatedDevices = value; }
        }
        /// <summary>
        /// 機器ユーザー名のデフォルト値3個
        /// </summary>
        private string[] m_defUserName = new string[3];
        /// <summary>
        /// 機器ユーザー名のデフォルト値3個
        /// </summary>
        public string[] DefUserName
        {
            // Returns the array field itself, so a caller can replace entries in place.
            // DetectDeviceInfoGet copies entries 0 to 2 on every call, so such changes apply to
            // all later detections.
            get { return m_defUserName; }
        }
        /// <summary>
        /// 機器ユーザーパスワードのデフォルト値3個
        /// </summary>
        private string[] m_defPassword = new string[3];
        /// <summary>
        /// 機器ユーザーパスワードのデフォルト値3個
        /// </summary>
        public string[] DefPassword
        {
            // Index i here pairs with index i of DefUserName; DetectDeviceInfoGet always takes the
            // name and the password from the same index.
            get { return m_defPassword; }
        }

        /// <summary>
        /// 列「IPAddress」にHTTPSアイコンを表示するか
        /// </summary>
        private bool _isShowHttpIcon = false;
        /// <summary>
        /// 列「IPAddress」にHTTPSアイコンを表示するか
        /// </summary>
        public bool IsShowHttpIcon
        {
            // Read only by ShowIconIPAddrColumn, which returns without drawing anything while this
            // is false; the default is false.
            get { return _isShowHttpIcon; }
            set { _isShowHttpIcon = value; }
        }

        /// <summary>
        /// 機器一覧のソート対象列
        /// </summary>
        private int _sortColumnDeviceList;
        /// <summary>
        /// 機器一覧のソートキー
        /// </summary>
        private SortKeyDeviceList _sortKeyDeviceList = SortKeyDeviceList.ColumnText;
        /// <summary>
        /// 機器一覧のソート順
        /// </summary>
        private SortOrder _sortOrderDeviceList = SortOrder.Ascending;

        /// <summary>
        /// ダブルクリック、どちらかの判定フラグ
        /// </summary>
        private bool _doubleClicked = false;
        /// <summary>
        /// Creates the list, select-all box, count label and buttons, sets their fixed positions
        /// and wires their handlers. This constructor adds none of them to the form's Controls
        /// collection.
        /// </summary>
        public CmnMainFormWithDeviceList()
        {
            //----- ListView
            this.lstVwDevices = new ListView();
            // The check boxes are the selection model: checked rows are the CheckedCheckBox target
            // of a Start run and drive the select-all box and the count label.
            this.lstVwDevices.CheckBoxes = true;
            this.lstVwDevices.FullRowSelect = true;
            // Clickable headers are needed for ColumnClick, which re-sorts the list by the clicked
            // column.
            this.lstVwDevices.HeaderStyle = ColumnHeaderStyle.Clickable;
            this.lstVwDevices.HideSelection = false;
            this.lstVwDevices.Location = new System.Drawing.Point(1, 1);
            this.lstVwDevices.Name = "lstVwDevices";
            this.lstVwDevices.Size = new System.Drawing.Size(643, 269);
            this.lstVwDevices.TabIndex = 0;
            this.lstVwDevices.UseCompatibleStateImageBehavior = false;
            this.lstVwDevices.View = System.Windows.Forms.View.Details;
            this.lstVwDevices.MouseDoubleClick += new MouseEventHandler(this.lstVwDevices_MouseDoubleClick);
            this.lstVwDevices.SelectedIndexChanged += new System.EventHandler(this.lstVwDevices_SelectedIndexChanged);
            // The delegate is kept in a field so chkBxSelAll_CheckedChanged and
            // AddDetectedInfomations can detach and reattach the same handler around bulk check
            // changes.
            this.eventListViewItemChecked = new ItemCheckedEventHandler(this.lstVwDevices_ItemChecked);
            // ItemCheck fires before a state change and lets lstVwDevices_ItemCheck rewrite the
            // proposed state. ItemChecked fires after the change and updates the select-all box
            // and the count.
            this.lstVwDevices.ItemCheck += new ItemCheckEventHandler(this.lstVwDevices_ItemCheck);
            this.lstVwDevices.ItemChecked += eventListViewItemChecked;
            // MouseDown records whether the press is the second click of a double-click, and
            // lstVwDevices_ItemCheck reads that flag.
            this.lstVwDevices.MouseDown += new MouseEventHandler(lstVwDevices_MouseDown);

            // 機器リストのソートイベントハンドラー設定
            this.lstVwDevices.ColumnClick += new ColumnClickEventHandler(lstViewDevices_ColumnClick);

            // ImageList設定
            this.lstVwDevices.SmallImageList = CreateCommonImageList();

            // chkBxSelAll
            chkBxSelAll = new CheckBox();
            chkBxSelAll.Location = new System.Drawing.Point(9, 274);
            chkBxSelAll.Name = "chkBxSelAll";
            chkBxSelAll.Size = new System.Drawing.Size(400, 18);
            chkBxSelAll.TabIndex = 7;
            // Starts disabled. ChangeChkBxSelAll and btnOpenDeviceInfoFile_Click enable it, and
            // btnDel_Click disables it again once the list is empty.
            chkBxSelAll.Enabled = false;
            chkBxSelAll.Text = GetWord((int)eWordIDs.lblSelectDeselectAll);
            chkBxSelAll.UseVisualStyleBackColor = true;
            // Kept in a field so lstVwDevices_ItemChecked, ChangeChkBxSelAll and btnDel_Click can
            // detach it while they set the box from row counts. Otherwise setting the box would
            // run this handler, which would then overwrite every row's check.
            eventChkBxSelAllCheckedChanged = new System.EventHandler(this.chkBxSelAll_CheckedChanged);
            chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;

            // デバイス選択確認ラベル
            this.lblSelDeviceCnt = new Label();
            this.lblSelDeviceCnt.BackColor = System.Drawing.Color.FromArgb(197, 214, 238);
            this.lblSelDeviceCnt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelDeviceCnt.Location = new System.Drawing.Point(476, 257);
            this.lblSelDeviceCnt.Name = "lblSelDeviceCnt";
            this.lblSelDeviceCnt.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblSelDeviceCnt.Size = new System.Drawing.Size(170, 18);
            this.lblSelDeviceCnt.TabIndex = 6;
            // The word is a composite format that takes the selected count as argument {0};
            // ShowSelectedDeviceCount formats the same word later.
            string strText = GetWord((int)eWordIDs.lblNumOfSelectedWithNum);
            if (!string.IsNullOrEmpty(strText))
            {
                // Only a non-empty word is formatted; with a missing or empty word the label keeps
                // its default text until ShowSelectedDeviceCount runs.
                this.lblSelDeviceCnt.Text = string.Format(strText, 0);
            }
            this.lblSelDeviceCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // btnOption
            this.btnOption = new Button();
            this.btnOption.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOption.Image = global::AcForms.Properties.Resources.Options;
            this.btnOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOption.Location = new System.Drawing.Point(665, 22);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(80, 23);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = GetWord((int)eWordIDs.lblBtnOption);
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);

            // btnSearch
            this.btnSearch = new Button();
            this.btnSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearch.Location = new System.Drawing.Point(665, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = GetWord((int)eWordIDs.lblBtnDeviceDetect);
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);

            // btnAdd
            this.btnAdd = new Button();
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.Location = new System.Drawing.Point(665, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = GetWord((int)eWordIDs.lblBtnAddToRefer);
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);

            // btnEdt
            this.btnEdt = new Button();
            this.btnEdt.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEdt.Location = new System.Drawing.Point(665, 49);
            this.btnEdt.Name = "btnEdt";
            this.btnEdt.Size = new System.Drawing.Size(80, 23);
            this.btnEdt.TabIndex = 2;
            this.btnEdt.Text = GetWord((int)eWordIDs.lblBtnEditToRefer);
            this.btnEdt.UseVisualStyleBackColor = true;
            this.btnEdt.Click += new System.EventHandler(this.btnEdt_Click);

            // btnDel
            this.btnDel = new Button();
            this.btnDel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDel.Location = new System.Drawing.Point(665, 86);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(80, 23);
            this.btnDel.TabIndex = 3;
            this.btnDel.Text = GetWord((int)eWordIDs.lblBtnDelete);
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);

            // btnOpenDeviceInfoFile
            this.btnOpenDeviceInfoFile = new Button();
            this.btnOpenDeviceInfoFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOpenDeviceInfoFile.Location = new System.Drawing.Point(651, 209);
            this.btnOpenDeviceInfoFile.Name = "btnOpen";
            this.btnOpenDeviceInfoFile.Size = new System.Drawing.Size(80, 23);
            this.btnOpenDeviceInfoFile.TabIndex = 4;
            this.btnOpenDeviceInfoFile.Text = GetWord((int)eWordIDs.lblBtnOpenToRefer);
            this.btnOpenDeviceInfoFile.UseVisualStyleBackColor = true;
            this.btnOpenDeviceInfoFile.Click += new System.EventHandler(this.btnOpenDeviceInfoFile_Click);

            // btnSaveDeviceInfoFile
            this.btnSaveDeviceInfoFile = new Button();
            this.btnSaveDeviceInfoFile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSaveDeviceInfoFile.Location = new System.Drawing.Point(651, 246);
            this.btnSaveDeviceInfoFile.Name = "btnSave";
            this.btnSaveDeviceInfoFile.Size = new System.Drawing.Size(80, 23);
            this.btnSaveDeviceInfoFile.TabIndex = 5;
            this.btnSaveDeviceInfoFile.Text = GetWord((int)eWordIDs.lblBtnSaveToRefer);
            this.btnSaveDeviceInfoFile.UseVisualStyleBackColor = true;
            this.btnSaveDeviceInfoFile.Click += new System.EventHandler(this.btnSaveDeviceInfoFile_Click);

            // btnStart
            this.btnStart = new Button();
            this.btnStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStart.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnStart.Location = new System.Drawing.Point(8, 7);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = GetWord((int)eWordIDs.lblBtnStart);
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);

            // btnClose
            this.btnClose = new Button();
            this.btnClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(94, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = GetWord((int)eWordIDs.lblBtnClose);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // The order of the three images fixes their indexes. btnStart_Click uses index 2 for
            // the checked-devices item and index 1 for the error-devices item. Magenta is given as
            // the transparent color of each bitmap.
            this.popupMenuImageList = new ImageList();
            this.popupMenuImageList.Images.Add(global::AcForms.Properties.Resources.ALL, Color.Magenta);
            this.popupMenuImageList.Images.Add(global::AcForms.Properties.Resources.StateNG, Color.Magenta);
            this.popupMenuImageList.Images.Add(global::AcForms.Properties.Resources.CheckedBox, Color.Magenta);

            //----- 機器登録情報
            this.m_defUserName[0] = "admin";
            // Entries at the same index in the name and password arrays form one default account.
            // DetectDeviceInfoGet picks index 1, 2 or 0 by device type.
            this.m_defUserName[1] = "ADMIN";
            this.m_defUserName[2] = "manager";
            this.m_defPassword[0] = "12345";
            this.m_defPassword[1] = "12345";
            this.m_defPassword[2] = "manager";
        }

        /// <summary>
        /// デザイナー用のレイアウト初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Font = new System.Drawing.Font("Arial", 8f);
            this.Name = "CmnMainFormWithDeviceList";
            this.ResumeLayout(false);
        }

        #region //----- イベント処理
        /// <summary>
        /// ダブルクリックイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void lstVwDevices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // A sender that is not a ListView makes the cast throw, and the empty catch below
                // swallows that.
                ListView lstView = (ListView)sender;
                if (lstView.SelectedItems.Count <= 0)
                {
                    return;
                }
                // Only the first entry of SelectedItems is toggled, even when several rows are
                // selected.
                lstView.SelectedItems[0].Checked = !lstView.SelectedItems[0].Checked;
            }
            catch (Exception)
            { }
            // The flag is cleared only after the toggle above, so the ItemCheck raised by that
            // Checked assignment still sees _doubleClicked set. When nothing is selected, the
            // early return skips this line and the flag stays set until the next MouseDown
            // recomputes it.
            _doubleClicked = false;
        }

        /// <summary>
        /// セレクトインデックス変更イベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void lstVwDevices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 機器リストのマウス押下イベント<br />
        /// ダブルクリックかどうかを判定する
        /// </summary>
        /// <param name="sender">無視</param>
        /// <param name="e">引数必須条件 != null</param>
        private void lstVwDevices_MouseDown(object sender, MouseEventArgs e)
        {
            // A null argument is rejected with ArgumentNullException before Clicks is read.
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }
            // Clicks is 2 on the second press of a double-click. The flag is therefore true from
            // that press until the next press or the end of lstVwDevices_MouseDoubleClick.
            _doubleClicked = (2 == e.Clicks);
        }

        /// <summary>
        /// 機器リストのチェック選択数取得関数
        /// </summary>
        /// <returns>チェック選択数</returns>
        private int GetCheckedItemCount()
        {
            // Walks every row on each call, so the cost grows with the list length. An empty list
            // gives 0, and null entries are skipped.
            int nCheckedItemCount = 0;
            foreach (ListViewItem lstVwItem in this.lstVwDevices.Items)
            {
                if (null == lstVwItem)
                {
                    continue;
                }
                if (true == lstVwItem.Checked)
                {
                    nCheckedItemCount++;
                }
            }
            return nCheckedItemCount;
        }

        /// <summary>
        /// 機器リストの全選択イベントハンドラーの追加、削除時は注意する事！
        /// </summary>
        /// <param name="sender">無視</param>
        /// <param name="e">無視</param>
        protected void chkBxSelAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Only a fully Checked box checks rows. Unchecked and Indeterminate both lead to
            // clearing, so a change to Indeterminate unchecks every row.
            bool bFlag = false;
            if (this.chkBxSelAll.CheckState == CheckState.Checked)
            {
                bFlag = true;
            }
            else if( this.chkBxSelAll.CheckState == CheckState.Unchecked )
            {
                bFlag = false;
            }
            else
            {
                bFlag = false;
            }

            // Detached so that setting each row below does not run lstVwDevices_ItemChecked once
            // per row, which would recount and rewrite this same box while the loop runs.
            this.lstVwDevices.ItemChecked -= eventListViewItemChecked;

            foreach(ListViewItem lstVwItem in this.lstVwDevices.Items)
            {
                //BackColor色がSteelBlue場合、常に非選択固定とする
                if (lstVwItem.BackColor == Color.LightSteelBlue)
                {
                    // LightSteelBlue rows stay unchecked even on select-all, and
                    // lstVwDevices_ItemChecked undoes any check on them, so they never count
                    // toward the selection.
                    lstVwItem.Checked = false;
                    continue;
                }
                lstVwItem.Checked = bFlag;
            }
            // Reattached before the count label is refreshed. That refresh only rewrites the label
            // text through ShowSelectedDeviceCount.
            this.lstVwDevices.ItemChecked += eventListViewItemChecked;

            //編集ボタン,削除ボタンのUIの有効/無効状態を更新
            ShowSelectedDeviceCount(GetCheckedItemCount());
        }

        /// <summary>
        /// ダブルクリックによるチェックボックスの状態変更イベント
        /// </summary>
        /// <param name="sender">無視</param>
        /// <param name="e">チェックボックスの状態変更イベント (引数の必須条件 != null)</param>
        /// 例外：ArgumentNullException 引数`e`がnull
        private void lstVwDevices_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A null argument is rejected before NewValue is read or rewritten.
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }

            // ダブルクリック時は逆の状態(反転)にする。
            if (_doubleClicked)
            {
                // While _doubleClicked is set, every proposed state is inverted. For example, a
                // proposal of Checked becomes Unchecked. This covers each ItemCheck raised before
                // lstVwDevices_MouseDoubleClick clears the flag, including the one caused by its
                // own Checked assignment.
                if (e.NewValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Unchecked;
                }
                else
                {
                    e.NewValue = CheckState.Checked;
                }
            }
            else
            {
                // 「Shift + クリック」または「Ctrl + クリック」が押されている時
                if (0x20000 == ((int)Control.ModifierKeys & 0x20000)
                    || 0x10000 == ((int)Control.ModifierKeys & 0x10000))
                {
                    if (e.NewValue == CheckState.Checked)
                    {
                        e.NewValue = CheckState.Unchecked;
                    }
                    else
                    {
                        e.NewValue = CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 機器リストのItemCheckdイベントハンドラー
        /// </summary>
        /// <param name="sender">無視</param>
        /// <param name="e">引数必須条件 != null</param>
        /// 例外処理：ArgumentNullException 引数`e`がnull
        protected void lstVwDevices_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A null argument is rejected before the item is read.
            if (null == e)
            {
                throw new ArgumentNullException("e");
            }
            // ItemChecked fires after the change, so this count already includes the item just
            // changed. It is taken before the LightSteelBlue check below.
            int nCheckedItemCount = GetCheckedItemCount();

            // 灰色なのものは常に非選択固定とする
            if (e.Item.BackColor == Color.LightSteelBlue)
            {
                // Unchecking here raises ItemChecked again while this handler is attached. The
                // return skips the select-all and label updates for this call.
                e.Item.Checked = false;
                return;
            }

            // Detached so that setting the box below does not run chkBxSelAll_CheckedChanged,
            // which would check or uncheck every row.
            this.chkBxSelAll.CheckedChanged -= eventChkBxSelAllCheckedChanged;

            // Examples: 0 checked of 5 gives Unchecked, 5 of 5 gives Checked, and 3 of 5 gives
            // Indeterminate. In the non-zero case Checked is set true first and CheckState then
            // refines it.
            if (0 == nCheckedItemCount)
            {
                this.chkBxSelAll.Checked = false;
                this.chkBxSelAll.CheckState = CheckState.Unchecked;
            }
            else
            {
                this.chkBxSelAll.Checked = true;
                if (nCheckedItemCount == this.lstVwDevices.Items.Count)
                {
                    this.chkBxSelAll.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chkBxSelAll.CheckState = CheckState.Indeterminate;
                }
            }
            this.chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;

            //編集ボタン,削除ボタンのUIの有効/無効状態を更新
            ShowSelectedDeviceCount(nCheckedItemCount);
        }

        /// <summary>
        /// 機器リストの列ヘッダークリックイベント<br />
        /// クリックされた列で機器一覧をソートする
        /// </summary>
        /// <param name="sender">無視</param>
        /// <param name="e">列クリックイベント</param>
        private void lstViewDevices_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clears the sort icon from every header before one is placed on the clicked column;
            // the TextAlign line assigns each header's alignment to itself.
            int nCount = this.lstVwDevices.Columns.Count;
            for (int i = 0; i < nCount; i++)
            {
                this.lstVwDevices.Columns[i].ImageIndex = -1;
                this.lstVwDevices.Columns[i].TextAlign = this.lstVwDevices.Columns[i].TextAlign;
            }

            // _sortColumnDeviceList starts at 0, so the first click on column 0 counts as a repeat
            // click and goes straight to descending.
            if (_sortColumnDeviceList != e.Column)
            {
                // 別の列がクリックされた時は文字列順の昇順から始める
                _sortOrderDeviceList = SortOrder.Ascending;
                _sortKeyDeviceList = SortKeyDeviceList.ColumnText;
            }
            else
            {
                // A repeat click flips the order. On column 0 each return to ascending also swaps
                // the key, so repeated clicks cycle: ascending text, descending text, ascending
                // state, descending state, then ascending text again.
                if (SortOrder.Ascending == _sortOrderDeviceList)
                {
                    _sortOrderDeviceList = SortOrder.Descending;
                }
                else
                {
                    _sortOrderDeviceList = SortOrder.Ascending;
                    // 番号列は昇順に戻る度に状態順と文字列順を切り替える
                    if (0 == e.Column)
                    {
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
                // For any column but 0 the key is forced back to text, so a state key left over
                // from column 0 never carries over to another column.
                if (0 != e.Column)
                {
                    _sortKeyDeviceList = SortKeyDeviceList.ColumnText;
                }
            }

            // Images 3 and 4 of the list's SmallImageList mark ascending and descending on the
            // header.
            int nSortIcon = (SortOrder.Ascending == _sortOrderDeviceList) ? 3 : 4;
            _sortColumnDeviceList = e.Column;
            // Assigning a new comparer makes the ListView sort its items right away with that
            // comparer.
            this.lstVwDevices.ListViewItemSorter = new ListViewItemComparer(e.Column, _sortOrderDeviceList, _sortKeyDeviceList);
            this.lstVwDevices.Columns[e.Column].ImageIndex = nSortIcon;
        }

        /// <summary>
        /// 機器検索ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnSearch_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// オプションボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnOption_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// 追加ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnAdd_Click(object sender, System.EventArgs e)
        {
            // 機器リスト全選択チェックボックスを更新する
            ChangeChkBxSelAll();
        }

        /// <summary>
        /// 機器リスト全選択チェックボックス更新関数<br />
        /// 機器の追加削除を行った際に更新する
        /// </summary>
        protected void ChangeChkBxSelAll()
        {
            // When called from another thread, the method re-enters itself on the UI thread
            // through Invoke, which blocks until the update finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateChangeChkBxSelAll(ChangeChkBxSelAll));
            }
            else
            {
                int nCheckedItemCount = GetCheckedItemCount();
                this.chkBxSelAll.Enabled = true;
                this.chkBxSelAll.CheckedChanged -= eventChkBxSelAllCheckedChanged;
                // For an empty list, 0 checked equals 0 items, so the box shows Checked. Otherwise
                // 0 of 4 gives Unchecked and 2 of 4 gives Indeterminate. Checked is set true in
                // every branch and CheckState then decides the visible state.
                if (nCheckedItemCount == this.lstVwDevices.Items.Count)
                {
                    this.chkBxSelAll.Checked = true;
                    this.chkBxSelAll.CheckState = CheckState.Checked;
                }
                else if (nCheckedItemCount == 0)
                {
                    this.chkBxSelAll.Checked = true;
                    this.chkBxSelAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    this.chkBxSelAll.Checked = true;
                    this.chkBxSelAll.CheckState = CheckState.Indeterminate;
                }
                this.chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;
                // Runs after the box handler is reattached; the count shown is the one computed at
                // the top of this branch.
                ShowSelectedDeviceCount(nCheckedItemCount);
                //---機器一覧が追加されたので、機器一覧の再保存が必要
                this.SettingModifyFlag = true;
            }
        }

        /// <summary>
        /// 機器登録情報編集ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnEdt_Click(object sender, System.EventArgs e)
        {
            // Rescans the rows for image index 2 so the Start popup's error item matches the icons
            // currently in the list.
            this.ExistErrorTerminatedDevices = CheckErrorTerminatedDevices();
        }

        /// <summary>
        /// 機器登録情報削除ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnDel_Click(object sender, System.EventArgs e)
        {
            // Rebuilt from scratch: the flag is cleared, then set again if any remaining row still
            // shows the error icon.
            this.flagExistErrorTerminatedDevices = false;
            int nCheckedItemCount = GetCheckedItemCount();
            // Detached so that setting CheckState below does not run chkBxSelAll_CheckedChanged
            // over every row.
            this.chkBxSelAll.CheckedChanged -= eventChkBxSelAllCheckedChanged;
            // While rows remain, the box state follows the checked count as in
            // lstVwDevices_ItemChecked. With no rows, the box is disabled and unchecked because
            // there is nothing to select.
            if (0 < this.lstVwDevices.Items.Count)
            {
                foreach (ListViewItem lstViewItem in this.lstVwDevices.Items)
                {
                    if (2 == lstViewItem.ImageIndex)
                    {
                        this.flagExistErrorTerminatedDevices = true;
                        break;
                    }
                }
                if (0 == nCheckedItemCount)
                {
                    this.chkBxSelAll.CheckState = CheckState.Unchecked;
                }
                else if (nCheckedItemCount == this.lstVwDevices.Items.Count)
                {
                    this.chkBxSelAll.CheckState = CheckState.Checked;
                }
                else
                {
                    this.chkBxSelAll.CheckState = CheckState.Indeterminate;
                }
            }
            else
            {
                this.chkBxSelAll.Enabled = false;
                this.chkBxSelAll.CheckState = CheckState.Unchecked;
            }
            this.chkBxSelAll.CheckedChanged += eventChkBxSelAllCheckedChanged;
            ShowSelectedDeviceCount(nCheckedItemCount);
        }

        /// <summary>
        /// 機器一覧読み込みボタンのイベント<br />
        /// クリックされた時に、全デバイスチェック状態にする
        /// 子クラスで独自実装の場合は、下記コードが実行   
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnOpenDeviceInfoFile_Click(object sender, System.EventArgs e)
        {
            // When called off the UI thread, the same sender and arguments are marshaled through a
            // delegate of this method's own signature.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegatebtnOpenDeviceInfoFile_Click(btnOpenDeviceInfoFile_Click), sender, e);
            }
            else
            {
                // The box handler stays attached here. A change from Unchecked to Checked
                // therefore runs chkBxSelAll_CheckedChanged, which checks every row except
                // LightSteelBlue ones before the count below is taken.
                this.chkBxSelAll.Checked = true;
                this.chkBxSelAll.CheckState = CheckState.Checked;
                int nCheckedItemCount = GetCheckedItemCount();
                ShowSelectedDeviceCount(nCheckedItemCount);

                // Clearing the flag disables the Start popup's error item until a new failure is
                // applied or a rescan finds the error icon.
                this.flagExistErrorTerminatedDevices = false;
                this.chkBxSelAll.Enabled = true;
            }
        }

        /// <summary>
        /// 遅延読み込みを行うためのデリゲート
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        private delegate void DelegatebtnOpenDeviceInfoFile_Click(object sender, System.EventArgs e);

        /// <summary>
        /// 機器一覧書出ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnSaveDeviceInfoFile_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// スタートボタンイベント<br />
        /// 処理対象のリンク機器を選択するポップアップメニューを表示する
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnStart_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem menuItem = null;
            // A new ContextMenuStrip is built on every click, so its item states reflect the
            // checks and error flag at that moment.
            ContextMenuStrip popupMenu = new ContextMenuStrip();

            // 見出し
            ToolStripLabel titleLabel = new ToolStripLabel();
            titleLabel.Text = GetWord((int)eWordIDs.msgTargetSelectBlow);
            titleLabel.Font = new Font(titleLabel.Font, FontStyle.Bold);
            popupMenu.Items.Add(titleLabel);
            ToolStripSeparator separator = new ToolStripSeparator();
            popupMenu.Items.Add(separator);

            // チェックボックスで選択されたリンク機器のみ
            menuItem = new ToolStripMenuItem(GetWord((int)eWordIDs.msgTargetCheckboxSelected), this.popupMenuImageList.Images[2], new EventHandler(OnSelectedPopupMenuOnStartButton));
            menuItem.Tag = TargetDevice.CheckedCheckBox;
            int nCheckedItemCount = GetCheckedItemCount();
            if (0 >= nCheckedItemCount)
            {
                menuItem.Enabled = false;
            }
            popupMenu.Items.Add(menuItem);

            // エラー終了したリンク機器のみ
            menuItem = new ToolStripMenuItem(GetWord((int)eWordIDs.msgTargetErrorDevices), this.popupMenuImageList.Images[1], new EventHandler(OnSelectedPopupMenuOnStartButton));
            menuItem.Tag = TargetDevice.Error;
            // Enabled only while ExistErrorTerminatedDevices is true, which is after a failed
            // result was applied or a rescan found the error icon. The popup offers no item for
            // All.
            menuItem.Enabled = this.ExistErrorTerminatedDevices;
            popupMenu.Items.Add(menuItem);

            // Cursor.Position is in screen coordinates. PointToClient converts it so the menu
            // opens at the pointer relative to this form.
            popupMenu.Show(this, this.PointToClient(Cursor.Position));
        }

        /// <summary>
        /// 終了ボタンイベント
        /// </summary>
        /// <param name="sender">使用しない</param>
        /// <param name="e">使用しない</param>
        protected virtual void btnClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// スタートボタンのポップアップメニュー選択イベント<br />
        /// 選択された処理対象を保持し、子側のフォームへ通知する
        /// </summary>
        /// <param name="sender">選択されたメニュー項目</param>
        /// <param name="e">使用しない</param>
        private void OnSelectedPopupMenuOnStartButton(object sender, System.EventArgs e)
        {
            // sender must be one of the popup's ToolStripMenuItems with a TargetDevice Tag. The
            // choice is stored before the callback runs, so TargetDeviceType already holds it
            // inside the callback.
            ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
            this.targetDeviceType = (TargetDevice)menuItem.Tag;
            // With no callback assigned, the choice is only stored in targetDeviceType.
            if (null != this.callBackPopupMenuOnStartDeviceApproach)
            {
                this.callBackPopupMenuOnStartDeviceApproach((TargetDevice)menuItem.Tag);
            }
        }

        /// <summary>
        /// ポップアップメニューのスタートボタンからのイベント通知を受け取った時に
        /// 子側のフォームで処理を開始するデリゲート
        /// </summary>
        /// <param name="typ">リンク機器検索手法対象リンク機器の種類</param>
        protected delegate void CallbackPopupMenuOnStart(TargetDevice typ);

        /// <summary>
        /// 機器一覧リンク時の処理対象
        /// </summary>
        protected enum TargetDevice
        {
            /// <summary>
            /// 全起動処理予定
            /// </summary>
            All,
            /// <summary>
            /// リンク機器一覧からエラー終了しているリンク機器のみ
            /// </summary>
            Error,
            /// <summary>
            /// チェックボックスにチェックのついたリンク機器のみ
            /// </summary>
            CheckedCheckBox,
        }

        /// <summary>
        /// 機器一覧ソート用キー
        /// </summary>
        public enum SortKeyDeviceList
        {
            /// <summary>
            /// 状態順の降順あるいは昇順
            /// </summary>
            DeviceState,
            /// <summary>
            /// 列の文字列順の降順あるいは昇順
            /// </summary>
            ColumnText
        };

        /// <summary>
        /// 表示文言を取得するためのワードID
        /// </summary>
        protected enum eWordIDs : int
        {
            /// <summary>
            /// Each value is cast to int and passed to GetWord to fetch display text for captions,
            /// the popup and the count label.
            /// </summary>
            Dummy = 0,

            /// <summary>
            /// エラー終了したデバイスのみに対して処理を開始するよう指示する
            /// </summary>
            msgTargetErrorDevices = 130000001,
            /// <summary>
            /// 選択されたデバイスのみに対して処理を開始するよう指示する
            /// </summary>
            msgTargetCheckboxSelected = 130000002,
            /// <summary>
            /// ポップアップメニューの見出し
            /// </summary>
            msgTargetSelectBlow = 130000003,

            lblSelectDeselectAll = 130000100,
            lblNumOfSelectedWithNum = 130000101,
            lblBtnAddToRefer = 130000102,
            lblBtnEditToRefer = 130000103,
            lblBtnDelete = 130000104,
            lblBtnOpenToRefer = 130000105,
            lblBtnSaveToRefer = 130000106,
            lblBtnStart = 130000107,
            lblBtnClose = 130000108,

            ProgressTitleLoadingSetupFile = 130001005,
            ProgressMessageLoadingSetupFile = 130001006,

            lblBtnOption = 130000141,
            lblBtnDeviceDetect = 130000140,
        };

        /// <summary>
        /// 機器詳細情報を別プロセスにてブラウザ表示する板関数の引数で使用するデータの配列要素の位置を表す列挙型
        /// </summary>
        protected enum ThreadOpenNetworkInformationParam : int
        {
            /// <summary>
            /// 機器一覧の設定ファイルタイプ
            /// </summary>
            FileType,
            /// <summary>
            /// 機器一覧の設定ファイル名もしくは、保存先フォルダパス
            /// </summary>
            NameFolderOrFile,
            /// <summary>
            /// 配列要素の長さ
            /// </summary>
            Max
        };

        /// <summary>
        /// フォームロード時の処理
        /// </summary>
        /// <param name="sender">未使用</param>
        /// <param name="e">イベントハンドラ</param>
        protected override void Form_Load(object sender, EventArgs e)
        {
            // The base load runs first. The sorter is installed only if columns exist by now,
            // starting with column 0 ascending and the current key, which is ColumnText unless a
            // header click changed it.
            base.Form_Load(sender, e);

            // 機器リストのカラム数が0でないなら、カラムヘッダーにソート用に要素を初期化する
            if (this.lstVwDevices.Columns.Count > 0)
            {
                //　最初は機器一覧番号の昇順同期
                this.lstVwDevices.Columns[0].Tag = SortOrder.Ascending;
                this.lstVwDevices.ListViewItemSorter = new ListViewItemComparer(0, (SortOrder)this.lstVwDevices.Columns[0].Tag, this._sortKeyDeviceList);
            }
        }

        /// <summary>
        /// インストール場所の情報を保持したファイルを開くためのファイル選択ダイアログを表示する時に使用する
        /// </summary>
        /// <param name="saveFlag">保存時にはtrue、読み出し時にはfalse</param>
        /// <param name="filtereWordIDs">ファイルの情報が保存されているワードIDs</param>
        /// <param name="defaultFileExteWordIDs">保存もしくは読み出し時に適用する規定のファイル拡張子</param>
        /// <param name="pathFileName">オープンするファイルのフルパス</param>
        /// <returns>選択時はOK、キャンセル時はCancel</returns>
        public DialogResult ShowFileSelectDialog(bool saveFlag, int filtereWordIDs, int defaultFileExteWordIDs, ref string pathFileName)
        {
            // Resolves the default-extension word ID to text with GetWord and delegates to the
            // string overload; both the result and the path come from that call.
            DialogResult result = DialogResult.OK;
            result = ShowFileSelectDialog(saveFlag, filtereWordIDs, GetWord(defaultFileExteWordIDs), ref pathFileName);
            return result;
        }

        /// <summary>
        /// インストール場所の情報を保持したファイルを開くためのファイル選択ダイアログを表示する時に使用する
        /// </summary>
        /// <param name="saveFlag">保存時にはtrue、読み出し時にはfalse</param>
        /// <param name="filtereWordIDs">ファイルの情報が保存されているワードIDs</param>
        /// <param name="defaultFileExt">保存もしくは読み出し時に適用する規定のファイル拡張子</param>
        /// <param name="pathFileName">オープンするファイルのフルパス</param>
        /// <returns>選択時はOK、キャンセル時はCancel</returns>
        public DialogResult ShowFileSelectDialog(bool saveFlag, int filtereWordIDs, string defaultFileExt, ref string pathFileName)
        {
            DialogResult result = DialogResult.OK;
            try
            {
                // saveFlag picks a SaveFileDialog or an OpenFileDialog. Both get the same filter
                // word, the first filter, the default extension and the Desktop folder as start.
                if (saveFlag)
                {
                    System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
                    dialog.Filter = GetWord(filtereWordIDs);
                    // FilterIndex is one-based, so 1 selects the first filter in the word's
                    // pattern list.
                    dialog.FilterIndex = 1;
                    dialog.DefaultExt = defaultFileExt;
                    /*保存はなるべくデスクトップからにしてあげたほうが使いやすい*/
                    dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    // Cancel returns at once and leaves pathFileName unchanged; any other dialog
                    // result copies the chosen path.
                    if (DialogResult.Cancel == dialog.ShowDialog())
                    {
                        dialog.Dispose();
                        return DialogResult.Cancel;
                    }
                    pathFileName = dialog.FileName;
                    dialog.Dispose();
                }
                else
                {
                    System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                    dialog.Filter = GetWord(filtereWordIDs);
                    dialog.FilterIndex = 1;
                    dialog.DefaultExt = defaultFileExt;
                    /*保存はなるべくデスクトップからにしてあげたほうが使いやすい*/
                    dialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    if (DialogResult.Cancel == dialog.ShowDialog())
                    {
                        dialog.Dispose();
                        return DialogResult.Cancel;
                    }
                    pathFileName = dialog.FileName;
                    dialog.Dispose();
                }
                result = DialogResult.OK;
            }
            catch (Exception)
            {
                // Any exception while building or showing the dialog is reported as Cancel, with
                // pathFileName unchanged. One example is the ArgumentException the Filter setter
                // raises for a malformed pattern string.
                result = DialogResult.Cancel;
            }
            return result;
        }

        /// <summary>
        /// 列「IPAddress」にアイコンを表示する。
        /// </summary>
        public void ShowIconIPAddrColumn()
        {
            if (!_isShowHttpIcon)
            {
                return;
            }

            // Runs only when IsShowHttpIcon is true, and then walks every row by index, since
            // AddIconToSubitem addresses rows by position.
            ListViewExtensions.ShowSubItemIcons(lstVwDevices, true);

            for (int i = 0; i < lstVwDevices.Items.Count; i++)
            {
                ListViewItem item = lstVwDevices.Items[i];
                // The as cast gives null for a Tag that is not a TargetDeviceInfo. Such rows get
                // no call and keep whatever icon they had.
                TargetDeviceInfo info = item.Tag as TargetDeviceInfo;
                if (info == null)
                {
                    continue;
                }
                // Column 1 holds the IP address. It gets image 7 for a device whose Https is true
                // and image 0 otherwise.
                if (info.Https)
                {
                    // アイコン「Lock.ico」を表示。
                    ListViewExtensions.AddIconToSubitem(lstVwDevices, i, 1, 7);
                }
                else
                {
                    // アイコン「NoImage.png」を表示。
                    ListViewExtensions.AddIconToSubitem(lstVwDevices, i, 1, 0);
                }
            }
        }

        /// <summary>
        /// 列「Model」にアイコンを表示する。
        /// </summary>
        public void ShowIconModelColumn()
        {
            // Unlike the IP column, this runs regardless of IsShowHttpIcon. The results paths call
            // it after every update.
            ListViewExtensions.ShowSubItemIcons(lstVwDevices, true);

            for (int i = 0; i < lstVwDevices.Items.Count; i++)
            {
                ListViewItem item = lstVwDevices.Items[i];
                TargetDeviceInfo info = item.Tag as TargetDeviceInfo;
                if (info == null)
                {
                    continue;
                }
                // In column 2 (model), FailOverState 0 gets image 8 and any other value gets image
                // 0.
                if (info.FailOverState == 0)
                {
                    // アイコン「Failover.ico」を表示。
                    ListViewExtensions.AddIconToSubitem(lstVwDevices, i, 2, 8);
                }
                else
                {
                    // アイコン「NoImage.png」を表示。
                    ListViewExtensions.AddIconToSubitem(lstVwDevices, i, 2, 0);
                }
            }
        }

        /// <summary>
        /// リンク機器の処理結果を指示されたカラムに設定し、機器情報の保存を行う
        /// </summary>
        /// <param name="deviceInfo">アクセス先リンク機器情報(メソッド内では参照のみ行う)</param>
        /// <param name="nColNoResult">処理結果を表示するカラム番号</param>
        /// <param name="isSuccess">状態判定用デリゲート</param>
        protected void ApplyResultToDeviceList(DeviceInfoBasic deviceInfo, int nColNoResult, DelegateIsSuccess isSuccess)
        {
            // When called from another thread, the method re-enters itself on the UI thread
            // through Invoke with the same three arguments.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateApplyResultToDeviceList2(ApplyResultToDeviceList), deviceInfo, nColNoResult, isSuccess);
            }
            else
            {
                // A null device is ignored without touching the list.
                if (null == deviceInfo)
                {
                    // 引数エラー時
                    return;
                }
                // Results are matched to rows by IPv4 address as an int key; a result for an
                // address not in the list is dropped.
                if (!this.m_IPv4ListItemHash.ContainsKey(ConvertIp.ToInt(deviceInfo.IpAddress)))
                {
                    // 表示する必要のないデバイスに対して結果が返却された時
                    return;
                }
                ListViewItem lvi = m_IPv4ListItemHash[ConvertIp.ToInt(deviceInfo.IpAddress)];
                // isSuccess judges deviceInfo.Result. Success gives m_OkTextColor and image 1.
                // Failure gives red text and image 2, the marker that CheckErrorTerminatedDevices
                // and GetTargetDeviceInfoCollection(Error) look for.
                if (isSuccess(deviceInfo.Result))
                {
                    lvi.ForeColor = m_OkTextColor;
                    lvi.ImageIndex = 1;
                }
                else
                {
                    // Setting the flag enables the error-devices item the next time the Start
                    // popup opens.
                    this.flagExistErrorTerminatedDevices = true;
                    lvi.ForeColor = Color.Red;
                    lvi.ImageIndex = 2;
                }
                // Columns 3, 4 and 2 (MAC, version, model) are only overwritten with non-empty
                // values, so a result without them keeps what detection wrote.
                if (!string.IsNullOrEmpty(ConvertMAC.ToString(deviceInfo.MacAddr)))
                {
                    lvi.SubItems[3].Text = ConvertMAC.ToString(deviceInfo.MacAddr, "-");
                }
                if (!string.IsNullOrEmpty(deviceInfo.Version))
                {
                    lvi.SubItems[4].Text = deviceInfo.Version;
                }
                if (!string.IsNullOrEmpty(deviceInfo.ModelName))
                {
                    lvi.SubItems[2].Text = deviceInfo.ModelName;
                }
                // ChangeErrorText turns the result into display text. The text goes to the
                // caller-chosen column nColNoResult, which must exist in the row.
                string szResult = ChangeErrorText(deviceInfo.Result);
                lvi.SubItems[nColNoResult].Text = szResult;
                if (null != lvi.Tag)
                {
                // GetType is compared exactly, so only Tags that are precisely DeviceInfoBasic or
                // TargetDeviceInfo get the result copied back. ModelName is not copied in this
                // overload.
                if (typeof(DeviceInfoBasic) == lvi.Tag.GetType() 
                    || typeof(TargetDeviceInfo) == lvi.Tag.GetType())
                {
                    //リストに保持している機器情報へ処理結果を反映する
                            DeviceInfoBasic target;
                            target = (DeviceInfoBasic)lvi.Tag;
                            target.Result = deviceInfo.Result;
                            target.DevType = deviceInfo.DevType;
                            target.ModelNo = deviceInfo.ModelNo;
                            target.MacAddr = deviceInfo.MacAddr;
                            target.Version = deviceInfo.Version;
                            target.SerialNo = deviceInfo.SerialNo;
                    }
                }
                // The MAC map is re-pointed to this row under the result's MAC text, which adds an
                // entry when the MAC is new. Removing first keeps Add from meeting an existing
                // key.
                string szMac = ConvertMAC.ToString(deviceInfo.MacAddr);
                if (null != m_MacListItemHash)
                {
                    if (m_MacListItemHash.ContainsKey(szMac))
                    {
                        m_MacListItemHash.Remove(szMac);
                        m_MacListItemHash.Add(szMac, lvi);
                    }
                    else
                    {
                        m_MacListItemHash.Add(szMac, lvi);
                    }
                }
                // The IP entry is removed and re-added for the same row, so the int key keeps
                // pointing at lvi.
                int nIntIp = ConvertIp.ToInt(deviceInfo.IpAddress.GetAddressBytes());
                if (null != m_IPv4ListItemHash)
                {
                    m_IPv4ListItemHash.Remove(nIntIp);
                    m_IPv4ListItemHash.Add(nIntIp, lvi);
                }
                // Refreshes the model-column icons for every row, not only this one, so the new
                // FailOverState shows at once.
                ShowIconModelColumn();
            }
        }

        /// <summary>
        /// リンク機器の処理結果を指示されたカラムに設定し、機器情報の保存を行う
        /// </summary>
        /// <param name="deviceInfo">アクセス先リンク機器情報(メソッド内では参照のみ行う)</param>
        /// <param name="serialNo">Rec-502HD解析用詳細機種名</param>
        /// <param name="isSuccess">状態判定用デリゲート ※nullは引数エラー</param>
        protected virtual void ApplyResultToDeviceList(DeviceInfoBasic deviceInfo, string serialNo, DelegateIsSuccess isSuccess)
        {
            if (this.InvokeRequired)
            {
                // When called off the UI thread, the method is marshaled through the protected
                // DelegateApplyResultToDeviceList3 with the same arguments.
                this.Invoke(new DelegateApplyResultToDeviceList3(ApplyResultToDeviceList), deviceInfo, serialNo, isSuccess);
            }
            else
            {
                // deviceInfo must not be null: it is dereferenced at once, before any check.
                if (!this.m_IPv4ListItemHash.ContainsKey(ConvertIp.ToInt(deviceInfo.IpAddress)))
                {
                    // 表示する必要のないデバイスに対して結果が返却された時
                    return;
                }
                ListViewItem lvi = m_IPv4ListItemHash[ConvertIp.ToInt(deviceInfo.IpAddress)];
                if (isSuccess(deviceInfo.Result))
                {
                    lvi.ForeColor = m_OkTextColor;
                    lvi.ImageIndex = 1;
                }
                else
                {
                    this.flagExistErrorTerminatedDevices = true;
                    lvi.ForeColor = Color.Red;
                    lvi.ImageIndex = 2;
                }
                // All four columns are written unconditionally, so empty values replace earlier
                // text. Column 5 gets the serialNo argument and column 10 the result text,
                // matching the 11-column layout that CreateListViewByDevInfo builds.
                lvi.SubItems[3].Text = ConvertMAC.ToString(deviceInfo.MacAddr, "-");
                lvi.SubItems[4].Text = deviceInfo.Version;
                lvi.SubItems[2].Text = deviceInfo.ModelName;
                lvi.SubItems[5].Text = serialNo;
                //　「OK」「NG」のうち「NG」の場合「NG」の内容を「Result」フィールドに設定する
                string szResult = ChangeErrorText(deviceInfo.Result);
                lvi.SubItems[10].Text = szResult;
                if (null != lvi.Tag)
                {
                    // A DeviceInfoBasic tag keeps the result's own SerialNo, while a
                    // TargetDeviceInfo tag takes the serialNo argument. Tags of any other exact
                    // type are left untouched.
                    if (typeof(DeviceInfoBasic) == lvi.Tag.GetType())
                    {
                        DeviceInfoBasic target;
                        target = (DeviceInfoBasic)lvi.Tag;
                        target.Result = deviceInfo.Result;
                        target.DevType = deviceInfo.DevType;
                        target.ModelName = deviceInfo.ModelName;
                        target.ModelNo = deviceInfo.ModelNo;
                        target.MacAddr = deviceInfo.MacAddr;
                        target.Version = deviceInfo.Version;
                        target.SerialNo = deviceInfo.SerialNo;
                    }
                    else if (typeof(TargetDeviceInfo) == lvi.Tag.GetType())
                    {
                        TargetDeviceInfo target;
                        target = (TargetDeviceInfo)lvi.Tag;
                        target.Result = deviceInfo.Result;
                        target.DevType = deviceInfo.DevType;
                        target.ModelName = deviceInfo.ModelName;
                        target.ModelNo = deviceInfo.ModelNo;
                        target.MacAddr = deviceInfo.MacAddr;
                        target.Version = deviceInfo.Version;
                        target.SerialNo = serialNo;
                    }
                }
                string szMac = ConvertMAC.ToString(deviceInfo.MacAddr);
                if (null != m_MacListItemHash)
                {
                    if (m_MacListItemHash.ContainsKey(szMac))
                    {
                        m_MacListItemHash.Remove(szMac);
                        m_MacListItemHash.Add(szMac, lvi);
                    }
                    else
                    {
                        m_MacListItemHash.Add(szMac, lvi);
                    }
                }
                // Same re-registration as the other overload: the MAC text and the IPv4 key both
                // end up pointing at this row.
                int nIntIp = ConvertIp.ToInt(deviceInfo.IpAddress.GetAddressBytes());
                if (null != m_IPv4ListItemHash)
                {
                    m_IPv4ListItemHash.Remove(nIntIp);
                    m_IPv4ListItemHash.Add(nIntIp, lvi);
                }
                ShowIconModelColumn();
            }
        }

        /// <summary>
        /// 機器一覧から処理対象のリンク機器情報を取り出す
        /// </summary>
        /// <param name="typ">リンク機器検索手法対象リンク機器の種類</param>
        /// <returns>リンクしているリンク機器の情報</returns>
        protected TargetDeviceInfo[] GetTargetDeviceInfoCollection(TargetDevice typ)
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is marshaled to the UI thread and
                // Invoke's object result is cast back to the array type.
                return (TargetDeviceInfo[])this.Invoke(new DelegateGetTargetDeviceInfoCollection(GetTargetDeviceInfoCollection), typ);
            }
            else
            {
            int nCount = this.lstVwDevices.Items.Count;
            // An empty list returns null rather than an empty array, so callers must check for
            // null.
            if (0 >= nCount)
            {
                return null;
            }

            List<TargetDeviceInfo> target = new List<TargetDeviceInfo>();
                TargetDeviceInfo targetTmp = null;
                for (int i = 0; i < nCount; i++)
                {
                    // All takes every row, CheckedCheckBox skips unchecked rows, and Error skips
                    // rows whose icon is not 2. For example, rows with icons 1, 2, 2 give two
                    // entries for Error.
                    if (TargetDevice.CheckedCheckBox == typ)
                {
                        // チェックボックスにチェックの付いたリンク機器のみを対象に取り出す処理
                    if (false == this.lstVwDevices.Items[i].Checked)
                    {
                        continue;
                    }
                }
                    else if (TargetDevice.Error == typ)
                {
                        // エラーを含むデバイスのみを対象とした取り出し処理
                    if (2 != this.lstVwDevices.Items[i].ImageIndex)
                        {
                            continue;
                        }
                    }
                    // The Tag is cast to TargetDeviceInfo. A Tag of another type throws
                    // InvalidCastException, and a null Tag is added as a null entry.
                    targetTmp = (TargetDeviceInfo)this.lstVwDevices.Items[i].Tag;
                    target.Add(targetTmp);
                }
                // Entries keep the list's current display order, which follows the last sort.
                return target.ToArray();
            }
        }

        /// <summary>
        /// 探知した機器情報から機器登録情報を作成する
        /// </summary>
        /// <param name="Devices">探知した機器情報のハッシュテーブル</param>
        /// <returns>機器登録情報の配列</returns>
        protected DeviceInfoBasic[] DetectDeviceInfoGet(object Devices)
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is marshaled to the UI thread and
                // Invoke's object result is cast back to the record array.
                return (DeviceInfoBasic[])this.Invoke(new DelegateDetectDeviceInfoGet(DetectDeviceInfoGet), Devices);
            }
            else
            {
                Hashtable arrGetInfoList = null;
                // Devices must be a Hashtable whose values are DetectedDeviceInfoCamera. Any other
                // non-null object makes a cast throw InvalidCastException, while null returns null
                // below.
                arrGetInfoList = (Hashtable)Devices;
                DetectedDeviceInfoCamera info = null;
                int nDevType = -1;
                int nModelNo = 0;

                //---レコーダ共通項目
                int nFtp = 21;
                int nTelnet = 23;
                //---

                string[] defUserName = new string[3];
                string[] defPassword = new string[3];

                defUserName[0] = "admin";
                defUserName[1] = "ADMIN";
                defUserName[2] = "manager";
                defPassword[0] = "12345";
                defPassword[1] = "12345";
                defPassword[2] = "manager";

                // The literal defaults above are overwritten at once by DefUserName and
                // DefPassword, so the property arrays decide the accounts.
                defUserName[0] = DefUserName[0];
                defUserName[1] = DefUserName[1];
                defUserName[2] = DefUserName[2];
                defPassword[0] = DefPassword[0];
                defPassword[1] = DefPassword[1];
                defPassword[2] = DefPassword[2];

                DeviceInfoBasic[] changeTarget = null;

                if (null == arrGetInfoList)
                {
                    return null;
                }

                int i = 0;
                // One record is produced per Hashtable entry. Hashtable enumeration order is not
                // defined, so the array order need not match insertion order.
                changeTarget = new DeviceInfoBasic[arrGetInfoList.Count];
                foreach (DictionaryEntry entry in arrGetInfoList)
                {
                    info = (DetectedDeviceInfoCamera)entry.Value;
                    changeTarget[i] = new DeviceInfoBasic();

                    // When ChangeModelNo does not recognize the detected model name, both the type
                    // and the number become -1, which falls into the last account branch below.
                    if (DeviceInfoBasic.ChangeModelNo(info.ModelName, ref nDevType, ref nModelNo))
                    {
                        changeTarget[i].DevType = nDevType;
                        changeTarget[i].ModelNo = nModelNo;
                    }
                    else
                    {
                        changeTarget[i].DevType = -1;
                        changeTarget[i].ModelNo = -1;
                    }
                    // DevType 0 takes its model name from the model number through
                    // ChangeModelNoToModelName with the recorder kind. Every other type keeps the
                    // detected name.
                    if (0 == changeTarget[i].DevType)
                    {
                        string szModelName = string.Empty;
                        DeviceInfoBasic.ChangeModelNoToModelName(eSaDeviceKinds.DEV_TYPE_RECORDER, changeTarget[i].ModelNo, ref szModelName);
                        changeTarget[i].ModelName = szModelName;
                    }
                    else
                    {
                        changeTarget[i].ModelName = info.ModelName;
                    }

                    //---共有オブジェクトからコピー
                    if (changeTarget[i].ModelNo == (int)eSaDevModelNo.REC_DMR_XE300 || DeviceInfoBasic.IsModelRecorderNx((ModelRecorder)Enum.ToObject(typeof(ModelRecorder), changeTarget[i].ModelNo)))
                    {
                        // 暫定対応 No.333332
                        // DMR-XE300はMacAddressを+1する
                        byte cByteMacAddr510 = info.MacAddr[5];
                        // For models matched by the condition above, the last MAC byte is raised
                        // by one. The byte goes into the low byte of a four-byte int, 1 is added,
                        // and only the low byte is kept. With the usual little-endian layout, 0x1A
                        // becomes 0x1B and 0xFF wraps to 0x00.
                        byte[] by = new byte[4];
                        by[0] = cByteMacAddr510;
                        int iV = BitConverter.ToInt32(by, 0);
                        byte[] incrementedBytes = BitConverter.GetBytes(iV + 1);
                        changeTarget[i].MacAddr = info.MacAddr;
                        changeTarget[i].MacAddr[5] = incrementedBytes[0];
                    }
                    else
                    {
                        changeTarget[i].MacAddr = info.MacAddr;
                    }
                    // The account is chosen by DevType: 0 takes pair 1, 4 takes pair 2, and
                    // anything else takes pair 0.
                    if (changeTarget[i].DevType == 0)
                {
                        changeTarget[i].UserName = defUserName[1];
                        changeTarget[i].Password = defPassword[1];
                }
                    else if (changeTarget[i].DevType == 4)
                    {
                        changeTarget[i].UserName = defUserName[2];
                        changeTarget[i].Password = defPassword[2];
                    }
                    else
                    {
                        // 通常よくあるデバイス
                        if (nDevType == 1 && changeTarget[i].ModelNo == 193)  // P2
                        {
                            // 例外処理(PV410/410W/420/420W)
                            changeTarget[i].UserName = defUserName[0];
                            changeTarget[i].Password = defPassword[0];
                        }
                        else
                        {
                            // Same pair as the branch above, so ModelNo 193 ends up with the same
                            // account as the other types.
                            changeTarget[i].UserName = defUserName[0];
                            changeTarget[i].Password = defPassword[0];
                        }
                    }
                    // Only the HTTP port comes from detection; the address is rebuilt as an
                    // IPAddress from the detected integer form.
                    changeTarget[i].HttpPort = info.HttpPortNo;
                    changeTarget[i].IpAddress = new IPAddress(ConvertIp.ToByteArray(info.IpAddr));
                    changeTarget[i].FtpPort = nFtp;
                    changeTarget[i].TelnetPort = nTelnet;
                    // Version and serial start empty. ApplyResultToDeviceList fills them when a
                    // result for this address arrives.
                    changeTarget[i].Version = string.Empty;
                    changeTarget[i].SerialNo = string.Empty;

                    // ShowIconIPAddrColumn draws this HTTPS state as the lock icon when a row's
                    // Tag is a TargetDeviceInfo.
                    changeTarget[i].Https = info.HttpsState;

                    i++;
                }
                return changeTarget;
            }
        }

        /// <summary>
        /// 探知した機器情報を機器一覧へ追加、更新する
        /// </summary>
        /// <param name="devInfos">配下機器情報配列</param>
        protected void AddDetectedInfomations(DeviceInfoBasic[] devInfos)
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is marshaled to the UI thread with the
                // same array; devInfos must not be null.
                this.Invoke(new DelegateAddDetectedInfomations(AddDetectedInfomations), devInfos);
            }
            else
            {
                //---現在のアイテム数
                int nIndex = this.lstVwDevices.Items.Count + 1;
                // nIndex, one past the row count at entry, numbers the rows that are really new,
                // and each such row raises it by one.
                List<DeviceInfoBasic> uniqueInfos = new List<DeviceInfoBasic>();
                string szNewMac = string.Empty;
                string szHold = string.Empty;

                // 配下機器情報配列をチェックして同じMACアドレスは入らないようにする
                for (int i = 0; i < devInfos.Length; i++)
                {
                    szNewMac = ConvertMAC.ToString(devInfos[i].MacAddr);
                    bool bOverWrap = false;
                    // An entry is kept only when no later entry has the same MAC text, so the last
                    // duplicate wins. For example, MACs A, B, A keep B and then A.
                    for (int n = i + 1; n < devInfos.Length; n++)
                    {
                        szHold = ConvertMAC.ToString(devInfos[n].MacAddr);

                        if (string.Compare(szNewMac, szHold) == 0)
                        {
                            bOverWrap = true;
                        }
                    }
                    if (!bOverWrap)
                    {
                        uniqueInfos.Add(devInfos[i]);
                    }
                }
                // From here on only the deduplicated records are merged.
                devInfos = uniqueInfos.ToArray();

                //---現在の数
                int nTargetCount = this.lstVwDevices.Items.Count;

                // 探知した機器をリストに表示する
                int nLoopCnt = 0;
                ListViewItem lvi = null;
                List<ListViewItem> targetList = new List<ListViewItem>();

                //---現在の機器情報取得
                DeviceInfoBasic[] orgTarget = new DeviceInfoBasic[nTargetCount];
                nLoopCnt = 0;
                for (nLoopCnt = 0; nLoopCnt < nTargetCount; nLoopCnt++)
                {
                    // Snapshot of the row Tags in current Items order, taken before any row is
                    // removed. The nCheckCnt+1 used below is a row's position in this snapshot.
                    orgTarget[nLoopCnt] = (DeviceInfoBasic)this.lstVwDevices.Items[nLoopCnt].Tag;
                }
                int nLoopLimit = devInfos.Length;

                for (nLoopCnt = 0; nLoopCnt < nLoopLimit; nLoopCnt++)
                {
                    string newMac = ConvertMAC.ToString(devInfos[nLoopCnt].MacAddr);
                    // Each device is looked up first by MAC text and then by the IPv4 int key.
                    int nIntIp = ConvertIp.ToInt(devInfos[nLoopCnt].IpAddress.GetAddressBytes());
                    // 重複時のリスト一覧の詰め替えをする //
                    if (m_MacListItemHash.ContainsKey(newMac))
                    {
                        // Known MAC: the old row is removed, and a fresh row numbered by its
                        // snapshot position replaces it in both maps. If no snapshot row has that
                        // MAC text, nothing happens for this device.
                        int nCheckCnt = 0;
                        for (; nCheckCnt < nTargetCount; nCheckCnt++)
                        {
                            // MACアドレスが一致している場合のみ行う
                            if (ConvertMAC.ToString(orgTarget[nCheckCnt].MacAddr) == newMac)
                            {
                                lvi = m_MacListItemHash[newMac];
                                this.lstVwDevices.Items.Remove(lvi);
                                lvi = CreateListViewByDevInfo(nCheckCnt + 1, devInfos[nLoopCnt]);
                                targetList.Add(lvi);
                                m_MacListItemHash.Remove(newMac);
                                m_MacListItemHash.Add(newMac, lvi);
                                m_IPv4ListItemHash.Remove(nIntIp);
                                m_IPv4ListItemHash.Add(nIntIp, lvi);
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (m_IPv4ListItemHash.ContainsKey(nIntIp))
                        {
                            // Unknown MAC but known IP: the row already mapped to that address
                            // decides whether this is the same device or a different one.
                            lvi = m_IPv4ListItemHash[nIntIp];
                            //---IP重複が発生しているため、詰め替え処理を行う
                            //SubItemのMacAddrがない場合は、IPAddressで同一機器と判定する
                            if (lvi.SubItems[3].Text.Equals(string.Empty))
                            {
                                // An empty MAC column means the existing row is the same device
                                // seen earlier without a MAC, so it is replaced by snapshot
                                // position as in the MAC case.
                                int nCheckCnt = 0;
                                for (; nCheckCnt < nTargetCount; nCheckCnt++)
                                {
                                    //IPAddressが重複している場合のみ行う
                                    if (ConvertIp.ToInt(orgTarget[nCheckCnt].IpAddress.GetAddressBytes()) == nIntIp)
                                    {
                                        lvi = m_IPv4ListItemHash[nIntIp];
                                        this.lstVwDevices.Items.Remove(lvi);
                                        lvi = CreateListViewByDevInfo(nCheckCnt + 1, devInfos[nLoopCnt]);
                                        targetList.Add(lvi);
                                        m_MacListItemHash.Remove(newMac);
                                        m_MacListItemHash.Add(newMac, lvi);
                                        m_IPv4ListItemHash.Remove(nIntIp);
                                        m_IPv4ListItemHash.Add(nIntIp, lvi);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                //---IPAddess,MacAddrの情報を保持しているので、MacAddrが
                                //機器一覧に存在していない場合は新規扱いにして機器一覧に追加する
                                lvi = CreateListViewByDevInfo(nIndex, devInfos[nLoopCnt]);//新規追加
                                // The row already has a MAC, so this is a different device at that
                                // address. It is added as new and registered only by MAC, which
                                // leaves the IP key on the old row.
                                targetList.Add(lvi);
                                nIndex++;
                                m_MacListItemHash.Add(newMac, lvi);
                            }
                        }
                        else
                        {
                            // Neither the MAC nor the IP is known: the device becomes a new row
                            // registered under both keys.
                            lvi = CreateListViewByDevInfo(nIndex, devInfos[nLoopCnt]);//新規追加
                            targetList.Add(lvi);
                            nIndex++;
                            m_MacListItemHash.Add(newMac, lvi);
                            m_IPv4ListItemHash.Add(nIntIp, lvi);
                        }
                    }
                }
                if (0 < targetList.Count)
                {
                    // Replacement and new rows are appended in one AddRange with ItemChecked
                    // detached, so rows created checked do not each run lstVwDevices_ItemChecked.
                    // The select-all box and the count label are therefore not updated here.
                    this.lstVwDevices.ItemChecked -= eventListViewItemChecked;
                    this.lstVwDevices.Items.AddRange(targetList.ToArray());
                    this.lstVwDevices.ItemChecked += eventListViewItemChecked;
                }

                //---処理完了後アイコン表示
                ShowIconIPAddrColumn();
                // The icons are redrawn after the rows exist, since both methods walk rows by
                // index and read each row's Tag.
                ShowIconModelColumn();
            }
        }
        private delegate void DelegateAddDetectedInfomations(DeviceInfoBasic[] devInfos);

        /// <summary>
        /// 機器一覧のTelnetポート番号表示をクリアする
        /// </summary>
        protected void TelnetPortNoClear()
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is marshaled to the UI thread through
                // Invoke.
                this.Invoke(new DelegateTelnetPortNoClear(TelnetPortNoClear));
            }
            else
            {
                for (int i = 0; i < this.lstVwDevices.Items.Count; i++)
                {
                    // Column 9 holds the Telnet port in the layout that CreateListViewByDevInfo
                    // builds. Every row shows "-" afterwards, and each row needs at least ten
                    // sub-items.
                    this.lstVwDevices.Items[i].SubItems[9].Text = "-";
                }
            }
        }
        private delegate void DelegateTelnetPortNoClear();

        /// <summary>
        /// 機器情報から機器一覧の行を作成する
        /// </summary>
        /// <param name="nIdx">一覧番号</param>
        /// <param name="devInfo">機器情報</param>
        /// <returns>機器一覧の行</returns>
        protected virtual ListViewItem CreateListViewByDevInfo(int nIdx, DeviceInfoBasic devInfo)
        {
            // The format {0,4:D} right-aligns the number in four characters, so 7 becomes three
            // spaces followed by 7, and numbers up to 9999 keep a fixed width.
            ListViewItem lvi = new ListViewItem(string.Format("{0,4:D}", nIdx));
            // The row carries its device: the result, target and detection code read it back from Tag.
            lvi.Tag = devInfo;
            // 有効なIPアドレスの機器のみチェック状態にする
            if (0 == CheckParam.IpValid(ConvertIp.ToInt(devInfo.IpAddress.GetAddressBytes()), 0, 0, 1))
            {
                // Only rows whose address gets result 0 from CheckParam.IpValid start checked, so
                // any other address is not preselected for a CheckedCheckBox run.
                lvi.Checked = true;
            }
            else
            {
                lvi.Checked = false;
            }
            // Sub-items 1 to 10 are IP, model, MAC with "-" separators, version, serial, user, the
            // HTTP, FTP and Telnet ports, and an empty result column. Other methods index
            // positions 2, 3, 4, 5, 9 and 10 directly, so this order must be kept.
            lvi.SubItems.Add(ConvertIp.ToString(devInfo.IpAddress.GetAddressBytes()));
            lvi.SubItems.Add(devInfo.ModelName);
            lvi.SubItems.Add(ConvertMAC.ToString(devInfo.MacAddr, "-"));
            lvi.SubItems.Add(devInfo.Version);
            lvi.SubItems.Add(devInfo.SerialNo);
            lvi.SubItems.Add(devInfo.UserName);
            lvi.SubItems.Add(Convert.ToString(devInfo.HttpPort));
            lvi.SubItems.Add(Convert.ToString(devInfo.FtpPort));
            lvi.SubItems.Add(Convert.ToString(devInfo.TelnetPort));
            lvi.SubItems.Add(string.Empty);
            return lvi;
        }

        /// <summary>
        /// 機器一覧にエラー終了したリンク機器があるかを判定する
        /// </summary>
        /// <returns>エラー終了したリンク機器がある場合true</returns>
        protected bool CheckErrorTerminatedDevices()
        {
            if (this.InvokeRequired)
            {
                // When called from another thread, the call is marshaled to the UI thread and
                // Invoke's object result is unboxed back to bool.
                return (bool)this.Invoke(new DelegateCheckErrorTerminatedDevices(CheckErrorTerminatedDevices));
            }
            else
            {
                bool bExist = false;
                foreach (ListViewItem lstViewItem in this.lstVwDevices.Items)
                {
                    // Image index 2 is the failure marker set by ApplyResultToDeviceList; the scan
                    // stops at the first row showing it, and an empty list gives false.
                    if (2 == lstViewItem.ImageIndex)
                    {
                        bExist = true;
                        break;
                    }
                }
                return bExist;
            }
        }
        private delegate bool DelegateCheckErrorTerminatedDevices();

        /// <summary>
        /// 選択機器数をラベルに表示する
        /// </summary>
        /// <param name="checkedDeviceCount">選択機器数</param>
        protected void ShowSelectedDeviceCount(int checkedDeviceCount)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateShowSelectedDeviceCount(ShowSelectedDeviceCount), checkedDeviceCount);
            }
            else
            {
                // GetWord's text is used as a composite format with the count as {0}. For example,
                // 3 fills in the placeholder of the selected-count word.
                this.lblSelDeviceCnt.Text = string.Format(GetWord((int)eWordIDs.lblNumOfSelectedWithNum), checkedDeviceCount);
            }
        }
        private delegate void DelegateShowSelectedDeviceCount(int checkedDeviceCount);

        /// <summary>
        /// These delegate types exist only to marshal the matching methods through Invoke, so each
        /// signature must match its method exactly.
        /// </summary>
        private delegate void DelegateChangeChkBxSelAll();
        private delegate DeviceInfoBasic[] DelegateDetectDeviceInfoGet(object Devices);
        private delegate TargetDeviceInfo[] DelegateGetTargetDeviceInfoCollection(TargetDevice typ);
        private delegate void DelegateApplyResultToDeviceList2(DeviceInfoBasic deviceInfo, int nColNoResult, DelegateIsSuccess isSuccess);
        /// <summary>
        /// Unlike the other marshaling delegates, this one is protected and is used by the serialNo
        /// overload of ApplyResultToDeviceList.
        /// </summary>
        protected delegate void DelegateApplyResultToDeviceList3(DeviceInfoBasic deviceInfo, string serialNo, DelegateIsSuccess isSuccess);

        #endregion //<<  イベント処理
    }
}
