using System.Collections.Generic;
using System.Collections.ObjectModel;
using Model.Attributes;
using Model.Classes;
using Model.References;
using Schema.Names;

namespace Model.Classes
{
    /// <summary>
    /// A class of the object model and its mapping to a table.
    /// </summary>
    public class EntityClass
    {
        public string FullName;
        public bool IsPersistent = true;
        public EntityClass BaseClass;
        public ClassMapping Mapping = new ClassMapping();
        public AttributeMember KeyAttribute;
        public Model.Members.MemberCollection Members = new Model.Members.MemberCollection();
    }

    public class ClassMapping
    {
        public ObjectName TableName;
    }

    /// <summary>
    /// The classes of the object model, by full name.
    /// </summary>
    public class ClassRepository
    {
        public static readonly ClassRepository Instance = new ClassRepository();

        public readonly Dictionary<string, EntityClass> Classes = new Dictionary<string, EntityClass>();

        public ClassHierarchy Hierarchy => new ClassHierarchy(this);

        public EntityClass GetClass(string fullName) => Classes[fullName];
    }

    public class ClassHierarchy
    {
        private readonly ClassRepository repository;

        public ClassHierarchy(ClassRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>Returns the classes whose base class is the given class.</summary>
        public List<EntityClass> GetSubclasses(EntityClass entityClass)
        {
            List<EntityClass> result = new List<EntityClass>();
            foreach (EntityClass item in repository.Classes.Values)
                if (item.BaseClass == entityClass)
                    result.Add(item);
            return result;
        }
    }
}

namespace Model.Members
{
    /// <summary>
    /// A member of a class: attribute, reference, collection or enumeration.
    /// </summary>
    public class Member
    {
        public string Name;
        public EntityClass DeclaringClass;
        public MemberMapping Mapping = new MemberMapping();
        public bool IsStatic;
        public bool IsPersistent = true;
        public bool IsCalculated;
        public bool IsVirtual;
        public bool IsEnum;
        public bool IsRequired;
        public bool IsKey;

        public bool IsAttribute => this is AttributeMember;
        public bool IsReference => this is ReferenceMember;
        public bool IsCollection => this is Model.Collections.CollectionMember;
    }

    /// <summary>
    /// The table and column that hold a member; RefTableName names the table holding the values of an attribute kept by reference.
    /// </summary>
    public class MemberMapping
    {
        public bool IsExcluded;
        public ObjectName TableName;
        public string ColumnName;
        public ObjectName RefTableName;
    }

    public class MemberCollection : KeyedCollection<string, Member>
    {
        public IEnumerable<Member> Values => this;

        protected override string GetKeyForItem(Member item) => item.Name;
    }
}

namespace Model.Attributes
{
    public class AttributeMember : Model.Members.Member
    {
        public string DataType;
        public int Length = -1;
        public int Precision = -1;
        public int Scale = -1;
        public bool IsUnique;
        public object DefaultValue;
    }
}

namespace Model.References
{
    public class ReferenceMember : Model.Members.Member
    {
        public EntityClass ReferencedClass;
    }
}

namespace Model.Collections
{
    public class CollectionMember : Model.Members.Member
    {
        public ReferenceMember InverseReference;
        public EntityClass ReferencedClass;
    }
}
