/*
 * Supplies CachedDictionary with definitions read through the engine's tsio_* calls, each made
 * against the file number given to the constructor. Every pointer method fills the buffer its
 * caller passes, hands the status to Module1.CheckStatus with an operation label, and returns that
 * same pointer. Field-name checks and field numbers both come from FindFieldNum, where a negative
 * result means the name was not found. The base class caches both answers, so each name reaches
 * FindFieldNum at most once per method.
 */
namespace Sage.Data.CRE.Transactional
{
	public sealed class TsioDictionary : CachedDictionary
	{
		public TsioDictionary(int fileNum) : base(fileNum)
		{
		}

		protected override unsafe xio_file_def* GetXioFileDef(xio_file_def* p0)
		{
			// The int file and item numbers are cast to short, so values outside that range wrap,
			// e.g. 70000 becomes 4464.
			Module1.CheckStatus(Module1.tsio_get_def((short)m_fileNum, p0, 0), "GetFileDef");
			return p0;
		}

		protected override unsafe xio_head_def* GetXioHeadDef(xio_head_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_head_def((short)m_fileNum, (short)num, p0, 0), "GetHeadDef");
			return p0;
		}

		protected override unsafe xio_rec_def* GetXioRecordDef(xio_rec_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_rec_def((short)m_fileNum, (short)num, p0, 0), "GetRecordDef");
			return p0;
		}

		protected override unsafe xio_key_def* GetXioKeyDef(xio_key_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_key_def((short)m_fileNum, (short)num, p0, 0), "GetKeyDef");
			return p0;
		}

		protected override unsafe xio_fld_def* GetXioFieldDef(xio_fld_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_fld_def((short)m_fileNum, (short)num, p0, 0), "GetFieldDef");
			return p0;
		}

		protected override unsafe xio_rls_secure_def* GetXioSecureDef(xio_rls_secure_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_secure_def((short)m_fileNum, (short)num, p0), "GetSecureDef");
			return p0;
		}

		protected override unsafe xio_rls_auth_def* GetXioAuthDef(xio_rls_auth_def* p0, int num)
		{
			Module1.CheckStatus(Module1.tsio_get_auth_def((short)m_fileNum, (short)num, p0), "GetAuthDef");
			return p0;
		}

		protected override unsafe ItemAlpha OnGetItemAlpha(int fieldNum, int num)
		{
			// Each text comes back in its own 82-byte stack buffer, and new string reads it up to
			// the first zero byte.
			sbyte* value = stackalloc sbyte[82];
			sbyte* description = stackalloc sbyte[82];
			Module1.CheckStatus(Module1.tsio_get_item_alpha((short)m_fileNum, (short)fieldNum, (short)num, value, description), "GetItemAlpha");
			return new ItemAlpha { FileID = m_fileNum, FieldID = fieldNum, ItemID = num, Value = new string(value), Description = new string(description) };
		}

		protected override bool OnIsValidFieldName(string name)
		{
			// Zero counts as a valid field number; only negative results mean an unknown name.
			return FindFieldNum(name) >= 0;
		}

		protected override int OnGetFieldNum(string name)
		{
			return FindFieldNum(name);
		}
	}
}
