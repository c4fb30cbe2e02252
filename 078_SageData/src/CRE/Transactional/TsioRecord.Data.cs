/*
 * Each method passes the file and record numbers this object holds to a tsio call, and hands its
 * status to HandleError with the operation's name. Notes and links each take two calls in each
 * direction. Reading loads them, then fetches the engine's buffer for Attachments to parse.
 * Writing stages the text, then writes it for the record. HasAttachments reads both without
 * locking.
 */
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
	// Field writing, writing, counting and the notes and links of a TsioRecord through the tsio engine calls.
	public sealed partial class TsioRecord
	{
		protected override unsafe void PutRawField(int fieldNumber, x_value_def* valueDef)
		{
			short status = Module1.tsio_put_field((short)m_fileNum, (short)m_recNum, (short)fieldNumber, valueDef);
			HandleError(status, true, "PutField");
		}

		public unsafe void Insert()
		{
			// Starts at 0 and goes by address so the engine call can report a duplicate key, which
			// HandleError receives beside the status.
			short dupKey = 0;
			short status = Module1.tsio_wr_record((short)m_fileNum, (short)m_recNum, &dupKey);
			HandleError(status, dupKey, true, "Insert");
		}

		public unsafe void Update()
		{
			short dupKey = 0;
			short status = Module1.tsio_rep_record((short)m_fileNum, (short)m_recNum, &dupKey);
			HandleError(status, dupKey, true, "Update");
		}

		public unsafe int NumRecords
		{
			get
			{
				uint count = 0;
				HandleError(Module1.tsio_get_num_records((short)m_fileNum, (short)m_recNum, &count), true, "NumRecords");
				return (int)count;
			}
		}

		public string FileName()
		{
			return m_fd == null ? null : m_fd.FileName;
		}

		public unsafe ArrayList GetNotes(bool doLock)
		{
			// The lock request goes to the engine as 1 or 0, and this read comes before the buffer
			// is fetched for the same file number.
			HandleError(Module1.tsio_rd_notes((short)m_fileNum, (short)m_recNum, (short)(doLock ? 1 : 0)), true, "GetNotes");
			sbyte* buffer = null;
			HandleError(Module1.tsio_notes_buffer((short)m_fileNum, &buffer), true, "GetNotes");
			return Attachments.Notes(Attachments.Text(buffer));
		}

		public unsafe ArrayList GetLinks(bool doLock)
		{
			HandleError(Module1.tsio_rd_file_links((short)m_fileNum, (short)m_recNum, (short)(doLock ? 1 : 0)), true, "GetLinks");
			sbyte* buffer = null;
			HandleError(Module1.tsio_file_links_buffer((short)m_fileNum, &buffer), true, "GetLinks");
			return Attachments.Links(Attachments.Text(buffer));
		}

		public unsafe void PutNotes(string notes)
		{
			MarshalString text = default(MarshalString);
			Module1.InitMarshalString(&text, notes);
			// The finally block frees the marshalled copy of the text even when one of the calls
			// throws.
			try
			{
				HandleError(Module1.tsio_put_notes((short)m_fileNum, Module1.GetMarshalStringBuffer(&text)), true, "PutNotes");
				HandleError(Module1.tsio_wr_notes((short)m_fileNum, (short)m_recNum), true, "PutNotes");
			}
			finally
			{
				Module1.FreeMarshalString(&text);
			}
		}

		public unsafe void PutLinks(string links)
		{
			MarshalString text = default(MarshalString);
			Module1.InitMarshalString(&text, links);
			try
			{
				HandleError(Module1.tsio_put_file_links_with_extradata((short)m_fileNum, Module1.GetMarshalStringBuffer(&text), null), true, "PutLinks");
				HandleError(Module1.tsio_wr_file_links((short)m_fileNum, (short)m_recNum), true, "PutLinks");
			}
			finally
			{
				Module1.FreeMarshalString(&text);
			}
		}

		public bool HasAttachments()
		{
			// Both reads are unlocked, and when notes are found the links are never read.
			return GetNotes(false).Count > 0 || GetLinks(false).Count > 0;
		}
	}
}
