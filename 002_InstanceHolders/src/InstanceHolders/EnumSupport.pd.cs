namespace InstanceHolders
{	
    internal sealed class EnumSupport
	{
		internal static EnumSupport Instance;
	}
}
