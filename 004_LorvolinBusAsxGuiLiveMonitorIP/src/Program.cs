using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ監視（IP）プロセスの開始。メインアプリケーションがモニタごとに起動する。
    /// </summary>
    static class Program
    {
        /// <param name="args">モニタ番号、プロセス番号、WCFのURL（net.tcp://…）、ログオンユーザ番号（省略時は 1: 管理者）</param>
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: LiveMonitorIP.exe <monitor index> <process index> <net.tcp URL> [user seq]");
                return 2;
            }
            int liveMonitorIdx = int.Parse(args[0]);
            int liveMonitorIPIdx = int.Parse(args[1]);
            string liveMonitorUrl = args[2];
            int userSeq = args.Length > 3 ? int.Parse(args[3]) : 1;

            ConstantManager.Instance.Load();
            SettingData.Instance.ReadSettingData();
            PermissionController.Instance.LogOnUserInfo = new LogOnUserInfo(userSeq);

            Application.EnableVisualStyles();
            Application.Run(new LiveMainFormIP(liveMonitorIdx, liveMonitorIPIdx, liveMonitorUrl));
            return 0;
        }
    }
}
