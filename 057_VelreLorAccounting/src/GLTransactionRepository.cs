/*
 * Opens the NEW.GLT general ledger transaction file and reports how many transaction records it
 * holds. The count comes from NumRecords on an XioRecord built with an XioDictionary, not from
 * fetching each record. It is 0 when no file number was set.
 */
using System;

using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.Accounting.Domain;
using VelreLor.Accounting.DAL;
using Sage.Data.CRE;


/// <summary>
/// GLTransactionRepository: Constructs and opens a session including the database and file number.
/// </summary>
/// 
namespace VelreLor.Accounting
{
	public class GLTransactionRepository : IGLTransactionRepository
	{
        DataFolder _dataFolder;
        int _fileNum;


        /// <summary>
        /// Leaves the file number at zero, so GetTransactionCount returns 0 until OpenSession is
        /// called.
        /// </summary>
        public GLTransactionRepository() { }

        public GLTransactionRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("NEW.GLT"));
        }

		public void OpenSession(string dataFolder, int fileNum)
		{
            _dataFolder = new DataFolder(dataFolder, CursorMode.Read);
            _fileNum = fileNum;
		}

        public int GetTransactionCount()
        {
            int recordCount = 0;
            if (_fileNum != 0)
            {
                XioDictionary oGLTransactionRecordDictary = new XioDictionary(_dataFolder, _fileNum);
                // The dictionary built from the same folder and file is passed in along with the
                // transaction record number, so NumRecords reports on that record type.
                XioRecord oGLTransactionRecord = new XioRecord(_dataFolder, _fileNum, GLTransactionDefs.TransactionRecordNum, oGLTransactionRecordDictary);
                recordCount = oGLTransactionRecord.NumRecords;
            }
            return recordCount;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
		
		protected virtual void Dispose(bool disposing)
		{

		}
    }
}
