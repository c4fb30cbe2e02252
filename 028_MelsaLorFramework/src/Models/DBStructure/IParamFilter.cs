/*
 * Declares a contract with a single readable and writable string Value.
 */
namespace MelsaLor.Framework.Models.DBStructure
{
    public interface IParamFilter
    {
        string Value { get; set; }
    }
}
