/*
 * Defines a data entity bound by default to the data name
 * "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING". Static field keys name its fields. Each property
 * getter fetches the item of that name from Registry.GetItem(Dispatcher.GetValues(this), name) and
 * casts it. Reference properties go one step further, reading through Finder.GetValue and writing
 * through Recorder.SetValue. Both validation overrides run the base validation first and then
 * attach handling for the specification setting items.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;

namespace DocumentSpecifications
{
    [Serializable()]
    public class DocumentSpecificationSetting : DataModel.DataEntity
    {

        /// <summary>
        /// These key names match the string literals used by the property getters below. The
        /// getters use the literals, not these keys, so renaming a field means changing both
        /// places.
        /// </summary>
        public static readonly FieldKey DocumentSpecificationSettingIdKey = new FieldKey("DocumentSpecificationSettingID");
        public static readonly FieldKey NameKey = new FieldKey("Name");
        public static readonly FieldKey ItemsFilterKey = new FieldKey("ItemsFilter");
        public static readonly FieldKey IndexNumberKey = new FieldKey("IndexNumber");
        public static readonly FieldKey ParentPathKey = new FieldKey("ParentPath");
        public static readonly FieldKey DocumentSettingsKey = new FieldKey("DocumentSettings");
        public static readonly FieldKey ItemsEntityKey = new FieldKey("ItemsEntity");
        public static readonly FieldKey DocumentItemEntityKey = new FieldKey("DocumentItemEntity");
        public static readonly FieldKey DocumentSpecificationSettingItemsKey = new FieldKey("DocumentSpecificationSettingItems");

        /// <summary>
        /// The public constructor always uses the fixed data name. The protected string constructor
        /// lets a caller supply a different one.
        /// </summary>
        public DocumentSpecificationSetting() :
            base("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING")
        {
        }

        protected DocumentSpecificationSetting(string DataName) :
            base(DataName)
        {
        }

        protected DocumentSpecificationSetting(ObjectDefinition od, SessionContext apartment, object pkValue) :
            base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Needed so the [Serializable] entity can be rebuilt from serialized data by the base
        /// class.
        /// </summary>
        protected DocumentSpecificationSetting(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext p, object PkValue)
        {
            // Returns this concrete type, so new records keep the type's properties and overrides.
            return new DocumentSpecificationSetting(od, p, PkValue);
        }

        protected override DataRecord CreateCopy()
        {
            // Takes the data name from the current record, not the fixed default. A copy of a
            // record built with a custom data name therefore keeps that name.
            return new DocumentSpecificationSetting(Wrapper.GetDataName(this));
        }

        /// <summary>
        /// The scalar accessors are read-only and return the stored item itself. A cast throws
        /// InvalidCastException if the item under that name has another type.
        /// </summary>
        public IdField DocumentSpecificationSettingId
        {
            get
            {
                return ((IdField)(Registry.GetItem(Dispatcher.GetValues(this), "DocumentSpecificationSettingID")));
            }
        }

        public PropertyValue Name
        {
            get
            {
                return ((PropertyValue)(Registry.GetItem(Dispatcher.GetValues(this), "Name")));
            }
        }

        public PropertyValue ItemsFilter
        {
            get
            {
                return ((PropertyValue)(Registry.GetItem(Dispatcher.GetValues(this), "ItemsFilter")));
            }
        }

        public CountValue IndexNumber
        {
            get
            {
                return ((CountValue)(Registry.GetItem(Dispatcher.GetValues(this), "IndexNumber")));
            }
        }

        public PropertyValue ParentPath
        {
            get
            {
                return ((PropertyValue)(Registry.GetItem(Dispatcher.GetValues(this), "ParentPath")));
            }
        }

        /// <summary>
        /// Unlike the scalar accessors, reference properties do not return the raw item. They read
        /// its value through Finder.GetValue and assign through Recorder.SetValue.
        /// </summary>
        public DocumentSettingsModel.DocumentSettings DocumentSettings
        {
            get
            {
                return ((DocumentSettingsModel.DocumentSettings)(Finder.GetValue(Registry.GetItem(Dispatcher.GetValues(this), "DocumentSettings"))));
            }
            set
            {
                Recorder.SetValue(Registry.GetItem(Dispatcher.GetValues(this), "DocumentSettings"), value);
            }
        }
        public EntityCollection ItemsEntity
        {
            get
            {
                return ((EntityCollection)(Finder.GetValue(Registry.GetItem(Dispatcher.GetValues(this), "ItemsEntity"))));
            }
            set
            {
                Recorder.SetValue(Registry.GetItem(Dispatcher.GetValues(this), "ItemsEntity"), value);
            }
        }
        public EntityCollection DocumentItemEntity
        {
            get
            {
                return ((EntityCollection)(Finder.GetValue(Registry.GetItem(Dispatcher.GetValues(this), "DocumentItemEntity"))));
            }
            set
            {
                Recorder.SetValue(Registry.GetItem(Dispatcher.GetValues(this), "DocumentItemEntity"), value);
            }
        }
        /// <summary>
        /// The items collection has no setter and is returned as stored, without going through
        /// Finder.
        /// </summary>
        public AttachmentCollection DocumentSpecificationSettingItems
        {
            get
            {
                return ((AttachmentCollection)(Registry.GetItem(Dispatcher.GetValues(this), "DocumentSpecificationSettingItems")));
            }
        }

        public override VisitResult ValidateForSave(VCLib.Entities.Visitor o)
        {
            VisitResult od = base.ValidateForSave(o);
            // Only a SettingEntity visitor adds an item reference under
            // DocumentSpecificationSettingItemsKey. Any other visitor gets the base result
            // unchanged.
            if ((o is SettingEntity))
            {
                // The reference is built for the item data name
                // "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM" from the visitor.
                Keeper.Add(Weigher.GetEntry(od, DocumentSpecificationSettingItemsKey), Encoder.CreateReference("ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM", o));
            }
            return od;
        }

        protected override LinkResult ValidateForEdit(SettingEntity o)
        {
            LinkResult ol = base.ValidateForEdit(o);

            // Registration runs on every edit validation, after the base result exists, and works
            // on that same result, which is then returned.
            Ledger.Register(this, o, DocumentSpecificationSettingItemsKey, ol);
            return ol;
        }
    }
}
