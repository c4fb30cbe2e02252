/*
 * Reads, inserts and deletes standard category list rows stored as record 17 of the MASTER.JCM
 * file, and pages through them by key in either direction. OpenSession must run before any other
 * call, because every method does nothing or returns nothing while the file number is 0. Each call
 * builds a new GenericRecord from the file number, the data folder, the record number and a shared
 * mapper, then moves its cursor by key. Get stamps each fetched entity with this repository's
 * qualified name.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AcctgInfrastructure.DataMappers;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCStandardCategoryListRepository : RepositoryBase<JCStandardCategoryList, string>, IJCStandardCategoryListRepository
    {
        /// <summary>
        /// Get assigns this to RepositoryQualifiedName directly, and Initialize assigns it through
        /// QualifiedName.
        /// </summary>
        const string QName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCategoryListRepository";
        const int RecordNum = 17; //MASTER.JCM record STCATEGORY

        private JCStandardCategoryListDataMapper _dataMapper;

        /// <summary>
        /// Opens no session, so OpenSession must be called before the repository reads or writes
        /// anything.
        /// </summary>
        public JCStandardCategoryListRepository()
        {

        }

        /// <summary>
        /// Asks the connection for the MASTER.JCM file number and opens the session at once, so the
        /// instance is ready to use.
        /// </summary>
        public JCStandardCategoryListRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        /// <summary>
        /// Calling this again replaces the folder and file number used by every later record.
        /// </summary>
        override public void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.CreateLockingCursor, "", "");
            _fileNum = fileNum;
        }

        #region Repository CRUD
        /// <summary>
        /// Retrieves a Job Category Standard by its key.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Entity</returns>
        public override JCStandardCategoryList Get(string key)
        {
            // Returns null both when no file number is set and when no row matches the key.
            if (_fileNum != 0)
            {
                JCStandardCategoryList entity = new JCStandardCategoryList { PrimaryKey = key };
                GenericRecord<JCStandardCategoryList> Rec = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = entity };

                //false for row locking in this function
                if (Rec.FetchEQ(0, false))
                {
                    Rec.Data.RepositoryQualifiedName = QName;
                    return Rec.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds nothing while the file number is 0.
        /// </summary>
        public override void Add(JCStandardCategoryList entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<JCStandardCategoryList> _dataRecord = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
                {
                    Data = entity
                };
                _dataRecord.Insert();
                // Reads the key back without a lock after the insert, and a row that cannot be
                // found turns into a DataException rather than a silent no-op.
                if (!_dataRecord.FetchEQ(0, false))
                {
                    //error data conflict
                    throw new DataException(String.Format("Data Conflict: JCStandardCategoryList could not be added."));
                }
            }
        }

        public override void Remove(string key)
        {
            if (_fileNum != 0)
            {
                JCStandardCategoryList entity = new JCStandardCategoryList { PrimaryKey = key };
                GenericRecord<JCStandardCategoryList> _dataRecord = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = entity };

                //true specifies row locking in this function
                if (_dataRecord.FetchEQ(0, true))
                {
                    _dataRecord.Delete();
                }
            }
        }

        public override void Update(JCStandardCategoryList entity)
        {

        }

        /// <summary>
        /// Only marks the entity as a pending insert and links it to this repository by name;
        /// nothing is written to the file.
        /// </summary>
        public override void Initialize(JCStandardCategoryList entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Insert;
        }

        public override string QualifiedName
        {
            get
            {
                return QName;
            }
        }
        #endregion

        #region Repository Specific Methods 
        /// <summary>
        /// Runs lazily, so the cursor moves only as the caller iterates; an empty file or a file
        /// number of 0 yields nothing.
        /// </summary>
        public IEnumerable<JCStandardCategoryList> GetAllStandardCategories()
        {
            if (_fileNum == 0) yield break;
            GenericRecord<JCStandardCategoryList> _dataRecord = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null) { Data = new JCStandardCategoryList() };
            if (!_dataRecord.FetchFirst(0, false)) yield break;

            // A new Data object is assigned after each yield, so the next fetch does not overwrite
            // the entity the caller already holds.
            do { yield return _dataRecord.Data; _dataRecord.Data = new JCStandardCategoryList(); }
            while (_dataRecord.FetchNext(0, false));
        }

        /// <summary>
        /// Yields up to take rows in ascending key order, starting after key, or at the first row
        /// when key is null.
        /// </summary>
        public IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListGTKey(string key, int take)
        {
            if (_fileNum == 0)
            {
                yield break;
            }
            var JCStandardCategoryListRecord = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = new JCStandardCategoryList { PrimaryKey = key }
            };
            bool found = (key == null)
                ? JCStandardCategoryListRecord.FetchFirst(0, false)
                : JCStandardCategoryListRecord.FetchGT(0, false); //If the record is unknown, look for the first one, else look for the next one
            // take is decremented before each yield. With take 2 the value goes 2→1 (yield), 1→0
            // (yield), then 0→-1 and the loop stops. A take of 0 or less yields nothing.
            while (found && --take >= 0)
            {
                yield return JCStandardCategoryListRecord.Data;
                JCStandardCategoryListRecord.Data = new JCStandardCategoryList(); //If the data is not given a new instance, it will be overwritten
                found = JCStandardCategoryListRecord.FetchNext(0, false);
            }
        }

        public IEnumerable<JCStandardCategoryList> GetAllJCStandardCategoryListLTKey(string key, int take)
        {
            if (_fileNum == 0)
            {
                yield break;
            }
            var jCVendTypeListRecord = new GenericRecord<JCStandardCategoryList>(_fileNum, _dataFolder, RecordNum, DataMapper, null)
            {
                Data = new JCStandardCategoryList { PrimaryKey = key }
            };
            // A null key starts from the last record. Otherwise the cursor is placed on the key, or
            // on the next greater key when it is absent, and the previous record is fetched, so the
            // key's own record is excluded; with no greater key the last record starts.
            bool found = key != null && jCVendTypeListRecord.FetchGE(0, false)
                ? jCVendTypeListRecord.FetchPrevious(0, false)
                : jCVendTypeListRecord.FetchLast(0, false);
            // FetchPrevious walks backwards, so rows come out in descending key order, capped by
            // take as in the ascending method.
            while (found && --take >= 0)
            {
                yield return jCVendTypeListRecord.Data;
                jCVendTypeListRecord.Data = new JCStandardCategoryList(); //If the data is not given a new instance, it will be overwritten
                found = jCVendTypeListRecord.FetchPrevious(0, false);
            }
        }

        #endregion

        /// <summary>
        /// Created on first use, then shared by every record this instance builds.
        /// </summary>
        private JCStandardCategoryListDataMapper DataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new JCStandardCategoryListDataMapper()); }
        }
    }

}
