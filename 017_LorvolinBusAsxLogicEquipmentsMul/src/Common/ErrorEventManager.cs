/*
 * Delivers equipment network errors, hardware errors and alarms to subscribers through one shared
 * instance. Equipment components call the Fire methods. Those methods build the event arguments,
 * wrapping GMT, time zone and summertime into an AsDateTime. Every call then goes through Raise,
 * which invokes the handlers synchronously on the calling thread. If NoticeEventMutex has been
 * assigned, the handler call holds that mutex, so notifications that share the mutex are handled
 * one at a time.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器の障害・アラームの通知先（装置コンポーネントが発生させ、画面が受ける）
    /// </summary>
    public sealed class ErrorEventManager
    {
        /// <summary>
        /// Guards lazy creation of the single instance; the private constructor leaves Instance as
        /// the only way to obtain an object.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static ErrorEventManager _instance;

        private ErrorEventManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static ErrorEventManager Instance
        {
            get
            {
                // The lock is taken on every read, not only the first, so two threads reading at
                // startup can never create two instances.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new ErrorEventManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>ネットワーク障害</summary>
        public event EventHandler<NetworkErrorEventArgs> NetworkError;
        /// <summary>ハードウェア障害</summary>
        public event EventHandler<HardwareErrorEventArgs> HardwareError;
        /// <summary>アラーム</summary>
        public event EventHandler<AlarmEventArgs> Alarm;

        /// <summary>通知を1つずつにするミューテックス（設定されていれば通知中保持する）</summary>
        public Mutex NoticeEventMutex { get; set; }

        public void FireNetworkErrorEvent(NetworkErrorEventArgs e)
        {
            Raise(NetworkError, e);
        }

        public void FireHardwareErrorEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId,
            string message, int category, int messageId, string detail, bool popup, bool map, int? cameraState)
        {
            // The wall-clock parts are combined into one AsDateTime before raising, so handlers
            // receive the time zone and summertime flag along with the GMT value.
            Raise(HardwareError, new HardwareErrorEventArgs(new AsDateTime(gmt, timeZone, summertime), equipmentId, cameraId,
                message, category, messageId, detail, popup, map, cameraState));
        }

        public void FireAlarmEvent(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message,
            bool popup, bool map, bool picout, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmAlarmData, byte msgId, bool repFlag)
        {
            Raise(Alarm, new AlarmEventArgs(new AsDateTime(gmt, timeZone, summertime), equipmentId, cameraId, message, popup, map,
                picout, isFourStreamMatch, fmAlarmData, msgId, repFlag));
        }

        /// <summary>
        /// The event delegate arrives as an argument, so the handlers invoked are the ones
        /// subscribed at the moment of the Fire call.
        /// </summary>
        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            // With no subscribers it returns before touching the mutex, so an unheard event never
            // waits on other notifications.
            if (handler == null) return;
            // The property is read once into a local, so the same mutex that was waited on is
            // released even if NoticeEventMutex is replaced while handlers run.
            Mutex mutex = NoticeEventMutex;
            if (mutex != null) mutex.WaitOne();
            try
            {
                handler(this, e);
            }
            finally
            {
                // A Mutex is owned by the thread that waited on it, so the release has to run on
                // this thread; the finally block releases it even if a handler throws.
                if (mutex != null) mutex.ReleaseMutex();
            }
        }
    }
}
