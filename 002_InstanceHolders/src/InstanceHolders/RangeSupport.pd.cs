namespace InstanceHolders
{	
    internal sealed class RangeSupport
	{
		internal static RangeSupport Instance;
	}
}
