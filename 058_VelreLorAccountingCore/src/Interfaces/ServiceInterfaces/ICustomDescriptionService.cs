using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using Sage.Data.CRE.Transactional;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelreLor.AccountingCore.Interfaces.ServiceInterfaces
{
    /// <summary>
    /// Custom field formatting, labels and validation by field code. Most calls have both sync and
    /// async forms that should give the same result.
    /// </summary>
    public interface ICustomDescriptionService
    {
        /// <summary>
        /// True when input for this field code must be in upper case.
        /// </summary>
        bool GetAllCapsForField(int fieldCode);
        int GetFieldLength(int fieldCode);
        /// <summary>
        /// True when this field's value is right justified, which FormatText and UnformatText
        /// should take into account.
        /// </summary>
        bool GetRightJustify(int fieldCode);

        Task<bool> GetAllCapsForFieldAsync(int fieldCode);
        Task<int> GetFieldLengthAsync(int fieldCode);
        Task<bool> GetRightJustifyAsync(int fieldCode);

        /// <summary>
        /// The lookup table maps names to field codes; the result gives the all-caps flag for each
        /// name.
        /// </summary>
        Dictionary<string, bool> DetermineCustomFieldCapitalizationStatusList(Dictionary<string, int> CustomFieldsLookupTable);
        /// <summary>
        /// Same input as DetermineCustomFieldCapitalizationStatusList, but the result gives each
        /// name's maximum length.
        /// </summary>
        Dictionary<string, int> DetermineCustomFieldMaxLengthList(Dictionary<string, int> CustomFieldsLookupTable);

        /// <summary>
        /// Key field info depends on both the field code and the section code.
        /// </summary>
        KeyFieldInfo GetKeyFieldInfo(int fieldCode, int sectionCode);
        Task<KeyFieldInfo> GetKeyFieldInfoAsync(int fieldCode, int sectionCode);

        /// <summary>
        /// Flags are optional; pass null to use the field's own formatting.
        /// </summary>
        KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int fieldCode, string custDistFormatFlags = null);

        string GetCustomDescription(string source);
        /// <summary>
        /// Modifiers defaults to empty, which means no modifier tokens.
        /// </summary>
        string GetCustomDescription(CustomDescriptionCode code, string modifiers = "");
        Task<string> GetCustomDescriptionAsync(string source);

        /// <summary>
        /// Retrieves the field definition for the given key, using 'No free space' preference unless Task returns otherwise
        /// </summary>
        /// <param name="fileNameExtension"></param>
        /// <param name="fieldName"></param>
        /// <param name="alternateDataAccessFunc">Optional; used to override direct access to the field definition for the referenced field (for example, in cases where a field can be reassigned to a different fieldname and we want to retrieve the new one)</param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        FieldDef GetFieldDefinition(string fileNameExtension, string fieldName, Func<string, FieldDef> alternateDataAccessFunc = null, string propertyName = null);

        /// <summary>
        /// This method exists for DTOContext mapping
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        IEnumerable<KeyValuePairDTO> GetCustomLabels(CustomLabelsDTO request);

        /// <summary>
        /// This method is used to obtain Custom List's Default value and Items
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <returns></returns>
        Tuple<string, List<string>> GetCustomListWithDefault(int fieldCode);

        /// <summary>
        /// Get's the items in the custom list
        /// </summary>
        /// <param name="fileNameExtension"></param>
        /// <param name="fieldName"></param>
        /// <param name="alternateDataAccessFunc">Optional; used to override direct access to the field definition for the referenced field (for example, in cases where a field can be reassigned to a different fieldname and we want to retrieve the new one)</param>
        /// <param name="propertyName"></param>
        /// <returns>0: list index(initial selection on the combo box) and 1: list items in the custom list</returns>
        Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName, Func<string, IEnumerable<ItemAlpha>> alternateDataAccessFunc = null, string propertyName = null);

        /// <summary>
        /// Determines section description for the given field, using Section 1 as default
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <param name="sectionNumber"></param>
        /// <returns></returns>
        Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber);

        /// <summary>
        /// Determines section description for the given field, using Section 1 as default; optionally allows passing different modifier (subcode) tokens
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <param name="sectionNumber"></param>
        /// <param name="inModifierTokens"></param>
        /// <returns></returns>
        Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber, string inModifierTokens);

        /// <summary>
        /// Returns a tuple where Item1 = true if validity check comes back empty and Item2 is error text if passed through.  Based on the flags, a field can be notrequired, whichmeans passing true through even if text is empty
        /// Or only based on what's passed in here must it be uppercase, etc.
        /// </summary>
        /// <param name="fieldCode"></param>
        /// <param name="sectionNumber"></param>
        /// <param name="input"></param>
        /// <param name="maxCharsAllowedForError"></param>
        /// <returns></returns>
        Task<Tuple<bool, string>> IsValidEntryAsync(int fieldCode, int sectionNumber, string input, int maxCharsAllowedForError);
        /// <summary>
        /// Reverses FormatText for the same field and section, so the two should be kept in step.
        /// </summary>
        string UnformatText(int fieldCode, int sectionCode, string text);
        /// <summary>
        /// Applies the field's formatting rules for the given section.
        /// </summary>
        string FormatText(int fieldCode, int sectionCode, string text);
    }
}
