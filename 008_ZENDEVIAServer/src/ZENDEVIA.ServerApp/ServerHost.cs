/*
 * Boots and shuts down the server by registering several hosted modules on one shared static
 * module starter and starting them together. GetStarter is installed as the current-starter
 * provider, so code inside a scoped application gets that application's starter and all other code
 * gets the shared one.
 */
namespace ZENDEVIA.ServerApp;
using ZENDEVIA.PMU2;
using ZENDEVIA.Server;
using VCLib;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.SchemaServer;
using VCLib.SDProcessing;
using VCLib.Server;
using VCLib.WebApi;
using IxbeVel.Server;
using LabServerStarter = IxbeVel.Module.IxbeVelModule; // the IxbeVel (ElmevioLab) server module of 011
using ORG.Server;
using VCLib.WebApi.Scoped;

/// <summary>
/// Реализует программу <see cref="ZENDEVIA.ServerApp"/>.
/// </summary>
static public class ServerHost
{
    static ModuleHosting.ModuleStarter? starter;

    /// <summary>
    /// Запускает программу <see cref="ServerHost"/>.
    /// </summary>
    static public void Start()
    {
        Library.Initialize();
        // The provider is installed before the starter is created, so a lookup before then returns
        // null through the fallback.
        ModuleHosting.ModuleStarter.CurrentStarter = new ModuleHosting.ModuleStarter.CurrentStarterProvider(GetStarter);

        starter = new(true);
        Library.AddModule(starter, new ServerStarter(starter));

		Library.AddModule(starter, new WebApiStarter(starter, WebApiMode.Full));
		Library.AddModule(starter, new SchemaServerStarter(starter));
		Library.AddModule(starter, new LabServerStarter(starter));
        Library.AddModule(starter, new ZendeviaServerModules.ZendeviaServerModule(starter));

        Library.StartModules(starter);
    }

    static public ModuleHosting.ModuleStarter GetStarter()
    {
        // A scoped application only overrides the shared starter when it also has a scoped
        // starter.
        if (CurrentScope.GetApplication() is ScopedApplication app && app.GetStarter() is ScopedStarter s)
            return s;
        else
            return starter!;
    }

	/// <summary>
	/// Останавливает программу <see cref="ServerHost"/>.
	/// </summary>
	static public void Stop()
	{
        // Calling Stop before Start does nothing.
        if (starter is not null)
            Library.StopModules(starter);
	}
}
