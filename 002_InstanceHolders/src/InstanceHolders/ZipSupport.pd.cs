namespace InstanceHolders
{	
    internal sealed class ZipSupport
	{
		internal static ZipSupport Instance;
	}
}
