using System;

namespace TypeRegistration
{
	public static class TypeRegistrar
	{
		public static void RegisterTypes(TypeRegistry registry)
		{
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(Actors.Actor).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_ADDRESS", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorAddresses.ActorAddress).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_ADDRESS_TYPE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorAddressType).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_CODE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorCode).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_CODE_TYPE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorCodeType).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_CONTACT", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorContact).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_CONTACT_TYPE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorContactType).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_DOCUMENT_TYPE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorDocumentType).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_NAME", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorName).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_RELATION", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorRelations.ActorRelation).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ACTOR_RELATION_TYPE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ActorRelations2.ActorRelationType).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.DICT_BASE", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(Dictionaries.DictBase).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.OKOPF", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(OkopfModels.Okopf).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ORGANIZATION", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(Organizations.Organization).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ORGANIZATION_FORM", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(OrganizationForms.OrganizationForm).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.ORGANIZATION_NAME", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(OrganizationNames.OrganizationName).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.PERSON", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(Person).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.PERSON_NAME", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(PersonName).TypeHandle));
			Shared.InstanceHolderFive.Register(registry, "ORG.SERVICE_LOCATION", Shared.TypeHandleHolder.GetTypeFromHandle(typeof(ServiceLocation).TypeHandle));
		}
	}
}

namespace Dictionaries
{
	[Serializable]
	public class DictBase : EntityBases.EntityBase
	{
		public DictBase() : base("ORG.DICT_BASE")
		{
		}

		protected DictBase(string DataName) : base(DataName)
		{
		}

		protected DictBase(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected DictBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		public static readonly ColumnDescriptor DictBaseIdField = new ColumnDescriptor("DictBaseID");
		public static readonly ColumnDescriptor CodeField = new ColumnDescriptor("Code");
		public static readonly ColumnDescriptor NameField = new ColumnDescriptor("Name");
		public static readonly ColumnDescriptor DateBeginField = new ColumnDescriptor("DateBegin");
		public static readonly ColumnDescriptor DateEndField = new ColumnDescriptor("DateEnd");
		public static readonly ColumnDescriptor ShortNameField = new ColumnDescriptor("ShortName");

		public ActorRelationIdType DictBaseId()
		{
			return (ActorRelationIdType)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "DictBaseID");
		}

		public NameValue Code()
		{
			return (NameValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "Code");
		}

		public NameValue Name()
		{
			return (NameValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "Name");
		}

		public DateValue DateBegin()
		{
			return (DateValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "DateBegin");
		}

		public DateValue DateEnd()
		{
			return (DateValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "DateEnd");
		}

		public NameValue ShortName()
		{
			return (NameValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "ShortName");
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new DictBase(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new DictBase(Shared.InstanceHolderThree.GetDataName(this));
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

		public static readonly ColumnDescriptor ConditionField = new ColumnDescriptor("Condition");

		public NameValue Condition()
		{
			return (NameValue)Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "Condition");
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new ActorRelationType(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new ActorRelationType(Shared.InstanceHolderThree.GetDataName(this));
		}
	}
}

namespace OkopfModels
{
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
			return new Okopf(Shared.InstanceHolderThree.GetDataName(this));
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

		public OkopfModels.Okopf OkopfValue()
		{
			return (OkopfModels.Okopf)Shared.InstanceHolderSix.GetEntity(Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "Okopf"));
		}

		public void SetOkopfValue(OkopfModels.Okopf value)
		{
			Shared.InstanceHolderTwo.SetEntity(Shared.SingletonHolder.GetItem(Shared.InstanceHolderOne.GetFields(this), "Okopf"), value);
		}

		protected override EntityBase CreateInstance(Database database, Partition partition, object pkValue)
		{
			return new OrganizationForm(database, partition, pkValue);
		}

		protected override EntityBase CreateCopy()
		{
			return new OrganizationForm(Shared.InstanceHolderThree.GetDataName(this));
		}
	}
}

namespace EntityBases
{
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
