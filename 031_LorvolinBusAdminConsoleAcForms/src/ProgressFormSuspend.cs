/*
 * Extends the base progress dialog with a suspend button that can be enabled or disabled from any
 * thread and that reports a click through the base form's cancel callback. SetPropertyOfBtnSuspend
 * moves onto the UI thread and then drives IsActiveSuspendBtn, which swaps the enabled button for
 * a gray label drawn over it. A click on either control sets IsClickedSuspendBtn. Closing the form
 * re-enables the owner before the close callback runs. For the Extra5 style the progress bar is
 * hidden and the layout shrinks into its space.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;      
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class ProgressFormSuspend : ProgressForm, IProgressForm
    {
        /// <summary>
        /// Set on the first click and never cleared by this class, so IsClickedSuspendBtn stays
        /// true for the rest of the form's life.
        /// </summary>
        private bool m_isClickedSuspendBtn = false;
        private System.Windows.Forms.Button btnSuspend;
        private System.Windows.Forms.Label lblSuspend;

        public bool IsActiveSuspendBtn
        {
            get { return m_isActiveSuspendBtn; }
            // The label lies inside the button's bounds: the label is 80x20 at 278,160 and the
            // button is 100x36 at 268,152. Showing the label in gray over a disabled button gives
            // the inactive look, and hiding it uncovers the live button.
            set
            {
                m_isActiveSuspendBtn = value;
                if (m_isActiveSuspendBtn)
                {
                    this.btnSuspend.Enabled = true;
                    if (true == this.lblSuspend.Visible) this.lblSuspend.Visible = false;
                }
                else
                {
                    this.btnSuspend.Enabled = false;
                    if (false == this.lblSuspend.Visible) this.lblSuspend.Visible = true;
                    this.lblSuspend.ForeColor = System.Drawing.Color.Gray;
                }
            }
        }

        /// <summary>
        /// Starts false, but the setter is not run at construction. The controls keep their
        /// designer state (enabled button, visible label) until IsActiveSuspendBtn or
        /// SetPropertyOfBtnSuspend is called.
        /// </summary>
        private bool m_isActiveSuspendBtn = false;

        private System.ComponentModel.IContainer components = null;

        public bool IsClickedSuspendBtn
        {
            get { return m_isClickedSuspendBtn; }
        }

        public ProgressFormSuspend()
            : base()
        {
            // do nothing
        }

        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner)
            : base(formStyle, owner)
        {
            // do nothing
        }

        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, CmnMainForm owner, Thread thread, object threadParm) 
            : base(formStyle, owner, thread, threadParm)
        {
        }

        public ProgressFormSuspend(CmnDefine.ProgressFormStyle formStyle, Thread thread, object threadParm)
            : base(formStyle, thread, threadParm)
        {
           // do nothing
        }

        /// <summary>
        /// Callable from a worker thread: off the UI thread it re-enters itself through Invoke,
        /// which blocks the caller until the UI thread has applied the state.
        /// </summary>
        public void SetPropertyOfBtnSuspend(bool flag)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((delegateSetPropertyOfBtnSuspend)this.SetPropertyOfBtnSuspend, new object[] { flag });
                return;
            }

            if (flag)
            {
                this.IsActiveSuspendBtn = true;

            }
            else
            {
                this.IsActiveSuspendBtn = false;
            }

        }

        private delegate void delegateSetPropertyOfBtnSuspend(bool flag);

        /// <summary>
        /// InitializeComponent sets fonts on lblProgressText, ProgressBarCtrl and pnlAnimation from
        /// the base form, so it runs after base.Init. The localized word then replaces the
        /// designer's placeholder text on both the button and the label.
        /// </summary>
        protected override void Init()
        {
            base.Init();

            InitializeComponent();

            this.btnSuspend.Text = CmnForm.GetWord((int)eWordID.lblBtnCancel);
            this.lblSuspend.Text = CmnForm.GetWord((int)eWordID.lblBtnCancel);
        }

        /// <summary>
        /// For Extra5 the bar is hidden and the panel, button and label each move up by the bar's
        /// height, then the form shrinks by the same amount. With a 20-pixel bar the button would
        /// move from Y 152 to 132.
        /// </summary>
        protected override void ProgressForm_Load(object sender, EventArgs e)
        {
            base.ProgressForm_Load(sender, e);

            if (CmnDefine.ProgressFormStyle.Extra5 == this.FormStyle)
            {
                this.ProgressBarCtrl.Visible = false;
                this.pnlAnimation.Location = new Point(this.pnlAnimation.Location.X,
                                                       this.pnlAnimation.Location.Y - this.ProgressBarCtrl.Height);
                this.btnSuspend.Location = new Point(this.btnSuspend.Location.X,
                                                       this.btnSuspend.Location.Y - this.ProgressBarCtrl.Height);
                this.lblSuspend.Location = new Point(this.lblSuspend.Location.X,
                                                       this.lblSuspend.Location.Y - this.ProgressBarCtrl.Height);
                this.Height -= this.ProgressBarCtrl.Height;
            }
        }

        /// <summary>
        /// formCanceledCallback receives the current DialogResult; this handler does not close the
        /// form itself.
        /// </summary>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            m_isClickedSuspendBtn = true;

            if (null != formCanceledCallback)
            {
                formCanceledCallback(this.DialogResult);
            }
        }

        /// <summary>
        /// Re-enables and focuses the owner window first, then hands the DialogResult to
        /// formClosedCallback.
        /// </summary>
        private void ProgressFormSuspend_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (null != Owner)
            {
                Owner.Enabled = true;
                Owner.Focus();
            }

            if (null != formClosedCallback)
            {
                formClosedCallback(this.DialogResult);
            }
        }

        /// <summary>
        /// Clicks land on the label while it covers the button. They count as a suspend only while
        /// the button is enabled, so the gray inactive label ignores them.
        /// </summary>
        private void lblSuspend_Click(object sender, EventArgs e)
        {
            if (false == this.btnSuspend.Enabled)
            {
                return;
            }
            this.btnSuspend_Click(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSuspend = new System.Windows.Forms.Button();
            this.lblSuspend = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProgressText
            // 
            this.lblProgressText.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // ProgressBarCtrl
            // 
            this.ProgressBarCtrl.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // pnlAnimation
            // 
            this.pnlAnimation.Font = new System.Drawing.Font("Arial", 8F);
            // 
            // btnSuspend
            // 
            this.btnSuspend.BackColor = System.Drawing.SystemColors.Control;
            this.btnSuspend.ForeColor = System.Drawing.Color.Black;
            this.btnSuspend.Location = new System.Drawing.Point(268, 152);
            this.btnSuspend.Name = "btnSuspend";
            this.btnSuspend.Size = new System.Drawing.Size(100, 36);
            this.btnSuspend.TabIndex = 14;
            this.btnSuspend.Text = "suspend";
            this.btnSuspend.UseVisualStyleBackColor = false;
            this.btnSuspend.Click += new System.EventHandler(this.btnSuspend_Click);
            // 
            // lblSuspend
            // 
            this.lblSuspend.BackColor = System.Drawing.SystemColors.Control;
            this.lblSuspend.Location = new System.Drawing.Point(278, 160);
            this.lblSuspend.Margin = new System.Windows.Forms.Padding(0);
            this.lblSuspend.Name = "lblSuspend";
            this.lblSuspend.Size = new System.Drawing.Size(80, 20);
            this.lblSuspend.TabIndex = 15;
            this.lblSuspend.Text = "suspend";
            this.lblSuspend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSuspend.Click += new System.EventHandler(this.lblSuspend_Click);
            // 
            // ProgressFormSuspend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(24, 26, 31);
            this.ClientSize = new System.Drawing.Size(389, 206);
            this.Controls.Add(this.lblSuspend);
            this.Controls.Add(this.btnSuspend);
            this.Name = "ProgressFormSuspend";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressFormSuspend_FormClosed);
            this.Controls.SetChildIndex(this.btnSuspend, 0);
            this.Controls.SetChildIndex(this.pnlAnimation, 0);
            this.Controls.SetChildIndex(this.ProgressBarCtrl, 0);
            this.Controls.SetChildIndex(this.lblProgressText, 0);
            this.Controls.SetChildIndex(this.lblSuspend, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Word IDs passed to CmnForm.GetWord; lblBtnCancel supplies the text of both suspend
        /// controls.
        /// </summary>
        protected enum eWordID : int
        {
            Dummy = 0,

            lblBtnCancel = 110200041, //suspend
        };

    }
}
