namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// The record types of the files of a dictionary: a late bound cursor that rides over the file cursor,
	/// one row per item of each file (as HeadDefCursor does for headers).
	/// </summary>
	internal class RecordDefCursor : BaseDataCursor
	{
		public RecordDefCursor(IDataConnection con, IFileManager mgr)
			: base(typeof(RecordDef))
		{
			_state = CursorState.Open;
			_con = con;

			_mgr = mgr;
			_numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

			_curIndex = 0;
			_endIndex = 0;
			_curPos = CursorPosition.AtStart;
			_indexer = "RECORD_ID";

			this.Clear();
		}

		protected override int NumItems
		{
			get {return _mgr.Dictionary.GetFileDef().NumRecords;}
		}

		protected override bool GetRowBuffer(bool nav)
		{
			if(nav)
			{
				RecordDef def = _mgr.Dictionary.GetRecordDef(_curIndex);
				def.FileID = _mgr.FileBuffer.GetInt32(_numFileID);
				def.RecordID = _curIndex;
				this.InternalBufferObject = def;
				return true;
			}

			return false;
		}
	}
}
