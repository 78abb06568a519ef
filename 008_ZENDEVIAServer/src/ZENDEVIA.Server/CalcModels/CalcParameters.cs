/*
 * Reads an actualization trigger entity once and keeps four derived values: a normalized primary
 * key, a secondary key from its information setting link, a label expression parsed from that
 * link's lexem, and a parameter set parsed from the object path.
 */
using ActualizableObject = ActualizationTriggerEntities.ActualizationTriggerEntity;

namespace CalcModels
{
    internal class CalcParameters
    {
        public readonly string PrimaryKey;
        public readonly string SecondaryKey;
        public readonly QueryNode Label;
        public readonly ParameterSet Mode;

        public CalcParameters(ActualizableObject ate)
        {
            PrimaryKey = CalcKeys.Normalize(CalcKeys.GetPrimaryKey(ate));
            SecondaryKey = CalcKeys.GetSecondaryKey(ate.ActualInformationSettingLink).ToString();
            // The cast needs the lexem value to be a string, or null; any other type makes the
            // constructor throw.
            Label = ExpressionParser.Parse((string)ate.ActualInformationSettingLink.Lexem.Value);
            Mode = ParameterSet.Parse(ate.PathToObject.ToString());
        }
    }
}
