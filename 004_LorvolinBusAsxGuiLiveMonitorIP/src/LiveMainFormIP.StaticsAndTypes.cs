using System;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMonitor:メイン画面
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// 最前面配置の解除
        /// </summary>
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        /// <summary>
        /// 最前面配置
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        /// <summary>
        /// トップの配置
        /// </summary>
        private static readonly IntPtr HWND_TOP = new IntPtr(0);

        /// <summary>
        /// 共有メモリに対する排他
        /// </summary>
        private static Mutex m_shareMemMutex = null;

        /// <summary>
        /// NoticeEvent排他用ミューテックス
        /// </summary>
        private static Mutex m_NoticeEventMutex = null;

        /// <summary>
        /// 顔認識窓起動中フラグ
        /// </summary>
        private static bool _faceWindowOpenFlag = false;
        /// <summary>
        /// フォーカス用デリゲート定義
        /// </summary>
        /// <returns>実行結果</returns>
        private delegate bool DelegateFocus();

        /// <summary>
        /// 取得用デリゲート定義
        /// </summary>
        /// <returns>実行結果</returns>
        private delegate bool DelegateGetEnabled();

        /// <summary>
        /// 設定用デリゲート定義
        /// </summary>
        private delegate void DelegateSetEnabled(bool enbaled);

        /// <summary>
        /// メッセージボックス用デリゲート定義
        /// </summary>
        private delegate void DelegateShowMessageBox(string message, string title, MessageBoxButtons messageBoxButton, MessageBoxIcon messageBoxIcon, MessageBoxDefaultButton messageBoxDefaultButton);

        /// <summary>
        /// EnumWindows用デリゲート定義
        /// </summary>
        /// <param name="hWnd">hWnd</param>
        /// <param name="lparam">lparam</param>
        /// <returns>bool</returns>
        public delegate bool EnumWindowsDelegate(IntPtr hWnd, IntPtr lparam);

        /// <summary>
        /// WM_COPYDATA用データ構造体
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>
            /// データ
            /// </summary>
            public int dwData;
            /// <summary>
            /// データサイズ
            /// </summary>
            public int cbData;
            /// <summary>
            /// データポインタ アドレス
            /// </summary>
            public IntPtr lpData; // データポインタ アドレス
        }

        /// <summary>
        /// GUI画像フラグ
        /// </summary>
        public enum MainFrmImageIdx : int
        {
            /// <summary>
            /// tab01CamOn
            /// </summary>
            imgIdxTab01CamOn,
            /// <summary>
            /// tab01CamOff
            /// </summary>
            imgIdxTab01CamOff,
            /// <summary>
            /// tab02HddOn
            /// </summary>
            imgIdxTab02HddOn,
            /// <summary>
            /// tab02HddOff
            /// </summary>
            imgIdxTab02HddOff,
            /// <summary>
            /// tab02SdOn
            /// </summary>
            imgIdxTab02SdOn,
            /// <summary>
            /// tab02SdOff
            /// </summary>
            imgIdxTab02SdOff,
            /// <summary>
            /// tab01NoneOff
            /// </summary>
            imgIdxTab01NoneOff,
            /// <summary>
            /// tab02NoneOff
            /// </summary>
            imgIdxTab02NoneOff,
            /// <summary>
            /// openpanelOpen
            /// </summary>
            imgIdxOpenpanelOpen,
            /// <summary>
            /// openpanelClose
            /// </summary>
            imgIdxOpenpanelClose,
            /// <summary>
            /// ASM200
            /// </summary>
            imgIdxTittleAsm200,
            /// <summary>
            /// ASM200デモ
            /// </summary>
            imgIdxTittleAsm200Demo,
            /// <summary>
            /// ASM200デモオプション
            /// </summary>
            imgIdxTittleAsm200DemoOption,
            /// <summary>
            /// t4
            /// </summary>
            imgIdxT4,
            /// <summary>
            /// t16a
            /// </summary>
            imgIdxT16a,
            /// <summary>
            /// ライブ
            /// </summary>
            imgIdx3StaLive,
            /// <summary>
            /// 再生
            /// </summary>
            imgIdx3StaPlay,
            /// <summary>
            /// 再生
            /// </summary>
            imgIdx3StaPlay2,
            /// <summary>
            /// 早送り
            /// </summary>
            imgIdx3StaFf,
            /// <summary>
            /// 早送り
            /// </summary>
            imgIdx3StaFf2,
            /// <summary>
            /// 一時停止
            /// </summary>
            imgIdx3StaPause,
            /// <summary>
            /// 再生
            /// </summary>
            imgIdxsdPlay,
            /// <summary>
            /// 再生
            /// </summary>
            imgIdxsdPlay2,
            /// <summary>
            /// 早送り
            /// </summary>
            imgIdxsdFf,
            /// <summary>
            /// 早送り
            /// </summary>
            imgIdxsdFf2,
            /// <summary>
            /// 一時停止
            /// </summary>
            imgIdxsdPause,
            /// <summary>
            /// en-0%
            /// </summary>
            imgIdx3StaStep0,
            /// <summary>
            /// en-20%
            /// </summary>
            imgIdx3StaStep1,
            /// <summary>
            /// en-40%
            /// </summary>
            imgIdx3StaStep2,
            /// <summary>
            /// en-60%
            /// </summary>
            imgIdx3StaStep3,
            /// <summary>
            /// en-80%
            /// </summary>
            imgIdx3StaStep4,
            /// <summary>
            /// en-100%
            /// </summary>
            imgIdx3StaStep5,
            /// <summary>
            /// Members here take their values by position, like the whole enum, so Step6 continues
            /// the step run right after Step5 (en-100%). Adding, removing or moving any member
            /// shifts the value of every later one. Any lookup that uses these values as positions
            /// would then get a different image.
            /// </summary>
            imgIdx3StaStep6,
            /// <summary>
            /// Step7 closes the step run. The copy, delete and record members that follow take
            /// their numbers from this position, so every member above must stay in place for them
            /// to keep their values.
            /// </summary>
            imgIdx3StaStep7,
            /// <summary>
            /// タイムスタンプ付きコピーOFF
            /// </summary>
            imgIdx3StaCopyOff,
            /// <summary>
            /// タイムスタンプ付きコピー
            /// </summary>
            imgIdx3StaCopy,
            /// <summary>
            /// 消去OFF
            /// </summary>
            imgIdx3StaDeleOff,
            /// <summary>
            /// 消去
            /// </summary>
            imgIdx3StaDele,
            /// <summary>
            /// RECOFF
            /// </summary>
            imgIdx3StaRecOff,
            /// <summary>
            /// RECOn1
            /// </summary>
            imgIdx3StaRec01,
            /// <summary>
            /// アラームランプ灰色
            /// </summary>
            imgIdxALMg,
            /// <summary>
            /// アラームランプ赤
            /// </summary>
            imgIdxALM,
            /// <summary>
            /// エラーランプ灰色
            /// </summary>
            imgIdxERRg,
            /// <summary>
            /// エラーランプ赤
            /// </summary>
            imgIdxERR,
            /// <summary>
            /// SDカードインジケータ青
            /// </summary>
            imgIdxSDblue,
            /// <summary>
            /// SDカードインジケータ赤
            /// </summary>
            imgIdxSDred,
            /// <summary>
            /// 3STA数字
            /// </summary>
            imgIdx3Sta,
            /// <summary>
            /// 3StaDateAM
            /// </summary>
            imgIdx3DateAm,
            /// <summary>
            /// 3StaDatePM
            /// </summary>
            imgIdx3DatePm,
            /// <summary>
            /// AMマイクボタンアップ時画像
            /// </summary>
            imgIdxMic,
            /// <summary>
            /// AMマイクボタンダウン時画像
            /// </summary>
            imgIdxMicMute,
            /// <summary>
            /// AMマイクボタングレー画像
            /// </summary>
            imgIdxMicMuteg,
            /// <summary>
            /// AMスピーカアップ
            /// </summary>
            imgIdxSound,
            /// <summary>
            /// AMスピーカダウン
            /// </summary>
            imgIdxSoundMute,
            /// <summary>
            /// AMスピーカグレー
            /// </summary>
            imgIdxSoundMuteg,
            /// <summary>
            /// ロゴ画像1
            /// </summary>
            imgIdxT0901,
            /// <summary>
            /// ロゴ画像2
            /// </summary>
            imgIdxT0902,
            /// <summary>
            /// 3STAバッファOFF
            /// </summary>
            imgIdx3StaBuffOff,
            /// <summary>
            /// 3STAバッファ
            /// </summary>
            imgIdx3StaBuff
        }

        /// <summary>
        /// マイク、スピーカのミュート状態
        /// </summary>
        public enum CameraAudioMode : int
        {
            /// <summary>
            /// OFF
            /// </summary>
            Off = 0,
            /// <summary>
            /// 受信
            /// </summary>
            In = 1,
            /// <summary>
            /// 送信
            /// </summary>
            Out = 2,
            /// <summary>
            /// 双方向（リモート）	
            /// </summary>
            Inout = 3,
            /// <summary>
            /// 双方向（ローカル）
            /// </summary>
            Interactive = 4,
        }

        /// <summary>
        /// スピーカのミュート状態
        /// </summary>
        public enum SoundState : int
        {
            /// <summary>
            /// スピーカ動作
            /// </summary>
            On = 0,
            /// <summary>
            /// スピーカミュート
            /// </summary>
            Mute = 1,
        }

        /// <summary>
        /// 現在モニタリング種別
        /// </summary>
        public enum MonitaStateType : int
        {
            /// <summary>
            /// This member is set to 0 on purpose. It is also the value a new MonitaStateType field
            /// gets before anything is assigned, so "nothing being monitored" is the starting
            /// state. The members below count up from it: GroupState is 1, SequenceState 2 and
            /// AlarmState 3. Inserting a member shifts these numbers.
            /// </summary>
            NothingState = 0,
            /// <summary>
            /// グループ表示中
            /// </summary>
            GroupState,
            /// <summary>
            /// 順次表示中
            /// </summary>
            SequenceState,
            /// <summary>
            /// アラーム表示中
            /// </summary>
            AlarmState,
            NormalState,
        }
    }
}
