using System.Collections.Generic;
using Sage.Data.MetaData;

namespace VelreLor.AcctgInfrastructure.Repositories.MetaData
{
    /// <summary>
    /// This repository has methods to return information about the database.
    /// </summary>
    public interface IMetaDataRepository
    {
        /// <summary>
        /// Returns all data fields for a table.
        /// </summary>
        /// <param name="tableNumber">Number of the table.</param>
        /// <param name="fileName">File name of the table, e.g. 'SPS  REP'</param>
        /// <returns>IEnumerable of data fields.</returns>
        /// <remarks>The GenerateDictionary method uses a complex algorithm to construct a collection of
        /// data fields based on several outside factors. This is why the method has several parameters. In
        /// order to get column information and other data about tables, the Meta Data framework requires a
        /// way to know exactly which tables to look at. This is done by referencing the <see
        /// cref="TableInformation"/> class.</remarks>
        IEnumerable<IDataField> GenerateDictionary(int tableNumber, string fileName, int fileCode = 0, 
                                                    bool bIncludeNoReportFields = true, bool isHeaderFile = false);
    }
}
