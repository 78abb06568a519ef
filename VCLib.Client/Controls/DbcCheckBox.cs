using System;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Entities;

namespace CheckBoxes
{
    /// <summary>A check box bound to a yes/no field; an empty value shows as the third state (or unchecked), and the third state goes back as <see cref="NullValue"/>.</summary>
    public class DbcCheckBox : CheckBox, IDataControl
    {
        private bool filling;

        public FieldKey DataKey { get; private set; }
        /// <summary>The value written when the box is in its third (indeterminate) state.</summary>
        public object NullValue { get; set; }
        public object CustomFormatter { get; set; }

        public event EventHandler ValueEdited;

        public void Bind(FieldKey key)
        {
            DataKey = key;
        }

        bool IDataControl.AllowEmpty => true;
        object IDataControl.EditedValue => CheckState == CheckState.Indeterminate ? NullValue : (object)Checked;

        void IDataControl.ShowValue(FieldValue field)
        {
            filling = true;
            object v = field?.Value;
            if (v == null || Equals(v, NullValue))
                CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
            else
                Checked = Convert.ToBoolean(v);
            filling = false;
        }

        // Mono raises only CheckedChanged when Checked is set, only CheckStateChanged for the third state
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (!filling)
                ValueEdited?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (!filling)
                ValueEdited?.Invoke(this, EventArgs.Empty);
        }
    }
}
