namespace Processing
{
    /// <summary>An object the server makes once at start from its registration (a holder): it takes part in processes as a handler.</summary>
    public abstract class HolderBase : ProcessFramework.ProcessHandlerBase
    {
        /// <summary>The holder's rank among the holders (1 first).</summary>
        public int Priority { get; set; }
    }
}
