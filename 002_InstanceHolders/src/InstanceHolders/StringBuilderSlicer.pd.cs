namespace InstanceHolders
{	
    internal sealed partial class StringBuilderSlicer
	{
		internal static StringBuilderSlicer Instance;
	}
}
