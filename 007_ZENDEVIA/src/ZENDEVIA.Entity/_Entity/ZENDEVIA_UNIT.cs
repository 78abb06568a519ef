/*
 * Maps the "ZENDEVIA.UNIT" data object to a serializable entity whose getters fetch the record's
 * value set from Dispatcher and pick one column by name. Both factory overrides construct
 * UnitRecord, so records they create stay of this type.
 */
using Units;
using System;
using System.Runtime.Serialization;
using App.Support;
using VCLib.Entities;
using VCLib.Expressions;

namespace Units{
[System.Serializable]
	public class UnitRecord : DataModel.DataEntity
	{
		/// <summary>
		/// Fixes the data name, so every record built this way addresses the unit object.
		/// </summary>
		public UnitRecord() : base("ZENDEVIA.UNIT") { }
		protected UnitRecord(string DataName):base(DataName){}
		protected UnitRecord(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od,apartment,pkValue) { }
		protected UnitRecord(SerializationInfo info, StreamingContext context) : base(info,context) { }

		protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object key)
		{
			return new UnitRecord(definition, session, key);
		}

		protected override DataRecord CreateCopy()
		{
			// Only this record's data name is passed on, through the name constructor.
			return new UnitRecord(Wrapper.GetDataName(this));
		}

		#region PropCT

#region UnitID
		public static readonly FieldKey UnitIdColumn = new FieldKey("UnitID");
		 public IdField GetUnitId()
		{
			// The explicit cast throws InvalidCastException if the stored value has another type,
			// and the literal must match UnitIdColumn's name.
			return (IdField)Registry.GetValue(Dispatcher.GetValues(this), "UnitID");
		}
#endregion
#region Name
		public static readonly FieldKey NameColumn = new FieldKey("Name");
		 public PropertyValue GetName()
		{
			return (PropertyValue)Registry.GetValue(Dispatcher.GetValues(this), "Name");
		}
#endregion
#region BasicUnit
		public static readonly FieldKey BasicUnitColumn = new FieldKey("BasicUnit");
		 public CodeValue GetBasicUnit()
		{
			return (CodeValue)Registry.GetValue(Dispatcher.GetValues(this), "BasicUnit");
		}
#endregion
#region UnitType
		public static readonly FieldKey UnitTypeColumn = new FieldKey("UnitType");
		 public CodeValue GetUnitType()
		{
			return (CodeValue)Registry.GetValue(Dispatcher.GetValues(this), "UnitType");
		}
#endregion
#region ValueType
		public static readonly FieldKey ValueTypeColumn = new FieldKey("ValueType");
#endregion
        #endregion
    }
}
