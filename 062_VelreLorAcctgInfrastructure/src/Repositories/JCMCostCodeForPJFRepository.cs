/*
 * Stores and fetches single cost code entities for PJF in the "MASTER.JCM" file through
 * GenericRecord, with the file number and data folder set by OpenSession. Get, Add, Remove and
 * Update each build a record seeded with the entity or its key and position it with FetchEQ.
 * Update writes only when the stored DateTimeStamp matches the caller's copy. While the file
 * number is 0, reads return null or 0 and writes do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE;
using VelreLor.AcctgInfrastructure.DataMappers;


namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCMCostCodeForPJFRepository : RepositoryBase<JCMCostCodeForPJF, JCMCostCodeForPJFKey>, IJCMCostCodeForPJFRepository
    {
        #region constants & readonly
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCMCostCodeForPJFRepository";
		/// <summary>
		/// Record number given to every GenericRecord built here, together with the file number and
		/// data folder.
		/// </summary>
		const Int32 RecordNum = 3;
		#endregion

        #region members
        JCMCostCodeForPJFDataMapper _dataMapper;
        #endregion

        /// <summary>
        /// Labels returned by GetHumanReadableDescription, keyed by entity property name; the
        /// default string comparer is case-sensitive, so "cost_code" finds nothing.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>()
        {
            { "Job", "Job" },
            { "Extra", "Extra" },
            { "Cost_Code", "Cost Code" },
            { "Production_Unit_Desc", "Production Unit Desc" },
            { "JTD_Production_Units", "JTD Production Units" }
        };

        #region constructor
        /// <summary>
        /// Sets up nothing; OpenSession must run before the record methods can reach the file.
        /// </summary>
        public JCMCostCodeForPJFRepository()
        { }

        //1. Call the constructor with an IPervasiveConnect object
        // This constructor use case is when the DataFolder does not already exist
        public JCMCostCodeForPJFRepository(IPervasiveConnect connection)
        {
            // Looks up the file number of "MASTER.JCM" through the connection and opens a session
            // on the connection's data folder path.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }

		public override void OpenSession(string dataFolder, int fileNum)
		{
			_dataFolder = new DataFolder(dataFolder);

			// A file number of 0 makes Get return null and Add, Remove and Update return without
			// touching the file.
			_fileNum = fileNum;
		}

    	#endregion

        #region IRepository Members
        public override JCMCostCodeForPJF Get(JCMCostCodeForPJFKey key)
        {
            if (_fileNum != 0)
            {
                var record = new GenericRecord<JCMCostCodeForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCMCostCodeForPJF()
                    {
                        PrimaryKey = key
                    }
                };

                // Finds the row by the key placed in Data; on a hit the fetched entity is tagged
                // with this repository's qualified name.
                if (record.FetchEQ((UInt32)0, false))
                {
                    record.Data.RepositoryQualifiedName = QName;
                    return record.Data;
                }
            }

            return null;
        }

		public override void Add(JCMCostCodeForPJF entity)
		{
			if(_fileNum != 0)
			{
				var record = new GenericRecord<JCMCostCodeForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
					Data = entity
				};
				record.Insert();

                // Reads the new row back by its key; if it cannot be found, the insert counts as
                // failed and DataException is thrown.
                if (!record.FetchEQ((UInt32)0, false))
                {
                    throw new DataException(string.Format("Data Conflict: JCMCostCodeForPJF could not be added."));
                }
			}
		}

		public override void Remove(JCMCostCodeForPJFKey key)
		{
			if (_fileNum != 0) 
			{
				var record = new GenericRecord<JCMCostCodeForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
				{
                    Data = new JCMCostCodeForPJF() 
                    { 
                        PrimaryKey = key 
                    }
				};

				// A key with no row is ignored, so removing an absent record does nothing.
				if (record.FetchEQ((UInt32)0, true)) //lock on get
				{
					record.Delete();
				}
			}

		}

		public override void Update(JCMCostCodeForPJF entity)
		{
			if(_fileNum != 0)
			{
                var record = new GenericRecord<JCMCostCodeForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper)
                {
                    Data = new JCMCostCodeForPJF()
                    {
						PrimaryKey = entity.PrimaryKey
                    }
                };

                if (record.FetchEQ((UInt32)0, true)) //lock on get
				{
					// Example: the caller loaded the row at stamp A and another writer then saved
					// it at stamp B. The stamps differ, so the lock is released and the exception
					// carries the stored row with its current values.
					if (record.Data.DateTimeStamp.Equals(entity.DateTimeStamp)) //autosave and long running transaction pattern
					{
						record.Data = entity;
						record.Update();
                        // Reads the saved row back by key, without a lock, after the write.
                        record.FetchEQ((UInt32) 0, false);
					}
					else
					{
                        record.UnlockAllRecords();

						throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCostCodeForPJF has changed."), record.Data);
					}
				}
				else
				{
                    // A key with no stored row, for example one deleted since the caller loaded
                    // it, is also reported as a conflict, with no object attached.
                    throw new DataConflictWithObjectException(string.Format("Data Conflict:  JCMCostCodeForPJF has changed."), null);
				}
			}
		}

		#endregion

		#region GetFieldLength<JCMCostCodeForPJF>()
		public ushort GetFieldLength<JCMCostCodeForPJF>(string propertyName)
		{
			ushort fieldLength = 0;
			if (_fileNum != 0)
			{
				try
				{
					var r = new GenericRecord<JCMCostCodeForPJF>(_fileNum, _dataFolder, RecordNum, DataMapper);
					// Maps the property name to a database field, then gets its field number and
					// definition from the record dictionary. Any exception, such as an unmapped
					// property, is swallowed. A result of 0 can therefore mean a failed lookup as
					// well as a closed session.
					var dbFieldName = DataMapper.GetFieldMapping(propertyName);
					var fieldNum = r.Dictionary.GetFieldNum(dbFieldName);
					fieldLength = (ushort)r.Dictionary.GetFieldDef(fieldNum).FieldLength;
				}
				catch (Exception)
				{ }
			}
			return fieldLength;
		}
		#endregion

		#region GetHumanReadableDescription(string propertyName)
		public string GetHumanReadableDescription(string propertyName)
		{
			if (propertyName == null)
			{
				throw new ArgumentNullException("propertyName");
			}

			string result = null;
			// Unknown names leave result null; a null name is rejected above, before it can reach
			// the dictionary lookup, which would throw.
			PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out result);
			return result;
		}
		#endregion

		#region QualifiedName
		public override string QualifiedName
		{
			get { return QName; }
		}
		#endregion

        #region Initialize JCMCostCodeForPJF
        public override void Initialize(JCMCostCodeForPJF entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Unchanged; //trigger IsChanged via IChangeTracking to false
        }
        #endregion

        #region DataMapper
        private JCMCostCodeForPJFDataMapper DataMapper
        {
            get 
            {
                // Created on first use and reused for the rest of this repository's life.
                return _dataMapper ?? (_dataMapper = new JCMCostCodeForPJFDataMapper());
            }
        }
        #endregion
    }
}
