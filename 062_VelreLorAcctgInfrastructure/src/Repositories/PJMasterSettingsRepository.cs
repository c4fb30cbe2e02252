/*
 * Reads and updates the PJ master-settings header, header 1 of the master.PJM file, through a
 * lazily built data mapper. GetSettings and Get both fetch that header without a lock and tag the
 * result with this repository's qualified name. Both return null when the file number is zero or
 * the fetch fails. Update locks the header, compares its DateTimeStamp with the caller's copy, and
 * writes only when they match, throwing DataConflictWithObjectException otherwise.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
   using System;

   using DataMappers;
   using AccountingCore.Entities;
   using AccountingCore.Interfaces;
   using Sage.Data.CRE;
   using Sage.Data.CRE.Transactional;

    public class PJMasterSettingsRepository : RepositoryBase<PJMasterSettings, short>,
                                              IPJMasterSettingsRepository
   {
      #region Fields

      private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.PJMasterSettingsRepository";

      private PJMasterSettingsDataMapper _dataMapper;

      #endregion

      #region Constructors

      /// <summary>
      /// Chains to the parameterless constructor, then opens a read-on-open DataFolder from the
      /// connection's folder path with the master.PJM file number.
      /// </summary>
      public PJMasterSettingsRepository(IPervasiveConnect connection) : this()
      {
         OpenSession(connection.dataFolder, connection.GetFileNum("master.PJM", 0));
      }

      /// <summary>
      /// A null connect throws before anything is assigned, while a null dataFolder throws after
      /// the file number has already been set.
      /// </summary>
      public PJMasterSettingsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
      {
         if (connect == null)
            throw new ArgumentNullException(nameof(connect));

         _fileNum = connect.GetFileNum("master.PJM", 0);
         _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
      }



      public PJMasterSettingsRepository()
      {
         
      }

      #endregion

      #region [Public Methods]

      /// <summary>
      ///    Get PJMasterSettings entity
      /// </summary>
      /// <returns>PJMasterSettings mapped entity</returns>      
      public PJMasterSettings GetSettings()
      {
         if (_fileNum != 0)
         {
            var gh1 =
               new GenericHeader<PJMasterSettings>(_fileNum, _dataFolder,
                                                   1, DataMapper);
            gh1.Data = new PJMasterSettings();
            if (gh1.FetchCurrent())
            {
               gh1.Data.RepositoryQualifiedName = _qualifiedName;
               return gh1.Data;
            }
         }

         return null;
      }

      #endregion

      #region [Session Methods]

      #region Base Class: RepositoryBase<T> Overrides

      /// <summary>
      ///    Open a session for the repository
      /// </summary>
      /// <param name="dataFolder">DataFolder to be open</param>
      /// <param name="fileNum">File Number of the DataFolder</param>
      public override void OpenSession(string dataFolder, int fileNum)
      {
         // Each call replaces both the data folder and the file number, so the previously opened
         // folder is no longer used by this repository.
         _dataFolder = new DataFolder(dataFolder, CursorMode.OpenOnRead);
         _fileNum = fileNum;
      }

      #endregion

      #region Base Class: TransactionalRepositoryBase<T,TK> Overrides

      /// <summary>
      ///    Update an existing value in the repository
      /// </summary>
      /// <param name="entity">Value that must be updated in repository</param>
      public override void Update(PJMasterSettings entity)
      {
         if (_fileNum != 0)
         {
            var gh2 =
               new GenericHeader<PJMasterSettings>(_fileNum, _dataFolder,
                                                   1, DataMapper);
            gh2.Data = new PJMasterSettings();
            // The header is locked so that the timestamp comparison and the write apply to the
            // same stored version. Example: if the caller loaded the settings with stamp A and
            // another save has since left stamp B, the comparison fails and nothing is written.
            if (gh2.FetchCurrent(true))
            {
               bool hasDateTimeStampConflict = !gh2.Data.DateTimeStamp.Equals(entity.DateTimeStamp);
               if (!hasDateTimeStampConflict)
               {
                  // Only when the timestamps match does the caller's entity replace the fetched
                  // data and get written back.
                  gh2.Data = entity;
                  gh2.Update();

                  //since its a header, replace the current value 
                  gh2.FetchCurrent(doLock: false);
               }
               else //Data Conflict occurs
               {
                  // The lock is released before throwing, and the exception carries the stored
                  // settings so the caller can reconcile them.
                  gh2.ReleaseCurrent();
                  throw new DataConflictWithObjectException($"Data Conflict:  PJMasterSettings has changed.",
                                                            gh2.Data);
               }
            }
            else
            {
               // Failing to fetch the header at all is also reported as a conflict, with no
               // current object attached.
               throw new DataConflictWithObjectException($"Data Conflict:  PJMasterSettings has changed.");
            }
         }
      }

      #endregion

      #endregion

      private PJMasterSettingsDataMapper DataMapper => _dataMapper ?? (_dataMapper = new PJMasterSettingsDataMapper());

      public override PJMasterSettings Get(short key)
      {
         if (_fileNum != 0)
         {
            GenericHeader<PJMasterSettings> gh2 =
               new GenericHeader<PJMasterSettings>(_fileNum, _dataFolder, 
               1, DataMapper);
            gh2.Data = new PJMasterSettings();
            if (gh2.FetchCurrent())
            {
               gh2.Data.RepositoryQualifiedName = _qualifiedName;
               return gh2.Data;
            }
         }

         return null;
      }

      public override string QualifiedName
      {
         get { return _qualifiedName; }
      }
   }
}
