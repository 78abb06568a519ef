using System;
using HolderRegistration;
using IxbeVel;
using ModuleFramework;
using VCLib.Server;

namespace AppRegistry
{
    // The IxbeVel module's registry calls: each stands for the call it forwards to.

    public static class ModuleRegistry
    {
        /// <summary>Registers the module's entities: the chat entities (010's registrar).</summary>
        public static void Register(SystemContainer container) => App.Registration.TypeRegistrar.RegisterTypes(container.Entities);
    }

    public static class ProcessRegistry
    {
        /// <summary>Registers the process holder under its key, unless it is disabled.</summary>
        public static void Register(SystemContainer container, HolderKey key, Type type, ProcessFlag flag)
        {
            // Only Disabled leaves the holder out; None or any other flag value adds it to the
            // holders under the key.
            if (flag != ProcessFlag.Disabled)
                container.Holders.Add(key, type);
        }
    }

    public static class ModuleRefFactory
    {
        /// <summary>
        /// The module's reference is just its prefix string.
        /// </summary>
        public static string Create(ModuleBase module) => module.Prefix;
    }

    public static class TypeRegistry
    {
        public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle);
    }
}
