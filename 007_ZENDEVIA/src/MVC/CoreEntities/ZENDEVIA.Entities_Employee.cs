/*
 * Document item subtype with its own data name that links an App.Personnel.Employee through an
 * Employee field. Its getter and setter use the inherited name-based field lookup. Its factory
 * overrides make records the base creates or copies stay DocumentItemEmployee.
 */
using System;

namespace DocumentItemEmployees
{
    [Serializable]
    public class DocumentItemEmployee : DocumentItems.DocumentItem
    {
        public DocumentItemEmployee()
            : base("ZENDEVIA.DOCUMENT_ITEM_EMPLOYEE")
        {
        }

        protected DocumentItemEmployee(string DataName)
            : base(DataName)
        {
        }

        protected DocumentItemEmployee(ObjectDefinition od, SessionContext apartment, object pkValue)
            : base(od, apartment, pkValue)
        {
        }

        protected DocumentItemEmployee(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        override protected DataRecord CreateInstance(ObjectDefinition of, SessionContext botAid, object aBefore)
        {
            return new DocumentItemEmployee(of, botAid, aBefore);
        }

        /// <summary>
        /// Passes only the data name from Wrapper.GetDataName to the protected constructor. The
        /// copy therefore keeps this record's name rather than the default from the public
        /// constructor.
        /// </summary>
        override protected DataRecord CreateCopy()
        {
            return new DocumentItemEmployee(App.Support.Wrapper.GetDataName(this));
        }

        public App.Personnel.Employee GetEmployee()
        {
            return (App.Personnel.Employee)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Employee"));
        }

        public void SetEmployee(App.Personnel.Employee value)
        {
            App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Employee"), value);
        }

        #region Property to SQL Ref
        /// <summary>
        /// Same name string that GetEmployee and SetEmployee use.
        /// </summary>
        public static readonly FieldKey EmployeeProperty = new FieldKey("Employee");
        #endregion
    }

}
