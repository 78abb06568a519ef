using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Entities;

namespace CustomControls
{
    /// <summary>A link box bound to a link field: shows the linked entity; another is picked from what <see cref="RecordSource"/> offers.</summary>
    public class LinkBox : UserControl, IDataControl
    {
        private readonly TextBox text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private DataRecord value;
        private LinkField field;

        /// <summary>The records a link field offers (set by the client's server channel; until then none).</summary>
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
        /// <summary>The records offered are those the filter selects.</summary>
        public VCLib.Client.IExpression Filter { get; set; }
        /// <summary>Unbound: the entity (DataName) whose records are offered.</summary>
        public string TableName { get; set; }
        /// <summary>What the records offered are read with.</summary>
        public FormSettingsData ItemSettings { get; set; }
        public string EmptyText { get; set; }
        /// <summary>When the box edits a grid cell: the column's binding and the row's record.</summary>
        public VCLib.Expressions.CollectionBinding Binding { get; set; }
        public object DataItem { get; set; }
        // kept for the designer
        public string NotAssigned { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowClear { get; set; }
        public string Caption { get; set; }
        public string DisplayMember { get; set; }
        public object ExternalAction { get; set; }
        public object LinkExpression { get; set; }
        public Font LinkFont { get; set; }
        public string EntityClassFullName { get; set; }

        public DataRecord Value
        {
            get { return value; }
            set { this.value = value; text.Text = Text = value?.DisplayValue ?? EmptyText ?? ""; }
        }

        /// <summary>The record shown, as the object it stands for.</summary>
        public ModuleDescriptor SelectedObject
        {
            get { return value; }
            set { Value = value?.Record; }
        }

        /// <summary>The user may only look at the record, not pick another.</summary>
        public bool ReadOnly
        {
            get { return !button.Enabled; }
            set { button.Enabled = !value; }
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
            IEnumerable<DataRecord> records = field != null && RecordSource != null ? RecordSource(field)
                : TableName != null ? new CommandEntity(TableName).GetEntities() : null;
            if (records == null)
                return;
            Menu?.Dispose();
            Menu = new ContextMenuStrip();
            foreach (DataRecord record in records.Where(r => Filter?.IsTrue(r) != false))
            {
                DataRecord picked = record;
                Menu.Items.Add(record.DisplayValue, null, delegate { Pick(picked); });
            }
            Menu.Show(this, new Point(0, Height));
        }

        /// <summary>Links the record: the field takes it before the edit is told.</summary>
        private void Pick(DataRecord record)
        {
            Value = record;
            if (field != null)
                field.Value = record;
            ValueEdited?.Invoke(this, EventArgs.Empty);
        }
    }
}
