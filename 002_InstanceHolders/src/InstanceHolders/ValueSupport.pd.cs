namespace InstanceHolders
{	
    internal sealed class ValueSupport
	{
		internal static ValueSupport Instance;
	}
}
