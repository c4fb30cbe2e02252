/*
 * The fieldCode, sectionNumber and character-limit parameters mirror the tcl.dll imports in
 * SafeNativeMethods, and IsValidEntry hands its error text back through a ref string next to
 * maxCharsAllowedForError.
 */
using VelreLor.Accounting.Domain;

namespace VelreLor.Accounting
{
    /// <summary>
    /// Routines available in common tcl library for custom descriptions.
    /// </summary>
    public interface ICustomDescriptionsRepository
    {
        string ReplaceCustomDescriptions(string source);
        string GetSectionDescription(int fieldCode, int sectionNumber, string inModifierTokens);
        int GetFieldWidth(int fieldCode, int sectionNumber);
        bool GetCapitals(int fieldCode, int sectionNumber);
        bool GetRightJustify(int fieldCode, int sectionNumber);
        bool IsFirstLetterVowel(string inputString);
        bool IsValidEntry(int fieldCode, int sectionNumber, string input, ref string outErrorMsg, int maxCharsAllowedForError);
    }
}
