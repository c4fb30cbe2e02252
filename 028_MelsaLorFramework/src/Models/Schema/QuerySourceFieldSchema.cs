/*
 * Names one field of a query source and keeps its properties as a single string, stored as given
 * without trimming.
 */
namespace MelsaLor.Framework.Models.Schema
{
    public class QuerySourceFieldSchema
    {
        private string _name;
        private string _properties;

        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string Properties
        {
            get => _properties;
            set => _properties = value;
        }
    }
}
