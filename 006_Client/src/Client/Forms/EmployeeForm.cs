using App.Components;
using Binding;

namespace EmployeeAssignment
{
    public partial class EmployeeAssignmentForm : StaffPositionFormBase
    {
        private System.ComponentModel.IContainer components = null;

        public EmployeeAssignmentForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            DocumentVCLibLinkBox.Bind(BindingKey.DocumentLink);
            this.RegisterBoundControl(DocumentVCLibLinkBox);

            StaffPositionVCLibLinkBox.Bind(BindingKey.StaffPositionLink);
            this.RegisterBoundControl(StaffPositionVCLibLinkBox);

            PersonVCLibLinkBox.Bind(BindingKey.PersonLink);
            this.RegisterBoundControl(PersonVCLibLinkBox);

            DateBeginVCLibDateBox.Bind(BindingKey.DateBegin);
            this.RegisterBoundControl(DateBeginVCLibDateBox);

            DateEndVCLibDateBox.Bind(BindingKey.DateEnd);
            this.RegisterBoundControl(DateEndVCLibDateBox);
        }

        /// <summary>
        /// Освобождает управляемые ресурсы, занятые формой.
        /// </summary>
        /// <param name="disposing">Истина, если управляемыей ресурс должен быть удален; иначе, ложь.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
