using System.Collections.Generic;
using VelreLor.AccountingCore.Entities;

namespace VelreLor.AccountingCore.Interfaces
{
    /// <summary>
    /// JC batch repository. GetAll is filtered by the application of origin. Initialize fills in
    /// defaults on a newly created batch and is meant to run before Add.
    /// </summary>
    public interface IJCBatchRepository
    {
        /// <summary>
        /// This method returns a list of JCBatch entities
        /// </summary>
        /// <returns>List of JCBatch entities</returns>
        IEnumerable<JCBatch> GetAll(string applicationOfOrigin);

        /// <summary>
        /// This function determines whether or not the input batch exists
        /// </summary>
        /// <param name="batchKey">The batch to check for existence</param>
        /// <returns>True or False</returns>
        bool Exists(JCBatchKey batchKey);

        /// <summary>
        /// This function initializes the default values for a newly created JCBatch
        /// </summary>
        /// <param name="entity">The entity to initialize</param>
        void Initialize(JCBatch entity);

        /// <summary>
        /// This function adds an Entity to the data set
        /// </summary>
        /// <param name="entity"></param>
        void Add(JCBatch entity);

        /// <summary>
        /// This function updates an Entity in the data set
        /// </summary>
        /// <param name="entity"></param>
        void Update(JCBatch entity);

        /// <summary>
        /// Opens a session on the given data folder and file number; the other calls here depend on
        /// the data location it sets.
        /// </summary>
        void OpenSession(string dataFolder, int fileNum);
    }
}
