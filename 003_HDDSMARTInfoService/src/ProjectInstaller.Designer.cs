using System.Collections.Generic;

namespace HDDSMARTInfoService
{
    partial class ProjectInstaller
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は trueを指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.HDDSMARTInfoServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.HDDSMARTInfoServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // HDDSMARTInfoServiceProcessInstaller
            // 
            this.HDDSMARTInfoServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.HDDSMARTInfoServiceProcessInstaller.Password = null;
            this.HDDSMARTInfoServiceProcessInstaller.Username = null;
            // 
            // HDDSMARTInfoServiceInstaller
            // 
            this.HDDSMARTInfoServiceInstaller.ServiceName = "ASM300 HDD SMART Info Service";
            this.HDDSMARTInfoServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // ProjectInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.HDDSMARTInfoServiceProcessInstaller,
            this.HDDSMARTInfoServiceInstaller});

        }

        #endregion

        private System.ServiceProcess.ServiceProcessInstaller HDDSMARTInfoServiceProcessInstaller;
        private System.ServiceProcess.ServiceInstaller HDDSMARTInfoServiceInstaller;
    }
}
