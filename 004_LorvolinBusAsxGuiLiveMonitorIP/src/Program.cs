/*
 * Starts a live-monitor process. It reads the monitor index, process index, service URL and an
 * optional user number from the command line, then loads constants and settings. Next it builds
 * the user's permissions and the equipment list from ASDB, and runs the live main form until that
 * form closes. Permissions must be loaded before equipments, because LoadEquipments adds admin
 * camera rights to the user object that LoadLogOnUser installs.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// ライブ監視（IP）プロセスの開始。メインアプリケーションがモニタごとに起動する。
    /// </summary>
    static class Program
    {
        /// <summary>管理者に許す操作カテゴリ（コマンド権限表とライブ監視画面が問い合わせるもの）</summary>
        private static readonly string[] ADMIN_CATEGORIES = { "default", "control", "audio", "download", "print", "manualRecording", "faceOperation", "particularPersonSearch" };

        /// <param name="args">モニタ番号、プロセス番号、WCFのURL（net.tcp://…）、ログオンユーザ番号（省略時は 1: 管理者）</param>
        [STAThread]
        static int Main(string[] args)
        {
            // Fewer than three arguments prints the usage text and exits with code 2. A
            // non-numeric index or user argument makes int.Parse throw instead.
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: LiveMonitorIP.exe <monitor index> <process index> <net.tcp URL> [user seq]");
                return 2;
            }
            int liveMonitorIdx = int.Parse(args[0]);
            int liveMonitorIPIdx = int.Parse(args[1]);
            string liveMonitorUrl = args[2];
            // Without a fourth argument, the process runs as user number 1.
            int userSeq = args.Length > 3 ? int.Parse(args[3]) : 1;

            ConstantManager.Instance.Load();
            SettingData.Instance.ReadSettingData();
            bool admin = LoadLogOnUser(userSeq);
            LoadEquipments(admin);

            Application.EnableVisualStyles();
            // Application.Run blocks until the main form closes; only then does Main return 0.
            Application.Run(new LiveMainFormIP(liveMonitorIdx, liveMonitorIPIdx, liveMonitorUrl));
            return 0;
        }

        /// <summary>
        /// ログオンユーザの操作カテゴリとカメラ表示権限をASDBのユーザ設定から読み込む。管理者ならtrue
        /// </summary>
        private static bool LoadLogOnUser(int userSeq)
        {
            LogOnUserInfo user = new LogOnUserInfo(userSeq);
            // The user object is installed before ASDB is read. If any step below fails, the
            // process still has a logged-on user, just one with no categories or cameras.
            PermissionController.Instance.LogOnUserInfo = user;
            Collection<UserSettingDataModel> users = null;
            // A nonzero return from GetUserList is treated as failure. The list is capped at the
            // MaxUser constant.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref users, ConstantManager.Instance.GetAsInt("MaxUser")) != 0)
            {
                return false;
            }
            // Users are matched by UserSeq. A number that is not in the list returns false and
            // leaves the user with no rights.
            UserSettingDataModel setting = users.FirstOrDefault(u => u.UserSeq == userSeq);
            if (setting == null)
            {
                return false;
            }
            bool admin = setting.AdminFlag == 1;
            // 管理者はすべて、その他のユーザは表示と、ライブ操作が許されていればカメラ操作
            foreach (string category in admin ? ADMIN_CATEGORIES : setting.AllEnabledFlag ? new[] { "default", "control" } : new[] { "default" })
            {
                user.EnableCategories.Add(category);
            }
            // カメラ表示権限：機器は 0、カメラは 1（管理者は読み込んだ全機器）
            foreach (UserDataCameraPartition part in admin || setting.CameraPartInfo == null ? new Collection<UserDataCameraPartition>() : setting.CameraPartInfo)
            {
                user.CameraPartition.EnableCameras.Add(0, part.CameraPartEquip);
                foreach (int cameraId in part.CameraPartCameraID)
                {
                    user.CameraPartition.EnableCameras.Add(1, cameraId);
                }
            }
            return admin;
        }

        /// <summary>
        /// ASDBに登録された機器とカメラを機材管理に読み込む（キーは EquipmentModel.ToEquipmentKey）
        /// </summary>
        private static void LoadEquipments(bool admin)
        {
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipments) == 0)
            {
                foreach (EquipmentModel e in equipments)
                {
                    Collection<CameraModel> cameras = new Collection<CameraModel>();
                    // When the camera list cannot be read, the equipment is still registered, with
                    // an empty camera collection.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(e.EquipmentId, ref cameras) != 0)
                    {
                        cameras = new Collection<CameraModel>();
                    }
                    EquipmentKey key = e.ToEquipmentKey(cameras);
                    if (admin)
                    {
                        PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Add(0, e.EquipmentId);
                        foreach (CameraKey camera in key.CameraKeys)
                        {
                            PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Add(1, camera.CameraId);
                        }
                    }
                    EquipmentManager.AddEquipmentKey(key);
                }
            }
            // EquipmentManager.Instance.Load runs even when the equipment list could not be read;
            // in that case no keys have been added here.
            EquipmentManager.Instance.Load();
        }
    }
}
