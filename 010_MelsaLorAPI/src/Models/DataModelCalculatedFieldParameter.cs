namespace MelsaLor.API.Models
{
    /// <summary>
    /// A calculated field's expression to evaluate against a data model's query source, with the
    /// ids as text as the client sends them.
    /// </summary>
    public class DataModelCalculatedFieldParameter
    {
        public string QuerySourceId { get; set; }

        public string TenantId { get; set; }

        public string Expression { get; set; }

        public string TelteraDataType { get; set; }
    }
}
