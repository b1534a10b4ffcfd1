/*
 * Shows the recording settings of each camera as rows in a details-mode list, with an Edit button
 * that hands control back to the page host. SetPageData reads the rows of PageDataDS. Title rows
 * set the heading and the button text. Column rows add a header and supply a list of strings with
 * one entry per camera. It then builds one list row per camera that has a recording-enabled value
 * and sizes the columns. Clicking Edit raises a page event through the base class instead of
 * editing here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    ///＜summary＞
    ///録画設定カメラリスト一覧ページ
    ///＜/summary＞
    public class PageRecordingSettingListView : PageBaseView
    {

        /// <summary>
        /// InitializeComponent must run before InitializeView, because SetCtrlColors walks
        /// Controls, which stays empty until the designer code adds the panel and label.
        /// </summary>
        public PageRecordingSettingListView()
        {
            InitializeComponent();
            // ページビューの初期化
            InitializeView();
        }

        private void InitializeView()
        {

            // The page's own colors come from application settings and are set before the child
            // controls are recolored.
            BackColor = Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings.Default.ConfigArea_BackColor;
            ForeColor = Lorvolin.Bus.AdminConsole.PropEditorNV.Properties.Settings.Default.ConfigArea_FontColor;

            // ページのコントロール配色を変更
            SetCtrlColors(Controls);

        }

        ///＜summary＞
        ///<para>ページにデータを格納するための処理を記述します</para>
        ///＜/summary＞
        protected override void SetPageData()
        {
            // 各列データ格納用
            List<string> rec_enable_List, change_cam_field_List, aspect_List, disp_fps_List, rec_fps_List, record_List, audio_List;
            // Each list starts empty and is replaced by the Value of its matching row; `as` gives
            // null when that Value is not a List<string>.
            rec_enable_List = new List<string>();
            change_cam_field_List = new List<string>();
            aspect_List = new List<string>();
            disp_fps_List = new List<string>();
            rec_fps_List = new List<string>();
            record_List = new List<string>();
            audio_List = new List<string>();

            // ページデータを格納していく
            // リストを空に
            this.lv_CamList.Items.Clear();
            // Columns are cleared as well as items, so each call rebuilds the headers in the order
            // the rows arrive.
            this.lv_CamList.Columns.Clear();

            foreach (PageDataDS.PageDataDTRow pRow in this.PageDataDS.PageDataDT.Rows)
            {

                // Unrecognized item IDs fall to default and add no column.
                switch ((Define.ITEM_ID)pRow.ItemID)
                {
                    // 画面タイトル
                    case Define.ITEM_ID.RECORDING_SETTING_TITLE:
                        lbl_RecSetting_Title.Text = pRow.Title;
                        break;
                    // カメラ表示
                    case Define.ITEM_ID.RECORDING_SETTING_CAM_DISPLAY:
                        // This column has no value list; its cells are the 1-based camera numbers
                        // built in the loop below.
                        lv_CamList.Columns.Add(pRow.Title);
                        break;
                    // 録画有効
                    case Define.ITEM_ID.RECORDING_SETTING_REC_ENABLE:
                        lv_CamList.Columns.Add(pRow.Title);
                        rec_enable_List = pRow.Value as List<string>;
                        break;
                    // フィールド
                    case Define.ITEM_ID.RECORDING_SETTING_CHANGE_CAM_FIELD:
                        lv_CamList.Columns.Add(pRow.Title);
                        change_cam_field_List = pRow.Value as List<string>;
                        break;
                    // アスペクト
                    case Define.ITEM_ID.RECORDING_SETTING_ASPECT:
                        lv_CamList.Columns.Add(pRow.Title);
                        aspect_List = pRow.Value as List<string>;
                        break;
                    // 表示fps
                    case Define.ITEM_ID.RECORDING_SETTING_DIS_FPS:
                        lv_CamList.Columns.Add(pRow.Title);
                        disp_fps_List = pRow.Value as List<string>;
                        break;
                    // 録画fps
                    case Define.ITEM_ID.RECORDING_SETTING_REC_FPS:
                        lv_CamList.Columns.Add(pRow.Title);
                        rec_fps_List = pRow.Value as List<string>;
                        break;
                    // 録画手法
                    case Define.ITEM_ID.RECORDING_SETTING_RECORD:
                        lv_CamList.Columns.Add(pRow.Title);
                        record_List = pRow.Value as List<string>;
                        break;
                    // 音声
                    case Define.ITEM_ID.RECORDING_SETTING_AUDIO:
                        lv_CamList.Columns.Add(pRow.Title);
                        audio_List = pRow.Value as List<string>;
                        break;
                    // 編集ボタン
                    case Define.ITEM_ID.RECORDING_SETTING_BUTTON_EDIT:
                        btn_Edit.Text = pRow.Title;
                        break;
                    default:
                        break;
                }
            }

            // Indexes 0 to RecCamNum-1 are read from every list, so each list needs at least
            // RecCamNum entries.
            for (int i = 0; i < Define.RecCamNum; i++)
            {

                int camNum = 0;
                // For example, i = 0 gives camera "1".
                camNum = i + 1;

                // カメラユニット番号に何か格納されている場合、ListViewに追加を行う
                if (!string.IsNullOrEmpty(rec_enable_List[i]))
                {
                    // Cell order is fixed here, so headers line up only if the rows arrive in the
                    // same order as the cases above. If entry 2 of the recording-enabled list is
                    // empty, camera 3 is skipped and the numbering shows a gap.
                    string[] item = new string[] { camNum.ToString(), rec_enable_List[i], change_cam_field_List[i], aspect_List[i], disp_fps_List[i], rec_fps_List[i], record_List[i], audio_List[i] };

                    var listViewItem = new ListViewItem(item);
                    lv_CamList.Items.Add(listViewItem);

                }
            }

            // カラムヘッダーのサイズ調整
            foreach (ColumnHeader ch in this.lv_CamList.Columns)
            {
                // A width of -2 makes the ListView size the column to fit its header.
                ch.Width = -2;
            }

        }

        private void btn_Edit_Click(object sender, EventArgs e)
        {
            // The handler only reports the RECORDING_SETTING_ROW control ID; whatever subscribes
            // to the base page event decides what editing follows.
            OnPageBaseViewEvent(new PropEditorNVEventArgs(Define.CTRL_ID.RECORDING_SETTING_ROW));
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, but base.Dispose runs in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchors let the panel and list stretch with the page, while the Edit button stays pinned
        /// to the bottom-right corner.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_CamList = new System.Windows.Forms.Panel();
            this.btn_Edit = new System.Windows.Forms.Button();
            this.lv_CamList = new System.Windows.Forms.ListView();
            this.lbl_RecSetting_Title = new System.Windows.Forms.Label();
            this.pnl_CamList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_CamList
            // 
            this.pnl_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_CamList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_CamList.Controls.Add(this.btn_Edit);
            this.pnl_CamList.Controls.Add(this.lv_CamList);
            this.pnl_CamList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_CamList.Location = new System.Drawing.Point(13, 43);
            this.pnl_CamList.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_CamList.Name = "pnl_CamList";
            this.pnl_CamList.Size = new System.Drawing.Size(675, 345);
            this.pnl_CamList.TabIndex = 61;
            this.pnl_CamList.Tag = "PANEL";
            // 
            // btn_Edit
            // 
            this.btn_Edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Edit.Location = new System.Drawing.Point(565, 315);
            this.btn_Edit.Name = "btn_Edit";
            this.btn_Edit.Size = new System.Drawing.Size(100, 23);
            this.btn_Edit.TabIndex = 1;
            this.btn_Edit.Tag = "BTN";
            this.btn_Edit.Text = "編集";
            this.btn_Edit.UseVisualStyleBackColor = true;
            this.btn_Edit.Click += new System.EventHandler(this.btn_Edit_Click);
            // 
            // lv_CamList
            // 
            this.lv_CamList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_CamList.Location = new System.Drawing.Point(10, 10);
            this.lv_CamList.Margin = new System.Windows.Forms.Padding(10);
            this.lv_CamList.Name = "lv_CamList";
            this.lv_CamList.Size = new System.Drawing.Size(655, 300);
            this.lv_CamList.TabIndex = 0;
            this.lv_CamList.UseCompatibleStateImageBehavior = false;
            this.lv_CamList.View = System.Windows.Forms.View.Details;
            // 
            // lbl_RecSetting_Title
            // 
            this.lbl_RecSetting_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_RecSetting_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_RecSetting_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_RecSetting_Title.Location = new System.Drawing.Point(13, 12);
            this.lbl_RecSetting_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_RecSetting_Title.Name = "lbl_RecSetting_Title";
            this.lbl_RecSetting_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_RecSetting_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_RecSetting_Title.TabIndex = 60;
            this.lbl_RecSetting_Title.Tag = "LABEL";
            this.lbl_RecSetting_Title.Text = "録画設定";
            this.lbl_RecSetting_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecordingSettingListView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_CamList);
            this.Controls.Add(this.lbl_RecSetting_Title);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageRecordingSettingListView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_CamList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnl_CamList;
        private System.Windows.Forms.Button btn_Edit;
        private System.Windows.Forms.ListView lv_CamList;
        private System.Windows.Forms.Label lbl_RecSetting_Title;

    }

}
