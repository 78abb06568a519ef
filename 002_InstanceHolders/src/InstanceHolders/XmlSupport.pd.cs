namespace InstanceHolders
{	
    internal sealed class XmlSupport
	{
		internal static XmlSupport Instance;
	}
}
