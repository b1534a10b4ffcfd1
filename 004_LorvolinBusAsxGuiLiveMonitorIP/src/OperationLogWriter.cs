/*
 * Appends one entry to the ASDB operation log for the logged-on user. Any exception is caught and
 * written to the application log, so it never reaches the caller and a UI action does not fail
 * when logging fails.
 */
using System;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 操作ログの書き込み：ログオンユーザの操作を ASDB の操作ログに足す
    /// </summary>
    public static class OperationLogWriter
    {
        /// <param name="logKey">操作ログの文言キー</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="formId">画面ID</param>
        /// <param name="detail">付加情報</param>
        public static void Write(string logKey, int equipmentId, int cameraId, string formId, string detail = "")
        {
            try
            {
                LogOnUserInfo user = PermissionController.Instance.LogOnUserInfo;
                // The detail is joined with one space, so key "K" and detail "x" give "K x". A
                // null or empty detail leaves the key alone.
                string contents = string.IsNullOrEmpty(detail) ? logKey : logKey + " " + detail;
                // With no logged-on user, the entry is recorded under user number 0.
                ASDBRemoteObjectManager.Instance.ASDB.AddOperationLog(contents, equipmentId, cameraId, user == null ? 0 : user.UserSeq, formId);
            }
            catch (Exception ex)
            {
                APLog.Print("OperationLogWriter", APLog.LogLevel.Error, "Write " + logKey + ": " + ex.Message);
            }
        }
    }
}
