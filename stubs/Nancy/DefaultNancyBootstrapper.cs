// Stand-in for Nancy's DefaultNancyBootstrapper: sets up the container, conventions and hooks once, and the hooks of each request.
using System;
using System.Linq;
using System.Reflection;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.TinyIoc;

namespace Nancy
{
    public class DefaultNancyBootstrapper
    {
        internal TinyIoCContainer Container { get; private set; }

        internal IPipelines ApplicationPipelines { get; private set; }

        internal NancyConventions Conventions { get; private set; }

        /// <summary>Builds the application container, conventions and hooks; the host calls it once before serving.</summary>
        public void Initialise()
        {
            Container = new TinyIoCContainer();
            ConfigureApplicationContainer(Container);
            Conventions = new NancyConventions();
            ConfigureConventions(Conventions);
            ApplicationPipelines = new Pipelines();
            ApplicationStartup(Container, ApplicationPipelines);
        }

        /// <summary>Hooks of one request, starting from a copy of the application's.</summary>
        internal IPipelines StartRequest(NancyContext context)
        {
            var pipelines = new Pipelines(ApplicationPipelines);
            RequestStartup(Container, pipelines, context);
            return pipelines;
        }

        /// <summary>Registers every class of the application's own assemblies (the loaded ones outside the framework) under its interfaces and base classes; where a contract has several, the first.</summary>
        protected virtual void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            var nancy = typeof(DefaultNancyBootstrapper).Assembly;
            var assemblies = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !a.GlobalAssemblyCache && a != nancy && !IsFrameworkAssembly(a));
            container.AutoRegister(assemblies, DuplicateImplementationActions.RegisterSingle, t => false);
        }

        protected virtual void ConfigureConventions(NancyConventions conventions)
        {
        }

        protected virtual void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
        }

        protected virtual void RequestStartup(TinyIoCContainer container, IPipelines pipelines, NancyContext context)
        {
        }

        private static bool IsFrameworkAssembly(Assembly assembly)
        {
            var name = assembly.GetName().Name;
            return name == "mscorlib" || name == "netstandard" || name.StartsWith("System.") || name.StartsWith("Microsoft.");
        }
    }
}
