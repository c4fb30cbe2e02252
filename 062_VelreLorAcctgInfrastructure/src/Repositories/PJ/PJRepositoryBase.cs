using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories.PJ
{
    /// <summary>
    /// Implementation of a PJRepositoryBase
    /// </summary>
    /// <typeparam name="TEntity">The type of the entity.</typeparam>
    /// <typeparam name="TPrimaryKey">The type of the primary key.</typeparam>
    public abstract class PJRepositoryBase<TEntity, TPrimaryKey> : IPJRepositoryBase<TEntity, TPrimaryKey> where TEntity : class, IEntityBase<TPrimaryKey>, new()
    {
        /// <summary>
        /// Opened by OpenSession. Derived classes must call it before using the file.
        /// </summary>
        protected DataFolder _dataFolder = null;
        protected int _fileNum = 0;

        ///<summary>
        /// Returns QName for the repository
        ///</summary>
        /// <value>The name of the qualified.</value>
        public string QualifiedName
        {
            // Empty until Construct runs, so derived constructors should call Construct first.
            get { return QName; }
        }


        ///<summary>
        /// Returns Data Mapper
        ///</summary>
        protected DataMapperBase DataMapper { get; set; }

        ///<summary>
        /// Returns QName for the repository
        ///</summary>
        protected string QName { get; set; }

        ///<summary>
        /// Returns Record Num
        ///</summary>
        protected int RecordNum { get; set; }


        ///<summary>
        /// Initializes the specified entity.
        ///</summary>
        ///<param name="entity">The entity.</param>
        public void Initialize(TEntity entity)
        {
            // Marks the entity as new for this repository, so a later unit-of-work save adds it
            // here.
            entity.RepositoryQualifiedName = QualifiedName;
            entity.EditedState = EditedState.Added;
        }

        /// <summary>
        /// Opens the session.
        /// </summary>
        /// <param name="dataFolder">The data folder.</param>
        /// <param name="fileNum">The file num.</param>
        public void OpenSession(string dataFolder, int fileNum)
        {
            // Zero means no file is open, following the same rule as RepositoryBase.
            _fileNum = fileNum;
            _dataFolder = new DataFolder(dataFolder, CursorMode.CURSOR_EXC_KEY, string.Empty, string.Empty);
        }

        /// <summary>
        /// Constructs the specified qname.
        /// </summary>
        /// <param name="qname">The qname.</param>
        /// <param name="recordNum">The record number.</param>
        /// <param name="dataMapper">The data mapper.</param>
        protected void Construct(string qname, int recordNum, DataMapperBase dataMapper)
        {
            // Sets the name, record number and mapper that derived repositories use for every
            // record.
            QName = qname;
            RecordNum = recordNum;
            DataMapper = dataMapper;
        }

    }
}
