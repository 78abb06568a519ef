namespace InstanceHolders
{	
    internal sealed class YieldSupport
	{
		internal static YieldSupport Instance;
	}
}
