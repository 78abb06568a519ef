/*
 * Sets up a server extension whose plugin name is MELSAREL. Configuration registration is passed
 * to ProcessStateHandler. Handler setup first directs logging to its own log file, then maps two
 * notify-handler names to the SaveAction and DeleteAction task types. Load, unload and reset do
 * nothing.
 */
using VCLib.Common;
using Actions.Save;
using Actions.Delete;

namespace Plugins
{
	public class ServerPlugin : BaseServerExtension
	{
		public ServerPlugin(ServerStartup starter)
			: base(starter)
		{ 
		}
		
		public override string PluginName
		{
			get {  return "MELSAREL"; }
		}

		public override void RegisterConfiguration()
		{
			ProcessStateHandler.RegisterConfiguration();
		}
		
		public override void InitializeHandlers()
		{
			Logger.SetLogFile("MELSAREL.Server");

			// Each handler name is bound to a task type, not to an instance.
			ProcessStateHandler.AssociateHandler("SaveNotifyHandler", typeof(SaveAction));
            ProcessStateHandler.AssociateHandler("DeleteNotifyHandler", typeof(DeleteAction));

        }

        public override void OnLoad()
		{
		}

		public override void OnUnload()
		{
		}

		public override void OnReset()
		{
		}
	}
}
