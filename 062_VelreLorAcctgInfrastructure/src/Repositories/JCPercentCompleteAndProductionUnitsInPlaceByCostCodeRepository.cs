/*
 * Reads and writes JCPercentCompleteAndProductionUnitsInPlaceByCostCode records stored as record
 * type 3 of MASTER.JCM, with one GenericRecord built per call. The session comes from OpenSession
 * or from the two-argument constructor. While the file number is 0, Get returns null and Add,
 * Remove and Update do nothing. Update rejects changes when the stored DateTimeStamp differs from
 * the caller's. A fixed dictionary turns property names into display labels, and GetFieldLength
 * reports the storage width of a mapped field.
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
    public class JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository : RepositoryBase<JCPercentCompleteAndProductionUnitsInPlaceByCostCode, JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey>, IJCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository";
        /// <summary>
        /// Record type 3 inside MASTER.JCM, the same file whose record type 1 holds job records.
        /// </summary>
        private const int RecordNum = 3;
        private JCPercentCompleteAndProductionUnitsInPlaceByCostCodeDataMapper _dataMapper;

        #region Constructors
        public JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository()
        {
        }

        public JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// connect is validated first, so a null connect throws even when dataFolder is also null.
        /// </summary>
        public JCPercentCompleteAndProductionUnitsInPlaceByCostCodeRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");

            _fileNum = connect.GetFileNum("MASTER.JCM");
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion
        #region Methods
        /// <summary>
        /// No check is made on fileNum; passing 0 leaves every data operation inert.
        /// </summary>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, CursorMode.Normal, "", "");
            _fileNum = fileNum;
        }

        /// <summary>
        /// Seeds an entity with only the key and asks for the exact match on key 0. A found record
        /// is stamped with QName before being returned, and a miss gives null.
        /// </summary>
        public override JCPercentCompleteAndProductionUnitsInPlaceByCostCode Get(JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey key)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCPercentCompleteAndProductionUnitsInPlaceByCostCode
                                  {
                                      PrimaryKey = key
                                  }
                              };

                if (transaction.FetchEQ(0))
                {
                    transaction.Data.RepositoryQualifiedName = QName;
                    return transaction.Data;
                }
            }

            return null;
        }

        public override void Add(JCPercentCompleteAndProductionUnitsInPlaceByCostCode entity)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = entity
                              };

                transaction.Insert();
                
                // Confirms the insert by re-reading the record by key 0. If the read-back fails, a
                // DataException is raised.
                if (!transaction.FetchEQ(0))
                    throw new DataException(string.Format("Data Conflict: JCPercentCompleteAndProductionUnitsInPlaceByCostCode could not be added."));
            }
        }

        public override void Remove(JCPercentCompleteAndProductionUnitsInPlaceByCostCodeKey key)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCPercentCompleteAndProductionUnitsInPlaceByCostCode
                                  {
                                      PrimaryKey = key
                                  }
                              };
                // Locked read by key. The record is deleted only if found, and a missing key
                // passes silently.
                if (transaction.FetchEQ(0, true))
                    transaction.Delete();
            }
        }

        /// <summary>
        /// Optimistic concurrency: the stored record is read with a lock and its DateTimeStamp is
        /// compared with the caller's. A match writes the caller's entity and re-reads it. A
        /// mismatch unlocks the record and throws with the stored data, so the caller can see
        /// current values. A missing record throws with null.
        /// </summary>
        public override void Update(JCPercentCompleteAndProductionUnitsInPlaceByCostCode entity)
        {
            if (_fileNum != 0)
            {
                var transaction = new GenericRecord<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper)
                              {
                                  Data = new JCPercentCompleteAndProductionUnitsInPlaceByCostCode
                                  {
                                      PrimaryKey = entity.PrimaryKey
                                  }
                              };
                if (transaction.FetchEQ(0, true))
                {
                    if (transaction.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
                    {
                        transaction.Data = entity;

                        transaction.Update();

                        // Re-reads after the write; its result is not checked.
                        transaction.FetchEQ(0);
                    }
                    else
                    {
                        // Frees the lock from the locked read before throwing.
                        transaction.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCPercentCompleteAndProductionUnitsInPlaceByCostCode has changed."), transaction.Data);
                    }
                }
                else
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCPercentCompleteAndProductionUnitsInPlaceByCostCode has changed."), null);
            }
        }
        #endregion
        #region Properties
        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }

        private JCPercentCompleteAndProductionUnitsInPlaceByCostCodeDataMapper DataMapper
        {
            get
            {
                // Created lazily and then shared by every GenericRecord and by GetFieldLength.
                return _dataMapper ?? (_dataMapper = new JCPercentCompleteAndProductionUnitsInPlaceByCostCodeDataMapper());
            }
        }
        #endregion

        /// <summary>
        /// Maps property names to display labels; for example, "JTD_Production_Units" gives "JTD
        /// Production Units". Lookups use the default comparer, so they are case-sensitive.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
              { "Job","Job"}
            , { "Extra","Extra"}
            , { "Cost_Code","Cost Code"}
            , { "Description","Description"}
            , { "Percent_Complete","Percent Complete"}
            , { "Production_Unit_Desc","Production Unit Desc"}
            , { "JTD_Production_Units","JTD Production Units"}
        };

        /// <summary>
        /// Resolves the storage field name through the mapper, then reads its definition from the
        /// record dictionary. A file number of 0 or any exception along the way returns 0.
        /// </summary>
        public ushort GetFieldLength<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>( string propertyName )
        {
            ushort len = 0;
            if (_fileNum != 0)
            {
                try
                {
                    var transaction = new GenericRecord<JCPercentCompleteAndProductionUnitsInPlaceByCostCode>(_fileNum, _dataFolder, RecordNum, DataMapper);
                    string pervasiveFieldName = DataMapper.GetFieldMapping(propertyName);
                    int fieldNum = transaction.Dictionary.GetFieldNum(pervasiveFieldName);
                    var fieldDef = transaction.Dictionary.GetFieldDef(fieldNum);
                    len = (ushort)fieldDef.FieldLength;
                }
                catch (Exception)
                {
                }
            }
            return len;
        }

        /// <summary>
        /// A null name throws. Any name not in the dictionary, such as "cost_code" in lower case,
        /// leaves description null, which is what is returned.
        /// </summary>
        public string GetHumanReadableDescription(string propertyName)
        {
            if (propertyName == null)
                throw new ArgumentNullException("propertyName");

            string description;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out description);
            return description;
        }

        /// <summary>
        /// Only sets the repository name and the IsNew state; nothing is written to the file.
        /// </summary>
        public override void Initialize(JCPercentCompleteAndProductionUnitsInPlaceByCostCode entity)
        {
			entity.RepositoryQualifiedName = QualifiedName;
			entity.EditedState = EditedState.IsNew;
        }
    }
}
