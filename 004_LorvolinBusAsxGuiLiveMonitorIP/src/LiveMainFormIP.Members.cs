/*
 * Holds the main form's constants, enums, state fields and Win32 imports, plus small helpers
 * called from other parts of the form. WaitMutex and ReleaseMutex bracket shared-memory access,
 * and EquipmentIDProcWaitFlgAllOff is meant to run while that mutex is held. The stream helpers
 * keep at most one stream item checked. CheckFishEyeDec asks the image area for an area's fish-eye
 * mode. SvGetStatusNtyEventPostProcessing applies a status notification on the UI thread by moving
 * the focus frame and setting the volume.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// LiveMainFormIP: フィールド・定数・Win32 呼び出し
    /// </summary>
    public partial class LiveMainFormIP
    {
        #region 定数
        private const string CATEGORY_TYPE_DEFAULT = "default";
        private const string CATEGORY_TYPE_CONTROL = "control";
        private const string CATEGORY_TYPE_DOWNLOAD = "download";
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";
        private const string CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH = "particularPersonSearch";
        private const string COMMAND_TYPE_LIVE = "Live";
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        private const string COMMANDNAME_PLAY = "Play";
        /// <summary>操作ログの画面ID：ライブ監視</summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVE";
        /// <summary>操作ログの画面ID：メイン（操作監視）</summary>
        private const string OPELOG_FORM_MAIN = "OPE_LOG_FORMNAME_MAIN";
        /// <summary>
        /// The WM_CLOSE window message, plus SetWindowPos flags that keep a window's size and
        /// position and avoid activating it.
        /// </summary>
        private const int WM_CLOSE = 0x0010;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOACTIVATE = 0x0010;
        #endregion

        #region 列挙型
        /// <summary>ログ出力元</summary>
        private enum MsgId
        {
            /// <summary>
            /// Values run from 0 to 3 in declaration order.
            /// </summary>
            TRACE,
            WCF,
            WCF_IN,
            WCF_OUT,
        }

        /// <summary>再生速度</summary>
        private enum PLAY_SPEED_INDEX
        {
            /// <summary>
            /// Indexes 0 to 7 in declaration order, so an index maps to a speed by position alone;
            /// inserting a member shifts every later index.
            /// </summary>
            MINUS_32,
            MINUS_16,
            MINUS_8,
            MINUS_4,
            MINUS_2,
            PLUS_1,
            PLUS_2,
            PLUS_4,
        }

        /// <summary>グリッド画面種別（モニタ番号）</summary>
        private enum GRID_TYPE
        {
            /// <summary>
            /// The values are set explicitly, so monitor numbers 12 and 13 cast straight to these
            /// members.
            /// </summary>
            TYPE_SINGULAR_W = 12,
            TYPE_MOSAIC_W = 13,
        }

        /// <summary>抽出音声画面種別（モニタ番号）</summary>
        private enum WindowFormLiveIPControlType
        {
            ExtractionAudioLive = 20,
            OperationExtractionAudioLive = 21,
        }

        /// <summary>16画面を超えるシーケンス設定</summary>
        private static class OverSixteenSequenceSet
        {
            /// <summary>
            /// Integer flags: 0 for off, 1 for on.
            /// </summary>
            public const int setOff = 0;
            public const int setOn = 1;
        }
        #endregion

        #region フィールド
        /// <summary>モニタ番号（起動引数）</summary>
        internal int _LiveMonitorIdx;
        /// <summary>WCFサーバ制御</summary>
        private ServerWcfCtrl _wcfCtl;
        /// <summary>魚眼切り出しフォーム</summary>
        private FishEyeForm _fishEyeForm;
        private int _fishEyeFormSize;
        private int _fishEyeFormSizeMin;
        private int _fishEyeFormSizeMax;
        private int _fishEyeFormUpdateInterval;
        private int _fisheyeSmoothMovingFlag;
        private int _fisheyeSmoothMovingTimeoutCount;
        /// <summary>ライブの最大画面数</summary>
        private int _liveMaxScreenNumber = 64;
        private bool _exAudioIconAlwaysDispleayMode;
        /// <summary>共有メモリ名</summary>
        private SharedMemoryName m_memName;
        private bool m_focusProc;
        private bool m_parentMessage;
        private bool m_forcusCameraExistFlg;
        private MonitaStateType _monitaStateType;
        private System.Timers.Timer _releaseMemorytimer;
        /// <summary>静止画保存種別（0:ファイル）</summary>
        private int _imageSaveType;
        private bool tmrSequenceEnabled;
        private SystemSettingModel _systemSettingModel;
        private string _saveFileDialogSaveDirectory = string.Empty;
        private ImageAreaUC.PlayStateType _fullScreenMode;
        private bool _firstAvmdFrame = true;
        private bool _firstAvmdTraceLine = true;
        private SequenceListMenuItem _sequenceListMenuItem;
        private bool _selectPositionChangeRunning;
        private int _selectCameraID;
        private bool _particularPersonServerFlag;
        private bool _mnuControlPanelChecked;
        private bool _flgDownloadForm;
        internal bool cameraExists;
        private bool _wndMsgTimeoutError;
        private int _doubleWindowMode;
        /// <summary>グループ切替メニュー項目</summary>
        private System.Collections.ObjectModel.Collection<GroupListMenuItem> _GroupListItems;
        /// <summary>前回の画面分割</summary>
        private ImageAreaUC.AreaModeType oldAreaMode;
        #endregion

        #region Win32
        /// <summary>
        /// Imported from user32; returns false on failure.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        /// <summary>
        /// Flag 0 asks for the process's GDI object count and flag 1 (below) for its USER object
        /// count; the uint result is cast to int.
        /// </summary>
        private static int GetGuiResourcesGDICount()
        {
            return (int)GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 0);
        }

        private static int GetGuiResourcesUserCount()
        {
            return (int)GetGuiResources(System.Diagnostics.Process.GetCurrentProcess().Handle, 1);
        }
        #endregion

        /// <summary>クリック判定タイマーの排他</summary>
        private static Mutex m_clickTimerMutex = null;

        /// <summary>共有メモリの排他を取る</summary>
        private static bool WaitMutex(Mutex mutex, int timeout)
        {
            // WaitOne returns false when the timeout in milliseconds passes without acquiring the
            // mutex.
            try
            {
                return mutex.WaitOne(timeout);
            }
            catch (AbandonedMutexException)
            {
                // An abandoned mutex is still acquired by this thread, so the caller gets true and
                // must release it as usual.
                return true;
            }
        }

        /// <summary>共有メモリの排他を放す</summary>
        private static void ReleaseMutex(Mutex mutex)
        {
            // Valid only on the thread that got true from WaitMutex; on any other thread
            // ReleaseMutex throws.
            mutex.ReleaseMutex();
        }

        /// <summary>ストリーム選択メニューのチェックを全て外す</summary>
        internal void ClearStreamCheckedFlag()
        {
            // Covers all five stream items, including the original-stream one.
            cmnStreamControl1.Checked = false;
            cmnStreamControl2.Checked = false;
            cmnStreamControl3.Checked = false;
            cmnStreamControl4.Checked = false;
            cmnStreamControlorg.Checked = false;
        }

        /// <summary>指定ストリームのメニューだけチェックする</summary>
        private void SetStreamCheckedFlag(int streamType)
        {
            // Clearing first keeps at most one item checked; a stream type outside the five cases
            // leaves all of them unchecked.
            ClearStreamCheckedFlag();
            switch (streamType)
            {
                case (int)Lorvolin.Bus.Asx.Logic.Equipments.StreamType.CH1: cmnStreamControl1.Checked = true; break;
                case (int)Lorvolin.Bus.Asx.Logic.Equipments.StreamType.CH2: cmnStreamControl2.Checked = true; break;
                case (int)Lorvolin.Bus.Asx.Logic.Equipments.StreamType.CH3: cmnStreamControl3.Checked = true; break;
                case (int)Lorvolin.Bus.Asx.Logic.Equipments.StreamType.CH4: cmnStreamControl4.Checked = true; break;
                case (int)Lorvolin.Bus.Asx.Logic.Equipments.StreamType.ORG: cmnStreamControlorg.Checked = true; break;
            }
        }
        /// <summary>切り出し枠のクリックで、表示中のポップアップ（魚眼切り出し画面など）を前面に出す</summary>
        private void SetPopupBringToFront()
        {
            // Skips a form that was never created or is already disposed.
            if (_fishEyeForm != null && !_fishEyeForm.IsDisposed)
            {
                _fishEyeForm.BringToFront();
            }
        }

        /// <summary>選択エリアが魚眼デコードできる（魚眼受信中の）カメラか</summary>
        private bool CheckFishEyeDec(int areaNo)
        {
            ImageAreaUC.FishEyeReceiveModeType receiveType;
            ImageAreaUC.FishEyeDecodeModeType decodeType;
            // False when GetFishEyeMode fails or reports the receive type Other.
            return uiaImageArea.GetFishEyeMode(areaNo, out receiveType, out decodeType)
                && receiveType != ImageAreaUC.FishEyeReceiveModeType.Other;
        }

        /// <summary>機器ごとの通知待ちフラグを全て下ろす（共有メモリの排他を取った状態で呼ぶ）</summary>
        private void EquipmentIDProcWaitFlgAllOff()
        {
            // Only these two flags are reset here.
            cameraExists = false;
            m_parentMessage = false;
        }

        /// <summary>
        /// 状態通知の後処理（UIスレッド）：通知された選択エリアにフォーカス枠を移し、音声の状態と音量を反映する。
        /// </summary>
        private void SvGetStatusNtyEventPostProcessing(bool changeLiveImage, int selectArea, int areaMode, int soundState, int volume, int volume2317)
        {
            // A negative selectArea means no area was reported and gives -1; otherwise the full
            // area number is mapped to a position in the layout for the given area mode.
            int layoutNo = selectArea >= 0 ? FullAreaNoToChildLayoutNo((ImageAreaUC.AreaModeType)areaMode, selectArea) : -1;
            // In SequenceLive the focus frame stays where it is, even when an area was reported.
            if (layoutNo >= 0 && _fullScreenMode != ImageAreaUC.PlayStateType.SequenceLive)
            {
                m_focusProc = true;
                uiaImageArea.SelectFrame = true;
                uiaImageArea.SelectPositon = layoutNo;
            }
            else if (changeLiveImage)
            {
                // When the live image changed and no usable area was reported, the focus frame is
                // hidden.
                m_focusProc = false;
                uiaImageArea.SelectFrame = false;
            }
            // A sound state of 0 leaves the volume unchanged.
            if (soundState != 0)
            {
                // The second volume wins when nonzero: volume 5 with volume2317 0 sets 5, and with
                // volume2317 8 it sets 8.
                uiaImageArea.Volume = volume2317 != 0 ? volume2317 : volume;
            }
        }
    }
}
