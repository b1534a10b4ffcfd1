/*
 * Base for recorders that need a logon session: the logon result is reported as LogOnResult, and
 * _uid holds the session UID that the derived logon and logoff methods manage.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// セッションUIDでCGIを受け付けるレコーダー（HD300…）の装置コンポーネントの基底。
    /// ログオンでUIDを取得し、制御・字幕・ログ取得のCGIはそのUIDを付けて送る。
    /// </summary>
    public abstract class ExistingRecorder : IndependEquipment
    {
        /// <summary>機器UID（未ログオンはnull）</summary>
        protected string _uid;

        /// <summary>機器UID（未ログオンはnull）</summary>
        public string Uid
        {
            // Callers get the raw field, so a null value means no session is currently held.
            get { return _uid; }
        }

        /// <summary>レコーダーにログオンし、UIDを取得する</summary>
        public abstract LogOnResult RecorderLogOn(LogOnCondition condition);

        /// <summary>レコーダーからログオフし、UIDを解放する</summary>
        public abstract void RecorderLogOff(NetworkErrorStatus status);
    }
}
