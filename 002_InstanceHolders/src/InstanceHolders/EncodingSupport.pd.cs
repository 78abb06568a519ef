namespace InstanceHolders
{	
    internal sealed class EncodingSupport
	{
		internal static EncodingSupport Instance;
	}
}
