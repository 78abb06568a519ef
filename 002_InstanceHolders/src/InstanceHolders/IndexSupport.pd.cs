namespace InstanceHolders
{	
    internal sealed class IndexSupport
	{
		internal static IndexSupport Instance;
	}
}
