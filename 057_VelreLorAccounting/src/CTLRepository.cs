/*
 * Reads the control file's file-location records into a list, using a data folder and file number
 * set by OpenSession. With a file number of zero, as before OpenSession is called,
 * GetFileLocations returns an empty list.
 */
using System.Collections.Generic;

using Sage.Data.CRE.Transactional;

using VelreLor.Accounting.DAL;
using VelreLor.Accounting.Domain;

/// <summary>
/// CTLRepository: Constructs and opens a session including the database and file number
/// </summary>
///
namespace VelreLor.Accounting
{
    public class CTLRepository : ICTLRepository
    {
        DataFolder _dataFolder;
        int _fileNum;

        ControlFileLocationsDataMapper _fileLocationsDataMapper;

        public void OpenSession(string dataFolder, int fileNum)
        {
            // Opened without a cursor mode, unlike the read-mode folders opened by the other
            // repositories.
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Created on first use and reused by later reads.
        /// </summary>
        ControlFileLocationsDataMapper ControlFileLocationsDataMapper
        {
            get
            {
                if (_fileLocationsDataMapper == null)
                {
                    _fileLocationsDataMapper = new ControlFileLocationsDataMapper();
                }
                return _fileLocationsDataMapper;
            }
        }

        public IEnumerable<IControlFileLocations> GetFileLocations()
        {
            List<ControlFileLocations> results = new List<ControlFileLocations>();

            if (_fileNum != 0)
            {
                // Walks every record from FetchFirst through FetchNext. A new Data object after
                // each add keeps the list entries separate rather than one object being refilled.
                GenericRecord<ControlFileLocations> oControlLocationsRecord = new GenericRecord<ControlFileLocations>(_fileNum, _dataFolder, ControlFileDefs.FileLocationsRecordNum, ControlFileLocationsDataMapper);
                oControlLocationsRecord.Data = new ControlFileLocations();

                bool bfound = oControlLocationsRecord.FetchFirst();

                while (bfound)
                {
                    results.Add(oControlLocationsRecord.Data);
                    oControlLocationsRecord.Data = new ControlFileLocations();

                    bfound = oControlLocationsRecord.FetchNext();
                }
            }
            return results;
        }

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
        }
		
		/// <summary>
		/// Nothing to release; the hook exists for derived classes.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{

		}
    }
}
