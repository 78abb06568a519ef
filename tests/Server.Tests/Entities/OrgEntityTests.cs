using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;
using Xunit;

namespace Server.Tests.Entities
{
    /// <summary>The 004 ORG entity classes as TypeRegistration.TypeRegistrar registers them.</summary>
    public class OrgEntityTests
    {
        private static readonly Dictionary<Type, object> Samples = new Dictionary<Type, object>
        {
            { typeof(Guid), Guid.NewGuid() }, { typeof(string), "x" }, { typeof(DateTime), new DateTime(2024, 1, 2) },
            { typeof(bool), true }, { typeof(long), 5L }, { typeof(int), 5 }, { typeof(decimal), 5m },
        };

        static OrgEntityTests()
        {
            TypeRegistration.TypeRegistrar.RegisterTypes(new ManagerEntity());
        }

        internal static DataRecord Stored(Type type) => ObjectDefinition.Get(type).CreateRecord(null, Guid.NewGuid());

        /// <summary>Each registered DataName of the prefix creates its class; each accessor of the class's part reads and writes its field.</summary>
        internal static void CheckRegisteredClasses(string prefix, int count)
        {
            List<ObjectDefinition> definitions = ObjectDefinition.Registered.Where(d => d.DataName.StartsWith(prefix)).ToList();
            Assert.Equal(count, definitions.Count);
            foreach (ObjectDefinition d in definitions)
            {
                DataRecord r = d.CreateNew();
                Assert.Equal(d.Type, r.GetType());
                Assert.Equal(d.DataName, r.DataName);
                foreach (MethodInfo m in d.Type.GetMethods(BindingFlags.Instance | BindingFlags.Public).Where(m => m.DeclaringType.Assembly == d.Type.Assembly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && m.ReturnType == typeof(AttachmentCollection))
                    {
                        DataRecord child = Stored(d.Type);
                        ((AttachmentCollection)m.Invoke(r, null)).Add(child);
                        Assert.Same(child, ((AttachmentCollection)m.Invoke(r, null)).Single());
                    }
                    else if (ps.Length == 0 && typeof(FieldValue).IsAssignableFrom(m.ReturnType))
                    {
                        var f = (FieldValue)m.Invoke(r, null);
                        Assert.Same(f, r.Fields[f.Name]);
                        f.Value = Samples[f.ValueType];
                        Assert.Equal(Samples[f.ValueType], ((FieldValue)m.Invoke(r, null)).Value);
                    }
                    else if (ps.Length == 0 && typeof(DataRecord).IsAssignableFrom(m.ReturnType))
                    {
                        List<LinkField> links = r.Fields.OfType<LinkField>().Where(l => l.TargetType == m.ReturnType).ToList();
                        links.ForEach(l => l.Value = Stored(l.TargetType));
                        Assert.Contains(m.Invoke(r, null), links.Select(l => l.Value));
                    }
                    else if (ps.Length == 1 && m.ReturnType == typeof(void) && typeof(DataRecord).IsAssignableFrom(ps[0].ParameterType) && !ps[0].ParameterType.IsAbstract)
                    {
                        DataRecord target = Stored(ps[0].ParameterType);
                        m.Invoke(r, new object[] { target });
                        Assert.Contains(r.Fields.OfType<LinkField>(), l => l.Value == target);
                    }
                }
            }
        }

        [Fact]
        public void EveryRegisteredDataNameCreatesItsClassAndItsAccessorsReachItsFields()
        {
            CheckRegisteredClasses("ORG.", 19);
            Assert.IsType<Guid>(new Persons.Person().Key);
        }

        [Fact]
        public void AnOrganizationReadFromStorageHasItsAttributesLoadedAndNotItsRoles()
        {
            var stored = (Organizations.Organization)Stored(typeof(Organizations.Organization));
            Assert.True(stored.AfterLoadAttributesEvent.Executed);
            Assert.False(stored.BeforeLoadRolesEvent.Executed);
            Assert.False(new Organizations.Organization().AfterLoadAttributesEvent.Executed);
        }

        [Fact]
        public void AnOrganizationRoundTripsThroughTheWireForm()
        {
            var organization = new Organizations.Organization();
            organization.IsLegalEntity.Value = true;
            organization.DateBeginEval.Value = new DateTime(2020, 3, 4);
            var name = new OrganizationNames.OrganizationName();
            name.NameFull.Value = "ООО Ромашка";
            name.SetActor(organization);
            organization.OrganizationNames.Add(name);
            organization.ActualOrganizationName = name;
            organization.Actor2 = (Actors.Actor)Stored(typeof(Actors.Actor));

            var back = (Organizations.Organization)JsonConvert.DeserializeObject<DataRecord>(JsonConvert.SerializeObject(organization));
            Assert.Equal(organization.Key, back.Key);
            Assert.Equal(true, back.IsLegalEntity.Value);
            Assert.Equal(new DateTime(2020, 3, 4), back.DateBeginEval.Value);
            var backName = Assert.IsType<OrganizationNames.OrganizationName>(back.OrganizationNames.Single());
            Assert.Same(backName, back.ActualOrganizationName);
            Assert.Same(back, backName.Actor());
            Assert.Equal("ООО Ромашка", backName.NameFull.Value);
            Assert.Equal(organization.Actor3.Key, back.Actor3.Key);
            Assert.False(back.Actor3.IsNew);
        }
    }
}
