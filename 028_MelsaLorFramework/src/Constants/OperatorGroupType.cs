/*
 * Name of the operator group for comparing one field with another.
 */
namespace MelsaLor.Framework.Constants
{
    public static class OperatorGroupType
    {
        public const string FieldComparison = "Field Comparison";
    }
}
