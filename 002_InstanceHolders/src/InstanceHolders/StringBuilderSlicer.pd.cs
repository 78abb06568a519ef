namespace InstanceHolders
{	
    internal sealed class StringBuilderSlicer
	{
		internal static StringBuilderSlicer Instance;
	}
}
