using System.Data;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Represents the fields on an Omnis file.  This is a
	/// late bound cursor that rides over the file cursor.
	/// </summary>
	internal class FieldDefCursor : BaseDataCursor
	{
		/// <summary>
		/// One row per field across all files, with FIELD_ID running from 1 to NumFields within
		/// each file.
		/// </summary>
		public FieldDefCursor(IDataConnection con, IFileManager mgr)
			: base(typeof(FieldDef))
		{
			_state = CursorState.Open;
			_con = con;

			_mgr = mgr;
			_numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

			_curIndex = 0;
			_endIndex = 0;
			_curPos = CursorPosition.AtStart;
			_indexer = "FIELD_ID";

			this.Clear();
		}

		protected override int NumItems
		{
			get {return _mgr.Dictionary.GetFileDef().NumFields;}
		}

		protected override bool GetRowBuffer(bool nav)
		{
			if(nav)
			{
				IVirtualDictionary d = _mgr.Dictionary;
				// Field ids are one-based, matching _curIndex.
				FieldDef fd = d.GetFieldDef(_curIndex);
				fd.FileId = _mgr.FileBuffer.GetInt32(_numFileID);
				fd.FieldId= _curIndex;
				fd.FileManager = _mgr;
				this.InternalBufferObject = fd;
				return true;
			}

			return false;
		}
	}
}
