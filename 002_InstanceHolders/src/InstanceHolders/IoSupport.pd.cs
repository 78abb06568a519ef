namespace InstanceHolders
{	
    internal sealed class IoSupport
	{
		internal static IoSupport Instance;
	}
}
