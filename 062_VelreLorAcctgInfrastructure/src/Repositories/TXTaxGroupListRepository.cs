using System;
using System.Collections.Generic;
using System.Data;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AcctgInfrastructure.DataMappers;
using Sage.Data.CRE;
using Sage.Data.CRE.Transactional;

namespace VelreLor.AcctgInfrastructure.Repositories
{
    /// <summary>
    /// Represents the TXTaxGroupListRepository
    /// </summary>
    public class TXTaxGroupListRepository : RepositoryBase<TXTaxGroupList, string>, ITXTaxGroupListRepository
    {
        private const string QName = "VelreLor.AcctgInfrastructure.Repositories.TXTaxGroupListRepository";
        /// <summary>
        /// Record number passed to every GenericRecord for this file.
        /// </summary>
        private const int RecordNum = 2;

        private TXTaxGroupListDataMapper _dataMapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="TXTaxGroupListRepository"/> class.
        /// </summary>
        public TXTaxGroupListRepository()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TXTaxGroupListRepository"/> class.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public TXTaxGroupListRepository(IPervasiveConnect connection)
        {
            // Opens file code 0 of "MASTER.TXM". With the parameterless constructor no session is
            // open and every method does nothing.
            OpenSession(connection.dataFolder, connection.GetFileNum("MASTER.TXM", 0));
        }

        /// <summary>
        ///     Gets the qualified name.
        /// </summary>
        /// <value>The qualified name.</value>
        public override string QualifiedName
        {
            get { return QName; }
        }

        /// <summary>
        ///     Gets the data mapper.
        /// </summary>
        /// <value>The data mapper.</value>
        public TXTaxGroupListDataMapper DataMapper
        {
            // Created on first use and then reused for all records of this repository.
            get { return _dataMapper ?? (_dataMapper = new TXTaxGroupListDataMapper()); }
        }

        /// <summary>
        /// Opens the session.
        /// </summary>
        /// <param name="dataFolder">The data folder.</param>
        /// <param name="fileNum">The file num.</param>
        public override void OpenSession(string dataFolder, int fileNum)
        {
            // Opening a session again replaces the earlier folder and file number.
            _dataFolder = new DataFolder(dataFolder, CursorMode.CURSOR_EXC_KEY, string.Empty, string.Empty);
            _fileNum = fileNum;
        }

        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public override TXTaxGroupList Get(string key)
        {
            // With no file open this returns null, the same as a missing key.
            if (_fileNum != 0)
            {
                GenericRecord<TXTaxGroupList> gr = new GenericRecord<TXTaxGroupList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                gr.Data = new TXTaxGroupList()
                { 
                    PrimaryKey = key
                };
               
                // Only the key is set before the fetch. On a match the fetched data fills gr.Data.
                if (gr.FetchEQ(PRIMARY_KEY, false))
                {
                    // Tags the entity so RepositoryUnitOfWork can route it back to this repository
                    // when saving.
                    gr.Data.RepositoryQualifiedName = QName;

                    return gr.Data;
                }

            }

            return null;
        }

        /// <summary>
        /// Adds the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.Data.DataException">Data Conflict: TaxGroupListFields could not be added.</exception>
        public override void Add(TXTaxGroupList entity)
        {
            if (_fileNum != 0)
            {
                GenericRecord<TXTaxGroupList> gr = new GenericRecord<TXTaxGroupList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                       {
                                                           Data = entity
                                                       };

                // The insert is checked by fetching the same key again. A failed fetch becomes a
                // DataException.
                gr.Insert();

                //need to check after command has successfully executed - so need to refetch the record
                if (!gr.FetchEQ(PRIMARY_KEY, false))
                {
                    throw new DataException("Data Conflict: TaxGroupListFields could not be added.");
                }
            }
        }

        /// <summary>
        /// Removes the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        public override void Remove(string key)
        {
            // A missing key, or no open file, is ignored without any error.
            if (_fileNum != 0)
            {
                GenericRecord<TXTaxGroupList> gr = new GenericRecord<TXTaxGroupList>(_fileNum, _dataFolder, RecordNum, DataMapper)
                                                   {
                                                       Data = new TXTaxGroupList()
                                                       { 
                                                           PrimaryKey = key
                                                       }
                                                   };
                
                // The true argument differs from the reads elsewhere in this class and is what
                // comes before Delete.
                if (gr.FetchEQ(PRIMARY_KEY, true))
                {
                    gr.Delete();
                }
            }
        }

        /// <summary>
        /// Updates the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.NotImplementedException">Not Implemented</exception>
        public override void Update(TXTaxGroupList entity)
        {
            throw new NotImplementedException("Not Implemented");
        }

        /// <summary>
        /// Initializes the specified entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <exception cref="System.NotImplementedException"></exception>
        public override void Initialize(TXTaxGroupList entity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets all t x tax group list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TXTaxGroupList> GetAllTXTaxGroupList()
        {
            // With no file open this returns an empty list rather than null.
            List<TXTaxGroupList> list = new List<TXTaxGroupList>();
            if (_fileNum != 0)
            {
                GenericRecord<TXTaxGroupList> gr = new GenericRecord<TXTaxGroupList>(_fileNum, _dataFolder, RecordNum, DataMapper);
                
                // Each record gets a fresh entity so the items in the list stay distinct.
                gr.Data = new TXTaxGroupList();
                bool nav = gr.FetchFirst(PRIMARY_KEY, false);

                while (nav)
                {
                    gr.Data.RepositoryQualifiedName = QName;

                    list.Add(gr.Data);

                    gr.Data = new TXTaxGroupList();
                    nav = gr.FetchNext(PRIMARY_KEY, false);
                }
            }

            return list;
        }
    }
}
