namespace InstanceHolders
{	
    internal sealed class LineSupport
	{
		internal static LineSupport Instance;
	}
}
