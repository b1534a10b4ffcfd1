/*
 * Keeps one shared manager that records, per host name, the last swivel command issued and the
 * preset numbers registered. Every public command builds a text command and passes it to Send,
 * which writes a log line and then stores the text as that host's last command; GetLastCommand
 * reads it back. Preset recall checks the registered set first, so PresetEntry must run for a host
 * and number before PresetSet does anything. One lock object guards both creation of the instance
 * and both dictionaries.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 旋回台（スイベル）の制御。Swivel オプションのライセンスがあり、カメラが旋回台に載っている場合にカメラの代わりに使う。
    /// 旋回台の通信手順はこのコードにないため、ホストごとの最後のコマンド（と登録したプリセット）を保持してログに出す。
    /// </summary>
    public sealed class SwivelControlManager
    {
        /// <summary>
        /// volatile lets the unlocked first null check in Instance see a fully built object
        /// published by another thread.
        /// </summary>
        private static volatile SwivelControlManager _instance;
        private static readonly object _syncRoot = new object();
        private readonly Dictionary<string, string> _lastCommands = new Dictionary<string, string>();
        /// <summary>
        /// Registered preset numbers per host; the HashSet keeps each number once, so registering
        /// it twice changes nothing.
        /// </summary>
        private readonly Dictionary<string, HashSet<int>> _presets = new Dictionary<string, HashSet<int>>();

        private SwivelControlManager()
        {
        }

        /// <summary>インスタンス</summary>
        public static SwivelControlManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each creating an instance.
                        if (_instance == null) _instance = new SwivelControlManager();
                    }
                }
                return _instance;
            }
        }

        /// <summary>ホストに最後に送ったコマンド（なければ null）</summary>
        public string GetLastCommand(string hostName)
        {
            lock (_syncRoot)
            {
                string command;
                // Host names are matched with the dictionary's default case-sensitive comparer; a
                // host never sent to gives null, and a null host name throws.
                return _lastCommands.TryGetValue(hostName, out command) ? command : null;
            }
        }

        public void Stop(string hostName) { Send(hostName, "Stop"); }
        /// <summary>
        /// Coordinates are joined into the text: x 10 and y -5 become "PanTilt 10,-5".
        /// </summary>
        public void StartPanTilt(string hostName, int x, int y) { Send(hostName, "PanTilt " + x + "," + y); }
        public void PanTiltUp(string hostName) { Send(hostName, "PanTiltUp"); }
        public void PanTiltDown(string hostName) { Send(hostName, "PanTiltDown"); }
        public void PanTiltLeft(string hostName) { Send(hostName, "PanTiltLeft"); }
        public void PanTiltRight(string hostName) { Send(hostName, "PanTiltRight"); }
        public void PanTiltLeftUp(string hostName) { Send(hostName, "PanTiltLeftUp"); }
        public void PanTiltLeftDown(string hostName) { Send(hostName, "PanTiltLeftDown"); }
        public void PanTiltRightUp(string hostName) { Send(hostName, "PanTiltRightUp"); }
        public void PanTiltRightDown(string hostName) { Send(hostName, "PanTiltRightDown"); }
        public void PanTiltDirectControl(string hostName, int pan, int tilt, int zoom) { Send(hostName, "Direct " + pan + "," + tilt + "," + zoom); }
        public void ZoomWide(string hostName) { Send(hostName, "ZoomWide"); }
        public void ZoomTele(string hostName) { Send(hostName, "ZoomTele"); }
        public void ZoomReset(string hostName) { Send(hostName, "ZoomReset"); }
        public void FocusNear(string hostName) { Send(hostName, "FocusNear"); }
        public void FocusFar(string hostName) { Send(hostName, "FocusFar"); }
        public void FocusAuto(string hostName) { Send(hostName, "FocusAuto"); }
        public void WiperOn(string hostName) { Send(hostName, "WiperOn"); }
        public void WiperOff(string hostName) { Send(hostName, "WiperOff"); }
        public void WasherOn(string hostName) { Send(hostName, "WasherOn"); }
        public void WasherOff(string hostName) { Send(hostName, "WasherOff"); }
        public void LightOn(string hostName) { Send(hostName, "LightOn"); }
        public void LightOff(string hostName) { Send(hostName, "LightOff"); }
        public void AutoPan(string hostName) { Send(hostName, "AutoPan"); }
        public void AutoPanOff(string hostName) { Send(hostName, "AutoPanOff"); }

        /// <summary>プリセット位置を登録する</summary>
        public bool PresetEntry(string hostName, int presetNo)
        {
            lock (_syncRoot)
            {
                HashSet<int> presets;
                // The first preset registered for a host creates its set.
                if (!_presets.TryGetValue(hostName, out presets)) _presets[hostName] = presets = new HashSet<int>();
                presets.Add(presetNo);
            }
            Send(hostName, "PresetEntry " + presetNo);
            // Returns true in every case, after the command has been logged and stored.
            return true;
        }

        /// <summary>登録済みのプリセット位置へ移動する</summary>
        public void PresetSet(string hostName, int presetNo)
        {
            lock (_syncRoot)
            {
                HashSet<int> presets;
                // An unknown host or an unregistered number returns here: nothing is logged and
                // the last command stays as it was.
                if (!_presets.TryGetValue(hostName, out presets) || !presets.Contains(presetNo)) return;
            }
            Send(hostName, "PresetSet " + presetNo);
        }

        private void Send(string hostName, string command)
        {
            // The log call runs before the lock is taken, so the lock is held only for the
            // dictionary write.
            APLog.Print("SwivelControlManager", APLog.LogLevel.Info, "Send() " + hostName + " " + command);
            lock (_syncRoot)
            {
                _lastCommands[hostName] = command;
            }
        }
    }
}
