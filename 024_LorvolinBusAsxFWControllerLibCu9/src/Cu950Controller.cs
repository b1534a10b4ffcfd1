/*
 * Turns text messages from the Cu950ReadWriteTimer middle layer into typed events for the
 * application. The middle layer raises ReceiveMessage and Error. The first character of a message
 * selects a parser ("A" push switch, "B" joystick, "C" jog and shuttle), push-switch letters are
 * mapped through Cu950KeyConvert, and the results go out as KeyDownEX, KeyUpEX, KeyPressEX or
 * JoystickMove. The last joystick values and shuttle position persist between messages to suppress
 * repeats and to choose the shuttle-release event. They are reset to zero on a successful Start or
 * Stop and on every middle-layer error.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU950のコントローラークラス
    /// </summary>
    public class Cu950Controller : IDisposable
    {
        /// <summary>
        /// 監視スレッド名
        /// </summary>
        private const string INSIDE_THREAD_NAME = "CU950ReadTimerThread";

        /// <summary>
        /// Shuttle positions as parsed from the two decimal digits of a "C" message: 0 is centre, 1
        /// to 6 are forward steps and 11 to 16 are rewind steps. Values 7 to 10 and above 16 match
        /// no case in StartShuttling.
        /// </summary>
        private const int SHUTTLING_STOP = 0;
        private const int SHUTTLING_FORWORD1 = 1;
        private const int SHUTTLING_FORWORD2 = 2;
        private const int SHUTTLING_FORWORD3 = 3;
        private const int SHUTTLING_FORWORD4 = 4;
        private const int SHUTTLING_FORWORD5 = 5;
        private const int SHUTTLING_FORWORD6 = 6;
        private const int SHUTTLING_REWIND1 = 11;
        private const int SHUTTLING_REWIND2 = 12;
        private const int SHUTTLING_REWIND3 = 13;
        private const int SHUTTLING_REWIND4 = 14;
        private const int SHUTTLING_REWIND5 = 15;
        private const int SHUTTLING_REWIND6 = 16;

        /// <summary>
        /// Created in the constructor and set to null only by Dispose(true).
        /// </summary>
        private Cu950ReadWriteTimer _middleLayer;
        private Cu950KeyConvert _keyConvert;
        /// <summary>
        /// Previous shuttle position, needed so that a move back to 0 can tell whether a forward or
        /// a rewind position was left.
        /// </summary>
        private int _lastShuttling;
        /// <summary>
        /// Last reported joystick pan, tilt and zoom, used to drop messages that repeat the same
        /// values.
        /// </summary>
        private int _lastPan;
        private int _lastTilt;
        private int _lastZoom;

        /*---------------*/
        /*   イベント    */
        /*---------------*/
        /// <summary>
        /// キープッシュイベントフック
        /// </summary>
        public event EventHandler<Cu950KeyEventArgs> KeyDownEX;

        /// <summary>
        /// キー解放イベントフック
        /// </summary>
        public event EventHandler<Cu950KeyEventArgs> KeyUpEX;

        /// <summary>
        /// キー単発入力イベントフック
        /// </summary>
        public event EventHandler<Cu950KeyEventArgs> KeyPressEX;

        /// <summary>
        /// ジョイスティックイベントフック
        /// </summary>
        public event EventHandler<Cu950JoystickEventArgs> JoystickMove;

        /// <summary>
        /// エラー発生イベントフック
        /// </summary>
        public event EventHandler<Cu950ErrorEventArgs> Error;

        /// <summary>
        /// プッシュスイッチ通信間隔[ms]
        /// </summary>
        public ushort PushSwitchInterval
        {
            // Reads and writes pass straight to the middle layer; nothing is cached in this class.
            get { return _middleLayer.PushSwitchInterval; }
            set { _middleLayer.PushSwitchInterval = value; }
        }

        /// <summary>
        /// ジョイスティック通信間隔[ms]
        /// </summary>
        public ushort JoystickInterval
        {
            get { return _middleLayer.JoystickInterval; }
            set { _middleLayer.JoystickInterval = value; }
        }

        /// <summary>
        /// ジョグダイアル通信間隔[ms]
        /// </summary>
        public ushort JogDialInterval
        {
            get { return _middleLayer.JogDialInterval; }
            set { _middleLayer.JogDialInterval = value; }
        }

        /// <summary>
        /// シャトリング通信間隔[ms]
        /// </summary>
        public ushort ShuttlingInterval
        {
            get { return _middleLayer.ShuttlingInterval; }
            set { _middleLayer.ShuttlingInterval = value; }
        }

        /// <summary>
        /// 通信データ廃棄モード設定
        /// <para>【True】</para>
        /// <para>全てのコマンド通信データを廃棄する。</para>
        /// <para>【False】</para>
        /// <para>通信データを廃棄しない。</para>
        /// </summary>
        public bool DisposeDataMode { set { _middleLayer.DisposeDataMode = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950Controller()
        {
            _middleLayer = new Cu950ReadWriteTimer();
            _middleLayer.ReceiveMessage += new EventHandler<Cu950InternalEventArgs>(_middleLayer_ReceiveMessage);
            _middleLayer.Error += new EventHandler<Cu950InternalEventArgs>(_middleLayer_Error);
            _keyConvert = new Cu950KeyConvert();
        }

        /// <summary>
        /// 通信を開始する
        /// </summary>
        /// <param name="settingData">設定データ</param>
        public bool Start(ControllerSettingData settingData)
        {
            // A null settings object is rejected before the middle layer is touched.
            if (null == settingData)
            {
                return false;
            }

            // String.Compare ranks a null name below any string, so unnamed threads pass. Only a
            // thread named exactly CU950ReadTimerThread is refused, so a handler invoked on that
            // thread cannot restart communication from inside it.
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, INSIDE_THREAD_NAME))
            {
                return false;
            }

            // The cached values are cleared and the settings handed to the key converter only
            // after the middle layer reports success. On failure, the converter keeps whatever
            // settings it had before.
            if (true == _middleLayer.Start(settingData))
            {
                InitializeFields();
                _keyConvert.SettingInfo = settingData;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 通信を終了する
        /// </summary>
        public bool Stop()
        {
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, INSIDE_THREAD_NAME))
            {
                return false;
            }

            // The cached values are reset only when the middle layer stops successfully. The key
            // converter keeps its settings after Stop.
            if (true == _middleLayer.Stop())
            {
                InitializeFields();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 機器のリストアを実行
        /// </summary>
        public void Clear()
        {
            // Same thread-name guard as Start and Stop, but Clear returns nothing, so a refused
            // call is silent.
            if (0 == String.Compare(System.Threading.Thread.CurrentThread.Name, INSIDE_THREAD_NAME))
            {
                return;
            }

            _middleLayer.Clear();
        }

        /// <summary>
        /// マネージリソースの開放
        /// </summary>
        public void Dispose()
        {
            // Dispose(Boolean)メソッドを呼び出します
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only the middle layer is released. Setting it to null makes a second Dispose call a
            // no-op.
            if (true == disposing)
            {
                if (true == (_middleLayer != null))
                {
                    _middleLayer.Dispose();
                    _middleLayer = null;
                }
            }
        }

        /// <summary>
        /// 監視スレッドでエラーが発生した場合のイベントハンドラ
        /// </summary>
        private void _middleLayer_Error(object sender, Cu950InternalEventArgs e)
        {
            // Resetting first means the next joystick message after an error is compared against
            // zero, so any position other than centre is reported again.
            InitializeFields(); // クラス内部で保持しているデータをリセットする

            // エラーが発生したらここでイベント発行
            if (null != Error)
            {
                // The arguments record Inside or Outside according to the thread running this
                // handler.
                Cu950ErrorEventArgs eventArgs = new Cu950ErrorEventArgs(e.Error);
                Error(this, eventArgs);
            }
        }

        /// <summary>
        /// Empty messages are dropped, and a first character other than A, B or C is ignored
        /// without raising an event.
        /// </summary>
        private void _middleLayer_ReceiveMessage(object sender, Cu950InternalEventArgs e)
        {
            if (0 == e.Message.Length)
            {
                return;
            }

            switch (e.Message.Substring(0, 1))
            {
                case "A":         // プッシュスイッチ受信
                    ParsePushSwitch(e.Message, e.Number, e.Shift, e.ShuttleHold);
                    break;

                case "B":           // ジョイスティック受信
                    ParseJoystick(e.Message);
                    break;

                case "C":  // ジョグ＆シャトリング受信
                    ParseJogShuttle(e.Message, e.Number, e.ShuttleHold);
                    break;
            }
        }

        /// <summary>
        /// 内部データの初期化
        /// </summary>
        private void InitializeFields()
        {
            _lastShuttling = 0;
            _lastZoom = 0;
            _lastPan = 0;
            _lastTilt = 0;
        }

        /// <summary>
        /// プッシュスイッチの解析
        /// </summary>
        private void ParsePushSwitch(string message, int number, KeyStatus shift, ShuttleHoldStatus hold)
        {
            // Expects "A", a key letter and a state character, for example "AK+". A non-empty
            // message shorter than three characters makes Substring throw
            // ArgumentOutOfRangeException.
            if (0 == message.Length)
            {
                return;
            }

            String upper = String.Empty;
            String lower = String.Empty;

            String dataBlock = message.Substring(1, 2);

            upper = dataBlock.Substring(0, 1);
            lower = dataBlock.Substring(1, 1);

            // The converter uses the settings handed over by Start, so push-switch messages can be
            // converted only after a successful Start.
            Cu950Function code = _keyConvert.Convert(upper, shift, hold);

            switch (code)
            {
                // Number-entry functions: ClearNumericKey runs on the middle layer for "+" and for
                // any other state alike. The event fires only on "+", always reporting shift as Up
                // and carrying no key letter.
                case Cu950Function.StartSequence:
                case Cu950Function.StartGroup:
                case Cu950Function.StartCamera:
                case Cu950Function.PresetCall:
                case Cu950Function.PresetSetting:
                    _middleLayer.ClearNumericKey();
                    if (0 == String.Compare("+", lower))
                    {
                        CallEventKeyPress(code, number, KeyStatus.Up);
                    }
                    break;

                // One-shot functions fire KeyPressEX once on "+" with the real shift state and the
                // key letter; any other state is ignored. Trace: "AK+" with shift Down in CU950
                // mode converts to Pause and raises KeyPressEX(Pause, number, Down, "K").
                case Cu950Function.FocusAutoOrLockOn:
                case Cu950Function.LockOn:
                case Cu950Function.FocusAuto:

                case Cu950Function.AutoOn:
                case Cu950Function.AutoOff:
                case Cu950Function.Aux1On:
                case Cu950Function.Aux1Off:
                case Cu950Function.Aux2On:
                case Cu950Function.Aux2Off:

                case Cu950Function.Stop:
                case Cu950Function.Play:
                case Cu950Function.Pause:
                case Cu950Function.GotoLast:
                case Cu950Function.Skip:
                case Cu950Function.BackSkip:
                case Cu950Function.StartRecording:
                case Cu950Function.StopRecording:

                case Cu950Function.StopSequence:
                case Cu950Function.AlarmLive:
                case Cu950Function.AlarmPlay:
                case Cu950Function.AlarmReset:
                case Cu950Function.Esc:
                case Cu950Function.Enter:
                case Cu950Function.DisplayMultiScreen:
                case Cu950Function.Display1Screen:
                case Cu950Function.Display4Screen:
                case Cu950Function.Display9Screen:
                case Cu950Function.Display16Screen:
                case Cu950Function.Plus:
                case Cu950Function.Minus:
                case Cu950Function.WiperOn:
                case Cu950Function.WiperOff:
                case Cu950Function.NightModeOn:
                case Cu950Function.NightModeOff:
                case Cu950Function.Display2AScreen:
                case Cu950Function.Display2BScreen:
                case Cu950Function.Display3AScreen:
                case Cu950Function.Display3BScreen:
                case Cu950Function.Display3CScreen:
                case Cu950Function.Display4EScreen:
                case Cu950Function.Display5Screen:
                case Cu950Function.Display6Screen:
                case Cu950Function.Display6AScreen:
                case Cu950Function.Display7Screen:
                case Cu950Function.Display7AScreen:
                case Cu950Function.Display10Screen:
                case Cu950Function.Display13Screen:
                case Cu950Function.Display25Screen:
                case Cu950Function.Display36Screen:
                case Cu950Function.Display49Screen:
                case Cu950Function.Display64Screen:
                case Cu950Function.SuperdynamicTypeOn:
                case Cu950Function.SuperdynamicTypeOff:
                case Cu950Function.CroppingOneMode:
                case Cu950Function.CroppingFiveMode:
                case Cu950Function.FullScreen:
                case Cu950Function.AutoModeAutoPan:
                case Cu950Function.AutoModeTrack:
                case Cu950Function.AutoModePresetSeq:
                case Cu950Function.AutoModeSort:
                case Cu950Function.AutoModePatrol1:
                case Cu950Function.AutoModePatrol2:
                case Cu950Function.AutoModePatrol3:
                case Cu950Function.AutoModePatrol4:
                case Cu950Function.WiperModeContinuousHigh:
                case Cu950Function.WiperModeContinuousLow:
                case Cu950Function.WiperModeOneShot:
                case Cu950Function.WiperModeWithWasher:
                case Cu950Function.AutoBackForcus:
                case Cu950Function.CompensationTypeOn:
                case Cu950Function.CompensationTypeOff:
                case Cu950Function.StillImage:
                case Cu950Function.Print:
                case Cu950Function.Aux3On:
                case Cu950Function.Aux3Off:
                case Cu950Function.ZoomReset:
                    if (0 == String.Compare("+", lower))
                    {
                        CallEventKeyPress(code, number, shift, upper);
                    }
                    break;

                // Held functions raise KeyDownEX on "+" and KeyUpEX on any other state character,
                // so the receiver sees both edges of the press.
                case Cu950Function.FocusNear:
                case Cu950Function.FocusFar:
                case Cu950Function.IrisOpen:
                case Cu950Function.IrisClose:
                    if (0 == String.Compare("+", lower))
                    {
                        CallEventKeyDown(code, number);
                    }
                    else
                    {
                        CallEventKeyUp(code, number);
                    }
                    break;

                // Functions outside the three groups above, such as NextImage or the Forward and
                // Rewind steps, are never raised from a push switch.
                default:
                    break;
            }
        }

        /// <summary>
        /// ジョイスティックの解析
        /// </summary>
        private void ParseJoystick(string message)
        {
            // Layout is "B", a direction letter, two hex digits of pan, two hex digits of tilt and
            // one decimal zoom digit: seven characters in all. Shorter input makes Substring
            // throw, and non-numeric digits make Convert.ToInt32 throw FormatException.
            if (0 == message.Length)
            {
                return;
            }

            String dir = message.Substring(1, 1);
            int pan = Convert.ToInt32(message.Substring(2, 2), 16);
            int tilt = Convert.ToInt32(message.Substring(4, 2), 16);
            int power = Convert.ToInt32(message.Substring(6, 1), 10);

            // Letters h, a and b make pan negative, and b, c and d make tilt negative, so b
            // negates both. Trace: "Bb1A053" gives pan -26, tilt -5 and zoom 3.
            if (("h" == dir) || ("a" == dir) || ("b" == dir))
            {
                pan = -pan;
            }

            if (("b" == dir) || ("c" == dir) || ("d" == dir))
            {
                tilt = -tilt;
            }

            // Zoom digits 5 to 8 become -1 to -4; digits 0 to 4 and 9 pass through unchanged.
            switch (power)
            {
                case 5: power = -1;
                    break;
                case 6: power = -2;
                    break;
                case 7: power = -3;
                    break;
                case 8: power = -4;
                    break;
            }

            // Only a change in pan, tilt or zoom is reported; the direction letter alone is not
            // compared. Because the cache starts at zero, a centred stick right after Start, Stop
            // or an error raises nothing.
            if ((_lastPan == pan) && (_lastTilt == tilt) && (_lastZoom == power))
            {
                return;
            }

            CallEventJoystickMove(pan, tilt, power, dir);

            // The cache is updated only after the handlers return. If a handler throws, the old
            // values stay and the same position is reported again on the next message.
            _lastPan = pan;
            _lastTilt = tilt;
            _lastZoom = power;
        }

        /// <summary>
        /// ジョグ＆シャトリングの解析
        /// </summary>
        private void ParseJogShuttle(string message, int number, ShuttleHoldStatus shuttleHold)
        {
            String jog = String.Empty;
            String shuttling = String.Empty;

            // Length alone decides the layout. Two characters carry a jog digit, three carry a
            // two-digit shuttle position, and four carry both: "C112" is jog "1" with shuttle 12.
            // Any other length, including a bare "C", produces nothing.
            switch (message.Length)
            {
                case 2:
                    jog = message.Substring(1, 1);
                    shuttling = String.Empty;
                    break;

                case 3:
                    jog = String.Empty;
                    shuttling = message.Substring(1, 2);
                    break;

                case 4:
                    jog = message.Substring(1, 1);
                    shuttling = message.Substring(2, 2);
                    break;

                default:
                    jog = String.Empty;
                    shuttling = String.Empty;
                    break;
            }

            // Jog is handled before shuttle, so for a four-character message the jog event is
            // raised first.
            ParseJogDial(jog, number, shuttleHold);
            ParseShuttling(shuttling, number);


        }

        /// <summary>
        /// ジョグダイアルの解析
        /// </summary>
        private void ParseJogDial(string data, int number, ShuttleHoldStatus shuttleHold)
        {
            if (0 == data.Length)
            {
                return;
            }

            // Jog "1" raises Skip when the shuttle hold is On and NextImage otherwise. Jog "2"
            // raises BackSkip or PreviousImage the same way. Any other jog character is ignored.
            if (0 == String.Compare(data, "1"))
            {
                if (shuttleHold == ShuttleHoldStatus.On)
                {
                    CallEventKeyPress(Cu950Function.Skip, number, KeyStatus.Up);
                }
                else
                {
                    CallEventKeyPress(Cu950Function.NextImage, number, KeyStatus.Up);
                }
            }
            else if (0 == String.Compare(data, "2"))
            {
                if (shuttleHold == ShuttleHoldStatus.On)
                {
                    CallEventKeyPress(Cu950Function.BackSkip, number, KeyStatus.Up);
                }
                else
                {
                    CallEventKeyPress(Cu950Function.PreviousImage, number, KeyStatus.Up);
                }
            }
        }

        /// <summary>
        /// シャトリングの解析
        /// </summary>
        private void ParseShuttling(string shuttling, int number)
        {
            if (0 == shuttling.Length)
            {
                return;
            }

            // Parsed as decimal, so "12" becomes 12, a rewind position. Non-digit text throws
            // FormatException.
            int shuttlingTmp = Convert.ToInt32(shuttling, 10);

            // Must run before _lastShuttling is overwritten, because a move to 0 looks at the
            // previous position.
            StartShuttling(shuttlingTmp, number);

            _lastShuttling = shuttlingTmp;
        }

        /// <summary>
        /// シャトリングスタート
        /// </summary>
        private void StartShuttling(int shuttling, int number)
        {
            // Each forward or rewind position raises the function one step above it (1 gives
            // Forward2, 16 gives Rewind7). This happens on every message, even when the position
            // is unchanged. A move to 0 raises Forward1 after a forward position and Rewind1 after
            // a rewind position. It raises nothing when the previous value was 0 or out of range.
            switch (shuttling)
            {
                case SHUTTLING_STOP:
                    if ((_lastShuttling >= SHUTTLING_FORWORD1) && (_lastShuttling <= SHUTTLING_FORWORD6))
                    {
                        CallEventKeyPress(Cu950Function.Forward1, number, KeyStatus.Up);
                    }
                    else if ((_lastShuttling >= SHUTTLING_REWIND1) && (_lastShuttling <= SHUTTLING_REWIND6))
                    {
                        CallEventKeyPress(Cu950Function.Rewind1, number, KeyStatus.Up);
                    }
                    break;
                case SHUTTLING_FORWORD1:
                    CallEventKeyPress(Cu950Function.Forward2, number, KeyStatus.Up);
                    break;
                case SHUTTLING_FORWORD2:
                    CallEventKeyPress(Cu950Function.Forward3, number, KeyStatus.Up);
                    break;
                case SHUTTLING_FORWORD3:
                    CallEventKeyPress(Cu950Function.Forward4, number, KeyStatus.Up);
                    break;
                case SHUTTLING_FORWORD4:
                    CallEventKeyPress(Cu950Function.Forward5, number, KeyStatus.Up);
                    break;
                case SHUTTLING_FORWORD5:
                    CallEventKeyPress(Cu950Function.Forward6, number, KeyStatus.Up);
                    break;
                case SHUTTLING_FORWORD6:
                    CallEventKeyPress(Cu950Function.Forward7, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND1:
                    CallEventKeyPress(Cu950Function.Rewind2, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND2:
                    CallEventKeyPress(Cu950Function.Rewind3, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND3:
                    CallEventKeyPress(Cu950Function.Rewind4, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND4:
                    CallEventKeyPress(Cu950Function.Rewind5, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND5:
                    CallEventKeyPress(Cu950Function.Rewind6, number, KeyStatus.Up);
                    break;
                case SHUTTLING_REWIND6:
                    CallEventKeyPress(Cu950Function.Rewind7, number, KeyStatus.Up);
                    break;
            }
        }

        /// <summary>
        /// キー押下イベント発行呼出
        /// </summary>
        private void CallEventKeyDown(Cu950Function code, int number)
        {
            if (null != KeyDownEX)
            {
                // Key-down and key-up events always report shift as Up and carry no key letter,
                // unlike one-shot presses.
                Cu950KeyEventArgs eventArgsKeyDown = new Cu950KeyEventArgs(code, number, KeyStatus.Up);
                KeyDownEX(this, eventArgsKeyDown);
            }
        }

        /// <summary>
        /// キー解放イベント発行呼出
        /// </summary>
        private void CallEventKeyUp(Cu950Function code, int number)
        {
            if (null != KeyUpEX)
            {
                Cu950KeyEventArgs eventArgsKeyUp = new Cu950KeyEventArgs(code, number, KeyStatus.Up);
                KeyUpEX(this, eventArgsKeyUp);
            }
        }

        /// <summary>
        /// キー単発入力イベント発行呼出
        /// </summary>
        private void CallEventKeyPress(Cu950Function code, int number, KeyStatus shift = KeyStatus.Up, string key = null)
        {
            // The defaults let jog, shuttle and number-entry calls omit shift and key, which then
            // read Up and null. Handlers run synchronously on the current thread.
            if (null != KeyPressEX)
            {
                Cu950KeyEventArgs eventArgsKeyPress = new Cu950KeyEventArgs(code, number, shift, key);
                KeyPressEX(this, eventArgsKeyPress);
            }
        }

        /// <summary>
        /// ジョイスティック操作イベント発行呼出
        /// </summary>
        /// <param name="pan">パン値</param>
        /// <param name="tilt">チルト値</param>
        /// <param name="zoom">ズーム値</param>
        /// <param name="direct">操作方向</param>
        private void CallEventJoystickMove(int pan, int tilt, int zoom, string direct)
        {
            if (null != JoystickMove)
            {
                // The direction letter is passed through unchanged alongside the already-signed
                // pan and tilt values.
                Cu950JoystickEventArgs eventArgs = new Cu950JoystickEventArgs(pan, tilt, zoom, direct);
                JoystickMove(this, eventArgs);
            }
        }
    }
}
