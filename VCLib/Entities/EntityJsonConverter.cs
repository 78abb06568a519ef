using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VCLib.Entities
{
    /// <summary>
    /// A record's wire form: {"$id", "DataName", "IsNew", "Fields": {key: value | record | [records]}, "Original": {changed
    /// key: value read last}, "Errors": {key: text}}; a record met again is {"$ref": id}.
    /// </summary>
    public class EntityJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(DataRecord).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Write(writer, (DataRecord)value, new Dictionary<DataRecord, string>(), serializer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            reader.FloatParseHandling = FloatParseHandling.Decimal;
            reader.DateParseHandling = DateParseHandling.None;
            return Read(JToken.Load(reader), new Dictionary<string, DataRecord>(), objectType);
        }

        private static void Write(JsonWriter w, DataRecord r, Dictionary<DataRecord, string> refs, JsonSerializer s)
        {
            string id;
            if (r == null)
            {
                w.WriteNull();
                return;
            }
            w.WriteStartObject();
            if (refs.TryGetValue(r, out id))
            {
                w.WritePropertyName("$ref");
                w.WriteValue(id);
                w.WriteEndObject();
                return;
            }
            refs[r] = id = (refs.Count + 1).ToString();
            w.WritePropertyName("$id");
            w.WriteValue(id);
            w.WritePropertyName("DataName");
            w.WriteValue(r.DataName);
            w.WritePropertyName("IsNew");
            w.WriteValue(r.IsNew);
            w.WritePropertyName("Fields");
            WriteFields(w, r.Fields, f => f.Value, refs, s);
            List<FieldValue> changed = r.Fields.Where(f => !(f is AttachmentCollection) && f.IsChanged).ToList();
            if (changed.Count > 0)
            {
                w.WritePropertyName("Original");
                WriteFields(w, changed, f => f.OriginalValue, refs, s);
            }
            List<AttachmentCollection> removed = r.Fields.OfType<AttachmentCollection>().Where(c => c.Removed.Count > 0).ToList();
            if (removed.Count > 0)
            {
                // the children taken out of the collections, to be deleted with the record's save
                w.WritePropertyName("Removed");
                w.WriteStartObject();
                foreach (AttachmentCollection c in removed)
                {
                    w.WritePropertyName(c.Name);
                    w.WriteStartArray();
                    foreach (DataRecord item in c.Removed)
                        Write(w, item, refs, s);
                    w.WriteEndArray();
                }
                w.WriteEndObject();
            }
            if (r.HasErrors)
            {
                w.WritePropertyName("Errors");
                s.Serialize(w, r.Fields.Where(f => f.Error != null).ToDictionary(f => f.Name, f => f.Error));
            }
            w.WriteEndObject();
        }

        private static void WriteFields(JsonWriter w, IEnumerable<FieldValue> fields, Func<FieldValue, object> value, Dictionary<DataRecord, string> refs, JsonSerializer s)
        {
            w.WriteStartObject();
            foreach (FieldValue f in fields)
            {
                w.WritePropertyName(f.Name);
                if (f is AttachmentCollection c)
                {
                    w.WriteStartArray();
                    foreach (DataRecord item in c)
                        Write(w, item, refs, s);
                    w.WriteEndArray();
                }
                else if (value(f) is DataRecord || f is LinkField)
                    Write(w, (DataRecord)value(f), refs, s);
                else
                    s.Serialize(w, value(f));
            }
            w.WriteEndObject();
        }

        private static DataRecord Read(JToken token, Dictionary<string, DataRecord> refs, Type type)
        {
            if (token.Type == JTokenType.Null)
                return null;
            JObject o = (JObject)token;
            if (o["$ref"] != null)
                return refs[(string)o["$ref"]];
            ObjectDefinition d = ObjectDefinition.Get((string)o["DataName"]) ?? ObjectDefinition.Get(type);
            DataRecord r = d.CreateRecord(null, null);
            refs[(string)o["$id"]] = r;
            JObject fields = (JObject)o["Fields"], original = (JObject)o["Original"];
            // read in the order written (a record stands in full where it is met first): values, then originals
            foreach (JProperty p in fields.Properties())
                Set(r.Fields[p.Name], p.Value, refs);
            List<JProperty> originals = original?.Properties().ToList() ?? new List<JProperty>();
            List<object> current = originals.Select(p => r.Fields[p.Name].Value).ToList();
            originals.ForEach(p => Set(r.Fields[p.Name], p.Value, refs));
            foreach (FieldValue f in r.Fields)
                if (f is AttachmentCollection c) c.ResetChanges(); else f.AcceptChanges();
            for (int i = 0; i < originals.Count; i++)
                r.Fields[originals[i].Name].Value = current[i];
            foreach (JProperty p in ((JObject)o["Removed"])?.Properties() ?? Enumerable.Empty<JProperty>())
                foreach (JToken item in p.Value)
                    ((AttachmentCollection)r.Fields[p.Name]).Removed.Add(Read(item, refs, null));
            r.IsNew = (bool)o["IsNew"];
            foreach (JProperty p in ((JObject)o["Errors"])?.Properties() ?? Enumerable.Empty<JProperty>())
                r.Fields[p.Name].Error = (string)p.Value;
            return r;
        }

        private static void Set(FieldValue f, JToken v, Dictionary<string, DataRecord> refs)
        {
            if (f is AttachmentCollection c)
                foreach (JToken item in v)
                    c.Add(Read(item, refs, null));
            else if (v is JObject)
                f.Value = Read(v, refs, (f as LinkField)?.TargetType);
            else
                f.Value = ((JValue)v).Value;
        }
    }
}
