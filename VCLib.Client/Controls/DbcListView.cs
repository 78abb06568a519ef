using System;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Controls
{
    /// <summary>A list view over a child collection of the entity: one row per child record.</summary>
    public class DbcListView : ListView, IDataControl
    {
        public FieldKey DataKey { get; private set; }

        public void Bind(CollectionBinding binding)
        {
            DataKey = binding.Collection;
        }

        bool IDataControl.AllowEmpty => true;
        object IDataControl.EditedValue => null;
        event EventHandler IDataControl.ValueEdited { add { } remove { } }

        void IDataControl.ShowValue(FieldValue field)
        {
            BeginUpdate();
            Items.Clear();
            if (Columns.Count == 0)
                Columns.Add("", Math.Max(ClientSize.Width - 4, 60));
            if (field is AttachmentCollection children)
                foreach (DataRecord child in children)
                    Items.Add(new ListViewItem(child.DisplayValue) { Tag = child });
            EndUpdate();
        }
    }
}

namespace VCLib.Expressions
{
    /// <summary>The binding of a control to a child collection of the entity.</summary>
    public class CollectionBinding
    {
        public CollectionBinding(FieldKey collection)
        {
            Collection = collection;
        }

        public FieldKey Collection { get; }
    }
}
