namespace Sage.Data.CRE.Transactional
{
	// Writing a header field: the same engine call as a record's field, with the header number.
	public sealed unsafe partial class XioHeader
	{
		protected override void PutRawField(int fieldNumber, x_value_def* valueDef)
		{
			int status = Module1.tc(DataFolder, (short)m_fileNum, (short)m_recNum, (short)fieldNumber, valueDef);
			HandleError(status, "PutField");
		}
	}
}
