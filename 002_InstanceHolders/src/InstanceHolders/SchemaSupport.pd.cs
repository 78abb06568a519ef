namespace InstanceHolders
{	
    internal sealed class SchemaSupport
	{
		internal static SchemaSupport Instance;
	}
}
