/*
 * Adds this assembly as an MVC application part, so its controllers are found, before the base
 * configuration is applied.
 */
using Microsoft.Extensions.DependencyInjection;
using VCLib.WebApi.Holders;

namespace MvcConfiguration
{
    internal class MvcConfigurator : WebApiHolder
    {
        protected override IMvcBuilder ConfigureMvc(IMvcBuilder builder)
        {
            return base.ConfigureMvc(builder.AddApplicationPart(typeof(MvcConfigurator).Assembly));
        }
    }
}
