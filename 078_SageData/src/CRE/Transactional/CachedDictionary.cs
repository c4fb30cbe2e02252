/*
 * Adds a per-instance memo layer to dictionary lookups. Each public getter checks a cache keyed by
 * its request and calls the matching abstract On… hook only on a miss, then stores whatever the
 * hook returned. Subclasses reach the engine through these hooks and through the GetXio… methods,
 * which fill a buffer the caller passes in and return that same pointer. The constructor creates
 * every cache, so each getter can rely on them existing. Nothing here removes entries, so a cached
 * answer is reused for the life of the instance.
 */
using System;
using System.Collections.Generic;

namespace Sage.Data.CRE.Transactional
{
	public abstract partial class CachedDictionary : IVirtualDictionary
	{
		private Dictionary<int, HeadDef> m_pHeadDefs;

		private Dictionary<int, RecordDef> m_pRecordDefs;

		private Dictionary<int, KeyDef> m_pKeyDefs;

		private Dictionary<int, FieldDef> m_pFieldDefs;

		private Dictionary<string, ItemAlpha> m_pItemAlphas;

		private Dictionary<int, SecureDef> m_pSecureDefs;

		private Dictionary<int, AuthDef> m_pAuthDefs;

		private Dictionary<string, bool> m_pValidFieldCache;

		private Dictionary<string, int> m_pFieldNums;

		/// <summary>
		/// Table number that subclasses send with every engine call; the constructor sets it before
		/// the caches are built.
		/// </summary>
		protected int m_fileNum;

		protected abstract unsafe xio_file_def* GetXioFileDef(xio_file_def* p0);

		protected abstract unsafe xio_head_def* GetXioHeadDef(xio_head_def* p0, int num);

		protected abstract unsafe xio_rec_def* GetXioRecordDef(xio_rec_def* p0, int num);

		protected abstract unsafe xio_key_def* GetXioKeyDef(xio_key_def* p0, int num);

		protected abstract unsafe xio_fld_def* GetXioFieldDef(xio_fld_def* p0, int num);

		protected abstract ItemAlpha OnGetItemAlpha(int fieldNum, int num);

		protected abstract unsafe xio_rls_secure_def* GetXioSecureDef(xio_rls_secure_def* p0, int num);

		protected abstract unsafe xio_rls_auth_def* GetXioAuthDef(xio_rls_auth_def* p0, int num);

		protected abstract bool OnIsValidFieldName(string name);

		protected abstract int OnGetFieldNum(string name);

		public CachedDictionary(int fileNum)
		{
			m_fileNum = fileNum;
			this.InitializeCaches();
		}

		public virtual ItemAlpha GetItemAlpha(int fieldNum, int num)
		{
			// Both numbers are joined with a dot to form one key, e.g. field 3, item 12 gives
			// "3.12". A null returned by the hook is cached too, so that pair is not asked for
			// again.
			string key = string.Format("{0}.{1}", fieldNum, num);

			if (!m_pItemAlphas.ContainsKey(key))
			{
				ItemAlpha IA = OnGetItemAlpha(fieldNum, num);
				m_pItemAlphas[key] = IA;
			}
			return m_pItemAlphas[key];
		}

		public virtual bool IsValidFieldName(string name)
		{
			if (!m_pValidFieldCache.ContainsKey(name))
			{
				// If the hook throws, nothing is stored and the next call for this name asks
				// again. A null name makes the Dictionary lookup throw ArgumentNullException.
				m_pValidFieldCache[name] = OnIsValidFieldName(name);
			}

			return m_pValidFieldCache[name];
		}

		public virtual int GetFieldNum(string name)
		{
			if (!m_pFieldNums.ContainsKey(name))
			{
				// Whatever the hook returns is cached, negative not-found results included, so
				// each name is resolved once per instance.
				m_pFieldNums[name] = OnGetFieldNum(name);
			}

			return m_pFieldNums[name];
		}

		public virtual string GetFieldName(int num)
		{
			FieldDef FLD = GetFieldDef(num);
			return FLD.FieldName;
		}

		public virtual Type GetFieldType(int num)
		{
			FieldDef FLD = GetFieldDef(num);
			return FLD.DataType;
		}

		private void InitializeCaches()
		{
			m_pHeadDefs = new Dictionary<int, HeadDef>();
			m_pRecordDefs = new Dictionary<int, RecordDef>();
			m_pKeyDefs = new Dictionary<int, KeyDef>();
			m_pFieldDefs = new Dictionary<int, FieldDef>();
			m_pItemAlphas = new Dictionary<string, ItemAlpha>();
			m_pSecureDefs = new Dictionary<int, SecureDef>();
			m_pAuthDefs = new Dictionary<int, AuthDef>();
			m_pValidFieldCache = new Dictionary<string, bool>();
			m_pFieldNums = new Dictionary<string, int>();
		}
	}
}
