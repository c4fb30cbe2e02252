using System;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.Interfaces.Repositories
{
  /// <summary>
  /// Interface for the custom descriptions
  /// </summary>
  public interface ICustomDescriptionsSQLRepository
  {
    /// <summary>
    /// Format the provided string using the FLD_SF_SL_CUSTOM_FORMAT_STRING function
    /// </summary>
    /// <param name="stringToFormat">The strings to format.</param>
    /// <param name="formattingFlags">The formatting flag.</param>
    /// <returns>string.</returns>
    string FormatStringWithTSFormat(string stringToFormat, string formattingFlags);

    /// <summary>
    /// Gets the capitals for a given field code and section number.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <param name="sectionNumber">The section number.</param>
    /// <returns>Does the given field capitalize.</returns>
    bool GetCapitals(int fieldCode, int sectionNumber);

    /// <summary>
    /// Gets the combo list items beginning at CodeDescriptionPair 1 for a field name with a count.
    /// </summary>
    /// <param name="fileNameExtension">The file record name extension.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <returns>CodeDescriptionPair</returns>
    Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName);

    /// <summary>
    /// Gets the combo list items beginning at CodeDescriptionPair 1 for a count that should match TSCustomList.ComboSize.
    /// </summary>
    /// <param name="fileNameExtension">The file record name extension.</param>
    /// <returns>CodeDescriptionPair</returns>
    int GetComboListItemsCount(string fileNameExtension);

    /// <summary>
    /// Gets the custom list with default.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <returns>List with default.</returns>
    Tuple<string, List<string>> GetCustomListWithDefault(int fieldCode);

    /// <summary>
    /// Gets the field definition.
    /// </summary>
    /// <param name="fileNameExtension">Name of the file.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <returns>FieldDefinition</returns>
    FieldDefinition GetFieldDefinition(string fileNameExtension, string fieldName);

    /// <summary>
    /// Gets the field definition for table and column.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="columnName">Name of the column.</param>
    /// <returns></returns>
    TsFieldMetaData GetFieldDefinitionForTableAndColumn(string tableName, string columnName);

    /// <summary>
    /// Gets the field definitions for multiple tables.
    /// </summary>
    /// <param name="tableNames">The table names.</param>
    /// <returns>Table meta data pair.</returns>
    IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> tableNames);

    /// <summary>
    /// Gets the width for a given field code and section number.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <param name="sectionNumber">The section number.</param>
    /// <returns>Width of the field.</returns>
    int GetFieldWidth(int fieldCode, int sectionNumber);

    /// <summary>
    /// Gets the right justify for a given field code and section number.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <param name="sectionNumber">The section number.</param>
    /// <returns>Is field right justified.</returns>
    bool GetRightJustify(int fieldCode, int sectionNumber);

    /// <summary>
    /// Gets the section description for a given field code and section number.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <param name="sectionNumber">The section number.</param>
    /// <param name="inModifierTokens">The in modifier tokens.</param>
    /// <returns>Description.</returns>
    string GetSectionDescription(int fieldCode, int sectionNumber, string inModifierTokens);

    /// <summary>
    /// Gets the sections for field.
    /// </summary>
    /// <param name="tableName">Name of the table.</param>
    /// <param name="fieldName">Name of the field.</param>
    /// <returns>List of section information objects</returns>
    IEnumerable<SectionInformation> GetSectionsForField(string tableName, string fieldName);

    /// <summary>
    /// Gets the sections for field code.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <returns>List of section information objects</returns>
    IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode);

    /// <summary>
    /// Gets the sections for field code.
    /// </summary>
    /// <param name="fieldCode">The field code.</param>
    /// <param name="section">The section.</param>
    /// <returns>List of section information objects</returns>
    IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode, int section);

    /// <summary>
    /// Replaces tokens in a string that contain a section/field pair.
    /// </summary>
    /// <param name="input">The input.</param>
    /// <returns>Replacement string.</returns>
    string ReplaceDescriptions(string input);
  }
}
