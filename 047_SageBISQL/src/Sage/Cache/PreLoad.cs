using System;
using System.Collections.Generic;

namespace Sage.Cache
{
	/// <summary>
	/// A cache that fills itself whole: a lookup of a key it doesn't hold runs the preload action,
	/// which adds every entry it can find, and then answers from what was added (default when the
	/// key is still missing). Safe to share between threads.
	/// </summary>
	public class PreLoad<TKey, TValue>
	{
		private readonly Dictionary<TKey, TValue> entries = new Dictionary<TKey, TValue>();
		private Action<PreLoad<TKey, TValue>> preLoadAction;

		public void SetPreLoadAction(Action<PreLoad<TKey, TValue>> action)
		{
			lock (entries)
			{
				preLoadAction = action;
			}
		}

		/// <summary>
		/// Adds or replaces an entry; called by the preload action.
		/// </summary>
		public void Add(TKey key, TValue value)
		{
			lock (entries)
			{
				entries[key] = value;
			}
		}

		public TValue Get(TKey key)
		{
			lock (entries)
			{
				TValue value;
				if (!entries.TryGetValue(key, out value) && preLoadAction != null)
				{
					preLoadAction(this);
					entries.TryGetValue(key, out value);
				}
				return value;
			}
		}
	}
}
