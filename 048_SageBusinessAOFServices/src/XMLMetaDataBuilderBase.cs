using System.Collections;
using System.Data;
using Sage.AOF;

namespace Sage.Business.AOF.Services
{
  /// <summary>
  /// Base of the entity builders that read their data from the XML metadata beside the program.
  /// </summary>
  public abstract class XMLMetaDataBuilderBase : IEntityBuilder
  {
    /// <summary>
    /// Builds the entity data.
    /// </summary>
    public abstract DataSet BuildEntityData(IEntityService entityService,
      string entityName, string operationSet, Hashtable parameters, WorkingSet sessionState, bool readOnly, bool useLocks);

    /// <summary>
    /// Reads a table of the XML metadata.
    /// </summary>
    /// <param name="tableName">The metadata table.</param>
    /// <returns>The table, empty when the metadata has none of that name.</returns>
    public static DataTable ReadTable(string tableName)
    {
      DataSet metaData = SageEntityService.MetaData;
      return metaData.Tables.Contains(tableName) ? metaData.Tables[tableName] : new DataTable(tableName);
    }
  }
}
