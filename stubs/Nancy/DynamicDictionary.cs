// Stand-in for Nancy's DynamicDictionary: query, form and route values read by name (`Request.Query.id`, `p.id`).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;

namespace Nancy
{
    public class DynamicDictionary : DynamicObject, IEnumerable<string>
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>A missing name gives a value without content (HasValue false), never an error.</summary>
        public dynamic this[string name]
        {
            get
            {
                object value;
                _values.TryGetValue(name, out value);
                return new DynamicDictionaryValue(value);
            }
            set
            {
                var wrapped = value as DynamicDictionaryValue;
                _values[name] = wrapped != null ? wrapped.Value : (object)value;
            }
        }

        public IEnumerable<string> Keys
        {
            get { return _values.Keys; }
        }

        public int Count
        {
            get { return _values.Count; }
        }

        public bool ContainsKey(string name)
        {
            return _values.ContainsKey(name);
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = this[binder.Name];
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            this[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _values.Keys;
        }

        public IEnumerator<string> GetEnumerator()
        {
            return _values.Keys.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
