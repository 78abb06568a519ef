/*
 * Defines a task that adds a "Save" entry to the menu items of BaseTask and reacts only when a
 * process ends in the SUCCESS state.
 */
using System.Collections.Generic;
using VCLib.Common;
using MELSAREL.Server;
using MELSAREL.Entities.Logic;
using RabbitMQ.Client;

namespace Actions.Save
{
    class SaveAction : BaseTask
	{
		#region TaskDescriptions implementation

		public override List<TaskDescription> GetMenuItems()
		{
			List<TaskDescription> descriptions = base.GetMenuItems();
            // The entry is added after the base entries, so the base entries come first.
            descriptions.Add(new TaskDescription("Save", (string)null));
			return descriptions;
		}

		#endregion

		#region BaseTask implementation

		public override void ExecuteCommand(Process_States state, Process process, ProcessOutput output)
		{
			if (state == Process_States.SUCCESS)
            {
                ProcessSave processSave = (ProcessSave)process;
            }
		}
		#endregion
	}
}
