/*
 * A modal progress dialog that starts a caller-supplied worker thread and lets any thread update
 * its title, message, progress bar and animation. Each public setter checks InvokeRequired and
 * re-enters itself on the UI thread, and progress-bar reads and writes are also wrapped in a named
 * mutex through DataLock. Load picks the animation image, starts the worker thread and disables
 * the owner. FormClosing lets the owning CmnMainForm veto the close, and FormClosed stops the
 * animation, re-enables the owner and fires the closed callback. Derived forms override the empty
 * device and control hooks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 処理中を示す進捗ダイアログ
    /// 処理終了時に係る処理があれば、SetNoticeClosedFormCallback()を呼び出す
    /// </summary>
    public class ProgressForm : CmnForm, AcForms.IProgressForm
    {
        //----------------------------------------------
        // シーズンエフェクトData
        private static AcCommon.XmlCtrl m_sXmlCtrl = null;
        private const string OPTION_COMMON     = "OptionCommon";       //エレメントオプション(共通設定)
        private const string SEASON_EFFECT     = "SeasonEffect";		// エフェクト

        /// <summary>
        /// Values read from OptionCommon/SeasonEffect: only 1 switches on the date-based animation
        /// image, while 0 or any other number keeps the default.
        /// </summary>
        private const int    SEASON_EFFECT_INITIAL = 0;
        private const int    SEASON_EFFECT_VALUE   = 1;

        private Thread m_Thread;  //進捗ダイアログ実行中に呼出されるスレッド
        private object m_ThreadParm;  //スレッド起動パラメータ。0 or 1個だけサポート。
        /// <summary>
        /// Target of cancel requests; only the constructors taking a CmnMainForm owner set it,
        /// otherwise it stays null and cancel only marks the form.
        /// </summary>
        private IAppState m_IAppState;
        /// <summary>
        /// Percentage added on each watch-timer tick; zero or less makes the ticks do nothing.
        /// </summary>
        private int m_nForceEachPercent;

        /// <summary>
        /// Defaults to false, so WndProc intercepts the close command until EnableCloseForm(true)
        /// is called.
        /// </summary>
        protected bool m_bEnableClose;
        protected CmnMainForm.DelegateNoticeClosedForm formClosedCallback;
        protected CmnMainForm.DelegateNoticeCanceledForm formCanceledCallback;

        /// <summary>
        /// Set by DoCancel and never cleared; FormClosing reports it to the owner as
        /// DialogResult.Cancel instead of OK.
        /// </summary>
        private bool m_bCancel;

        // アニメーション用 Data
        Bitmap      m_animatedImage;
        bool        m_bEnableAnimation;
        /// <summary>
        /// Zero until Load reads the config file.
        /// </summary>
        int         m_SeasonEffect;

        protected CmnDefine.ProgressFormStyle m_formStyle = CmnDefine.ProgressFormStyle.Standard;
        public CmnDefine.ProgressFormStyle FormStyle { get { return m_formStyle; } }

        /// <summary>
        /// Named and created unowned, so every instance, in this process or any other that opens
        /// the same name, shares one lock.
        /// </summary>
        protected System.Threading.Mutex DataLockMutex = new System.Threading.Mutex(false, "SYSTEMADMIN_PROGRESS_FORM_DATA_LOCK_MUTEX");

        /// <summary>
        /// A single reader shared by all instances; each Load replaces it with a fresh XmlCtrl.
        /// </summary>
        public static AcCommon.XmlCtrl ConfigXml { get { return m_sXmlCtrl; } }

        /// <summary>
        /// When false, FormClosing skips asking the owner, and the form closes without a veto.
        /// </summary>
        private bool    m_bEnableNoticeClosingForm = true;

        protected string SetupFileName = System.IO.Path.Combine(AcCommon.SharedInstance.DataPath, "AdminConsoleConfig.xml");

        public System.Windows.Forms.Label lblProgressText;
        protected System.Windows.Forms.ProgressBar ProgressBarCtrl;
        protected System.Windows.Forms.Panel pnlAnimation;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 進捗ダイアログの色々な状態
        /// </summary>
        public enum DeviceStates
        {
            /// <summary>
            /// Unknown is -1 and Run is 0; the remaining states follow as 1 to 4 in order.
            /// </summary>
            Unknown = -1,
            Run = 0,
            Wait,
            Cancel,
            NG,
            OK
        }

        #region デリゲート定義

        /// <summary>
        /// Delegate types used only with Invoke, each matching the signature of the method it
        /// re-enters on the UI thread.
        /// </summary>
        private delegate void SetMsgTextDelegate(string strMsgText);
        private delegate void SetThreadDelegate(Thread trd, object trdParm);
        private delegate void SetTitleDelegate(string strTitle);
        private delegate void SetProgressBarPosDelegate(int nNewPos);
        private delegate void IncrimentProgressPercentDelegate(int nPrgVal);
        private delegate int GetCurProressPercentDelegate();
        private delegate void SetProgressBarRangeDelegate(int nMin, int nMax);
        private delegate void EnableCloseFormDelegate(bool bEnable);
        private delegate void DelegateEnableNoticeClosingForm(bool bEnable);
        private delegate void SetTimerForceProgressPercentDelegate(int waitTime, int forceEachPercent);
        private delegate void DelegateSetProgressAnimation(Bitmap newAnimation);

        #endregion


        #region コンストラクタ

        /// <summary>
        /// 空のプログレスダイアログの作成と表示
        /// AddDevice()より通信状態を任意タイミングで設定
        /// </summary>
        public ProgressForm()
        {
            Init();
        }

        /// <summary>
        /// プログレスフォームのスタイルを指定してフォームの作成と表示
        /// </summary>
        /// <param name="formStyle"></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle)
        {
            // The style is stored before Init; Load reads it through FormStyle.
            m_formStyle = formStyle;
            Init();
        }

        /// <summary>
        /// フォーム起動関数のみのアプリケーション用コンストラクタ
        /// </summary>
        /// <param name="owner"></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner)
            : this(formStyle)
        {
            this.Owner = owner;
            m_IAppState = owner;
        }

        /// <summary>
        /// フォーム起動関数＋ネットワークアプリケーション用コンストラクタ
        ///  (連続通信型※)
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="thread"></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm)
            : this(formStyle, owner)
        {
            // The thread is only stored here; ProgressForm_Load starts it.
            m_Thread = thread;
            m_ThreadParm = threadParm;
        }

        /// <summary>
        /// その他アプリケーション用コンストラクタ
        ///  (スレッド非連続通信型、※)
        /// </summary>
        /// <param name="thread"></param>
        public ProgressForm(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm)
            : this()
        {
            // This chain runs Init with the Standard style and applies the requested style
            // afterwards, still before Load. With no owner, cancel reaches no app state and no
            // owner is disabled.
            m_formStyle = formStyle;
            m_Thread = thread;
            m_ThreadParm = threadParm;
        }

        /// <summary>
        /// 各コンストラクタから呼ばれる初期化処理
        /// </summary>
        protected virtual void Init()
        {
            // デザイナーサポートに必要なメソッドです
            InitializeComponent();

            // Replaces the designer's 50-of-50 setup with an empty 0 to 100 bar; Value is reset
            // first, so it stays inside both the old and the new range.
            ProgressBarCtrl.Value = 0;
            ProgressBarCtrl.Maximum = 100;
            m_Thread = null;
            m_ThreadParm = null;
            m_IAppState = null;

            // Default interval of the base-class watch timer; SetTimerForceProgressPercent
            // replaces it before starting the timer.
            this.m_WatchTimer.Interval = 3000;
         }

        #endregion

        #region データアクセスヘルパ（スレッド制御込）

        protected void DataLock(bool bLock)
        {
            // Every lock must be released later on the same thread, because ReleaseMutex requires
            // the owning thread. The owner may acquire the mutex again, so nested DataLock calls
            // on the UI thread do not block.
            if (null == DataLockMutex) return;
            if (bLock) DataLockMutex.WaitOne();
            else DataLockMutex.ReleaseMutex();
        }

        public void SetThread(Thread trd, object trdParm)
        {
            // Invoke blocks the calling thread until the UI thread has run the re-entered call, so
            // the change is applied by the time the call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new SetThreadDelegate(SetThread), new object[] { trd, trdParm });
            }
            else
            {
                 m_Thread = trd;
                 m_ThreadParm = trdParm;
            }
        }

        public void SetTitle(string strTitle)
        {
            if (strTitle == null) return;

            // Update paints the form at once instead of waiting for the message loop, so the new
            // text appears even during a busy stretch.
            if (this.InvokeRequired)
                    this.Invoke(new SetTitleDelegate(SetTitle), new object[] { strTitle }); 
                else
                {
                    this.Text = strTitle;
                    this.Invalidate();
                    this.Update();
                }
        }

        public void SetMsgText(string strMsgText)
        {
            if (strMsgText == null) return;

            if (this.InvokeRequired)
                this.Invoke(new SetMsgTextDelegate(SetMsgText), new object[] { strMsgText }); 
            else
            {
                this.lblProgressText.Text = strMsgText;
                this.Invalidate();
                this.Update();
            }
        }

        public void SetProgressBarPos(int nNewPos)
        {
            if (this.InvokeRequired)
                 this.Invoke(new SetProgressBarPosDelegate(SetProgressBarPos), new object[] { nNewPos });
            else
            {
                DataLock(true);
                // Values above Maximum are clamped, so 130 on a 0 to 100 bar becomes 100. Values
                // below Minimum are passed through unchanged, and ProgressBar.Value rejects them
                // with ArgumentOutOfRangeException.
                if( ProgressBarCtrl.Maximum < nNewPos )
                    ProgressBarCtrl.Value = ProgressBarCtrl.Maximum;
                else
                    ProgressBarCtrl.Value = nNewPos;

                this.Invalidate();
                this.Update();

                DataLock(false);
            }
        }

        /// <summary>
        /// Positions are stored as raw bar values, so callers that treat them as percentages depend
        /// on the 0 to 100 range set by Init.
        /// </summary>
        public void SetProgressBarRange(int nMin, int nMax)
        {
            if (this.InvokeRequired)
                this.Invoke(new SetProgressBarRangeDelegate(SetProgressBarRange), new object[] { nMin, nMax });
            else
            {
                DataLock(true);
                ProgressBarCtrl.Minimum = nMin;
                ProgressBarCtrl.Maximum = nMax;

                DataLock(false);
            }
        }

        public int GetCurProressPercent()
        {
            if (this.InvokeRequired)
            {
                // Returns the raw bar Value, which is a percentage only while the range is 0 to
                // 100; from another thread the UI thread's result comes back boxed through Invoke.
                return (int)this.Invoke(new GetCurProressPercentDelegate(GetCurProressPercent));
            }
            else
            {
                DataLock(true);
                int percent = ProgressBarCtrl.Value;
                DataLock(false);

                return percent;
            }
        }

        /// <summary>
        /// アニメーション更新イベント
        /// </summary>
        public void SetProgressAnimation(Bitmap newAnimation)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetProgressAnimation(SetProgressAnimation), new object[] { newAnimation });
            }
            else
            {
                // The old image's animation is stopped before the swap, so its frame handler is
                // detached, and then restarted on the new image. The panel takes the new image's
                // height, and a null bitmap fails at that Height read.
                PlayProgressAnimation(false);

                this.pnlAnimation.Height = newAnimation.Height;
                m_animatedImage = newAnimation;

                PlayProgressAnimation(true);

                this.pnlAnimation.Invalidate();
            }
        }

        /// <summary>
        /// ダイアログのクローズ可否設定
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableCloseForm(bool bEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EnableCloseFormDelegate(EnableCloseForm), new object[] { bEnable });
            }
            else m_bEnableClose = bEnable;
        }

        public void EnableNoticeClosingForm(bool bEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateEnableNoticeClosingForm(EnableNoticeClosingForm), new object[] { bEnable });
            }
            else m_bEnableNoticeClosingForm = bEnable;
        }

        /// <summary>
        /// プログレスバーのカレントの進捗状況を指定％値分インクリメントする
        /// </summary>
        /// <param name="nPrgVal">インクリメント値(0〜最大値-カレント値)</param>
        public void IncrimentProgressPercent(int nPrgVal)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new IncrimentProgressPercentDelegate(IncrimentProgressPercent), new object[] { nPrgVal });
            }
            else 
            {
                 // Example: a Value of 40 plus 25 sets 65, while 90 plus 25 asks for 115 and
                 // SetProgressBarPos clamps it to the Maximum of 100.
                 SetProgressBarPos(GetCurProressPercent() + nPrgVal);
            }
        }

        #endregion

        #region 他オブジェクト操作系処理

        /// <summary>
        /// 自動生成イベントのオーバーライド（WindowProc)
        /// ※Xボタンを抑止目的
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only one message and parameter pair is intercepted, and only while closing is
            // disabled. That message is not passed on, so the default handling never runs and a
            // cancel is requested instead; every other message reaches the base handler.
            bool msgFlag = m.Msg == 274 && m.WParam.ToInt32() == 61536 ? m_bEnableClose : true;
            if (!msgFlag)
            {
                DoCancel();
            }
            else base.WndProc(ref m);
        }

        /// <summary>
        /// Marks the form cancelled and forwards the request to the app state so its long-running
        /// work can stop. Setting DialogResult to None keeps the modal dialog open, since any other
        /// value would close it.
        /// </summary>
        private void DoCancel()
        {
            this.m_bCancel = true;
            //時間がかかる処理を中断
            if (null != this.m_IAppState)
                this.m_IAppState.DoCancel();

            //ダイアログが閉じられストップしないように
            DialogResult = DialogResult.None;
        }

        /// <summary>
        /// プログレスアニメイベントハンドラ
        /// </summary>
        private void  OnAnimationFrameChanged( object o, EventArgs e )
        {
            // ImageAnimator raises this on each frame change; it only requests a repaint, which
            // pnlAnimation_Paint draws, and it is skipped while animation is off or after the
            // panel is disposed.
            if (this.m_bEnableAnimation)
            {
                if (!this.pnlAnimation.IsDisposed)
                {
                    this.pnlAnimation.Invalidate();
                }
            }
        }

        protected virtual void ProgressForm_Load(object sender, System.EventArgs e)
        {
            // Extra4 has no progress bar: the animation panel moves up by the bar's height, and
            // the form shrinks by the same amount.
            if (CmnDefine.ProgressFormStyle.Extra4 == this.FormStyle)
            {
                this.ProgressBarCtrl.Visible = false;

                this.pnlAnimation.Location = new System.Drawing.Point(this.pnlAnimation.Location.X, this.pnlAnimation.Location.Y - this.ProgressBarCtrl.Height);
                this.Height -= this.ProgressBarCtrl.Height;

            }

            //----------------------------
            // シーズンエフェクト対応
            this.m_animatedImage = global::AcForms.Properties.Resources.Progress;

            // The default image set just above stays in use if the file fails to load, the setting
            // is off, or today falls in no window.
            m_sXmlCtrl = new AcCommon.XmlCtrl();
            if (ConfigXml.Load(SetupFileName))
            {
                AcCommon.SharedInstance.SeasonEffect = this.m_SeasonEffect;

                //xmlから設定値を取得
                string strSeasonEffect = string.Empty;
                // Reset before reading, so a missing or empty setting leaves the effect off; a
                // non-numeric value makes Convert.ToInt32 throw FormatException.
                this.m_SeasonEffect = SEASON_EFFECT_INITIAL;
                if (ConfigXml.GetXmlText2(OPTION_COMMON + "/" + SEASON_EFFECT, ref strSeasonEffect))
                {
                    if (!string.IsNullOrEmpty(strSeasonEffect))
                    {
                        this.m_SeasonEffect = Convert.ToInt32(strSeasonEffect);
                    }
                }

                if (this.m_SeasonEffect == SEASON_EFFECT_VALUE)
                {       // エフェクト書き換え
                    DateTime date = DateTime.Now;
                    // The time of day is dropped, so the inclusive comparisons below cover the
                    // whole first and last day of each window.
                    DateTime dateToday = new DateTime(date.Year, date.Month, date.Day);

                    DateTime dateSakuraStart = new DateTime(date.Year, 3, 25);  // 桜
                    DateTime dateSakuraEnd = new DateTime(date.Year, 4, 10);

                    DateTime dateHanabiStart = new DateTime(date.Year, 7, 25);  // 花火
                    DateTime dateHanabiEnd = new DateTime(date.Year, 8, 5);

                    DateTime dateMomijiStart = new DateTime(date.Year, 10, 23);  // 紅葉
                    DateTime dateMomijiEnd = new DateTime(date.Year, 10, 25);

                    DateTime dateYukiStart = new DateTime(date.Year, 1, 20);   // 雪
                    DateTime dateYukiEnd = new DateTime(date.Year, 1, 22);


                    // Every window is built in the current year and none crosses the year end. The
                    // windows do not overlap, so at most one image replaces the default.
                    if (dateSakuraStart <= dateToday
                        && dateToday <= dateSakuraEnd)
                    {
                        this.m_animatedImage = global::AcForms.Properties.Resources.Progress_SAKURA;
                    }

                    if (dateHanabiStart<= dateToday
                        && dateToday <= dateHanabiEnd)
                    {
                        this.m_animatedImage = global::AcForms.Properties.Resources.Progress_HANABI;
                    }
                    else if (dateMomijiStart <= dateToday
                        && dateToday <= dateMomijiEnd)
                    {
                        this.m_animatedImage = global::AcForms.Properties.Resources.Progress_MOMIJI;
                    }
                    else if (dateYukiStart <= dateToday
                        && dateToday <= dateYukiEnd)
                    {
                        this.m_animatedImage = global::AcForms.Properties.Resources.Progress_YUKI;
                    }

                }
            }
            //----------------------------


            ImageAnimator.Animate(this.m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));
            // Paint and frame-change handling draw only while this flag is true.
            m_bEnableAnimation = true;

            //ネットワーク通信向けスレッド起動
            if (null != m_Thread)
            {
                // A null parameter uses Start(), which passes null to a parameterized worker
                // anyway; a thread that has already been started throws ThreadStateException here.
                if (null != m_ThreadParm)
                    m_Thread.Start(m_ThreadParm);
                else
                    m_Thread.Start();
            }

            //親フォームを連続操作できない様にする
            if (null != this.Owner)
                this.Owner.Enabled = false;
            
        }

        private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The flag is cleared first, so no frames are painted after the handler is detached.
            // The owner is re-enabled and focused before the callback receives the final
            // DialogResult.
            m_bEnableAnimation = false;
            ImageAnimator.StopAnimate(this.m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));

            if (null != this.Owner)
            {
                this.Owner.Enabled = true;	//親フォームをアクティブにする
                this.Owner.Focus();
            }

            if( null != formClosedCallback )
                this.formClosedCallback(this.DialogResult);
        }

        /// <summary>
        /// エスケープキー押された場合、フォームクローズ
        /// </summary>
        private void ProgressForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Takes the same cancel path as the intercepted close command, so the form stays open
            // with DialogResult set to None.
            if (e.KeyChar == 27)
            {
                DoCancel();
            }
        }

        #endregion

        public void SetTimerForceProgressPercent(int waitTime, int forceEachPercent)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new SetTimerForceProgressPercentDelegate(SetTimerForceProgressPercent),
                    new object[] { waitTime, forceEachPercent });
            }
            else
            {
                // Example: waitTime 500 with forceEachPercent 5 adds 5 every half second, so an
                // empty 0 to 100 bar fills in 20 ticks, ten seconds, and then stays clamped at the
                // maximum.
                this.m_nForceEachPercent = forceEachPercent;

                this.WatchTimer.Interval = waitTime;
                this.WatchTimer.Start();
            }
        }

        /// <summary>
        /// A zero or negative step makes each tick do nothing, so the timer can keep running
        /// without changing the bar.
        /// </summary>
        public override void OnWatchTimerTick(object sender, System.EventArgs e)
        {
            if (0 < this.m_nForceEachPercent)
                IncrimentProgressPercent(m_nForceEachPercent);
        }

        /// <summary>
        /// Empty hooks for device lists and controls. This base form ignores every device and
        /// control call, and GetControlText returns an empty string, so derived forms override the
        /// ones they display.
        /// </summary>
        public virtual void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state)
        {
        }
        public virtual void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, string model, int ipv4Address, DeviceStates state)
        {
        }

        public virtual void AddDevice(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates state, string macAddress, string version)
        {
        }

        public virtual void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState)
        {
        }

        public virtual void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string errorMessage)
        {
        }

        public virtual void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version)
        {
        }

        public virtual void SetDeviceState(AcCommon.SystemAdmin.eSaDeviceKinds deviceType, int modelNo, int ipv4Address, DeviceStates newState, string macAddress, string version, string errorMessage)
        {
        }

        public virtual void SetDeviceState(DeviceStates newState, AcCommon.TargetDeviceInfo devInf)
        {
        }
        public virtual void SetDeviceState(DeviceStates newState, AcCommon.TargetDeviceInfo devInf, string errorMessage)
        {
        }
        public virtual void SetDeviceState(DeviceStates newState, int ipv4Address)
        {
        }
        public virtual void EnableControl(CmnDefine.eControls con, bool bEnable)
        {
        }
        public virtual void SetMaxDeviceCount(int maxDeviceCount)
        {
        }

        public virtual string GetControlText(CmnDefine.eControls typ)
        {
            return string.Empty;
        }

        public virtual void SetControlText(CmnDefine.eControls typ, string captionText)
        {
        }

        public virtual void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText)
        {
        }

        public virtual void SetControlText(CmnDefine.eControls typ, int columnNo, string columnText, int columnWidth)
        {
        }

        public virtual void PlayProgressAnimation(bool bPlay)
        {
            // Playing clears the panel background so that only Paint draws the moving frames.
            // Stopping detaches the handler and sets the image as the stretched background,
            // leaving a still frame visible.
            m_bEnableAnimation = bPlay;
            if (m_bEnableAnimation)
            {
                // アニメーション再生
                this.pnlAnimation.BackgroundImage = null;
                ImageAnimator.Animate(this.m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));

            }
            else
            {
                // アニメーション停止
                ImageAnimator.StopAnimate(this.m_animatedImage, new EventHandler(this.OnAnimationFrameChanged));
                this.pnlAnimation.BackgroundImage = this.m_animatedImage;
            }

        }

        public virtual void SetNoticeClosedFormCallback(CmnMainForm.DelegateNoticeClosedForm callback)
        {
            // Holds one callback; a later call replaces it, and null turns the closed notice off.
            this.formClosedCallback = callback;
        }
        public virtual void SetNoticeCanceledFormCallback(CmnMainForm.DelegateNoticeCanceledForm callback)
        {
            this.formCanceledCallback = callback;
        }

        public virtual void IncrementPercent(int nIncrementPercent)
        {
            // Unlike SetProgressBarPos, this does not marshal, so callers must already be on the
            // UI thread. The strict greater-than means landing exactly on Maximum takes the clamp
            // branch: 90 plus 10 on a bar ending at 100 sets 100.
            DataLock(true);

            if (ProgressBarCtrl.Maximum > ProgressBarCtrl.Value + nIncrementPercent)
                ProgressBarCtrl.Value += nIncrementPercent;
            else
                ProgressBarCtrl.Value = ProgressBarCtrl.Maximum;

            DataLock(false);

        }

        private void pnlAnimation_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (this.m_bEnableAnimation)
            {
                // UpdateFrames moves the animated image to its current frame before drawing, and
                // the frame is stretched to the panel's full size.
                if (null != this.m_animatedImage)
                {
                    // 実際の描画
                    ImageAnimator.UpdateFrames();
                    e.Graphics.DrawImage(
                        this.m_animatedImage,
                        0,
                        0,
                        this.pnlAnimation.Width,
                        this.pnlAnimation.Height);
                }

            }
        }

        private void ProgressForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without an owner, the close goes ahead. Otherwise the owner must be a CmnMainForm or
            // the cast throws, and a false answer from ClosingProgressForm cancels the close.
            if (null == Owner)
                return;

            if (m_bEnableNoticeClosingForm)
            {
                AcForms.CmnMainForm mainForm = (AcForms.CmnMainForm)Owner;
                bool res = mainForm.ClosingProgressForm(m_bCancel ? DialogResult.Cancel : DialogResult.OK);
                if (!res)
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Another empty hook for derived forms.
        /// </summary>
        public virtual void ClearFinishedCount()
        {
        }

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is released here, and only when disposing is true.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// 自動生成メソッド(InitializeComponent)
        /// </summary>
        #region ここから
        private void InitializeComponent()
        {
            this.lblProgressText = new System.Windows.Forms.Label();
            this.ProgressBarCtrl = new System.Windows.Forms.ProgressBar();
            this.pnlAnimation = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_WatchTimer
            // 
            this.m_WatchTimer.Tick += new System.EventHandler(this.OnWatchTimerTick);
            // 
            // lblProgressText
            // 
            this.lblProgressText.AutoSize = true;
            this.lblProgressText.BackColor = System.Drawing.Color.Transparent;
            this.lblProgressText.ForeColor = System.Drawing.Color.White;
            this.lblProgressText.Location = new System.Drawing.Point(3, 15);
            this.lblProgressText.Name = "lblProgressText";
            this.lblProgressText.Size = new System.Drawing.Size(170, 14);
            this.lblProgressText.TabIndex = 7;
            this.lblProgressText.Text = "文言はその時に応じたのに変えます";
            // 
            // ProgressBarCtrl
            // 
            this.ProgressBarCtrl.Location = new System.Drawing.Point(22, 45);
            this.ProgressBarCtrl.MarqueeAnimationSpeed = 1000;
            this.ProgressBarCtrl.Maximum = 50;
            this.ProgressBarCtrl.Name = "ProgressBarCtrl";
            this.ProgressBarCtrl.Size = new System.Drawing.Size(356, 23);
            this.ProgressBarCtrl.TabIndex = 6;
            this.ProgressBarCtrl.Value = 50;
            // 
            // pnlAnimation
            // 
            this.pnlAnimation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAnimation.Location = new System.Drawing.Point(66, 71);
            this.pnlAnimation.Name = "pnlAnimation";
            this.pnlAnimation.Size = new System.Drawing.Size(276, 60);
            this.pnlAnimation.TabIndex = 13;
            this.pnlAnimation.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAnimation_Paint);
            // 
            // ProgressForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 31);
            this.ClientSize = new System.Drawing.Size(409, 132);
            this.ControlBox = false;
            this.Controls.Add(this.pnlAnimation);
            this.Controls.Add(this.lblProgressText);
            this.Controls.Add(this.ProgressBarCtrl);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProgressForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressForm_FormClosed);
            this.Load += new System.EventHandler(this.ProgressForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ProgressForm_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion   //ここまで
        #endregion
    }
}
