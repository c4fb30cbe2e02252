/*
 * Supplies CachedDictionary with definitions read through a data folder's handle, passing that
 * handle as a raw pointer together with the file number on each Module1 call. Every read fills the
 * caller's buffer, checks the status with an operation label and returns that buffer. The
 * standardLookup flag reaches only the secure and auth lookups and defaults to false.
 * PutXioFieldDescription is the one write path, and it keeps the cached field definition in step
 * with what it wrote.
 */
using System;

namespace Sage.Data.CRE.Transactional
{
	public sealed class XioDictionary : CachedDictionary
	{
		private IVirtualDataFolder m_df;

		private bool m_standardLookup;

		public XioDictionary(IVirtualDataFolder df, int fileNum, bool standardLookup) : base(fileNum)
		{
			m_df = df;
			m_standardLookup = standardLookup;
		}

		public XioDictionary(IVirtualDataFolder df, int fileNum) : base(fileNum)
		{
			m_df = df;
			m_standardLookup = false;
		}

		/// <summary>
		/// Converted from the folder's handle on each access, so it always uses the handle as it is
		/// at call time.
		/// </summary>
		private unsafe void* DataFolder => m_df.Handle.ToPointer();

		protected override unsafe xio_file_def* GetXioFileDef(xio_file_def* p0)
		{
			Module1.CheckStatus(Module1.ta(DataFolder, (short)m_fileNum, p0), "GetFileDef");
			return p0;
		}

		protected override unsafe xio_head_def* GetXioHeadDef(xio_head_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tl(DataFolder, (short)m_fileNum, (short)num, p0), "GetHeadDef");
			return p0;
		}

		protected override unsafe xio_rec_def* GetXioRecordDef(xio_rec_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tk(DataFolder, (short)m_fileNum, (short)num, p0), "GetRecordDef");
			return p0;
		}

		protected override unsafe xio_key_def* GetXioKeyDef(xio_key_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tj(DataFolder, (short)m_fileNum, (short)num, p0), "GetKeyDef");
			return p0;
		}

		protected override unsafe xio_fld_def* GetXioFieldDef(xio_fld_def* p0, int num)
		{
			Module1.CheckStatus(Module1.te(DataFolder, (short)m_fileNum, (short)num, p0), "GetFieldDef");
			return p0;
		}

		/// <summary>
		/// Writes a new description (label) for the named field into the dictionary: the field's definition is read, its
		/// description replaced (cut to the 39 characters the definition holds) and written back; the cached definition follows.
		/// </summary>
		public unsafe void PutXioFieldDescription(string fieldName, string description)
		{
			int fieldNum = FindFieldNum(fieldName);
			// A negative number from FindFieldNum means the name is unknown; nothing is read or
			// written then.
			if (fieldNum < 0)
				throw new ArgumentException("No such field: " + fieldName, nameof(fieldName));
			xio_fld_def def = default(xio_fld_def);
			Module1.CheckStatus(Module1.te(DataFolder, (short)m_fileNum, (short)fieldNum, &def), "GetFieldDef");
			string text = description ?? string.Empty;
			// At most 39 characters are copied, followed by a zero terminator, so index 39 is the
			// highest written. A 45-character text keeps its first 39, and a null text becomes
			// empty with the terminator at index 0.
			int length = Math.Min(text.Length, 39);
			for (int i = 0; i < length; i++)
				def.field_desc[i] = (sbyte)text[i];
			def.field_desc[length] = 0;
			Module1.CheckStatus(Module1.sl(DataFolder, (short)m_fileNum, (short)fieldNum, &def, false), "PutFieldDef");
			// The cached definition gets the same cut text, and only after the write's status has
			// gone through Module1.CheckStatus.
			GetFieldDef(fieldNum).FieldDescription = text.Substring(0, length);
		}

		protected override unsafe xio_rls_secure_def* GetXioSecureDef(xio_rls_secure_def* p0, int num)
		{
			Module1.CheckStatus(Module1.th(DataFolder, (short)m_fileNum, (short)num, p0, m_standardLookup), "GetSecureDef");
			return p0;
		}

		protected override unsafe xio_rls_auth_def* GetXioAuthDef(xio_rls_auth_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tg(DataFolder, (short)m_fileNum, (short)num, p0, m_standardLookup), "GetAuthDef");
			return p0;
		}

		protected override unsafe ItemAlpha OnGetItemAlpha(int fieldNum, int num)
		{
			sbyte* value = stackalloc sbyte[82];
			sbyte* description = stackalloc sbyte[82];
			Module1.CheckStatus(Module1.ti(DataFolder, (short)m_fileNum, (short)fieldNum, (short)num, value, description), "GetItemAlpha");
			return new ItemAlpha { FileID = m_fileNum, FieldID = fieldNum, ItemID = num, Value = new string(value), Description = new string(description) };
		}

		protected override bool OnIsValidFieldName(string name)
		{
			return FindFieldNum(name) >= 0;
		}

		protected override int OnGetFieldNum(string name)
		{
			return FindFieldNum(name);
		}
	}
}
