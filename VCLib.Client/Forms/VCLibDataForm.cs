using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>The base of the edit forms: its registered controls show and edit the entity's fields and their errors.</summary>
    public class VCLibDataForm : UserControl, IDataControl, HostForms.ErrorProviderHost
    {
        protected internal ErrorProvider errorProvider;
        private readonly List<IDataControl> controls = new List<IDataControl>();
        /// <summary>The controls whose edit their field did not take, with the error shown on them.</summary>
        private readonly Dictionary<IDataControl, string> refused = new Dictionary<IDataControl, string>();
        private DataRecord entity;
        private IDataControl writing;
        private bool bound;
        private FieldKey dataKey;

        public VCLibDataForm()
        {
            errorProvider = new ErrorProvider(this);
        }

        public DataRecord Entity
        {
            get { return entity; }
            set
            {
                if (entity != null)
                    entity.PropertyChanged -= OnEntityChanged;
                entity = value;
                if (entity != null)
                    entity.PropertyChanged += OnEntityChanged;
                RefreshControls();
                if (bound && entity != null)
                    OnLoaded();
            }
        }

        /// <summary>Tells the form's changes (the edits of its bound controls, and <see cref="OnDataChanged"/>).</summary>
        protected readonly ChangeNotifier changeNotifier = new ChangeNotifier();

        public virtual event EventHandler DataChanged
        {
            add { changeNotifier.Changed += value; }
            remove { changeNotifier.Changed -= value; }
        }

        public event EventHandler DataSaved;

        /// <summary>The bound controls only show their fields.</summary>
        public bool ReadOnly { get; set; }
        /// <summary>How the form is shown, fetches and saves its data when it is nested in another (kept for the designer).</summary>
        public object DataSource { get; set; }
        public System.Data.IsolationLevel IsolationLevel { get; set; }
        public bool FetchOnLoad { get; set; }
        public bool EnableTransactions { get; set; }
        public bool Nested { get; set; }
        public bool IsEditing { get; set; }
        public bool ShowCaption { get; set; }
        public FormButtonKind FormButton { get; set; }

        public ImageList ToolbarImages { get; } = new ImageList();
        public ImageList ErrorImageList { get; } = new ImageList();
        public GEst.UI.FetchMode FetchMode { get; set; }
        /// <summary>The caption of the form's tab in the main window.</summary>
        public string TabText { get; set; }

        /// <summary>Called when the form shows its record, its controls bound.</summary>
        public virtual void OnLoaded()
        {
        }

        /// <summary>What the form reads of its record: the entity and the columns.</summary>
        public virtual FormSettingsData CreateQuery(SettingsContext context)
        {
            return new FormSettingsData(null) { EntityName = context.Record?.EntityName ?? entity?.DataName };
        }

        protected void OnDataChanged(object sender = null, EventArgs e = null)
        {
            changeNotifier.Raise(sender ?? this, e ?? EventArgs.Empty);
        }

        /// <summary>The binding hook: the form binds its controls and registers them here, once they exist.</summary>
        protected virtual void InitializeDataBindings()
        {
        }

        /// <summary>Takes a bound control into the form: it shows its field and its edits go to the field.</summary>
        protected internal void RegisterControl(Control control)
        {
            IDataControl data = (IDataControl)control;
            controls.Add(data);
            data.ValueEdited += delegate { WriteValue(data); };
            if (entity != null)
                ShowField(data);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (bound)
                return;
            bound = true;
            InitializeDataBindings();
            if (entity != null)
                OnLoaded();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && entity != null)
                entity.PropertyChanged -= OnEntityChanged;
            base.Dispose(disposing);
        }

        /// <summary>Fills every bound control from its field and shows the fields' errors.</summary>
        public void RefreshControls()
        {
            foreach (IDataControl c in controls)
                ShowField(c);
        }

        /// <summary>Takes the boxes' texts, runs the entity's checks for this form, adds the refused edits' errors and shows all.</summary>
        public LinkResult CheckData()
        {
            ValidateChildren();
            LinkResult result = entity.Check(new SettingEntity { FormName = Name });
            foreach (KeyValuePair<IDataControl, string> r in refused)
                result.AddError(entity, r.Key.DataKey, r.Value);
            foreach (IDataControl c in controls)
                errorProvider.SetError((Control)c, FieldOf(c)?.Error ?? "");
            return result;
        }

        FieldKey IDataControl.DataKey => dataKey;
        bool IDataControl.AllowEmpty => true;
        object IDataControl.EditedValue => entity;
        event EventHandler IDataControl.ValueEdited { add { } remove { } }
        void IDataControl.ShowValue(FieldValue field) => Entity = field?.Value as DataRecord;
        ErrorProvider HostForms.ErrorProviderHost.errorProvider => errorProvider;

        /// <summary>Binds the form, nested in another, to a link field of that form's record: it shows the linked record.</summary>
        public void Bind(FieldKey key)
        {
            dataKey = key;
        }

        private FieldValue FieldOf(IDataControl c)
        {
            return entity == null || c.DataKey == null ? null : entity.Fields[c.DataKey];
        }

        private void ShowField(IDataControl c)
        {
            FieldValue field = FieldOf(c);
            refused.Remove(c);
            if (ReadOnly)
                ((Control)c).Enabled = false;
            c.ShowValue(field);
            errorProvider.SetError((Control)c, field?.Error ?? "");
        }

        private void WriteValue(IDataControl c)
        {
            FieldValue field = FieldOf(c);
            if (field == null)
                return;
            string error = null;
            try
            {
                object value = c.EditedValue;
                if (DataRecord.IsEmptyValue(value) && !(c.AllowEmpty && field.AllowNull))
                    error = LinkResult.RequiredMessage;
                else
                {
                    writing = c;
                    field.Value = value;
                }
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                error = "Неверное значение";
            }
            finally
            {
                writing = null;
            }
            field.Error = error;
            refused.Remove(c);
            if (error != null)
                refused[c] = error;
            errorProvider.SetError((Control)c, error ?? "");
            if (error == null)
                OnDataChanged();
        }

        private void OnEntityChanged(object sender, PropertyChangedEventArgs e)
        {
            foreach (IDataControl c in controls)
                if (c != writing && c.DataKey != null && string.Equals(c.DataKey.Name, e.PropertyName, StringComparison.OrdinalIgnoreCase))
                    ShowField(c);
        }
    }

    /// <summary>Raises the changes of a form.</summary>
    public class ChangeNotifier
    {
        public event EventHandler Changed;

        public void Raise(object sender, EventArgs e) => Changed?.Invoke(sender, e);
    }

    public enum FormButtonKind
    {
        OkCancel,
        YesNoCancel
    }

    /// <summary>What a form's record is read for: the record.</summary>
    public class SettingsContext
    {
        public SettingsContext(ModuleDescriptor record)
        {
            Record = record;
        }

        public ModuleDescriptor Record { get; }
    }

    /// <summary>A control bound to one field of the form's entity.</summary>
    public interface IDataControl
    {
        /// <summary>The key of the field, set by the control's Bind.</summary>
        FieldKey DataKey { get; }
        /// <summary>Whether the control lets the user leave the value empty (the field must allow it too).</summary>
        bool AllowEmpty { get; }
        /// <summary>The value the user entered, as the field takes it (throws FormatException when it can't be read).</summary>
        object EditedValue { get; }
        /// <summary>Raised when the user changed the value.</summary>
        event EventHandler ValueEdited;
        /// <summary>Shows the field's value (null: no field).</summary>
        void ShowValue(FieldValue field);
    }
}

namespace HostForms
{
    /// <summary>A form that shows its controls' errors with an error provider.</summary>
    public interface ErrorProviderHost
    {
        System.Windows.Forms.ErrorProvider errorProvider { get; }
    }
}
