// Stand-in for Nancy's NancyContext: one request, its answer and the values kept for its length.
using System.Collections.Generic;
using Nancy.ModelBinding;

namespace Nancy
{
    public class NancyContext
    {
        public NancyContext()
        {
            Items = new Dictionary<string, object>();
            ModelBinders = new List<IModelBinder>();
        }

        public Request Request { get; set; }

        public Response Response { get; set; }

        /// <summary>The route's captured segments (`p.id`), also read by the model binder.</summary>
        public DynamicDictionary Parameters { get; set; }

        public IDictionary<string, object> Items { get; private set; }

        /// <summary>The project's model binders, asked before the default binding.</summary>
        internal IList<IModelBinder> ModelBinders { get; set; }
    }
}
