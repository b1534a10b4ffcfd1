/*
 * Provides a shared base main form that owns at most one progress window at a time and lets worker
 * threads drive it. Nearly every public method first tests m_ProgressForm. If called off the UI
 * thread, it re-invokes itself through Control.Invoke with a delegate matching its own signature,
 * and only on the UI thread forwards to the ProgressForm, so calls made while no window exists do
 * nothing. ShowProgressForm must come before the other progress calls, and HideProgressForm or
 * DisposeProgressForm clears the field so the next show builds a new window. Device-state
 * callbacks turn start/end events into Run, OK or NG rows, relying on a result-check delegate and
 * ChangeErrorText from derived forms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using static Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// AC共通メインフォーム
	/// </summary>
	public class CmnMainForm : CmnForm , I2ProgressForm , IAppState
	{
		/// <summary>
		/// Indexes into the list built by CreateCommonImageList: each value is the position of the
		/// matching image in that method's Add sequence, so Dummy is 0 and StateSlave is 8, and
		/// reordering either side breaks the pairing.
		/// </summary>
		protected enum CommonImageIndex
		{
			Dummy = 0,
			StateOK,
			StateNG,
			SortAscending,
			SortDescending,
			StateOK2,
			StateOK3,
			SecureOK,
			StateSlave,
		}

		/// <summary>
		/// Numeric screen-layout codes; the ScreenStyle property stores a plain int rather than
		/// this enum type.
		/// </summary>
		private enum eScreenStyle
		{
			DEFAULT = 0,
			WIZARD = 1,
			SYSTEM_STRUCTURE = 2,
		}

        /// <summary>
        /// Column indexes for a device list view; NoOfColumn is not a column but the count of those
        /// before it, 11, so it can size per-column arrays or loops.
        /// </summary>
        public enum DeviceListColumn
        {
            SeqNo = 0,
            IPAddr,
            ModelName,
            MacAddr,
            Version,
            SerialNo,
            UserName,
            HttpPortNo,
            FtpPortNo,
            TelnetPortNo,
            Result,
            NoOfColumn
        }

		/// <summary>
		/// One delegate type per marshalled overload: each method re-enters itself through
		/// Control.Invoke with the delegate whose parameter list matches its own, so a new
		/// marshalled overload needs a matching delegate here.
		/// </summary>
		private delegate void DelegateAddDeviceOnProgressForm1(eSaDeviceKinds deviceType, int modelNo, int ipv4Address);
		private delegate void DelegateAddDeviceOnProgressForm1_1(eSaDeviceKinds deviceType, string model, int ipv4Address);
		private delegate void DelegateAddDeviceOnProgressForm2(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState);
		private delegate void DelegateAddDeviceOnProgressForm3(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates initialState, string macAddress, string version);
		private delegate void DelegateClearFinishedCountOnProgressForm();
		private delegate bool DelegateClosingProgressForm(DialogResult res);
		private delegate void DelegateDisposeProgressForm();
		public delegate void DelegateDoCancel();
		private delegate void DelegateEnableControl(CmnDefine.eControls con, bool bEnable);
		private delegate void DelegateEnableNoticeClosingForm(bool bEnable);
		private delegate void DelegateEnableProgressFromClose(bool bEnable);
		private delegate int DelegateGetProgressBarPos();
		private delegate string DelegateGetProgressControlText(CmnDefine.eControls typ);
		/// <summary>
		/// Decides whether a numeric device result counts as success; the device-state callbacks
		/// turn a false answer into an NG row.
		/// </summary>
		public delegate bool DelegateIsSucceededDeviceResult(int result);
		public delegate void DelegateNoticeCanceledForm(DialogResult res);
		public delegate void DelegateNoticeClosedForm(DialogResult res);
		private delegate void DelegatePlayProgressAnimation(bool bPlay);
		private delegate void DelegateProgressIncrementPercent(int nIncrementValue);
		protected delegate void DelegateSetDeviceStateOnProgressForm1(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState);
		protected delegate void DelegateSetDeviceStateOnProgressForm2(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string errorMessage);
		protected delegate void DelegateSetDeviceStateOnProgressForm3(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version);
		protected delegate void DelegateSetDeviceStateOnProgressForm4(eSaDeviceKinds deviceType, int modelNo, int ipv4Address, ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage);
		protected delegate void DelegateSetDeviceStateOnProgressForm5(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo);
		protected delegate void DelegateSetDeviceStateOnProgressForm6(ProgressForm.DeviceStates newState, TargetDeviceInfo devInfo, string errorMessage);
		protected delegate void DelegateSetDeviceStateOnProgressForm7(ProgressForm.DeviceStates newState, int ipv4Address);
		private delegate void DelegateSetProgressAnimation(Bitmap newAnimation);
		private delegate void DelegateSetProgressBarPos(int newProgressbarPosition);
		private delegate void DelegateSetProgressBarRange(int minimumValue, int maximumValue);
		private delegate void DelegateSetProgressControlText(CmnDefine.eControls typ, string strText);
		private delegate void DelegateSetProgressControlText2(CmnDefine.eControls typ, int nColNo, string strText);
		private delegate void DelegateSetProgressControlText3(CmnDefine.eControls typ, int nColNo, string strText, int columnWidth);
		private delegate void DelegateSetProgressMaxDeviceCount(int maxDeviceCount);
		private delegate void DelegateSetProgressNoticeCanceledFormCallback(DelegateNoticeCanceledForm callback);
		private delegate void DelegateSetProgressNoticeClosedFormCallback(DelegateNoticeClosedForm callback);
		private delegate void DelegateSetTimerForceProgressPercent(int waitTime, int nForceEachPercent);
		private delegate void DelegateShowProgressForm(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID);
		private delegate void HideProgressFormDelegate();
		private delegate void SetProgressMsgTextDelegate(string strMsgText);
		private delegate void SetProgressTitleDelegate(string strTitle);
		private delegate void ShowModalErrorInfoFormDelegate(ErrorInfoCtrl errInfCtrl, CmnDefine.ErrorInformationFormStyle style);
		private delegate void ShowProgressFormDelegate2(CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam);
		private delegate void ShowProgressFormDelegate3(CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID, System.Threading.Thread thread, object threadParam);
		private delegate void ShowProgressFormDelegate4(CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID);

		/// <summary>
		/// Set to true by DoCancel on the UI thread and reset to false each time ShowProgressForm
		/// runs there; worker code reads it through IsCancledProgressForm to stop early.
		/// </summary>
		protected bool FlagCancelProgressForm;
		/// <summary>
		/// The single progress window; null means none is open, which turns the forwarding methods
		/// into no-ops or default answers. Only ShowProgressForm assigns it, and only
		/// HideProgressForm and DisposeProgressForm clear it.
		/// </summary>
		protected ProgressForm m_ProgressForm;
		/// <summary>
		/// Built lazily by CreateCommonImageList and exposed through CmnImageList.
		/// </summary>
		protected ImageList m_DeviceImageList;
		protected int m_nScreenStyle;
		/// <summary>
		/// Amount the bar advances per finished device in the device-state callbacks; for example
		/// 25 lets four End events each add 25.
		/// </summary>
		protected int m_nProgressBarEachIncrementPercent;
		protected ImageList m_StateImageList;
		/// <summary>
		/// Has only a getter here, so derived forms assign the field; the callbacks invoke it on
		/// every End event, and invoking it while null throws NullReferenceException.
		/// </summary>
		protected DelegateIsSucceededDeviceResult m_isSucceededDeviceResult;
		/// <summary>
		/// Maps an int IPv4 address to its ListViewItem; m_MacListItemHash below does the same
		/// keyed by a MAC string.
		/// </summary>
		protected Dictionary<int, ListViewItem> m_IPv4ListItemHash;
		protected Color m_OkTextColor;
		private bool m_SettingModifyFlag;
		protected DateTime m_dtTranStart;
		protected DateTime m_dtTranFinish;
		protected Dictionary<string, ListViewItem> m_MacListItemHash;

        /// <summary>
        /// 共通フォーム参照用イメージリストを取得
        /// </summary>
        public ImageList CmnImageList
		{
			// Returns null until CreateCommonImageList has been called.
			get
			{
				return m_DeviceImageList;
			}
		}

		/// <summary>
		/// 画面デザインスタイル
		/// </summary>
		public int ScreenStyle
		{
			set
			{
				m_nScreenStyle = value;
			}
			get
			{
				return m_nScreenStyle;
			}
		}

		/// <summary>
		/// 処理結果チェック
		/// </summary>
		public DelegateIsSucceededDeviceResult IsSucceededDeviceResult
		{
			get
			{
				return m_isSucceededDeviceResult;
			}
		}
			
		/// <summary>
		/// 設定変更されたTrue/false
		/// </summary>
		protected bool SettingModifyFlag
		{
			set
			{
				m_SettingModifyFlag = value;
			}
			get
			{

				return m_SettingModifyFlag;
			}
		}
		/// <summary>
		/// ProgressFormをキャンセルされたTrue/false
		/// </summary>
		public bool IsCancledProgressForm
		{
			// Reports true after DoCancel until the next ShowProgressForm resets it.
			get
			{
				return FlagCancelProgressForm;
			}
		}
		/// <summary>
		/// ProgressBarが１進むのはどの程度の割合か
		/// </summary>
		public int ProgressBarEachIncrementPercent
		{
			set
			{
				m_nProgressBarEachIncrementPercent = value;
			}
			get
			{
				return m_nProgressBarEachIncrementPercent;
			}
		}
		/// <summary>
		/// 現在表示されているProgressFormのオブジェクトを取得する
		/// </summary>
		public ProgressForm ProgressFormObj
		{
			get
			{
				return m_ProgressForm;
			}
		}

		/// <summary>
		/// Hooks Load and Shown to virtual handlers so derived forms override Form_Load and
		/// Form_Shown instead of subscribing again.
		/// </summary>
		public CmnMainForm() 
		{
			this.Shown += new System.EventHandler(this.Form_Shown);
			this.Load += new System.EventHandler(this.Form_Load);
		}

        protected object m_devInfs = null;

		#region publicメソッド
		/// <summary>
		/// ErrorInfo表示画面(Modal)
		/// </summary>
		/// <param name="errInfCtrl">エラー情報保持インスタンス</param>
		public virtual void ShowModalErrorInfoForm(ErrorInfoCtrl errInfCtrl)
		{
			// Uses the Extra1 style as the default layout.
			ShowModalErrorInfoForm(errInfCtrl, CmnDefine.ErrorInformationFormStyle.Extra1);
		}
		/// <summary>
		/// ErrorInfo表示画面(Modal)
		/// </summary>
		/// <param name="errInfCtrl">エラー情報保持クラス</param>
		/// <param name="style">エラー画面表示スタイル</param>
		public virtual void ShowModalErrorInfoForm(ErrorInfoCtrl errInfCtrl, CmnDefine.ErrorInformationFormStyle style)
		{
			// Invoke is synchronous, so a worker calling this stays blocked until the modal dialog
			// on the UI thread is closed.
			if (this.InvokeRequired)
			{
				this.Invoke(new ShowModalErrorInfoFormDelegate(ShowModalErrorInfoForm), 
					new object[] { errInfCtrl, style });
				return;
			}

			CmnErrInfoForm errInfForm = new CmnErrInfoForm(errInfCtrl, style);
			errInfForm.ShowDialog();
			//ダイアログフォームはCLOSE処理を行わないのでここでDISPOSEが必要
			errInfForm.Dispose();
		}

		/// <summary>
		/// 確認メッセージを表示する
		/// </summary>
		/// <param name="wordIdMessageText">メッセージ文字列のワードID</param>
		/// <param name="wordIdCaption">キャプション文字列のワードID</param>
		/// <param name="buttons">メッセージボックスボタンの種類</param>
		/// <param name="defaultButton">選択ボタンの種類</param>
		/// <returns>実行結果</returns>
		public DialogResult ShowConfirmMsg(int wordIdMessageText, int wordIdCaption, //メッセージ
			MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			// Resolves both word IDs to text through the shared wording table and always shows the
			// Question icon; ShowMsg's answer is returned unchanged.
			return ShowMsg(
				SharedInstance.Wording.GetWord(wordIdMessageText), SharedInstance.Wording.GetWord(wordIdCaption), 
				buttons, 
				  MessageBoxIcon.Question
				, defaultButton);
		}
		/// <summary>
		/// 確認(質問)メッセージを表示する
		/// </summary>
		/// <param name="wordIdMessageText">メッセージ文字列のワードID</param>
		/// <param name="wordIdCaption">キャプション文字列のワードID</param>
		/// <param name="buttons">メッセージボックスボタンの種類</param>
		/// <returns>実行結果</returns>
		public DialogResult ShowConfirmMsg(int wordIdMessageText, int wordIdCaption, //メッセージ
			MessageBoxButtons buttons)
		{
			// Makes the second button the default, so for YesNo pressing Enter answers No.
			return ShowMsg(
				SharedInstance.Wording.GetWord(wordIdMessageText), SharedInstance.Wording.GetWord(wordIdCaption), 
				buttons, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		}
		/// <summary>
		/// 確認(質問)メッセージを表示する
		/// </summary>
		/// <param name="wordIdMessageText">メッセージ文字列</param>
		/// <param name="wordIdCaption">キャプション文字列のワードID</param>
		/// <param name="buttons">メッセージボックスボタンの種類</param>
		/// <param name="defaultButton">選択ボタンの種類</param>
		public DialogResult ShowConfirmMsg(string wordIdMessageText, int wordIdCaption, //メッセージ
			MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton)
		{
			// Here the first argument is shown as literal text and is not looked up as a word ID;
			// only the caption is resolved.
			return ShowMsg(wordIdMessageText, SharedInstance.Wording.GetWord(wordIdCaption), 
				buttons, 
				MessageBoxIcon.Question
				, defaultButton);
		}

		protected virtual void Form_Load(object sender, EventArgs e)
		{
			// Brings the form to the foreground as it loads; a derived override loses this unless
			// it calls the base method.
			this.Activate();
		}

		/// <summary>
		/// Shownイベントハンドラ
		/// </summary>
		protected virtual void Form_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ProgressFormへCancel要求
		/// </summary>
		public virtual void DoCancel()
		{
			// Marshals to the UI thread so the flag is written only there; workers see the cancel
			// at their next IsCancledProgressForm check.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateDoCancel(
					DoCancel));
				return;
			}
			FlagCancelProgressForm = true;
		}

		/// <summary>
		/// プログレス画面の表示
		/// </summary>
		public void ShowProgressForm(
			CmnDefine.ProgressFormStyle formTyp,
			int nProgressFormTitle, int nProgressTextWordID)
		{
			// Forwards to the five-argument overload with no thread, which supplies this form as
			// owner, so a window created through this entry is owned by this form.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateShowProgressForm(
					ShowProgressForm),
				new object[] { formTyp, nProgressFormTitle, nProgressTextWordID });
				return;
			}
			ShowProgressForm(
			  formTyp,
			  nProgressFormTitle, nProgressTextWordID,
			  null, null);
		}

		/// <summary>
		/// ProgressForm表示
		/// </summary>
		public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp,
			Form owner,
			int nProgressFormTitle, int nProgressTextWordID,
			System.Threading.Thread thread, object threadParam)
		{
			try
			{
				// Re-enters on the UI thread so the window is created on, and belongs to, that
				// thread's message loop.
				if (InvokeRequired)
				{
					Invoke(new ShowProgressFormDelegate3(
						ShowProgressForm), formTyp,
						owner,
						nProgressFormTitle, nProgressTextWordID,
						thread, threadParam);
					return;
				}
				// Cleared on every show, even when an existing window is reused, so a cancel from
				// an earlier run does not carry into this one.
				FlagCancelProgressForm = false;
				if (InvokeRequired)
				{
					Invoke(new ShowProgressFormDelegate2(
						ShowProgressForm), thread, threadParam);
					return;
				}
				// まだ作っていないなら
				if (null == m_ProgressForm)
				{
					Type type = null;
					// Picks the concrete class: Normal and Extra4 use ProgressForm, Extra5
					// ProgressFormSuspend, Extra6 ProgressFormExtCancel, and any other style
					// ProgressFormExt.
					if (
						formTyp == CmnDefine.ProgressFormStyle.Normal ||
						CmnDefine.ProgressFormStyle.Extra4 == formTyp
						)
					{
						type = typeof(ProgressForm);
					}
					else if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
					{
						type = typeof(ProgressFormSuspend);
					}
					else if (CmnDefine.ProgressFormStyle.Extra6 == formTyp)
					{
						type = typeof(ProgressFormExtCancel);
					}
					else
					{
						type = typeof(ProgressFormExt);
					}
					// The argument list must match a constructor on the chosen class, either
					// (style), (style, owner) or (style, owner, thread, threadParam). If none
					// matches, Activator.CreateInstance throws, the catch below only logs it, and
					// m_ProgressForm stays null.
					if (null == thread)
					{
						if (null == owner)
						{
							object[] param = { formTyp };
							m_ProgressForm = (ProgressForm)Activator.CreateInstance(
								type, new object[] { formTyp });
						}
						else
						{
							object[] param = { formTyp, owner };
							if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
							{
								//progress frame suspend with owner
								m_ProgressForm = (ProgressFormSuspend)Activator.CreateInstance(
									type, param);
							}
							else
							{
								//progress frame with owner
								m_ProgressForm = (ProgressForm)Activator.CreateInstance(
									type, param);
							}
						}
					}
					else
					{
						// With a worker thread the owner is passed even when null, so the
						// four-argument constructor is used in every such case.
						object[] param = { 
                            formTyp, 
                            owner, 
                            thread, 
                            threadParam
                        };
						if (CmnDefine.ProgressFormStyle.Extra5 == formTyp)
						{
							//progress frame suspend with owner and thread
							m_ProgressForm = (ProgressFormSuspend)Activator.CreateInstance(
								type, param);
						}
						else
						{
							//progress frame with owner and thread
							m_ProgressForm = (ProgressForm)Activator.CreateInstance(
								type, param);
						}
					}
				}
				// Runs for new and reused windows alike: the bar goes back to 0 and the title and
				// message come from word IDs. Show is modeless so the method returns at once, and
				// Update paints straight away instead of waiting for the message loop.
				m_ProgressForm.SetProgressBarPos(0);
				m_ProgressForm.SetTitle(SharedInstance.Wording.GetWord(nProgressFormTitle));
				m_ProgressForm.SetMsgText(SharedInstance.Wording.GetWord(nProgressTextWordID));
				m_ProgressForm.Show();
				m_ProgressForm.Update();
			}
			catch (Exception e)
			{
				// Any failure is only logged; callers get no exception and can check
				// ProgressFormObj to learn whether a window exists.
				SharedInstance.AppLog.Write(e.ToString());
			}
		}
		public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp,
			int nProgressFormTitle, int nProgressTextWordID,
			System.Threading.Thread thread, object threadParam)
		{
			// Supplies this form as owner; the thread and its parameter reach a constructor only
			// when a new window is made.
			if (this.InvokeRequired)
			{
				this.Invoke(new ShowProgressFormDelegate2(
					ShowProgressForm),
				new object[] { formTyp, nProgressFormTitle, nProgressTextWordID, thread, threadParam }
				);
				return;
			}
			else
			{
				ShowProgressForm(formTyp,
					this,
					nProgressFormTitle, nProgressTextWordID,
					thread, threadParam);
			}
		}
		public void ShowProgressForm(CmnDefine.ProgressFormStyle formTyp,
			Form owner, 
			int nProgressFormTitle, int nProgressTextWordID)
		{
			// Passes the given owner, possibly null, with no thread; a null owner selects the
			// one-argument constructor.
			if (this.InvokeRequired)
			{
				this.Invoke(new ShowProgressFormDelegate4(
					ShowProgressForm),
				new object[] { formTyp, owner,  nProgressFormTitle, nProgressTextWordID }
				);
				return;
			}
			else
			{
				ShowProgressForm(formTyp,
					owner,
					nProgressFormTitle, nProgressTextWordID,
					null, null);
			}
		}
		/// <summary>
		/// ProgressForm非表示
		/// </summary>
		public void HideProgressForm()
		{
			// The null test runs on the calling thread before marshalling, so a worker calling
			// this after the window is gone returns without touching the UI thread.
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new HideProgressFormDelegate(HideProgressForm));
				return;
			}
			// Close, then Dispose, then clearing the field lets the next ShowProgressForm build a
			// fresh window.
			m_ProgressForm.Close();
			//ダイアログフォームとして動作しClose()処理だけでは破棄(dispose)処理されない
			m_ProgressForm.Dispose();
			m_ProgressForm = null;
		}

		/// <summary>
		/// Takes literal text, unlike ShowProgressForm, which takes word IDs.
		/// </summary>
		public void SetProgressTitle(string strTitle)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new SetProgressTitleDelegate(SetProgressTitle), strTitle);
				return;
			}
			m_ProgressForm.SetTitle(strTitle);
		}
		public void SetProgressMsgText(string strMsgText)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new SetProgressMsgTextDelegate(SetProgressMsgText), strMsgText);
				return;
			}
			m_ProgressForm.SetMsgText(strMsgText);
		}

		/// <summary>
		/// プログレス画面アニメーション設定
		/// </summary>
		/// <param name="newAnimation">変更するアニメーション分</param>
		public void SetProgressAnimation(Bitmap newAnimation)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressAnimation(SetProgressAnimation), newAnimation);
				return;
			}
			// Installing a new animation also starts it playing; PlayProgressAnimation(false)
			// stops it again.
			m_ProgressForm.SetProgressAnimation(newAnimation);
			m_ProgressForm.PlayProgressAnimation(true);
		}

		/// <summary>
		/// ProgressForm表示設定追加
		/// </summary>
		public void AddDeviceOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateAddDeviceOnProgressForm1(AddDeviceOnProgressForm),
					new object[] { deviceType, modelNo, ipv4Address });
				return;
			}
			// Rows added by this and the next overload start in the Wait state; the device-state
			// callbacks later move them to Run and then OK or NG.
			m_ProgressForm.AddDevice(deviceType,
					modelNo, ipv4Address,
					ProgressForm.DeviceStates.Wait);
		}
		/// <summary>
		/// ProgressForm表示設定追加
		/// </summary>
		public void AddDeviceOnProgressForm(eSaDeviceKinds deviceType, string model, int ipv4Address)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateAddDeviceOnProgressForm1_1(AddDeviceOnProgressForm),
					new object[] { deviceType, model, ipv4Address });
				return;
			}
			m_ProgressForm.AddDevice(deviceType,
					model, ipv4Address,
					ProgressForm.DeviceStates.Wait);
		}

		/// <summary>
		/// Lets the caller choose the starting state instead of Wait.
		/// </summary>
		public void AddDeviceOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
			ProgressForm.DeviceStates initialState)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateAddDeviceOnProgressForm2(AddDeviceOnProgressForm),
					new object[] { 
					  deviceType, modelNo, ipv4Address,
					  initialState });
				return;
			}
			m_ProgressForm.AddDevice(deviceType, modelNo, ipv4Address,
					initialState);
		}

        /// <summary>
        /// Also records the MAC address and version on the new row.
        /// </summary>
        public void AddDeviceOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
            ProgressForm.DeviceStates initialState, string macAddress, string version)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateAddDeviceOnProgressForm3(AddDeviceOnProgressForm),
                    new object[] { 
					  deviceType, modelNo, ipv4Address,
					  initialState, macAddress, version });
                return;
            }
            m_ProgressForm.AddDevice(deviceType, modelNo, ipv4Address, initialState, macAddress, version);
        }

		/// <summary>
		/// ProgressForm表示データ変更
		/// </summary>
		public void SetDeviceStateOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
			ProgressForm.DeviceStates newState)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetDeviceStateOnProgressForm1(SetDeviceStateOnProgressForm),
					new object[] {deviceType, modelNo, ipv4Address,
					  newState});
				return;
			}
			// The row is addressed by device kind, model number and IPv4 address together.
			m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address,
					newState);
		}

        /// <summary>
        /// ProgressForm表示データ変更(エラーメッセージ付き)
        /// </summary>
        public void SetDeviceStateOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
            ProgressForm.DeviceStates newState, string errorMessage)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm2(SetDeviceStateOnProgressForm),
                    new object[] {deviceType, modelNo, ipv4Address,
					  newState, errorMessage});
                return;
            }
            // CallbackChangedDeviceState uses this overload with an empty message for OK rows and
            // ChangeErrorText's text for NG rows.
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address,
                    newState, errorMessage);
        }

        /// <summary>
        /// ProgressForm表示データ変更
        /// </summary>
        public void SetDeviceStateOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
            ProgressForm.DeviceStates newState, string macAddress, string version)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm3(SetDeviceStateOnProgressForm),
                    new object[] {deviceType, modelNo, ipv4Address,
					  newState, macAddress, version});
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address,
                    newState, macAddress, version);
        }

        public void SetDeviceStateOnProgressForm(eSaDeviceKinds deviceType, int modelNo, int ipv4Address,
            ProgressForm.DeviceStates newState, string macAddress, string version, string errorMessage)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm4(SetDeviceStateOnProgressForm),
                    new object[] {deviceType, modelNo, ipv4Address,
					  newState, macAddress, version, errorMessage});
                return;
            }
            m_ProgressForm.SetDeviceState(deviceType, modelNo, ipv4Address,
                    newState, macAddress, version, errorMessage);
        }
        /// <summary>
        /// Addresses the row through a TargetDeviceInfo instead of separate fields.
        /// </summary>
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates newState,
            TargetDeviceInfo devInfo)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm5(SetDeviceStateOnProgressForm),
                    new object[] {
                      newState, devInfo});
                return;
            }
            m_ProgressForm.SetDeviceState(newState,
                    devInfo);
        }
        public void SetDeviceStateOnProgressForm(ProgressForm.DeviceStates newState,
            TargetDeviceInfo devInfo, string errorMessage)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm6(SetDeviceStateOnProgressForm),
                    new object[] {
                      newState, devInfo, errorMessage});
                return;
            }
            m_ProgressForm.SetDeviceState(newState,
                    devInfo, errorMessage);
        }
        /// <summary>
        /// Addresses the row by IPv4 address alone.
        /// </summary>
        public void SetDeviceStateOnProgressForm(
            ProgressForm.DeviceStates newState, int ipv4Address)
        {
            if (null == m_ProgressForm)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateSetDeviceStateOnProgressForm7(
                    SetDeviceStateOnProgressForm),
                    new object[] {
					  newState, ipv4Address});
                return;
            }
            m_ProgressForm.SetDeviceState(newState, ipv4Address);
        }

		/// <summary>
		/// プログレス画面のコントロール状態設定
		/// </summary>
		/// <param name="con">設定するコントロールtype</param>
		/// <param name="bEnable">有効/無効</param>
		/// 状態は非表示・無効にする場合Enable=falseとする
		public virtual void EnableControl(CmnDefine.eControls con, bool bEnable)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateEnableControl(EnableControl),
					new object[] { con, bEnable });
				return;
			}
			m_ProgressForm.EnableControl(con, bEnable);
		}

		/// <summary>
		/// ProgressForm破棄
		/// </summary>
		public virtual void DisposeProgressForm()
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateDisposeProgressForm(
					DisposeProgressForm));
				return;
			}
			// Disposes without calling Close first, unlike HideProgressForm; both clear the field
			// so later calls become no-ops.
			m_ProgressForm.Dispose();
			m_ProgressForm = null;
		}

		/// <summary>
		/// ProgressForm制御設定
		/// </summary>
		public virtual void EnableProgressFromClose(bool bEnable)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateEnableProgressFromClose(EnableProgressFromClose), bEnable);
				return;
			}
			m_ProgressForm.EnableCloseForm(bEnable);
		}

		/// <summary>
		/// ProgressForm終了時の通知Form起動制御設定
		/// </summary>
		public void EnableNoticeClosingForm(bool bEnable)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateEnableNoticeClosingForm(EnableNoticeClosingForm), bEnable);
				return;
			}
			m_ProgressForm.EnableNoticeClosingForm(bEnable);
		}

		/// <summary>
		/// ProgressFormのMaxデバイス設定
		/// </summary>
		/// <param name="maxDeviceCount">Maxデバイス数</param>
		public void SetProgressMaxDeviceCount(int maxDeviceCount)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressMaxDeviceCount(SetProgressMaxDeviceCount), maxDeviceCount);
				return;
			}
			m_ProgressForm.SetMaxDeviceCount(maxDeviceCount);
		}
		/// <summary>
		/// ProgressFormの任意コントロールに表示されているTextを取得する
		/// </summary>
		public string GetProgressControlText(CmnDefine.eControls typ)
		{
			if (null == m_ProgressForm)
			{
				// With no window the caller gets an empty string, not null.
				return string.Empty;
			}
			if (this.InvokeRequired)
			{
				// Invoke hands back the UI-thread result as object, hence the cast back to string.
				return (string)this.Invoke(new DelegateGetProgressControlText(GetProgressControlText), typ);
			}
			return m_ProgressForm.GetControlText(typ);
		}
		/// <summary>
		/// ProgressFormの任意コントロールにテキストを表示する
		/// </summary>
		public void SetProgressControlText(CmnDefine.eControls typ, string strText)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressControlText(SetProgressControlText), typ, strText);
				return;
			}
			m_ProgressForm.SetControlText(typ, strText);
		}
		/// <summary>
		/// Column overloads address one column by nColNo; the four-argument form also sets that
		/// column's width.
		/// </summary>
		public void SetProgressControlText(CmnDefine.eControls typ, int nColNo, string strText)
		{
			if(null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressControlText2(SetProgressControlText), typ, nColNo, strText);
				return;
			}
			m_ProgressForm.SetControlText(typ, nColNo, strText);
		}

		public void SetProgressControlText(CmnDefine.eControls typ, int nColNo, string strText,int columnWidth)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressControlText3(SetProgressControlText), typ, nColNo, strText,columnWidth);
				return;
			}
			m_ProgressForm.SetControlText(typ, nColNo, strText, columnWidth);
		}
		/// <summary>
		/// ProgressForm終了時の通知Form画面クローズ時に呼び出されるCallBack
		/// </summary>
		public void SetProgressNoticeClosedFormCallback(DelegateNoticeClosedForm callback)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressNoticeClosedFormCallback(SetProgressNoticeClosedFormCallback), callback);
				return;
			}
			m_ProgressForm.SetNoticeClosedFormCallback(callback);
		}
		/// <summary>
		/// ProgressForm終了時の通知Form画面クローズ時(戻るボタン)に呼び出されるCallBack
		/// </summary>
		public void SetProgressNoticeCanceledFormCallback(DelegateNoticeCanceledForm callback)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressNoticeCanceledFormCallback(SetProgressNoticeCanceledFormCallback), callback);
				return;
			}
			m_ProgressForm.SetNoticeCanceledFormCallback(callback);
		}
		/// <summary>
		/// ProgressFormのProgressBarの任意進捗進める
		/// </summary>
		public void ProgressIncrementPercent(int nIncrementValue)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateProgressIncrementPercent(ProgressIncrementPercent),
					nIncrementValue);		// パーセント値でIncrementする
				return;
			}
			m_ProgressForm.IncrementPercent(nIncrementValue);
		}

		/// <summary>
		/// ProgressForm終了時の通知FormのYes/No結果を取得する
		/// ※なにも無い場合はなにもせずTrueを返却する
		/// </summary>
		public virtual bool ClosingProgressForm(DialogResult res)
		{
			// Has no window check: the base answer is always true, and derived forms override it
			// to act on the Yes/No result. An override that does not call the base also loses this
			// marshalling.
			if (this.InvokeRequired)
			{
				return (bool)this.Invoke(new DelegateClosingProgressForm(ClosingProgressForm), res);
			}
			return true;
		}

		/// <summary>
		/// ProgressFormのProgress Animation制御
		/// </summary>
		public void PlayProgressAnimation(bool bPlay)
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegatePlayProgressAnimation(PlayProgressAnimation), bPlay);
				return;
			}
			m_ProgressForm.PlayProgressAnimation(bPlay);
		}
		/// <summary>
		/// ProgressFormのダミー進捗(時間経過毎)
		/// </summary>
		public void SetTimerForceProgressPercent(int waitTime, int forceEachPercent)
		{
			// Here and in the three bar methods below, the null test runs after marshalling, on
			// the UI thread, so a worker pays one Invoke even when no window exists.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetTimerForceProgressPercent(
					SetTimerForceProgressPercent),
					waitTime, forceEachPercent);
			}
			else
			{
				if (null == m_ProgressForm)
				{
					return;
				}
				m_ProgressForm.SetTimerForceProgressPercent(waitTime, forceEachPercent);
			}
		}

		/// <summary>
		/// ProgressFormのプログレスバー進捗率設定
		/// </summary>
		public void SetProgressBarPos(int newProgressbarPosition)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressBarPos(SetProgressBarPos),
					newProgressbarPosition);
			}
			else
			{
				if (null == m_ProgressForm)
				{
					return;
				}
				m_ProgressForm.SetProgressBarPos(newProgressbarPosition);
			}
		}

		public int GetProgressBarPos()
		{
			if (this.InvokeRequired)
			{
				// Returns the window's current percent from GetCurProressPercent, or 0 when there
				// is no window.
				return (int)this.Invoke(new DelegateGetProgressBarPos(GetProgressBarPos));
			}
			else
			{
				if (null == m_ProgressForm)
				{
					return 0;
				}
				return m_ProgressForm.GetCurProressPercent();
			}
		}

		public void SetProgressBarRange(int minimumValue, int maximumValue)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateSetProgressBarRange(SetProgressBarRange),
					minimumValue, maximumValue);
			}
			else
			{
				if (null == m_ProgressForm)
				{
					return;
				}
				m_ProgressForm.SetProgressBarRange(minimumValue, maximumValue);
			}
		}

		/// <summary>
		/// ProgressFormの完了数をクリアする
		/// </summary>
		public void ClearFinishedCountOnProgressForm()
		{
			if (null == m_ProgressForm)
			{
				return;
			}
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateClearFinishedCountOnProgressForm(
					ClearFinishedCountOnProgressForm));
				return;
			}
			m_ProgressForm.ClearFinishedCount();
		}

		/// <summary>
		/// 処理結果エラーメッセージを取得
		/// </summary>
		public virtual string ChangeErrorText(int errorCode)
		{
			// The base returns empty text; derived forms override it to turn a failed result code
			// into the message shown on NG rows.
			return string.Empty;
		}
		#endregion
		#region 共通定義ユーティリティー関数
		/// <summary>
		/// 共通イメージリストを作成する
		/// </summary>
		/// <returns>作成されたイメージリスト</returns>
		protected ImageList CreateCommonImageList()
		{
			// Built once, with later calls returning the same list, so the Add order below must
			// keep matching CommonImageIndex.
			if (null != m_DeviceImageList)
			{
				return m_DeviceImageList;
			}
			m_DeviceImageList = new ImageList();
			// Magenta pixels in the bitmaps render as transparent, and each image is stored at
			// 16-bit colour depth.
			m_DeviceImageList.TransparentColor = Color.Magenta;
			m_DeviceImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;

			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.Dummy);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateNG);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SortAscending);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SortDescending);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK2);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.StateOK3);
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.SecureOK);
			// The slaveNWDR bitmap fills index 8, the StateSlave slot.
			m_DeviceImageList.Images.Add(global::AcForms.Properties.Resources.slaveNWDR);
			return m_DeviceImageList;
		}

		//callback
		protected virtual void CallbackChangedDeviceState(
			eProgressDeviceStates newState, int result, int deviceType, int modelNo, InfoIpAddr ipAddress)
		{
			// Maps a raw per-device event onto the window: Start marks the row Run, End marks it
			// OK or NG and advances the bar, and other states are ignored.
			switch (newState)
			{
				case eProgressDeviceStates.Start:
					SetDeviceStateOnProgressForm((eSaDeviceKinds)deviceType, modelNo,
						ipAddress.IpAddr, ProgressForm.DeviceStates.Run);
					break;
				case eProgressDeviceStates.End:
					ProgressForm.DeviceStates dev_state = ProgressForm.DeviceStates.OK;
					string dev_error_msg = string.Empty;
					// Needs m_isSucceededDeviceResult assigned. For example, if it treats 0 as
					// success, a result of 0 gives OK with empty text, and 5 gives NG with
					// ChangeErrorText(5).
					if (false == IsSucceededDeviceResult(result))
					{
						dev_error_msg = this.ChangeErrorText(result);
						dev_state = ProgressForm.DeviceStates.NG;
					}
					SetDeviceStateOnProgressForm((eSaDeviceKinds)deviceType, modelNo,
						ipAddress.IpAddr, dev_state, dev_error_msg);
					// Advances once per finished device whether OK or NG, so failures still move
					// the bar.
					ProgressIncrementPercent(ProgressBarEachIncrementPercent);
					break;
				default:
					break;
			}
		}
		//callback
		protected virtual void CallbackChangedDeviceState(
            TargetDeviceInfo devInf)
		{
            // DeviceState is cast to eProgressDeviceStates, so its numeric values must line up
            // with that enum.
            switch ((eProgressDeviceStates)devInf.DeviceState)
			{
				case eProgressDeviceStates.Start:
					SetDeviceStateOnProgressForm(ProgressForm.DeviceStates.Run, devInf);
					break;
				case eProgressDeviceStates.End:
					ProgressForm.DeviceStates dev_state = ProgressForm.DeviceStates.OK;
					string dev_error_msg = string.Empty;
                    // The cast to DeviceInfoBasic throws InvalidCastException if devInf is not of
                    // that type; this is reached only on End events.
                    if (false == IsSucceededDeviceResult(((DeviceInfoBasic)devInf).Result))
					{
                        dev_error_msg = this.ChangeErrorText(((DeviceInfoBasic)devInf).Result);
						dev_state = ProgressForm.DeviceStates.NG;
					}
					SetDeviceStateOnProgressForm(dev_state, devInf, dev_error_msg);
					ProgressIncrementPercent(ProgressBarEachIncrementPercent);
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// ファイル保存ダイアログ表示、保存先ファイルの指定取得
		/// </summary>
		/// <returns>選択結果</returns>
		protected System.Windows.Forms.DialogResult SelectSaveActionLogFilename(string strFilter, ref string strLogPathFileName)
		{
			System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
			// Starts on the desktop and pre-fills only the file-name part of the incoming path, so
			// its folder is dropped; for example C:\logs\run.log proposes run.log on the desktop.
			dlg.InitialDirectory =
				System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
			dlg.FileName = System.IO.Path.GetFileName(strLogPathFileName);
			// A name typed without an extension gets .log appended.
			dlg.DefaultExt = "log";
			dlg.Filter = strFilter;
			System.Windows.Forms.DialogResult dlgResult = dlg.ShowDialog(this);
			// Only Cancel is reported as Cancel; any other result counts as OK. The ref argument
			// is overwritten only on that OK path.
			if (System.Windows.Forms.DialogResult.Cancel == dlgResult)
			{
				return System.Windows.Forms.DialogResult.Cancel;
			}
			strLogPathFileName = dlg.FileName;
			return System.Windows.Forms.DialogResult.OK;
		}
		#endregion

		/// <summary>
		/// リソースから画像を取得する
		/// </summary>
		public Image GetImage(ImageType imageType)
		{
			Bitmap image = null;
			// Only FolderSave and Dummy have a bitmap; any other ImageType returns null.
			if (imageType == ImageType.FolderSave)
			{
				image = global::AcForms.Properties.Resources.FolderSave;
			}
			else if (imageType == ImageType.Dummy)
			{
				image = global::AcForms.Properties.Resources.Dummy;
			}
			
			if (image == null)
			{
				return null;
			}

			// Passing the bitmap through a one-image ImageList applies the same magenta
			// transparency and 16-bit depth as the common list to the image returned.
			ImageList list = new ImageList();
			list.TransparentColor = Color.Magenta;
			list.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			list.Images.Add(image);
			return list.Images[0];
		}

        public enum ImageType
        {
            Dummy,//配列を合わせるためにDummyを設置
            FolderSave
        }
    }
}
