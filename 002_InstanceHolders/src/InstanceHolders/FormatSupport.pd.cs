namespace InstanceHolders
{	
    internal sealed class FormatSupport
	{
		internal static FormatSupport Instance;
	}
}
