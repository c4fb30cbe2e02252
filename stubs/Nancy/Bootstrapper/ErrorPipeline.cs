// Stand-in for Nancy's ErrorPipeline: handlers asked, in order, for the answer to a request that threw.
using System;
using System.Collections.Generic;

namespace Nancy.Bootstrapper
{
    public class ErrorPipeline
    {
        private readonly List<Func<NancyContext, Exception, dynamic>> _items = new List<Func<NancyContext, Exception, dynamic>>();

        public ErrorPipeline()
        {
        }

        public ErrorPipeline(ErrorPipeline other)
        {
            _items.AddRange(other._items);
        }

        public void AddItemToEndOfPipeline(Func<NancyContext, Exception, dynamic> item)
        {
            _items.Add(item);
        }

        /// <summary>The first handler's answer that is not null (a Response, a status code or a text), else null.</summary>
        public object Invoke(NancyContext context, Exception exception)
        {
            foreach (var item in _items)
            {
                object result = item(context, exception);
                if (result != null) return result;
            }
            return null;
        }
    }
}
