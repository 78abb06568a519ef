namespace InstanceHolders
{	
    internal sealed class NullSupport
	{
		internal static NullSupport Instance;
	}
}
