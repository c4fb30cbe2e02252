// Stand-in for Nancy's model binding extensions: `this.Bind<T>()` and the dynamic `this.Bind()`.
using System;
using System.Linq.Expressions;
using System.Reflection;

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

        /// <summary>Binds, leaving the blacklisted members at their default.</summary>
        public static TModel Bind<TModel>(this NancyModule module, BindingConfig configuration, params Expression<Func<TModel, object>>[] blacklistedProperties)
        {
            var model = module.Bind<TModel>(configuration);
            foreach (var blacklisted in blacklistedProperties)
            {
                var body = blacklisted.Body is UnaryExpression convert ? convert.Operand : blacklisted.Body;
                if (model != null && (body as MemberExpression)?.Member is PropertyInfo property)
                    property.SetValue(model, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null, null);
            }
            return model;
        }

        /// <summary>Binds to the type the result is converted to; its members read the request's values by name.</summary>
        public static dynamic Bind(this NancyModule module)
        {
            return new DynamicModelBinderAdapter(module.Context);
        }
    }
}
