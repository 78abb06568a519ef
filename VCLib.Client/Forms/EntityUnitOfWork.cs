using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Client
{
    /// <summary>The choice of a field of an entity (a path of one field) in a dialog that lists the entity's fields.</summary>
    public class EntityUnitOfWork : IDisposable
    {
        private readonly Form dialog = new Form { Text = "Выбор атрибута", Size = new Size(360, 420), StartPosition = FormStartPosition.CenterParent };
        private readonly ListBox fields = new ListBox { Dock = DockStyle.Fill };
        private CollectionBinding current;

        public EntityUnitOfWork()
        {
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            dialog.Controls.Add(fields);
            dialog.Controls.Add(ok);
            dialog.AcceptButton = ok;
            fields.DoubleClick += delegate { dialog.DialogResult = DialogResult.OK; };
        }

        /// <summary>The key fields are offered too.</summary>
        public bool ShowSystemColumns { get; set; }
        /// <summary>The fields the entity does not store are offered too (kept: every field offered is stored).</summary>
        public bool ShowVirtualColumns { get; set; }
        public bool AllowMultiSelect { get; set; }
        /// <summary>Only the links are offered.</summary>
        public bool ReferencesOnly { get; set; }
        /// <summary>The child collections are offered too.</summary>
        public bool ShowCollections { get; set; }

        /// <summary>Lists the fields of the entity (a DataName); the current path is selected.</summary>
        public void Initialize(string entityName, CollectionBinding current)
        {
            this.current = current;
            fields.SelectionMode = AllowMultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            fields.Items.Clear();
            ObjectDefinition definition = entityName == null ? null : ObjectDefinition.Get(entityName);
            foreach (FieldDefinition f in definition?.Fields ?? Enumerable.Empty<FieldDefinition>())
                if ((ShowSystemColumns || f.FieldType != typeof(IdField)) && (ShowCollections || !f.IsCollection) && (!ReferencesOnly || f.IsLink))
                    fields.Items.Add(f.Name);
            if (current != null)
                fields.SelectedItem = current.Keys[0].Name;
        }

        /// <summary>The field the user chose (with the dialog shown), or the current one; null when none.</summary>
        public object Select(bool showDialog)
        {
            if (!showDialog)
                return current;
            return dialog.ShowDialog() == DialogResult.OK && fields.SelectedItem != null ? new CollectionBinding(new FieldKey((string)fields.SelectedItem)) : null;
        }

        public void Dispose()
        {
            dialog.Dispose();
        }
    }
}
