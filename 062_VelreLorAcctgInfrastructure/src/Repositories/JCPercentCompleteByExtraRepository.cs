/*
 * Reads, inserts, updates and deletes percent-complete-by-extra records, which sit at record
 * number 2 of MASTER.JCM. The file number and data folder come from a connection or from
 * OpenSession, and each operation wraps them in a fresh GenericRecord keyed by the entity's
 * primary key. With a zero file number Get returns null and the other data methods return without
 * touching the file. Writes use optimistic concurrency: Update compares DateTimeStamp values and
 * throws DataConflictWithObjectException on a mismatch.
 */
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCPercentCompleteByExtraRepository : RepositoryBase<JCPercentCompleteByExtra, JCPercentCompleteByExtraKey>, IJCPercentCompleteByExtraRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCPercentCompleteByExtraRepository";
        /// <summary>
        /// Chooses this record layout inside MASTER.JCM for every GenericRecord the class creates.
        /// </summary>
        private const int RecordNum = 2;
        private JCPercentCompleteByExtraDataMapper _dataMapper;
        
        /// <summary>
        /// Leaves _fileNum and _dataFolder unset; OpenSession has to supply them later.
        /// </summary>
        public JCPercentCompleteByExtraRepository()
        {
        }
       
        public JCPercentCompleteByExtraRepository(IPervasiveConnect connection)
        {
            // Looks up MASTER.JCM's file number through the connection and opens the connection's
            // folder via OpenSession.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        public JCPercentCompleteByExtraRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // The folder is opened in CursorMode.Lock and kept for all later calls on this
            // repository.
            _dataFolder = new DataFolder(dataFolder
    , CursorMode.Lock
    , ""
    , "");
            _fileNum = fileNum;
        }

    	public override JCPercentCompleteByExtra Get(JCPercentCompleteByExtraKey key)
    	{
    	    // Get returns null both when the file was never resolved and when no record has the
    	    // key.
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByExtraGr = new GenericRecord<JCPercentCompleteByExtra>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByExtra {PrimaryKey = key}
    	        };
    	        if (jCPercentCompleteByExtraGr.FetchEQ())
    	        {
        	        // Marks the fetched entity with this repository's name, the same value
        	        // Initialize gives new entities.
        	        jCPercentCompleteByExtraGr.Data.RepositoryQualifiedName = QName;
        	        return jCPercentCompleteByExtraGr.Data;
    	        }
    	    }
    	    return null;
    	}
    
    	public override void Add(JCPercentCompleteByExtra entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByExtraGr = new GenericRecord<JCPercentCompleteByExtra>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = entity
    	        };
    	        jCPercentCompleteByExtraGr.Insert();
                // Reading the key back confirms the insert; failure raises DataException rather
                // than returning quietly.
                if (!jCPercentCompleteByExtraGr.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCPercentCompleteByExtra"));
    	        }
    	    }
        }
    
    	public override void Remove(JCPercentCompleteByExtraKey key)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByExtraGr = new GenericRecord<JCPercentCompleteByExtra>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByExtra {PrimaryKey = key}
    	        };
    	        // When no record matches the key, Remove ends without deleting or throwing.
    	        if (jCPercentCompleteByExtraGr.FetchEQ(0, true))
    	        {
    	            jCPercentCompleteByExtraGr.Delete();
    	        }
    	    }
        }
    
        public override void Update(JCPercentCompleteByExtra entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByExtraGr = new GenericRecord<JCPercentCompleteByExtra>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByExtra {PrimaryKey = entity.PrimaryKey}
    	        };
    	        // If the key no longer exists, the else branch throws a conflict carrying null as
    	        // the current object.
    	        if (jCPercentCompleteByExtraGr.FetchEQ(0, true))
    	        {
    	            //Check for a write conflict
    	            if (jCPercentCompleteByExtraGr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
    	            {
    	                // Stamps are equal, so no one has saved since the caller read the record;
    	                // the entity is written and the record re-fetched.
    	                jCPercentCompleteByExtraGr.Data = entity;
                        jCPercentCompleteByExtraGr.Update();
                        jCPercentCompleteByExtraGr.FetchEQ();
    	            }
    	            else
                    {
                        // Unlocks before throwing; the exception holds the newer stored record for
                        // the caller.
                        jCPercentCompleteByExtraGr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByExtra"), jCPercentCompleteByExtraGr.Data);
    	            }
    	        }
    	        else
    	            throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByExtra"), null);
    	    }
        }

        /// <summary>
        /// Display labels keyed by property name; lookups are case-sensitive, so "percent_complete"
        /// has no label.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Job", "Job"},
            {"Extra", "Extra"},
            {"Description", "Description"},
            {"Percent_Complete", "Percent Complete"}
        };
        
        /// <summary>
        /// Resolves property to mapped field name, then to field number, then to the field
        /// definition's length. Any exception, such as an unmapped name, or a zero file number
        /// gives 0.
        /// </summary>
        public ushort GetFieldLength<JCPercentCompleteByExtra>(string propertyName)
        {
            ushort length = 0;
            if (_fileNum != 0)
            {
                try
                {
                    //Get the Field length directly from the pervasive dictionary
                    var gr = new GenericRecord<JCPercentCompleteByExtra>(_fileNum, _dataFolder, RecordNum, DataMapper, null);
                    var fieldName = DataMapper.GetFieldMapping(propertyName);
                    var fieldNum = gr.Dictionary.GetFieldNum(fieldName);
                    length = (ushort) gr.Dictionary.GetFieldDef(fieldNum).FieldLength;
                }
                catch (Exception){}
            }
            return length;
        }

        public string GetHumanReadableDescription(string propertyName)
        {
            // Null would make TryGetValue throw, so it is rejected here; an unlisted name yields
            // null.
            if(propertyName == null)
                throw new ArgumentNullException("propertyName");
            string hrdDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out hrdDescription);
            return hrdDescription;
        }

        /// <summary>
        /// Built on first use and reused by later calls on this instance.
        /// </summary>
        private JCPercentCompleteByExtraDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCPercentCompleteByExtraDataMapper());

        /// <summary>
        /// Sets the repository name and the added state on a new entity without saving it.
        /// </summary>
        public override void Initialize(JCPercentCompleteByExtra entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.added;
        }

        public override string QualifiedName => QName;
    }
}
