/*
 * Manages percent-complete-by-job records, record number 1 of MASTER.JCM, through GenericRecord
 * objects built on this repository's folder and file number. Get, Add, Remove and Update each
 * locate a record by primary key. Add confirms its insert by reading the key back, and Update
 * writes only when the stored DateTimeStamp still equals the caller's. All data methods depend on
 * a nonzero _fileNum, set through a connection or OpenSession, and do nothing otherwise. Field
 * lengths come from the file's own dictionary, and display labels come from a fixed table.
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
    public class JCPercentCompleteByJobRepository : RepositoryBase<JCPercentCompleteByJob, JCPercentCompleteByJobKey>, IJCPercentCompleteByJobRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCPercentCompleteByJobRepository";
        /// <summary>
        /// Selects the job-level record layout within MASTER.JCM for each GenericRecord created
        /// here.
        /// </summary>
        private const int RecordNum = 1;
        private JCPercentCompleteByJobDataMapper _dataMapper;
        
        /// <summary>
        /// No folder or file number is set here; OpenSession must be called before the data methods
        /// do any work.
        /// </summary>
        public JCPercentCompleteByJobRepository()
        {
        }
       
        public JCPercentCompleteByJobRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        /// <summary>
        /// Takes an existing folder rather than opening one. A null connect throws before any field
        /// is set, and a null dataFolder throws after _fileNum is assigned.
        /// </summary>
        public JCPercentCompleteByJobRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens the given path in CursorMode.Lock; this DataFolder is reused by every later
            // operation.
            _dataFolder = new DataFolder(dataFolder
    , CursorMode.Lock
    , ""
    , "");
            _fileNum = fileNum;
        }

    	public override JCPercentCompleteByJob Get(JCPercentCompleteByJobKey key)
    	{
    	    // With no resolved file, this returns null just as it would for a key that does not
    	    // exist.
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByJobGr = new GenericRecord<JCPercentCompleteByJob>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByJob {PrimaryKey = key}
    	        };
    	        if (jCPercentCompleteByJobGr.FetchEQ())
    	        {
        	        jCPercentCompleteByJobGr.Data.RepositoryQualifiedName = QName;
        	        return jCPercentCompleteByJobGr.Data;
    	        }
    	    }
    	    return null;
    	}
    
    	public override void Add(JCPercentCompleteByJob entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByJobGr = new GenericRecord<JCPercentCompleteByJob>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = entity
    	        };
    	        jCPercentCompleteByJobGr.Insert();
                // Fetching the key back verifies the insert, and a miss becomes a DataException.
                if (!jCPercentCompleteByJobGr.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCPercentCompleteByJob"));
    	        }
    	    }
        }
    
    	public override void Remove(JCPercentCompleteByJobKey key)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByJobGr = new GenericRecord<JCPercentCompleteByJob>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByJob {PrimaryKey = key}
    	        };
    	        // A missing key makes Remove a no-op.
    	        if (jCPercentCompleteByJobGr.FetchEQ(0, true))
    	        {
    	            jCPercentCompleteByJobGr.Delete();
    	        }
    	    }
        }
    
        public override void Update(JCPercentCompleteByJob entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByJobGr = new GenericRecord<JCPercentCompleteByJob>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByJob {PrimaryKey = entity.PrimaryKey}
    	        };
    	        // Loads the current stored record with FetchEQ(0, true) so its DateTimeStamp can
    	        // be compared; if the key is gone, the outer else reports a conflict with null.
    	        if (jCPercentCompleteByJobGr.FetchEQ(0, true))
    	        {
    	            //Check for a write conflict
    	            if (jCPercentCompleteByJobGr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
    	            {
    	                // Reached only with matching stamps; the caller's entity becomes the
    	                // record data, is written, and is read back by key.
    	                jCPercentCompleteByJobGr.Data = entity;
                        jCPercentCompleteByJobGr.Update();
                        jCPercentCompleteByJobGr.FetchEQ();
    	            }
    	            else
                    {
                        // Mismatched stamps mean the record changed after the caller read it;
                        // records are unlocked and the stored version travels in the exception.
                        jCPercentCompleteByJobGr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByJob"), jCPercentCompleteByJobGr.Data);
    	            }
    	        }
    	        else
    	            throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByJob"), null);
    	    }
        }

        /// <summary>
        /// Labels keyed by exact property name; only these three names have one.
        /// </summary>
        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Job", "Job"},
            {"Description", "Description"},
            {"Percent_Complete", "Percent Complete"}
        };
        
        /// <summary>
        /// Chains mapper field name, dictionary field number and field definition to get the
        /// length. Swallows any exception and returns 0, as it also does for a zero file number.
        /// </summary>
        public ushort GetFieldLength<JCPercentCompleteByJob>(string propertyName)
        {
            ushort length = 0;
            if (_fileNum != 0)
            {
                try
                {
                    //Get the Field length directly from the pervasive dictionary
                    var gr = new GenericRecord<JCPercentCompleteByJob>(_fileNum, _dataFolder, RecordNum, DataMapper, null);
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
            // Guards TryGetValue, which throws on a null key; an unknown name returns null.
            if(propertyName == null)
                throw new ArgumentNullException("propertyName");
            string hrdDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out hrdDescription);
            return hrdDescription;
        }

        /// <summary>
        /// The mapper is created on first access and kept for this repository's lifetime.
        /// </summary>
        private JCPercentCompleteByJobDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCPercentCompleteByJobDataMapper());

        /// <summary>
        /// Tags a new entity with QualifiedName and marks it added; nothing is saved here.
        /// </summary>
        public override void Initialize(JCPercentCompleteByJob entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.added;
        }

        public override string QualifiedName => QName;
    }
}
