namespace InstanceHolders
{	
    internal sealed class FloatSupport
	{
		internal static FloatSupport Instance;
	}
}
