namespace VCLib.Common
{
    /// <summary>How a database command is run: for its first value, for a reader of its rows, or for the rows it changed.</summary>
    public enum ExecuteScalarMode { Scalar, Reader, NonQuery }
}
