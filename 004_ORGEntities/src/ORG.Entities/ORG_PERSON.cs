using System;

using PersonNames;

namespace Persons
{
    [Serializable]
    public class Person : Actors.Actor
    {
        public Person() : base("ORG.PERSON")
        {
        }

        protected Person(string DataName) : base(DataName)
        {
        }

        protected Person(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected Person(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new Person(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new Person(Shared.InstanceHolderThree.GetDataName(this));
        }

        public PersonName ActualPersonName
        {
            get
            {
                return (PersonName) Shared.InstanceHolderSix.GetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActualPersonName"));
            }

            set
            {
                Shared.InstanceHolderTwo.SetValue(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActualPersonName"), value);
            }

        }

        public static readonly ColumnDescriptor ActualPersonNameProperty = new ColumnDescriptor("ActualPersonName");

        public EntityCollection PersonNames
        {
            get
            {
                return (EntityCollection) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "PersonNames");
            }
        }

        public static readonly ColumnDescriptor PersonNamesProperty = new ColumnDescriptor("PersonNames");
    }
}


namespace PersonNames
{
    [Serializable]
    public class PersonName : ActorName
    {
        public PersonName() : base("ORG.PERSON_NAME")
        {
        }

        protected PersonName(string DataName) : base(DataName)
        {
        }

        protected PersonName(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected PersonName(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new PersonName(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new PersonName(Shared.InstanceHolderThree.GetDataName(this));
        }

        public NameValue FirstName
        {
            get
            {
                return (NameValue) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "FirstName");
            }
        }

        public static readonly ColumnDescriptor FirstNameProperty = new ColumnDescriptor("FirstName");

        public NameValue LastName
        {
            get
            {
                return (NameValue) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "LastName");
            }
        }

        public static readonly ColumnDescriptor LastNameProperty = new ColumnDescriptor("LastName");

        public NameValue Middlename
        {
            get
            {
                return (NameValue) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Middlename");
            }
        }

        public static readonly ColumnDescriptor MiddlenameProperty = new ColumnDescriptor("Middlename");
    }
}
