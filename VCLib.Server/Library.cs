using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Xml;
using ModuleFramework;
using ModuleHosting;

namespace VCLib
{
    /// <summary>The start of the server library: configuration, the modules of a starter, and the readers of configuration sections.</summary>
    public static class Library
    {
        /// <summary>Reads the program's configuration: each section it declares is handed to its handler.</summary>
        public static void Initialize()
        {
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            foreach (ConfigurationSection section in config.Sections.Cast<ConfigurationSection>().ToList())
                if (section.SectionInformation.IsDeclared)
                    ConfigurationManager.GetSection(section.SectionInformation.SectionName);
        }

        public static void AddModule(ModuleStarter starter, object module)
        {
            starter.Modules.Add((ModuleBase)module);
        }

        /// <summary>Each module registers its entities, then its holders; the holders are made; then each module starts; then the holders start.</summary>
        public static void StartModules(ModuleStarter starter)
        {
            foreach (ModuleBase m in starter.Modules)
                m.RegisterEntities();
            foreach (ModuleBase m in starter.Modules)
                m.RegisterHolders();
            starter.Container.CreateHolders();
            foreach (ModuleBase m in starter.Modules)
                m.OnStarting();
            // the holders' background work belongs to the server, not to the caller's synchronization context
            System.Threading.SynchronizationContext caller = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                foreach (Processing.ProcessHolderBase h in starter.Container.Instances.OfType<Processing.ProcessHolderBase>())
                    h.Start();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(caller);
            }
            starter.IsStarted = true;
        }

        /// <summary>The holders stop, then the modules, last started first.</summary>
        public static void StopModules(ModuleStarter starter)
        {
            starter.IsStarted = false;
            foreach (Processing.ProcessHolderBase h in starter.Container.Instances.OfType<Processing.ProcessHolderBase>().Reverse())
                h.Stop();
            foreach (ModuleBase m in Enumerable.Reverse(starter.Modules))
                m.OnStopping();
        }

        /// <summary>Reads the attribute of the section's child element of that name, when there is one.</summary>
        public static void ReadBool(XmlNode section, string name, ref bool value, string attribute)
        {
            string s = Read(section, name, attribute);
            if (s != null)
                value = bool.Parse(s);
        }

        public static void ReadInt(XmlNode section, string name, ref int value)
        {
            string s = Read(section, name, "value");
            if (s != null)
                value = int.Parse(s, CultureInfo.InvariantCulture);
        }

        public static void ReadString(XmlNode section, string name, ref string value)
        {
            value = Read(section, name, "value") ?? value;
        }

        private static string Read(XmlNode section, string name, string attribute)
        {
            return (section.SelectSingleNode(name) as XmlElement)?.GetAttribute(attribute) is string s && s.Length > 0 ? s : null;
        }
    }
}
