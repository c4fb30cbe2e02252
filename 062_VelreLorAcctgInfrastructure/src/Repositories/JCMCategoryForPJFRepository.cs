/*
 * Reads and writes single JCMCategoryForPJF records in MASTER.JCM, record number 4, through
 * GenericRecord cursors. A session is a data folder opened read-write plus a file number, and
 * every operation first checks that the file number is nonzero; if it is zero, Get returns null
 * and the other calls do nothing. Each call builds a fresh GenericRecord bound to the lazily
 * created data mapper, seeds it with a key or an entity, and fetches by key 0. Update compares
 * DateTimeStamp values to reject concurrent changes, and the description dictionary maps property
 * names to display labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCategoryForPJFRepository : RepositoryBase<JCMCategoryForPJF,JCMCategoryForPJFKey>, IJCMCategoryForPJFRepository
    {
        /// <summary>
        /// Get stamps this onto each entity it returns, and Initialize stamps it onto new ones, so
        /// an entity carries the name of the repository that produced it.
        /// </summary>
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCategoryForPJFRepository";
        /// <summary>
        /// Record number passed to every GenericRecord this class builds; the file number comes
        /// from the session instead.
        /// </summary>
        private const int RecordNum = 4;

        private JCMCategoryForPJFDataMapper _dataMapper;

        /// <summary>
        /// Keys are entity property names and values are the labels GetHumanReadableDescription
        /// returns; only the underscore names differ, e.g. Cost_Code maps to "Cost Code".
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Category", "Category" },
            { "Percent_Complete", "Percent Complete" }
        };

        #region Constructor

        /// <summary>
        /// Opens no session, so OpenSession must be called before the record operations can reach
        /// any data.
        /// </summary>
        public JCMCategoryForPJFRepository()
        {
        }

        /// <summary>
        /// Instantiates a JCMCategoryForPJFRepository object based on an IPervasiveConnect object.
        /// </summary>
        /// <param name="connection">An IPervasiveConnect instance.</param>
        /// 
        public JCMCategoryForPJFRepository(IPervasiveConnect connection)
        {
            // The file number for MASTER.JCM comes from the connection; if it is 0, every
            // operation below skips storage.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

        #endregion  Constructor

        #region Required Overrides

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.ReadWrite);
            _fileNum = fileNum;
        }

        public override JCMCategoryForPJF Get(JCMCategoryForPJFKey key)
        {
            // A zero file number means there is no session, so the method returns null without
            // touching storage.
            if (_fileNum != 0)
            {
                // Only the primary key is filled in; FetchEQ on key 0 loads the matching record
                // into Data.
                GenericRecord<JCMCategoryForPJF> genRec = new GenericRecord<JCMCategoryForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryForPJF() { PrimaryKey = key } };
                if (genRec.FetchEQ(0))
                {
                    genRec.Data.RepositoryQualifiedName = QName;
                    return genRec.Data;
                }
            }
            return null;
        }


        public override void Add(JCMCategoryForPJF entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCMCategoryForPJF> genRec = new GenericRecord<JCMCategoryForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = entity };
                // Reading the record back by key after Insert confirms the row exists; if it
                // cannot be found, the add is reported as a data conflict.
                genRec.Insert();
                if (!genRec.FetchEQ(0))
                {
                    throw new DataException(string.Format("Data Conflict: JCMCategoryForPJF could not be added."));
                }
            }
        }

        public override void Remove(JCMCategoryForPJFKey key)
        {
             if (_fileNum != 0)
             {
                 GenericRecord<JCMCategoryForPJF> genRec = new GenericRecord<JCMCategoryForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryForPJF() { PrimaryKey = key } };
                 // A key that is not found is not an error; the remove just does nothing.
                 if (genRec.FetchEQ(0, true))
                 {
                     genRec.Delete();
                 }
             }
        }

        public override void Update(JCMCategoryForPJF entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCMCategoryForPJF> genRec = new GenericRecord<JCMCategoryForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper) { Data = new JCMCategoryForPJF() { PrimaryKey = entity.PrimaryKey } };
                // If the stored record cannot be fetched, the update is treated as a conflict,
                // with no current object attached to the exception.
                if (genRec.FetchEQ(0, true))
                {
                    // The write goes ahead only if the stored DateTimeStamp still equals the one
                    // in the caller's entity, so a change made after the caller loaded it is
                    // rejected.
                    if (genRec.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        genRec.Data = entity;
                        genRec.Update();
                        // Fetches the record again by key after the write; at this point Data is
                        // the caller's entity object.
                        genRec.FetchEQ(0);
                    }
                    else
                    {
                        // Records are released before the throw so the failed update does not
                        // leave them held, and the exception carries the stored copy so the caller
                        // can see the current values.
                        genRec.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCategoryForPJF has changed."), genRec.Data);
                    }
                }
                else
                {
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCategoryForPJF has changed."), null);
                }
            }
        }

        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        /// Maps the property to a file field through the data mapper and reads that field's length
        /// from the record dictionary; with no session, or on any failure such as an unmapped
        /// property, the result is 0.
        /// </summary>
        public ushort GetFieldLength<JCMCategoryForPJF>(string propertyName)
        {
            ushort fieldLength = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var genRec = new GenericRecord<JCMCategoryForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = genRec.Dictionary.GetFieldNum(fieldName);
                    fieldLength = (ushort)genRec.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return fieldLength;
        }

        /// <summary>
        /// Null input throws, but an unknown property name returns null because TryGetValue leaves
        /// the out value at its default.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
            {
                throw new ArgumentNullException("propertyName");
            }

            string humanReadableDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out humanReadableDescription);
            return humanReadableDescription;
        }

        /// <summary>
        /// Marks a newly created entity as New and gives it the same repository tag that Get
        /// applies.
        /// </summary>
        public override void Initialize(JCMCategoryForPJF entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.New;
        }

        /// <summary>
        /// The mapper is created on first use and reused for every later call on this instance.
        /// </summary>
        private JCMCategoryForPJFDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCMCategoryForPJFDataMapper()); }
        }
        #endregion Required Overrides
    }
}
