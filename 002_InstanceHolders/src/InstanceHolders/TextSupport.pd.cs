namespace InstanceHolders
{	
    internal sealed class TextSupport
	{
		internal static TextSupport Instance;
	}
}
