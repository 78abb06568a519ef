namespace VCLib.Common
{
    /// <summary>A query's condition and the page of its results: at most Top (0: all) after the first Skip.</summary>
    public interface IQueryRequest
    {
        QueryNode Condition { get; set; }
        int Top { get; set; }
        int Skip { get; set; }
    }
}
