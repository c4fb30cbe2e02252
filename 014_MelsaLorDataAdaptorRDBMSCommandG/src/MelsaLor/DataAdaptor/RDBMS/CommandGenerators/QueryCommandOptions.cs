using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Options of one command generation that the generators read from the visitor: the column
    /// alias and display alias passed through for each field, keyed by field id.
    /// </summary>
    public class QueryCommandOptions
    {
        public QueryCommandOptions()
        {
            PassThroughFieldNameMapping = new Dictionary<string, PassThroughFieldName>();
        }

        public Dictionary<string, PassThroughFieldName> PassThroughFieldNameMapping { get; set; }
    }

    /// <summary>
    /// A field's column alias and its display (translated) alias.
    /// </summary>
    public class PassThroughFieldName
    {
        public string Alias { get; set; }

        public string AliasI18N { get; set; }
    }
}
