using VelreLor.AccountingCore.Entities;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository class for working with EQEquipment records.
    /// </summary>
    public class EQEquipmentExistsRepository :
       RepositoryBase<EQEquipmentExists, EQEquipmentExistsKey>,
       IEQEquipmentExistsRepository
    {
        #region Private Fields

        /// <summary>
        /// Fully qualified name for this object, includes Full Namespace.
        /// </summary>
		private const string QName = "VelreLor.AcctgInfrastructure.Repositories.EQEquipmentExistsRepository";

        // This represents the related Pervasive 'Fast Path' Record we're interested in
        private const Int32 RecordNum = 1;

        /// <summary>
        ///     Once instantiated, the DataMapper stays with the class until it is disposed. Because it
        ///     can be instantiated on demand, it never needs to be created and does not require
        ///     reinstantiation.
        /// </summary>
        private EQEquipmentExistsDataMapper _dataMapper;

        #endregion Private Fields

        #region Routine methods

        /// <summary>
        /// A record exists exactly when Get finds it, so this also reports false when no file
        /// number has been set.
        /// </summary>
        public bool Exists(EQEquipmentExistsKey equipment)
        {
            return Get(equipment) != null;
        }


        /// <summary>
        /// Wraps the bare equipment code in a key, so a caller needs no key object to test a code.
        /// </summary>
        public bool Exists(string equipment)
        {
            return Get(new EQEquipmentExistsKey() { Equipment = equipment }) != null;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the file number at zero until OpenSession is called, and until then every
        /// operation does nothing or returns null.
        /// </summary>
        public EQEquipmentExistsRepository() { }

        public EQEquipmentExistsRepository(IPervasiveConnect connection)
        {
            // The file number comes from the connection's lookup of MASTER.EQM; when the lookup
            // returns zero, the repository stays inactive.
            this.OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.EQM"));
        }

        #endregion Constructors

        #region Public Methods

        public override void OpenSession(
          string dataFolder,
          Int32 fileNum)
        {
            _dataFolder = new DataFolder(dataFolder);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Retrieves an EQEquipment object by using its 'MASTER.EQM' file's 'Fast Path'
        /// which is 'Equipment'
        /// </summary>
        /// <param name="key">.</param>
        public override EQEquipmentExists Get(EQEquipmentExistsKey key)
        {
            // A zero file number means no session is open, so the lookup is skipped and null is
            // returned.
            if (this._fileNum != 0)
            {
                GenericRecord<EQEquipmentExists> gr =
                   new GenericRecord<EQEquipmentExists>(
                      this._fileNum, this._dataFolder,
                      RecordNum, this.DataMapper)
                   { Data = new EQEquipmentExists { PrimaryKey = key } };

                // An exact match on the fast path key replaces Data with the stored record. The
                // qualified name is stamped only on a record that was actually found.
                if (gr.FetchEQ())
                {
                    gr.Data.RepositoryQualifiedName = QName;
                    return gr.Data;
                }
            }
            return null;
        }

        public override void Add(EQEquipmentExists entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<EQEquipmentExists> gr =
                   new GenericRecord<EQEquipmentExists>(
                      this._fileNum, this._dataFolder,
                      RecordNum, this.DataMapper)
                   { Data = entity };

                // The insert is read back by key, so a record that cannot be fetched afterwards is
                // reported as a conflict and does not pass silently.
                gr.Insert();
                if (gr.FetchEQ() == false)
                {
                    throw new System.Data.DataException(
                       string.Format("Data Conflict: EQEquipmentExists could not be added.")
                       );
                }
            }
        }

        /// <summary>
        /// Deletes an EQEquipment object by finding it first using its 'MASTER.EQM' file's
        /// 'Fast Path' and deleting when found. Requires a lock on the row before delete.
        /// </summary>
        public override void Remove(EQEquipmentExistsKey key)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<EQEquipmentExists> gr =
                new GenericRecord<EQEquipmentExists>(
                    this._fileNum, this._dataFolder,
                    RecordNum, this.DataMapper)
                { Data = new EQEquipmentExists { PrimaryKey = key } };

                // The fetch takes a lock, which the delete needs. When the key is not found,
                // nothing is deleted and no error is raised.
                if (gr.FetchEQ(0, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates an EQEquipment object by finding it first using its 'MASTER.EQM' file's.
        ///  'Fast Path'.
        /// </summary>
        /// <param name="entity">.</param>
        public override void Update(EQEquipmentExists entity)
        {
            if (this._fileNum != 0)
            {
                GenericRecord<EQEquipmentExists> gr =
                   new GenericRecord<EQEquipmentExists>(
                      this._fileNum, this._dataFolder,
                      RecordNum, this.DataMapper)
                   { Data = new EQEquipmentExists { PrimaryKey = entity.PrimaryKey } };

                // The stored row is fetched and locked first, so its timestamp can be compared
                // before anything is overwritten.
                if (gr.FetchEQ(0, true))
                {
                    // This is an optimistic concurrency check. The update goes ahead only when the
                    // caller's copy carries the same timestamp as the stored row.
                    if (gr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        gr.Data = entity;
                        gr.Update();
                        // Reloads the row after the update, so gr.Data reflects what was written,
                        // including any refreshed timestamp.
                        gr.FetchEQ();
                    }
                    else
                    {
                        // The lock taken by the fetch is released before throwing, so a rejected
                        // update leaves no row locked. The stored copy goes out with the
                        // exception.
                        gr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(
                           string.Format("Data Conflict:  EQEquipmentExists has changed."), gr.Data
                           );
                    }
                }
                else
                {
                    // A missing row is reported as the same conflict as a changed one, with no
                    // stored copy attached.
                    throw new DataConflictWithObjectException(
                       string.Format("Data Conflict:  EQEquipmentExists has changed."), null
                       );
                }

            }
        }

        #endregion Routine Methods

        /// <summary>
        /// Marks the entity as new and tags it with this repository's name, so later code can tell
        /// which repository it belongs to.
        /// </summary>
        public override void Initialize(EQEquipmentExists entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// Name of the repository class.
        /// </summary>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        ///     This instantiates an EQEquipmentExistsDataMapper object only when it's needed.
        /// </summary>
        private EQEquipmentExistsDataMapper DataMapper => _dataMapper ??
              (_dataMapper = new EQEquipmentExistsDataMapper());

    }
}
