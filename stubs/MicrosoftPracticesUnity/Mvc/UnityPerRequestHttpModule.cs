// Stand-in for Microsoft.Practices.Unity.Mvc (old Unity's ASP.NET per-request lifetime, not served): keeps per-request values in HttpContext.Items.
namespace Microsoft.Practices.Unity.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using global::Unity.Lifetime;

    /// <summary>
    /// Disposes the objects that PerRequestLifetimeManager kept for a request when the request ends.
    /// </summary>
    public class UnityPerRequestHttpModule : IHttpModule
    {
        private static readonly object ValuesKey = new object();

        public void Init(HttpApplication context)
        {
            context.EndRequest += (sender, e) => DisposeValues(((HttpApplication)sender).Context.Items);
        }

        public void Dispose()
        {
        }

        internal static Dictionary<object, object> GetValues(HttpContext context)
        {
            var values = (Dictionary<object, object>)context.Items[ValuesKey];
            if (values == null)
            {
                values = new Dictionary<object, object>();
                context.Items[ValuesKey] = values;
            }

            return values;
        }

        private static void DisposeValues(System.Collections.IDictionary items)
        {
            var values = (Dictionary<object, object>)items[ValuesKey];
            items.Remove(ValuesKey);
            foreach (var value in values?.Values ?? (IEnumerable<object>)new object[0])
            {
                (value as IDisposable)?.Dispose();
            }
        }
    }

    /// <summary>
    /// The Unity 5 lifetime behind PerRequestLifetimeManager: the value lives in the current request's
    /// items; with no request (a console or a test) it is kept by this manager.
    /// </summary>
    internal sealed class PerRequestValue : LifetimeManager, IInstanceLifetimeManager, IFactoryLifetimeManager, ITypeLifetimeManager
    {
        private readonly object key = new object();
        private object value = NoValue;

        public override object GetValue(ILifetimeContainer container = null)
        {
            var context = HttpContext.Current;
            if (context == null)
            {
                return this.value;
            }

            object found;
            return UnityPerRequestHttpModule.GetValues(context).TryGetValue(this.key, out found) ? found : NoValue;
        }

        public override void SetValue(object newValue, ILifetimeContainer container = null)
        {
            var context = HttpContext.Current;
            if (context == null)
            {
                this.value = newValue;
                return;
            }

            UnityPerRequestHttpModule.GetValues(context)[this.key] = newValue;
        }

        public override void RemoveValue(ILifetimeContainer container = null)
        {
            var context = HttpContext.Current;
            if (context == null)
            {
                this.value = NoValue;
                return;
            }

            UnityPerRequestHttpModule.GetValues(context).Remove(this.key);
        }

        protected override LifetimeManager OnCreateLifetimeManager()
        {
            return new PerRequestValue();
        }
    }
}
