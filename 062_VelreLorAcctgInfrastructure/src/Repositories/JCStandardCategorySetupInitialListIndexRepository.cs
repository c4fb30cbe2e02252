/*
 * Caches the initial value that the record 17 dictionary in MASTER.JCM defines for each field of
 * the standard category data mapper, and hands those values out by field name. OpenSession fills
 * the cache, whether it is reached through the connection constructor or called directly. While
 * the file number is 0 the cache stays empty, so every lookup returns 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Business.CRE;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCStandardCategorySetupInitialListIndexRepository : RepositoryBase<JCStandardCategory, string>, IJCStandardCategorySetupInitialListIndexRepository
    {
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCStandardCategorySetupInitialListIndexRepository";

        #region Local Attributes

        private JCStandardCategoryDataMapper _dataMapper = new JCStandardCategoryDataMapper();
        /// <summary>
        /// Maps each field name to the initial value read from its field definition.
        /// </summary>
        private Hashtable _initialValue = new Hashtable();

        #endregion

        public override string QualifiedName
        {
            get { return _qualifiedName; }
        }

        #region Constructors

        public JCStandardCategorySetupInitialListIndexRepository()
        {
        }

        public JCStandardCategorySetupInitialListIndexRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
             
        }
        #endregion

        public override void OpenSession(string dataFolder, int fileNum)
        {
            _dataFolder = new DataFolder(dataFolder, Sage.Data.CRE.Transactional.CursorMode.CreateLockingCursor, String.Empty, String.Empty);
            _fileNum = fileNum;

            BuildInitialIndexValueCollection();
        }

        public override void Initialize(JCStandardCategory entity)
        {
        }

        /// <summary>
        /// An unknown field name returns 0, and so does any name while the cache is empty. A known
        /// name's stored value is unboxed as an int.
        /// </summary>
        public int GetInitialIndexValue(string key)
        {
            if (!_initialValue.ContainsKey(key))
            {
                return 0;
            }

            return (int)_initialValue[key];
        }

        private void BuildInitialIndexValueCollection()
        {
            if (_initialValue == null)
            {
                _initialValue = new Hashtable();
            }

            if (_fileNum != 0) 
            {
                // Clearing first makes a second OpenSession rebuild the cache instead of keeping
                // values from the earlier file.
                _initialValue.Clear();
                GenericRecord<JCJobCategory> _record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, 17, _dataMapper, null);

                foreach (string field in _dataMapper.GetFields())
                {
                    // A field name that the mapper lists twice keeps the value stored for its
                    // first occurrence.
                    if (!_initialValue.ContainsKey(field))
                    {
                        // Resolves the name to a field number, then reads that field's definition
                        // from the same record dictionary.
                        int fieldNumber = _record.Dictionary.GetFieldNum(field);
                        FieldDef fieldDefinition = _record.Dictionary.GetFieldDef(fieldNumber);

                        _initialValue.Add(field, fieldDefinition.InitialValue);
                    }

                }
            }
        }



    }
}
