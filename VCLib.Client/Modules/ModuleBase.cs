using System;
using System.Collections.Generic;

namespace VCLib.Client
{
    /// <summary>
    /// A client module: its code, and the client modules it registers by name.
    /// Only what 003's OrganizationModule derives from; the module start (ModuleStarter) comes with the client start.
    /// </summary>
    public abstract class ModuleBase
    {
        protected ModuleBase(ModuleStarter starter)
        {
            Starter = starter;
        }

        public ModuleStarter Starter { get; }
        /// <summary>The client modules of this module by name.</summary>
        public Dictionary<string, Type> Registrations { get; } = new Dictionary<string, Type>();

        public abstract string GetModuleCode();
        public virtual void RegisterServices() { }
        public virtual void RegisterClientModules() { }
        public virtual void Initialize() { }
        public virtual void Shutdown() { }
        public virtual void Refresh() { }

        protected void RegisterModule(string name, Type type)
        {
            Registrations[name] = type;
        }
    }

    /// <summary>Starts the client's modules (written with the client start).</summary>
    public class ModuleStarter
    {
    }
}
