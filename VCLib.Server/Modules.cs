using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using HolderRegistration;
using ModuleHosting;
using ServiceHosting;
using VCLib.Entities.SysEntityManager;
using VCLib.Expressions;
using VCLib.Server;

namespace ModuleHosting
{
    /// <summary>Holds the modules of the program and their container; the current starter is found through <see cref="CurrentStarter"/>.</summary>
    public class ModuleStarter
    {
        public delegate ModuleStarter CurrentStarterProvider();

        /// <summary>Gives the starter of the running program (or of the current request).</summary>
        public static CurrentStarterProvider CurrentStarter { get; set; }

        /// <param name="web">the program serves web requests</param>
        public ModuleStarter(bool web)
        {
            IsWeb = web;
        }

        /// <summary>A starter over the modules and container of another.</summary>
        protected ModuleStarter(ModuleStarter root)
        {
            IsWeb = root.IsWeb;
            IsStarted = root.IsStarted;
            Container = root.Container;
            Modules = root.Modules;
        }

        public bool IsWeb { get; }
        /// <summary>The modules are started (and not stopped since).</summary>
        public bool IsStarted { get; internal set; }
        public SystemContainer Container { get; } = new SystemContainer();
        public List<ModuleFramework.ModuleBase> Modules { get; } = new List<ModuleFramework.ModuleBase>();
    }
}

namespace ModuleFramework
{
    /// <summary>A module of the program: registers its entities, holders and services, and is told when the program starts and stops.</summary>
    public abstract class ModuleBase
    {
        protected ModuleBase(ModuleStarter starter)
        {
            Starter = starter;
        }

        public ModuleStarter Starter { get; }
        /// <summary>The module's name: the first part of its holder keys and of its assemblies' names.</summary>
        public abstract string Prefix { get; }
        protected SystemContainer Container => Starter.Container;

        public virtual void RegisterEntities() { }
        public virtual void RegisterHolders() { }
        public virtual void OnStarting() { }
        public virtual void OnStopping() { }
        public virtual void OnResuming() { }

        /// <summary>
        /// Runs RegisterEntityTypes/RegisterTypes(ManagerEntity) of the module's entity assembly (Prefix + ".Entities"), after
        /// those of the "*.Entities" assemblies it references.
        /// </summary>
        protected void RegisterEntityTypes(SystemContainer container)
        {
            Assembly entities = Assembly.Load(Prefix + ".Entities");
            foreach (Assembly a in entities.GetReferencedAssemblies().Where(n => n.Name.EndsWith(".Entities")).Select(Assembly.Load).Append(entities))
                foreach (MethodInfo m in a.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
                    if ((m.Name == "RegisterEntityTypes" || m.Name == "RegisterTypes") && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(ManagerEntity) }))
                        m.Invoke(null, new object[] { container.Entities });
        }

        protected void RegisterLexem(string kind, string name, Type type) => LexemRegistry.Register(name, type);
        protected SerializerRegistry GetSerializers() => Container.Serializers;
        protected void RegisterAssembly(string name) => Container.Assemblies.Add(Assembly.Load(name));
        protected void RegisterHolder(SystemContainer container, HolderKey key, Type type) => container.Holders.Add(key, type);
        /// <summary>Puts the type in place of the holder registered under the key.</summary>
        protected void OverrideHolder(SystemContainer container, HolderKey key, Type type) => container.Holders[key] = type;
        protected void RegisterService(ServiceKind kind, string typeName, string name, Type type) => Container.Services[name] = type;
    }
}

namespace HolderRegistration
{
    /// <summary>The key a holder is registered under: the module's prefix and the holder's name.</summary>
    public record HolderKey(string Module, string Name);
}

namespace ServiceHosting
{
    public enum ServiceKind { Default }
}

namespace VCLib.Server
{
    /// <summary>Runs processes: the server's process pipeline.</summary>
    public interface IProcessingObject
    {
        Common.ProcessOutput Execute(Common.Process process);
        /// <summary>The result of the process, after it has run (null when it failed).</summary>
        object PostProcess(Common.ProcessOutput output, Common.Process process);
    }

    /// <summary>Serializers of expression types, by the type they write.</summary>
    public class SerializerRegistry : Dictionary<Type, object>
    {
        public void Register(Type type, object serializer) => this[type] = serializer;
    }

    /// <summary>What the modules register: entities, holders (by key; made at start, in order), services, assemblies, objects by type.</summary>
    public class SystemContainer
    {
        private readonly Dictionary<Type, object> resolved = new Dictionary<Type, object>();

        /// <summary>The container of the current starter.</summary>
        public static SystemContainer Instance => ModuleStarter.CurrentStarter().Container;

        public ManagerEntity Entities { get; } = new ManagerEntity();
        public OrderedDictionary<HolderKey, Type> Holders { get; } = new OrderedDictionary<HolderKey, Type>();
        public Dictionary<string, Type> Services { get; } = new Dictionary<string, Type>();
        public List<Assembly> Assemblies { get; } = new List<Assembly>();
        public SerializerRegistry Serializers { get; } = new SerializerRegistry();
        /// <summary>The holders made at start.</summary>
        public List<object> Instances { get; } = new List<object>();

        public void Register<T>(T instance) => resolved[typeof(T)] = instance;
        public T Resolve<T>() => (T)resolved[typeof(T)];

        internal void CreateHolders()
        {
            Instances.Clear();
            // one holder of each type, however many keys it is registered under
            foreach (Type t in Holders.Values.Concat(Services.Values).Distinct())
                Instances.Add(Activator.CreateInstance(t, true));
        }
    }
}
