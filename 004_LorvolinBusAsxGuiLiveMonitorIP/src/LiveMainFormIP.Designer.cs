using Lorvolin.Bus.Asx.Gui.LiveMonitorIP;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
	partial class LiveMainFormIP
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region メニュー

		/// <summary>メニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip mnuLiveMainPopUp;

		/// <summary>全画面表示<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuAllScreenToolStripMenuItem;

		/// <summary>情報表示<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuInfomationToolStripMenuItem;

		/// <summary>グループ情報<-情報表示<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuInfomationGroupToolStripMenuItem;

		/// <summary>カメラ情報<-情報表示<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuInfomationCameraToolStripMenuItem;

		/// <summary>グループ変更<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuGroupChangToolStripMenuItem;

		/// <summary>シーケンス変更<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuSequenceChangToolStripMenuItem;

		/// <summary>シーケンス開始/停止<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuSequenceStartStopToolStripMenuItem;

		/// <summary>全てクリア<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuAllScreenClearToolStripMenuItem;

		/// <summary>クローズ<-メニュー</summary>
		private System.Windows.Forms.ToolStripSeparator mnuCloseEndSeparator;

		/// <summary>終了<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuEndToolStripMenuItem;

		#endregion

		#region PopUpメニュー

		/// <summary>PopUpメニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip mnuPopUp;

		/// <summary>全画面表示<-PopUpメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuFullScreenToolStripMenuItem;

		/// <summary>クローズ<-PopUpメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuCloseToolStripMenuItem;

		/// <summary>終了<-PopUpメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem mnuExitToolStripMenuItem;

		#endregion

		#region コンテキストメニュー

		/// <summary>静止画表示エリアメニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip cmnImageArea;

		/// <summary>静止画保存<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnStillPicturePreservation;

		/// <summary>電子ズーム<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom;

		/// <summary>ストリーム制御<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControl;

		/// <summary>プライバシーガード<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnPrivacyGuard;

		/// <summary>再生ダウンロード<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnCroppingRectDisplayMode;
		private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom1;
		private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom2;
		private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom4;
		private System.Windows.Forms.ToolStripMenuItem cmnElectronicZoom8;
		private System.Windows.Forms.ToolStripMenuItem cmnFaceImageSelect;
		private System.Windows.Forms.ToolStripMenuItem cmnFaceSearchSetFilter1;
		private System.Windows.Forms.ToolStripMenuItem cmnFaceSearchSetFilter2;
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode1PTZ;
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode4PTZ;
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecodeDoublePanorama;
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecodeFishEye;
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecodePanorama;
		private System.Windows.Forms.ToolStripSeparator cmnImageAreaSep1;
		private System.Windows.Forms.ToolStripSeparator cmnImageAreaSep2;
		private System.Windows.Forms.ToolStripMenuItem cmnIndividualGroupSetting;
		private System.Windows.Forms.ToolStripMenuItem cmnInstallationMethodDisplay;
		private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonQuickSearch;
		private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonSetFilter1;
		private System.Windows.Forms.ToolStripMenuItem cmnParticularPersonSetFilter2;
		private System.Windows.Forms.ToolStripMenuItem cmnPcMorRectEdit;
		private System.Windows.Forms.ToolStripMenuItem cmnPrint;
		private System.Windows.Forms.ToolStripMenuItem cmnPrivacyGuardOff;
		private System.Windows.Forms.ToolStripMenuItem cmnPrivacyGuardOn;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationDoublePanorama0;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationDoublePanorama180;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationPanoramaInitial;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationPanoramaL1;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationPanoramaL30;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationPanoramaR1;
		private System.Windows.Forms.ToolStripMenuItem cmnRotationPanoramaR30;
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControl1;
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControl2;
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControl3;
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControl4;
		private System.Windows.Forms.ToolStripMenuItem cmnStreamControlorg;
		private System.Windows.Forms.ToolStripMenuItem mnuAlarmModeCancelToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame;
		private System.Windows.Forms.ToolStripMenuItem mnuAvmdFrame2;
		private System.Windows.Forms.ToolStripMenuItem mnuAvmdInfo;
		private System.Windows.Forms.ToolStripMenuItem mnuAvmdTraceLine;
		private System.Windows.Forms.ToolStripMenuItem mnuEvMode;
		private System.Windows.Forms.ToolStripMenuItem mnuFaceFrame;
		private System.Windows.Forms.ToolStripMenuItem mnuMenuPanel;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotation;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationDoublePanorama0;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationDoublePanorama180;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationPanoramaInitial;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationPanoramaL1;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationPanoramaL30;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationPanoramaR1;
		private System.Windows.Forms.ToolStripMenuItem mnuPopUpRotationPanoramaR30;
		private System.Windows.Forms.Timer msgTimerPrint;
		private System.Windows.Forms.Timer msgTimerstillPicture;
		private System.Windows.Forms.PictureBox picDummyScreen;
		private System.Windows.Forms.Timer tmrImageUpdate;
		private Lorvolin.Bus.Asx.FW.Account.UIPermissionController uiPermissionController1;
		private System.Windows.Forms.ToolStripMenuItem cmnDownload;

		/// <summary>クイックダウンロード<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnQuickDownload;

		/// <summary>全画面ダウンロード<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnQuickDownloadAll;

		/// <summary>全画面表示<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnAllScreenStripMenuItem;

		/// <summary>魚眼展開<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDecode;

		/// <summary>魚眼表示<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnFishEyeDisplay;

		/// <summary>クリア<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnClear;

		/// <summary>ロックオン<-静止画表示エリアメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnLockOn;

        /// <summary>全画面クリア<-静止画表示エリアメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnAllScreenClearToolStripMenuItem;

        /// <summary>自動回転<-静止画表示エリアメニュー</summary>
        private System.Windows.Forms.ToolStripMenuItem cmnRotation;

		/// <summary>音量メニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip cmnVolume;

		/// <summary>音量(+3db)<-メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnVolumeUp;

		/// <summary>音量(Normal)<-音量メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnVolumeNormal;

		/// <summary>音量(-3db)<-音量メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnVolumeDown;

		/// <summary>機器一覧メニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip cmnEquipment;

		/// <summary>新規ブラウザ起動<-機器一覧メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnEquipmentStartBrowser;

		/// <summary>区切示線<-機器一覧メニュー</summary>
		private System.Windows.Forms.ToolStripSeparator cmnEquipmentSeparator;

		/// <summary>機器アイコンもとに戻すメニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnEquipmentResetIcon;

		/// <summary>検索結果メニューストリップ</summary>
		private System.Windows.Forms.ContextMenuStrip cmnSearchResult;

		/// <summary>グループに表示<-検索結果メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnSearchResultGroupPlay;

		/// <summary>再生画像ダウンロード<-検索結果メニュー</summary>
		private System.Windows.Forms.ToolStripMenuItem cmnSearchResultDownload;

		#endregion

		#region Lorvolin.Bus.Asx.Gui.LiveMonitor.LiveMainFormVariable

		/// <summary>メニュー</summary>
		private ILiveMainFormIP.MenuItems menuItems;

		/// <summary>情報表示[グループ情報]メニュー</summary>
		private ILiveMainFormIP.InformationGroupMenuItems informationGroupMenuItems;

		/// <summary>情報表示[カメラ情報]メニュー</summary>
		private ILiveMainFormIP.InformationCameraMenuItems informationCameraMenuItems;

		#endregion

		#region メニュー表示項目of吹き出しメニュー

		/// <summary>機器アイコン上で「マウス右クリック」の時に表示する<br/>吹き出しメニュー項目：新規ブラウザ起動</summary>
		private RefreshControl.PopupOwnerControl popmenuItem_newBrowserEquipment;

		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナにより生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveMainFormIP));
            this.mnuLiveMainPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGroupChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceChangToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSequenceStartStopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuInfomationCameraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdFrame2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAvmdTraceLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlarmModeCancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAllScreenClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnAllScreenClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uiaImageArea = new Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC();
            this.picDummyScreen = new System.Windows.Forms.PictureBox();
            this.msgTimerstillPicture = new System.Windows.Forms.Timer(this.components);
            this.cmnImageArea = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnStillPicturePreservation = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFaceImageSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnParticularPersonQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnParticularPersonSetFilter1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnParticularPersonSetFilter2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFaceSearchSetFilter1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFaceSearchSetFilter2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnElectronicZoom8 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControl = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControl1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControl2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControl3 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControl4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnStreamControlorg = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPrivacyGuard = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPrivacyGuardOff = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPrivacyGuardOn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnQuickDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnQuickDownloadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnLockOn = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecode = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecodeFishEye = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecode1PTZ = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecode4PTZ = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecodePanorama = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDecodeDoublePanorama = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFishEyeDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationPanoramaR1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationPanoramaR30 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationPanoramaL1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationPanoramaL30 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationPanoramaInitial = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationDoublePanorama0 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnRotationDoublePanorama180 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnFaceImageSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnClear = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolume = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnVolumeUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnVolumeDown = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnEquipment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnEquipmentStartBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnEquipmentSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.cmnEquipmentResetIcon = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSearchResult = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnSearchResultGroupPlay = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSearchResultDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuCloseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationPanoramaR1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationPanoramaR30 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationPanoramaL1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationPanoramaL30 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationPanoramaInitial = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationDoublePanorama0 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPopUpRotationDoublePanorama180 = new System.Windows.Forms.ToolStripMenuItem();
            this.uiPermissionController1 = new Lorvolin.Bus.Asx.FW.Account.UIPermissionController(this.components);
            this.msgTimerPrint = new System.Windows.Forms.Timer(this.components);
            this.tmrImageUpdate = new System.Windows.Forms.Timer(this.components);
            this.msgTimerstillErrorMessage = new System.Windows.Forms.Timer(this.components);
            this.mnuFullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnAllScreenStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPcMorRectEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMenuPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaceFrame = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEvMode = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnImageAreaSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnImageAreaSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnCroppingRectDisplayMode = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnIndividualGroupSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnInstallationMethodDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLiveMainPopUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).BeginInit();
            this.cmnImageArea.SuspendLayout();
            this.cmnVolume.SuspendLayout();
            this.cmnEquipment.SuspendLayout();
            this.cmnSearchResult.SuspendLayout();
            this.mnuPopUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuLiveMainPopUp
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuLiveMainPopUp, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuLiveMainPopUp, false);
            this.mnuLiveMainPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGroupChangToolStripMenuItem,
            this.mnuSequenceChangToolStripMenuItem,
            this.mnuSequenceStartStopToolStripMenuItem,
            this.mnuInfomationToolStripMenuItem,
            this.mnuMenuPanel,
            this.mnuFaceFrame,
            this.mnuEvMode,
            this.mnuAvmdInfo,
            this.mnuAlarmModeCancelToolStripMenuItem,
            this.mnuAllScreenToolStripMenuItem,
            this.mnuAllScreenClearToolStripMenuItem,
            this.mnuEndToolStripMenuItem});
            this.mnuLiveMainPopUp.Name = "mnuLiveMain";
            resources.ApplyResources(this.mnuLiveMainPopUp, "mnuLiveMainPopUp");
            this.mnuLiveMainPopUp.Opening += new System.ComponentModel.CancelEventHandler(this.mnuLiveMainPopUp_Opening);
            // 
            // mnuGroupChangToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuGroupChangToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuGroupChangToolStripMenuItem, false);
            this.mnuGroupChangToolStripMenuItem.Name = "mnuGroupChangToolStripMenuItem";
            resources.ApplyResources(this.mnuGroupChangToolStripMenuItem, "mnuGroupChangToolStripMenuItem");
            // 
            // mnuSequenceChangToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceChangToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceChangToolStripMenuItem, false);
            this.mnuSequenceChangToolStripMenuItem.Name = "mnuSequenceChangToolStripMenuItem";
            resources.ApplyResources(this.mnuSequenceChangToolStripMenuItem, "mnuSequenceChangToolStripMenuItem");
            // 
            // mnuSequenceStartStopToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuSequenceStartStopToolStripMenuItem, "");
            resources.ApplyResources(this.mnuSequenceStartStopToolStripMenuItem, "mnuSequenceStartStopToolStripMenuItem");
            this.uiPermissionController1.SetIsManageTarget(this.mnuSequenceStartStopToolStripMenuItem, false);
            this.mnuSequenceStartStopToolStripMenuItem.Name = "mnuSequenceStartStopToolStripMenuItem";
            this.mnuSequenceStartStopToolStripMenuItem.Click += new System.EventHandler(this.mnuSequenceStartStopToolStripMenuItem_Click);
            // 
            // mnuInfomationToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationToolStripMenuItem, "");
            this.mnuInfomationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuInfomationGroupToolStripMenuItem,
            this.mnuInfomationCameraToolStripMenuItem});
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationToolStripMenuItem, false);
            this.mnuInfomationToolStripMenuItem.Name = "mnuInfomationToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationToolStripMenuItem, "mnuInfomationToolStripMenuItem");
            // 
            // mnuInfomationGroupToolStripMenuItem
            // 
            this.mnuInfomationGroupToolStripMenuItem.Checked = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckOnClick = true;
            this.mnuInfomationGroupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationGroupToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationGroupToolStripMenuItem, false);
            this.mnuInfomationGroupToolStripMenuItem.Name = "mnuInfomationGroupToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationGroupToolStripMenuItem, "mnuInfomationGroupToolStripMenuItem");
            this.mnuInfomationGroupToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationGroupToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationGroupToolStripMenuItem_Click);
            // 
            // mnuInfomationCameraToolStripMenuItem
            // 
            this.mnuInfomationCameraToolStripMenuItem.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuInfomationCameraToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuInfomationCameraToolStripMenuItem, false);
            this.mnuInfomationCameraToolStripMenuItem.Name = "mnuInfomationCameraToolStripMenuItem";
            resources.ApplyResources(this.mnuInfomationCameraToolStripMenuItem, "mnuInfomationCameraToolStripMenuItem");
            this.mnuInfomationCameraToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_CheckStateChanged);
            this.mnuInfomationCameraToolStripMenuItem.Click += new System.EventHandler(this.mnuInfomationCameraToolStripMenuItem_Click);
            // 
            // mnuAvmdInfo
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdInfo, "");
            this.mnuAvmdInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAvmdFrame,
            this.mnuAvmdFrame2,
            this.mnuAvmdTraceLine});
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdInfo, false);
            this.mnuAvmdInfo.Name = "mnuAvmdInfo";
            resources.ApplyResources(this.mnuAvmdInfo, "mnuAvmdInfo");
            // 
            // mnuAvmdFrame
            // 
            this.mnuAvmdFrame.Checked = true;
            this.mnuAvmdFrame.CheckOnClick = true;
            this.mnuAvmdFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame, false);
            this.mnuAvmdFrame.Name = "mnuAvmdFrame";
            resources.ApplyResources(this.mnuAvmdFrame, "mnuAvmdFrame");
            this.mnuAvmdFrame.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame_CheckedChanged);
            // 
            // mnuAvmdFrame2
            // 
            this.mnuAvmdFrame2.Checked = true;
            this.mnuAvmdFrame2.CheckOnClick = true;
            this.mnuAvmdFrame2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdFrame2, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdFrame2, false);
            this.mnuAvmdFrame2.Name = "mnuAvmdFrame2";
            resources.ApplyResources(this.mnuAvmdFrame2, "mnuAvmdFrame2");
            this.mnuAvmdFrame2.CheckedChanged += new System.EventHandler(this.mnuAvmdFrame2_CheckedChanged);
            // 
            // mnuAvmdTraceLine
            // 
            this.mnuAvmdTraceLine.Checked = true;
            this.mnuAvmdTraceLine.CheckOnClick = true;
            this.mnuAvmdTraceLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAvmdTraceLine, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAvmdTraceLine, false);
            this.mnuAvmdTraceLine.Name = "mnuAvmdTraceLine";
            resources.ApplyResources(this.mnuAvmdTraceLine, "mnuAvmdTraceLine");
            this.mnuAvmdTraceLine.CheckedChanged += new System.EventHandler(this.mnuAvmdTraceLine_CheckedChanged);
            // 
            // mnuAlarmModeCancelToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAlarmModeCancelToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAlarmModeCancelToolStripMenuItem, false);
            this.mnuAlarmModeCancelToolStripMenuItem.Name = "mnuAlarmModeCancelToolStripMenuItem";
            resources.ApplyResources(this.mnuAlarmModeCancelToolStripMenuItem, "mnuAlarmModeCancelToolStripMenuItem");
            this.mnuAlarmModeCancelToolStripMenuItem.Click += new System.EventHandler(this.mnuAlarmModeCancelToolStripMenuItem_Click);
            // 
            // mnuAllScreenToolStripMenuItem
            // 
            this.mnuAllScreenToolStripMenuItem.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenToolStripMenuItem, false);
            this.mnuAllScreenToolStripMenuItem.Name = "mnuAllScreenToolStripMenuItem";
            resources.ApplyResources(this.mnuAllScreenToolStripMenuItem, "mnuAllScreenToolStripMenuItem");
            this.mnuAllScreenToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_CheckStateChanged);
            this.mnuAllScreenToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
            // 
            // mnuAllScreenClearToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuAllScreenClearToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuAllScreenClearToolStripMenuItem, false);
            this.mnuAllScreenClearToolStripMenuItem.Name = "mnuAllScreenClearToolStripMenuItem";
            resources.ApplyResources(this.mnuAllScreenClearToolStripMenuItem, "mnuAllScreenClearToolStripMenuItem");
            this.mnuAllScreenClearToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenClearToolStripMenuItem_Click);
            // 
            // cmnAllScreenClearToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnAllScreenClearToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnAllScreenClearToolStripMenuItem, false);
            this.cmnAllScreenClearToolStripMenuItem.Name = "cmnAllScreenClearToolStripMenuItem";
            resources.ApplyResources(this.cmnAllScreenClearToolStripMenuItem, "cmnAllScreenClearToolStripMenuItem");
            this.cmnAllScreenClearToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenClearToolStripMenuItem_Click);
            // 
            // mnuEndToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuEndToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuEndToolStripMenuItem, false);
            this.mnuEndToolStripMenuItem.Name = "mnuEndToolStripMenuItem";
            resources.ApplyResources(this.mnuEndToolStripMenuItem, "mnuEndToolStripMenuItem");
            this.mnuEndToolStripMenuItem.Click += new System.EventHandler(this.mnuEndToolStripMenuItem_Click);
            // 
            // uiaImageArea
            // 
            resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
            this.uiaImageArea.AreaPosition = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaPositionType.Center;
            this.uiaImageArea.AudioAreaStop = 0;
            this.uiaImageArea.AvmdAreaMode = 0;
            this.uiaImageArea.AvmdFrameColorAfter = 0;
            this.uiaImageArea.AvmdFrameColorBefore = 0;
            this.uiaImageArea.AvmdFrameConfigIdCategory = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AvmdFrameConfigIdCategoryType.BlackText;
            this.uiaImageArea.AvmdFrameSize = 0;
            this.uiaImageArea.AvmdFrameValid = 0;
            this.uiaImageArea.AvmdTraceLineColor = 0;
            this.uiaImageArea.AvmdTraceLineSize = 0;
            this.uiaImageArea.BackColor = System.Drawing.Color.Black;
            this.uiaImageArea.CameraTextPosition = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.CameraTextPositionType.TopLeft;
            this.uiaImageArea.ClickScreenChanges = false;
            this.uiPermissionController1.SetCommandCategoryName(this.uiaImageArea, "");
            this.uiaImageArea.DateFormat = Lorvolin.Bus.Asx.FW.DateLib.AsDateFormat.Iso8601_EUR;
            this.uiaImageArea.ImageDisplayMethod = 0;
            this.uiPermissionController1.SetIsManageTarget(this.uiaImageArea, false);
            this.uiaImageArea.MarkerModeArea = 0;
            this.uiaImageArea.MarkerSize1 = 0;
            this.uiaImageArea.MarkerSize16 = 0;
            this.uiaImageArea.MarkerSize4 = 0;
            this.uiaImageArea.MarkerSize6 = 0;
            this.uiaImageArea.MarkerSize9 = 0;
            this.uiaImageArea.Monitor = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType.Live;
            this.uiaImageArea.Mute = 0;
            this.uiaImageArea.Name = "uiaImageArea";
            this.uiaImageArea.ParentImageCount = 1;
            this.uiaImageArea.PlayState = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.Live;
            this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.Playtime")));
            this.uiaImageArea.ProcNo = 0;
            this.uiaImageArea.SelectAreaElectronicZoom = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ElectronicZoomType.OneTimes;
            this.uiaImageArea.SelectFrame = false;
            this.uiaImageArea.SelectFrame_NoRefresh = false;
            this.uiaImageArea.Sequence = false;
            this.uiaImageArea.ShareMemMutex = null;
            this.uiaImageArea.SmoothFastPlayModeReg = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.SmoothFastPlayModeRegType.Smooth1;
            this.uiaImageArea.SmoothFastPlaySkipModeReg = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.SmoothFastPlaySkipModeRegType.ImageAll;
            this.uiaImageArea.TraceLineTime = 0;
            this.uiaImageArea.TraceLineValid = 0;
            this.uiaImageArea.Volume = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.VolumeReg.Normal;
            this.uiaImageArea.AreaModeChange += new Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.NumberOfAreaChange(this.uiaImageArea_AreaModeChange);
            this.uiaImageArea.AreaPanTiltClick += new Lorvolin.Bus.Asx.Logic.Equipments.ImageClickEventHandler(this.uiaImageArea_AreaPanTiltClick);
            this.uiaImageArea.SelectAreaChanging += new System.EventHandler(this.uiaImageArea_SelectAreaChanging);
            this.uiaImageArea.AreaDragAndZoom += new Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaDragAndZoomDelegate(this.uiaImageArea_DragAndZoom);
            this.uiaImageArea.FixedAreaDragAndZoom += new Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.FixedAreaDragAndZoomDelegate(this.uiaImageArea_FixedDragAndZoom);
            this.uiaImageArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.uiaImageArea_MouseDown);
            this.uiaImageArea.AreaClick += new System.EventHandler(this.uiaImageArea_AreaClick);
            // 
            // picDummyScreen
            // 
            this.picDummyScreen.BackColor = System.Drawing.Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.picDummyScreen, "");
            this.uiPermissionController1.SetIsManageTarget(this.picDummyScreen, false);
            resources.ApplyResources(this.picDummyScreen, "picDummyScreen");
            this.picDummyScreen.Name = "picDummyScreen";
            this.picDummyScreen.TabStop = false;
            // 
            // cmnImageArea
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnImageArea, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnImageArea, false);
            this.cmnImageArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnStillPicturePreservation,
            this.cmnPrint,
            this.cmnImageAreaSep1,
            this.cmnFaceImageSelect,
            this.cmnParticularPersonQuickSearch,
            this.cmnParticularPersonSetFilter1,
            this.cmnParticularPersonSetFilter2,
            this.cmnFaceSearchSetFilter1,
            this.cmnFaceSearchSetFilter2,
            this.cmnImageAreaSep2,
            this.cmnElectronicZoom,
            this.cmnStreamControl,
            this.cmnPrivacyGuard,
            this.cmnDownload,
            this.cmnQuickDownload,
            this.cmnQuickDownloadAll,
            this.cmnLockOn,
            this.cmnInstallationMethodDisplay,
            this.cmnFishEyeDecode,
            this.cmnFishEyeDisplay,
            this.cmnCroppingRectDisplayMode,
            this.cmnPcMorRectEdit,
            this.cmnIndividualGroupSetting,
            this.cmnAllScreenStripMenuItem,
            this.cmnRotation,
            this.cmnClear,
            this.cmnAllScreenClearToolStripMenuItem});
            this.cmnImageArea.Name = "cmnImageArea";
            resources.ApplyResources(this.cmnImageArea, "cmnImageArea");
            this.cmnImageArea.Opening += new System.ComponentModel.CancelEventHandler(this.cmnImageArea_Opening);
            // 
            // cmnStillPicturePreservation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStillPicturePreservation, "print");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStillPicturePreservation, true);
            this.cmnStillPicturePreservation.Name = "cmnStillPicturePreservation";
            resources.ApplyResources(this.cmnStillPicturePreservation, "cmnStillPicturePreservation");
            this.cmnStillPicturePreservation.Click += new System.EventHandler(this.cmnStillPicturePreservation_Click);
            // 
            // cmnPrint
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnPrint, "print");
            this.uiPermissionController1.SetIsManageTarget(this.cmnPrint, true);
            this.cmnPrint.Name = "cmnPrint";
            resources.ApplyResources(this.cmnPrint, "cmnPrint");
            this.cmnPrint.Click += new System.EventHandler(this.cmnPrint_Click);
            // 
            // cmnParticularPersonQuickSearch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonQuickSearch, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonQuickSearch, false);
            this.cmnParticularPersonQuickSearch.Name = "cmnParticularPersonQuickSearch";
            resources.ApplyResources(this.cmnParticularPersonQuickSearch, "cmnParticularPersonQuickSearch");
            this.cmnParticularPersonQuickSearch.Click += new System.EventHandler(this.cmnParticularPersonQuickSearch_Click);
            // 
            // cmnParticularPersonSetFilter1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonSetFilter1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonSetFilter1, false);
            this.cmnParticularPersonSetFilter1.Name = "cmnParticularPersonSetFilter1";
            resources.ApplyResources(this.cmnParticularPersonSetFilter1, "cmnParticularPersonSetFilter1");
            this.cmnParticularPersonSetFilter1.Click += new System.EventHandler(this.cmnParticularPersonSetFilter1_Click);
            // 
            // cmnParticularPersonSetFilter2
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnParticularPersonSetFilter2, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnParticularPersonSetFilter2, false);
            this.cmnParticularPersonSetFilter2.Name = "cmnParticularPersonSetFilter2";
            resources.ApplyResources(this.cmnParticularPersonSetFilter2, "cmnParticularPersonSetFilter2");
            this.cmnParticularPersonSetFilter2.Click += new System.EventHandler(this.cmnParticularPersonSetFilter2_Click);
            // 
            // cmnFaceSearchSetFilter1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceSearchSetFilter1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFaceSearchSetFilter1, false);
            this.cmnFaceSearchSetFilter1.Name = "cmnFaceSearchSetFilter1";
            resources.ApplyResources(this.cmnFaceSearchSetFilter1, "cmnFaceSearchSetFilter1");
            this.cmnFaceSearchSetFilter1.Click += new System.EventHandler(this.cmnFaceSearchSetFilter1_Click);
            // 
            // cmnFaceSearchSetFilter2
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceSearchSetFilter2, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFaceSearchSetFilter2, false);
            this.cmnFaceSearchSetFilter2.Name = "cmnFaceSearchSetFilter2";
            resources.ApplyResources(this.cmnFaceSearchSetFilter2, "cmnFaceSearchSetFilter2");
            this.cmnFaceSearchSetFilter2.Click += new System.EventHandler(this.cmnFaceSearchSetFilter2_Click);
            // 
            // cmnElectronicZoom
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom, "");
            this.cmnElectronicZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnElectronicZoom1,
            this.cmnElectronicZoom2,
            this.cmnElectronicZoom4,
            this.cmnElectronicZoom8});
            this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom, false);
            this.cmnElectronicZoom.Name = "cmnElectronicZoom";
            resources.ApplyResources(this.cmnElectronicZoom, "cmnElectronicZoom");
            // 
            // cmnElectronicZoom1
            // 
            this.cmnElectronicZoom1.Checked = true;
            this.cmnElectronicZoom1.CheckOnClick = true;
            this.cmnElectronicZoom1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom1, false);
            this.cmnElectronicZoom1.Name = "cmnElectronicZoom1";
            resources.ApplyResources(this.cmnElectronicZoom1, "cmnElectronicZoom1");
            this.cmnElectronicZoom1.Click += new System.EventHandler(this.cmnElectronicZoom1_Click);
            // 
            // cmnElectronicZoom2
            // 
            this.cmnElectronicZoom2.Checked = true;
            this.cmnElectronicZoom2.CheckOnClick = true;
            this.cmnElectronicZoom2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom2, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom2, false);
            this.cmnElectronicZoom2.Name = "cmnElectronicZoom2";
            resources.ApplyResources(this.cmnElectronicZoom2, "cmnElectronicZoom2");
            this.cmnElectronicZoom2.Click += new System.EventHandler(this.cmnElectronicZoom2_Click);
            // 
            // cmnElectronicZoom4
            // 
            this.cmnElectronicZoom4.Checked = true;
            this.cmnElectronicZoom4.CheckOnClick = true;
            this.cmnElectronicZoom4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom4, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom4, false);
            this.cmnElectronicZoom4.Name = "cmnElectronicZoom4";
            resources.ApplyResources(this.cmnElectronicZoom4, "cmnElectronicZoom4");
            this.cmnElectronicZoom4.Click += new System.EventHandler(this.cmnElectronicZoom4_Click);
            // 
            // cmnElectronicZoom8
            // 
            this.cmnElectronicZoom8.Checked = true;
            this.cmnElectronicZoom8.CheckOnClick = true;
            this.cmnElectronicZoom8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnElectronicZoom8, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnElectronicZoom8, false);
            this.cmnElectronicZoom8.Name = "cmnElectronicZoom8";
            resources.ApplyResources(this.cmnElectronicZoom8, "cmnElectronicZoom8");
            this.cmnElectronicZoom8.Click += new System.EventHandler(this.cmnElectronicZoom8_Click);
            // 
            // cmnStreamControl
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControl, "");
            this.cmnStreamControl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnStreamControl1,
            this.cmnStreamControl2,
            this.cmnStreamControl3,
            this.cmnStreamControl4,
            this.cmnStreamControlorg});
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControl, false);
            this.cmnStreamControl.Name = "cmnStreamControl";
            resources.ApplyResources(this.cmnStreamControl, "cmnStreamControl");
            // 
            // cmnStreamControl1
            // 
            this.cmnStreamControl1.Checked = false;
            this.cmnStreamControl1.CheckOnClick = true;
            this.cmnStreamControl1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControl1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControl1, false);
            this.cmnStreamControl1.Name = "cmnStreamControl1";
            resources.ApplyResources(this.cmnStreamControl1, "cmnStreamControl1");
            this.cmnStreamControl1.Click += new System.EventHandler(this.cmnStreamControl1_Click);
            // 
            // cmnStreamControl2
            // 
            this.cmnStreamControl2.Checked = false;
            this.cmnStreamControl2.CheckOnClick = true;
            this.cmnStreamControl2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControl2, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControl2, false);
            this.cmnStreamControl2.Name = "cmnStreamControl2";
            resources.ApplyResources(this.cmnStreamControl2, "cmnStreamControl2");
            this.cmnStreamControl2.Click += new System.EventHandler(this.cmnStreamControl2_Click);
            // 
            // cmnStreamControl3
            // 
            this.cmnStreamControl3.Checked = true;
            this.cmnStreamControl3.CheckOnClick = true;
            this.cmnStreamControl3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControl3, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControl3, false);
            this.cmnStreamControl3.Name = "cmnStreamControl3";
            resources.ApplyResources(this.cmnStreamControl3, "cmnStreamControl3");
            this.cmnStreamControl3.Click += new System.EventHandler(this.cmnStreamControl3_Click);
            // 
            // cmnStreamControl4
            // 
            this.cmnStreamControl4.Checked = true;
            this.cmnStreamControl4.CheckOnClick = true;
            this.cmnStreamControl4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControl4, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControl4, false);
            this.cmnStreamControl4.Name = "cmnStreamControl4";
            resources.ApplyResources(this.cmnStreamControl4, "cmnStreamControl4");
            this.cmnStreamControl4.Click += new System.EventHandler(this.cmnStreamControl4_Click);
            // 
            // cmnStreamControlorg
            // 
            this.cmnStreamControlorg.Checked = true;
            this.cmnStreamControlorg.CheckOnClick = false;
            this.cmnStreamControlorg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnStreamControlorg, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnStreamControlorg, false);
            this.cmnStreamControlorg.Name = "cmnStreamControlorg";
            resources.ApplyResources(this.cmnStreamControlorg, "cmnStreamControlorg");
            this.cmnStreamControlorg.Click += new System.EventHandler(this.cmnStreamControlorg_Click);
            // 
            // cmnPrivacyGuard
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnPrivacyGuard, "");
            this.cmnPrivacyGuard.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnPrivacyGuardOff,
            this.cmnPrivacyGuardOn});
            this.uiPermissionController1.SetIsManageTarget(this.cmnPrivacyGuard, false);
            this.cmnPrivacyGuard.Name = "cmnPrivacyGuard";
            resources.ApplyResources(this.cmnPrivacyGuard, "cmnPrivacyGuard");
            // 
            // cmnPrivacyGuardOff
            // 
            this.cmnPrivacyGuardOff.Checked = false;
            this.cmnPrivacyGuardOff.CheckOnClick = true;
            this.cmnPrivacyGuardOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnPrivacyGuardOff, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnPrivacyGuardOff, false);
            this.cmnPrivacyGuardOff.Name = "cmnPrivacyGuardOff";
            resources.ApplyResources(this.cmnPrivacyGuardOff, "cmnPrivacyGuardOff");
            this.cmnPrivacyGuardOff.Click += new System.EventHandler(this.cmnPrivacyGuardOff_Click);
            // 
            // cmnPrivacyGuardOn
            // 
            this.cmnPrivacyGuardOn.Checked = false;
            this.cmnPrivacyGuardOn.CheckOnClick = true;
            this.cmnPrivacyGuardOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnPrivacyGuardOn, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnPrivacyGuardOn, false);
            this.cmnPrivacyGuardOn.Name = "cmnPrivacyGuardOn";
            resources.ApplyResources(this.cmnPrivacyGuardOn, "cmnPrivacyGuardOn");
            this.cmnPrivacyGuardOn.Click += new System.EventHandler(this.cmnPrivacyGuardOn_Click);
            // 
            // cmnDownload
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnDownload, CATEGORY_TYPE_DOWNLOAD);
            this.uiPermissionController1.SetIsManageTarget(this.cmnDownload, true);
            this.cmnDownload.Name = "cmnDownload";
            resources.ApplyResources(this.cmnDownload, "cmnDownload");
            this.cmnDownload.Tag = "5";
            this.cmnDownload.Click += new System.EventHandler(this.cmnDownload_Click);
            // 
            // cmnQuickDownload
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnQuickDownload, CATEGORY_TYPE_DOWNLOAD);
            this.uiPermissionController1.SetIsManageTarget(this.cmnQuickDownload, true);
            this.cmnQuickDownload.Name = "cmnQuickDownload";
            resources.ApplyResources(this.cmnQuickDownload, "cmnQuickDownload");
            this.cmnQuickDownload.Tag = "6";
            this.cmnQuickDownload.Click += new System.EventHandler(this.cmnQuickDownload_Click);
            // 
            // cmnQuickDownloadAll
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnQuickDownloadAll, CATEGORY_TYPE_DOWNLOAD);
            this.uiPermissionController1.SetIsManageTarget(this.cmnQuickDownloadAll, true);
            this.cmnQuickDownloadAll.Name = "cmnQuickDownloadAll";
            resources.ApplyResources(this.cmnQuickDownloadAll, "cmnQuickDownloadAll");
            this.cmnQuickDownloadAll.Tag = "6";
            this.cmnQuickDownloadAll.Click += new System.EventHandler(this.cmnQuickDownloadAll_Click);
            // 
            // cmnLockOn
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnLockOn, CATEGORY_TYPE_CONTROL);
            this.uiPermissionController1.SetIsManageTarget(this.cmnLockOn, true);
            this.cmnLockOn.Name = "cmnLockOn";
            resources.ApplyResources(this.cmnLockOn, "cmnLockOn");
            this.cmnLockOn.Click += new System.EventHandler(this.cmnLockOn_Click);
            // 
            // cmnFishEyeDecode
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode, "");
            this.cmnFishEyeDecode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnFishEyeDecodeFishEye,
            this.cmnFishEyeDecode1PTZ,
            this.cmnFishEyeDecode4PTZ,
            this.cmnFishEyeDecodePanorama,
            this.cmnFishEyeDecodeDoublePanorama});
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode, false);
            this.cmnFishEyeDecode.Name = "cmnFishEyeDecode";
            resources.ApplyResources(this.cmnFishEyeDecode, "cmnFishEyeDecode");
            // 
            // cmnFishEyeDecodeFishEye
            // 
            this.cmnFishEyeDecodeFishEye.Checked = true;
            this.cmnFishEyeDecodeFishEye.CheckOnClick = true;
            this.cmnFishEyeDecodeFishEye.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecodeFishEye, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecodeFishEye, false);
            this.cmnFishEyeDecodeFishEye.Name = "cmnFishEyeDecodeFishEye";
            resources.ApplyResources(this.cmnFishEyeDecodeFishEye, "cmnFishEyeDecodeFishEye");
            this.cmnFishEyeDecodeFishEye.Click += new System.EventHandler(this.cmnFishEyeDecodeFishEye_Click);
            // 
            // cmnFishEyeDecode1PTZ
            // 
            this.cmnFishEyeDecode1PTZ.Checked = true;
            this.cmnFishEyeDecode1PTZ.CheckOnClick = true;
            this.cmnFishEyeDecode1PTZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode1PTZ, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode1PTZ, false);
            this.cmnFishEyeDecode1PTZ.Name = "cmnFishEyeDecode1PTZ";
            resources.ApplyResources(this.cmnFishEyeDecode1PTZ, "cmnFishEyeDecode1PTZ");
            this.cmnFishEyeDecode1PTZ.Click += new System.EventHandler(this.cmnFishEyeDecode1PTZ_Click);
            // 
            // cmnFishEyeDecode4PTZ
            // 
            this.cmnFishEyeDecode4PTZ.Checked = true;
            this.cmnFishEyeDecode4PTZ.CheckOnClick = true;
            this.cmnFishEyeDecode4PTZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecode4PTZ, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecode4PTZ, false);
            this.cmnFishEyeDecode4PTZ.Name = "cmnFishEyeDecode4PTZ";
            resources.ApplyResources(this.cmnFishEyeDecode4PTZ, "cmnFishEyeDecode4PTZ");
            this.cmnFishEyeDecode4PTZ.Click += new System.EventHandler(this.cmnFishEyeDecode4PTZ_Click);
            // 
            // cmnFishEyeDecodePanorama
            // 
            this.cmnFishEyeDecodePanorama.Checked = true;
            this.cmnFishEyeDecodePanorama.CheckOnClick = true;
            this.cmnFishEyeDecodePanorama.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecodePanorama, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecodePanorama, false);
            this.cmnFishEyeDecodePanorama.Name = "cmnFishEyeDecodePanorama";
            resources.ApplyResources(this.cmnFishEyeDecodePanorama, "cmnFishEyeDecodePanorama");
            this.cmnFishEyeDecodePanorama.Click += new System.EventHandler(this.cmnFishEyeDecodePanorama_Click);
            // 
            // cmnFishEyeDecodeDoublePanorama
            // 
            this.cmnFishEyeDecodeDoublePanorama.Checked = true;
            this.cmnFishEyeDecodeDoublePanorama.CheckOnClick = true;
            this.cmnFishEyeDecodeDoublePanorama.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDecodeDoublePanorama, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDecodeDoublePanorama, false);
            this.cmnFishEyeDecodeDoublePanorama.Name = "cmnFishEyeDecodeDoublePanorama";
            resources.ApplyResources(this.cmnFishEyeDecodeDoublePanorama, "cmnFishEyeDecodeDoublePanorama");
            this.cmnFishEyeDecodeDoublePanorama.Click += new System.EventHandler(this.cmnFishEyeDecodeDoublePanorama_Click);
            // 
            // cmnFishEyeDisplay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFishEyeDisplay, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFishEyeDisplay, false);
            this.cmnFishEyeDisplay.Name = "cmnFishEyeDisplay";
            resources.ApplyResources(this.cmnFishEyeDisplay, "cmnFishEyeDisplay");
            this.cmnFishEyeDisplay.Click += new System.EventHandler(this.cmnFishEyeDisplay_Click);
            // 
            // cmnRotation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotation, "");
            this.cmnRotation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnRotationPanoramaR1,
            this.cmnRotationPanoramaR30,
            this.cmnRotationPanoramaL1,
            this.cmnRotationPanoramaL30,
            this.cmnRotationPanoramaInitial,
            this.cmnRotationDoublePanorama0,
            this.cmnRotationDoublePanorama180});
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotation, false);
            this.cmnRotation.Name = "cmnRotation";
            resources.ApplyResources(this.cmnRotation, "cmnRotation");
            // 
            // cmnRotationPanoramaR1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationPanoramaR1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationPanoramaR1, false);
            this.cmnRotationPanoramaR1.Name = "cmnRotationPanoramaR1";
            resources.ApplyResources(this.cmnRotationPanoramaR1, "cmnRotationPanoramaR1");
            this.cmnRotationPanoramaR1.Click += new System.EventHandler(this.cmnRotationPanoramaR1_Click);
            // 
            // cmnRotationPanoramaR30
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationPanoramaR30, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationPanoramaR30, false);
            this.cmnRotationPanoramaR30.Name = "cmnRotationPanoramaR30";
            resources.ApplyResources(this.cmnRotationPanoramaR30, "cmnRotationPanoramaR30");
            this.cmnRotationPanoramaR30.Click += new System.EventHandler(this.cmnRotationPanoramaR30_Click);
            // 
            // cmnRotationPanoramaL1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationPanoramaL1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationPanoramaL1, false);
            this.cmnRotationPanoramaL1.Name = "cmnRotationPanoramaL1";
            resources.ApplyResources(this.cmnRotationPanoramaL1, "cmnRotationPanoramaL1");
            this.cmnRotationPanoramaL1.Click += new System.EventHandler(this.cmnRotationPanoramaL1_Click);
            // 
            // cmnRotationPanoramaL30
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationPanoramaL30, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationPanoramaL30, false);
            this.cmnRotationPanoramaL30.Name = "cmnRotationPanoramaL30";
            resources.ApplyResources(this.cmnRotationPanoramaL30, "cmnRotationPanoramaL30");
            this.cmnRotationPanoramaL30.Click += new System.EventHandler(this.cmnRotationPanoramaL30_Click);
            // 
            // cmnRotationPanoramaInitial
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationPanoramaInitial, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationPanoramaInitial, false);
            this.cmnRotationPanoramaInitial.Name = "cmnRotationPanoramaInitial";
            resources.ApplyResources(this.cmnRotationPanoramaInitial, "cmnRotationPanoramaInitial");
            this.cmnRotationPanoramaInitial.Click += new System.EventHandler(this.cmnRotationPanoramaInitial_Click);
            // 
            // cmnRotationDoublePanorama0
            // 
            this.cmnRotationDoublePanorama0.Checked = true;
            this.cmnRotationDoublePanorama0.CheckOnClick = true;
            this.cmnRotationDoublePanorama0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationDoublePanorama0, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationDoublePanorama0, false);
            this.cmnRotationDoublePanorama0.Name = "cmnRotationDoublePanorama0";
            resources.ApplyResources(this.cmnRotationDoublePanorama0, "cmnRotationDoublePanorama0");
            this.cmnRotationDoublePanorama0.Click += new System.EventHandler(this.cmnRotationDoublePanorama0_Click);
            // 
            // cmnRotationDoublePanorama180
            // 
            this.cmnRotationDoublePanorama180.Checked = true;
            this.cmnRotationDoublePanorama180.CheckOnClick = true;
            this.cmnRotationDoublePanorama180.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnRotationDoublePanorama180, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnRotationDoublePanorama180, false);
            this.cmnRotationDoublePanorama180.Name = "cmnRotationDoublePanorama180";
            resources.ApplyResources(this.cmnRotationDoublePanorama180, "cmnRotationDoublePanorama180");
            this.cmnRotationDoublePanorama180.Click += new System.EventHandler(this.cmnRotationDoublePanorama180_Click);
            // 
            // cmnFaceImageSelect
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnFaceImageSelect, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnFaceImageSelect, false);
            this.cmnFaceImageSelect.Name = "cmnFaceImageSelect";
            resources.ApplyResources(this.cmnFaceImageSelect, "cmnFaceImageSelect");
            this.cmnFaceImageSelect.Click += new System.EventHandler(this.cmnFaceImageSelect_Click);
            // 
            // cmnClear
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnClear, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnClear, false);
            this.cmnClear.Name = "cmnClear";
            resources.ApplyResources(this.cmnClear, "cmnClear");
            this.cmnClear.Click += new System.EventHandler(this.cmnClear_Click);
            // 
            // cmnVolume
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolume, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolume, false);
            this.cmnVolume.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnVolumeUp,
            this.cmnVolumeNormal,
            this.cmnVolumeDown});
            this.cmnVolume.Name = "cmnVolume";
            resources.ApplyResources(this.cmnVolume, "cmnVolume");
            // 
            // cmnVolumeUp
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeUp, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeUp, false);
            this.cmnVolumeUp.Name = "cmnVolumeUp";
            resources.ApplyResources(this.cmnVolumeUp, "cmnVolumeUp");
            // 
            // cmnVolumeNormal
            // 
            this.cmnVolumeNormal.Checked = true;
            this.cmnVolumeNormal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeNormal, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeNormal, false);
            this.cmnVolumeNormal.Name = "cmnVolumeNormal";
            resources.ApplyResources(this.cmnVolumeNormal, "cmnVolumeNormal");
            // 
            // cmnVolumeDown
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnVolumeDown, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnVolumeDown, false);
            this.cmnVolumeDown.Name = "cmnVolumeDown";
            resources.ApplyResources(this.cmnVolumeDown, "cmnVolumeDown");
            // 
            // cmnEquipment
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipment, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnEquipment, false);
            this.cmnEquipment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnEquipmentStartBrowser,
            this.cmnEquipmentSeparator,
            this.cmnEquipmentResetIcon});
            this.cmnEquipment.Name = "cmnEquipment";
            resources.ApplyResources(this.cmnEquipment, "cmnEquipment");
            // 
            // cmnEquipmentStartBrowser
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentStartBrowser, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentStartBrowser, false);
            this.cmnEquipmentStartBrowser.Name = "cmnEquipmentStartBrowser";
            resources.ApplyResources(this.cmnEquipmentStartBrowser, "cmnEquipmentStartBrowser");
            // 
            // cmnEquipmentSeparator
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentSeparator, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentSeparator, false);
            this.cmnEquipmentSeparator.Name = "cmnEquipmentSeparator";
            resources.ApplyResources(this.cmnEquipmentSeparator, "cmnEquipmentSeparator");
            // 
            // cmnEquipmentResetIcon
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnEquipmentResetIcon, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnEquipmentResetIcon, false);
            this.cmnEquipmentResetIcon.Name = "cmnEquipmentResetIcon";
            resources.ApplyResources(this.cmnEquipmentResetIcon, "cmnEquipmentResetIcon");
            // 
            // cmnSearchResult
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResult, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResult, false);
            this.cmnSearchResult.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnSearchResultGroupPlay,
            this.cmnSearchResultDownload});
            this.cmnSearchResult.Name = "cmnSearchResult";
            resources.ApplyResources(this.cmnSearchResult, "cmnSearchResult");
            // 
            // cmnSearchResultGroupPlay
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultGroupPlay, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultGroupPlay, false);
            this.cmnSearchResultGroupPlay.Name = "cmnSearchResultGroupPlay";
            resources.ApplyResources(this.cmnSearchResultGroupPlay, "cmnSearchResultGroupPlay");
            // 
            // cmnSearchResultDownload
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnSearchResultDownload, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnSearchResultDownload, false);
            this.cmnSearchResultDownload.Name = "cmnSearchResultDownload";
            resources.ApplyResources(this.cmnSearchResultDownload, "cmnSearchResultDownload");
            // 
            // mnuPopUp
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUp, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUp, false);
            this.mnuPopUp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCloseToolStripMenuItem,
            this.mnuExitToolStripMenuItem,
            this.mnuFullScreenToolStripMenuItem,
            this.mnuPopUpRotation});
            this.mnuPopUp.Name = "mnuPopUp";
            resources.ApplyResources(this.mnuPopUp, "mnuPopUp");
            this.mnuPopUp.Opening += new System.ComponentModel.CancelEventHandler(this.mnuPopUp_Opening);
            this.mnuPopUp.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.mnuPopUp_Closed);
            // 
            // mnuCloseToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuCloseToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuCloseToolStripMenuItem, false);
            this.mnuCloseToolStripMenuItem.Name = "mnuCloseToolStripMenuItem";
            resources.ApplyResources(this.mnuCloseToolStripMenuItem, "mnuCloseToolStripMenuItem");
            this.mnuCloseToolStripMenuItem.Click += new System.EventHandler(this.mnuCloseToolStripMenuItem_Click);
            // 
            // mnuExitToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuExitToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuExitToolStripMenuItem, false);
            this.mnuExitToolStripMenuItem.Name = "mnuExitToolStripMenuItem";
            resources.ApplyResources(this.mnuExitToolStripMenuItem, "mnuExitToolStripMenuItem");
            this.mnuExitToolStripMenuItem.Click += new System.EventHandler(this.mnuExitToolStripMenuItem_Click);
            // 
            // mnuPopUpRotation
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotation, "");
            this.mnuPopUpRotation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPopUpRotationPanoramaR1,
            this.mnuPopUpRotationPanoramaR30,
            this.mnuPopUpRotationPanoramaL1,
            this.mnuPopUpRotationPanoramaL30,
            this.mnuPopUpRotationPanoramaInitial,
            this.mnuPopUpRotationDoublePanorama0,
            this.mnuPopUpRotationDoublePanorama180});
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotation, false);
            this.mnuPopUpRotation.Name = "mnuPopUpRotation";
            resources.ApplyResources(this.mnuPopUpRotation, "mnuPopUpRotation");
            // 
            // mnuPopUpRotationPanoramaR1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationPanoramaR1, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationPanoramaR1, false);
            this.mnuPopUpRotationPanoramaR1.Name = "mnuPopUpRotationPanoramaR1";
            resources.ApplyResources(this.mnuPopUpRotationPanoramaR1, "mnuPopUpRotationPanoramaR1");
            this.mnuPopUpRotationPanoramaR1.Click += new System.EventHandler(this.cmnRotationPanoramaR1_Click);
            // 
            // mnuPopUpRotationPanoramaR30
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationPanoramaR30, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationPanoramaR30, false);
            this.mnuPopUpRotationPanoramaR30.Name = "mnuPopUpRotationPanoramaR30";
            resources.ApplyResources(this.mnuPopUpRotationPanoramaR30, "mnuPopUpRotationPanoramaR30");
            this.mnuPopUpRotationPanoramaR30.Click += new System.EventHandler(this.cmnRotationPanoramaR30_Click);
            // 
            // mnuPopUpRotationPanoramaL1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationPanoramaL1, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationPanoramaL1, false);
            this.mnuPopUpRotationPanoramaL1.Name = "mnuPopUpRotationPanoramaL1";
            resources.ApplyResources(this.mnuPopUpRotationPanoramaL1, "mnuPopUpRotationPanoramaL1");
            this.mnuPopUpRotationPanoramaL1.Click += new System.EventHandler(this.cmnRotationPanoramaL1_Click);
            // 
            // mnuPopUpRotationPanoramaL30
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationPanoramaL30, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationPanoramaL30, false);
            this.mnuPopUpRotationPanoramaL30.Name = "mnuPopUpRotationPanoramaL30";
            resources.ApplyResources(this.mnuPopUpRotationPanoramaL30, "mnuPopUpRotationPanoramaL30");
            this.mnuPopUpRotationPanoramaL30.Click += new System.EventHandler(this.cmnRotationPanoramaL30_Click);
            // 
            // mnuPopUpRotationPanoramaInitial
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationPanoramaInitial, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationPanoramaInitial, false);
            this.mnuPopUpRotationPanoramaInitial.Name = "mnuPopUpRotationPanoramaInitial";
            resources.ApplyResources(this.mnuPopUpRotationPanoramaInitial, "mnuPopUpRotationPanoramaInitial");
            this.mnuPopUpRotationPanoramaInitial.Click += new System.EventHandler(this.cmnRotationPanoramaInitial_Click);
            // 
            // mnuPopUpRotationDoublePanorama0
            // 
            this.mnuPopUpRotationDoublePanorama0.Checked = true;
            this.mnuPopUpRotationDoublePanorama0.CheckOnClick = true;
            this.mnuPopUpRotationDoublePanorama0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationDoublePanorama0, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationDoublePanorama0, false);
            this.mnuPopUpRotationDoublePanorama0.Name = "mnuPopUpRotationDoublePanorama0";
            resources.ApplyResources(this.mnuPopUpRotationDoublePanorama0, "mnuPopUpRotationDoublePanorama0");
            this.mnuPopUpRotationDoublePanorama0.Click += new System.EventHandler(this.cmnRotationDoublePanorama0_Click);
            // 
            // mnuPopUpRotationDoublePanorama180
            // 
            this.mnuPopUpRotationDoublePanorama180.Checked = true;
            this.mnuPopUpRotationDoublePanorama180.CheckOnClick = true;
            this.mnuPopUpRotationDoublePanorama180.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuPopUpRotationDoublePanorama180, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuPopUpRotationDoublePanorama180, false);
            this.mnuPopUpRotationDoublePanorama180.Name = "mnuPopUpRotationDoublePanorama180";
            resources.ApplyResources(this.mnuPopUpRotationDoublePanorama180, "mnuPopUpRotationDoublePanorama180");
            this.mnuPopUpRotationDoublePanorama180.Click += new System.EventHandler(this.cmnRotationDoublePanorama180_Click);
            // 
            // tmrImageUpdate
            // 
            this.tmrImageUpdate.Interval = 3000;
            this.tmrImageUpdate.Tick += new System.EventHandler(this.tmrImageUpdate_Tick);
            // 
            // msgTimerstillErrorMessage
            // 
            this.msgTimerstillErrorMessage.Tick += new System.EventHandler(this.msgTimerstillErrorMessage_Tick);
            // 
            // mnuFullScreenToolStripMenuItem
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFullScreenToolStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFullScreenToolStripMenuItem, false);
            this.mnuFullScreenToolStripMenuItem.Name = "mnuFullScreenToolStripMenuItem";
            resources.ApplyResources(this.mnuFullScreenToolStripMenuItem, "mnuFullScreenToolStripMenuItem");
            this.mnuFullScreenToolStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
            // 
            // cmnAllScreenStripMenuItem
            // 
            this.cmnAllScreenStripMenuItem.CheckOnClick = true;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnAllScreenStripMenuItem, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnAllScreenStripMenuItem, false);
            this.cmnAllScreenStripMenuItem.Name = "cmnAllScreenStripMenuItem";
            resources.ApplyResources(this.cmnAllScreenStripMenuItem, "cmnAllScreenStripMenuItem");
            this.cmnAllScreenStripMenuItem.CheckStateChanged += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_CheckStateChanged);
            this.cmnAllScreenStripMenuItem.Click += new System.EventHandler(this.mnuAllScreenToolStripMenuItem_Click);
            // 
            // cmnPcMorRectEdit
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnPcMorRectEdit, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnPcMorRectEdit, false);
            this.cmnPcMorRectEdit.Name = "cmnPcMorRectEdit";
            resources.ApplyResources(this.cmnPcMorRectEdit, "cmnPcMorRectEdit");
            this.cmnPcMorRectEdit.Click += new System.EventHandler(this.cmnPcMorRectEdit_Click);
            // 
            // mnuMenuPanel
            // 
            this.mnuMenuPanel.Checked = true;
            this.mnuMenuPanel.CheckOnClick = true;
            this.mnuMenuPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuMenuPanel, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuMenuPanel, false);
            this.mnuMenuPanel.Name = "mnuMenuPanel";
            resources.ApplyResources(this.mnuMenuPanel, "mnuMenuPanel");
            this.mnuMenuPanel.CheckedChanged += new System.EventHandler(this.mnuMenuPanel_CheckedChanged);
            // 
            // mnuFaceFrame
            // 
            this.mnuFaceFrame.Checked = true;
            this.mnuFaceFrame.CheckOnClick = true;
            this.mnuFaceFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuFaceFrame, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuFaceFrame, false);
            this.mnuFaceFrame.Name = "mnuFaceFrame";
            resources.ApplyResources(this.mnuFaceFrame, "mnuFaceFrame");
            this.mnuFaceFrame.CheckedChanged += new System.EventHandler(this.mnuFaceFrame_CheckedChanged);
            // 
            // mnuEvMode
            // 
            this.mnuEvMode.Checked = true;
            this.mnuEvMode.CheckOnClick = true;
            this.mnuEvMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.mnuEvMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.mnuEvMode, false);
            this.mnuEvMode.Name = "mnuEvMode";
            resources.ApplyResources(this.mnuEvMode, "mnuEvMode");
            this.mnuEvMode.CheckedChanged += new System.EventHandler(this.mnuEvMode_CheckedChanged);
            // 
            // cmnImageAreaSep1
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnImageAreaSep1, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnImageAreaSep1, false);
            this.cmnImageAreaSep1.Name = "cmnImageAreaSep1";
            resources.ApplyResources(this.cmnImageAreaSep1, "cmnImageAreaSep1");
            // 
            // cmnImageAreaSep2
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnImageAreaSep2, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnImageAreaSep2, false);
            this.cmnImageAreaSep2.Name = "cmnImageAreaSep2";
            resources.ApplyResources(this.cmnImageAreaSep2, "cmnImageAreaSep2");
            // 
            // cmnCroppingRectDisplayMode
            // 
            this.cmnCroppingRectDisplayMode.Checked = true;
            this.cmnCroppingRectDisplayMode.CheckOnClick = true;
            this.cmnCroppingRectDisplayMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnCroppingRectDisplayMode, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnCroppingRectDisplayMode, false);
            this.cmnCroppingRectDisplayMode.Name = "cmnCroppingRectDisplayMode";
            resources.ApplyResources(this.cmnCroppingRectDisplayMode, "cmnCroppingRectDisplayMode");
            this.cmnCroppingRectDisplayMode.CheckedChanged += new System.EventHandler(this.cmnCroppingRectDisplayMode_CheckedChanged);
            // 
            // cmnIndividualGroupSetting
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cmnIndividualGroupSetting, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnIndividualGroupSetting, false);
            this.cmnIndividualGroupSetting.Name = "cmnIndividualGroupSetting";
            resources.ApplyResources(this.cmnIndividualGroupSetting, "cmnIndividualGroupSetting");
            this.cmnIndividualGroupSetting.Click += new System.EventHandler(this.cmnIndividualGroupSetting_Click);
            // 
            // cmnInstallationMethodDisplay
            // 
            this.cmnInstallationMethodDisplay.Checked = true;
            this.cmnInstallationMethodDisplay.CheckOnClick = true;
            this.cmnInstallationMethodDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uiPermissionController1.SetCommandCategoryName(this.cmnInstallationMethodDisplay, "");
            this.uiPermissionController1.SetIsManageTarget(this.cmnInstallationMethodDisplay, false);
            this.cmnInstallationMethodDisplay.Name = "cmnInstallationMethodDisplay";
            resources.ApplyResources(this.cmnInstallationMethodDisplay, "cmnInstallationMethodDisplay");
            this.cmnInstallationMethodDisplay.CheckedChanged += new System.EventHandler(this.cmnInstallationMethodDisplay_CheckedChanged);
            // 
            // LiveMainFormIP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this, "$this");
            this.uiPermissionController1.SetCommandCategoryName(this, "");
            this.Controls.Add(this.picDummyScreen);
            this.Controls.Add(this.uiaImageArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.uiPermissionController1.SetIsManageTarget(this, false);
            this.KeyPreview = true;
            this.Name = "LiveMainFormIP";
            this.ShowIcon = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.LiveMainFormIP_Load);
            this.Shown += new System.EventHandler(this.LiveMainFormIP_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LiveMainFormIP_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.LiveMainFormIP_KeyPress);
            this.Resize += new System.EventHandler(this.LiveMainFormIP_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LiveMainFormIP_KeyDown);
            this.mnuLiveMainPopUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDummyScreen)).EndInit();
            this.cmnImageArea.ResumeLayout(false);
            this.cmnVolume.ResumeLayout(false);
            this.cmnEquipment.ResumeLayout(false);
            this.cmnSearchResult.ResumeLayout(false);
            this.mnuPopUp.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
    }
}
