/*
 * Exposes the auth definitions of one file's dictionary as cursor rows. NumItems takes the count
 * from the file definition, and GetRowBuffer fills each row from the dictionary entry at
 * _curIndex.
 */
namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// AuthDefCursor gives row-oriented view of AuthDefs
    /// </summary>
    internal class AuthDefCursor : BaseDataCursor
    {
        public AuthDefCursor(IDataConnection con, IFileManager mgr)
            : base(typeof(AuthDef))
        {
            _state = CursorState.Unopened;
            _con = con;
            _mgr = mgr;

            _numFileID = _mgr.FileBuffer.FieldSchema.GetFieldNum("FILE_ID");

            _curIndex = 0;
            _endIndex = 0;
            _curPos = CursorPosition.AtStart;
            _indexer = "AUTH_ID";

            Clear();
        }

        protected override int NumItems
        {
            get
            {
                return _mgr.Dictionary.GetFileDef().NumAuthDefs;
            }
        }

        protected override bool GetRowBuffer(bool nav)
        {
            if (nav)
            {
                IVirtualDictionary dict = _mgr.Dictionary;
                AuthDef authDef = dict.GetAuthDef(_curIndex);

                // Both IDs are overwritten on every fetch: FILE_ID comes from the manager's
                // current file buffer, and AuthID is the position, so the row at index 2 always
                // reports AuthID 2.
                authDef.FileID = _mgr.FileBuffer.GetInt32(_numFileID);
                authDef.AuthID = _curIndex;

                InternalBufferObject = authDef;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
