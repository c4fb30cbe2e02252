/*
 * Reads the processing-control header in the master.PJM file and hands out sequential batch
 * numbers by incrementing its Last_Batch value under a lock. Header 2 is used for reads and
 * updates, and record type 2 is used for field-metadata lookups. GetFieldDef caches field
 * definitions per property name. The data mapper is built with GetFieldDef as a callback. Methods
 * depend on a non-zero file number set by a constructor or OpenSession.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using DataMappers = VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class PJMProcessingControlsRepository : RepositoryBase<PJMProcessingControls, short>, IPJMProcessingControlsRepository
    {
        #region Fields

        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.PJMProcessingControlsRepository";

        private const int RecordNum = 2;

        private DataMappers.PJMProcessingControlsDataMapper _dataMapper;

        /// <summary>
        /// Cache of field definitions keyed by property name; it is filled only by GetFieldDef
        /// lookups that succeed.
        /// </summary>
        private readonly Dictionary<string, FieldDef> _fieldDefs = new Dictionary<string, FieldDef>();

        #endregion

        public readonly System.Collections.Generic.Dictionary<string, string> PropertyDescriptionMappingDictionary = new System.Collections.Generic.Dictionary<string, string>()
                                                                                                                    {
                                                                                                                      {"Last_Batch", "Last Batch"}
                                                                                                                    };

        #region Constructors
        public PJMProcessingControlsRepository()
        { }

        public PJMProcessingControlsRepository(IPervasiveConnect connection)
            : this()
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.PJM", 0));
        }

        public PJMProcessingControlsRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException(nameof(connect));

            _fileNum = connect.GetFileNum("master.PJM", 0);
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

        #region CRUD (Create, Read, Update, Delete) Methods

        public override PJMProcessingControls Get(short key)
        {
            if (_fileNum != 0)
            {
                var gh2Rec = new GenericHeader<PJMProcessingControls>(_fileNum, _dataFolder, 2, DataMapper)
                {
                    Data = new PJMProcessingControls
                           {
                             PrimaryKey = key
                           }
                };

                // Null is returned when the file number is zero or the header fetch fails.
                if (gh2Rec.FetchCurrent())
                {
                    gh2Rec.Data.RepositoryQualifiedName = QName;
                    return gh2Rec.Data;
                }
            }
            return null;

        }


        /// <summary>
        /// Returns the next batch number and persists it. Example: a stored Last_Batch of "41" is
        /// locked, parsed to 41, incremented to 42, written back as "42", and "42" is returned. A
        /// value that does not parse as an int leaves the header unchanged and returns an empty
        /// string.
        /// </summary>
        public string GetBatchAndIncrement()
        {
            // Unlike Get, which returns null, this method throws when the file number is zero.
            if (_fileNum == 0)
            {
                throw new InvalidOperationException("PJM Processing Controls file is not open.");
            }

            string batchNum = string.Empty;

            var gh2 = new GenericHeader<PJMProcessingControls>(_fileNum, _dataFolder, 2, DataMapper)
                      {
                        Data = new PJMProcessingControls()
                      };
            

            // The header is fetched with doLock so that the read, the increment and the write
            // happen while it is locked. ReleaseCurrent frees it on both the parsed and the
            // unparsed paths.
            if (gh2.FetchCurrent(doLock: true))
            {
                int currNum;
                if (int.TryParse(gh2.Data.Last_Batch, out currNum))
                {
                    currNum++;
                    // The same current-culture formatting is used for the returned value and for
                    // the stored value, so the two match.
                    batchNum = currNum.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    gh2.Data.Last_Batch = currNum.ToString(System.Globalization.CultureInfo.CurrentCulture);
                    gh2.Update();
                    gh2.ReleaseCurrent();
                }
                else
                {
                    gh2.ReleaseCurrent();
                }
            }
            else
            {
                // A header that cannot be fetched with a lock is reported as a DataException
                // instead of an empty result.
                throw new DataException($"Data Conflict: PJM Processing Controls could not be retrieved.");
            }

            return batchNum;
        }

        #endregion
        #region GetFieldDef
        public FieldDef GetFieldDef(string propertyName)
        {
            // Cached definitions are returned without touching the file.
            if (_fieldDefs.ContainsKey(propertyName))
            {
                return _fieldDefs[propertyName];
            }

            // This empty FieldDef is returned when the file number is zero or any lookup step
            // throws. Such failures are not cached, so the next call tries again.
            var fieldDef = new FieldDef();

            if (_fileNum != 0)
            {
                try
                {
                    var genericRec = new GenericRecord<PJMProcessingControls>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string fieldName = DataMapper.GetFieldMapping(propertyName);

                    int fieldNum = genericRec.Dictionary.GetFieldNum(fieldName);
                    fieldDef = genericRec.Dictionary.GetFieldDef(fieldNum);
                    _fieldDefs.Add(propertyName, fieldDef);
                }
                catch (Exception)
                {
                }
            }

            return fieldDef;
        }

        #endregion

        #region Base Class: RepositoryBase<T, TK> Overrides
        public override void Initialize(PJMProcessingControls entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.InitialValuesIndicator;
        }

        public string GetFieldNameForProperty(string propertyName)
        {
            return DataMapper.GetFieldMapping(propertyName);
        }

        public override string QualifiedName { get { return QName; } }
        #endregion

        /// <summary>
        /// The mapper receives GetFieldDef as a delegate, so field definitions it requests go
        /// through the same _fieldDefs cache.
        /// </summary>
        private DataMappers.PJMProcessingControlsDataMapper DataMapper => _dataMapper ?? (_dataMapper = new DataMappers.PJMProcessingControlsDataMapper(GetFieldDef));

    }
}
