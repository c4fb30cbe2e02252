/*
 * Declares a generic keyed cache contract whose add, update and remove report success as bool,
 * with two update and two get overloads.
 */
using System;

namespace MelsaLor.Framework.Models.ReportCaching
{
    public interface ICacheOperation<TKey, TValue>
    {
        bool Add(TKey tKey, TValue tValue);
        bool Update(TKey tKey, TValue newValue, TValue oldValue);
        bool Update(TKey tKey, Action<TValue> action);
        bool Remove(TKey tKey);
        TValue Get(TKey tKey);
        TValue Get(TKey tKey, Func<bool> func);
    }
}
