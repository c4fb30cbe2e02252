// Stand-in for Nancy's engine: finds the loaded modules, binders and route constraints, and answers one request through the hooks, static content and the best fitting route.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Nancy.Bootstrapper;
using Nancy.ModelBinding;
using Nancy.Routing;

namespace Nancy
{
    public class NancyEngine
    {
        private readonly DefaultNancyBootstrapper _bootstrapper;
        private readonly string _rootPath;
        private readonly List<Tuple<Type, int, Route>> _routes = new List<Tuple<Type, int, Route>>();
        private readonly List<IModelBinder> _binders = new List<IModelBinder>();
        private readonly List<IRouteSegmentConstraint> _constraints = new List<IRouteSegmentConstraint>();

        /// <summary>Initialises the bootstrapper and builds each module once to learn its routes; a module that cannot be built is reported and left out.</summary>
        public NancyEngine(DefaultNancyBootstrapper bootstrapper, string rootPath)
        {
            _bootstrapper = bootstrapper;
            _rootPath = rootPath;
            bootstrapper.Initialise();
            var types = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(LoadableTypes)
                .Where(t => t.IsClass && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
            foreach (var type in types)
            {
                try
                {
                    if (typeof(IModelBinder).IsAssignableFrom(type)) _binders.Add((IModelBinder)bootstrapper.Container.Resolve(type));
                    else if (typeof(IRouteSegmentConstraint).IsAssignableFrom(type)) _constraints.Add((IRouteSegmentConstraint)bootstrapper.Container.Resolve(type));
                    else if (typeof(NancyModule).IsAssignableFrom(type))
                    {
                        var module = (NancyModule)bootstrapper.Container.Resolve(type);
                        _routes.AddRange(module.Routes.Select((r, i) => Tuple.Create(type, i, r)));
                    }
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Nancy: " + type.FullName + " cannot be built and is left out: " + ex);
                }
            }
        }

        public IEnumerable<Route> Routes
        {
            get { return _routes.Select(r => r.Item3); }
        }

        public Response HandleRequest(Request request)
        {
            var context = new NancyContext { Request = request, ModelBinders = _binders };
            IPipelines pipelines = null;
            try
            {
                pipelines = _bootstrapper.StartRequest(context);
                context.Response = Dispatch(context);
                pipelines.AfterRequest.Invoke(context);
            }
            catch (Exception thrown)
            {
                var ex = thrown;
                while ((ex is TargetInvocationException || ex is AggregateException) && ex.InnerException != null) ex = ex.InnerException;
                object answer = null;
                try
                {
                    if (pipelines != null) answer = pipelines.OnError.Invoke(context, ex);
                }
                catch (Exception handlerError)
                {
                    ex = handlerError;
                }
                if (answer == null) Console.Error.WriteLine("Nancy: " + request.Method + " " + request.Url + " failed: " + ex);
                // An error that no OnError hook answers becomes an empty 500 here and is written
                // to standard error, where Nancy would render its own error page.
                context.Response = answer == null ? new Response { StatusCode = HttpStatusCode.InternalServerError } : ToResponse(answer, context);
            }
            return context.Response;
        }

        private Response Dispatch(NancyContext context)
        {
            foreach (var convention in _bootstrapper.Conventions.StaticContentsConventions)
            {
                var file = convention(context, _rootPath);
                if (file != null) return file;
            }

            var path = Uri.UnescapeDataString(context.Request.Path);
            var method = context.Request.Method == "HEAD" ? "GET" : context.Request.Method;
            var fitting = _routes.Select(r => new { Entry = r, Values = r.Item3.Match(path, _constraints) }).Where(m => m.Values != null).ToList();
            var chosen = fitting.Where(m => m.Entry.Item3.Method == method)
                .OrderByDescending(m => m.Entry.Item3.Literals).ThenBy(m => m.Entry.Item3.Parameters).FirstOrDefault();
            // A path served only under other methods gets a bare 405 here, without the Allow
            // header Nancy adds, and an OPTIONS request is not answered on its own as Nancy does.
            if (chosen == null) return fitting.Any() ? HttpStatusCode.MethodNotAllowed : HttpStatusCode.NotFound;

            // The module is built for the request, as its routes close over its own state.
            context.Parameters = chosen.Values;
            var module = (NancyModule)_bootstrapper.Container.Resolve(chosen.Entry.Item1);
            module.Context = context;
            // Async routes are waited on synchronously and get CancellationToken.None, so they are
            // never cancelled here, unlike Nancy, which passes a token from the host.
            object result = module.Routes[chosen.Entry.Item2].Action(chosen.Values, CancellationToken.None).GetAwaiter().GetResult();
            return ToResponse(result, context);
        }

        /// <summary>A route's or error handler's answer: a Response, a status code, a text, or a model sent as JSON.</summary>
        private static Response ToResponse(object result, NancyContext context)
        {
            if (result is Response) return (Response)result;
            if (result is HttpStatusCode) return (HttpStatusCode)result;
            if (result is string) return (string)result;
            if (result == null) return new Response();
            return new ResponseFormatter(context).AsJson(result);
        }

        private static IEnumerable<Type> LoadableTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types.Where(t => t != null);
            }
        }
    }
}
