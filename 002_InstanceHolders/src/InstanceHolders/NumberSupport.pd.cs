namespace InstanceHolders
{	
    internal sealed class NumberSupport
	{
		internal static NumberSupport Instance;
	}
}
