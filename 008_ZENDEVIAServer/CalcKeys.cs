using ActualInformationSettings;
using ActualizationTriggerEntities;

namespace CalcModels
{
    /// <summary>The keys of an actualization trigger: the entity it observes (its code) and the attribute its setting keeps actual (the setting's name).</summary>
    internal static class CalcKeys
    {
        public static string Normalize(string code) => code?.Trim().ToUpperInvariant();

        public static string GetPrimaryKey(ActualizationTriggerEntity trigger) => (string)trigger.Entities?.Name.Value;

        public static object GetSecondaryKey(ActualInformationSetting setting) => setting.Name.Value;
    }
}
