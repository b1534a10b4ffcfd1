namespace Lorvolin.Bus.Asx.FW.ControllerLib.Cu950
{
    /// <summary>Common1Controller機能一覧</summary>
    public enum Cu950Function
    {
        /// <summary>NONE</summary>
        None = -2,
        /// <summary>DEVICE OFF</summary>
        Off = -1,

        /// <summary>変番 機能割当 オート⇔ロックオン操作</summary>
        FocusAutoOrLockOn = 1,
        /// <summary>変番 機能割当 ロックオン操作</summary>
        LockOn = 2,

        /// <summary>フォーカス オート操作</summary>
        FocusAuto = 3,
        /// <summary>フォーカス ニア操作</summary>
        FocusNear = 4,
        /// <summary>フォーカス ファー操作</summary>
        FocusFar = 5,
        /// <summary>アイリス オープン操作</summary>
        IrisOpen = 6,
        /// <summary>アイリス クローズ操作</summary>
        IrisClose = 7,
        /// <summary>オート ON操作</summary>
        AutoOn = 8,
        /// <summary>オート OFF操作</summary>
        AutoOff = 9,

        /// <summary>補助機能１ ON操作</summary>
        Aux1On = 10,
        /// <summary>補助機能１ OFF操作</summary>
        Aux1Off = 11,
        /// <summary>補助機能２ ON操作</summary>
        Aux2On = 12,
        /// <summary>補助機能２ OFF操作</summary>
        Aux2Off = 13,

        /// <summary>プリセットコール操作</summary>
        PresetCall = 14,
        /// <summary>プリセット登録操作</summary>
        PresetSetting = 15,

        /// <summary>画像再生 Stop操作</summary>
        Stop = 16,
        /// <summary>画像再生 Play操作</summary>
        Play = 17,
        /// <summary>画像再生 BackPlay操作</summary>
        BackPlay = 18,
        /// <summary>画像再生 Pause操作</summary>
        Pause = 19,
        /// <summary>画像再生 GotoLast操作</summary>
        GotoLast = 20,
        /// <summary>画像再生 Jump操作</summary>
        Jump = 21,
        /// <summary>画像再生 BackJump操作</summary>
        BackJump = 22,
        /// <summary>画像再生 NextImage操作</summary>
        NextImage = 23,
        /// <summary>画像再生 PreviousImage操作</summary>
        PreviousImage = 24,
        /// <summary>画像再生 Skip操作</summary>
        Skip = 25,
        /// <summary>画像再生 BackSkip操作</summary>
        BackSkip = 26,
        /// <summary>画像再生 Forward1操作</summary>
        Forward1 = 27,
        /// <summary>画像再生 Forward2操作</summary>
        Forward2 = 28,
        /// <summary>画像再生 Forward3操作</summary>
        Forward3 = 29,
        /// <summary>画像再生 Forward4操作</summary>
        Forward4 = 30,
        /// <summary>画像再生 Forward5操作</summary>
        Forward5 = 31,
        /// <summary>画像再生 Forward6操作</summary>
        Forward6 = 32,
        /// <summary>画像再生 Forward7操作</summary>
        Forward7 = 33,
        /// <summary>画像再生 Rewind1操作</summary>
        Rewind1 = 34,
        /// <summary>画像再生 Rewind2操作</summary>
        Rewind2 = 35,
        /// <summary>画像再生 Rewind3操作</summary>
        Rewind3 = 36,
        /// <summary>画像再生 Rewind4操作</summary>
        Rewind4 = 37,
        /// <summary>画像再生 Rewind5操作</summary>
        Rewind5 = 38,
        /// <summary>画像再生 Rewind6操作</summary>
        Rewind6 = 39,
        /// <summary>画像再生 Rewind7操作</summary>
        Rewind7 = 40,

        /// <summary>手動録画操作</summary>
        StartRecording = 41,
        /// <summary>緊急停止操作</summary>
        StopRecording = 42,
        /// <summary>シーケンススタート操作</summary>
        StartSequence = 43,
        /// <summary>シーケンスストップ操作</summary>
        StopSequence = 44,

        /// <summary>アラーム 画面遷移操作</summary>
        AlarmLive = 45,
        /// <summary>アラーム 画面遷移操作</summary>
        AlarmPlay = 46,
        /// <summary>アラーム起動操作</summary>
        AlarmReset = 47,

        /// <summary>メニュー キャンセル操作</summary>
        Esc = 48,
        /// <summary>メニュー 決定操作</summary>
        Enter = 49,
        /// <summary>グループコール操作</summary>
        StartGroup = 50,
        /// <summary>カメラ画面 画面遷移操作</summary>
        StartCamera = 51,
        /// <summary>マルチ画面 画面遷移操作</summary>
        DisplayMultiScreen = 52,
        /// <summary>１分割 画面遷移操作</summary>
        Display1Screen = 53,
        /// <summary>４分割 画面遷移操作</summary>
        Display4Screen = 54,
        /// <summary>９分割 画面遷移操作</summary>
        Display9Screen = 55,
        /// <summary>１６分割 画面遷移操作</summary>
        Display16Screen = 56,
        /// <summary>プラス 操作</summary>
        Plus = 57,
        /// <summary>マイナス 操作</summary>
        Minus = 58,
        /// <summary>カメラ コマ送り操作 （プラス）</summary>
        CameraSwitchingPlus = 59,
        /// <summary>カメラ コマ送り操作 （マイナス）</summary>
        CameraSwitchingMinus = 60,

        /// <summary>ワイパー操作 ON</summary>
        WiperOn = 61,
        /// <summary>ワイパー操作 OFF</summary>
        WiperOff = 62,
        /// <summary>ナイトモード操作 ON</summary>
        NightModeOn = 63,
        /// <summary>ナイトモード操作 OFF</summary>
        NightModeOff = 64,

        /// <summary>２A分割 画面遷移操作</summary>
        Display2AScreen = 65,
        /// <summary>２B分割 画面遷移操作</summary>
        Display2BScreen = 66,
        /// <summary>３A分割 画面遷移操作</summary>
        Display3AScreen = 67,
        /// <summary>３B分割 画面遷移操作</summary>
        Display3BScreen = 68,
        /// <summary>３C分割 画面遷移操作</summary>
        Display3CScreen = 69,
        /// <summary>４E分割 画面遷移操作</summary>
        Display4EScreen = 70,
        /// <summary>５分割 画面遷移操作</summary>
        Display5Screen = 71,
        /// <summary>６分割 画面遷移操作</summary>
        Display6Screen = 72,
        /// <summary>６A分割 画面遷移操作</summary>
        Display6AScreen = 73,
        /// <summary>７分割 画面遷移操作</summary>
        Display7Screen = 74,
        /// <summary>７A分割 画面遷移操作</summary>
        Display7AScreen = 75,
        /// <summary>１０分割 画面遷移操作</summary>
        Display10Screen = 76,
        /// <summary>１３分割 画面遷移操作</summary>
        Display13Screen = 77,
        /// <summary>２５分割 画面遷移操作</summary>
        Display25Screen = 78,
        /// <summary>３６分割 画面遷移操作</summary>
        Display36Screen = 79,
        /// <summary>４９分割 画面遷移操作</summary>
        Display49Screen = 80,
        /// <summary>６４分割 画面遷移操作</summary>
        Display64Screen = 81,

        /// <summary>スーパーダイナミック 切換操作 ON</summary>
        SuperdynamicTypeOn = 82,
        /// <summary>スーパーダイナミック 切換操作 OFF</summary>
        SuperdynamicTypeOff = 83,
        /// <summary>クロップモード</summary>
        CroppingOneMode = 84,
        /// <summary>
        /// Numbered one after CroppingOneMode. Values are explicit, so reordering members does not
        /// change them.
        /// </summary>
        CroppingFiveMode = 85,
        /// <summary>フルスクリーン</summary>
        FullScreen = 86,

        /// <summary>電子モード 自動パン</summary>
        AutoModeAutoPan = 87,
        /// <summary>電子モード トラック</summary>
        AutoModeTrack = 88,
        /// <summary>電子モード プリセットシーケンス</summary>
        AutoModePresetSeq = 89,
        /// <summary>電子モード 整列表示</summary>
        AutoModeSort = 90,
        /// <summary>電子モード パトロール１</summary>
        AutoModePatrol1 = 91,
        /// <summary>電子モード パトロール２</summary>
        AutoModePatrol2 = 92,
        /// <summary>電子モード パトロール３</summary>
        AutoModePatrol3 = 93,
        /// <summary>電子モード パトロール４</summary>
        AutoModePatrol4 = 94,

        /// <summary>パン・チルト拡張</summary>
        WiperModeContinuousHigh = 95,
        /// <summary>
        /// Shares the summary above with WiperModeContinuousHigh. Values 95 to 98 form one
        /// consecutive block.
        /// </summary>
        WiperModeContinuousLow = 96,
        WiperModeOneShot = 97,
        /// <summary>
        /// The values must stay unique. Any code that stores or exchanges these numbers relies on
        /// them staying fixed.
        /// </summary>
        WiperModeWithWasher = 98,

        /// <summary>AutoBackFocus</summary>
        AutoBackForcus = 99,

        /// <summary>補正 ON操作</summary>
        CompensationTypeOn = 100,
        /// <summary>補正 OFF操作</summary>
        CompensationTypeOff = 101,

        /// <summary>静止画出力</summary>
        StillImage = 102,
        /// <summary>印刷</summary>
        Print = 103,

        /// <summary>補助機能3 ON操作</summary>
        Aux3On = 104,
        /// <summary>補助機能3 OFF操作</summary>
        Aux3Off = 105,

        /// <summary>ズームリセット操作</summary>
        ZoomReset = 106,
    }
}
