/*
 * Defines two entities, Person for data name ORG.PERSON built on Actor, and PersonName for
 * ORG.PERSON_NAME built on ActorName. A Person points to one current PersonName through the Value
 * of its ActualPersonName field and exposes a collection field, PersonNames, for its name records.
 * PersonName adds first, last and middle name columns as NameValue fields. Both classes override
 * the factories so base loading and copying return these concrete types.
 */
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
            return new Person(this.DataName);
        }

        public PersonName ActualPersonName
        {
            get
            {
                // Unlike the NameValue columns, this one holds a referenced entity, so the getter
                // reads and casts the field's Value. A Value of another type throws
                // InvalidCastException.
                return (PersonName) this.Fields["ActualPersonName"].Value;
            }

            set
            {
                // Writes through the field's Value, so the field object registered in Fields stays
                // the same and only what it refers to changes.
                this.Fields["ActualPersonName"].Value = value;
            }

        }

        public static readonly ColumnDescriptor ActualPersonNameProperty = new ColumnDescriptor("ActualPersonName");

        public EntityCollection PersonNames
        {
            get
            {
                // Returns the collection field itself with no setter, so callers add or remove
                // names on that object directly.
                return (EntityCollection) this.Fields["PersonNames"];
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
            // Lets base-class loading return PersonName for this data name instead of a base type
            // without the name columns.
            return new PersonName(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new PersonName(this.DataName);
        }

        public NameValue FirstName
        {
            get
            {
                return (NameValue) this.Fields["FirstName"];
            }
        }

        public static readonly ColumnDescriptor FirstNameProperty = new ColumnDescriptor("FirstName");

        public NameValue LastName
        {
            get
            {
                return (NameValue) this.Fields["LastName"];
            }
        }

        public static readonly ColumnDescriptor LastNameProperty = new ColumnDescriptor("LastName");

        public NameValue Middlename
        {
            get
            {
                // The key is spelled Middlename with a lower-case n, and it must match
                // MiddlenameProperty exactly.
                return (NameValue) this.Fields["Middlename"];
            }
        }

        public static readonly ColumnDescriptor MiddlenameProperty = new ColumnDescriptor("Middlename");
    }
}
