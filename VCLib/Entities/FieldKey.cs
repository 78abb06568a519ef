using System;

namespace VCLib.Entities
{
    /// <summary>The key of an entity field: the field (column, link or child collection) name.</summary>
    [Serializable]
    public class FieldKey
    {
        public FieldKey(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
        public override bool Equals(object obj) => obj is FieldKey key && key.Name == Name;
        public override int GetHashCode() => Name.GetHashCode();
    }

    /// <summary>A path of field keys from a record through its links and collections.</summary>
    [Serializable]
    public class FieldPath
    {
        public FieldPath(params FieldKey[] keys)
        {
            Keys = keys;
        }

        public FieldKey[] Keys { get; }

        public override string ToString() => string.Join(".", (object[])Keys);
    }
}
