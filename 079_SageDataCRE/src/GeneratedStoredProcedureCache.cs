/*
 * Caches generated stored procedure names and container objects, keyed by the full procedure text,
 * with a size limit read once from application settings (64 by default). Every public method locks
 * on the instance. When the cache is full, Add evicts the entry with the oldest access time. Only
 * GetStoredProcedureContainer refreshes that time, so GetStoredProcedureName and
 * HasStoredProcedure do not keep an entry alive.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Sage.Data.CRE
{
    internal sealed class GeneratedStoredProcedureCache
    {
		private struct GeneratedStoredProcedure
		{
			public DateTime _lastAccessed;
			public string spName;
			public object spContainer;
		}

        private static readonly int _cacheLimit;
        private Dictionary<string,GeneratedStoredProcedure> _storedProcedures = new Dictionary<string, GeneratedStoredProcedure>();

		/// <summary>
		/// Runs once before first use. A present setting replaces the default and is parsed with
		/// the invariant culture, so a non-numeric value throws here.
		/// </summary>
		static GeneratedStoredProcedureCache()
		{
			_cacheLimit = 64;
			if(System.Configuration.ConfigurationManager.AppSettings["GeneratedStoredProcedureCache-CacheLimit"] != null)
			{
				_cacheLimit = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["GeneratedStoredProcedureCache-CacheLimit"], CultureInfo.InvariantCulture);
			}
		}

        public void Add(string storedProcedureText, string name, object container)
        {
            lock(this)
            {
                // Evicting first keeps the count at the limit: with a limit of 64 and 64 entries,
                // one is removed and the new entry becomes the 64th. Dictionary.Add throws if the
                // same text is added twice.
                if(_storedProcedures.Count == _cacheLimit)
                {
                    RemoveLeastUsedSP();
                }

				GeneratedStoredProcedure sp = new GeneratedStoredProcedure();
                sp.spName = name;
                sp.spContainer = container;
                sp._lastAccessed = DateTime.Now;
				
				_storedProcedures.Add(storedProcedureText, sp);
            }
        }

		/// <summary>
		/// Reads under the same lock that Add and removal use.
		/// </summary>
		public bool HasStoredProcedure(string storedProcedureText)
		{
			lock(this)
			{
				return _storedProcedures.ContainsKey(storedProcedureText);
			}
		}

        public string GetStoredProcedureName(string storedProcedureText)
        {
			lock(this)
			{
				return _storedProcedures[storedProcedureText].spName;
			}
        }

        public object GetStoredProcedureContainer(string storedProcedureText)
        {
            lock(this)
            {
                GeneratedStoredProcedure sp = _storedProcedures[storedProcedureText];
				// GeneratedStoredProcedure is a struct, so this copy must be stored back or the
				// new access time is lost.
				sp._lastAccessed = DateTime.Now;
				_storedProcedures[storedProcedureText] = sp;
                return sp.spContainer;
            }
        }

        private void RemoveLeastUsedSP()
        {
            // Every entry is a candidate for removal; the oldest access time is chosen.
            DateTime mostRecent = DateTime.MaxValue;
            string key = "";
            foreach(string spName in _storedProcedures.Keys)
            {
                DateTime time = (_storedProcedures)[spName]._lastAccessed;
                // With strict less-than, equal times keep the first one found.
                if(time < mostRecent)
                {
                    mostRecent = time;
                    key = spName;
                }
            }
            _storedProcedures.Remove(key);
        }
    }
}
