/*
 * A name-keyed collection of message target dispatchers, hidden from COM, with lookup by name, a
 * membership test, and single or complete removal.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Sage.Messaging
{
    [ComVisible(false)]
    public interface IMessageTargetDispatchers
    {
        IEnumerator GetEnumerator();
        int Count { get; }
        void Add(string name, IMessageTargetDispatcher msgTargetDispatcher);
        bool Contains(string name);
        IMessageTargetDispatcher this[string name] { get; }
        void Remove(string name);
        void RemoveAll();
    }
}
