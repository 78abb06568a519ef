namespace InstanceHolders
{	
    internal sealed class JsonSupport
	{
		internal static JsonSupport Instance;
	}
}
