/*
 * Links a custom function to one data source by name and carries the query pattern for that
 * source. Both strings are trimmed on read, and null stays null.
 */
using System;

namespace MelsaLor.Framework.Models.ReportCustomFunction
{
    public class ReportCustomFunctionMapping
    {
        private Guid _id;
        private string _datasourceName;
        private string _functionQueryPattern;

        public Guid Id
        {
            get => _id;
            set => _id = value;
        }

        public string DatasourceName
        {
            get => _datasourceName?.Trim();
            set => _datasourceName = value;
        }

        public string FunctionQueryPattern
        {
            get => _functionQueryPattern?.Trim();
            set => _functionQueryPattern = value;
        }
    }
}
