/*
 * Reads and updates the single JCCommitmentSettings header, header number 2, of the file given to
 * OpenSession, using Sage CRE GenericHeader objects instead of keyed records. Get reads the
 * current header. Update reads it with the locking flag, writes the caller's copy only if
 * DateTimeStamp still matches, and releases the lock on both of those outcomes. GetFieldLength
 * maps a property name to a field through the mapper and reports that field's defined length from
 * the header dictionary. Initialize only marks an entity as created in memory.
 */
using System;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCCommitmentSettingsRepository : RepositoryBase<JCCommitmentSettings, Int16>,
        IJCCommitmentSettingsRepository
    {
        #region Private Members and Properties

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCCommitmentSettingsRepository";
        const int HeaderNum = 2;
        private JCCommitmentSettingsDataMapper _dataMapper;

        private JCCommitmentSettingsDataMapper DataMapper
        {
            // Created once on first access and then reused for every GenericHeader this instance
            // builds.
            get { return _dataMapper ?? (_dataMapper = new JCCommitmentSettingsDataMapper()); }
        }
        #endregion
        public JCCommitmentSettingsRepository()
        {           
        }
        public JCCommitmentSettingsRepository(IPervasiveConnect connection)
        {
            // Opens on the connection's folder, using the file number resolved for MASTER.JCM.
            this.OpenSession(connection.dataFolder, connection.GetFileNum(@"MASTER.JCM"));
        }

        #region IRepositoryBase
        public override void OpenSession(string dataFolder, int fileNum)
        {
            this._dataFolder =
                   new DataFolder(dataFolder,
                                  CursorMode.ForwardOnly,
                                  String.Empty,
                                  String.Empty);
            this._fileNum = fileNum;
        }

        public override string QualifiedName
        {
            get { return QName; }
        }
        #endregion
        /// <summary>
        /// Takes no key because there is only the current header to read. Returns null when it
        /// cannot be fetched or the file number is 0.
        /// </summary>
        public JCCommitmentSettings Get()
        {
            if (_fileNum != 0)
            {
                var r = new GenericHeader<JCCommitmentSettings>(_fileNum, _dataFolder, HeaderNum, DataMapper);
                r.Data = new JCCommitmentSettings();
                if (r.FetchCurrent())
                {
                    r.Data.RepositoryQualifiedName = QName;

                    return r.Data;
                }
            }

            return null;
        }

        public override void Update(JCCommitmentSettings entity)
        {
            if (_fileNum != 0)
            {
                var r = new GenericHeader<JCCommitmentSettings>(_fileNum, _dataFolder, HeaderNum, DataMapper);
                r.Data = new JCCommitmentSettings();
                // The true flag locks the header; both branches below release it.
                if (r.FetchCurrent(true))
                {
                    // For example, a caller holding stamp T1 while the header now has T2 gets a
                    // conflict carrying the stored header instead of overwriting it.
                    if (r.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        r.Data = entity;
                        r.Update();
                        // The lock taken by FetchCurrent(true) is released here and on the
                        // conflict path.
                        r.ReleaseCurrent();
                    }
                    else
                    {
                        r.ReleaseCurrent();
                        throw new DataConflictWithObjectException(
                            String.Format("Data Conflict:  JCCommitmentSettings has changed."), r.Data);
                    }
                }
                else
                {
                    // The header could not be read, so no lock is released and the conflict has no
                    // stored object attached.
                    throw new DataConflictWithObjectException(
                        String.Format("Data Conflict:  JCCommitmentSettings has changed."));
                }
            }
        }
        /// <summary>
        /// Property name to field name comes via DataMapper.GetFieldMapping, then field number via
        /// r.Dictionary, then the field definition's length cast to ushort.
        /// </summary>
        public ushort GetFieldLength<JCCommitmentSettings>(string propertyName)
        {
            ushort retVal = 0;

            if (_fileNum != 0)
            {
                // Any exception from the lookup is caught and leaves the result at 0, the same
                // value returned when the file number is 0.
                try
                {
                    var r = new GenericHeader<JCCommitmentSettings>(_fileNum, _dataFolder, HeaderNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = r.Dictionary.GetFieldNum(fieldName);

                    retVal = (ushort)r.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception ex)
                {
                }
            }
            return retVal;
        }


        public override void Initialize(JCCommitmentSettings entity)
        {
            // Marks the entity as created and tags it with this repository's name; nothing is
            // written to storage.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Created;
        }
    }
}
