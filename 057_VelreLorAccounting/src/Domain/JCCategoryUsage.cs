/*
 * Lists JC category usage modes; JCCategoryNotUsedForCompany aliases NeverUse, sharing value 2.
 */
namespace VelreLor.Accounting.Domain
{
    public enum JCCategoryUsage
    {
        AlwaysUse = 1,
        NeverUse = 2,
        PayCategory = 3,
        JCCategoryNotUsedForCompany = NeverUse,
    }
}
