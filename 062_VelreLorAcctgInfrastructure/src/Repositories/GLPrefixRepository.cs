/*
 * One repository serves three GL prefix record types, chosen by the constructor string "PA", "PB"
 * or "PC". The type picks the record number (3, 4, 5), the custom-field record number (10, 11,
 * 12), the custom-field key column, the qualified name and the argument for both mappers. Members
 * that switch on the type throw NotImplementedException for any other value. The connection
 * constructor opens the session on the file number of "MASTER.GLM"; the one-argument constructor
 * leaves that to a later OpenSession call.
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.Repository_Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using System;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    public class GLPrefixRepository : GLAccountSectionRepositoryBase<GLPrefix, GLPrefixList>, IGLPrefixRepository, ICustomFieldsRepositoryExtension<string>
    {

        private readonly string _glPrefixType;

        public GLPrefixRepository(string glPrefixType)
        {
            _glPrefixType = glPrefixType;
        }

        public GLPrefixRepository(string glPrefixType, IPervasiveConnect connection)
        {
            this._glPrefixType = glPrefixType;
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.GLM"));
        }

        protected override Sage.Data.CRE.IDataMapper DataMapper
        {
            // Built once on first use with the prefix type and reused for every record call;
            // ListDataMapper below follows the same pattern.
            get { return _dataMapper ?? (_dataMapper = new GLPrefixDataMapper(_glPrefixType)); }
        }

        protected override GLDataMapperBase ListDataMapper
        {
            get
            {
                return _listDataMapper ?? (_listDataMapper = new GLPrefixListDataMapper(_glPrefixType));
            }
        }

        /// <summary>
        /// Get stamps this name on fetched entities, so each prefix type tags its entities with a
        /// distinct name.
        /// </summary>
        public override string QualifiedName
        {
            get
            {
                switch (_glPrefixType)
                {
                    case "PA": return "VelreLor.AcctgInfrastructure.Repositories.GLPrefixARepository";
                    case "PB": return "VelreLor.AcctgInfrastructure.Repositories.GLPrefixABRepository";
                    case "PC": return "VelreLor.AcctgInfrastructure.Repositories.GLPrefixABCRepository";
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// New entities are tagged with this repository's name and marked Added. Only type "PA"
        /// also gets preset values for four level and status fields; "PB" and "PC" keep the
        /// entity's own values.
        /// </summary>
        public override void Initialize(GLPrefix entity)
        {
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
            if (_glPrefixType.Equals("PA"))
            {
                entity.FiscalEntityLevel = 1;
                entity.BalanceSheetLevel =1;
                entity.PropertyControl = 1;
                entity.DPProcessStatus = 2;
            }
        }

        protected override int RecordNum
        {
            get
            {
                switch (_glPrefixType)
                {
                    case "PA":
                        return 3;
                    case "PB":
                        return 4;
                    case "PC":
                        return 5;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        private GLPrefixDataMapper _dataMapper;
        private GLPrefixListDataMapper _listDataMapper;

        /// <summary>
        /// A public accessor with its own cache, separate from the base class's private
        /// custom-field repository. It refuses to build before OpenSession has set a folder and a
        /// nonzero file number, and it passes the folder in string form.
        /// </summary>
        public ICustomFieldsRepository CustomFields
        {
            get
            {
                if (_dataFolder == null || _fileNum == 0)
                {
                    throw new InvalidOperationException("OpenSession must be called before creating instance");
                }

                return _customFields ?? (_customFields = new CustomFieldsRepository(CustomFieldsRecordNum, _dataFolder.ToString(), _fileNum));
            }
        }

        protected override int CustomFieldsRecordNum
        {
            get
            {
                switch (_glPrefixType)
                {
                    case "PA": return 10;
                    case "PB": return 11;
                    case "PC": return 12;
                    default:
                        throw new NotImplementedException();
                }
            }
        }

        /// <summary>
        /// Builds a one-entry key that maps the type's column name to the primary key; for example,
        /// "PB" with key "100" gives {"UDPRFXB": "100"}.
        /// </summary>
        protected override System.Collections.Generic.IDictionary<string, object> GenerateCustomFieldKey(string primaryKey)
        {
            switch (_glPrefixType)
            {
                case "PA":
                    return new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"UDPRFXA", primaryKey}
                    };
                case "PB":
                    return new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"UDPRFXB", primaryKey}
                    };
                case "PC":
                    return new System.Collections.Generic.Dictionary<string, object>
                    {
                        {"UDPRFXC", primaryKey}
                    };
                default:
                    throw new NotImplementedException();
            }
        }

        private CustomFieldsRepository _customFields;
    }
}
