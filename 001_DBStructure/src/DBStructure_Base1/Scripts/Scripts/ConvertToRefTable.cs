/*
 * Maps a ConvertToRefTable XML element, carrying a Name attribute and a Column child, to and from
 * this schema object, and compares two such objects by name and column.
 */
using System.Xml;

namespace RefTableTransforms
{
	public class ConvertToRefTableOperation : Metadata.Core.SchemaObject
	{
		/// <summary>
		/// Field to refer on in referencing table
		/// </summary>
		public ColumnSchema.ColumnDefinition Column;

		public static ConvertToRefTableOperation FromXml(XmlNode f)
		{
			if (f == null)
				return null;

			// A node with any other element name yields null instead of an exception.
			if (Slots.ShiftSlots
				.AreDifferent(Slots.ConditionSlots.GetNodeName(f), "ConvertToRefTable"))
				return null;

			var s = new ConvertToRefTableOperation();
			s.Name2 = Slots.TargetSlot
				.GetAttribute(f, "Name");

			var s1 = Slots.GateSlot.ParseColumn(Slots.SortKeySlot
				.GetChildNode(f, "Column"));

			// If ParseColumn returns null, Column keeps its default of null.
			if (s1 != null)
				s.Column = s1;

			return s;
		}

		public override string GetElementName()
		{
			return "ConvertToRefTable";
		}

		public override XmlNode ToXml(XmlDocument f)
		{
			var s = Slots.WeightSlot.CreateElement(f, "ConvertToRefTable");
			Slots.FlagSlots
				.SetAttribute(s, "Name", Name2);
			Slots.MonitorSlot
				.AppendChild(s,
					Slots.TypeSlot
						.ToXmlNode(Column, f));
			return s;
		}

		public override bool MatchesSchemaObject(Metadata.Core.SchemaObject f)
		{
			// The direct cast means f must be a ConvertToRefTableOperation; any other SchemaObject
			// throws InvalidCastException.
			var s = (ConvertToRefTableOperation) f;
			if (Slots.ShiftSlots
				.AreEqual(Name2, s.Name2) &&
				Slots.TraceSlot.ObjectsEqual(Column, s.Column))
			{
				return true;
			}
			return false;
		}
	}
}
