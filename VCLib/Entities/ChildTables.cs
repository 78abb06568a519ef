using System.Linq;

namespace VCLib.Entities
{
    public partial class ObjectDefinition
    {
        /// <summary>
        /// The child table of a collection: a registered entity with a link to the record's class, whose table is named as the
        /// collection (ActivityUnits: ACTIVITY_UNIT), else the only entity linking to exactly that class.
        /// </summary>
        public static ObjectDefinition ChildTable(ObjectDefinition parent, string collection, out FieldDefinition back)
        {
            var links = Registered.Where(d => d.KeyField != null)
                .SelectMany(d => d.Fields.Where(f => f.IsLink && f.TargetType.IsAssignableFrom(parent.Type)).Select(f => new { d, f })).ToList();
            string name = collection.ToUpperInvariant();
            var named = links.Where(x => name == x.d.Table.Replace("_", "") + "S" || name == x.d.Table.Replace("_", "") + "ES").ToList();
            if (named.Count == 0)
                named = links.Where(x => x.f.TargetType == parent.Type).ToList();
            back = named.Count == 1 ? named[0].f : null;
            return back != null ? named[0].d : null;
        }
    }
}
