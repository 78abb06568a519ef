/*
 * Models a document item whose one extra field holds an indicator value group, stored under the
 * field name "ActorIndicatorValueGroup". Each constructor passes its arguments to DocumentItem,
 * and the two overrides make the base's factories build this type.
 */
using System;
using ORG.Entities;
using static VCLib.Expressions.Expression;
using App.ActorIndicatorGroups;

namespace App.ActorIndicatorGroups
{
    [Serializable]
    public class ActorIndicatorGroup : DocumentItems.DocumentItem
    {
		public ActorIndicatorGroup() : base("ZENDEVIA.DOCUMENT_ITEM_INDICATOR_GROUP") { }

		protected ActorIndicatorGroup(string DataName) : base(DataName) { }
		protected ActorIndicatorGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorIndicatorGroup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) => new ActorIndicatorGroup(f, @as, by);
		protected override DataRecord CreateCopy() => new ActorIndicatorGroup(V.GetApartment(this));

		#region 下面实现DataItemList，如有变化，请在下面的函数添加代码
        /// <summary>
		/// 获取单据指示值组 <会员或会员权限组:对单据指定明细项目、明细项目组或指标项目类型、指标项目类型组的指示值>
		/// </summary>
        public Indicators.ValueGroup.ActorIndicatorValueGroup  IndicatorValueGroup
        {
            // The stored Value is cast directly, so a null reads back as null, while a value of
            // any other type throws InvalidCastException.
            get { return (Indicators.ValueGroup.ActorIndicatorValueGroup)this["ActorIndicatorValueGroup"].Value; }
            set { this["ActorIndicatorValueGroup"].Value = value; }
        }

        /// <summary>
        /// Uses the same name literal as the property, so renaming the field means changing both
        /// strings.
        /// </summary>
        public static readonly FieldKey IndicatorValueGroupKey = new FieldKey("ActorIndicatorValueGroup");
		#endregion
	}
}
