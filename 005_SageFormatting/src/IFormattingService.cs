/*
 * Declares the formatting contract offered to COM clients: swapping descriptions into text,
 * refreshing (optionally from a given data path and credentials), formatting or unformatting field
 * text by table and field or by field code and section, and reading section details and custom
 * lists as DataTables.
 */
using System.Data;
using System.Runtime.InteropServices;

namespace Sage.Formatting
{
    [ComVisible(true)]
    [Guid("FB11D00E-F18D-43c7-B453-70ACF885567B"),
    InterfaceType(ComInterfaceType.InterfaceIsDual),
    AutomationProxy(true)]
    public interface IFormattingService
    {
        string ReplaceDescriptions(string input);
        string ReplaceRawDescriptions(string input);
        void Refresh();
        void RefreshWithPath(string accountingDataPath, string userId, string password);
        string FormatText(int field, int section, string input);
        /// <summary>
        /// COM has no overloading, so interop exports these FormatText overloads under decorated
        /// names.
        /// </summary>
        string FormatText(string tableName, string fieldName, string input);
        string FormatText(string tableName, string fieldName, string input, int sectionNumber);
        string UnformatText(string tableName, string fieldName, string input);
        string GetSection(string tableName, string fieldName, int sectionNum, string text);
        string GetSectionByFieldCodeAndSectionNumber(int fieldcode, int sectionNumber, int section, string text);
        int GetSectionCount(string tableName, string fieldName);
        int GetSectionLength(int field, int section);
        string GetSectionDescription(int field, int section);
        int GetCustomLength(int field, int section);
        DataTable GetCustomListForFieldCode(int fieldCode);
        DataTable GetSanitizedCustomListForFieldCode(int fieldCode);
        ICustomListInformation GetCustomListInformation(DataRow customListRow);
        DataTable GetSectionsForFieldCode(int fieldCode, int section);
    }
}
