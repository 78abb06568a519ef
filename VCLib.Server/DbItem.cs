using VCLib.Entities;

namespace Storage
{
    /// <summary>A stored field of an entity: its column in the entity's table.</summary>
    public class DbItem
    {
        public DbItem(ObjectDefinition definition, string name)
        {
            Definition = definition;
            Name = name;
        }

        public ObjectDefinition Definition { get; }
        /// <summary>The field key (the column's name).</summary>
        public string Name { get; }
    }
}
