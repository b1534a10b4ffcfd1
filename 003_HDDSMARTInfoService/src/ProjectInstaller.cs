/*
 * Found by install tools through RunInstaller(true); InitializeComponent adds a LocalSystem
 * process installer and an automatic-start service installer.
 */
using System.ComponentModel;
using System.Configuration.Install;

namespace HDDSMARTInfoService
{
    /// <summary>
    /// サービスインストーラー
    /// </summary>
    [RunInstaller(true)]
    public partial class ProjectInstaller : Installer
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectInstaller()
        {
            InitializeComponent();
        }
    }
}
