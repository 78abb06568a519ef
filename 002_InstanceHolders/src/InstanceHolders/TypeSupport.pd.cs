namespace InstanceHolders
{	
    internal sealed class TypeSupport
	{
		internal static TypeSupport Instance;
	}
}
