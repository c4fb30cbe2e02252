using System.Collections.Generic;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using VelreLor.AccountingCore.DTO;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Custom field metadata lookups. Table and column names are Pervasive names, not SQL names.
    /// </summary>
    public interface ISQLCustomDescriptionService : ICustomDescriptionService
    {
        /// <summary>
        /// Gets information about a custom field for a table and column name
        /// </summary>
        /// <param name="tableName">The pervasive table name of the table that has the custom field</param>
        /// <param name="columnName">The pervasive column name of the column that has the custom field</param>
        /// <returns>Meta data about the custom field.</returns>
        TsFieldMetaData GetFieldDefinitionForTableAndColumn(string tableName, string columnName);

        /// <summary>
        /// Gets information about some custom field from a list of tables
        /// </summary>
        /// <param name="tableNames">The pervasive table name of the tables that have the custom fields</param>
        /// <returns>Meta data about the custom fields.</returns>
        IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> tableNames);

        /// <summary>
        /// Gets information about custom fields that are on a specified window
        /// </summary>
        /// <param name="fieldCode">The code for the 'window' of interest (defined by a table:column index pair)</param>
        /// <returns>Information about the sections and fields on the specified 'window'</returns>
        IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode);

        /// <summary>
        /// Gets information about custom fields that are on a specified 'sub-window' (i.e. a particular tab on a transaction, which usually means where you define a section) 
        /// </summary>
        /// <param name="fieldCode">The code for the 'window' of interest (defined by a table:column index pair)</param>
        /// <param name="section">The 'sub-window' or 'section'</param>
        /// <returns>Information about the sections and fields on the specified 'sub-window'</returns>
        IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode, int section);
    }
}
