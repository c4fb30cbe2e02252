// Stand-in for Nancy's IModelBinder: a binder the project writes for one model type; the host finds it among the loaded classes.
using System;

namespace Nancy.ModelBinding
{
    public interface IModelBinder
    {
        object Bind(NancyContext context, Type modelType, object instance, BindingConfig configuration, params string[] blackList);

        bool CanBind(Type modelType);
    }
}
