/*
 * Models a link record, derived from DataEntity, that pairs one document item with one preview
 * item. Its ID is exposed as the field object, while both references are read and written through
 * the fields' Value. Each property's name literal is repeated in a matching static FieldKey.
 */
using System;
using ORG.Entities;
using static VCLib.Expressions.Expression;
using App.DocumentPreviewLinks;

namespace App.DocumentPreviewLinks
{
    [Serializable]
    public class DocumentPreviewLink : DataModel.DataEntity
    {
		public DocumentPreviewLink() : base("ZENDEVIA.DOCUMENT_ITEM_PREVIEW_LINK") { }

		protected DocumentPreviewLink(string DataName) : base(DataName) { }
		protected DocumentPreviewLink(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected DocumentPreviewLink(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Returning this type makes records that the base creates from a definition, session and
		/// key come back as links.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) => new DocumentPreviewLink(f, @as, by);
		protected override DataRecord CreateCopy() => new DocumentPreviewLink(V.GetApartment(this));

		#region 下面实现DataItemList，如有变化，请在下面的函数添加代码
        /// <summary>
		/// ID
		/// </summary>
        public IdField  LinkId
        {
            // Returns the IdField object itself, so the ID has no setter here.
            get { return (IdField)this["DocumentItemPreviewLinkID"]; }
        }

        /// <summary>
		/// 单据项目
		/// </summary>
        public DocumentItems.DocumentItem  Document
        {
            // Although named Document, this property reads and writes the "DocumentItem" field and
            // holds a DocumentItem, not a Document.
            get { return (DocumentItems.DocumentItem)this["DocumentItem"].Value; }
            set { this["DocumentItem"].Value = value; }
        }

        /// <summary>
		/// 单据预览项目
		/// </summary>
        public DocumentPreviewModel.DocumentPreviewItem  DocumentPreviewItem
        {
            // A stored value of any type other than DocumentPreviewItem throws
            // InvalidCastException on read; null passes through.
            get { return (DocumentPreviewModel.DocumentPreviewItem)this["DocumentPreviewItem"].Value; }
            set { this["DocumentPreviewItem"].Value = value; }
        }

        public static readonly FieldKey LinkIdKey = new FieldKey("DocumentItemPreviewLinkID");
        /// <summary>
        /// The key is named DocumentKey, but its string is "DocumentItem", the same field the
        /// Document property accesses.
        /// </summary>
        public static readonly FieldKey DocumentKey = new FieldKey("DocumentItem");
        public static readonly FieldKey DocumentPreviewItemKey = new FieldKey("DocumentPreviewItem");
		#endregion
	}
}
