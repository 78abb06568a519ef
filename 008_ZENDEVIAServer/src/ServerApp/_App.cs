/*
 * Builds a web-environment starter, registers five processes on it and starts its lifecycle,
 * keeping it in a static field that Stop later shuts down. GetStarter is installed as the starter
 * lookup and returns a request scope's scoped starter when one resolves, else the shared one.
 */
using VCLib.WebApi;

namespace ServerApp
{
    public static class _App
    {
        static Starter starter;

        public static void Start()
        {
            Bootstrap.Load();

            Starter.GetStarter = GetStarter;

            //делаем попытку создать стартер с функциональностью работы в окружении обработчиков запросов веб-сервера
            starter = new Starter(true);//true - запуск в веб-окружении

            Registration.AddProcess(starter, new HealthCheck(starter));
            Registration.AddProcess(starter, new RateLimiter(starter, ThrottleMode.Add));
            Registration.AddProcess(starter, new VCLib.WebApi.SchemaServerStarter(starter));
            Registration.AddProcess(starter, new Router(starter));
            Registration.AddProcess(starter, new Metrics(starter));

            Lifecycle.Start(starter);
        }

        public static Starter GetStarter()
        {
            // Falls back to the shared starter when there is no current scope or the scope does
            // not resolve to a ScopedStarter.
            if (Host.GetCurrentScope() as ScopeProvider is ScopeProvider scope
                    && Resolution.ResolveStarter(scope) as VCLib.WebApi.Scoped.ScopedStarter is VCLib.WebApi.Scoped.ScopedStarter scoped)
            {
                return scoped;
            }

            return starter;
        }


        public static void Stop()
        {
            // Calling Stop before Start does nothing.
            if (starter != null)
                Lifecycle.SafeStop(starter);
        }
    }
}
