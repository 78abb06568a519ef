using System.Configuration;
using System.Linq;

namespace VCLib.Server
{
    /// <summary>A holder's settings: a module's prefix and the code its holder is registered under.</summary>
    public record HolderSettingsKey(string Module, string Code);

    /// <summary>The settings of the holders, in appSettings as "Module.Code.Name" (e.g. "ZENDEVIA.RabbitMQHolder.Features").</summary>
    public class HolderSettings
    {
        public static HolderSettings Current { get; } = new HolderSettings();

        public Section GetSection(HolderSettingsKey key) => new Section(key.Module + "." + key.Code + ".");

        public class Section
        {
            private readonly string prefix;

            internal Section(string prefix)
            {
                this.prefix = prefix;
            }

            public string GetString(string name) => ConfigurationManager.AppSettings[prefix + name];

            public int GetInt(string name, int defaultValue) => int.TryParse(GetString(name), out int v) ? v : defaultValue;
        }
    }

    /// <summary>What the server knows of a holder class: the code it is registered under.</summary>
    public class HolderTypeInfo
    {
        private HolderTypeInfo(string code)
        {
            Code = code;
        }

        public string Code { get; }

        public static HolderTypeInfo Get(System.Type type) => new HolderTypeInfo(SystemContainer.Instance.Holders.First(h => h.Value == type).Key.Name);
    }
}
