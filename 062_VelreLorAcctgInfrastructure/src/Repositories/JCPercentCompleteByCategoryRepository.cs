/*
 * Stores and retrieves percent-complete-by-category records as record number 4 of the MASTER.JCM
 * file. Each data method builds a GenericRecord over the shared _dataFolder and _fileNum, sets the
 * primary key, and fetches by key before reading, deleting or writing. The constructors or
 * OpenSession must set those two fields first, and while _fileNum is zero every data method does
 * nothing and Get returns null. Update rejects a write when the stored DateTimeStamp differs from
 * the caller's copy.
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
    public class JCPercentCompleteByCategoryRepository : RepositoryBase<JCPercentCompleteByCategory, JCPercentCompleteByCategoryKey>, IJCPercentCompleteByCategoryRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCPercentCompleteByCategoryRepository";
        /// <summary>
        /// Passed to every GenericRecord here to pick this record layout within MASTER.JCM; the
        /// extra and job repositories use 2 and 1 in the same file.
        /// </summary>
        private const int RecordNum = 4;
        private JCPercentCompleteByCategoryDataMapper _dataMapper;
        
        /// <summary>
        /// Sets neither folder nor file number, so callers must call OpenSession before any data
        /// method does real work.
        /// </summary>
        public JCPercentCompleteByCategoryRepository()
        {
        }
       
        public JCPercentCompleteByCategoryRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM", 0));
        }
        /// <summary>
        /// Reuses a folder the caller already holds. A null connect throws before _fileNum is set,
        /// while a null dataFolder throws after it.
        /// </summary>
        public JCPercentCompleteByCategoryRepository(IPervasiveConnect connect, IVirtualDataFolder dataFolder)
        {
            if (connect == null)
                throw new ArgumentNullException("connect");
            _fileNum = connect.GetFileNum("MASTER.JCM", 0);
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
    
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens the folder path in CursorMode.Lock; every GenericRecord the data methods build
            // shares this folder.
            _dataFolder = new DataFolder(dataFolder
    , CursorMode.Lock
    , ""
    , "");
            _fileNum = fileNum;
        }

    	public override JCPercentCompleteByCategory Get(JCPercentCompleteByCategoryKey key)
    	{
    	    // A zero file number means no file was resolved, so the lookup is skipped and the
    	    // caller gets the same null as for a missing key.
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByCategoryGr = new GenericRecord<JCPercentCompleteByCategory>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByCategory {PrimaryKey = key}
    	        };
    	        if (jCPercentCompleteByCategoryGr.FetchEQ())
    	        {
        	        jCPercentCompleteByCategoryGr.Data.RepositoryQualifiedName = QName;
        	        return jCPercentCompleteByCategoryGr.Data;
    	        }
    	    }
    	    return null;
    	}
    
    	public override void Add(JCPercentCompleteByCategory entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByCategoryGr = new GenericRecord<JCPercentCompleteByCategory>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = entity
    	        };
    	        // The record is fetched back by key after the insert; if it cannot be found, the
    	        // add is reported as a DataException.
    	        jCPercentCompleteByCategoryGr.Insert();
                if (!jCPercentCompleteByCategoryGr.FetchEQ())
                {
                    throw new DataException(string.Format("Data Conflict: {0} could not be added.", "JCPercentCompleteByCategory"));
    	        }
    	    }
        }
    
    	public override void Remove(JCPercentCompleteByCategoryKey key)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByCategoryGr = new GenericRecord<JCPercentCompleteByCategory>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByCategory {PrimaryKey = key}
    	        };
    	        if (jCPercentCompleteByCategoryGr.FetchEQ(0, true))
    	        {
    	            jCPercentCompleteByCategoryGr.Delete();
    	        }
    	    }
        }
    
        public override void Update(JCPercentCompleteByCategory entity)
    	{
    	    if (_fileNum != 0)
    	    {
    	        var jCPercentCompleteByCategoryGr = new GenericRecord<JCPercentCompleteByCategory>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
    	        {
    	            Data = new JCPercentCompleteByCategory {PrimaryKey = entity.PrimaryKey}
    	        };
    	        // Loads the stored record by the entity's key, in the same FetchEQ(0, true) form
    	        // Remove uses; a missing record is reported as a conflict with no current object.
    	        if (jCPercentCompleteByCategoryGr.FetchEQ(0, true))
    	        {
    	            //Check for a write conflict
    	            if (jCPercentCompleteByCategoryGr.Data.DateTimeStamp.Equals(entity.DateTimeStamp))
    	            {
    	                // Reached only when the stamps match. The caller's entity replaces the
    	                // loaded data, is written, then fetched again by key; if someone else
    	                // saved since this entity was read, the stamps differ and the else branch
    	                // runs.
    	                jCPercentCompleteByCategoryGr.Data = entity;
                        jCPercentCompleteByCategoryGr.Update();
                        jCPercentCompleteByCategoryGr.FetchEQ();
    	            }
    	            else
                    {
                        // Releases records before throwing, and the exception carries the stored
                        // version so the caller can see the newer data.
                        jCPercentCompleteByCategoryGr.UnlockAllRecords();
                        throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByCategory"), jCPercentCompleteByCategoryGr.Data);
    	            }
    	        }
    	        else
    	            throw new DataConflictWithObjectException(string.Format("Data Conflict:  {0} has changed.", "JCPercentCompleteByCategory"), null);
    	    }
        }

        public readonly Dictionary<string, string> PropertyDescriptionMappingDictionary = new Dictionary<string, string>
        {
            {"Job", "Job"},
            {"Extra", "Extra"},
            {"Cost_Code", "Cost Code"},
            {"Category", "Category"},
            {"Description", "Description"},
            {"Percent_Complete", "Percent Complete"}
        };
        
        /// <summary>
        /// Property name goes through the mapper to a field name, then to a field number in the
        /// file's dictionary, whose field definition gives the length. Returns 0 if no file is
        /// resolved or any step throws, for example for an unmapped property.
        /// </summary>
        public ushort GetFieldLength<JCPercentCompleteByCategory>(string propertyName)
        {
            ushort length = 0;
            if (_fileNum != 0)
            {
                try
                {
                    //Get the Field length directly from the pervasive dictionary
                    var gr = new GenericRecord<JCPercentCompleteByCategory>(_fileNum, _dataFolder, RecordNum, DataMapper, null);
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
            // Dictionary lookups throw on a null key, so null is rejected up front; an unlisted
            // name returns null through TryGetValue.
            if(propertyName == null)
                throw new ArgumentNullException("propertyName");
            string hrdDescription;
            PropertyDescriptionMappingDictionary.TryGetValue(propertyName, out hrdDescription);
            return hrdDescription;
        }

        private JCPercentCompleteByCategoryDataMapper DataMapper => _dataMapper ?? (_dataMapper = new JCPercentCompleteByCategoryDataMapper());

        /// <summary>
        /// Only tags the entity with QualifiedName and marks it added; nothing is written to the
        /// file.
        /// </summary>
        public override void Initialize(JCPercentCompleteByCategory entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.added;
        }

        public override string QualifiedName => QName;
    }
}
