namespace InstanceHolders
{	
    internal sealed class BooleanSupport
	{
		internal static BooleanSupport Instance;
	}
}
