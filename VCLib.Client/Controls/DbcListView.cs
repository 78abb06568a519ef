using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Controls
{
    /// <summary>
    /// A list view over a child collection: a row per child the where condition selects (sorted), a column per display
    /// column (else the display value); the detail controls show the selected child. Its menu and buttons add, open (also
    /// on a double click) and remove children, unless switched off (<see cref="AllowEdit"/>, <see cref="AllowDelete"/>).
    /// </summary>
    public class DbcListView : ListView, IDataControl
    {
        private readonly List<Control> details = new List<Control>();
        private AttachmentCollection children;
        private Control addButton, deleteButton;
        private readonly ToolStripItem addItem, openItem, removeItem;

        public DbcListView()
        {
            // Each selection change pushes the newly selected record, or null, to the detail
            // controls.
            SelectedIndexChanged += delegate { ShowDetails(); };
            DoubleClick += OpenSelected;
            ContextMenuStrip = new ContextMenuStrip();
            addItem = ContextMenuStrip.Items.Add("Добавить", null, AddAndOpen);
            openItem = ContextMenuStrip.Items.Add("Открыть", null, OpenSelected);
            removeItem = ContextMenuStrip.Items.Add("Удалить", null, delegate { RemoveChild(); });
            ContextMenuStrip.Opening += EnableMenu;
        }

        private void AddAndOpen(object sender, EventArgs e)
        {
            DataRecord added = AddChild();
            // AddChild gives null when no collection is bound, and then nothing is opened.
            if (added != null)
                OpenChild(added);
        }

        private void OpenSelected(object sender, EventArgs e)
        {
            // Double-click and the Open item both open only when editing is allowed and a row is
            // selected.
            if (AllowEdit && SelectedObject != null)
                OpenChild(SelectedObject);
        }

        private void EnableMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Recomputed on every opening, so the menu follows the current selection and flags.
            addItem.Enabled = AllowEdit;
            openItem.Enabled = AllowEdit && SelectedObject != null;
            removeItem.Enabled = AllowDelete && SelectedObject != null;
        }

        public FieldKey DataKey { get; private set; }
        /// <summary>The columns shown, each a path from the child record.</summary>
        public FieldList DisplayColumns { get; set; }
        public SortExpression Sorting { get; set; }
        /// <summary>The children shown are those the condition selects.</summary>
        public IExpression WhereCondition { get; set; }
        /// <summary>
        /// With several rows selected, only the first one counts.
        /// </summary>
        public DataRecord SelectedObject => SelectedItems.Count == 0 ? null : (DataRecord)SelectedItems[0].Tag;

        public event EventHandler<ItemsEventArgs> ItemAdded;
        public event EventHandler<ItemsEventArgs> ItemRemoved;
        public event EventHandler DataLoaded;

        /// <summary>The user may remove child rows.</summary>
        public bool AllowDelete { get; set; } = true;
        /// <summary>The user may add child rows and open them.</summary>
        public bool AllowEdit { get; set; } = true;
        // kept for the designer
        public bool FreeEdit { get; set; }
        public bool AllowMultipleItemDrag { get; set; }
        public bool ExistingItemDrag { get; set; }
        public bool AutoInsertFormIterator { get; set; }
        public string KeyField { get; set; }
        public object OrderExpression { get; set; }
        public object SourceExpression { get; set; }
        public object ObjectLocator { get; set; }
        public object Style { get; set; }
        public object OwnerForm { get; set; }
        public object Source { get; set; }
        public object Validator { get; set; }
        public object ParentObject { get; set; }
        public object Sorter { get; set; }

        /// <summary>A click on it adds a new child record to the collection.</summary>
        public Control AddButton
        {
            get { return addButton; }
            // The value must not be null. A control set earlier keeps its handler, so replacing
            // the button does not unhook the old one.
            set { addButton = value; value.Click += delegate { AddChild(); }; }
        }

        /// <summary>A click on it removes the selected child record from the collection.</summary>
        public Control DeleteButton
        {
            get { return deleteButton; }
            // The click removes only while AllowDelete is on, and only when a row is selected.
            set { deleteButton = value; value.Click += delegate { if (AllowDelete) RemoveChild(); }; }
        }

        public void Bind(CollectionBinding binding)
        {
            DataKey = binding.Collection;
        }

        public void Bind(FieldKey collection)
        {
            DataKey = collection;
        }

        /// <summary>The control shows the selected child record (a form: the record; a bound control: the record's field).</summary>
        public void AddDetailControl(Control control)
        {
            details.Add(control);
        }

        bool IDataControl.AllowEmpty => true;
        object IDataControl.EditedValue => null;
        event EventHandler IDataControl.ValueEdited { add { } remove { } }

        void IDataControl.ShowValue(FieldValue field)
        {
            children = field as AttachmentCollection;
            RefreshItems();
        }

        public void RefreshItems()
        {
            BeginUpdate();
            Items.Clear();
            // Columns are built only while there are none, so later changes to DisplayColumns keep
            // the old headers. Each width is the client width split evenly less 4, at least 60.
            // For example, 400 px over 3 columns gives 129, and 100 px over 3 gives 60.
            if (Columns.Count == 0)
                foreach (string header in DisplayColumns?.Select(c => c.ToString()) ?? new[] { "" })
                    Columns.Add(header, Math.Max(ClientSize.Width / Math.Max(DisplayColumns?.Count ?? 1, 1) - 4, 60));
            // A missing condition keeps every row; with one, only rows it holds true for stay. An
            // unbound collection shows no rows.
            IEnumerable<DataRecord> rows = children?.Where(r => WhereCondition?.IsTrue(r) != false) ?? Enumerable.Empty<DataRecord>();
            // Without Sorting, the collection's own order is kept.
            if (Sorting != null)
                rows = Sorting.Sort(rows);
            foreach (DataRecord child in rows)
                Items.Add(new ListViewItem(DisplayColumns == null ? new[] { child.DisplayValue } : DisplayColumns.Select(c => Convert.ToString(c.GetValue(child))).ToArray()) { Tag = child });
            EndUpdate();
            // Items were just recreated, so nothing is selected and the details are shown empty
            // after every refresh.
            ShowDetails();
            // Raised after every refresh, including after an add, a remove and the closing of a
            // child window.
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }

        private void ShowDetails()
        {
            foreach (Control c in details)
            {
                // Forms get the whole record; other bound controls get the record's field under
                // their DataKey. A control with no DataKey, or no selection, gets null.
                if (c is VCLibDataForm form)
                    form.Entity = SelectedObject;
                else if (c is IDataControl data)
                    data.ShowValue(SelectedObject == null || data.DataKey == null ? null : SelectedObject.Fields[data.DataKey]);
            }
        }

        private DataRecord AddChild()
        {
            DataRecord record = children?.AddNew();
            if (record == null)
                return null;
            // ItemAdded fires before the rows are rebuilt, so handlers still see the old rows.
            ItemAdded?.Invoke(this, new ItemsEventArgs(record));
            RefreshItems();
            return record;
        }

        /// <summary>Opens the child in a window, in the form registered for its DataName (else a plain data form); closing refreshes the rows.</summary>
        private void OpenChild(DataRecord record)
        {
            // The form is looked up by DataName, ignoring case. With no main window, the plain
            // data form is used.
            FormRegistration registered = BaseForm.MainForm?.Forms.FirstOrDefault(f => string.Equals(f.EntityName, record.DataName, StringComparison.OrdinalIgnoreCase));
            VCLibDataForm form = registered != null ? (VCLibDataForm)Activator.CreateInstance(registered.FormType) : new PlainDataForm(record.DataName, record.DataName);
            form.Entity = record;
            form.Dock = DockStyle.Fill;
            Form window = new Form { Text = FormHost.CaptionOf(form), Size = new System.Drawing.Size(720, 520), StartPosition = FormStartPosition.CenterParent };
            Button close = new Button { Text = "Закрыть", Dock = DockStyle.Bottom };
            close.Click += delegate { window.Close(); };
            // Docking runs from the last-added control back, so the close button takes the bottom
            // first and the form fills the rest. Swapping these two adds lets the form cover the
            // button.
            window.Controls.Add(form);
            window.Controls.Add(close);
            // The window is modeless, so edits are picked up only when it closes.
            window.FormClosed += delegate { RefreshItems(); };
            window.Show(FindForm());
        }

        private void RemoveChild()
        {
            DataRecord record = SelectedObject;
            if (record == null)
                return;
            // The record leaves the collection before ItemRemoved fires, then the rows are
            // rebuilt.
            children.Remove(record);
            ItemRemoved?.Invoke(this, new ItemsEventArgs(record));
            RefreshItems();
        }
    }

    /// <summary>The records added to or removed from a list.</summary>
    public class ItemsEventArgs : EventArgs
    {
        public ItemsEventArgs(params DataRecord[] items)
        {
            Items = items;
        }

        public DataRecord[] Items { get; }
    }

    /// <summary>The columns a list shows: each a path of fields from the row's record.</summary>
    public class FieldList : List<CollectionBinding>
    {
        /// <summary>
        /// Each key becomes a one-key path.
        /// </summary>
        public FieldList(params FieldKey[] fields) : base(fields.Select(f => new CollectionBinding(f))) { }
        public FieldList(params CollectionBinding[] columns) : base(columns) { }
    }

    /// <summary>An order of records: by a field, ascending or not.</summary>
    public class SortItem
    {
        public SortItem(FieldKey field, bool ascending)
        {
            Field = field;
            Ascending = ascending;
        }

        public FieldKey Field { get; }
        public bool Ascending { get; }
    }

    /// <summary>The order of a list's rows.</summary>
    public class SortExpression
    {
        public SortExpression(SortItem item)
        {
            Item = item;
        }

        public SortItem Item { get; }

        public IEnumerable<DataRecord> Sort(IEnumerable<DataRecord> records)
        {
            // Rows are keyed by the field's value under its name and compared by the default
            // comparer. Values that cannot be compared with each other throw when the rows are
            // listed. Equal keys keep their order.
            Func<DataRecord, object> key = r => r[Item.Field.Name].Value;
            return Item.Ascending ? records.OrderBy(key) : records.OrderByDescending(key);
        }
    }
}

namespace VCLib.Expressions
{
    /// <summary>The binding of a control to a child collection of the entity.</summary>
    public class CollectionBinding
    {
        /// <param name="path">the keys from the record through its links: a collection, or a column at the end of the path</param>
        public CollectionBinding(params FieldKey[] path)
        {
            Keys = path;
        }

        public FieldKey[] Keys { get; }
        /// <summary>
        /// The first key of the path; an empty path throws here.
        /// </summary>
        public FieldKey Collection => Keys[0];
        /// <summary>The path as text ("Link.Field").</summary>
        public string Path => string.Join(".", (object[])Keys);

        /// <summary>The entity at the end of the path from the entity's records (the path's links followed).</summary>
        public ObjectDefinition Resolve(ObjectDefinition entity)
        {
            // Every key, the last included, must be a link. A plain column anywhere in the path
            // throws.
            foreach (FieldKey key in Keys)
            {
                // Field names match ignoring case.
                FieldDefinition field = entity.Fields.FirstOrDefault(f => string.Equals(f.Name, key.Name, StringComparison.OrdinalIgnoreCase));
                if (field == null || !field.IsLink)
                    throw new ArgumentException("Нет ссылки " + key.Name + " в " + entity.DataName);
                entity = ObjectDefinition.Get(field.TargetType);
            }
            return entity;
        }

        /// <summary>The binding of a dotted path ("Link.Field").</summary>
        public static CollectionBinding Parse(string path) => new CollectionBinding(path.Split('.').Select(k => new FieldKey(k.Trim())).ToArray());

        /// <summary>The value at the end of the path from the record (null where a link on the way is empty).</summary>
        public object GetValue(DataRecord record)
        {
            object value = record;
            foreach (FieldKey key in Keys)
                value = (value as DataRecord)?[key.Name].Value;
            return value;
        }

        public override bool Equals(object obj) => obj is CollectionBinding b && Keys.SequenceEqual(b.Keys);
        /// <summary>
        /// Hashing by the first key only keeps equal paths' hashes equal. An empty path hashes to
        /// 0.
        /// </summary>
        public override int GetHashCode() => Keys.Length == 0 ? 0 : Keys[0].GetHashCode();
        public override string ToString() => Path;
    }
}
