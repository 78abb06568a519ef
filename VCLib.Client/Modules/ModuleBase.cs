using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VCLib.Entities.SysEntityManager;
using VCLib.Expressions;

namespace VCLib.Client
{
    /// <summary>
    /// A client module: its code, its definitions (process modules, forms, handlers by name) and its part in the client's
    /// start (data providers, UI components, start-up) and close-down.
    /// </summary>
    public abstract class ModuleBase
    {
        protected ModuleBase(ModuleStarter starter)
        {
            Starter = starter;
        }

        public ModuleStarter Starter { get; }
        /// <summary>Where the module's definitions are registered (<see cref="ClientDefinitionsManager"/>).</summary>
        public ModuleStarter ClientManager => Starter;
        /// <summary>The definitions registered under this module's code, by name.</summary>
        public Dictionary<string, Type> Registrations { get; } = new Dictionary<string, Type>();

        public abstract string ModuleCode { get; }
        public virtual void RegisterDataProviders() { }
        public virtual void RegisterUIComponents() { }
        public virtual void Startup() { }
        public virtual void Shutdown() { }
        public virtual void Reset() { }

        protected void RegisterModule(string name, Type type)
        {
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, name), type);
        }
    }

    /// <summary>Starts the client's modules in the order they were added and closes them down in reverse.</summary>
    public class ModuleStarter
    {
        public delegate ModuleStarter StarterAccessorHandler();

        /// <summary>Gives the starter of the running client.</summary>
        public static StarterAccessorHandler StarterAccessor { get; set; }
        public static ModuleStarter Current => StarterAccessor?.Invoke();

        /// <param name="web">the program serves web requests (the client does not)</param>
        public ModuleStarter(bool web)
        {
            IsWeb = web;
        }

        public bool IsWeb { get; }
        public List<ModuleBase> Modules { get; } = new List<ModuleBase>();

        public void AddState(object module)
        {
            Modules.Add((ModuleBase)module);
        }

        /// <summary>Each module registers its data providers, then its UI components; then each starts.</summary>
        public void Run()
        {
            foreach (ModuleBase m in Modules)
                ClientDefinitionsManager.RegisterEntities(m.ModuleCode);
            foreach (ModuleBase m in Modules)
                m.RegisterDataProviders();
            foreach (ModuleBase m in Modules)
                m.RegisterUIComponents();
            foreach (ModuleBase m in Modules)
                m.Startup();
        }

        public void CloseDown()
        {
            foreach (ModuleBase m in Enumerable.Reverse(Modules))
                m.Shutdown();
        }
    }

    /// <summary>The key of a definition: the module's code and the name.</summary>
    public class TypeRef
    {
        public TypeRef(string module, string name)
        {
            Module = module;
            Name = name;
        }

        public string Module { get; }
        public string Name { get; }
    }

    /// <summary>The definitions of the modules: the type registered under each module code and name.</summary>
    public static class ClientDefinitionsManager
    {
        private static readonly HashSet<string> registeredEntities = new HashSet<string>();

        public static void RegisterDefinition(ModuleStarter manager, TypeRef key, Type type)
        {
            manager.Modules.First(m => m.ModuleCode == key.Module).Registrations[key.Name] = type;
        }

        /// <summary>The type registered under the key in the running client, or null.</summary>
        public static Type Get(TypeRef key)
        {
            Type type = null;
            foreach (ModuleBase m in ModuleStarter.Current.Modules.Where(m => m.ModuleCode == key.Module))
                if (m.Registrations.TryGetValue(key.Name, out type))
                    break;
            return type;
        }

        /// <summary>All registered types of the running client.</summary>
        public static IEnumerable<Type> Definitions => ModuleStarter.Current.Modules.SelectMany(m => m.Registrations.Values);

        /// <summary>A new instance of the one registered type that is a T.</summary>
        public static T RequestSingle<T>()
        {
            return (T)Activator.CreateInstance(Definitions.Single(t => typeof(T).IsAssignableFrom(t)));
        }

        /// <summary>Runs once the RegisterEntityTypes / RegisterTypes(ManagerEntity) of the module's entity assembly (code + ".Entities"), if any.</summary>
        public static void RegisterEntities(string moduleCode)
        {
            if (!registeredEntities.Add(moduleCode))
                return;
            Assembly assembly;
            try
            {
                assembly = Assembly.Load(moduleCode + ".Entities");
            }
            catch (System.IO.FileNotFoundException)
            {
                return;
            }
            foreach (MethodInfo m in assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.Static)))
                if ((m.Name == "RegisterEntityTypes" || m.Name == "RegisterTypes") && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(ManagerEntity) }))
                    m.Invoke(null, new object[] { new ManagerEntity() });
        }
    }

    /// <summary>The shared instances of the client framework, by name.</summary>
    public static class ClientInstanceProvider
    {
        private static readonly Dictionary<string, object> instances = new Dictionary<string, object>
        {
            ["StandardListStyles"] = new GEst.UI.ObjectList.StylesHolder(),
        };

        public static object GetStaticInstance(string name) => instances[name];
    }

    /// <summary>The state diagram of the entities' statuses: its holder is registered by the modules that use it.</summary>
    public class StateDiagramHolder
    {
        public static void RegisterStateDiagram(ModuleStarter manager)
        {
            ClientDefinitionsManager.RegisterDefinition(manager, new TypeRef("VCLib", "StateDiagramHolder"), typeof(StateDiagramHolder));
        }
    }

    /// <summary>The data providers (expression lexems) of the client, by name.</summary>
    public static class DataRegistry
    {
        public static void Register<T>(string name) => LexemRegistry.Register(name, typeof(T));
    }

    /// <summary>The client's commands: the lexems registered by kind, and the executors of the main window's commands.</summary>
    public static class ClientCommandManager
    {
        /// <summary>The executors of the client commands (COMMAND_OPEN_LIST, COMMAND_OPEN_FORM), by name.</summary>
        public static Dictionary<string, VCLib.Common.IProcessExecutor> Commands { get; } = new Dictionary<string, VCLib.Common.IProcessExecutor>();

        public static void RegisterFor(string kind, string name, Type type) => LexemRegistry.Register(name, type);
    }

    /// <summary>How the client starts.</summary>
    public static class StartupSettings
    {
        /// <summary>Exceptions on the UI thread go to the client's handler (ClientApp._App.CatchException).</summary>
        public static UnhandledExceptionMode ExceptionMode => UnhandledExceptionMode.CatchException;
    }

    /// <summary>The application: its title.</summary>
    public class AppInfo : ModuleBase
    {
        public AppInfo(ModuleStarter starter) : base(starter) { }

        public static string Title { get; set; }
        public override string ModuleCode => "VCLib";
    }

    /// <summary>The main view: the main window (the form registered as VCLib/MainForm), made when the client starts.</summary>
    public class MainView : ModuleBase
    {
        public MainView(ModuleStarter starter) : base(starter) { }

        public override string ModuleCode => "VCLib";

        public override void Startup()
        {
            BaseForm.MainForm = (BaseForm)Activator.CreateInstance(ClientDefinitionsManager.Get(new TypeRef("VCLib", "MainForm")));
            BaseForm.MainForm.Start();
        }
    }
}

namespace GEst.UI.ObjectList
{
    /// <summary>The styles of the object lists (the row colours of a list's colour field).</summary>
    public class StylesHolder
    {
        public static StylesHolder StandardListStyles { get; set; }
    }
}
