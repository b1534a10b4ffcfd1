/*
 * Drives a CU950/CU980 controller link from a timer that re-arms itself after each tick. Every
 * tick runs under one lock: it checks for or accepts a client, drains and parses framed messages,
 * emits shuttling repeats, releases jog-dial and timed-out keys, and enforces the link-code and
 * numeric-entry deadlines. Key messages the upper layer needs are raised through ReceiveMessage,
 * together with the current number, shift and shuttle-hold state; failures go out through Error.
 * Start must succeed first, because it stores the settings that the display and parse steps read.
 * Title, number and LED commands are written back through the same transport.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Timers;
using System.Threading;
using System.Linq;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950、CU980・CH再生の内部から見たクラス
    /// </summary>
    internal class Cu950ReadWriteTimer : IDisposable
    {
        #region 定数

        /// <summary>
        /// 桁ごと表示するための数。
        /// </summary>
        private const int DIGIT_DISPLAY = 100000;

        /// <summary>
        /// 接続完了時に制御系からメッセージを受け取るまでの時間
        /// </summary>
        private const int CONNECT_TIMEOUT = 10000;

        /// <summary>
        /// 接続ステップ：確立時に制御系からメッセージを受け取るまでの時間
        /// </summary>
        private const int CONNECT_TIMEOUT2 = 15000;

        /// <summary>
        /// Connect処理の内部から制御系からメッセージを受け取るまでの時間ループ回数
        /// </summary>
        private const int CONTINUSCOUNT = 12;

        /// <summary>
        /// 数値入力キーが表示されるのを待つ時間
        /// </summary>
        private const int NUMERIC_TIMEOUT = 20000;

        /// <summary>
        /// 通信を見る頻度
        /// </summary>
        private const int READ_INTERVAL = 10;

        /// <summary>
        /// タイマースレッドの名前
        /// </summary>
        public const string THREAD_NAME = "CU950ReadTimerThread";

        #endregion

        #region メンバ変数

        /// <summary>
        /// Counts consecutive expiries of the long connect deadline. It is reset when a client is
        /// accepted and after ConnectTimeoutError has been raised.
        /// </summary>
        private int errcounter;

        /// <summary>
        /// TCPレイヤー
        /// </summary>
        private Cu950TcpTransport _tcpTransport;

        /// <summary>
        /// キーを管理する
        /// </summary>
        private Cu950KeyStatusController _key;

        /// <summary>
        /// 通信を行うタイマー
        /// </summary>
        private System.Timers.Timer _readTimer;

        /// <summary>
        /// タイマーが停止しているか
        /// </summary>
        private bool _stopFlag;

        /// <summary>
        /// プロセス入替中かどうか。プロセス入替中はParseMessageのエラーが抑止されるようにするかどうか。
        /// </summary>
        private bool _disposeDataMode;

        #endregion

        #region 外部IF

        /// <summary>
        /// スイッチのプッシュを定期的に送信する時間 
        /// </summary>
        public ushort PushSwitchInterval
        {
            // All four interval properties forward to the key controller under the same lock a
            // timer tick holds, so a change never lands in the middle of a tick.
            get
            {
                lock (_lockObject)
                {
                    return _key.PushSwitchInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.PushSwitchInterval = value;
                }
            }
        }

        /// <summary>
        /// ジョイスティックを定期的に送信する時間
        /// </summary>
        public ushort JoystickInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.JoystickInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.JoystickInterval = value;
                }
            }
        }

        /// <summary>
        /// シャトリングを定期的に送信する時間
        /// </summary>
        public ushort ShuttlingInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.ShuttlingInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.ShuttlingInterval = value;
                }
            }
        }

        /// <summary>
        /// ジョグダイヤルを定期的に送信する時間
        /// </summary>
        public ushort JogDialInterval
        {
            get
            {
                lock (_lockObject)
                {
                    return _key.JogDialInterval;
                }
            }
            set
            {
                lock (_lockObject)
                {
                    _key.JogDialInterval = value;
                }
            }
        }

        /// <summary>
        /// プロセス入替中フラグ設定。
        /// </summary>
        public bool DisposeDataMode
        {
            // Write-only. While true, ReadMessage still drains the socket but discards each
            // message and logs a warning instead of parsing it.
            set
            {
                lock (_lockObject)
                {
                    _disposeDataMode = value;
                }
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 上位層に送信する時のイベント
        /// </summary>
        public event EventHandler<Cu950InternalEventArgs> ReceiveMessage;

        /// <summary>
        /// 上位層にエラーを送信する時のイベント
        /// </summary>
        public event EventHandler<Cu950InternalEventArgs> Error;

        #endregion

        #region 定数

        /// <summary>
        /// Pieces of each outgoing display frame. STX and ETX bracket the command; CU950 mode
        /// inserts the 4-byte SPACE filler, other modes use FE, and BLINK follows the filler.
        /// </summary>
        private byte[] STX = { 0x02 };
        private byte[] ETX = { 0x03 };
        private byte[] FE = { 0xFE, 0xFE, 0xFE, 0xFE };
        private byte[] SPACE = { 0x20, 0x20, 0x20, 0x20 };
        private byte[] BLINK = { 0x30, 0x30, 0x30, 0x30, 0x30, 0x30 };

        #endregion

        #region メンバ変数

        /// <summary>
        /// Guards every tick and most public members; because Monitor locks are reentrant, event
        /// handlers raised inside a tick can call back into locked members on the same thread.
        /// </summary>
        private readonly Object _lockObject = new Object();

        /// <summary>
        /// -1 means no digits are entered; otherwise it holds at most five digits (0 to 99999)
        /// because of the modulo in ParsePushSwitch.
        /// </summary>
        private int _inputNumber = -1;

        //通信相手が切れて制御系からメッセージを受け取るまでの時間を計るためのもの
        private DateTime _linkCodeTimeout = DateTime.MaxValue;
        /// <summary>
        /// The 10 s deadline above only drops the client; this 15 s one also drives errcounter.
        /// Both stay at DateTime.MaxValue while disarmed.
        /// </summary>
        private DateTime _linkCodeTimeout2 = DateTime.MaxValue;
        //数値入力キーが表示されてから入力されるまでの時間を計るためのもの
        private DateTime _numericKeyTimeout = DateTime.MaxValue;
        /// <summary>
        /// Null until Start succeeds; the display and parse methods read CommunicationMode from it.
        /// </summary>
        private ControllerSettingData _settingData;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950ReadWriteTimer()
        {
            _tcpTransport = new Cu950TcpTransport();
            _key = new Cu950KeyStatusController();
            _readTimer = new System.Timers.Timer();
            _readTimer.Elapsed += new ElapsedEventHandler(ReadTimerElapsed);
            _readTimer.Interval = READ_INTERVAL;
            // AutoReset is false, so each tick is one-shot and ReadTimerElapsed re-enables the
            // timer at its end; ticks never overlap, and the next one starts 10 ms after the
            // previous one finishes.
            _readTimer.AutoReset = false;
        }

        /// <summary>
        /// 開始処理
        /// </summary>
        /// <returns>開始できたか</returns>
        public bool Start(ControllerSettingData settingData)
        {
            // Null settings are rejected before the transport is touched, so no listener is
            // created.
            if (settingData == null)
            {
                return false;
            }
            lock (_lockObject)
            {
                // Only ListenStart, meaning a new listener, arms the timer and stores the
                // settings; the other outcomes leave the timer and the previous state unchanged.
                switch (_tcpTransport.StartListener(settingData))
                {
                    case TcpListenerStatus.ListenStart:
                        //待受開始時のみ
                        _settingData = settingData;
                        InitializeFields();
                        _readTimer.Enabled = true;
                        _stopFlag = false;
                        return true;

                    case TcpListenerStatus.PortNumberError:
                        SendErrorToUpperLayer(ErrorType.PortNumberError);
                        return false;

                    case TcpListenerStatus.PortRepeatError:
                        SendErrorToUpperLayer(ErrorType.PortRepeatError);
                        return false;

                    // A listener already exists; returning false here leaves the running session
                    // untouched.
                    case TcpListenerStatus.Listen:
                        return false;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// 停止処理
        /// </summary>
        /// <returns>停止できたか</returns>
        public bool Stop()
        {
            lock (_lockObject)
            {
                // With shuttle hold on, the LED is reset to "0" while the client is still
                // connected, before StopListener closes it.
                if (_key.ShuttleHold == ShuttleHoldStatus.On)
                {
                    DisplayLed("0");
                }
                // StopListener returns false when there is no listener; the timer and state are
                // then left as they are.
                if (_tcpTransport.StopListener())
                {
                    _readTimer.Enabled = false;
                    _stopFlag = true;
                    InitializeFields();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Clear命令の処理
        /// </summary>
        public void Clear()
        {
            lock (_lockObject)
            {
                // Each held push switch and joystick key goes through ReleaseKey, so release
                // messages can reach ReceiveMessage during Clear.
                ReleaseKeepKey(KeyType.PushSwitch);
                ReleaseKeepKey(KeyType.Joystick);
            }
        }

        /// <summary>
        /// 数値入力クリア命令の処理
        /// </summary>
        public void ClearNumericKey()
        {
            // Same effect as the clear key (N+): the numeric deadline is disarmed, the number
            // becomes empty and the blank display is sent.
            _numericKeyTimeout = DateTime.MaxValue;
            _inputNumber = -1;
            DisplayNumber();
        }

        /// <summary>
        /// 初期コマンドを送る
        /// </summary>
        public void Display()
        {
            lock (_lockObject)
            {
                // Both calls run under the lock, so they cannot interleave with a tick.
                _key.Display();
                _tcpTransport.Display();
            }
        }

        #endregion

        #region IDisposableメンバ

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Dispose()
        {
            lock (_lockObject)
            {
                // Taking the lock makes a tick already in progress finish before the transport and
                // timer are released.
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// 終了処理の実態
        /// </summary>
        /// <param name="disposing">trueの時は明示的に呼ばれている
        /// falseの時はデストラクタから呼ばれている</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_tcpTransport != null)
                {
                    _tcpTransport.Dispose();
                    _tcpTransport = null;
                }
                if (_readTimer != null)
                {
                    _readTimer.Enabled = false;
                    _readTimer.Dispose();
                    _readTimer = null;
                }
            }
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeFields()
        {
            // Resets every deadline, the entered number and all key state; used on start, stop, a
            // new connection, a long connect timeout and any tick exception.
            _linkCodeTimeout = DateTime.MaxValue;
            _linkCodeTimeout2 = DateTime.MaxValue;
            _numericKeyTimeout = DateTime.MaxValue;
            _inputNumber = -1;
            _key.Clear();
        }

        /// <summary>
        /// Same reset as InitializeFields, except that _linkCodeTimeout2 stays armed, so a short
        /// timeout drops the client while the long retry deadline keeps counting.
        /// </summary>
        private void InitializeFields2()
        {
            _linkCodeTimeout = DateTime.MaxValue;
            _numericKeyTimeout = DateTime.MaxValue;
            _inputNumber = -1;
            _key.Clear();
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadTimerElapsed(Object sender, ElapsedEventArgs e)
        {
            // A reused pool thread keeps this name; Mono names its pool threads itself and lets that be replaced.
            if (Thread.CurrentThread.Name != THREAD_NAME)
            {
                Thread.CurrentThread.Name = THREAD_NAME;
            }
            lock (_lockObject)
            {
                try
                {
                    // Returning here also skips the re-arm at the end, so once Stop has set the
                    // flag, a tick that was already queued leaves the timer idle.
                    if (_stopFlag)
                    {
                        return;
                    }
                    if (CheckConnect())
                    {
                        ReadMessage();
                    }
                    // These steps run every tick whether or not a client is connected, so
                    // shuttling repeats, releases and deadlines keep advancing.
                    ExecuteShuttling();
                    ReleaseJogDial();
                    CheckTimeout();
                }
                catch (Exception)
                {
                    // Any exception in a tick drops the client, clears all state and restarts the
                    // listener with the stored settings; the timer is still re-armed below.
                    _tcpTransport.StopListener();
                    InitializeFields();
                    _tcpTransport.StartListener(_settingData);
                }
                // _readTimer is null once Dispose has run, and then the timer is not re-armed.
                if (_readTimer != null)
                {
                    _readTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// 制御系が接続するのを待ち、接続完了の処理をする
        /// </summary>
        /// <returns>制御系から通信できるか</returns>
        private bool CheckConnect()
        {
            switch (_tcpTransport.CheckConnection())
            {
                // A freshly accepted client. State is reset, the title, the empty number and LED
                // "0" are sent, and both link-code deadlines are armed.
                case TcpListenerStatus.EstablishedStart:
                    //接続開始時のみ
                    InitializeFields();
                    DisplayTitle();
                    DisplayNumber();
                    DisplayLed("0");
                    // The peer must send the link code within 10 s or be dropped; each link code
                    // pushes both deadlines out again (see ParseMessage).
                    _linkCodeTimeout = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT);
                    _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);
                    errcounter = 0;
                    return true;

                case TcpListenerStatus.Established:
                    return true;

                case TcpListenerStatus.Listen:
                    return false;

                case TcpListenerStatus.Closed:
                    return false;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 制御系から送られたメッセージを読み取る
        /// </summary>
        private void ReadMessage()
        {
            string data = string.Empty;
            // Loops until Read returns empty, so every complete message already buffered is
            // handled in this tick.
            while (true)
            {
                data = _tcpTransport.Read();
                if (data.Length == 0)
                {
                    break;
                }
                // The message is consumed either way; in dispose-data mode it is only logged.
                if (!_disposeDataMode)
                {
                    // Keep may rewrite data through ref and returns false to stop the message
                    // here; only accepted messages are parsed.
                    if (_key.Keep(ref data, _settingData.CommunicationMode))
                    {
                        if (ParseMessage(ref data))
                        {
                            SendMessageToUpperLayer(data);
                        }
                    }
                }
                else
                {
                    APLog.Print("Fw", APLog.LogLevel.Warning, "Cu950ReadWriteTimer.ReadMessage() Process Change");
                }
            }
        }

        /// <summary>
        /// 制御系から送られたメッセージを解釈して、上位層に送信する必要があるか判定する
        /// </summary>
        /// <param name="message">制御系からのメッセージ</param>
        private bool ParseMessage(ref string message)
        {
            if (message.Length == 0)
            {
                return false;
            }
            // The first character selects the source: A push switch, B joystick, C jog dial, $
            // tamper status. B and C pass through unchanged.
            switch (message.Substring(0, 1))
            {
                //プッシュスイッチ
                case "A":
                    return ParsePushSwitch(ref message);

                //ジョイスティック
                case "B":
                    return true;

                //ジョグダイヤル
                case "C":
                    return true;

                //改ざん検知
                case "$":
                    // Only a status containing "$0" raises TamperDetectionError; the status
                    // message itself never reaches ReceiveMessage.
                    if (message.IndexOf("$0") != -1)
                    {
                        SendErrorToUpperLayer(ErrorType.TamperDetectionError);
                    }
                    return false;

                default:
                    //制御系からリンクコードが通知された際の処理
                    if (message.IndexOf("@CU650") != -1)
                    {
                        //数値入力をクリア
                        DisplayNumber();
                        // Receiving the link-code marker redraws the number display and moves both
                        // connection deadlines 10 s and 15 s ahead, which keeps the client
                        // connected.
                        _linkCodeTimeout = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT);
                        _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);
                    }
                    return false;
            }
        }

        /// <summary>
        /// プッシュスイッチを解釈して、上位層に送信する必要があるか判定する
        /// </summary>
        /// <param name="message">プッシュスイッチの結果</param>
        private bool ParsePushSwitch(ref string message)
        {
            if (message.Length == 0)
            {
                return false;
            }
            // Indexes 1 and 2 hold the key code and its press (+) or release (-) sign; for example
            // "A5+" gives "5+".
            string type = message.Substring(1, 2);
            switch (type)
            {
                case "0+":
                case "1+":
                case "2+":
                case "3+":
                case "4+":
                case "5+":
                case "6+":
                case "7+":
                case "8+":
                case "9+":
                    // A new digit press disarms the pending 20 s clear.
                    _numericKeyTimeout = DateTime.MaxValue;
                    string number = message.Substring(1, 1);
                    if (_inputNumber == -1)
                    {
                        _inputNumber = 0;
                    }
                    // The digit is appended as a new low decimal digit (READ_INTERVAL is 10) and
                    // only the last five digits are kept: 12345 followed by 6 gives 123456 %
                    // 100000 = 23456.
                    _inputNumber = _inputNumber * READ_INTERVAL + int.Parse(number);
                    _inputNumber = _inputNumber % DIGIT_DISPLAY;
                    DisplayNumber();
                    return false;

                case "0-":
                case "1-":
                case "2-":
                case "3-":
                case "4-":
                case "5-":
                case "6-":
                case "7-":
                case "8-":
                case "9-":
                    // Releasing a digit arms a 20 s deadline; if no further digit is pressed
                    // before it, CheckNumericKeyTimeout clears the number.
                    _numericKeyTimeout = DateTime.Now.AddMilliseconds(NUMERIC_TIMEOUT);
                    return false;

                // シャトルホールドキー
                case "I+":
                    // Each press toggles shuttle hold. Turning it off sends C00 upward and LED
                    // "0"; turning it on drops any held shuttling key and sends LED "3".
                    if (_key.ShuttleHold == ShuttleHoldStatus.On)
                    {
                        SendMessageToUpperLayer("C00");
                        _key.ShuttleHold = ShuttleHoldStatus.Off;
                        DisplayLed("0");
                    }
                    else
                    {
                        _key.ShuttleHold = ShuttleHoldStatus.On;
                        _key.RemoveType(KeyType.Shuttling);
                        DisplayLed("3");
                    }
                    return false;

                // シフトキー
                case "M+":
                    // Shift is kept in the key controller and reported with every later message
                    // through SendMessageToUpperLayer.
                    _key.Shift = KeyStatus.Down;
                    return false;

                case "M-":
                    _key.Shift = KeyStatus.Up;
                    return false;

                //ｸﾘｱキー
                case "N+":
                    // Same effect as ClearNumericKey.
                    _numericKeyTimeout = DateTime.MaxValue;
                    _inputNumber = -1;
                    DisplayNumber();
                    return false;

                // Releases of the hold and clear keys are swallowed; any other push-switch code,
                // pressed or released, is passed upward.
                case "I-":
                case "N-":
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// シャトリングの実行判定
        /// </summary>
        private void ExecuteShuttling()
        {
            List<string> keyList = new List<string>();
            // The key controller fills the list with the shuttling codes due in this tick; each is
            // sent upward with a C prefix, in list order.
            _key.MakeShuttlingExecutionList(keyList);
            while (keyList.Count > 0)
            {
                string shuttling = "C" + keyList[0];
                SendMessageToUpperLayer(shuttling);
                keyList.RemoveAt(0);
            }
        }

        /// <summary>
        /// ジョグダイヤルの放し判定
        /// </summary>
        private void ReleaseJogDial()
        {
            List<string> keyList = new List<string>();
            // Jog-dial keys that are due are only removed from the key state; no message is sent
            // for them.
            _key.MakeJogDialReleaseList(keyList);
            while (keyList.Count > 0)
            {
                _key.Remove(keyList[0]);
                keyList.RemoveAt(0);
            }
        }

        /// <summary>
        /// タイムアウト判定
        /// </summary>
        private void CheckTimeout()
        {
            // Order matters: the connect deadlines run first, and a timeout there clears the
            // number and keys before the numeric and key checks run.
            CheckConnectTimeout();
            CheckNumericKeyTimeout();
            ReleaseTimeoutKey();
        }

        /// <summary>
        /// 制御系にからの通信確立のタイムアウト
        /// </summary>
        private void CheckConnectTimeout()
        {
            // Short deadline: the client is dropped and every held key is released.
            // InitializeFields2 then sets this deadline to MaxValue, so it fires once per arming.
            if (DateTime.Now >= _linkCodeTimeout)
            {
                _tcpTransport.CloseTcpClient();
                ReleaseKeepKey(KeyType.NoAppointment);
                InitializeFields2();
            }

            // Long deadline: it also fires with no client connected, so while the peer stays away
            // it recurs every 15 s.
            if (DateTime.Now >= _linkCodeTimeout2)
            {
                _tcpTransport.CloseTcpClient();
                ReleaseKeepKey(KeyType.NoAppointment);
                InitializeFields();

                // With CONTINUSCOUNT 12, counts 0 to 10 re-arm the 15 s deadline. The twelfth
                // consecutive expiry (counter 11), about 180 s in, raises ConnectTimeoutError and
                // leaves the deadline at MaxValue until a new connection arms it.
                if (errcounter == (CONTINUSCOUNT - 1))
                {
                    SendErrorToUpperLayer(ErrorType.ConnectTimeoutError);
                    errcounter = 0;
                }
                else
                {
                    errcounter++;
                    _linkCodeTimeout2 = DateTime.Now.AddMilliseconds(CONNECT_TIMEOUT2);
                }
            }
        }

        /// <summary>
        /// 制御系にからの数値入力のタイムアウト
        /// </summary>
        private void CheckNumericKeyTimeout()
        {
            // Clears the number and sends the blank display once, then disarms itself.
            if (DateTime.Now >= _numericKeyTimeout)
            {
                _inputNumber = -1;
                DisplayNumber();
                _numericKeyTimeout = DateTime.MaxValue;
            }
        }

        /// <summary>
        /// 制御系からの受信処理のタイムアウト
        /// </summary>
        private void ReleaseTimeoutKey()
        {
            List<string> timeoutList = new List<string>();
            // The key controller lists every held key whose hold time has run out.
            _key.MakeTimeoutList(timeoutList);
            while (timeoutList.Count > 0)
            {
                ////　CU980-CH対応
                ////　CU980のモードの場合、シャトリングで通信中止のタイミングがなく、再送・中止あるのみ。
                ////　CU980ーCHモードから切り替えて使用するとき、再送が中止されていないと誤動作すると考えられる。
                ////　そのため再送中断させるための実装を加えた。
                if((_settingData.CommunicationMode == ControllerSettingData.Mode.CU980) || (_settingData.CommunicationMode == ControllerSettingData.Mode.CU980CH))
                {
                    // In the CU980 modes a timed-out shuttling key is refreshed through Update
                    // rather than released, so no C00 is sent for it.
                    if (KeyType.Shuttling == _key.CheckKeyType(timeoutList[0]))
                    {
                        _key.Update(timeoutList[0]);
                    }
                    else
                    {
                        ReleaseKey(timeoutList[0]);
                    }
                }
                else
                {
                    ReleaseKey(timeoutList[0]);
                }

                timeoutList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 時間で保持させるキーのみ放し処理
        /// </summary>
        private void ReleaseKeepKey(KeyType type)
        {
            List<string> timeoutList = new List<string>();
            // Lists the held keys of the given type; NoAppointment is passed when every held key
            // must be released.
            _key.MakeKeepList(type, timeoutList);
            while (timeoutList.Count > 0)
            {
                ReleaseKey(timeoutList[0]);
                timeoutList.RemoveAt(0);
            }
        }

        /// <summary>
        /// 各キーの放し処理
        /// </summary>
        /// <param name="key">放すキー</param>
        private void ReleaseKey(string key)
        {
            string message;
            // Builds the release message the device itself would send and feeds it through
            // ParseMessage, so synthetic push-switch releases follow the same rules as real ones.
            // JogDial and unknown types give an empty message, which is dropped.
            switch (_key.CheckKeyType(key))
            {
                case KeyType.Joystick:
                    message = "B@00000";
                    break;
                case KeyType.JogDial:
                    message = string.Empty;
                    break;
                case KeyType.Shuttling:
                    message = "C00";
                    break;
                case KeyType.PushSwitch:
                    message = "A" + key + "-";
                    break;
                default:
                    message = string.Empty;
                    break;
            }
            // The key is removed before parsing, so ParseMessage and the upper layer see it as no
            // longer held.
            _key.Remove(key);
            if (ParseMessage(ref message))
            {
                SendMessageToUpperLayer(message);
            }
        }

        /// <summary>
        /// タイトル変更コマンドを送る
        /// </summary>
        private void DisplayTitle()
        {
            StringBuilder data = new StringBuilder(0);
            data.Append("a");

            // The title text is padded with spaces to 16 characters, the same width as the number
            // field.
            data.Append("ASM300          ");

            byte[] dataArray = System.Text.Encoding.ASCII.GetBytes(data.ToString());
            byte[] sendBuffer;
            // Frame layout: STX, the command, a 4-byte filler (SPACE in CU950 mode, FE otherwise),
            // BLINK, ETX. In the CU980 modes the transport then encrypts the whole buffer.
            if (_settingData.CommunicationMode == ControllerSettingData.Mode.CU950)
            {
                sendBuffer = STX.Concat(dataArray).Concat(SPACE).Concat(BLINK).Concat(ETX).ToArray();
            }
            else
            {
                sendBuffer = STX.Concat(dataArray).Concat(FE).Concat(BLINK).Concat(ETX).ToArray();
            }
            _tcpTransport.Write(sendBuffer);
        }

        /// <summary>
        /// 数値入力コマンドを送る
        /// </summary>
        private void DisplayNumber()
        {
            StringBuilder data = new StringBuilder(0x1E);

            string number;
            // -1 is shown as blank.
            if (_inputNumber == -1)
            {
                number = string.Empty;
            }
            else
            {
                number = _inputNumber.ToString();
            }
            // Left-aligned in 16 characters; for example 42 is sent as "42" followed by 14 spaces.
            number = number.PadRight(16, ' ');

            data.Append("b");
            data.Append(number);
            byte[] dataArray = System.Text.Encoding.ASCII.GetBytes(data.ToString());
            byte[] sendBuffer;
            if (_settingData.CommunicationMode == ControllerSettingData.Mode.CU950)
            {
                sendBuffer = STX.Concat(dataArray).Concat(SPACE).Concat(BLINK).Concat(ETX).ToArray();
            }
            else
            {
                sendBuffer = STX.Concat(dataArray).Concat(FE).Concat(BLINK).Concat(ETX).ToArray();
            }
            _tcpTransport.Write(sendBuffer);
        }

        /// <summary>
        /// LED表示コマンドを送る
        /// </summary>
        private void DisplayLed(string shuttlehold)
        {
            StringBuilder data = new StringBuilder(20);
            data.Append("c");
            data.Append("0");
            // The hold digit goes into the third character, after "c0". LED frames carry no filler
            // or BLINK bytes.
            data.Append(shuttlehold);
            //左から順に4Diite,left,stop,right,0～9の数字
            data.Append("0000000000");
            byte[] dataArray = System.Text.Encoding.ASCII.GetBytes(data.ToString());
            // Only STX and ETX wrap the LED command, unlike the title and number frames.
            byte[] sendBuffer = STX.Concat(dataArray).Concat(ETX).ToArray();
            _tcpTransport.Write(sendBuffer);
        }

        /// <summary>
        /// 上位層にメッセージを送る
        /// </summary>
        /// <param name="message">送信メッセージ</param>
        private void SendMessageToUpperLayer(string message)
        {
            // Empty messages are dropped; ReleaseKey produces one for jog-dial and unknown keys.
            if (message.Length == 0)
            {
                return;
            }
            int number;
            // Subscribers never see -1; an empty entry is reported as 0.
            if (_inputNumber == -1)
            {
                number = 0;
            }
            else
            {
                number = _inputNumber;
            }
            // Shift and shuttle hold are sampled at send time, so they reflect any change made
            // earlier in the same tick.
            Cu950InternalEventArgs e = new Cu950InternalEventArgs(message, number, _key.Shift, _key.ShuttleHold, ErrorType.None);
            // Handlers run synchronously on the timer thread while the lock is held.
            if (ReceiveMessage != null)
            {
                ReceiveMessage.Invoke(this, e);
            }
        }

        /// <summary>
        /// 上位層にエラーを送る
        /// </summary>
        /// <param name="type">エラー種類</param>
        private void SendErrorToUpperLayer(ErrorType type)
        {
            // Error args carry a null message, number 0, shift Up and hold Off; only the error
            // type is meaningful.
            Cu950InternalEventArgs e = new Cu950InternalEventArgs(null, 0, KeyStatus.Up, ShuttleHoldStatus.Off, type);
            if (Error != null)
            {
                Error.Invoke(this, e);
            }
        }

        #endregion
    }
}
