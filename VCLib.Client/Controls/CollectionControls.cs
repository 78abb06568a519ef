using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Client
{
    /// <summary>A grid over a child collection of the entity: one row per child record.</summary>
    public class DbcDataGridView : DataGridView, IDataControl
    {
        public DbcDataGridView()
        {
            // the rows are the collection's records (and Mono's column autosizing fails on the new-row line)
            AllowUserToAddRows = false;
        }

        public FieldKey DataKey { get; private set; }
        public object DisplayedExpression { get; set; }
        public object OrderExpression { get; set; }
        public object Properties { get; set; }

        public void Bind(CollectionBinding binding)
        {
            // Only the path's first key is kept: the grid shows that collection.
            DataKey = binding.Collection;
        }

        /// <summary>
        /// The grid only shows the collection: it never reports an edited value or raises
        /// ValueEdited.
        /// </summary>
        bool IDataControl.AllowEmpty => true;
        object IDataControl.EditedValue => null;
        event EventHandler IDataControl.ValueEdited { add { } remove { } }

        void IDataControl.ShowValue(FieldValue field)
        {
            // Rows are cleared first, so a value that is not a collection shows an empty grid.
            Rows.Clear();
            // A grid with no columns gets one blank-headed column, so each record still shows as
            // its display value.
            if (ColumnCount == 0)
                Columns.Add("Record", "");
            if (field is AttachmentCollection children)
                foreach (DataRecord child in children)
                    Rows[Rows.Add(Columns.Cast<DataGridViewColumn>().Select(c => ((c as IBoundColumn)?.Display ?? null)?.GetValue(child) ?? (c.Index == 0 ? child.DisplayValue : null)).ToArray())].Tag = child;
        }
    }

    /// <summary>A grid column that shows a path of fields of the row's record.</summary>
    public interface IBoundColumn
    {
        CollectionBinding Display { get; }
    }

    /// <summary>A grid column of a link: shows the linked record's field (display) and links through the value binding, picked with the editor.</summary>
    public class EntityLinkBoxColumn : DataGridViewTextBoxColumn, IBoundColumn
    {
        public EntityLinkBoxColumn(CollectionBinding display, CollectionBinding value, Type editor)
        {
            Display = display;
            Value = value;
            Editor = editor;
            // The cell shows only the display path; Value and Editor are just kept on the column.
            ReadOnly = true;
        }

        public CollectionBinding Display { get; }
        public CollectionBinding Value { get; }
        public Type Editor { get; }
    }

    /// <summary>A grid column of a yes/no field of the row's record.</summary>
    public class DbcCheckBoxColumn : DataGridViewCheckBoxColumn, IBoundColumn
    {
        public DbcCheckBoxColumn(CollectionBinding binding)
        {
            Display = binding;
            ReadOnly = true;
        }

        public CollectionBinding Display { get; }
    }

    /// <summary>A check list of <see cref="ItemsSource"/> bound to a child collection: checked is in the collection.</summary>
    public class EntityLinksCheckedList : CheckedListBox, IDataControl
    {
        private AttachmentCollection links;
        /// <summary>
        /// True while ShowValue fills the items, so setting their checked state does not add the
        /// records to the collection again.
        /// </summary>
        private bool filling;

        public FieldKey DataKey { get; private set; }
        /// <summary>The records to choose from.</summary>
        public IEnumerable ItemsSource { get; set; }

        public void Bind(FieldKey key)
        {
            DataKey = key;
        }

        bool IDataControl.AllowEmpty => true;
        /// <summary>
        /// The value is the bound collection itself, changed in place by the checks.
        /// </summary>
        object IDataControl.EditedValue => links;
        event EventHandler IDataControl.ValueEdited { add { } remove { } }

        /// <summary>The items are shown by the path's value (else their display value).</summary>
        public void SetDisplayBinding(CollectionBinding binding)
        {
            FormattingEnabled = true;
            // The cast requires every item to be a DataRecord; a null path value shows as an empty
            // string.
            Format += (sender, e) => e.Value = Convert.ToString(binding.GetValue((DataRecord)e.ListItem));
        }

        void IDataControl.ShowValue(FieldValue field)
        {
            filling = true;
            links = field as AttachmentCollection;
            Items.Clear();
            // A null ItemsSource gives an empty list. An item is checked when the collection holds
            // a record with the same Key, even if it is a different object.
            foreach (DataRecord record in ItemsSource ?? Enumerable.Empty<DataRecord>())
                Items.Add(record, links != null && links.Any(r => Equals(r.Key, record.Key)));
            filling = false;
        }

        protected override void OnItemCheck(ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            // Before a collection is bound, checking only changes the list.
            if (filling || links == null)
                return;
            DataRecord record = (DataRecord)Items[e.Index];
            if (e.NewValue == CheckState.Checked)
                links.Add(record);
            else
                links.Remove(links.First(r => Equals(r.Key, record.Key)));
        }
    }

    /// <summary>An editor of a filter kept as text in a field.</summary>
    public class DbcFilterEditor : DataTextBox
    {
        public DbcFilterEditor()
        {
            Multiline = true;
        }

        public bool AutoApply { get; set; }
        public bool IsActive { get; set; }
        public bool IsBound { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowToolbar { get; set; }
        public string TableName { get; set; }
        public object EntityType { get; set; }

        /// <summary>
        /// Locked is ReadOnly under another name.
        /// </summary>
        public bool Locked
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        protected override bool AllowsEmpty => true;
        /// <summary>
        /// The filter text is kept as typed; empty is allowed.
        /// </summary>
        protected override object Parse(string text) => text;
    }
}
