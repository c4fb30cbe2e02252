namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// The column a computed field is built from, as a field unique name.
    /// </summary>
    public class ComputedColumn
    {
        public string ColumnSource { get; set; }
    }
}
