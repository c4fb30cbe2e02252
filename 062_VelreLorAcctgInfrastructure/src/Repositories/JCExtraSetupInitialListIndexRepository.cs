/*
 * Gathers the initial value defined for each field that JCJobExtraDataMapper lists, reading the
 * definitions from the record-type-2 dictionary of MASTER.JCM, and serves them by field name. The
 * table is filled when OpenSession runs, so an instance made with the parameterless constructor
 * answers 0 for every name until a session is opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Repositories;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class JCExtraSetupInitialListIndexRepository : RepositoryBase<JCJobExtra, JCJobExtraKey>, IJCExtraSetupInitialListIndexRepository
    {
        private JCJobExtraDataMapper _dataMapper = new JCJobExtraDataMapper();
        private const string _qualifiedName = "VelreLor.AcctgInfrastructure.Repositories.JCExtraSetupInitialListIndexRepository";

        private Hashtable _initialValue = new Hashtable();

        public JCExtraSetupInitialListIndexRepository()
        {
        }

        public JCExtraSetupInitialListIndexRepository(IPervasiveConnect connection)
        {
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.JCM"));
        }

        public override string QualifiedName { get { return _qualifiedName; } }

        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opened with CursorMode.Independent, unlike the single-argument DataFolder the other
            // repositories use.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Independent, String.Empty, String.Empty);
            _fileNum = fileNum;
            BuildInitialIndexValueCollection();
        }

        /// <summary>
        /// Left empty, so an entity passed in is neither stamped nor marked edited.
        /// </summary>
        public override void Initialize(JCJobExtra entity)
        {
        }

        public int GetInitialIndexValue(string key)
        {
            // Unknown names give 0. A null key makes Hashtable.ContainsKey throw
            // ArgumentNullException.
            if (!_initialValue.ContainsKey(key))
                return 0;

            return (int)_initialValue[key];
        }

        private void BuildInitialIndexValueCollection()
        {
            if (_initialValue == null)
                _initialValue = new Hashtable();

            if (_fileNum != 0)
            {
                // Clearing drops values left from an earlier session before a repeated OpenSession
                // rebuilds the table.
                _initialValue.Clear();  // First clear out any existing values.

                var recordNum = 2;
                // Only this record's Dictionary is read; no row is fetched.
                var record = new GenericRecord<JCJobCategory>(_fileNum, _dataFolder, recordNum, _dataMapper);

                foreach (var fieldName in _dataMapper.GetFields())
                {
                    // Skips a repeated field name, so Add does not throw on a duplicate key.
                    if (!_initialValue.ContainsKey(fieldName))
                    {
                        var fieldNum = record.Dictionary.GetFieldNum(fieldName);
                        var fieldDef = record.Dictionary.GetFieldDef(fieldNum);
                        _initialValue.Add(fieldName, fieldDef.InitialValue);
                    }
                }
            }
        }
    }
}
