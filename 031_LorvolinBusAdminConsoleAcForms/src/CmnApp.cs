/*
 * Gives application classes static access to shared wording, logging and settings, plus two
 * instance helpers. Each static property reads SharedInstance on every access. The virtual hooks
 * return -1 unless a derived class overrides them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class CmnApp
    {
        #region Properties

        public static WordingCtrl WordCtrl { get { return SharedInstance.Wording; } }
        public static AppLogCtrl AppLog { get { return SharedInstance.AppLog; } }
        public static bool EnableLogging { get { return SharedInstance.EnableLog; } }

        #endregion
        
        #region Public Function

        protected virtual int LoadWordFile(string strFileName)
        {
            return -1;
        }

        /// <summary>
        /// システム要件チェック
        /// </summary>
        protected virtual int CheckSystemRequire()
        {
            return -1;
        }

        /// <summary>
        /// Reports whether a mutex with the shared name exists. Only the not-found exception is
        /// caught, so other failures reach the caller.
        /// </summary>
        public static bool IsAliveMainConsole()
        {
            try
            {
                Mutex.OpenExisting(SharedInstance.MainMutex);
                return true;
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                return false;
            }
        }

        protected bool CreateWorkDirectory()
        {
            bool flag = true;
            try
            {
                // CreateDirectory also succeeds when the directory already exists, so repeat calls
                // return true.
                Directory.CreateDirectory(SharedInstance.WorkPath);
            }
            catch (Exception)
            {
                // Any exception, such as a bad path or missing rights, is turned into false.
                flag = false;
            }
            return flag;
        }
        #endregion
    }
}
