using System.Data;
using Sage.Data.CRE;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// Represents the headers on an Omnis file.  This is a
	/// late bound cursor that rides over the file cursor.
	/// </summary>
	internal class HeadDefCursor : BaseDataCursor
	{
		/// <summary>
		/// One row per header across all files, with HEADER_ID running from 1 to NumHeaders within
		/// each file.
		/// </summary>
		public HeadDefCursor(IDataConnection con, IFileManager mgr)
			: base(typeof(HeadDef))
		{
			_state = CursorState.Open;
			_con = con;

			_mgr = mgr;
			_numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

			_curIndex = 0;
			_endIndex = 0;
			_curPos = CursorPosition.AtStart;
			_indexer = "HEADER_ID";

			this.Clear();
		}

		protected override int NumItems
		{
			get {return _mgr.Dictionary.GetFileDef().NumHeaders;}
		}

		protected override bool GetRowBuffer(bool nav)
		{
			if(nav)
			{
				IVirtualDictionary d = _mgr.Dictionary;
				HeadDef hd = d.GetHeadDef(_curIndex);
				hd.FileID = _mgr.FileBuffer.GetInt32(_numFileID);
				hd.HeaderID= _curIndex;
				this.InternalBufferObject = hd;
				return true;
			}

			return false;
		}
	}
}
