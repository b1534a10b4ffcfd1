/*
 * Maps a push-switch key letter to a Cu950Function, either from the fixed CU950 key layout or from
 * the customize dictionary in the controller settings. Cu950Controller sets SettingInfo on each
 * successful Start and then calls Convert once per push-switch message. Convert picks the source
 * from the communication mode and falls back to the fixed layout for letters the dictionary lacks.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>
    /// CU980、CU980CH、CU950のキーコード変換クラス
    /// </summary>
    class Cu950KeyConvert
    {
        /// <summary>
        /// 設定情報
        /// </summary>
        private ControllerSettingData _data;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Cu950KeyConvert()
        {
        }

        /// <summary>
        /// 設定値
        /// </summary>
        public ControllerSettingData SettingInfo // 設定値
        {
            // Convert reads the mode from this object on every call, so it must be set before the
            // first push-switch message arrives.
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>
        /// 変換
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="shift">Shiftキーの状態</param>
        /// <param name="hold">シャトルホールドの状態</param>
        /// <returns>操作コード</returns>
        public Cu950Function Convert(string key, KeyStatus shift, ShuttleHoldStatus hold)
        {
            // Stop is only a starting value; every branch below overwrites it.
            Cu950Function code = Cu950Function.Stop;

            // In CU950 mode the dictionary is never consulted, even if it has entries. In CU980
            // and CU980CH it must be non-null, because ContainsKey is called on it.
            if (ControllerSettingData.Mode.CU950 == _data.CommunicationMode)
            {
                code = ConvertFixedKey(key, shift, hold);
            }
            else
            {
                // マッピングされていないキーが来た場合・・・固定有効
                if (false == _data.CustomizeKeyList.ContainsKey(key))
                {
                    code = ConvertFixedKey(key, shift, hold);
                }
                else
                {
                    // A customized letter takes both its functions from the dictionary entry, and
                    // the shuttle hold state is ignored for it. Trace: in CU980 mode with "x"
                    // mapped to shiftUp Play, an "x" with shift Up gives Play whether or not the
                    // hold is On. The fixed layout would give Plus or Skip instead.
                    ControllerSettingData.CustomizeKey keys = _data.CustomizeKeyList[key];

                    // Any shift state other than Up selects the shiftDown entry.
                    if (KeyStatus.Up == shift)
                    {
                        code = keys.shiftUp;
                    }
                    else
                    {
                        code = keys.shiftDown;
                    }
                }
            }

            return code;
        }

        /// <summary>
        /// 固定キー配置変換
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="shift">Shiftキーの状態</param>
        /// <param name="hold">シャトルホールドの状態</param>
        /// <returns>操作コード</returns>
        private Cu950Function ConvertFixedKey(string key, KeyStatus shift, ShuttleHoldStatus hold)
        {
            // Letters not listed in the switch, including an empty or multi-character string, come
            // back as Stop. Cu950Controller raises Stop as a one-shot key press.
            Cu950Function code = Cu950Function.Stop;

            // String matching is ordinal and case-sensitive, so "D" (PresetCall or PresetSetting)
            // and "d" (AlarmLive) are different keys.
            switch (key)
            {
                case "A":
                    code = Cu950Function.Esc;
                    break;
                case "B":
                    code = Cu950Function.StartCamera;
                    break;
                // Shift chooses between two functions on one key: shift Up gives PresetCall and
                // any other shift gives PresetSetting. Y, K, L, R, S, O and W follow the same
                // pattern.
                case "D":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.PresetCall;
                    }
                    else
                    {
                        code = Cu950Function.PresetSetting;
                    }
                    break;
                case "G":
                    code = Cu950Function.Minus;
                    break;
                case "H":
                    code = Cu950Function.Plus;
                    break;
                case "d":
                    code = Cu950Function.AlarmLive;
                    break;
                case "e":
                    code = Cu950Function.AlarmPlay;
                    break;
                case "f":
                    code = Cu950Function.AlarmReset;
                    break;
                // StopSequence is reachable both from X and from Y with shift not Up.
                case "X":
                    code = Cu950Function.StopSequence;
                    break;
                case "Y":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.StartSequence;
                    }
                    else
                    {
                        code = Cu950Function.StopSequence;
                    }
                    break;
                // J gives Stop, the same value returned for unlisted letters, so the caller cannot
                // tell the two apart.
                case "J":
                    code = Cu950Function.Stop;
                    break;
                case "K":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.Play;
                    }
                    else
                    {
                        code = Cu950Function.Pause;
                    }
                    break;
                case "L":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.StartRecording;
                    }
                    else
                    {
                        code = Cu950Function.StopRecording;
                    }
                    break;
                case "Z":
                    code = Cu950Function.GotoLast;
                    break;
                case "p":
                    code = Cu950Function.IrisClose;
                    break;
                case "q":
                    code = Cu950Function.IrisOpen;
                    break;
                case "t":
                    code = Cu950Function.AutoOn;
                    break;
                case "u":
                    code = Cu950Function.AutoOff;
                    break;
                case "r":
                    code = Cu950Function.FocusNear;
                    break;
                case "s":
                    code = Cu950Function.FocusFar;
                    break;
                // Cu950Controller raises FocusAutoOrLockOn as a single press. The r and s codes,
                // FocusNear and FocusFar, are raised as key down and key up instead.
                case "o":
                    code = Cu950Function.FocusAutoOrLockOn;
                    break;
                case "R":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.Aux1On;
                    }
                    else
                    {
                        code = Cu950Function.Aux1Off;
                    }
                    break;
                case "S":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.Aux2On;
                    }
                    else
                    {
                        code = Cu950Function.Aux2Off;
                    }
                    break;
                case "U":
                    code = Cu950Function.DisplayMultiScreen;
                    break;
                case "i":
                    code = Cu950Function.Display1Screen;
                    break;
                case "j":
                    code = Cu950Function.Display4Screen;
                    break;
                case "k":
                    code = Cu950Function.Display9Screen;
                    break;
                case "l":
                    code = Cu950Function.Display16Screen;
                    break;
                case "C":
                    code = Cu950Function.StartGroup;
                    break;
                case "n":
                    code = Cu950Function.Enter;
                    break;
                case "O":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.WiperOn;
                    }
                    else
                    {
                        code = Cu950Function.WiperOff;
                    }
                    break;
                case "W":
                    if (KeyStatus.Up == shift)
                    {
                        code = Cu950Function.NightModeOn;
                    }
                    else
                    {
                        code = Cu950Function.NightModeOff;
                    }
                    break;
                // x and w are the only fixed letters that depend on the shuttle hold. With hold
                // Off they give Plus and Minus; otherwise they give Skip and BackSkip, the same
                // functions the jog dial raises while hold is On.
                case "x":
                    if (ShuttleHoldStatus.Off == hold)
                    {
                        code = Cu950Function.Plus;
                    }
                    else
                    {
                        code = Cu950Function.Skip;
                    }
                    break;
                case "w":
                    if (ShuttleHoldStatus.Off == hold)
                    {
                        code = Cu950Function.Minus;
                    }
                    else
                    {
                        code = Cu950Function.BackSkip;
                    }
                    break;
                // v always gives Pause, the same function K gives with shift not Up.
                case "v":
                    code = Cu950Function.Pause;
                    break;
            }
            return code;
        }
    }
}
