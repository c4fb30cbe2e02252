/*
 * Mirrors the tsio record's operations through the xio entry points, each taking DataFolder before
 * the file and record numbers. Insert and Update report through Module1.CheckXioStatus, with the
 * record's description as context and an exception asked for on an invalid key. The other methods
 * use HandleError. For notes and links, LockRecord is called here before the read rather than a
 * lock flag going to the engine. The list form of PutLinks joins its entries into the text form
 * before writing.
 */
using System.Collections;

namespace Sage.Data.CRE.Transactional
{
	// Writing, counting and the notes and links of a XioRecord. The unnamed engine entries are taken by their
	// signatures and their place beside the named tsio ones (links: us-uw, notes: uz-vd; ui/uj rewrite/write).
	public sealed unsafe partial class XioRecord
	{
		protected override void PutRawField(int fieldNumber, x_value_def* valueDef)
		{
			int status = Module1.tc(DataFolder, (short)m_fileNum, (short)m_recNum, (short)fieldNumber, valueDef);
			HandleError(status, true, "PutField");
		}

		public void Insert()
		{
			// Starts at 0 and is passed by address for the engine call to fill; CheckXioStatus
			// takes it along with the status.
			short dupKey = 0;
			int status = Module1.uj(DataFolder, (short)m_fileNum, (short)m_recNum, &dupKey);
			Module1.CheckXioStatus(status, dupKey, true, "Insert", GetRecordDescription(), 0);
		}

		public void Update()
		{
			short dupKey = 0;
			int status = Module1.ui(DataFolder, (short)m_fileNum, (short)m_recNum, &dupKey);
			Module1.CheckXioStatus(status, dupKey, true, "Update", GetRecordDescription(), 0);
		}

		public int NumRecords
		{
			get
			{
				uint count = 0;
				HandleError(Module1.sn(DataFolder, (short)m_fileNum, (short)m_recNum, &count), true, "NumRecords");
				return (int)count;
			}
		}

		public string FileName()
		{
			return m_fd == null ? null : m_fd.FileName;
		}

		public ArrayList GetNotes(bool doLock)
		{
			// Locking comes first so that the read that follows is made under the lock.
			if (doLock)
				LockRecord();
			HandleError(Module1.va(DataFolder, (short)m_fileNum, (short)m_recNum), true, "GetNotes");
			sbyte* buffer = null;
			HandleError(Module1.vd(DataFolder, (short)m_fileNum, &buffer), true, "GetNotes");
			return Attachments.Notes(Attachments.Text(buffer));
		}

		public ArrayList GetLinks(bool doLock)
		{
			if (doLock)
				LockRecord();
			HandleError(Module1.ut(DataFolder, (short)m_fileNum, (short)m_recNum), true, "GetLinks");
			sbyte* buffer = null;
			HandleError(Module1.uw(DataFolder, (short)m_fileNum, &buffer), true, "GetLinks");
			return Attachments.Links(Attachments.Text(buffer));
		}

		public void PutNotes(string notes)
		{
			MarshalString text = default(MarshalString);
			Module1.InitMarshalString(&text, notes);
			try
			{
				HandleError(Module1.vb(DataFolder, (short)m_fileNum, Module1.GetMarshalStringBuffer(&text)), true, "PutNotes");
				HandleError(Module1.vc(DataFolder, (short)m_fileNum, (short)m_recNum), true, "PutNotes");
			}
			finally
			{
				Module1.FreeMarshalString(&text);
			}
		}

		public void PutLinks(string links)
		{
			MarshalString text = default(MarshalString);
			Module1.InitMarshalString(&text, links);
			try
			{
				HandleError(Module1.uu(DataFolder, (short)m_fileNum, Module1.GetMarshalStringBuffer(&text)), true, "PutLinks");
				HandleError(Module1.uv(DataFolder, (short)m_fileNum, (short)m_recNum), true, "PutLinks");
			}
			finally
			{
				Module1.FreeMarshalString(&text);
			}
		}

		// Links in the list form GetLinks gives them (GenericRecord hands on its mapper's list): one entry a line.
		public void PutLinks(ArrayList links)
		{
			// Joins with CRLF, so a list of "a" and "b" becomes "a\r\nb"; an empty list writes an
			// empty text, and null entries join as empty strings.
			PutLinks(string.Join("\r\n", links.ToArray()));
		}

		public bool HasAttachments()
		{
			return GetNotes(false).Count > 0 || GetLinks(false).Count > 0;
		}
	}
}
