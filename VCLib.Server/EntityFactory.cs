using VCLib.Entities;

namespace VCLib.Server
{
    public static class EntityFactory
    {
        /// <summary>A record of the entity of that DataName: new (with its defaults), or else blank, to be filled as a stored one.</summary>
        public static DataRecord CreateEntity(string dataName, bool isNew)
        {
            ObjectDefinition d = ObjectDefinition.Get(dataName);
            return isNew ? d.CreateNew() : d.CreateRecord(SessionContext.Current, null);
        }
    }
}
