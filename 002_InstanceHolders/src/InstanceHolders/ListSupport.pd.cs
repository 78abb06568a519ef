namespace InstanceHolders
{	
    internal sealed class ListSupport
	{
		internal static ListSupport Instance;
	}
}
