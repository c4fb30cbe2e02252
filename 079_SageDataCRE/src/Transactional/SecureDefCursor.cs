namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// The security definitions of the files of a dictionary: a late bound cursor that rides over the file cursor,
	/// one row per item of each file (as HeadDefCursor does for headers).
	/// </summary>
	internal class SecureDefCursor : BaseDataCursor
	{
		public SecureDefCursor(IDataConnection con, IFileManager mgr)
			: base(typeof(SecureDef))
		{
			_state = CursorState.Open;
			_con = con;

			_mgr = mgr;
			_numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

			_curIndex = 0;
			_endIndex = 0;
			_curPos = CursorPosition.AtStart;
			_indexer = "SECURE_ID";

			this.Clear();
		}

		protected override int NumItems
		{
			get {return _mgr.Dictionary.GetFileDef().NumSecureDefs;}
		}

		protected override bool GetRowBuffer(bool nav)
		{
			if(nav)
			{
				SecureDef def = _mgr.Dictionary.GetSecureDef(_curIndex);
				def.FileID = _mgr.FileBuffer.GetInt32(_numFileID);
				def.SecureID = _curIndex;
				this.InternalBufferObject = def;
				return true;
			}

			return false;
		}
	}
}
