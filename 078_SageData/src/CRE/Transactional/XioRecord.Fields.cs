/*
 * Reads and writes this record's raw field values through the engine, caching each field's
 * definition, and applies record-level security policies to authorization numbers; every engine
 * status goes through HandleError, which reports it with the record description as context.
 */
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
	// The field access and error reporting half of XioRecord.
	public sealed unsafe partial class XioRecord
	{
		private bool HandleError(int status, bool throwExceptionOnInvalidKey, string operation)
		{
			return Module1.CheckXioStatus(status, 0, throwExceptionOnInvalidKey, operation, GetRecordDescription(), 0);
		}

		/// <summary>Applies the policy to each authorization of the list (its items are the authorization numbers of this file).</summary>
		private void SetRLS(ArrayList listOfFileAndAuthNumbers, RLS_AUTH_POLICY policy)
		{
			if (listOfFileAndAuthNumbers == null)
				return;

			foreach (object authNum in listOfFileAndAuthNumbers)
			{
				// Convert.ToInt16 accepts any convertible item, such as a boxed int, but throws
				// OverflowException outside the short range.
				int status = Module1.ue(DataFolder, (short)m_fileNum, System.Convert.ToInt16(authNum), policy);
				HandleError(status, true, "SetRLS");
			}
		}

		public override void GetRawField(int fieldNumber, x_value_def* valueDef)
		{
			int status = Module1.uf(DataFolder, (short)m_fileNum, (short)m_recNum, (short)fieldNumber, valueDef);
			HandleError(status, true, "GetField");
		}

		protected override SimpleFieldDefinition GetFieldDefinition(int fieldNum)
		{
			// A null entry means the definition is not cached yet: it is read from the engine once
			// and stored under the field number.
			SimpleFieldDefinition def = (SimpleFieldDefinition)m_fields[fieldNum];
			if (def == null)
			{
				xio_fld_def fld = default(xio_fld_def);
				HandleError(Module1.te(DataFolder, (short)m_fileNum, (short)fieldNum, &fld), true, "GetFieldDefinition");
				def = new SimpleFieldDefinition(&fld);
				m_fields[fieldNum] = def;
			}
			return def;
		}
	}
}
