using App.BaseForms;

namespace DictionaryForms
{
    public partial class DictionaryEditForm : DataFormBase
    {
        private ControlProperty CurrentItem
        {
            get { return (ControlProperty)DataItem; }
        }

        public DictionaryEditForm()
        {
            InitializeComponent();
        }

        protected override void InitDataBindings()
        {
            CodeDbcTextBox.DataProperty = ControlProperty.CodeProperty;
            RegisterControl(CodeDbcTextBox);
            NameDbcTextBox.DataProperty = ControlProperty.NameProperty;
            RegisterControl(NameDbcTextBox);
            DateBeginVCLibDateBox.DataProperty = ControlProperty.DateBeginProperty;
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.DataProperty = ControlProperty.DateEndProperty;
            RegisterControl(DateEndVCLibDateBox);
            ShortNameDbcTextBox.DataProperty = ControlProperty.ShortNameProperty;
            RegisterControl(ShortNameDbcTextBox);
        }
    }
}
