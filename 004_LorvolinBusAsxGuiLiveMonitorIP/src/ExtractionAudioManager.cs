/*
 * Keeps one per-process set of audio-extraction settings. The mode flag and the two channel flags
 * live only in memory. Voice clear, noise reduction and mic volume are saved to and read from the
 * registry service under names prefixed by the group number. The channel, voice-clear,
 * noise-reduction and mic-volume setters store the value and then raise the matching static event.
 * ReadExtractionAudioGroupInfo has to run before ReadExtractionAudioInfo, because the second
 * builds its names from GroupSeqID.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 音声抽出（マイクの方向別音声）の設定：抽出モード、音声CH1/2の抽出ON/OFF、ボイスクリア、ノイズリダクション、マイク音量。
    /// 設定はグループごとにレジストリへ保存し、変わると各エリアへ通知する。
    /// </summary>
    public class ExtractionAudioManager
    {
        public delegate void ChangedVoiceLevelDelegate(int level);
        public delegate void ChangeNoiseReductionDelegate(int level);
        public delegate void ChangeMicVolumeDelegate(int level);
        public delegate void ChangeExtractionAudio1Delegate(bool enable);
        public delegate void ChangeExtractionAudio2Delegate(bool enable);

        /// <summary>
        /// These events are static: handlers attach to the type, run synchronously on the caller's
        /// thread, and are skipped when none are attached.
        /// </summary>
        public static event ChangedVoiceLevelDelegate ChangedVoiceLevel;
        public static event ChangeNoiseReductionDelegate ChangeNoiseReduction;
        public static event ChangeMicVolumeDelegate ChangeMicVolume;
        public static event ChangeExtractionAudio1Delegate ChangeExtractionAudio1;
        public static event ChangeExtractionAudio2Delegate ChangeExtractionAudio2;

        private const string REGISTRY_KEY = "ASM300_ExtractionAudio";
        private static readonly object _syncRoot = new object();
        private static ExtractionAudioManager _instance;
        /// <summary>
        /// Index 0 holds channel 1 and index 1 holds channel 2.
        /// </summary>
        private readonly bool[] _enable = new bool[2];
        private int _voiceClear;
        private int _noiseReduction;

        public static ExtractionAudioManager Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    return _instance ?? (_instance = new ExtractionAudioManager());
                }
            }
        }

        /// <summary>抽出モード</summary>
        public bool ExtractionAudioMode { get; private set; }
        /// <summary>マイク音量</summary>
        public int MicVolume { get; set; }
        /// <summary>設定を保存するグループ</summary>
        public int GroupSeqID { get; set; }

        /// <summary>
        /// Switching the mode off clears both channel flags without raising ChangeExtractionAudio1
        /// or ChangeExtractionAudio2. Switching it on leaves the flags as they were.
        /// </summary>
        public void SetExtractionAudioMode(bool mode, IVideoActiveX video)
        {
            ExtractionAudioMode = mode;
            if (!mode)
            {
                ClearExtractionAudio(video);
            }
        }

        public void SetExtractionAudioEnable(int no, bool enable, IVideoActiveX video)
        {
            // Channel numbers other than 1 and 2 are ignored.
            if (no < 1 || no > _enable.Length)
            {
                return;
            }
            // The mode is not checked, and the event fires even when the value is unchanged.
            _enable[no - 1] = enable;
            if (no == 1)
            {
                ChangeExtractionAudio1?.Invoke(enable);
            }
            else
            {
                ChangeExtractionAudio2?.Invoke(enable);
            }
        }

        /// <summary>抽出中の音声CHがあるか</summary>
        public bool CheckEctractionAudioEnable(IVideoActiveX video)
        {
            // Example: with channel 1 enabled but the mode off, this returns false.
            return ExtractionAudioMode && (_enable[0] || _enable[1]);
        }

        public void SetVoiceClear(IVideoActiveX video, int level)
        {
            _voiceClear = level;
            ChangedVoiceLevel?.Invoke(level);
        }

        public void SetNoiseReduction(IVideoActiveX video, int level)
        {
            _noiseReduction = level;
            ChangeNoiseReduction?.Invoke(level);
        }

        public void ChgMicVolume(IVideoActiveX video, int level)
        {
            MicVolume = level;
            // The level is pushed to the video control before subscribers are told about it.
            video.VolumeLevel = level;
            ChangeMicVolume?.Invoke(level);
        }

        /// <summary>前回の設定を映像コントロールに戻す</summary>
        public void SetExtractionAudioPrevSettings(IVideoActiveX video)
        {
            // Only the mic volume is reapplied; voice clear and noise reduction are not sent to
            // the control.
            video.VolumeLevel = MicVolume;
        }

        /// <summary>音声抽出を無効にする</summary>
        public void ClearExtractionAudio(IVideoActiveX video)
        {
            _enable[0] = false;
            _enable[1] = false;
        }

        public void ReadExtractionAudioGroupInfo()
        {
            // The current GroupSeqID is the fallback if the read fails.
            GroupSeqID = ReadRegistry("GroupSeqID", GroupSeqID);
        }

        public void ReadExtractionAudioInfo()
        {
            // Example: GroupSeqID 3 gives names such as Group3_VoiceClear. Each value keeps its
            // current setting when its read fails.
            string prefix = "Group" + GroupSeqID + "_";
            _voiceClear = ReadRegistry(prefix + "VoiceClear", _voiceClear);
            _noiseReduction = ReadRegistry(prefix + "NoiseReduction", _noiseReduction);
            MicVolume = ReadRegistry(prefix + "MicVolume", MicVolume);
        }

        public void RegExtractionAudioInfo()
        {
            string prefix = "Group" + GroupSeqID + "_";
            // The writes run in order, and a failure skips the remaining writes while leaving the
            // earlier ones in place; the error is only logged. The mode and channel flags are
            // never saved.
            try
            {
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(REGISTRY_KEY, "GroupSeqID", GroupSeqID);
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(REGISTRY_KEY, prefix + "VoiceClear", _voiceClear);
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(REGISTRY_KEY, prefix + "NoiseReduction", _noiseReduction);
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(REGISTRY_KEY, prefix + "MicVolume", MicVolume);
            }
            catch (Exception ex)
            {
                APLog.Print("ExtractionAudioManager", APLog.LogLevel.Error, "RegExtractionAudioInfo " + ex.Message);
            }
        }

        private static int ReadRegistry(string name, int defaultValue)
        {
            try
            {
                return RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(REGISTRY_KEY, name);
            }
            catch (Exception ex)
            {
                APLog.Print("ExtractionAudioManager", APLog.LogLevel.Error, "Read " + name + " " + ex.Message);
                // Any failure, not only a missing value, is logged and turned into the fallback.
                return defaultValue;
            }
        }
    }
}
