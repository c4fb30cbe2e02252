using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.ReportDesigner
{
    /// <summary>
    /// The parts of a query source's unique name: its data-source category, then its name. Where the
    /// report joins the source under an alias (alias to source name), the alias stands for the name.
    /// </summary>
    internal static class QuerySourceHelper
    {
        public static List<string> GetUniqueFieldNameParts(QuerySource querySource, Dictionary<string, string> querySourceAliasDictionary)
        {
            var name = querySource.Name;
            var alias = querySourceAliasDictionary?.FirstOrDefault(p => p.Value == name).Key;
            return new List<string> { querySource.DataSourceCategoryName, string.IsNullOrEmpty(alias) ? name : alias };
        }
    }
}
