// Stand-in for Nancy's NancyModule: the base of the API's modules, with the 1.x route indexers and the request being answered.
using Nancy.Routing;

namespace Nancy
{
    public abstract class NancyModule : NancyModuleRoutes
    {
        protected NancyModule()
            : this(string.Empty)
        {
        }

        protected NancyModule(string modulePath)
            : base(modulePath)
        {
            Get = new RouteBuilder("GET", this);
            Post = new RouteBuilder("POST", this);
            Put = new RouteBuilder("PUT", this);
            Delete = new RouteBuilder("DELETE", this);
        }

        // These hide the 2.x methods of the base wherever a route is set through an indexer;
        // a call such as Get("/path", action) still reaches the methods.
        public new RouteBuilder Get { get; private set; }

        public new RouteBuilder Post { get; private set; }

        public RouteBuilder Put { get; private set; }

        public RouteBuilder Delete { get; private set; }

        public NancyContext Context { get; set; }

        public Request Request
        {
            get { return Context == null ? null : Context.Request; }
        }

        public ResponseFormatter Response
        {
            get { return new ResponseFormatter(Context); }
        }
    }
}
