namespace VCLib.Common
{
    /// <summary>How a comparison (<see cref="ConstantNode"/>) compares its two nodes.</summary>
    public enum ConditionOperator { Equal, In, LessThan }
}
