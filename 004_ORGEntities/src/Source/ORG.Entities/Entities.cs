/*
 * Maps string data names to entity classes and defines the dictionary-style entities those names
 * point to, all built on a shared EntityBase over DataEntity. Each entity's public parameterless
 * constructor passes the same name it is registered under, such as "ORG.OKOPF" for Okopf, so a
 * registry lookup and a direct construction agree on the DataName. Each entity exposes typed
 * accessors that cast values out of the inherited Fields collection by column name. Each entity
 * also overrides two factory methods so base-class code can create an instance of the right
 * subclass, either loaded from a database and partition by primary key or empty with the same
 * DataName.
 */
using System;

namespace TypeRegistration
{
	public static class TypeRegistrar
	{
		/// <summary>
		/// Registers each data name with its CLR type on the given registry. Each key must match
		/// the string the type's public constructor passes to its base, or a registry lookup and a
		/// constructed entity would disagree on the DataName.
		/// </summary>
		public static void RegisterTypes(TypeRegistry registry)
		{
			registry.Register("ORG.ACTOR", typeof(Actors.Actor));
			registry.Register("ORG.ACTOR_ADDRESS", typeof(ActorAddresses.ActorAddress));
			registry.Register("ORG.ACTOR_ADDRESS_TYPE", typeof(ActorAddressType));
			registry.Register("ORG.ACTOR_CODE", typeof(ActorCode));
			registry.Register("ORG.ACTOR_CODE_TYPE", typeof(ActorCodeType));
			registry.Register("ORG.ACTOR_CONTACT", typeof(ActorContact));
			registry.Register("ORG.ACTOR_CONTACT_TYPE", typeof(ActorContactType));
			registry.Register("ORG.ACTOR_DOCUMENT_TYPE", typeof(ActorDocumentType));
			registry.Register("ORG.ACTOR_NAME", typeof(ActorName));
			registry.Register("ORG.ACTOR_RELATION", typeof(ActorRelations.ActorRelation));
			registry.Register("ORG.ACTOR_RELATION_TYPE", typeof(ActorRelations2.ActorRelationType));
			// DictBase has its own key even though it also serves as the base class of
			// ActorRelationType, Okopf and OrganizationForm.
			registry.Register("ORG.DICT_BASE", typeof(Dictionaries.DictBase));
			registry.Register("ORG.OKOPF", typeof(OkopfModels.Okopf));
			registry.Register("ORG.ORGANIZATION", typeof(Organizations.Organization));
			registry.Register("ORG.ORGANIZATION_FORM", typeof(OrganizationForms.OrganizationForm));
			registry.Register("ORG.ORGANIZATION_NAME", typeof(OrganizationNames.OrganizationName));
			registry.Register("ORG.PERSON", typeof(Person));
			registry.Register("ORG.PERSON_NAME", typeof(PersonName));
			registry.Register("ORG.SERVICE_LOCATION", typeof(ServiceLocation));
		}
	}
}

namespace Dictionaries
{
	/// <summary>
	/// Shared base for dictionary entries with a code, a name, a short name and a begin and end
	/// date; subclasses add their own columns on top of these.
	/// </summary>
	[Serializable]
	public class DictBase : EntityBases.EntityBase
	{
		public DictBase() : base("ORG.DICT_BASE")
		{
		}

		/// <summary>
		/// Lets a subclass pass its own data name, so an Okopf reports "ORG.OKOPF" rather than
		/// "ORG.DICT_BASE".
		/// </summary>
		protected DictBase(string DataName) : base(DataName)
		{
		}

		/// <summary>
		/// Used by CreateInstance to build an entity bound to a database, a partition and a primary
		/// key value.
		/// </summary>
		protected DictBase(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Serialization constructor, needed alongside [Serializable] so the serialization
		/// machinery can rebuild the object through the base chain.
		/// </summary>
		protected DictBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// These column names repeat the string keys used by the accessors below, so renaming one
		/// means renaming the matching Fields lookup too.
		/// </summary>
		public static readonly ColumnDescriptor DictBaseIdField = new ColumnDescriptor("DictBaseID");
		public static readonly ColumnDescriptor CodeField = new ColumnDescriptor("Code");
		public static readonly ColumnDescriptor NameField = new ColumnDescriptor("Name");
		public static readonly ColumnDescriptor DateBeginField = new ColumnDescriptor("DateBegin");
		public static readonly ColumnDescriptor DateEndField = new ColumnDescriptor("DateEnd");
		public static readonly ColumnDescriptor ShortNameField = new ColumnDescriptor("ShortName");

		/// <summary>
		/// Returns the field object itself, cast to ActorRelationIdType; an explicit cast like this
		/// throws InvalidCastException if the stored field is of another type.
		/// </summary>
		public ActorRelationIdType DictBaseId()
		{
			return (ActorRelationIdType)this.Fields["DictBaseID"];
		}

		public NameValue Code()
		{
			return (NameValue)this.Fields["Code"];
		}

		public NameValue Name()
		{
			return (NameValue)this.Fields["Name"];
		}

		public DateValue DateBegin()
		{
			return (DateValue)this.Fields["DateBegin"];
		}

		public DateValue DateEnd()
		{
			return (DateValue)this.Fields["DateEnd"];
		}

		public NameValue ShortName()
		{
			return (NameValue)this.Fields["ShortName"];
		}

		/// <summary>
		/// Every subclass overrides this so base-class loading code gets an instance of the
		/// concrete type rather than a DictBase.
		/// </summary>
		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new DictBase(database, partition, pkValue);
		}

		/// <summary>
		/// Builds a fresh instance with only the same DataName; no field values are passed through
		/// this constructor.
		/// </summary>
		protected override EntityBase CreateCopy()
		{
			return new DictBase(this.DataName);
		}
	}
}

namespace ActorRelations2
{
	[Serializable]
	public class ActorRelationType : Dictionaries.DictBase
	{
		public ActorRelationType() : base("ORG.ACTOR_RELATION_TYPE")
		{
		}

		protected ActorRelationType(string DataName) : base(DataName)
		{
		}

		protected ActorRelationType(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected ActorRelationType(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Adds one column to the inherited DictBase columns; Condition() reads it with the same
		/// "Condition" key.
		/// </summary>
		public static readonly ColumnDescriptor ConditionField = new ColumnDescriptor("Condition");

		public NameValue Condition()
		{
			return (NameValue)this.Fields["Condition"];
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new ActorRelationType(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new ActorRelationType(this.DataName);
		}
	}
}

namespace OkopfModels
{
	/// <summary>
	/// Adds no columns of its own and only narrows the data name to "ORG.OKOPF", so all its data
	/// comes from the DictBase accessors.
	/// </summary>
	[Serializable]
	public class Okopf : Dictionaries.DictBase
	{
		public Okopf() : base("ORG.OKOPF")
		{
		}

		protected Okopf(string DataName) : base(DataName)
		{
		}

		protected Okopf(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected Okopf(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new Okopf(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new Okopf(this.DataName);
		}
	}
}

namespace OrganizationForms
{
	[Serializable]
	public class OrganizationForm : Dictionaries.DictBase
	{
		public OrganizationForm() : base("ORG.ORGANIZATION_FORM")
		{
		}

		protected OrganizationForm(string DataName) : base(DataName)
		{
		}

		protected OrganizationForm(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected OrganizationForm(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public static readonly ColumnDescriptor OkopfField = new ColumnDescriptor("Okopf");

		/// <summary>
		/// Unlike the DictBase accessors, this reads the field's Value and casts it to an Okopf
		/// entity, so the column holds a reference to another entity.
		/// </summary>
		public OkopfModels.Okopf OkopfValue()
		{
			return (OkopfModels.Okopf)this.Fields["Okopf"].Value;
		}

		/// <summary>
		/// Writes through the same Value property that OkopfValue reads, so a set followed by a get
		/// returns the same Okopf.
		/// </summary>
		public void SetOkopfValue(OkopfModels.Okopf value)
		{
			this.Fields["Okopf"].Value = value;
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new OrganizationForm(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new OrganizationForm(this.DataName);
		}
	}
}

namespace EntityBases
{
	/// <summary>
	/// Has only protected constructors, so it is created only through subclasses; the three
	/// overloads mirror the DataEntity constructors for a new, a loaded and a deserialized entity.
	/// </summary>
	[Serializable]
	public class EntityBase : DataEntity
	{
		protected EntityBase(string DataName) : base(DataName)
		{
		}

		protected EntityBase(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected EntityBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
