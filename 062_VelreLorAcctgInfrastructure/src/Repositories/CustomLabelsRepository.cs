using Accounting = Sage.Data.CRE.Transactional;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Reflection;
using VelreLor.AccountingCore.Repositories;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Repository implementation for CustomLabels Record.
    /// </summary>
    public class CustomLabelsRepository<TEntity, TKey> : RepositoryBase<TEntity, TKey>, ICustomLabelsRepository 
        where TEntity : IEntityBase<TKey>, new()
    {
        /// <summary>
        /// This qualified name points to a different namespace from the class's own.
        /// </summary>
        private const string _qualifiedName = "VelreLor.SetupInfrastructure.Repositories.CustomLabelsRepository";
        private IDataMapper _dataMapper;

        /// <summary>
        /// Record number of the record associated with _fileNum
        /// </summary>
        private int _recordnumber;

        /// <summary>
        /// Collection of User Editable Field names.
        /// </summary>
        private Hashtable _fieldNames = new Hashtable();

        /// <summary>
        /// Constructor Which requires the Connection, record number and a data mapper.
        /// Uses the connection to open a session.
        /// </summary>
        /// <param name="connect"></param>
        /// <param name="recordnumber"></param>
        /// <param name="datamapper"></param>
        public CustomLabelsRepository(IPervasiveConnect connect, int recordnumber, IDataMapper datamapper)
        {
            _recordnumber = recordnumber;
            _dataMapper = datamapper;
            // The record number and mapper must be assigned before OpenSession, because
            // OpenSession rebuilds the label collection using both.
            OpenSession(connect.dataFolder, connect.GetFileNum("MASTER.JCM", 0));
        }

        /// <summary>
        /// Constructor which requires a data folder and file number.
        /// This constructor is primarily used during unit tests.
        /// </summary>
        /// <param name="recordnumber">Record number to save/modify.</param>
        /// <param name="dataFolder">Path to data folder.</param>
        /// <param name="fileNum">File number.</param>
        public CustomLabelsRepository(int recordnumber, IDataMapper dataMapper, IVirtualDataFolder dataFolder, int fileNum)
        {
            _recordnumber = recordnumber;
            _dataMapper = dataMapper;
            _dataFolder = dataFolder;
            _fileNum = fileNum;
            // This constructor does not go through OpenSession, so it builds the label collection
            // itself.
            BuildFieldNameCollection();
        }

        /// <summary>
        /// Fully-qualified name of this repository.
        /// </summary>
        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        /// <summary>
        ///  Sets the DataFolder and FileNumber values.
        /// </summary>
        /// <param name="datafolder">Path To DataFolder</param>
        /// <param name="fileNum">File Number</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Manual, String.Empty, String.Empty);
            _fileNum = fileNum;
            BuildFieldNameCollection();
        }

        /// <summary>
        /// Initialize the IAccountingEntity.
        /// </summary>
        /// <param name="entity">Entity that holds loaded data.</param>
        public override void Initialize(TEntity entity)
        {
        }

        /// <summary>
        /// Gets the Custom label associated with the passed in key.
        /// For Example, Get("Segment1") returns "User Field 1".
        /// </summary>
        /// <param name="source">Key whose value is to be returned.</param>
        /// <returns>A String value associated with the key.</returns>
        public string GetLabel(string source)
        {
            // An unknown key falls back to the key itself, so callers always receive displayable
            // text.
            if (!_fieldNames.ContainsKey(source))
            {
                return source;
            }
            else
            {
                // A known key whose stored description is null or not a string yields an empty
                // string, not the key.
                return _fieldNames[source] as string ?? String.Empty;
            }
        }

        /// <summary>
        /// Sets the value of the field in the file that is associated with source.
        /// For Example, SetLabel("Segment1", "GL Segment 1") would set the file connected to the repository such that 
        /// the record indicated by "Segment1" contains the value of "GL Segment 1".
        /// </summary>
        /// <param name="source">Name of the property whose value is to be set.</param>
        /// <param name="value">value to set the label to in the file.</param>
        public void SetLabel(string source, string value)
        {
            GenericRecord<TEntity> _genericRecord;

            // Only fields that the data mapper reports can be renamed. Other names are silently
            // ignored.
            if (!_fieldNames.ContainsKey(source))
            {
                return;
            }
            else
            {
                _genericRecord = new GenericRecord<TEntity>(_fileNum, _dataFolder, _recordnumber, _dataMapper);

                ((XioDictionary)_genericRecord.Dictionary).PutXioFieldDescription(source, value);
                // The in-memory cache is updated after the file write, so GetLabel reflects the
                // new label without a rebuild.
                _fieldNames[source] = value;
            }
        }

        /// <summary>
        /// Builds the collection of user editable field names.
        /// </summary>
        private void BuildFieldNameCollection()
        {
            int _fieldNumber;
            GenericRecord<TEntity> _genericRecord;

            // Guards against the collection having been set to null before a rebuild.
            if (_fieldNames == null)
            {
                _fieldNames = new Hashtable();
            }

            // With no open file the previous labels are kept, not cleared.
            if (_fileNum != 0)
            {
                _fieldNames.Clear();

                _genericRecord = new GenericRecord<TEntity>(_fileNum, _dataFolder, _recordnumber, _dataMapper);

                foreach (string key in _dataMapper.GetFields())
                {
                    // Skips duplicate names from the mapper so that Hashtable.Add does not throw.
                    if (!_fieldNames.ContainsKey(key))
                    {
                        _fieldNumber = _genericRecord.Dictionary.GetFieldNum(key);
                        FieldDef tmpField = _genericRecord.Dictionary.GetFieldDef(_fieldNumber);
                        _fieldNames.Add(key, tmpField.FieldDescription);
                    }
                }
            }
        }
    }
}
