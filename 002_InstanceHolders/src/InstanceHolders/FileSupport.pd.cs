namespace InstanceHolders
{	
    internal sealed class FileSupport
	{
		internal static FileSupport Instance;
	}
}
