/*
 * Declares one member, GetValue, through which implementers expose a string value.
 */
namespace MelsaLor.Framework.Models.Comparer
{
    public interface ICompareBase
    {
        string GetValue();
    }
}
