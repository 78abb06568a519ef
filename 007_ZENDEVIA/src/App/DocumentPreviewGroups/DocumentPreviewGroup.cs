/*
 * Models a preview group record that derives from DataEntity rather than DocumentItem and ties one
 * document and one specification setting to a collection of preview items. Three properties return
 * the field objects themselves, and two return and assign the fields' Value. Each property name
 * maps to a name literal repeated in a matching static FieldKey.
 */
using System;
using ORG.Entities;
using static VCLib.Expressions.Expression;
using App.DocumentPreviewGroups;

namespace App.DocumentPreviewGroups
{
    [Serializable]
    public class DocumentPreviewGroup : DataModel.DataEntity
    {
		public DocumentPreviewGroup() : base("ZENDEVIA.DOCUMENT_PREVIEW_GROUP") { }

		protected DocumentPreviewGroup(string DataName) : base(DataName) { }
		protected DocumentPreviewGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		/// <summary>
		/// Follows the ISerializable deserialization pattern, passing both arguments unchanged to
		/// the base.
		/// </summary>
		protected DocumentPreviewGroup(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) => new DocumentPreviewGroup(f, @as, by);
		protected override DataRecord CreateCopy() => new DocumentPreviewGroup(V.GetApartment(this));

		#region 下面实现DataItemList，如有变化，请在下面的函数添加代码
        /// <summary>
		/// ID
		/// </summary>
        public IdField  GroupId
        {
            // Returns the field object itself rather than its Value, and has no setter, so the ID
            // is read through IdField.
            get { return (IdField)this["DocumentPreviewGroupID"]; }
        }

        /// <summary>
		/// 验证结果
		/// </summary>
        public PropertyValue  ValidationResult
        {
            // Like GroupId, this returns the field object, so callers work with PropertyValue
            // directly instead of a plain value.
            get { return (PropertyValue)this["ValidationResult"]; }
        }

        /// <summary>
		/// 单据
		/// </summary>
        public Documents.Document  Document
        {
            // Reads and writes the field's Value; assigning a document replaces the reference held
            // in the "Document" field.
            get { return (Documents.Document)this["Document"].Value; }
            set { this["Document"].Value = value; }
        }

        /// <summary>
		/// 单据项目指定
		/// </summary>
        public DocumentSpecifications.DocumentSpecificationSetting  DocumentSpecificationSetting
        {
            get { return (DocumentSpecifications.DocumentSpecificationSetting)this["DocumentSpecificationSetting"].Value; }
            set { this["DocumentSpecificationSetting"].Value = value; }
        }

        /// <summary>
		/// 单据项目预览项目
		/// </summary>
        public AttachmentCollection DocumentPreviewItems
        {
            // The collection is the field object, so items are added to or removed from it rather
            // than the property being reassigned.
            get { return (AttachmentCollection)this["DocumentPreviewItems"]; }
        }

        public static readonly FieldKey GroupIdKey = new FieldKey("DocumentPreviewGroupID");
        public static readonly FieldKey ValidationResultKey = new FieldKey("ValidationResult");
        /// <summary>
        /// The key's name differs from the property's, but its string matches the "Document" field
        /// the Document property uses.
        /// </summary>
        public static readonly FieldKey DocumentGroupKey = new FieldKey("Document");
        public static readonly FieldKey SpecificationSettingKey = new FieldKey("DocumentSpecificationSetting");
        public static readonly FieldKey PreviewItemsKey = new FieldKey("DocumentPreviewItems");
		#endregion
	}
}
