/*
 * Hook StringFormatHelper.ReplaceCustomTokens calls, when supplied, to rewrite tokens in text.
 */
namespace Sage.Formatting
{
    public interface IStringFormatter
    {
        string ReplaceTokens(string sCustomToken);
    }
}
