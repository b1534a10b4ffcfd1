namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcCommon;

    /// <summary>
    /// Common user control.
    /// </summary>
    public class CmnUserCtrl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmnUserCtrl"/> class.
        /// </summary>
        public CmnUserCtrl()
        {
            // Styling waits for Load, which fires after a derived constructor has created its
            // child controls, so those children receive the font too.
            this.Load += new EventHandler(this.CmnUserCtrl_Load);
        }

        /// <summary>
        /// The event processing at a time of loading the control.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event data.</param>
        private void CmnUserCtrl_Load(object sender, EventArgs e)
        {
            // Layout is suspended so that each font change does not trigger a relayout of its own.
            this.SuspendLayout();

            this.ApplyStandardFormProperty();

            this.ResumeLayout();
        }

        /// <summary>
        /// Standard conditions are applied to each control contained in CmnUserCtrl.
        /// </summary>
        protected virtual void ApplyStandardFormProperty()
        {
            // The font reaches this control and every descendant. Override
            // ApplyStandardFormProperty to change what is applied.
            this.UpdateFontAll(this, SharedInstance.StdFontFaceName, SharedInstance.StdFontSize);

            // Change DropDownHeight for all combo boxes.
            this.SetComboboxProperties(this, 500);
        }

        /// <summary>
        /// Font Face and font size of the control under <paramref name="anyItem"/> control are updated.
        /// </summary>
        /// <param name="anyItem">Control owning a subordinate control.</param>
        /// <param name="fontFaceName">The name of Font Face.</param>
        /// <param name="fontSize">Font Face size.</param>
        public void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize)
        {
            // The face name of a font is unfixed.
            if (string.IsNullOrEmpty(fontFaceName))
            {
                return;
            }

            // The size of a font is unfixed.
            if (0F >= fontSize)
            {
                // An empty face name or a size of zero or less leaves every font unchanged,
                // because no Font is built at all.
                return;
            }

            // Item of change object unset.
            if (null == anyItem)
            {
                return;
            }

            // Create a new font as the standard.
            Font font = new Font(fontFaceName, fontSize);

            // Treat item self.
            IEnumerable<Control> controls = CommonControl.GetAllControl(anyItem);

            // Do something for all Controls.
            foreach (Control ctrl in controls)
            {
                // All controls share this one Font instance, and the root control is included.
                ctrl.Font = font;
            }
        }

        /// <summary>
        /// Value in DropDownHeight property is updated by the control under <paramref name="anyItem"/> control.
        /// </summary>
        /// <param name="anyItem">Control owning a subordinate control.</param>
        /// <param name="dropDownHeight">Content of upDateing.</param>
        public void SetComboboxProperties(Control anyItem, int dropDownHeight)
        {
            // Item of change object unset.
            if (null == anyItem)
            {
                return;
            }

            // Treat item self.
            IEnumerable<Control> controls = CommonControl.GetAllControl(anyItem);

            Type type;

            foreach (Control ctrl in controls)
            {
                type = ctrl.GetType();
                // Matching is by exact type name, so a class derived from ComboBox under another
                // name keeps its own drop-down height.
                if (type.Name == "ComboBox" || type.Name == "ComboBoxExt")
                {
                    ((ComboBox)ctrl).DropDownHeight = dropDownHeight;
                }
            }
        }
    }
}
