// Stand-in for Nancy's AfterPipeline: actions run, in order, on each answered request.
using System;
using System.Collections.Generic;

namespace Nancy.Bootstrapper
{
    public class AfterPipeline
    {
        private readonly List<Action<NancyContext>> _items = new List<Action<NancyContext>>();

        public AfterPipeline()
        {
        }

        public AfterPipeline(AfterPipeline other)
        {
            _items.AddRange(other._items);
        }

        public void AddItemToEndOfPipeline(Action<NancyContext> item)
        {
            _items.Add(item);
        }

        public void Invoke(NancyContext context)
        {
            foreach (var item in _items) item(context);
        }
    }
}
