using System;
using System.Windows.Forms;
using CustomControls;
using VCLib.Client;
using VCLib.Entities;

namespace ComboBoxes
{
    /// <summary>A combo box bound to a field; with <see cref="AutoLoad"/>, a link's items are those the link boxes' source offers.</summary>
    public class DbcComboBox : ComboBox, IDataControl
    {
        private bool filling;

        public FieldKey DataKey { get; private set; }
        /// <summary>Whether no item may be selected (the field must allow it too).</summary>
        public bool AllowNull { get; set; } = true;
        public bool AutoLoad { get; set; }
        public bool IsOptional { get; set; }

        public event EventHandler ValueEdited;

        public void Bind(FieldKey key)
        {
            DataKey = key;
        }

        bool IDataControl.AllowEmpty => AllowNull;
        object IDataControl.EditedValue => SelectedItem;

        void IDataControl.ShowValue(FieldValue field)
        {
            filling = true;
            if (AutoLoad && field is LinkField link && LinkBox.RecordSource != null)
            {
                Items.Clear();
                foreach (DataRecord record in LinkBox.RecordSource(link))
                    Items.Add(record);
            }
            object value = field?.Value;
            if (value != null && !Items.Contains(value))
                Items.Add(value);
            SelectedItem = value;
            filling = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!filling)
                ValueEdited?.Invoke(this, EventArgs.Empty);
        }
    }
}
