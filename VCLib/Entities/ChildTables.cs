using System.Collections.Generic;
using System.Linq;

namespace VCLib.Entities
{
    public partial class ObjectDefinition
    {
        /// <summary>
        /// The child table of a collection: an entity linking to the record's class whose table the collection names
        /// (ActivityUnits: ACTIVITY_UNIT; of several, the one in the record's schema), else the one whose table and link the name holds
        /// (ChildActorRelations: ACTOR_RELATION through ChildActor), else the only one linking to that class.
        /// </summary>
        public static ObjectDefinition ChildTable(ObjectDefinition parent, string collection, out FieldDefinition back)
        {
            var links = Registered.Where(d => d.KeyField != null)
                .SelectMany(d => d.Fields.Where(f => f.IsLink && f.TargetType.IsAssignableFrom(parent.Type)).Select(f => new { d, f })).ToList();
            string name = collection.ToUpperInvariant();
            var named = links.Where(x => name == x.d.Table.Replace("_", "") + "S" || name == x.d.Table.Replace("_", "") + "ES").ToList();
            if (named.Count > 1)
                named = named.Where(x => x.d.Schema == parent.Schema).ToList();
            var tabled = links.Where(x => name.Contains(x.d.Table.Replace("_", ""))).ToList();
            if (named.Count == 0)
                named = tabled.Where(x => name.Contains(x.f.Name.ToUpperInvariant())).ToList();
            if (named.Count == 0)
                named = links.Where(x => x.f.TargetType == parent.Type).ToList();
            back = named.Count == 1 ? named[0].f : null;
            return back != null ? named[0].d : null;
        }

        /// <summary>
        /// The child table, the entities of that table name whose classes it derives from (ORG. and ZENDEVIA.ACTOR_CODE) and the entities
        /// derived from it, each in its own table (DocumentItems: DOCUMENT_ITEM_ACTIVITY, DOCUMENT_ITEM_CODE, ...).
        /// </summary>
        public static List<ObjectDefinition> ChildTables(ObjectDefinition child)
        {
            return Registered.Where(d => d.Table == child.Table && d.Type.IsAssignableFrom(child.Type)).Union(Derived(child)).ToList();
        }
    }
}
