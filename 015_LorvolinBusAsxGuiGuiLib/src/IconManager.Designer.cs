namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    public partial class IconManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconManager));
            this.imageListEquipmentTree = new System.Windows.Forms.ImageList(this.components);
            this.imageListGroupList = new System.Windows.Forms.ImageList(this.components);
            this.imageListAlarmNotice = new System.Windows.Forms.ImageList(this.components);
            this.imageListDecoderState = new System.Windows.Forms.ImageList(this.components);
            this.imageListAlarmNoticeReport = new System.Windows.Forms.ImageList(this.components);
            this.imageListGroupList4K = new System.Windows.Forms.ImageList(this.components);
            this.imageListAlarmNotice4K = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageListEquipmentTree
            // 
            this.imageListEquipmentTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListEquipmentTree.ImageStream")));
            this.imageListEquipmentTree.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListEquipmentTree.Images.SetKeyName(0, "b_HD300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(1, "b_HD300_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(2, "b_ND300.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(3, "b_ND300_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(4, "b_ND200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(5, "b_ND200_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(6, "t_camera_05.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(7, "t_camera_not_05.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(8, "t_camera_01.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(9, "t_camera_not_01.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(10, "b_NT304.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(11, "b_NT304_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(12, "b_ND400.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(13, "b_ND400_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(14, "b_HD716.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(15, "b_HD716_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(16, "b_NV200.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(17, "b_NV200_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(18, "t_camera_08.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(19, "t_camera_not_08.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(20, "t_camera_09.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(21, "t_camera_not_09.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(22, "t_camera_11.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(23, "t_camera_not_11.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(24, "t_camera_06.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(25, "t_camera_not_06.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(26, "t_camera_07.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(27, "t_camera_not_07.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(28, "t_camera_12.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(29, "t_camera_not_12.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(30, "t_camera_10.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(31, "t_camera_not_10.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(32, "t_camera_04.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(33, "t_camera_not_04.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(34, "t_camera_02.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(35, "t_camera_not_02.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(36, "t_camera_03.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(37, "t_camera_not_03.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(38, "t_GXD400.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(39, "t_GXD400_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(40, "t_camera_15.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(41, "t_camera_not_15.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(42, "t_camera_16.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(43, "t_camera_not_16.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(44, "t_camera_14.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(45, "t_camera_not_14.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(46, "t_camera_13.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(47, "t_camera_not_13.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(48, "b_GXE100.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(49, "b_GXE100_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(50, "b_VHD_F2161.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(51, "b_VHD_F2161_x.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(52, "b_ASR500.png");
            this.imageListEquipmentTree.Images.SetKeyName(53, "b_ASR500_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(54, "b_ASF900.png");
            this.imageListEquipmentTree.Images.SetKeyName(55, "b_ASF900_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(56, "t_camera_17.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(57, "t_camera_not_17.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(58, "t_camera_18.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(59, "t_camera_not_18.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(60, "Hierarchy_Closed.png");
            this.imageListEquipmentTree.Images.SetKeyName(61, "Hierarchy_Open.png");
            this.imageListEquipmentTree.Images.SetKeyName(62, "b_ASR500.png");
            this.imageListEquipmentTree.Images.SetKeyName(63, "b_ASR500_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(64, "t_camera_19.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(65, "t_camera_not_19.bmp");
            this.imageListEquipmentTree.Images.SetKeyName(66, "b_NX400.png");
            this.imageListEquipmentTree.Images.SetKeyName(67, "b_NX400_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(68, "b_NV200.png");
            this.imageListEquipmentTree.Images.SetKeyName(69, "b_NV200_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(70, "b_NV200.png");
            this.imageListEquipmentTree.Images.SetKeyName(71, "b_NV200_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(72, "b_NX400_STB.png");
            this.imageListEquipmentTree.Images.SetKeyName(73, "b_NX400_STB_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(74, "b_NX400_ACT.png");
            this.imageListEquipmentTree.Images.SetKeyName(75, "b_NX400_ACT_x.png");
            this.imageListEquipmentTree.Images.SetKeyName(76, "t_camera_30.png");
            this.imageListEquipmentTree.Images.SetKeyName(77, "t_camera_not_30.png");
            this.imageListEquipmentTree.Images.SetKeyName(78, "t_camera_31.png");
            this.imageListEquipmentTree.Images.SetKeyName(79, "t_camera_not_31.png");
            this.imageListEquipmentTree.Images.SetKeyName(80, "b_GXD300_unselected_normal_mouseover.png");
            this.imageListEquipmentTree.Images.SetKeyName(81, "b_GXD300_unselected_normal_mouseover.png");

            this.imageListEquipmentTree.Images.SetKeyName(82, "b_NX100_unselected_normal_mouseover.png");
            this.imageListEquipmentTree.Images.SetKeyName(83, "b_NX100_unselected_normal_mouseover.png");

            this.imageListEquipmentTree.Images.SetKeyName(84, "t_camera_32.png");
            this.imageListEquipmentTree.Images.SetKeyName(85, "t_camera_not_32.png");
            // 
            // imageListGroupList
            // 
            this.imageListGroupList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupList.ImageStream")));
            this.imageListGroupList.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListGroupList.Images.SetKeyName(0, "Screen1.bmp");
            this.imageListGroupList.Images.SetKeyName(1, "Screen4.bmp");
            this.imageListGroupList.Images.SetKeyName(2, "Screen9.bmp");
            this.imageListGroupList.Images.SetKeyName(3, "Screen16.bmp");
            this.imageListGroupList.Images.SetKeyName(4, "Screen25.bmp");
            this.imageListGroupList.Images.SetKeyName(5, "Screen36.bmp");
            this.imageListGroupList.Images.SetKeyName(6, "Screen49.bmp");
            this.imageListGroupList.Images.SetKeyName(7, "Screen64.bmp");
            this.imageListGroupList.Images.SetKeyName(8, "Screen6.bmp");
            this.imageListGroupList.Images.SetKeyName(9, "Screen3A.bmp");
            this.imageListGroupList.Images.SetKeyName(10, "Screen3B.bmp");
            this.imageListGroupList.Images.SetKeyName(11, "Screen7.bmp");
            this.imageListGroupList.Images.SetKeyName(12, "Screen10.bmp");
            this.imageListGroupList.Images.SetKeyName(13, "Screen13.bmp");
            // 
            // imageListAlarmNotice
            // 
            this.imageListAlarmNotice.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNotice.ImageStream")));
            this.imageListAlarmNotice.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListAlarmNotice.Images.SetKeyName(0, "Play.bmp");
            this.imageListAlarmNotice.Images.SetKeyName(1, "Transparency.bmp");
            // 
            // imageListDecoderState
            // 
            this.imageListDecoderState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDecoderState.ImageStream")));
            this.imageListDecoderState.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListDecoderState.Images.SetKeyName(0, "decoderPlay.bmp");
            // 
            // imageListAlarmNoticeReport
            // 
            this.imageListAlarmNoticeReport.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNoticeReport.ImageStream")));
            this.imageListAlarmNoticeReport.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListAlarmNoticeReport.Images.SetKeyName(0, "Play.bmp");
            this.imageListAlarmNoticeReport.Images.SetKeyName(1, "Transparency.bmp");
            // 
            // imageListGroupList4K
            // 
            this.imageListGroupList4K.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGroupList4K.ImageStream")));
            this.imageListGroupList4K.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListGroupList4K.Images.SetKeyName(0, "Screen1_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(1, "Screen4_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(2, "Screen9_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(3, "Screen16_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(4, "Screen25_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(5, "Screen36_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(6, "Screen49_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(7, "Screen64_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(8, "Screen6_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(9, "Screen3A_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(10, "Screen3B_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(11, "Screen7_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(12, "Screen10_4K.bmp");
            this.imageListGroupList4K.Images.SetKeyName(13, "Screen13_4K.bmp");
            // 
            // imageListAlarmNotice4K
            // 
            this.imageListAlarmNotice4K.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListAlarmNotice4K.ImageStream")));
            this.imageListAlarmNotice4K.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageListAlarmNotice4K.Images.SetKeyName(0, "Play_4K.bmp");
            this.imageListAlarmNotice4K.Images.SetKeyName(1, "Transparency_4K.bmp");
            // 
            // IconManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IconManager";
            this.ResumeLayout(false);
        }

        #endregion

        #region 変数
        /// <summary>
        /// 機器用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListEquipmentTree;

        /// <summary>
        /// グループ一覧用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListGroupList;

        /// <summary>
        /// アラーム一覧用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListAlarmNotice;
       
        /// <summary>
        /// デコーダー状態一覧用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListDecoderState;

        /// <summary>
        /// レポートアラーム一覧用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListAlarmNoticeReport;

        /// <summary>
        /// グループ一覧(4k2k)用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListGroupList4K;

        /// <summary>
        /// アラーム一覧(4k2k)用ImageList
        /// </summary>
        private System.Windows.Forms.ImageList imageListAlarmNotice4K;
        #endregion 変数
    }
}
