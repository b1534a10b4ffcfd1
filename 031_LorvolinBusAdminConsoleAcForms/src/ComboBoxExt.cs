namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Windows.Forms;

    /// <summary>
    /// Extended combo box.
    /// </summary>
    public class ComboBoxExt : ComboBox
    {
        /// <summary>
        /// Items keyed by their internal value.
        /// </summary>
        private Hashtable m_itemHash = new Hashtable();

        /// <summary>
        /// Constructor.
        /// </summary>
        public ComboBoxExt()
            : base()
        {
        }

        /// <summary>
        /// Add items to a dropdown list.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <param name="valueDisplayString">Value display string.</param>
        /// <returns>Result.</returns>
        public int Add(int value, string valueDisplayString)
        {
            ComboItemInfo info = new ComboItemInfo(value, valueDisplayString);
            // Hashtable.Add throws on a duplicate value before Items changes, so the hash and the
            // list stay in step.
            m_itemHash.Add(value, info);
            return Items.Add(info);
        }

        /// <summary>
        /// Add items to dropdown list.
        /// </summary>
        /// <param name="obj">The dropdown list.</param>
        /// <returns>Result.</returns>
        public int Add(object obj)
        {
            // Anything other than a ComboItemInfo throws InvalidCastException, and null fails on
            // info.Value.
            ComboItemInfo info = (ComboItemInfo)obj;
            m_itemHash.Add(info.Value, info);
            return Items.Add(info);
        }

        /// <summary>
        /// Apply internal value to combo.
        /// </summary>
        /// <param name="value">Value.</param>
        /// <returns>Result.</returns>
        public bool SetInternalVal(int value)
        {
            if (!m_itemHash.Contains(value))
            {
                // An unknown value clears the selection rather than keeping the previous one.
                SelectedItem = null;
                return false;
            }

            ComboItemInfo info = (ComboItemInfo)m_itemHash[value];
            // The hash holds the same instance that was added to Items, so the combo can match the
            // selection by reference.
            SelectedItem = info;

            return true;
        }

        /// <summary>
        /// Get value currently selected.
        /// </summary>
        /// <returns>NUmber.</returns>
        public int GetInternalVal()
        {
            if (InvokeRequired)
            {
                // When called from a worker thread, the read is marshalled to the UI thread and
                // blocks until it returns.
                return (int)Invoke(
                    new DelegateGetInternalVal(GetInternalVal));
            }

            if (null == SelectedItem)
            {
                // -1 stands for no selection, so an item whose value is -1 reads the same as no
                // selection.
                return -1;
            }

            ComboItemInfo info = (ComboItemInfo)SelectedItem;

            return info.Value;
        }

        /// <summary>
        /// Clear.
        /// </summary>
        public new void Clear()
        {
            // Both stores are cleared together so that Items and the hash stay in step.
            Items.Clear();
            m_itemHash.Clear();
        }

        /// <summary>
        /// Clone DropDown list.
        /// </summary>
        /// <returns>The copy list.</returns>
        public ComboBoxExt Clone()
        {
            ComboBoxExt cmb = new ComboBoxExt();
            // The clone shares the item objects with this combo rather than duplicating them.
            CopyProperties(cmb);
            return cmb;
        }

        /// <summary>
        /// Copy information in 'cmb' to the member's property.
        /// </summary>
        /// <param name="cmb">Target info contents.</param>
        public void CopyProperties(ComboBoxExt cmb)
        {
            // Lists in cmb and all properties of the member are copied and copied.
            if (null == cmb)
            {
                return;
            }

            cmb.Size = Size;
            cmb.Location = Location;
            cmb.DropDownHeight = DropDownHeight;
            cmb.DropDownStyle = DropDownStyle;
            cmb.DropDownWidth = DropDownWidth;
            cmb.BackColor = BackColor;
            cmb.ForeColor = ForeColor;
            cmb.TabIndex = TabIndex;
            cmb.Enabled = Enabled;

            // Items go in before SelectedIndex is set, so that the index exists in the target.
            CopyItems(cmb);

            cmb.SelectedIndex = SelectedIndex;

            // Hashtable.Clone is shallow, so both combos refer to the same ComboItemInfo objects.
            cmb.m_itemHash = (Hashtable)m_itemHash.Clone();
        }

        /// <summary>
        /// Copy the item of Dropdown list in 'cmb' to the member's item.
        /// </summary>
        /// <param name="cmb">Target info contents.</param>
        public void CopyItems(ComboBoxExt cmb)
        {
            // The target's old items and keys are dropped first.
            cmb.Clear();
            for (int i = 0, count = Items.Count; i < count; ++i)
            {
                cmb.Items.Add(Items[i]);
            }

            if (null != m_itemHash)
            {
                cmb.m_itemHash = (Hashtable)m_itemHash.Clone();
            }
        }

        /// <summary>
        /// Whether the contents of internal values is equal verify.
        /// </summary>
        /// <param name="vals">Comparison object internal values.</param>
        /// <returns>True - Equal false - are different.</returns>
        public bool EqualInternalValues(int[] vals)
        {
            // Order is ignored. Only count and membership are tested, so values {1, 1} also match
            // keys {1, 2}.
            int currentCount = m_itemHash.Count;
            int valueCount = vals.Length;

            // When the number of items differs, it's judged as a different constitution of a set.
            if (currentCount != valueCount)
            {
                return false;
            }

            // Whether it's in a set of selective lists is verified about each element.
            foreach (int val in vals)
            {
                if (false == m_itemHash.ContainsKey(val))
                {
                    return false;
                }
            }

            // The whole array's thing including is confirmed.
            return true;
        }

        /// <summary>
        /// Whether the contents of internal values is equal verify.
        /// </summary>
        /// <param name="vals">Comparison object internal values.</param>
        /// <returns>True - Equal false - are different.</returns>
        public bool EqualInternalValues(ReadOnlyCollection<int> vals)
        {
            // Please evaluate as an array.
            int[] array = new int[vals.Count];
            // The collection is copied to an array so that both overloads share one comparison.
            vals.CopyTo(array, 0);

            return this.EqualInternalValues(array);
        }

        /// <summary>
        /// Get value currently selected.
        /// </summary>
        /// <returns>NUmber.</returns>
        private delegate int DelegateGetInternalVal();
    }
}
