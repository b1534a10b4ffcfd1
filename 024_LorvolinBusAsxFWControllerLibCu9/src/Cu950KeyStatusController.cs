/*
 * Tracks which controller keys are currently held and decides whether each received message should
 * be acted on. Keep dispatches on the message's first character to push switch, joystick or
 * jog/shuttle analysis; each of these reads and updates the one key dictionary, so only one input
 * kind is held at a time, repeats of a held key just refresh its reception time, and the NextTime
 * fields throttle new input per kind. A caller polls the Make...List methods for keys held past
 * their time limits (30 s for any key, 500 ms for jog and shuttle) and then removes them. Clear
 * resets all of this state, and the ShuttleHold flag set by the caller narrows which inputs are
 * accepted.
 */
namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    using System;
    using System.Collections.Generic;

    /// <summary>キー情報取得クラス</summary>
    /// <remarks>全てのキー情報と取得タイミングを管理する</remarks>
    internal class Cu950KeyStatusController
    {
        /// <summary>
        /// Milliseconds after its last reception at which MakeTimeoutList reports a held key of any
        /// type; 30000 ms is 30 s.
        /// </summary>
        private const uint TIMEOUT_KEY_CLEAR = 30000;   // キー押下状態のクリア時間
        /// <summary>
        /// A jog dial entry whose last reception is at least 500 ms old is reported by
        /// MakeJogDialReleaseList.
        /// </summary>
        private const uint JOGDIAL_KEEP_TIME = 500;     // ジョグダイアル連続押下時間

        /// <summary>
        /// Shuttling連続押下時間
        /// </summary>
        private const uint SHUTTLING_KEEP_TIME = 500;

        /// <summary>キー押下状態管理クラス</summary>
        private class status
        {
            /// <summary>
            /// Count, RemoveType and MakeKeepList filter entries by this value.
            /// </summary>
            public KeyType type;    // キー種別
            /// <summary>
            /// Set by Add and refreshed whenever the same key arrives again; every timeout in this
            /// class is measured from it.
            /// </summary>
            public DateTime ReceptionTime;  // 受信時刻
        }

        //--------------------------------------------------------------------------------

        private Dictionary<string, status> _keepDictionary;     // キー押下状態管理

        /// <summary>ボタン押下情報格納用変数</summary>
        /// <remarks>次回の押下情報を受付ける時間を格納する</remarks>
        private DateTime _pushSwitchNextTime;
        /// <summary>ジョイスティック押下情報格納用変数</summary>
        /// <remarks>次回の押下情報を受付ける時間を格納する</remarks>
        private DateTime _joystickNextTime;
        /// <summary>ジョグダイアル押下情報格納用変数</summary>
        /// <remarks>次回の押下情報を受付ける時間を格納する</remarks>
        private DateTime _jogDialNextTime;
        /// <summary>シャトリング押下情報格納用変数</summary>
        /// <remarks>次回の押下情報を受付ける時間を格納する</remarks>
        private DateTime _shuttlingNextTime;


        /// <summary>シフトキー状態変数</summary>
        private KeyStatus _shift;
        /// <summary>シフトキー状態変数</summary>
        public KeyStatus Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        /// <summary>シャトルホールド状態変数</summary>
        private ShuttleHoldStatus _shuttleHold;
        /// <summary>シャトルホールド状態変数</summary>
        public ShuttleHoldStatus ShuttleHold
        {
            // Read by KeepPushSwitch, KeepJoystick and KeepShuttling: while On, joystick and
            // shuttle input is rejected and only keys accepted by CheckShuttleHoldKey get through
            // as push switches.
            get { return _shuttleHold; }
            set { _shuttleHold = value; }
        }

        /// <summary>プッシュスイッチ押下受付間隔(mSec)</summary>
        private ushort _pushSwitchInterval;
        /// <summary>プッシュスイッチ押下受付間隔(mSec)</summary>
        /// <remarks>ExeCuTeに合わせた場合は0をセットする</remarks>
        public ushort PushSwitchInterval
        {
            // Zero turns the push switch throttle off, because KeepPushSwitch applies it only when
            // the interval is greater than 0.
            get { return _pushSwitchInterval; }
            set { _pushSwitchInterval = value; }
        }

        /// <summary>ジョイスティック押下受付間隔(mSec)</summary>
        private ushort _joystickInterval;
        /// <summary>ジョイスティック押下受付間隔(mSec)</summary>
        /// <remarks>ExeCuTeに合わせた場合は0をセットする</remarks>
        public ushort JoystickInterval
        {
            get { return _joystickInterval; }
            set { _joystickInterval = value; }
        }

        /// <summary>ジョグダイアル押下受付間隔(mSec)</summary>
        private ushort _jogdialInterval;
        /// <summary>ジョグダイアル押下受付間隔(mSec)</summary>
        /// <remarks>ExeCuTeに合わせた場合は0をセットする</remarks>
        public ushort JogDialInterval
        {
            get { return _jogdialInterval; }
            set { _jogdialInterval = value; }
        }

        /// <summary>シャトリング押下受付間隔(mSec)</summary>
        private ushort _shuttlingInterval;
        /// <summary>シャトリング押下受付間隔(mSec)</summary>
        /// <remarks>ExeCuTeに合わせた場合は0をセットする</remarks>
        public ushort ShuttlingInterval
        {
            // Zero lets MakeShuttlingExecutionList report without waiting for _shuttlingNextTime.
            get { return _shuttlingInterval; }
            set { _shuttlingInterval = value; }
        }

        /// <summary>
        /// Set when KeepShuttling registers a new shuttle position and cleared when
        /// MakeShuttlingExecutionList reports it, so each registered position is reported at most
        /// once.
        /// </summary>
        private bool _shuttlingEffectiveFlag;

        //--------------------------------------------------------------------------------

        /// <summary>コンストラクタ</summary>
        public Cu950KeyStatusController()
        {
            // The NextTime fields keep default(DateTime), which is DateTime.MinValue, so the first
            // input of each kind is not throttled.
            this._keepDictionary = new Dictionary<string, status>();
            _shift = KeyStatus.Up;
            _shuttleHold = ShuttleHoldStatus.Off;
        }

        /// <summary>クリア</summary>
        public void Clear()
        {
            // Resets the same state as the constructor, plus the throttle times and the shuttling
            // flag, which the constructor leaves at their defaults.
            this._keepDictionary.Clear();
            _shift = KeyStatus.Up;
            _shuttleHold = ShuttleHoldStatus.Off;
            // MinValue is always earlier than DateTime.Now, so the next input of each kind passes
            // its interval check.
            _pushSwitchNextTime = DateTime.MinValue;    // データ初期化
            _joystickNextTime = DateTime.MinValue;      // データ初期化
            _jogDialNextTime = DateTime.MinValue;       // データ初期化
            _shuttlingNextTime = DateTime.MinValue;       // データ初期化
            _shuttlingEffectiveFlag = false;            // データ初期化
        }


        /// <summary>キー登録</summary>
        /// <param name="key">キー</param>
        /// <param name="type">キー種別</param>
        /// <param name="t">受信時刻</param>
        private void Add(string key, KeyType type, DateTime t)
        {
            status st = new status();
            st.type = type;
            st.ReceptionTime = t;

            // Dictionary.Add throws ArgumentException on a duplicate key, so callers check
            // ContainsKey or remove entries of the same type before calling this.
            this._keepDictionary.Add(key, st);
        }

        /// <summary>受信時刻更新</summary>
        /// <param name="key">キー</param>
        public void Update(string key)
        {
            // Keys that are not held are ignored, and no entry is created.
            if (this._keepDictionary.ContainsKey(key)) {
                this._keepDictionary[key].ReceptionTime = DateTime.Now;
            }
        }

        /// <summary>キー削除</summary>
        /// <param name="key">キー</param>
        public void Remove(string key)
        {
            // Dictionary.Remove returns false for an absent key and does not throw.
            this._keepDictionary.Remove(key);
        }

        /// <summary>キー削除</summary>
        /// <param name="type">キー種別(KeyType.NoAppointmentは全で適用)</param>
        public void RemoveType(KeyType type)
        {
            // The keys are collected first because removing entries from a Dictionary while
            // enumerating it throws InvalidOperationException.
            List<string> list = new List<string>();

            MakeKeepList(type, list);

            while (list.Count > 0) {
                Remove(list[0]);
                list.RemoveAt(0);
            }
        }

        /// <summary>経過時刻キー取得</summary>
        /// <param name="list">対象キー</param>
        /// <remarks>キー押下状態から指定時間経過したキーを取得する</remarks>
        public void MakeTimeoutList(List<string> list) {
            // Appends to the caller's list without clearing it and without removing anything; for
            // example, a key last received at 10:00:00.000 is reported by any call at or after
            // 10:00:30.000.
            foreach (KeyValuePair<string, status> kv in this._keepDictionary) {
                if (DateTime.Now >= kv.Value.ReceptionTime.AddMilliseconds(TIMEOUT_KEY_CLEAR)) {
                    list.Add(kv.Key);
                }
            }
        }

        /// <summary>ジョグダイアルキー取得</summary>
        /// <param name="list">対象キー</param>
        /// <remarks>指定時間経過分のジョグダイアルキーを取得する</remarks>
        public void MakeJogDialReleaseList(List<string> list) {
            foreach (KeyValuePair<string, status> kv in this._keepDictionary) {
                if (kv.Value.type == KeyType.JogDial) {
                    // KeepJogDial re-adds its entry with a fresh time on every non-zero jog
                    // message, so a jog is reported here only 500 ms after the last movement.
                    if (DateTime.Now >= kv.Value.ReceptionTime.AddMilliseconds(JOGDIAL_KEEP_TIME)) {
                        list.Add(kv.Key);
                    }
                }
            }
        }

        /// <summary>シャトルティンググキー取得</summary>
        /// <param name="list">対象キー</param>
        /// <remarks>指定時間経過分のシャトルティンググキーを取得する</remarks>
        public void MakeShuttlingExecutionList(List<string> list)
        {
            foreach (KeyValuePair<string, status> kv in this._keepDictionary)
            {
                if (kv.Value.type == KeyType.Shuttling)
                {
                    // Reports the shuttle entry only when a new position is pending, the interval
                    // has passed (or is 0), and the position has been held for at least 500 ms;
                    // for example, with an interval of 200, a position registered at t=0 and
                    // polled at t=600 is reported and the next report cannot come before t=800.
                    if (_shuttlingEffectiveFlag)
                    {
                        if (_shuttlingInterval == 0 || DateTime.Now >= _shuttlingNextTime)
                        {
                            if (DateTime.Now >= kv.Value.ReceptionTime.AddMilliseconds(SHUTTLING_KEEP_TIME))
                            {
                                list.Add(kv.Key);
                                // Changing fields here is allowed inside the foreach because the
                                // dictionary itself is not modified.
                                _shuttlingNextTime = DateTime.Now.AddMilliseconds(_shuttlingInterval);
                                _shuttlingEffectiveFlag = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>保持キー取得</summary>
        /// <param name="type">キー種別(KeyType.NoAppointmentは全で適用)</param>
        /// <param name="list">対象キー</param>
        /// <remarks>指定keyの一覧を取得する</remarks>
        public void MakeKeepList(KeyType type, List<string> list) {
            foreach (KeyValuePair<string, status> kv in this._keepDictionary) {
                // KeyType.NoAppointment acts as a wildcard and matches every entry; the results
                // are appended to the caller's list.
                if (type == KeyType.NoAppointment || type == kv.Value.type) {
                    list.Add(kv.Key);
                }
            }
        }

        /// <summary>キー数</summary>
        /// <param name="type">キー種別(KeyType.NoAppointmentは全で適用)</param>
        public int Count(KeyType type) {
            int count = 0;

            // A linear scan; the push switch, joystick and jog paths call this several times per
            // message.
            foreach (KeyValuePair<string, status> kv in this._keepDictionary) {
                if (type == KeyType.NoAppointment || type == kv.Value.type) {
                    count++;
                }
            }
            return count;
        }

        /// <summary>キー種別取得</summary>
        /// <param name="key">対象キー</param>
        public KeyType CheckKeyType(string key) {
            if (this._keepDictionary.ContainsKey(key)) {
                return this._keepDictionary[key].type;
            }
            else {
                // The same value that other methods use as a wildcard also means "not held" here.
                return KeyType.NoAppointment;
            }
        }

        //--------------------------------------------------------------------------------

        /// <summary>全受信データ解析</summary>
        /// <param name="data">受信データ</param>
        /// <param name="mode">動作モード</param>
        /// <remarks>
        /// 全受信データを解析し有効データか判断する
        //       [PushSwitch]
        //           @+ : 接続状態
        //           Ax : キー押下状態（x = キー番号）
        //           @- : 切断状態
        //       [Joystick]
        //           B@00000 : キー押下解除
        //           B+ddd+ddd : キー押下状態（ddd = XY指定値）
        //       [JogDial]
        //           Cx00 : キー押下解除
        //           Cxyy : キー押下状態（x = 正転（＋）・逆転（－）、y = 回転幅(8：難～1：易)）
        //       [KeepInfo]
        //           $0 : ネットワークが確立しないタイミング
        //           $1 : ウォッチドッグ周期（30秒）</remarks>
        public bool Keep(ref string data, ControllerSettingData.Mode mode)
        {
            bool ret;

            // An empty string makes Substring throw ArgumentOutOfRangeException. A true result
            // means the message should be acted on; "$" and unknown prefixes always return true,
            // and only the "C" path rewrites data through the ref parameter.
            switch (data.Substring(0, 1)) {
                case "A": ret = KeepPushSwitch(ref data, mode); break;
                case "B": ret = KeepJoystick(ref data, mode); break;
                case "C": ret = KeepJogShuttle(ref data, mode); break;
                case "$": ret = true; break;
                default: ret = true; break;
            }

            return ret;
        }

        //--------------------------------------------------------------------------------

        /// <summary>プッシュスイッチ解析</summary>
        /// <param name="data">受信データ</param>
        /// <param name="mode">動作モード</param>
        private bool KeepPushSwitch(ref string data, ControllerSettingData.Mode mode)
        {
            // A push switch is refused while a joystick or jog entry is held, which keeps input to
            // one kind at a time.
            if (Count(KeyType.Joystick) != 0 || Count(KeyType.JogDial) != 0)
            {
                return false;
            }

            // Character 1 is the key id and character 2 is "+" for a press; any other value is
            // treated as a release. Messages shorter than 3 characters throw.
            string key = data.Substring(1, 1);
            string value = data.Substring(2, 1);

            if (value.CompareTo("+") == 0)
            {   // キー押下
                // Key "I" skips the shuttle-hold and shuttle checks below.
                if (key.CompareTo("I") != 0)
                {   // シフトキー以外

                    if (_shuttleHold == ShuttleHoldStatus.On && !this.CheckShuttleHoldKey(key, mode))
                    {   // シャトルホールドは指定キー以外受付ない
                        return false;
                    }

                    // In CU950 mode a held shuttle blocks the press; in other modes the shuttle
                    // entries are dropped and the press continues.
                    if (Count(KeyType.Shuttling) != 0)
                    {   // シャトルキー押下
                        if (mode == ControllerSettingData.Mode.CU950)
                        {
                            return false;
                        }
                        else
                        {
                            RemoveType(KeyType.Shuttling);
                        }
                    }
                }

                // A repeated press of a held key only refreshes its time and returns false, so the
                // same hold is not reported twice.
                if (this._keepDictionary.ContainsKey(key))
                {   // 取得済みのキー
                    _keepDictionary[key].ReceptionTime = DateTime.Now;
                    return false;
                }

                // With "M" held, one more key is allowed if CheckShiftKey accepts it. For example,
                // M is held (count 1) and "O" is pressed in CU950 mode, so it is accepted; a
                // following "K" sees a count of 2 and is refused. Without "M", only one push
                // switch may be held.
                if (this._keepDictionary.ContainsKey("M"))
                {   // シフトキー押下
                    if(Count(KeyType.PushSwitch) >= 2)
                    {   // ２個押下中
                        return false;
                    }

                    if (!CheckShiftKey(key, mode))
                    {   // シフト対応キーでない
                        return false;
                    }
                }
                else
                {   // シフトキー未押下
                    if (Count(KeyType.PushSwitch) >= 1)
                    {   // １個押下中
                        return false;
                    }
                }

                // The entry is added before the throttle check, so a throttled press still counts
                // as held, and its later release returns true.
                this.Add(key, KeyType.PushSwitch, DateTime.Now);

                int num;
                // Keys that parse as an int skip the throttle. With an interval of 300, "O"
                // accepted at t=0 and "K" pressed at t=200 returns false, but "5" at t=200 returns
                // true.
                if (!int.TryParse(key, out num))
                {   //ダイヤルかどうか
                    if (_pushSwitchInterval > 0 && DateTime.Now <= _pushSwitchNextTime)
                    {   // 一定時間以内の新たな受信は反映しない
                        return false;
                    }
                }

                // Every accepted press moves the next time forward, digits included, so a digit
                // press also delays the next non-numeric key.
                _pushSwitchNextTime = DateTime.Now.AddMilliseconds(_pushSwitchInterval);

                return true;
            }

            // Release of a held key removes it and returns true; release of a key that is not held
            // returns false.
            if (this._keepDictionary.ContainsKey(key))
            {   // キー解放
                this.Remove(key);
                return true;
            }

            return false;
        }

        /// <summary>シャトルホールドキー確認</summary>
        /// <param name="key">キー</param>
        /// <param name="mode">動作モード</param>
        private bool CheckShuttleHoldKey(string key, ControllerSettingData.Mode mode)
        {
            // In CU950 mode no key passes during shuttle hold.
            if (mode == ControllerSettingData.Mode.CU950)
            {
                return false;
            }

            if (key == "x" || key == "w")
            {   // "x":Live_Near "w":補正
                return true;
            }

            return false;
        }

        #region 最適化対象外
        /// <summary>シフトキー確認</summary>
        /// <param name="key">キー</param>
        /// <param name="mode">動作モード</param>
        private bool CheckShiftKey(string key, ControllerSettingData.Mode mode)
        {
            // shift＋bを無効処理に追加 → false
            // shift＋aは対象に含む → true
            // shift＋gを無効処理に追加 → false
            // shift＋nを無効処理に追加 → false
            // shift＋Cを無効処理に追加 → false
            // shift＋hは対象に含む → true
            if (mode == ControllerSettingData.Mode.CU950)
            {  
                // CU950 mode accepts a smaller set of shift combinations than the other modes
                // below.
                switch (key)
                {
                    case "O":   // プリセット登録
                    case "K":   // アラーム RESET
                    case "L":   // アラーム 録画中
                    case "D":   // アラーム 録画時のリプレイ
                    case "A":   // マルチ映像切換
                    case "W":   // ワイパー
                    case "S":   // 静止画出力
                    case "R":   // 印刷
                        return true;
                }
            }
            else
            {
                switch (key)
                {
                    case "O":   // プリセット登録
                    case "K":   // アラーム RESET
                    case "L":   // アラーム 録画中
                    case "D":   // アラーム 録画時のリプレイ
                    case "A":   // マルチ映像切換
                    case "W":   // ワイパー
                    case "Y":   // コピー
                    case "i":   // 本器入力1 変番切換
                    case "j":   // 本器入力2 変番切換
                    case "k":   // 本器入力3 変番切換
                    case "l":   // 本器入力4 変番切換
                    case "f":   // 本器入力切換1
                    case "d":   // 本器入力切換2
                    case "e":   // 本器入力切換3
                    case "S":   // 静止画出力
                    case "R":   // 印刷
                        return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>ジョイスティック解析</summary>
        /// <param name="data">受信データ</param>
        /// <param name="mode">動作モード</param>
        private bool KeepJoystick(ref string data, ControllerSettingData.Mode mode)
        {
            // A joystick message is refused while a push switch or jog entry is held.
            if (Count(KeyType.PushSwitch) != 0 || Count(KeyType.JogDial) != 0)
            {
                return false;
            }

            // In non-CU950 mode the shuttle entries are removed here even when the shuttle-hold
            // check below then refuses the message.
            if (Count(KeyType.Shuttling) != 0)
            {
                if (mode == ControllerSettingData.Mode.CU950)
                {
                    return false;
                }
                else
                {
                    RemoveType(KeyType.Shuttling);
                }
            }

            if (ShuttleHold == ShuttleHoldStatus.On)
            {   // シャトルホールドは受付ない
                return false;
            }

            // The whole message is the key, so each distinct stick position is its own entry;
            // "B@00000" releases whichever one is held.
            if (data.CompareTo("B@00000") == 0)
            {   // キー解除
                if (Count(KeyType.Joystick) != 0)
                {   //既に取得済み
                    RemoveType(KeyType.Joystick);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {   // キー押下
                if (Count(KeyType.Joystick) != 0)
                {
                    // The same position arriving again refreshes its time and is not reported.
                    if (this._keepDictionary.ContainsKey(data))
                    {   // 取得済み
                        _keepDictionary[data].ReceptionTime = DateTime.Now;
                        return  false;
                    }
                }

                // Within the interval, a new position is dropped and the previous entry stays
                // held.
                if (_joystickInterval > 0 && DateTime.Now <= _joystickNextTime)
                {   // 一定時間以内の新たな受信は反映しない
                    return false;
                }

                // Replaces the previous position, so at most one joystick entry exists.
                RemoveType(KeyType.Joystick);
                this.Add(data, KeyType.Joystick, DateTime.Now);

                _joystickNextTime = DateTime.Now.AddMilliseconds(_joystickInterval);

                return true;
            }
        }

        /// <summary>ジョグダイアル解析</summary>
        /// <param name="message">受信データ</param>
        /// <param name="mode">動作モード</param>
        /// <remarks>
        /// ジョグ解析処理
        /// シャトル解析処理
        /// </remarks>
        private bool KeepJogShuttle(ref string message, ControllerSettingData.Mode mode)
        {
            // Jog and shuttle input is refused while a push switch or joystick entry is held.
            if (Count(KeyType.PushSwitch) != 0 || Count(KeyType.Joystick) != 0)
            {
                return false;
            }

            // Character 1 goes to the jog and characters 2–3 go to the shuttle; messages shorter
            // than 4 characters throw. The jog part runs first, so a jog entry it adds makes
            // KeepShuttling return empty in the same call.
            string data = message.Substring(1, 1);

            string message2 = this.KeepJogDial(ref data, mode);

            data = message.Substring(2, 2);

            string message3 = this.KeepShuttling(ref data);

            // The caller's message is rewritten to only the parts worth reporting; for example, a
            // jog of "0" with a held shuttle released by "00" becomes "C00".
            message = "C" + message2 + message3;

            // "C" alone means neither part had anything to report.
            if (message.CompareTo("C") == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>ジョグダイアル解析</summary>
        /// <param name="data">連結文字列</param>
        /// <param name="mode">動作モード</param>
        /// <remarks>
        /// 本部にデータを送信するか判断し
        /// 送信しないのであればstring.Emptyを返す
        /// いずれかのキーが押下されているのであれば
        /// data : "x" ～ "5"
        /// をセットして返す
        /// リスト追加調整
        /// シャトリングが追加された時にジョグが消失
        /// </remarks>
        private string KeepJogDial(ref string data, ControllerSettingData.Mode mode)
        {
            // A "0" changes nothing, so an existing jog entry stays until MakeJogDialReleaseList
            // reports it.
            if (data.CompareTo("0") == 0)
            {
                return string.Empty;
            }

            // In CU950 mode a held shuttle blocks the jog; in other modes the jog replaces the
            // shuttle.
            if (mode == ControllerSettingData.Mode.CU950)
            {
                if (Count(KeyType.Shuttling) != 0)
                {   //シャトルキー押下
                    return string.Empty;
                }
            }
            else
            {
                RemoveType(KeyType.Shuttling);
            }

            if (Count(KeyType.JogDial) != 0)
            {
                // Only one jog entry is kept; removing it and adding it again restarts its 500 ms
                // release timer.
                RemoveType(KeyType.JogDial);
            }
            // The entry is added before the throttle check, so a throttled jog still blocks the
            // shuttle and the other input kinds.
            this.Add(data, KeyType.JogDial, DateTime.Now);

            if (_jogdialInterval > 0 && DateTime.Now <= _jogDialNextTime)
            {   // 一定時間以内の新たな受信は反映しない
                return string.Empty;
            }

            // With an interval of 100, a jog at t=0 is reported, one at t=50 returns empty, and
            // one at t=120 is reported.
            _jogDialNextTime = DateTime.Now.AddMilliseconds(_jogdialInterval);

            return data;
        }

        /// <summary>シャトリング解析</summary>
        /// <param name="data">連結文字列</param>
        /// <remarks>
        /// 本部にデータを送信するか判断し
        /// 送信しないのであればstring.Emptyを返す
        /// いずれかのキーが押下されているのであれば
        /// "x" ～ "5"
        /// をセットして返す
        /// リスト追加調整
        /// シャトリングが追加された時にジョグが消失
        /// </remarks>
        private string KeepShuttling(ref string data)
        {
            // During shuttle hold, all shuttle data is ignored, including the "00" release.
            if (ShuttleHold == ShuttleHoldStatus.On)
            {   // シャトルホールドは受付ない
                return string.Empty;
            }

            // Any jog entry blocks the shuttle, including one added by this same message.
            if (Count(KeyType.JogDial) != 0)
            {
                return string.Empty;
            }

            // "00" is reported only when a shuttle was held and is removed.
            if (data.CompareTo("00") == 0)
            {
                if (Count(KeyType.Shuttling) != 0)
                {
                    RemoveType(KeyType.Shuttling);
                    return data;
                }
                else
                {
                    return string.Empty;
                }
            }

            if (Count(KeyType.Shuttling) != 0)
            {
                // The same position only refreshes its time; a different position replaces the old
                // one.
                if (_keepDictionary.ContainsKey(data))
                {   // 取得済み
                    _keepDictionary[data].ReceptionTime = DateTime.Now;
                    return string.Empty;
                }

                RemoveType(KeyType.Shuttling);
            }

            // A new position is never reported from here; it is reported later by
            // MakeShuttlingExecutionList once held for SHUTTLING_KEEP_TIME.
            _shuttlingEffectiveFlag = true;
            this.Add(data, KeyType.Shuttling, DateTime.Now);

            return string.Empty;
        }

        /// <summary>デバッグ用キー一覧表示</summary>
        public void Display()
        {
            // Debug.WriteLine is conditional on DEBUG, so this prints nothing in builds without
            // that symbol.
            System.Diagnostics.Debug.WriteLine("key  type   ReceptionTime");

            foreach (KeyValuePair<string, status> kv in this._keepDictionary)
            {
                System.Diagnostics.Debug.WriteLine(" " + kv.Key + "   " + kv.Value.type.ToString() + "      " + kv.Value.ReceptionTime.ToString());
            }
        }

    }
}
