using System;
using Newtonsoft.Json;

namespace VCLib.Entities
{
    /// <summary>Members of the record that the ORG (004) and chat (010) entity classes call or override.</summary>
    public abstract partial class DataRecord
    {
        [NonSerialized] private RecordEvent afterLoadAttributes;
        [NonSerialized] private RecordEvent beforeLoadRoles;

        /// <summary>The field of the name as <see cref="GetProperty(FieldKey)"/> gives it (a link: the linked entity).</summary>
        public T GetProperty<T>(string name) => (T)GetProperty(new FieldKey(name));

        public void SetProperty<T>(string name, T value) => SetProperty(new FieldKey(name), value);

        /// <summary>The reading of a stored record's own fields (attributes), and whether it has run.</summary>
        public RecordEvent AfterLoadAttributesEvent => afterLoadAttributes ?? (afterLoadAttributes = new RecordEvent());

        /// <summary>The reading of a stored record's links (roles), and whether it has run.</summary>
        public RecordEvent BeforeLoadRolesEvent => beforeLoadRoles ?? (beforeLoadRoles = new RecordEvent());

        /// <summary>What a class does once the fields of a stored record are read.</summary>
        public virtual void AfterLoadAttributes()
        {
        }

        /// <summary>Sets up a record built from storage (the stored-record constructor calls it).</summary>
        protected internal virtual void ConfigureMappings()
        {
        }

        /// <summary>A class's own writing of a field (004's ActorCode overrides it empty); the wire form does not call it.</summary>
        public virtual void SetFieldValue(JsonWriter writer, DataRecord entity, string name, FieldValue value)
        {
        }
    }

    /// <summary>A step of reading a stored record.</summary>
    public class RecordEvent
    {
        public bool Executed { get; set; }
    }
}
