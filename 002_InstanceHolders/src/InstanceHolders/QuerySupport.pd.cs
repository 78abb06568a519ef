namespace InstanceHolders
{	
    internal sealed class QuerySupport
	{
		internal static QuerySupport Instance;
	}
}
