// Stands in for the AOF framework's Sage.AOF.WorkingSetV1: named values kept per instance, per thread or per process.
using System;
using System.Collections;

namespace Sage.AOF
{
    public class WorkingSetV1 : IDisposable
    {
        private static readonly Hashtable _process = Hashtable.Synchronized(new Hashtable());
        [ThreadStatic] private static Hashtable _thread;
        private readonly Hashtable _own = new Hashtable();

        private Hashtable Store(WorkingSetScope scope)
        {
            switch (scope)
            {
                case WorkingSetScope.Process:
                case WorkingSetScope.Application:
                    return _process;
                case WorkingSetScope.Thread:
                case WorkingSetScope.ThreadLocal:
                    return _thread ?? (_thread = new Hashtable());
                default:
                    return _own;
            }
        }

        // Without a scope the narrowest store that holds the key answers.
        private Hashtable Find(string key)
        {
            foreach (WorkingSetScope scope in new[] { WorkingSetScope.EntityData, WorkingSetScope.Thread, WorkingSetScope.Process })
            {
                if (Store(scope).ContainsKey(key))
                    return Store(scope);
            }
            return null;
        }

        public bool Contains(string key) { return Find(key) != null; }
        public bool Contains(string key, WorkingSetScope scope) { return Store(scope).ContainsKey(key); }

        public object GetValue(string key)
        {
            Hashtable store = Find(key);
            return store == null ? null : store[key];
        }
        public object GetValue(string key, WorkingSetScope scope) { return Store(scope)[key]; }

        public void AddValue(string key, object value) { _own[key] = value; }
        public void AddValue(string key, object value, WorkingSetScope scope) { Store(scope)[key] = value; }

        // Sets the value where it already lives, else in this working set.
        public void SetValue(string key, object value)
        {
            (Find(key) ?? _own)[key] = value;
        }
        public void SetValue(string key, object value, WorkingSetScope scope) { Store(scope)[key] = value; }

        public void ImportValues(IDictionary values)
        {
            if (values == null)
                return;
            foreach (DictionaryEntry entry in values)
                SetValue(entry.Key.ToString(), entry.Value);
        }

        public void RemoveValue(string key)
        {
            Hashtable store = Find(key);
            if (store != null)
                store.Remove(key);
        }
        public void RemoveValue(string key, WorkingSetScope scope) { Store(scope).Remove(key); }

        public void Dispose() { _own.Clear(); }
    }
}
