namespace InstanceHolders
{	
    internal sealed class TaskSupport
	{
		internal static TaskSupport Instance;
	}
}
