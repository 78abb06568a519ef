namespace InstanceHolders
{	
    internal sealed class CharSupport
	{
		internal static CharSupport Instance;
	}
}
