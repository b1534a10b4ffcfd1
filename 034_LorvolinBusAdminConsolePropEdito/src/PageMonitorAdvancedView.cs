/*
 * Binds the advanced monitor settings rows to the controls of this page, in both directions.
 * SetPageData walks the page dataset and copies each known item's title and value into its
 * control. GetPageData walks the same rows and writes the control states back. The seventeen
 * split-screen checkboxes share one List<bool> row by fixed index, so both methods must keep the
 * same index order. When the view is built, buttons for layouts needing more cameras than
 * Define.RecCamNum are disabled. While loading, the 4K, mix-rate and re-encoding controls are
 * disabled when their rows are absent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV {
    public partial class PageMonitorAdvancedView : PageBaseView {

        // コンストラクタ
        public PageMonitorAdvancedView() {
            // InitializeComponent has to run first, because InitializeView assigns images and
            // Enabled flags to the controls it creates; reversing the two calls would hit null
            // fields.
            this.InitializeComponent();
            this.InitializeView();
        }

        // AcFormsのプロパティを標準形式にする
        protected override void ApplyStandardFormProperty() {

            // Russian, Italian and French get a font one point below the standard size, and every
            // other language gets the standard size. Both branches pass 500 to
            // SetComboboxProperties, so only the font size differs between them.
            if (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Russian ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Italy ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.France) {
                this.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                this.SetComboboxProperties(this, 500);
            }
            else {
                this.UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
                this.SetComboboxProperties(this, 500);
            }
        }

        // ユーザコントロールの初期化
        private void InitializeView() {

            // Viewの色取得
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            // The colors are assigned to the view itself before SetCtrlColors runs over
            // this.Controls, so the recursive pass has the final values to copy down.
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            // 子ビューへの再帰的呼び出しで、Viewの色を反映させる
            this.SetCtrlColors(this.Controls);

            // Each picture box gets its layout icon from Resource and sits just right of the
            // checkbox with the same suffix. For example, pic_Screen_4 is at x 111 and
            // chk_Screen_4 is at x 90 in the designer layout.
            this.pic_Screen_1.Image = Resource.screen_1;
            this.pic_Screen_4.Image = Resource.screen_4;
            this.pic_Screen_6.Image = Resource.screen_6;
            this.pic_Screen_9.Image = Resource.screen_9;
            this.pic_Screen_16.Image = Resource.screen_16;
            this.pic_Screen_24.Image = Resource.screen_24;
            this.pic_Screen_32.Image = Resource.screen_32;

            this.pic_Screen_Side_1.Image = Resource.screen_Side_1;
            this.pic_Screen_Side_4.Image = Resource.screen_Side_4;
            this.pic_Screen_Side_9.Image = Resource.screen_Side_9;
            this.pic_Screen_Side_12.Image = Resource.screen_Side_12;
            this.pic_Screen_Side_16.Image = Resource.screen_Side_16;

            // 不等分割
            this.pic_Screen_NonEqualDiv_3.Image = Resource.screen_NonEqualDiv_3;
            this.pic_Screen_NonEqualDiv_9.Image = Resource.screen_NonEqualDiv_9;
            this.pic_Screen_NonEqualDiv_16.Image = Resource.screen_NonEqualDiv_16;

            // マルチ映像
            this.pic_Screen_MixRate_3.Image = Resource.screen_MixRate_3;
            this.pic_Screen_MixRate_4.Image = Resource.screen_MixRate_4;

            // 台数を抑止していたら、ボタンを選択できないようにする
            this.chk_Screen_1.Enabled = false;
            // chk_Screen_1 is disabled for any camera count. The nested tests make the disabling
            // cumulative, because each lower threshold is reached only after every higher one has
            // failed. With RecCamNum 10, the 32, 24, 16, Side_16, NonEqualDiv_16 and Side_12
            // buttons are disabled, while 9, 6, Side_9 and NonEqualDiv_9 stay enabled. With 8,
            // those four are disabled too. The 6-way split falls under the below-9 test. Side_1,
            // Side_4, 4, NonEqualDiv_3 and both mix-rate buttons are never touched here. Only
            // Enabled changes, so loading and saving still read and write every Checked value.
            if (Define.RecCamNum < 32) {
                this.chk_Screen_32.Enabled = false;
                this.pic_Screen_32.Enabled = false;
                if (Define.RecCamNum < 24) {
                    this.chk_Screen_24.Enabled = false;
                    this.pic_Screen_24.Enabled = false;
                    if (Define.RecCamNum < 16) {
                        this.chk_Screen_16.Enabled = false;
                        this.pic_Screen_16.Enabled = false;
                        this.chk_Screen_Side_16.Enabled = false;
                        this.pic_Screen_Side_16.Enabled = false;
                        this.chk_Screen_NonEqualDiv_16.Enabled = false;
                        this.pic_Screen_NonEqualDiv_16.Enabled = false;
                        if (Define.RecCamNum < 12) {
                            this.chk_Screen_Side_12.Enabled = false;
                            this.pic_Screen_Side_12.Enabled = false;
                            if (Define.RecCamNum < 9) {
                                this.chk_Screen_6.Enabled = false;
                                this.pic_Screen_6.Enabled = false;
                                this.chk_Screen_9.Enabled = false;
                                this.pic_Screen_9.Enabled = false;
                                this.chk_Screen_Side_9.Enabled = false;
                                this.pic_Screen_Side_9.Enabled = false;
                                this.chk_Screen_NonEqualDiv_9.Enabled = false;
                                this.pic_Screen_NonEqualDiv_9.Enabled = false;

                            }
                        }
                    }
                }
            }
        }

        // ページビューにページデータセットを設定する
        protected override void SetPageData() {
            // Holds the split-screen list taken from the Vo_ModeEnable row. It stays null if no
            // such row exists, and then no checkbox in the split panel is changed.
            List<bool> lstWork = null;

            // for V2.1 4K対応
            Boolean flg_4KMonitor = false;

            // for V2.1 rettermini対応 start （再エンコードをNVPJ内で制御）
            Boolean flg_ReEncoding = false;

            // Each row is dispatched on ItemID, and rows matching no case are skipped. If an
            // ItemID appears twice, the later row overwrites whatever the earlier one set.
            foreach (PageDataDS.PageDataDTRow r in PageDataDS.PageDataDT.Rows) {
                switch (r.ItemID) {
                    // 音声出力カメラ選択
                    case (int)ConfigInterface.ConfigIndex.Vo_Cam_24_Num:
                        this.lbl_AudioOutput.Text = r.Title;
                        this.SetComboData(ref cmb_AudioOutput, r);
                        break;

                    // 全画面表示の操作パネルに表示する画面分割ボタンの選択（タイトル）
                    case (int)ConfigInterface.ConfigIndex.Vo_ModeEnable_Title:
                        this.lbl_SelectScreen_Title.Text = r.Title;
                        break;

                    // 全画面表示の操作パネルに表示する画面分割ボタンの選択（中身）
                    case (int)ConfigInterface.ConfigIndex.Vo_ModeEnable:
                        // r.Value is cast straight to List<bool>, so a different type throws
                        // InvalidCastException. The list needs at least 17 entries: indices 0–6
                        // are the equal splits 1, 4, 6, 9, 16, 24 and 32, indices 7–11 are Side 1,
                        // 4, 9, 12 and 16, indices 12–14 are NonEqualDiv 3, 9 and 16, and indices
                        // 15–16 are MixRate 3 and 4. GetPageData uses the same indices, so any
                        // change must be made in both places.
                        lstWork = (List<bool>)r.Value;

                        chk_Screen_1.Checked = lstWork[0];
                        chk_Screen_4.Checked = lstWork[1];
                        chk_Screen_6.Checked = lstWork[2];
                        chk_Screen_9.Checked = lstWork[3];
                        chk_Screen_16.Checked = lstWork[4];
                        chk_Screen_24.Checked = lstWork[5];
                        chk_Screen_32.Checked = lstWork[6];
                        chk_Screen_Side_1.Checked = lstWork[7];
                        chk_Screen_Side_4.Checked = lstWork[8];
                        chk_Screen_Side_9.Checked = lstWork[9];
                        chk_Screen_Side_12.Checked = lstWork[10];
                        chk_Screen_Side_16.Checked = lstWork[11];
                        chk_Screen_NonEqualDiv_3.Checked = lstWork[12];
                        chk_Screen_NonEqualDiv_9.Checked = lstWork[13];
                        chk_Screen_NonEqualDiv_16.Checked = lstWork[14];
                        chk_Screen_MixRate_3.Checked = lstWork[15];
                        chk_Screen_MixRate_4.Checked = lstWork[16];
                        break;

                    // その他の設定（タイトル）
                    case (int)ConfigInterface.ConfigIndex.Vo_OtherSetup_Title:
                        this.lbl_OtherSetup_Title.Text = r.Title;
                        break;

                    // 1画面表示時のライブ映像を高解像度で表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_HighResol:
                        chk_HighResol.Text = r.Title;
                        this.SetCheckBoxData(ref chk_HighResol, r);
                        break;

                    // 全画面表示時の状態表示パネルと操作表示パネルを自動的に隠す
                    case (int)ConfigInterface.ConfigIndex.Vo_AutoHide:
                        chk_AutoHide.Text = r.Title;
                        this.SetCheckBoxData(ref chk_AutoHide, r);
                        break;

                    // 操作画面表示でアスペクト比が16:9の画像を拡大して表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_StretchImages:
                        chk_StretchImages.Text = r.Title;
                        this.SetCheckBoxData(ref chk_StretchImages, r);
                        break;

                    // ウェブブラウザーの画像を16:9のアスペクト比で表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_WebDisp:
                        chk_WebDisp.Text = r.Title;
                        this.SetCheckBoxData(ref chk_WebDisp, r);
                        break;

                    // サブモニター(HDMI)の電源オフを検出する
                    case (int)ConfigInterface.ConfigIndex.Vo_Detect_PowerOff:
                        chk_DetectPowerOff.Text = r.Title;
                        this.SetCheckBoxData(ref chk_DetectPowerOff, r);
                        break;

                    // モニター(HDMI)非接続時はライブ映像の受信を停止する
                    case (int)ConfigInterface.ConfigIndex.Vo_StopReceiving:
                        chk_StopReceiving.Text = r.Title;
                        this.SetCheckBoxData(ref chk_StopReceiving, r);
                        break;

                    // サブモニター(HDMI)のカメラタイトルを非表示にする
                    case (int)ConfigInterface.ConfigIndex.Vo_HideSubMoni:
                        chk_HideSubMoni.Text = r.Title;
                        this.SetCheckBoxData(ref chk_HideSubMoni, r);
                        break;

                    // V2.1 for 4K
                    case (int)ConfigInterface.ConfigIndex.Vo_DispMode4K:
                        this.chk_4KMonitor.Text = r.Title;
                        this.SetCheckBoxData(ref chk_4KMonitor, r);
                        // The flag only records that the row exists, whatever its value is. The
                        // check after the loop depends on it.
                        flg_4KMonitor = true;
                        break;

                    // V2.1 for rettermini
                    case (int)ConfigInterface.ConfigIndex.Vo_ReEncoding:
                        this.chk_ReEncoding.Text = r.Title;
                        this.SetCheckBoxData(ref chk_ReEncoding, r);
                        flg_ReEncoding = true;
                        break;
                }
            }

            // for V2.1 4K対応
            if (flg_4KMonitor == false) {
                // When no Vo_DispMode4K row arrived, the 4K checkbox and both mix-rate buttons
                // with their pictures are disabled. Mix-rate availability therefore follows the
                // presence of the 4K row, not its checked value. This method only ever sets
                // Enabled to false, so these controls are not re-enabled by a later call that does
                // include the row.
                chk_4KMonitor.Enabled = false;             //NV-3/4対応：マルチ映像追加
                chk_Screen_MixRate_3.Enabled = false;
                pic_Screen_MixRate_3.Enabled = false;
                chk_Screen_MixRate_4.Enabled = false;
                pic_Screen_MixRate_4.Enabled = false;
            }

            // for V2.1 rettermini対応
            if (flg_ReEncoding == false) {
                // Likewise, chk_ReEncoding is disabled when no Vo_ReEncoding row was seen during
                // the loop.
                chk_ReEncoding.Enabled = false;
            }
        }

        // 入力内容を各項目データへ保存
        public override Boolean GetPageData(ref PageDataDS pageDataDS) {
            // Nothing below assigns ret again, so the method returns true for every dataset it
            // completes.
            Boolean ret = true;
            List<bool> lstWork = null;

            // The loop reads the view's own PageDataDS, not the incoming pageDataDS argument. That
            // argument is overwritten at the end with the view's dataset, so the caller receives
            // the same object this loop updated.
            foreach (PageDataDS.PageDataDTRow r in PageDataDS.PageDataDT.Rows) {
                switch (r.ItemID) {
                    // 音声出力カメラ選択
                    case (int)ConfigInterface.ConfigIndex.Vo_Cam_24_Num:
                        r.Value = this.cmb_AudioOutput.GetInternalVal();
                        break;

                    // 全画面表示の操作パネルに表示する画面分割ボタンの選択（中身）
                    case (int)ConfigInterface.ConfigIndex.Vo_ModeEnable:
                        // The existing list is updated in place instead of being replaced, so
                        // r.Value keeps pointing to the List<bool> read in SetPageData. Indices
                        // 0–16 match the order used there. Rows without a case here, such as the
                        // two title rows, are left unchanged.
                        lstWork = (List<bool>)r.Value;
                        lstWork[0] = chk_Screen_1.Checked;
                        lstWork[1] = chk_Screen_4.Checked;
                        lstWork[2] = chk_Screen_6.Checked;
                        lstWork[3] = chk_Screen_9.Checked;
                        lstWork[4] = chk_Screen_16.Checked;
                        lstWork[5] = chk_Screen_24.Checked;
                        lstWork[6] = chk_Screen_32.Checked;
                        lstWork[7] = chk_Screen_Side_1.Checked;
                        lstWork[8] = chk_Screen_Side_4.Checked;
                        lstWork[9] = chk_Screen_Side_9.Checked;
                        lstWork[10] = chk_Screen_Side_12.Checked;
                        lstWork[11] = chk_Screen_Side_16.Checked;
                        lstWork[12] = chk_Screen_NonEqualDiv_3.Checked;
                        lstWork[13] = chk_Screen_NonEqualDiv_9.Checked;
                        lstWork[14] = chk_Screen_NonEqualDiv_16.Checked;
                        lstWork[15] = chk_Screen_MixRate_3.Checked;
                        lstWork[16] = chk_Screen_MixRate_4.Checked;
                        break;

                    // 1画面表示時のライブ映像を高解像度で表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_HighResol:
                        // This checkbox and the ones after it up to Vo_HideSubMoni are stored as
                        // bool. A disabled checkbox still writes back its current Checked state.
                        r.Value = this.chk_HighResol.Checked;
                        break;

                    // 全画面表示時の状態表示パネルと操作表示パネルを自動的に隠す
                    case (int)ConfigInterface.ConfigIndex.Vo_AutoHide:
                        r.Value = this.chk_AutoHide.Checked;
                        break;

                    // 操作画面表示でアスペクト比が16:9の画像を拡大して表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_StretchImages:
                        r.Value = this.chk_StretchImages.Checked;
                        break;

                    // ウェブブラウザーの画像を16:9のアスペクト比で表示する
                    case (int)ConfigInterface.ConfigIndex.Vo_WebDisp:
                        r.Value = this.chk_WebDisp.Checked;
                        break;

                    // サブモニター(HDMI)の電源オフを検出する
                    case (int)ConfigInterface.ConfigIndex.Vo_Detect_PowerOff:
                        r.Value = this.chk_DetectPowerOff.Checked;
                        break;

                    // モニター(HDMI)非接続時はライブ映像の受信を停止する
                    case (int)ConfigInterface.ConfigIndex.Vo_StopReceiving:
                        r.Value = this.chk_StopReceiving.Checked;
                        break;

                    // サブモニター(HDMI)のカメラタイトルを非表示にする
                    case (int)ConfigInterface.ConfigIndex.Vo_HideSubMoni:
                        r.Value = this.chk_HideSubMoni.Checked;
                        break;

                    // V2.1 for 4K
                    case (int)ConfigInterface.ConfigIndex.Vo_DispMode4K:
                        // Unlike the bool items above, this row is stored as int: checked becomes
                        // 1 and unchecked becomes 0. Anything reading Vo_DispMode4K has to expect
                        // an integer.
                        if (this.chk_4KMonitor.Checked) {
                            r.Value = 1;
                        }
                        else {
                            r.Value = 0;
                        }
                        break;

                    // V2.1 for rettermini
                    case (int)ConfigInterface.ConfigIndex.Vo_ReEncoding:
                        // Vo_ReEncoding follows the same int encoding as the 4K row, 1 when
                        // checked and 0 when not.
                        if (this.chk_ReEncoding.Checked) {
                            r.Value = 1;
                        }
                        else {
                            r.Value = 0;
                        }
                        break;
                }
            }

            // The ref argument is replaced with the view's dataset object, so after the call the
            // caller and the view share one instance.
            pageDataDS = this.PageDataDS;
            return ret;
        }

        // 120以上か否か
        public static bool Is_120AndOver(Define.NvRecType type, Define.NvRecVersion version) {
            // Both branches apply the same comparison, so the result depends only on version and
            // not on type. NV300 with V120 returns true, and any type with a version below V120
            // returns false.
            if (type == Define.NvRecType.NV300) {
                if (version >= Define.NvRecVersion.V120) {
                    return true;
                }
            }
            else {
                if (version >= Define.NvRecVersion.V120) {
                    return true;
                }
            }
            return false;
        }
    }
}
