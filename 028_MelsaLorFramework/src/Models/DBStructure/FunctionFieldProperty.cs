/*
 * Extends QuerySource with a function's return type and format datatype, plus an optional server
 * type id, a connection string and a query source name.
 */
using System;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// Part of the function fieldproperty
    /// </summary>
    public class FunctionFieldProperty : QuerySource
    {
        public string ReturnType { get; set; }
        public string FormatDatatype { get; set; }

        public FunctionFieldProperty() : base()
        {
        }

        public Guid? ServerTypeId { get; set; }

        public string ConnectionString { get; set; }

        public string QuerySourceName { get; set; }

    }
}
