using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// A repository of CtlSections entities.
    /// </summary>
    public class CtlSectionsRepository : EnhancedRepositoryBase<CtlSections, CtlSectionsKey>, ICtlSectionsRepository
    {
        private CtlSectionsDataMapper _dataMapper;

        /// <summary>
        /// Get all of the Sections and Notes for the given Custom Field UserDef placeholders (example: 'AP_UD_ALPHA_1').
        /// </summary>
        /// <param name="key">Custom Field UserDef placeholder (example: 'AP_UD_ALPHA_1')</param>
        /// <returns></returns>
        public IEnumerable<CtlSections> GetSections(CtlSectionsKey key)
        {
            // A null key yields null rather than an empty list, so callers must check for both.
            if (key == null)
            {
                return null;
            }
            List<CtlSections> sections = new List<CtlSections>();
            GenericRecord<CtlSections> record = new GenericRecord<CtlSections>(_fileNum, _dataFolder, RecordNum, DataMapper);
            record.Data = new CtlSections { Field_Code = key.Field_Code, Section = key.Section };
            // Positions at the first record whose key is greater than or equal to the requested
            // field code and section; it may land on a later field code, which the loop then rejects.
            bool exists = record.FetchGE(); // Don't lock
            while (exists)
            {
                // A nonzero section asks for one record only; zero means every section under the
                // field code.
                if (key.Section != 0)
                {
                    // If the requested section is not stored, the first match is a different
                    // section; in that case nothing is returned.
                    if (record.Data.Field_Code != key.Field_Code || record.Data.Section != key.Section)
                    {
                        break;
                    }
                    sections.Add(record.Data);
                    return sections;
                }
                else
                {
                    if (record.Data.Field_Code != key.Field_Code)
                    {
                        break;
                    }
                    sections.Add(record.Data);
                    // A fresh object per row keeps the next fetch from overwriting the entity
                    // already added to the list.
                    record.Data = new CtlSections();
                    exists = record.FetchNext(); // Don't lock
                }
            }
            return sections;
        }

        #region IEnhancedRepository Reference
        /// <summary>
        /// Enhanced Data Mapper.
        /// </summary>
        protected override IEnhancedDataMapper EnhancedDataMapper
        {
            get { return _dataMapper ?? (_dataMapper = new CtlSectionsDataMapper(GetFieldDef)); }
        }
        protected override int RecordNum
        {
            get { return 3; }
        }
        #endregion
        #region Constructors
        public CtlSectionsRepository()
        {
        }
        /// <summary>
        /// Creates a repository object with default (empty) data.
        /// </summary>
        /// <param name="connection">
        /// Information needed to create a session with the database.
        /// </param>
        public CtlSectionsRepository(IPervasiveConnect connection)
        {
            // A null connection throws NullReferenceException here, unlike the two-argument
            // constructor, which checks it.
            OpenSession(connection.dataFolder, connection.GetFileNum("TS.CTL"));
        }
        /// <summary>
        /// Create a repository object using an existing session.
        /// </summary>
        /// <param name="dataFolder">
        /// An open data folder object.
        /// </param>
        public CtlSectionsRepository(IPervasiveConnect connection, IVirtualDataFolder dataFolder)
        {
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            _fileNum = connection.GetFileNum("TS.CTL");
            // The caller's folder is reused as is, so this repository shares that session instead
            // of opening one.
            _dataFolder = dataFolder ?? throw new ArgumentNullException("dataFolder");
        }
        #endregion //Constructors

        /// <summary>
        /// Initalize the repository.
        /// </summary>
        /// <param name="dataFolder">The data folder used for accessing database.</param>
        /// <param name="fileNum">The file for accessing database.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opens its own data folder in exclusive cursor mode rather than sharing one.
            _dataFolder = new DataFolder(dataFolder, CursorMode.Exclusive, string.Empty, string.Empty);
            _fileNum = fileNum;
        }
    }
}
