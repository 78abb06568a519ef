/*
 * A data-entry form that binds five input controls (code, name, short name, begin and end dates)
 * to the matching fields of a ControlProperty entity and registers each control with the base
 * form.
 */
using App.BaseForms;

namespace ORG.Client
{
    public partial class DictBaseForm : DataFormBase
    {
        /// <summary>
        /// The direct cast throws if Entity holds another type; a null Entity yields null.
        /// </summary>
        private ControlProperty CurrentItem
        {
            get { return (ControlProperty)Entity; }
        }

        public DictBaseForm()
        {
            InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            // Each control is bound to its field before being registered.
            CodeDbcTextBox.Bind(ControlProperty.CodeField);
            RegisterControl(CodeDbcTextBox);
            NameDbcTextBox.Bind(ControlProperty.NameField);
            RegisterControl(NameDbcTextBox);
            DateBeginVCLibDateBox.Bind(ControlProperty.DateBeginField);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(ControlProperty.DateEndField);
            RegisterControl(DateEndVCLibDateBox);
            ShortNameDbcTextBox.Bind(ControlProperty.ShortNameField);
            RegisterControl(ShortNameDbcTextBox);
        }
    }
}
