// Stand-in for Nancy's model binding extensions: `this.Bind<T>()` and the dynamic `this.Bind()`.
namespace Nancy.ModelBinding
{
    public static class ModuleExtensions
    {
        public static TModel Bind<TModel>(this NancyModule module)
        {
            return module.Bind<TModel>(new BindingConfig());
        }

        public static TModel Bind<TModel>(this NancyModule module, BindingConfig configuration)
        {
            return (TModel)DefaultBinder.Bind(module.Context, typeof(TModel), configuration);
        }

        /// <summary>Binds to the type the result is converted to; its members read the request's values by name.</summary>
        public static dynamic Bind(this NancyModule module)
        {
            return new DynamicModelBinderAdapter(module.Context);
        }
    }
}
