/*
 * Plain data holder for a variable definition: Guid id, name, data type, description, integer
 * scope, category and stored value.
 */
namespace MelsaLor.Framework.Models
{
    public class SystemVariable
    {
        public string VariableValue { get; set; }
        public string Category { get; set; }

        public SystemVariable() { }
        public System.Guid Id { get; set; }
        public string Name { get; set; }
        public string DataType { get; set; }
        public string Description { get; set; }
        public int Scope { get; set; }
    }
}
