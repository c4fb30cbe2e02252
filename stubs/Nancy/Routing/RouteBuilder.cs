// Stand-in for Nancy 1.x's RouteBuilder: `Get["/path/{id}"] = p => …` and the async `Post["/path", true] = async (p, ct) => …`.
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Nancy.Routing
{
    public class RouteBuilder
    {
        private readonly string _method;
        private readonly NancyModuleRoutes _module;

        public RouteBuilder(string method, NancyModuleRoutes module)
        {
            _method = method;
            _module = module;
        }

        /// <summary>
        /// Takes only a path; Nancy's builder also accepts a route name or condition.
        /// </summary>
        public Func<dynamic, dynamic> this[string path]
        {
            set { _module.AddRoute(_method, path, (p, ct) => Task.FromResult<dynamic>(value(p))); }
        }

        public Func<dynamic, CancellationToken, Task<dynamic>> this[string path, bool runAsync]
        {
            set { _module.AddRoute(_method, path, value); }
        }
    }
}
