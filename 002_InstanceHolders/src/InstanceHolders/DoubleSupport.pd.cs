namespace InstanceHolders
{	
    internal sealed class DoubleSupport
	{
		internal static DoubleSupport Instance;
	}
}
