/*
 * Edits an employee assignment by binding a document link, staff position, person and begin and
 * end dates to Employee fields. Each control is bound and then registered with the base form; the
 * controls must exist before InitializeDataBindings runs.
 */
using App.Components;
using BindingKey = App.Personnel.Employee;

namespace EmployeeAssignment
{
    public partial class EmployeeAssignmentForm : StaffPositionFormBase
    {
        /// <summary>
        /// Stays null unless something assigns it, so Dispose checks it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EmployeeAssignmentForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            // Each control is bound to its field before RegisterControl passes it to the base
            // form.
            DocumentVCLibLinkBox.Bind(BindingKey.F_Document);
            this.RegisterControl(DocumentVCLibLinkBox);

            StaffPositionVCLibLinkBox.Bind(BindingKey.F_StaffPosition);
            this.RegisterControl(StaffPositionVCLibLinkBox);

            PersonVCLibLinkBox.Bind(BindingKey.F_Person);
            this.RegisterControl(PersonVCLibLinkBox);

            DateBeginVCLibDateBox.Bind(BindingKey.F_DateBegin);
            this.RegisterControl(DateBeginVCLibDateBox);

            DateEndVCLibDateBox.Bind(BindingKey.F_DateEnd);
            this.RegisterControl(DateEndVCLibDateBox);
        }

        /// <summary>
        /// Освобождает управляемые ресурсы, занятые формой.
        /// </summary>
        /// <param name="disposing">Истина, если управляемыей ресурс должен быть удален; иначе, ложь.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not on a finalizer
            // pass.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
