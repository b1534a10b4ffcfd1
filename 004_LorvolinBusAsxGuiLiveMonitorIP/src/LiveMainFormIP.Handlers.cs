/*
 * Handles the image-area popup menu. Opening copies the selected area's zoom, cropping-frame and
 * installation-method state into the menu checks. Toggling a check pushes the value back to the
 * image area, and the installation-method value is also stored in MaintenanceData. Items that
 * start work elsewhere notify every client in ServerImpl.Clients, and the five face-search items
 * share StartFaceTrackForMenu, differing only in a menu code from 1 to 5 and an operation-log key.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMainFormIP: 画像エリアメニューのイベント
    /// </summary>
    public partial class LiveMainFormIP
    {
        /// <summary>特定人物メニュー：クイック検索</summary>
        private const int PARTICULAR_PERSON_QUICK_SEARCH = 1;
        /// <summary>特定人物メニュー：絞込条件1に設定</summary>
        private const int PARTICULAR_PERSON_SET_FILTER1 = 2;
        /// <summary>特定人物メニュー：絞込条件2に設定</summary>
        private const int PARTICULAR_PERSON_SET_FILTER2 = 3;
        /// <summary>顔検索メニュー：絞込条件1に設定</summary>
        private const int FACE_SEARCH_SET_FILTER1 = 4;
        /// <summary>顔検索メニュー：絞込条件2に設定</summary>
        private const int FACE_SEARCH_SET_FILTER2 = 5;

        /// <summary>
        /// 画像エリアメニューを開く：選択エリアのストリーム・電子ズーム・切り出し枠表示の状態をメニューに反映する
        /// </summary>
        private void cmnImageArea_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Debug, "cmnImageArea_Opening()");
            ChangeStreamControl();
            ImageAreaUC.ElectronicZoomType zoom = uiaImageArea.SelectAreaElectronicZoom;
            // At most one zoom item ends up checked; a zoom value other than these four leaves all
            // four unchecked.
            cmnElectronicZoom1.Checked = zoom == ImageAreaUC.ElectronicZoomType.OneTimes;
            cmnElectronicZoom2.Checked = zoom == ImageAreaUC.ElectronicZoomType.TwoTimes;
            cmnElectronicZoom4.Checked = zoom == ImageAreaUC.ElectronicZoomType.FourTimes;
            cmnElectronicZoom8.Checked = zoom == ImageAreaUC.ElectronicZoomType.EightTimes;
            // The stored values are integers; any nonzero value counts as on.
            cmnCroppingRectDisplayMode.Checked = CroppingComponent.Instance.CroppingRectDisplayMode != 0;
            cmnInstallationMethodDisplay.Checked = MaintenanceData.Instance.InstallationMethodDisplay != 0;
        }

        /// <summary>ポップアップメニューを閉じた：選択枠を描き直す</summary>
        private void mnuPopUp_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Repaints the area once the menu has closed.
            uiaImageArea.Refresh();
        }

        /// <summary>切り出し枠の表示切替</summary>
        private void cmnCroppingRectDisplayMode_CheckedChanged(object sender, EventArgs e)
        {
            // The check state is passed on as 1 or 0.
            uiaImageArea.ChangeCroppingRectDisplayMode(cmnCroppingRectDisplayMode.Checked ? 1 : 0);
        }

        /// <summary>設置方法（魚眼3D）の表示切替：全エリアに反映し、設定に保存する</summary>
        private void cmnInstallationMethodDisplay_CheckedChanged(object sender, EventArgs e)
        {
            int display = cmnInstallationMethodDisplay.Checked ? 1 : 0;
            // Saved before the areas are updated, so the next Opening reads back the same value it
            // shows.
            MaintenanceData.Instance.InstallationMethodDisplay = display;
            uiaImageArea.SetInstallationMethodDisplayForAllAreas(display);
        }

        /// <summary>個別グルーピング登録の開始をメインアプリケーションへ通知する</summary>
        private void cmnIndividualGroupSetting_Click(object sender, EventArgs e)
        {
            APLog.SeqArrowLiveIpToOpe("ClRegIndividualGroupNty");
            // Each connected client is notified; with no clients the click only writes the
            // sequence log.
            foreach (IClient client in ServerImpl.Clients)
            {
                client.ClRegIndividualGroupNty(new ClRegIndividualGroupNtyData());
            }
        }

        /// <summary>PC-MOR枠編集の開始をメインアプリケーションへ通知する</summary>
        private void cmnPcMorRectEdit_Click(object sender, EventArgs e)
        {
            APLog.SeqArrowLiveIpToOpe("ClMorRectEditPrevAreaModeNty");
            foreach (IClient client in ServerImpl.Clients)
            {
                client.ClMorRectEditPrevAreaModeNty();
            }
        }

        /// <summary>
        /// Menu code 1 with its log key; the other four handlers differ only in code and key.
        /// </summary>
        private void cmnParticularPersonQuickSearch_Click(object sender, EventArgs e)
        {
            StartFaceTrackForMenu(PARTICULAR_PERSON_QUICK_SEARCH, "OPE_LOG_PARTICULAR_PERSON_QUICK_SEARCH");
        }

        private void cmnParticularPersonSetFilter1_Click(object sender, EventArgs e)
        {
            StartFaceTrackForMenu(PARTICULAR_PERSON_SET_FILTER1, "OPE_LOG_PARTICULAR_PERSON_SET_FILTER1");
        }

        private void cmnParticularPersonSetFilter2_Click(object sender, EventArgs e)
        {
            StartFaceTrackForMenu(PARTICULAR_PERSON_SET_FILTER2, "OPE_LOG_PARTICULAR_PERSON_SET_FILTER2");
        }

        private void cmnFaceSearchSetFilter1_Click(object sender, EventArgs e)
        {
            StartFaceTrackForMenu(FACE_SEARCH_SET_FILTER1, "OPE_LOG_FACE_SEARCH_SET_FILTER1");
        }

        private void cmnFaceSearchSetFilter2_Click(object sender, EventArgs e)
        {
            StartFaceTrackForMenu(FACE_SEARCH_SET_FILTER2, "OPE_LOG_FACE_SEARCH_SET_FILTER2");
        }

        /// <summary>
        /// 顔検索系メニュー：どのメニューかを画像エリアに渡して顔追跡を始める（結果はメインアプリケーションへ）。
        /// 顔画像選択（cmnFaceImageSelect_Click）と同じ手順。
        /// </summary>
        private void StartFaceTrackForMenu(int menuSelect, string opeLog)
        {
            // Set before StartFaceTrack so the image area knows which of the five menus started
            // tracking.
            uiaImageArea.ParticularPersonMenuSelect = menuSelect;
            APLog.SeqArrowLiveIpToOpe("ClFaceTrackStartNty");
            // Clients are told tracking starts before the image area begins it.
            foreach (IClient client in ServerImpl.Clients)
            {
                client.ClFaceTrackStartNty();
            }
            uiaImageArea.StartFaceTrack();
            // The operation log is written after tracking starts, under the menu's log id.
            OperationLogWriterLap(opeLog, true, true);
        }
    }
}
