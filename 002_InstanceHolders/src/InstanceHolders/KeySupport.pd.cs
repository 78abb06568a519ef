namespace InstanceHolders
{	
    internal sealed class KeySupport
	{
		internal static KeySupport Instance;
	}
}
