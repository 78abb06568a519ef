using System.Collections.Generic;
using System.Linq;

namespace VCLib.Entities
{
    public partial class ObjectDefinition
    {
        /// <summary>
        /// The child table of a collection: a registered entity with a link to the record's class, whose table is named as the
        /// collection (ActivityUnits: ACTIVITY_UNIT; of several such, the one in the record's schema), else the only entity
        /// linking to exactly that class.
        /// </summary>
        public static ObjectDefinition ChildTable(ObjectDefinition parent, string collection, out FieldDefinition back)
        {
            var links = Registered.Where(d => d.KeyField != null)
                .SelectMany(d => d.Fields.Where(f => f.IsLink && f.TargetType.IsAssignableFrom(parent.Type)).Select(f => new { d, f })).ToList();
            string name = collection.ToUpperInvariant();
            var named = links.Where(x => name == x.d.Table.Replace("_", "") + "S" || name == x.d.Table.Replace("_", "") + "ES").ToList();
            if (named.Count > 1)
                named = named.Where(x => x.d.Schema == parent.Schema).ToList();
            if (named.Count == 0)
                named = links.Where(x => x.f.TargetType == parent.Type).ToList();
            back = named.Count == 1 ? named[0].f : null;
            return back != null ? named[0].d : null;
        }

        /// <summary>
        /// The entities whose rows a child collection holds: its child table's and the registered entities of that table name
        /// whose classes derive one from the other (ORG.ACTOR_CODE and ZENDEVIA.ACTOR_CODE).
        /// </summary>
        public static List<ObjectDefinition> ChildTables(ObjectDefinition child)
        {
            return Registered.Where(d => d.Table == child.Table && (d.Type.IsAssignableFrom(child.Type) || child.Type.IsAssignableFrom(d.Type))).ToList();
        }
    }
}
