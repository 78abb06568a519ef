namespace GEst.UI
{
    /// <summary>How a form or list fetches its data when it opens.</summary>
    public enum FetchMode
    {
        Default,
        Manual,
        None,
        Search,
        ForMenu,
        Immediate
    }
}
