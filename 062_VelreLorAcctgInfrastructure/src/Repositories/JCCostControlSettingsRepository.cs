/*
 * Reads and updates a single cost-control settings header in the MASTER.JCM file, mapping its
 * fields onto a JCCostControlSettings entity through a lazily created data mapper. A constructor
 * or OpenSession supplies the data folder and file number, and each data method does nothing
 * unless that file number is non-zero. Get and Update both address header 2 of the file. Update
 * fetches the current header with a lock before writing the caller's entity over it.
 */
namespace VelreLor.AcctgInfrastructure.Repositories
{
   using System;

   using DataMappers;
   using AccountingCore.Entities;
   using AccountingCore.Interfaces;
   using Sage.Data.CRE;
   using Sage.Data.CRE.Transactional;

    public class JCCostControlSettingsRepository : RepositoryBase<JCCostControlSettings, short>,
       IJCCostControlSettingsRepository
   {
      #region Fields

      private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCCostControlSettingsRepository";

      /// <summary>
      /// Created on first use by the DataMapper property and reused for every header built
      /// afterwards.
      /// </summary>
      private JCCostControlSettingsDataMapper _dataMapper;

      #endregion

      #region Constructors

      public JCCostControlSettingsRepository() { }

      public JCCostControlSettingsRepository(IPervasiveConnect connection) : this()
      {
         OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
      }

      public JCCostControlSettingsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
      {
         if (connect == null)
            throw new ArgumentNullException(nameof(connect));

         // Only the file number is resolved here; the data folder arrives already built instead of
         // being opened by OpenSession.
         _fileNum = connect.GetFileNum("MASTER.JCM", 0);
         _dataFolder = dataFolder ?? throw new ArgumentNullException(nameof(dataFolder));
      }

      #endregion
      #region Session Methods

      public override void OpenSession(string dataFolder, int fileNum)
      {
         _dataFolder = new DataFolder(dataFolder, CursorMode.OpenOnRead);
         _fileNum = fileNum;
      }

      #endregion

      private JCCostControlSettingsDataMapper DataMapper
      {
         get
         {
            if (_dataMapper == null)
            {
               _dataMapper = new JCCostControlSettingsDataMapper();
            }

            return _dataMapper;
         }
      }

      public override JCCostControlSettings Get(short key)
      {
         if (_fileNum != 0)
         {
            var gh2 = new GenericHeader<JCCostControlSettings>(_fileNum, _dataFolder,
               2, DataMapper)
            {
               Data = new JCCostControlSettings()
            };

            // Null is returned when the file number is zero or the header cannot be fetched, so
            // callers must check for it.
            if (gh2.FetchCurrent())
            {
               gh2.Data.RepositoryQualifiedName = _qualifiedName;
               return gh2.Data;
            }
         }

         return null;
      }

      public override void Update(JCCostControlSettings entity)
      {
         if (_fileNum != 0)
         {
            var gh2 = new GenericHeader<JCCostControlSettings>(_fileNum, _dataFolder,
               2,
               DataMapper);
            gh2.Data = new JCCostControlSettings();
            // Passing true requests a locked fetch; the entity is written only when that fetch
            // succeeds, otherwise Update returns without an error.
            if (gh2.FetchCurrent(true))
            {
               gh2.Data.RepositoryQualifiedName = _qualifiedName;
               gh2.Data = entity;
               gh2.Update();
            }
         }
      }

      #region Base Class: RepositoryBase<T> Overrides

      public override string QualifiedName => _qualifiedName;

      #endregion
   }
}
