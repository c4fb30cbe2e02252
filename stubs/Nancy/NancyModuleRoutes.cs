// Stand-in for Nancy 2.x's route methods (`Get("/path", p => …)`, as RoleModule writes them) and a module's route list.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Nancy.Routing;

namespace Nancy
{
    public abstract class NancyModuleRoutes
    {
        private readonly List<Route> _routes = new List<Route>();

        protected NancyModuleRoutes(string modulePath)
        {
            ModulePath = modulePath ?? string.Empty;
        }

        public string ModulePath { get; protected set; }

        public IList<Route> Routes
        {
            get { return _routes; }
        }

        public void Get(string path, Func<dynamic, object> action)
        {
            AddRoute("GET", path, (p, ct) => Task.FromResult<dynamic>(action(p)));
        }

        public void Post(string path, Func<dynamic, object> action)
        {
            AddRoute("POST", path, (p, ct) => Task.FromResult<dynamic>(action(p)));
        }

        /// <summary>A route's path is the module's path followed by its own.</summary>
        public void AddRoute(string method, string path, Func<dynamic, CancellationToken, Task<dynamic>> action)
        {
            _routes.Add(new Route(method, ModulePath.TrimEnd('/') + "/" + path.TrimStart('/'), action));
        }
    }
}
