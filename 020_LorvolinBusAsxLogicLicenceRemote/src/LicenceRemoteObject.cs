using System;

namespace Lorvolin.Bus.Asx.Logic.LicenceRemoteObject
{
    /// <summary>
    /// One instance is shared between the host, which subscribes the handlers, and the client
    /// programs, which call the public methods; every call crosses to the host's process and runs
    /// whichever handler the host attached.
    /// </summary>
    public class LicenceRemoteObject : MarshalByRefObject
    {
        public LicenceRemoteObject()
        {
        }

        /// <summary>
		/// LifeTimeを無限にする
		/// </summary>
		/// <returns>リース</returns>
        public override object InitializeLifetimeService()
        {

            // The base lease is reused and only its lifetime is changed, so the other lease
            // settings keep their defaults.
            System.Runtime.Remoting.Lifetime.ILease lease =
                (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            if (lease.CurrentState == System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                // A zero initial lease time tells Remoting never to expire the lease, so the
                // object is not disconnected when clients stay idle. It can only be set while the
                // lease is still in the Initial state, which is why the state is checked first.
                lease.InitialLeaseTime = TimeSpan.Zero;
            }
            return lease;
        }
        #region 登録用
        /// <summary>
        /// 登録要求
        /// </summary>
        public event CallHandler licenceReg = null;
        /// <summary>
        /// 登録ハンドル
        /// </summary>
        /// <param name="pass">ハンドル</param>
        /// <param name="name">ライセンスネーム</param>
        /// <param name="value">ライセンス</param>
        public bool Call(string pass, string name, string value, string key, bool selectKey)
        {
            // If the host has not subscribed, the event is null and this call throws, and the
            // caller receives the exception. With several subscribers, only the last handler's
            // result is returned.
            return licenceReg(pass, name, value, key, selectKey);
        }
        /// <summary>
        /// 登録用デリゲート
        /// </summary>
        /// <param name="pass">検出用</param>
        /// <param name="name">レジストリネーム</param>
        /// <param name="value">レジストリ値</param>
        /// <returns>true:登録完了 false:登録していない</returns>
        public delegate bool CallHandler(string pass, string name, string value, string key, bool selectKey);
        #endregion

        #region 読込用
        /// <summary>
        /// 読込要求
        /// </summary>
        public event ReadHandler licenceRead = null;
        /// <summary>
        /// 読込ハンドル
        /// </summary>
        /// <param name="pass">ハンドル</param>
        /// <param name="name">ライセンスネーム</param>
        /// <param name="value">ライセンス値</param>
        /// <returns>true:読込が完了 false:読込していない</returns>
        public bool ReadKey(string pass, string name, string key, ref string value, bool selectKey)
        {
            // The handler writes the entry into value, and that write reaches the caller through
            // ref. It throws when no handler is attached.
            return licenceRead(pass, name, key, ref value, selectKey);
        }
        /// <summary>
        /// 読込用デリゲート
        /// </summary>
        /// <param name="pass">検出用</param>
        /// <param name="name">レジストリネーム</param>
        /// <param name="value">レジストリ値</param>
        /// <returns>true:読込が完了 false:読込していない</returns>
        public delegate bool ReadHandler(string pass, string name, string key, ref string value, bool selectKey);
        #endregion

        #region 削除用

        /// <summary>
        /// 削除要求
        /// </summary>
        public event DeleteHandler licenceDelete = null;
        /// <summary>
        /// 削除ハンドル
        /// </summary>
        /// <param name="pass">ハンドル</param>
        /// <param name="name">ライセンスネーム</param>
        /// <param name="value">ライセンス値</param>
        /// <returns>true:削除が完了 false:削除していない</returns>
        public bool DeleteKey(string pass, string name, string key, ref string value, bool selectKey)
        {
            // value is passed by ref, as in ReadKey, so the handler can return data through it. It
            // throws when no handler is attached.
            return licenceDelete(pass, name, key, ref value, selectKey);
        }
        /// <summary>
        /// 削除用デリゲート
        /// </summary>
        /// <param name="pass">検出用</param>
        /// <param name="name">レジストリネーム</param>
        /// <param name="value">レジストリ値</param>
        /// <returns>true:削除完了 false:削除していない</returns>
        public delegate bool DeleteHandler(string pass, string name, string key, ref string value, bool selectKey);
        #endregion

        #region メモリ容量取得用
        /// <summary>
        /// メモリ容量取得要求
        /// </summary>
        public event GetTotalMemoryHandler getTotalMemory = null;
        /// <summary>
        /// メモリ容量取得ハンドル
        /// </summary>
        public long GetTotalMemory()
        {
            // This returns whatever number the host's handler reports. It throws when no handler
            // is attached.
            return getTotalMemory();
        }

        #region メモリ容量取得用デリゲート
        /// <summary>
        /// メモリ容量取得用デリゲート
        /// </summary>
        public delegate long GetTotalMemoryHandler();
        #endregion
        #endregion メモリ容量取得用

        #region ASR-500利用有無情報取得用
        /// <summary>
        /// ASR-500利用有無情報取得要求
        /// </summary>
        public event IsUseASR500Handler isUseASR500 = null;

        /// <summary>
        /// ASR-500利用有無情報取得ハンドル
        /// </summary>
        public bool IsUseASR500()
        {
            return isUseASR500();
        }

        /// <summary>
        /// ASR-500利用有無情報取得用デリゲート
        /// </summary>
        public delegate bool IsUseASR500Handler();
        #endregion ASR-500利用有無情報取得用

        #region REQ_SUM_001

        /// <summary>
        /// アラームログ更新要求
        /// </summary>
        public event RequestUpdateAlarmLogHandler requestUpdateAlarmLog = null;

        /// <summary>
        /// アラームログ更新リクエストハンドル
        /// </summary>
        public object RequestUpdateAlarmLog()
        {
            // The result is an object, so the caller has to know what type the host's handler
            // returns.
            return requestUpdateAlarmLog();
        }

        /// <summary>
        /// アラームログ更新リクエスト用デリゲート
        /// </summary>
        public delegate object RequestUpdateAlarmLogHandler();
        #endregion REQ_SUM_001

    }
}
