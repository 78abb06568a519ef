/*
 * Models a document item whose one extra field holds a single indicator value, stored under
 * "ActorIndicatorValue". The constructors pass their arguments to DocumentItem, and the overrides
 * make the base create and copy this type.
 */
using System;
using ORG.Entities;
using static VCLib.Expressions.Expression;
using App.ActorIndicators;

namespace App.ActorIndicators
{
    [Serializable]
    public class ActorIndicator : DocumentItems.DocumentItem
    {
		public ActorIndicator() : base("ZENDEVIA.DOCUMENT_ITEM_INDICATOR") { }

		protected ActorIndicator(string DataName) : base(DataName) { }
		protected ActorIndicator(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorIndicator(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) => new ActorIndicator(f, @as, by);
		/// <summary>
		/// No field values are assigned here; the new record is built through the one-argument
		/// constructor.
		/// </summary>
		protected override DataRecord CreateCopy() => new ActorIndicator(V.GetApartment(this));

		#region 下面实现DataItemList，如有变化，请在下面的函数添加代码
        /// <summary>
		/// 获取单据指示值
		/// </summary>
        public App.ActorIndicators2.ActorIndicatorValue  IndicatorValue
        {
            // The value type comes from App.ActorIndicators2, not this file's namespace, and a
            // stored value of another type throws InvalidCastException on read.
            get { return (App.ActorIndicators2.ActorIndicatorValue)this["ActorIndicatorValue"].Value; }
            set { this["ActorIndicatorValue"].Value = value; }
        }

        /// <summary>
        /// Must keep the same name string as the property's indexer.
        /// </summary>
        public static readonly FieldKey IndicatorValueKey = new FieldKey("ActorIndicatorValue");
		#endregion
	}
}
