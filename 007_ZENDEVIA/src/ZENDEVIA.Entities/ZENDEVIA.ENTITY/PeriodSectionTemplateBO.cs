/*
 * Defines a serializable entity tied to "ZENDEVIA.PERIOD_SECTION_TEMPLATE" with an id, a
 * SectionIndex count, a Code and a Name. Every accessor looks up its field by string key in this
 * record's field set and returns the typed field object itself, with no setters or value reads.
 * Static FieldKey members repeat the same keys.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;

namespace PeriodSectionData {
	[Serializable()]
	public class PeriodSectionTemplate : DataEntity {
		public PeriodSectionTemplate() : base("ZENDEVIA.PERIOD_SECTION_TEMPLATE") { }
		protected PeriodSectionTemplate(string DataName) : base(DataName) { }
		protected PeriodSectionTemplate(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected PeriodSectionTemplate(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) { return new PeriodSectionTemplate(od, apartment, pkValue); }
		/// <summary>
		/// Passes only the data name reported by Wrapper, so a subclass's own name is kept.
		/// </summary>
		protected override DataRecord CreateCopy() { return new PeriodSectionTemplate(Wrapper.GetDataName(this)); }

		public IdField PeriodSectionTemplateId() {
			return (IdField)Registry.GetField(Dispatcher.GetFields(this), "PeriodSectionTemplateID");
		}

		/// <summary>
		/// Returns the CountValue field object rather than a number, so callers read or change the
		/// index through that object.
		/// </summary>
		public CountValue SectionIndex() {
			return (CountValue)Registry.GetField(Dispatcher.GetFields(this), "SectionIndex");
		}

		public PropertyValue Code() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Code");
		}

		public PropertyValue Name() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Name");
		}

		/// <summary>
		/// Each key string equals the one its accessor passes to Registry.GetField, so renaming a
		/// field needs both changed.
		/// </summary>
		public static readonly FieldKey PeriodSectionTemplateIdColumn = new FieldKey("PeriodSectionTemplateID");
		public static readonly FieldKey SectionIndexColumn = new FieldKey("SectionIndex");
		public static readonly FieldKey CodeColumn = new FieldKey("Code");
		public static readonly FieldKey NameColumn = new FieldKey("Name");
	}
}
