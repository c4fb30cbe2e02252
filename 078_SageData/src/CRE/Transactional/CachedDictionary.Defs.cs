/*
 * Reads a data file's dictionary definitions from the engine once each and caches them as managed
 * objects. Every getter hands a zeroed stack struct to its GetXio*Def hook and reads the fields
 * through the pointer the hook returns. It copies the engine's texts into managed strings and
 * stamps the definition with m_fileNum and the number asked for. The file definition is held in
 * one field and the others in maps keyed by number, so a repeat call for the same number returns
 * the cached entry. FindFieldNum walks the field definitions through GetFieldDef and so fills that
 * cache as it goes.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	// The definition getters of the dictionary: each definition is read once from the engine
	// (through the Get*Def hooks of XioDictionary / TsioDictionary) and cached by number.
	public abstract partial class CachedDictionary
	{
		/// <summary>
		/// Null until the first GetFileDef call, then returned by every later call.
		/// </summary>
		private FileDef m_pFileDef;

		public virtual unsafe FileDef GetFileDef()
		{
			if (m_pFileDef == null)
			{
				xio_file_def def = default(xio_file_def);
				xio_file_def* p = GetXioFileDef(&def);
				m_pFileDef = new FileDef
				{
					FileID = m_fileNum,
					FileName = new string(p->file_name),
					FileDescription = new string(p->file_desc),
					NumHeaders = p->num_headers,
					NumRecords = p->num_records,
					NumFields = p->num_fields,
					NumAltKeys = p->num_alt_keys,
					NumSecureDefs = p->num_secure_defs,
					NumAuthDefs = p->num_auth_defs,
					FileCode = p->file_code
				};
			}
			return m_pFileDef;
		}

		public virtual unsafe HeadDef GetHeadDef(int num)
		{
			// The number is passed to the hook unchecked, and whatever the hook returns is cached
			// under that number.
			if (!m_pHeadDefs.ContainsKey(num))
			{
				xio_head_def def = default(xio_head_def);
				xio_head_def* p = GetXioHeadDef(&def, num);
				m_pHeadDefs[num] = new HeadDef { FileID = m_fileNum, HeaderID = num, HeaderDescription = new string(p->head_desc), StartField = p->start_field, NumFields = p->num_fields };
			}
			return m_pHeadDefs[num];
		}

		public virtual unsafe RecordDef GetRecordDef(int num)
		{
			if (!m_pRecordDefs.ContainsKey(num))
			{
				xio_rec_def def = default(xio_rec_def);
				xio_rec_def* p = GetXioRecordDef(&def, num);
				m_pRecordDefs[num] = new RecordDef { FileID = m_fileNum, RecordID = num, RecordDescription = new string(p->rec_desc), StartField = p->start_field, NumFields = p->num_fields, NumKeyFields = p->num_key_fields, CustomRecord = p->rec_custom != 0 };
			}
			return m_pRecordDefs[num];
		}

		/// <summary>
		/// KeyDef is a struct, so each call returns a copy of the cached value; FieldNum1 to
		/// FieldNum15 are not set here and stay 0.
		/// </summary>
		public virtual unsafe KeyDef GetKeyDef(int num)
		{
			if (!m_pKeyDefs.ContainsKey(num))
			{
				xio_key_def def = default(xio_key_def);
				xio_key_def* p = GetXioKeyDef(&def, num);
				m_pKeyDefs[num] = new KeyDef { FileID = m_fileNum, KeyID = num, KeyDescription = new string(p->key_desc), RecordNum = p->key_rec, FieldNum = p->key_field, NumFields = p->key_num_fields };
			}
			return m_pKeyDefs[num];
		}

		// The engine's field type codes by the X_ names the callers compare with (the custom field types of
		// PervasiveCustomFieldTypes); 7 and 8 are named nowhere and stay numbers.
		private static readonly string[] FieldTypeNames = { "X_ALPHA", "X_NUMERIC", "X_CHECKBOX", "X_DATE", "X_TIME", "X_PHONE", "X_SOCSEC", null, null, "X_COMBO" };

		/// <summary>
		/// InitialValue is 0 when the initial text is not an integer, so "12" gives 12 and "abc"
		/// gives 0. FieldType is the entry at field_type in FieldTypeNames when it is in range and
		/// named, else the number as text: 3 gives X_DATE, 7 gives "7", and 12 and -1 give "12" and
		/// "-1".
		/// </summary>
		public virtual unsafe FieldDef GetFieldDef(int num)
		{
			if (!m_pFieldDefs.ContainsKey(num))
			{
				xio_fld_def def = default(xio_fld_def);
				xio_fld_def* p = GetXioFieldDef(&def, num);
				m_pFieldDefs[num] = new FieldDef
				{
					FileID = m_fileNum,
					FieldID = num,
					FieldName = new string(p->field_name),
					FieldDescription = new string(p->field_desc),
					InitialValue = int.TryParse(new string(p->field_init), out int init) ? init : 0,
					DataType = Module1.GetFieldType(p),
					FieldType = p->field_type >= 0 && p->field_type < FieldTypeNames.Length && FieldTypeNames[p->field_type] != null ? FieldTypeNames[p->field_type] : p->field_type.ToString(),
					Bytes = p->field_bytes,
					FieldLength = p->field_length,
					NumItems = p->field_num_items,
					NumericDecimalPlaces = p->field_decimal,
					NumericSigned = p->field_sign != 0,
					Formatted = p->field_formatted != 0,
					SectionNumber = p->field_section,
					CorrespondenceCode = p->field_code,
					NoReport = p->field_noreport != 0
				};
			}
			return m_pFieldDefs[num];
		}

		public virtual unsafe SecureDef GetSecureDef(int num)
		{
			if (!m_pSecureDefs.ContainsKey(num))
			{
				xio_rls_secure_def def = default(xio_rls_secure_def);
				xio_rls_secure_def* p = GetXioSecureDef(&def, num);
				m_pSecureDefs[num] = new SecureDef { FileID = m_fileNum, SecureID = num, SecureDescription = new string(p->secure_desc) };
			}
			return m_pSecureDefs[num];
		}

		public virtual unsafe AuthDef GetAuthDef(int num)
		{
			if (!m_pAuthDefs.ContainsKey(num))
			{
				xio_rls_auth_def def = default(xio_rls_auth_def);
				xio_rls_auth_def* p = GetXioAuthDef(&def, num);
				m_pAuthDefs[num] = new AuthDef { FileID = m_fileNum, AuthID = num, AuthDescription = new string(p->auth_desc) };
			}
			return m_pAuthDefs[num];
		}

		/// <summary>The number of the field of this file with the name (case ignored), or -1.</summary>
		protected int FindFieldNum(string name)
		{
			// Fields are scanned from 0 to NumFields-1 and the first name match wins; the result
			// is -1 when none matches or the file has no fields.
			int numFields = GetFileDef().NumFields;
			for (int i = 0; i < numFields; i++)
			{
				if (string.Equals(GetFieldDef(i).FieldName, name, StringComparison.OrdinalIgnoreCase))
					return i;
			}
			return -1;
		}
	}
}
