/*
 * Models a document item that carries one NameValue in the field "ActorName", built through the
 * same constructor and factory pattern as the other DocumentItem subclasses.
 */
using System;
using ORG.Entities;
using static VCLib.Expressions.Expression;
using App.ActorNames;

namespace App.ActorNames
{
    [Serializable]
    public class ActorName : DocumentItems.DocumentItem
    {
		public ActorName() : base("ZENDEVIA.DOCUMENT_ITEM_NAME") { }

		protected ActorName(string DataName) : base(DataName) { }
		protected ActorName(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Returning ActorName here makes records that the base creates from a definition, session
		/// and key come back as this type.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) => new ActorName(f, @as, by);
		protected override DataRecord CreateCopy() => new ActorName(V.GetApartment(this));

		#region 下面实现DataItemList，如有变化，请在下面的函数添加代码
        /// <summary>
		/// 获取单据项目 <会员或会员权限组:对单据指定明细项目、明细项目组或指标项目类型、指标项目类型组的指示>
		/// </summary>
        public NameValue  Name
        {
            // Casts the stored Value, so a null reads back as null and any other type throws.
            get { return (NameValue)this["ActorName"].Value; }
            set { this["ActorName"].Value = value; }
        }

        public static readonly FieldKey NameKey = new FieldKey("ActorName");
		#endregion
	}
}
