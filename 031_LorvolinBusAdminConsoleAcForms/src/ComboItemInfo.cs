namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// An information combo item.
    /// </summary>
    public class ComboItemInfo
    {
        /// <summary>
        /// Item value.
        /// </summary>
        protected int m_value;

        /// <summary>
        /// The character string of an item value.
        /// </summary>
        protected string m_valueString;

        /// <summary>
        /// Gets or sets the item value.
        /// </summary>
        /// <value>Item value.</value>
        public int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Gets or sets the character string of an item value.
        /// </summary>
        /// <value>The character string.</value>
        public string ValueString
        {
            get { return m_valueString; }
            set { m_valueString = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboItemInfo"/> class.
        /// </summary>
        public ComboItemInfo()
        {
            // An item built this way has value 0 and displays as empty text.
            this.Value = 0;
            this.ValueString = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComboItemInfo"/> class.
        /// </summary>
        /// <param name="nval">An item value.</param>
        /// <param name="strvalue">The character string of an item value.</param>
        public ComboItemInfo(int nval, string strvalue)
        {
            // ComboBoxExt keys its lookup on Value, so two items with the same value cannot both
            // be added to one combo.
            this.Value = nval;
            this.ValueString = strvalue;
        }

        /// <summary>
        /// Get string representation.
        /// </summary>
        /// <returns>The character string to do a display.</returns>
        public override string ToString()
        {
            // ComboBox shows this text for the item, and a null or empty string displays as blank.
            if (string.IsNullOrEmpty(this.ValueString))
            {
                return string.Empty;
            }

            return this.ValueString;
        }
    }
}
