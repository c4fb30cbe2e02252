// Helper functions compiled into every generated stored-procedure assembly (xSQLCompiler appends this source after the generated namespace, so it names its types in full and has no using lines).
namespace Sage.LiveCode.CodeSpace
{
    /// <summary>The aggregate functions of generated SELECT procedures: each replaces the result with one row holding the value.</summary>
    public static class Aggregates
    {
        public static void COUNT(System.Data.DataSet result)
        {
            Replace(result, "COUNT", result.Tables[0].Rows.Count);
        }

        public static void SUM(System.Data.DataSet result, string field)
        {
            Replace(result, "SUM", Compute(result, "Sum", field));
        }

        public static void AVG(System.Data.DataSet result, string field)
        {
            Replace(result, "AVG", Compute(result, "Avg", field));
        }

        public static void MIN(System.Data.DataSet result, string field)
        {
            Replace(result, "MIN", Compute(result, "Min", field));
        }

        public static void MAX(System.Data.DataSet result, string field)
        {
            Replace(result, "MAX", Compute(result, "Max", field));
        }

        private static object Compute(System.Data.DataSet result, string function, string field)
        {
            System.Data.DataTable table = result.Tables[0];
            // A field given as TABLE.FIELD is a column of the result under its own name.
            if (!table.Columns.Contains(field) && field.IndexOf('.') >= 0)
                field = field.Substring(field.LastIndexOf('.') + 1);
            return table.Compute(string.Format("{0}([{1}])", function, field), string.Empty);
        }

        private static void Replace(System.Data.DataSet result, string name, object value)
        {
            System.Data.DataTable table = new System.Data.DataTable(result.Tables[0].TableName);
            table.Columns.Add(name, value == null || value == System.DBNull.Value ? typeof(object) : value.GetType());
            table.Rows.Add(value);
            result.Tables.Clear();
            result.Tables.Add(table);
        }
    }
}
