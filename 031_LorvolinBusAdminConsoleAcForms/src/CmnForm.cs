using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Form base class for common setup in admin-console.
    /// </summary>
    public class CmnForm : Form
    {
        public ToolTip TipHelp { get { return m_toolTip; } }
        public System.Windows.Forms.Timer WatchTimer { get { return m_WatchTimer; } set { m_WatchTimer = value; } }
        public AutoResetEvent ModelessEvent { get { return m_modelessEvent; } set { m_modelessEvent = value; } }
        public bool IsClosingForm { get { return m_bClosingForm; } set { m_bClosingForm = value; } }

        /// <summary>
        /// This public field is also exposed through WatchTimer, so both refer to the same timer.
        /// </summary>
        public System.Windows.Forms.Timer m_WatchTimer = new System.Windows.Forms.Timer();

        public CmnForm()            : base()
        {
            // Standard fonts and combo heights are applied at Load, after derived constructors
            // have created their controls, so those controls are included.
            Load += new EventHandler( CmnForm_Load );
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            // The form opens centered over its owner unless a caller overrides StartPosition.
            StartPosition = FormStartPosition.CenterParent;
        }

        public virtual void TaskResultCallback( int nTaskType, int nRet )
        {
            // do nothing. 
        }

        //==========================
        /// <summary>
        /// Provide processing to wait for the closing of the modeless dialog that might surely be opened. 
        /// </summary>
        public void WaitForCloseModelessDlg()
        {
            // Invoke blocks the calling thread until the UI thread has finished waiting, so both
            // threads stay held until the modeless dialog signals the event.
            if( this.InvokeRequired )
            {
                this.Invoke( new DelegateWaitForCloseModelessDlg( WaitForCloseModelessDlg ) );
            }
            else
            {
                // With no event registered there is nothing to wait for, so return at once.
                if( null == ModelessEvent ){ return; }
                ModelessEvent.WaitOne();
                // The event is cleared after one signal, so a second call returns immediately
                // until a new event is assigned.
                ModelessEvent = null;
            }
        }

        /// <summary>
        /// Location which places this form at the center of the owner form.
        /// </summary>
        /// <param name="owner"></param>
        /// <returns>Location of this form. When fail, empty point</returns>
        protected Point LocationCenterParent(Form owner)
        {
            // The null check runs before marshalling, so this box appears on the calling thread
            // and the result is the empty point (0, 0).
            if( null == owner )
            {
                MessageBox.Show(
                        "Bad param. CmnForm.LocationCenterParent",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        0 );
                return new Point();
            }

            // Location and Size are read on the UI thread; the marshalled call comes back through
            // this same method with InvokeRequired false.
            if( this.InvokeRequired )
            {
                return (Point)this.Invoke(
                                    new DelegateLocationCenterParent(LocationCenterParent),
                                    new object[] { owner } );
            }

            Point ret = new Point();
            // The owner's spare width is split evenly on both sides. Example: owner at (100, 50),
            // size 800x600, and this form 400x300 give (100 + 200, 50 + 150) = (300, 200). A form
            // larger than its owner gets a negative offset and sits left of or above it.
            ret.X = owner.Location.X + (owner.Size.Width  - this.Width ) / 2;
            ret.Y = owner.Location.Y + (owner.Size.Height - this.Height) / 2;
            return ret;
        }

        protected virtual void ApplyStandardFormProperty()
        {
            UpdateFontAll(
                        this,
                        AcCommon.SharedInstance.StdFontFaceName,
                        AcCommon.SharedInstance.StdFontSize);
            SetComboboxProperties(
                        this,
                        500);
        }

        /// <summary>
        ///  Font face of every control in the argument control are changed up to the arguments.  
        /// </summary>
        /// <param name="anyItem">the control to change the font face.</param>
        /// <param name="fontFaceName">the name of  font</param>
        /// <param name="fontSize">the size of  font</param>
        public static void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize)
        {
            // Any of these guards leaves every font unchanged. A zero or negative size is rejected
            // here rather than passed to the Font constructor.
            if( String.IsNullOrEmpty( fontFaceName ) ){ return; }
            if( 0.0f >= fontSize )            { return; }
            if( null == anyItem ){ return; }
			// get inner controls, style attribute are changed into owner attribute. 
			Font toChange = new Font( fontFaceName, fontSize );
			// One Font instance is shared by every collected control instead of one per control.
			IEnumerable<Control> collectedControls = CommonControl.GetAllControl( anyItem );
			foreach( Control ctrl in collectedControls )
			{
				ctrl.Font = toChange;
			}
        }

        /// <summary>
        /// The setter method of the property throughout ComboBox of inner Control of the parameter Control.
        /// <para>
        /// For the present, only DropDownHeight is set with the function.
        /// </para>
        /// </summary>
        /// <param name="anyItem"></param>
        /// <param name="dropDownHeight"></param>
        public void SetComboboxProperties(Control anyItem, int dropDownHeight)
        {
            if( null == anyItem ){ return; }

            IEnumerable<Control> collectedControls = CommonControl.GetAllControl( anyItem );
			foreach( Control ctrl in collectedControls )
			{
                Type what = ctrl.GetType();
                // Matching is on the exact simple type name, so a subclass under any other name
                // keeps its own DropDownHeight.
                if( "ComboBox" == what.Name || "ComboBoxExt" == what.Name ){
                    (ctrl as ComboBox).DropDownHeight = dropDownHeight;
                }
			}
        }

        /// <summary>
        /// Operation of the controle on time event. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OnWatchTimerTick(object sender, EventArgs e)
        {
            // Event process to call by timer.
        }

        /// <summary>
        /// Panel control clone.
        /// <para>Copied are only Location, Size, TabIndex, BackColor and BorderStyle.</para>
        /// </summary>
        /// <param name="originalPanel"></param>
        /// <returns>Clone and new panel control.When fail, null</returns>
        protected Panel ClonePanel(Panel originalPanel)
        {
            if( null == originalPanel )
            {
                MessageBox.Show(
                        "Bad param. CmnForm.ClonePanel",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1,
                        0 );
                return null;
            }

            // Child controls, Dock, Anchor and event handlers are not copied, and the new panel
            // has no parent until the caller adds it.
            Panel ret = new Panel()
            {
                Location    = originalPanel.Location    ,
                Size        = originalPanel.Size        ,
                TabIndex    = originalPanel.TabIndex    ,
                BackColor   = originalPanel.BackColor   ,
                BorderStyle = originalPanel.BorderStyle
            };
            return ret;
        }
        
        /// <summary>
        /// primary pile of Show of MessageBox
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="captionText"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <returns></returns>
        public DialogResult ShowMsg(
                                string                  messageText, 
                                string                  captionText, 
                                MessageBoxButtons       buttons, 
                                MessageBoxIcon          icon, 
                                MessageBoxDefaultButton defaultButton)
        {
            // Each overload marshals through a delegate of its own signature, so the re-entered
            // call takes the else branch on the UI thread.
            if( this.InvokeRequired )
            {
                return (DialogResult)this.Invoke(
                                    new DelegateShowMsg(ShowMsg), 
                                    new object[] { messageText, captionText, buttons, icon, defaultButton } );
            }
            else
            {
                // Passing this as owner makes the box modal to this form.
                return MessageBox.Show(this, messageText, captionText, buttons, icon, defaultButton, 0);
            }
        }

        /// <summary>
        /// primary pile of Show of MessageBox
        /// <para>get argument,word-id of massege text and title of the dialog, to search word.</para>
        /// </summary>
        /// <param name="wordIdMsg"></param>
        /// <param name="wordIdCaption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="defaultButton"></param>
        /// <returns>DialogResult</returns>
        public DialogResult ShowMsg(
                                int wordIdMsg,
                                int wordIdCaption,
                                MessageBoxButtons buttons,
                                MessageBoxIcon icon,
                                MessageBoxDefaultButton defaultButton)
        {
            if( this.InvokeRequired )
            {
                return (DialogResult)this.Invoke(
                                    new DelegateShowMsg2(ShowMsg), 
                                    new object[] { wordIdMsg, wordIdCaption, buttons, icon, defaultButton});
            }
            else
            {
                // Word lookups run on the UI thread here because the call has already been
                // marshalled.
                String msg   = AcCommon.SharedInstance.Wording.GetWord(wordIdMsg    );
                String title = AcCommon.SharedInstance.Wording.GetWord(wordIdCaption);
                return MessageBox.Show(this, msg, title, buttons, icon, defaultButton, 0);
            }
        }

        /// <summary>
        /// primary pile of Show of MessageBox for ErrMsg. 
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="captionText"></param>
        public DialogResult ShowMsg(
                                string messageText,
                                string captionText)
        {
            if( this.InvokeRequired )
            {
                return (DialogResult)this.Invoke(
                                    new DelegateShowMsg3(ShowMsg),
                                    new object[] { messageText, captionText } );
            }
            else
            {
                // This fixes the error style: OK only, exclamation icon, first button default.
                return this.ShowMsg(
                    messageText, 
                    captionText, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// primary pile of Show of MessageBox for ErrMsg. 
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="captionText"></param>
        public void ShowErrMsg(
                                string messageText,
                                string captionText)
        {
            if( this.InvokeRequired )
            {
                this.Invoke(
                        new DelegateShowErrMsg( this.ShowErrMsg),
                        new object[] { messageText, captionText } );
            }
            else
            {
                this.ShowMsg(
                    messageText, 
                    captionText, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);
            }
        }

        

        /// <summary>
        /// primary pile of Show of MessageBox for ErrMsg. 
        /// </summary>
        /// <param name="wordIdMessage"></param>
        /// <param name="wordIdTitle"></param>
        public void ShowErrMsg(
                                int wordIdMessage,
                                int wordIdTitle)
        {
            // This overload does not marshal itself, so the word lookups run on the calling thread
            // and ShowMsg does the marshalling.
            String msg = AcCommon.SharedInstance.Wording.GetWord(wordIdMessage);
            String cap = AcCommon.SharedInstance.Wording.GetWord(wordIdTitle);
            this.ShowMsg(msg, cap);
        }

        /// <summary>
        /// pile of Show of MessageBox for ErrMsg  with focusing the indicateed Control. 
        /// </summary>
        /// <param name="messageText"></param>
        /// <param name="captionText"></param>
        /// <param name="controlObject"></param>
        public delegate void ShowErrMsgDelegate4 (
                string messageText, 
                string captionText, 
                Control controlObject);
        public void ShowErrMsg(
                string messageText,
                string captionText,
                Control controlObject)
        {
            if( this.InvokeRequired )
            {
                this.Invoke( 
                    new ShowErrMsgDelegate4(this.ShowErrMsg),
                    new object[] {messageText, captionText, controlObject});
            }
            else
            {
                this.ShowMsg(
                    messageText, 
                    captionText, 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);

                // A null control only shows the message, and no focus change happens.
                if( null != controlObject )
                {
                    // For integer numerical input TextBox, before setting the focus, SelectAll is needed.
                    if(  typeof(TextBox   ) == controlObject.GetType() 
                      || typeof(TextBoxExt) == controlObject.GetType() )
                    {
                        TextBox asIs = controlObject as TextBox;
                        asIs.SelectAll();
                    }
                    // Focus is set only after the modal box closes, so it lands on the faulty
                    // input rather than on the dialog.
                    controlObject.Focus();
                }
            }
        }

        /// <summary>
        /// primary pile of Show of MessageBox for ErrMsg. 
        /// </summary>
        /// <param name="wordIdMessage"></param>
        /// <param name="wordIdTitle"></param>
        public void ShowErrMsg(
                                int wordIdMessage,
                                int wordIdTitle,
                                Control controlObject)
        {
            // The lookups happen before ShowErrMsg marshals, so they run on whatever thread called
            // this.
            String msg = AcCommon.SharedInstance.Wording.GetWord(wordIdMessage);
            String cap = AcCommon.SharedInstance.Wording.GetWord(wordIdTitle);
            this.ShowErrMsg(msg, cap, controlObject);
        }

        /// <summary>
        /// primary pile of Show of MessageBox for ErrMsg. with Cancel Button.
        /// </summary>
        /// <param name="wordIdMessage"></param>
        /// <param name="wordIdTitle"></param>
        public DialogResult ShowErrMsgWithCancel(
                                int wordIdMessage,
                                int wordIdTitle)
        {
            if( this.InvokeRequired )
            {
                return (DialogResult)this.Invoke(new DelegateShowErrMsgCancel(ShowErrMsgWithCancel),
                                new object[] { wordIdMessage, wordIdTitle } );
            }
            else
            {
                return this.ShowMsg(wordIdMessage, 
                                    wordIdTitle, 
                                    MessageBoxButtons.OKCancel, 
                                    MessageBoxIcon.Exclamation, 
                                    MessageBoxDefaultButton.Button1);
            }
        }

        public static string GetWord( int wordId )
        {
            // An empty string is returned when no wording is loaded, so callers never get null
            // from here.
            if( null == AcCommon.SharedInstance.Wording ){ return string.Empty; }
            return AcCommon.SharedInstance.Wording.GetWord(wordId);
        }

        //==============================================
        // Modeless dialog proc. 
        private delegate void DelegateWaitForCloseModelessDlg();
        private System.Threading.AutoResetEvent m_modelessEvent = null;

        //==============================================
        // ToolTips proc.
        //===============================================
        // Fields
        protected Dictionary<Control, string> m_tooltipDic = null;
        private ToolTip m_toolTip = new ToolTip();
        private Control m_ShowingToolTipCtrl = null;

        private System.Windows.Forms.Timer m_tiphelpTimer = null;
        private bool m_bActivateTimerEvent = false;    
		private delegate Point DelegateLocationCenterParent(Form owner);
        protected void SetToolTip(Control ctrl, string strTipText)
        {
            // The timer is created once, on first use. The 250 ms interval is the delay between
            // the cursor entering a control and its tip appearing.
            if (null == m_tiphelpTimer)
            {
                m_tiphelpTimer = new System.Windows.Forms.Timer();
                m_tiphelpTimer.Tick += new EventHandler(OnTickTimerTipHelp);
                m_tiphelpTimer.Interval = 250;
            }

            if (null == m_tooltipDic)
            {
                m_tooltipDic = new Dictionary<Control, string >();
            }
            // Dictionary.Add throws if the same control is registered twice, so call DeleteToolTip
            // first to replace a tip.
            m_tooltipDic.Add(ctrl, strTipText);
            // In order to provide suitable reaction, ML-event must be set to each of all the control.
            for (Control ctr = ctrl; ctr != null && !this.Equals(ctr); ctr = ctr.Parent)
            {
                ctr.MouseMove += new MouseEventHandler(this.OnMouseMove);
            }
        }
        protected void DeleteToolTip(Control ctrl)
        {
            if (null != m_tooltipDic)
            {
                if (m_tooltipDic.ContainsKey(ctrl))
                {
                    m_tooltipDic.Remove(ctrl);
                }
            }
            for (Control ctr = ctrl; ctr != null && !this.Equals(ctr); ctr = ctr.Parent)
            {
                // A freshly created delegate unsubscribes the earlier one because delegate
                // equality compares target and method.
                ctr.MouseMove -= new MouseEventHandler(this.OnMouseMove);
            }
        }
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (null == m_tooltipDic) { return; }
			
			// While a delay is pending, further moves are ignored until the tick clears the flag.
			if( m_bActivateTimerEvent ){ return; }

            // Review contents within cursor on time during mouse-move. 
            Point curPoint = Cursor.Position;
            Control ctrl;
            foreach (KeyValuePair<Control, string> ktp in m_tooltipDic)
            {
                ctrl = ktp.Key;
                if (ctrl.RectangleToScreen(ctrl.ClientRectangle).Contains(curPoint))
                {
                    // Staying over the tip already shown does not restart the delay.
                    if ((object)m_ShowingToolTipCtrl == (object)ctrl) { return; }
                    m_ShowingToolTipCtrl = ctrl;
                    m_bActivateTimerEvent = true;
                    m_tiphelpTimer.Start();
                    return;
                }
            }
            // If cannot find hit control then hide tip
			m_tiphelpTimer.Stop();	
			m_ShowingToolTipCtrl = null;
        }
        private void OnTickTimerTipHelp( object sender, EventArgs e )
        {
            // Stopping first makes each start a single tick.
            m_tiphelpTimer.Stop();
            this.m_toolTip.Hide(this);

            // Review contents within cursor on time during mouse-move. 
            Point curPoint = Cursor.Position;
            Control ctrl;
            foreach (KeyValuePair<Control, string> ktp in m_tooltipDic)
            {
                ctrl = ktp.Key;
                // The cursor is tested again because it may have left the control during the
                // delay. If it has, only the old tip is hidden.
                if (ctrl.RectangleToScreen(ctrl.ClientRectangle).Contains(curPoint))
                {
                    curPoint = this.PointToClient(curPoint);
                    // The tip is offset 16 px right and 8 px up from the cursor, in form client
                    // coordinates, and stays visible for 4750 ms.
                    curPoint.X += 16;
                    curPoint.Y -= 8;
                    m_toolTip.Show(ktp.Value, this, curPoint, 4750);
                    break;
                }
            }

            // Done.The timer event may be next.
			m_bActivateTimerEvent = false;
        }

        private void CmnForm_Load(object sender, EventArgs e)
        {
            // This is virtual, so derived forms can replace or extend the standard setup.
            ApplyStandardFormProperty();
        }

        bool m_bClosingForm = false;

        protected virtual void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // WORKAROUND
            m_bClosingForm = true;
            // A tip is hidden only if one was being tracked, so it does not linger after the form
            // closes.
            if (null != m_ShowingToolTipCtrl)
                m_toolTip.Hide(this);
        }

        public delegate void DelegateShowErrMsg(string messageText, string captionText);
        public delegate DialogResult DelegateShowErrMsgCancel(int wordIdMessage, int wordIdTitle);
        public delegate DialogResult DelegateShowMsg(string messageText, string captionText, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
        public delegate DialogResult DelegateShowMsg2(int wordIdMsg, int wordIdCaption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
        public delegate DialogResult DelegateShowMsg3(string messageText, string captionText );

	}
}
