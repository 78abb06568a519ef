using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Entities;

namespace CustomControls
{
    /// <summary>
    /// A link box bound to a link field: shows the linked entity and lets the user pick another one from the
    /// records that <see cref="RecordSource"/> offers for the field.
    /// </summary>
    public class LinkBox : UserControl, IDataControl
    {
        private readonly TextBox text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private DataRecord value;
        private LinkField field;

        /// <summary>
        /// Where link boxes get the records to pick from: the records for a link field (its TargetType tells the entity).
        /// The client's server channel sets it; until then nothing is offered.
        /// </summary>
        public static Func<LinkField, IEnumerable<DataRecord>> RecordSource { get; set; }

        public LinkBox()
        {
            Controls.Add(text);
            Controls.Add(button);
            button.Click += delegate { ShowRecords(); };
        }

        public FieldKey DataKey { get; private set; }
        /// <summary>Whether the link may stay empty (the field must allow it too).</summary>
        public bool AllowDbNull { get; set; } = true;
        public string ErrorText { get; set; }

        /// <summary>The linked entity shown.</summary>
        public DataRecord Value
        {
            get { return value; }
            set { this.value = value; text.Text = value?.DisplayValue ?? ""; }
        }

        /// <summary>The list of records to pick from, when open.</summary>
        internal ContextMenuStrip Menu { get; private set; }

        public event EventHandler ValueEdited;

        public void Bind(FieldKey key)
        {
            DataKey = key;
        }

        bool IDataControl.AllowEmpty => AllowDbNull;
        object IDataControl.EditedValue => value;

        void IDataControl.ShowValue(FieldValue field)
        {
            this.field = field as LinkField;
            Value = field?.Value as DataRecord;
        }

        /// <summary>Opens the list of the records the source offers for the field; a click on one links it.</summary>
        public void ShowRecords()
        {
            if (field == null || RecordSource == null)
                return;
            Menu?.Dispose();
            Menu = new ContextMenuStrip();
            foreach (DataRecord record in RecordSource(field))
            {
                DataRecord picked = record;
                Menu.Items.Add(record.DisplayValue, null, delegate { Pick(picked); });
            }
            Menu.Show(this, new Point(0, Height));
        }

        private void Pick(DataRecord record)
        {
            Value = record;
            ValueEdited?.Invoke(this, EventArgs.Empty);
        }
    }
}
