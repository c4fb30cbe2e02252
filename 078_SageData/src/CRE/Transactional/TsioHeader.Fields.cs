namespace Sage.Data.CRE.Transactional
{
	// Writing a header field: the same engine call as a record's field, with the header number.
	public sealed partial class TsioHeader
	{
		protected override unsafe void PutRawField(int fieldNumber, x_value_def* valueDef)
		{
			short status = Module1.tsio_put_field((short)m_fileNum, (short)m_recNum, (short)fieldNumber, valueDef);
			HandleError(status, "PutField");
		}
	}
}
