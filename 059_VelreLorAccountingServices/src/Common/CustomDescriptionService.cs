using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using Sage.Data.CRE.Transactional;
using VelreLor.AccountingServices.Logging;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Constants;
using System.Globalization;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using VelreLor.Accounting;

namespace VelreLor.AccountingServices.Common
{
    /// <summary>
    /// Provides custom field descriptions, field format information and
    /// formatting of field values.
    /// </summary>
    public class CustomDescriptionService : ICustomDescriptionService
    {
        #region Private Fields

        /// <summary>
        /// Repository for custom description information
        /// </summary>
        private readonly ICustomDescriptionsRepository _customDescriptionsRepository;
        /// <summary>
        /// Formats and unformats field values
        /// </summary>
        private readonly IDataFormat _formatter;

        /// <summary>
        /// Section rows by field code are consulted first for field settings. The field data
        /// repository supplies defaults when no section 0 row exists.
        /// </summary>
        private readonly ICtlSectionsRepository _ctlSectionsRepository;
        private readonly ITsFieldDataRepository _tsFieldDataRepository;

        /// <summary>
        /// Repository for custom list
        /// </summary>
        private readonly ICtlCustomListRepository _ctlCustomListRepository;

        /// <summary>
        /// Lock objects for thread safety where necessary
        /// </summary>
        private readonly Object descriptionServiceLockObject = new Object();

        #endregion // Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomDescriptionService"/> class.
        /// </summary>
        public CustomDescriptionService(ICustomDescriptionsRepository customDescriptionsRepository, IDataFormat formatter,
            ICtlSectionsRepository ctlSectionsRepository, ITsFieldDataRepository tsFieldDataRepository, ICtlCustomListRepository ctlCustomListRepository)
        {
            ValidateParameter.IsNotNull(customDescriptionsRepository, nameof(customDescriptionsRepository));
            ValidateParameter.IsNotNull(formatter, nameof(formatter));
            ValidateParameter.IsNotNull(ctlSectionsRepository, nameof(ctlSectionsRepository));
            ValidateParameter.IsNotNull(tsFieldDataRepository, nameof(tsFieldDataRepository));
            ValidateParameter.IsNotNull(ctlCustomListRepository, nameof(ctlCustomListRepository));
            _customDescriptionsRepository = customDescriptionsRepository;
            _formatter = formatter;
            _ctlSectionsRepository = ctlSectionsRepository;
            _tsFieldDataRepository = tsFieldDataRepository;
            _ctlCustomListRepository = ctlCustomListRepository;
        }

        #endregion // Constructors

        #region Implementation of ICustomDescriptionService
        /// <summary>
        /// Checks if all fields passed are ALL CAPS
        /// </summary>
        /// <param name="CustomFieldsLookupTable">Key=value pair of positively numbered field codes needed for a module</param>
        /// <returns>New list with Key=value pairs of original fieldcodes and boolean flag field is ALL CAP flag</returns>
        public Dictionary<string, bool> DetermineCustomFieldCapitalizationStatusList(Dictionary<string, int> CustomFieldsLookupTable)
        {
            if (CustomFieldsLookupTable == null)
            {
                throw new ArgumentNullException(nameof(CustomFieldsLookupTable));
            }

            var newCustomFieldListWithCapitalizationFlags = new Dictionary<string, bool>();

            // Keys are copied as given and each value is treated as a field code. A code with no
            // data in either source maps to false.
            foreach (var kvp in CustomFieldsLookupTable)
            {
                var element = kvp.Key;
                var fieldCode = kvp.Value;

                newCustomFieldListWithCapitalizationFlags.Add(element, GetAllCapsForField(fieldCode));
            }
            return newCustomFieldListWithCapitalizationFlags;
        }

        /// <summary>
        /// Gets the maximum length for the list of custom fields
        /// </summary>
        /// <param name="CustomFieldsLookupTable">Key=value pair of positively numbered field codes needed for a module</param>
        /// <returns>New list with Key=value pairs of original fieldcodes and maximum numeric field lengths</returns>
        public Dictionary<string, int> DetermineCustomFieldMaxLengthList(Dictionary<string, int> CustomFieldsLookupTable)
        {
            if (CustomFieldsLookupTable == null)
            {
                throw new ArgumentNullException(nameof(CustomFieldsLookupTable));
            }

            var newCustomFieldListWithMaxLengths = new Dictionary<string, int>();

            // Each value is treated as a field code. A code with no data in either source maps to
            // 0.
            foreach (var kvp in CustomFieldsLookupTable)
            {
                var element = kvp.Key;
                var fieldCode = kvp.Value;

                newCustomFieldListWithMaxLengths.Add(element, GetFieldLength(fieldCode));
            }
            return newCustomFieldListWithMaxLengths;
        }

        /// <summary>
        /// Determines if the defined field format for the specified field has been formatted all caps.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <returns>True if <c>fieldCode</c> has all caps else False</returns>
        public bool GetAllCapsForField(int fieldCode)
        {
            // The cast to ushort is unchecked by default, so codes outside 0..65535 wrap; for
            // example, 65537 is looked up as 1.
            IEnumerable<CtlSections> sections = _ctlSectionsRepository.GetSections(new CtlSectionsKey { Field_Code = (ushort) fieldCode});
            if (sections != null)
            {
                // Section 0 holds whole-field settings and takes precedence over the field data. A
                // field with no data in either source reports false.
                var firstOrDefault = sections.FirstOrDefault(x => Equals(x.Section, (ushort) 0));
                if (firstOrDefault != null)
                {
                    var firstSection = firstOrDefault;
                    AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetAllCapsForField), $"Found sections for Field Code: '{fieldCode}' - Capitals: '{firstSection.Capitals}'");
                    return firstSection.Capitals;
                }
            }

            var tsField = _tsFieldDataRepository.GetFieldData(fieldCode);
            if (null == tsField)
            {
                AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetAllCapsForField), $"Unable to find field data for Field Code: '{fieldCode}'");
                return false;
            }

            AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetAllCapsForField), $"Found field data for Field Code: '{fieldCode}' - Capitals: '{tsField.AllCapitals}'");
            return tsField.AllCapitals;
        }

        /// <summary>
        /// Asynchronously determines if the defined field format for the specified field has been formatted all caps.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <returns>True if <c>fieldCode</c> has all caps else False</returns>
        public async Task<bool> GetAllCapsForFieldAsync(int fieldCode)
        {
            // Runs the synchronous lookup on the thread pool so callers are not blocked.
            return await Task.Run(() => GetAllCapsForField(fieldCode));
        }

        /// <summary>
        /// Gets the combo list items.
        /// </summary>
        /// <param name="fileNameExtension">The file name extension.</param>
        /// <param name="fieldName">Name of the field.  In the case of the property persistence
        /// tables in the 'cfg' folder, always pass ALT_ACCESS_FIELD.</param>
        /// <param name="alternateDataAccessFunc">A data-access function provided
        /// by an application developer.  If not supplied, null is returned.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns></returns>
        public Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension,
                                                                                string fieldName,
                                                                                Func<string, IEnumerable<ItemAlpha>> alternateDataAccessFunc = null,
                                                                                string propertyName = null)
        {
            Tuple<int, TSCustomList> itemApha = null;
            if (alternateDataAccessFunc != null)
            {
                var list = alternateDataAccessFunc(propertyName);
                // The first item supplies both the returned ID and the default entry. An empty
                // result returns null, the same as when no delegate is given.
                if (list.Any())
                {
                    itemApha = new Tuple<int, TSCustomList>(list.ElementAt(0).ItemID, new TSCustomList
                    {
                        Default = list.ElementAt(0).ItemDesc,
                        List = list.Select(i => i.ItemDesc)
                    });
                }
            }
            return itemApha;
        }

        /// <summary>
        /// Expand the input string, if it has a format like [1110], then
        /// find the description that goes with it.
        /// </summary>
        /// <param name="source">Value to check to expand</param>
        /// <returns>Expanded value</returns>
        public string GetCustomDescription(string source)
        {
            // Matches a bracketed code of digits optionally followed by word characters, such as
            // "[1110]" or "[1110IP]". Each match is expanded on its own, and text outside brackets
            // is kept as it is.
            var pattern = @"\[\d+(\w?)+\]";
            MatchEvaluator evaluator = (match) => ExpandCustomDescription(match.Value);
            var expanded = Regex.Replace(source, pattern, evaluator);

            return expanded;
        }

        /// <summary>
        /// Get an alias description using the given input.
        /// </summary>
        /// <param name="code">Code representing the description</param>
        /// <param name="modifiers">One or more letters to modify the output</param>
        /// <returns>The modified alias description</returns>
        public string GetCustomDescription(CustomDescriptionCode code, string modifiers)
        {
            // For example, code 1110 with modifiers "P" builds "[1110P]", which then goes through
            // the same expansion as free text. A null modifier string adds nothing.
            var input = string.Format(CultureInfo.InvariantCulture, "[{0}{1}]", (int)code, modifiers ?? string.Empty);
            var result = GetCustomDescription(input);

            return result;
        }

        /// <summary>
        /// Evaluate the given source to retrieve a modified value.
        /// </summary>
        /// <param name="input">String to parse/compute insert</param>
        /// <returns>The description after expression is evaluated</returns>
        private string ExpandCustomDescription(string input)
        {
            // Strips the brackets and peels trailing letters off into modifiers in their original
            // order, so "[1110AP]" gives the code "1110" and the modifiers "AP". TrimEnd removes
            // every repeated copy of the last letter, so "[1110PP]" yields the single modifier
            // "P".
            string source = input.Replace("[", "").Replace("]", "");
            string modifiers = string.Empty;
            while (char.IsLetter(source.Last()))
            {
                var last = source.Last();
                modifiers = modifiers.Insert(0, last.ToString());

                source = source.TrimEnd(last);
            }

            ushort fieldCode;
            // Codes that do not fit a ushort, such as "[70000]", fail to parse. The original
            // bracketed text is then returned unchanged, so it stays visible in the output.
            if (!ushort.TryParse(source, out fieldCode))
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Unable to parse Field Code: '{source}' for input: '{input}'");
                return input;
            }

            // The configured section 0 takes precedence. The field data's default description is
            // used only when no section 0 row exists.
            var sections = _ctlSectionsRepository.GetSections(new CtlSectionsKey { Field_Code = fieldCode });
            if (sections != null)
            {
                var firstOrDefault = sections.FirstOrDefault(x => Equals(x.Section, (ushort) 0));
                if (firstOrDefault != null)
                {
                    var firstSection = firstOrDefault;
                    AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Found section data for Field Code: '{fieldCode}' - Description: '{firstSection.Description}'");
                    firstSection.Description = ApplyDescriptionModifiers(firstSection.Description, modifiers);
                    AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Applied Modifiers '{modifiers}' to Field Code: '{fieldCode}' - Output: '{firstSection.Description}'");
                    return firstSection.Description;
                }
            }

            var tsField = _tsFieldDataRepository.GetFieldData(fieldCode);
            if (null == tsField)
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Unable to find data for Field Code: '{fieldCode}'");
                // Returning the bracketed input leaves unknown codes visible in the expanded
                // string instead of blanking them.
                return input;
            }

            AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Found field data for Field Code: '{fieldCode}' - Description: '{tsField.FieldDescription}'");
            var output = ApplyDescriptionModifiers(tsField.FieldDescription, modifiers);
            AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(ExpandCustomDescription), $"Applied Modifiers '{modifiers}' to Field Code: '{fieldCode}' - Output: '{output}'");
            return output;
        }

        /// <summary>
        /// Applies the given modifiers to the source.
        /// </summary>
        /// <param name="source">The string to be modified</param>
        /// <param name="modifiers">The string containing the modifiers</param>
        /// <returns>The modified source string</returns>
        private string ApplyDescriptionModifiers(string source, string modifiers)
        {
            // Pluralizing runs before any capitalization, wherever 'P' appears among the
            // modifiers. The plural rules compare lower-case letters, so they see the description
            // in its stored case.
            if (modifiers.Any(modifier => Equals('P', modifier)))
            {
                // Attempt to add in the plural ending.
                source = Pluralize(source);
            }

            // The last capitalization modifier given is the one applied
            Func<string, string> capModifierToApply = null;

            // Only the last of 'A', 'I' and 'F' takes effect: "AI" gives initial caps, "IA" gives
            // all caps. Any other letter is ignored.
            foreach (char modifier in modifiers)
            {

                switch (modifier)
                {
                    case 'A':
                        capModifierToApply = (input) => input.ToUpper();
                        break;
                    case 'I':
                        capModifierToApply = (input) => this.InitialCap(input);
                        break;
                    case 'F':
                        // 'F' upper-cases only the first character and leaves the rest as stored.
                        // An empty string passes through unchanged.
                        capModifierToApply = (input) => input.Length > 0 ? this.ReplaceAt(input, 0, char.ToUpper(input[0])) : input;
                        break;
                    default:
                        break;
                }
            }

            if (capModifierToApply != null)
            {
                source = capModifierToApply(source);
            }

            return source;
        }

        /// <summary>
        /// Capitalizes the first character of each word in the given input.
        /// </summary>
        /// <param name="input">The source string</param>
        /// <returns>The modified string after capitalization</returns>
        private string InitialCap(string input)
        {
            var sourceLength = input.Length;

            if (sourceLength > 0)
            {
                input = this.ReplaceAt(input, 0, char.ToUpper(input[0]));

                // A character is upper-cased when the one before it is a space or tab, so "job
                // cost code" -> "Job Cost Code". Other separators such as '-' do not start a new
                // word.
                for (short sourcePosition = 1; sourcePosition < sourceLength; sourcePosition++)
                {
                    if (input[sourcePosition - 1] == ' ' || input[sourcePosition - 1] == '\t')
                    {
                        input = this.ReplaceAt(input, sourcePosition, char.ToUpper(input[sourcePosition]));
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Pluralizes the specified input based on a few simple rules.
        /// </summary>
        /// <param name="input">The source</param>
        /// <returns>The possibly pluralized string</returns>
        private string Pluralize(string input)
        {
            // '?' marks a position that does not exist, so strings of one or two characters never
            // match on the missing letters. An empty input keeps lastChar as '?', and so does an
            // input that really ends in '?'; both fall through every rule and are returned
            // unchanged.
            char lastChar = '?';
            char secondLastChar = '?';
            char thirdLastChar = '?';

            var length = input.Length;
            if (length > 0)
            {
                lastChar = input[length - 1];

                if (1 < length)
                {
                    secondLastChar = input[length - 2];

                    if (2 < length)
                    {
                        thirdLastChar = input[length - 3];
                    }
                }
            }


            // Simple cases first which deal with adding 'es' or 's'
            if (lastChar == 's' && secondLastChar != 'e' && secondLastChar != 'c')
            {
                // Only a single 's' at the end
                input += "es";
            }
            else if (lastChar == 'x' || lastChar == 'z'
                      || (lastChar == 'h' && (secondLastChar == 'c' || secondLastChar == 's')))
            {
                // Just add 'es' at the end of the string.
                input += "es";
            }
            // Check for the 'y' replacement.
            else if (lastChar == 'y' && secondLastChar != 'a' && secondLastChar != 'e' && secondLastChar != 'i'
                     && secondLastChar != 'o' && secondLastChar != 'u' && thirdLastChar != ' ')
            {
                input = this.ReplaceAt(input, length - 1, 'i');
                input += "es";
            }
            // Only case of change in middle of string using 'man' into 'men'
            else if (length > 2 && string.Equals(input.Substring(input.Length - 3), "man"))
            {
                input = this.ReplaceAt(input, length - 2, 'e');
            }
            //standard pluralization rules tell us this, but CRM's opinion is any word not caught above gets standard s
            else if (lastChar != '?')
            {
                input += "s";
            }

            return input;
        }

        /// <summary>
        /// Replaces the character at a specified index in an input string and returns the result as a new string.
        /// </summary>
        /// <param name="input">The string to manipulate</param>
        /// <param name="index">Zero-based index in input of the character to replace</param>
        /// <param name="newChar">Character to replace at</param>
        /// <returns>Returns a new string that is equivalent to input, except
        /// that newChar replaces the character at index (zero-based).</returns>
        private string ReplaceAt(string input, int index, char newChar)
        {
            StringBuilder sb = new StringBuilder(input);
            // The index must lie within input. Callers only pass positions they have already read
            // from the same string.
            sb[index] = newChar;
            return sb.ToString();
        }

        /// <summary>
        /// Asynchronously expand the input string, if it has a format like [1110], then
        /// find the description that goes with it.
        /// </summary>
        /// <param name="source">Value to check to expand</param>
        /// <returns></returns>
        public async Task<string> GetCustomDescriptionAsync(string source)
        {
            return await Task.Run(() => GetCustomDescription(source));
        }

        /// <summary>
        /// Method to get the custom labels request. 
        /// </summary>
        /// <param name="request">The custom labels parameter</param>
        /// <returns>The custom label response</returns>
        public IEnumerable<KeyValuePairDTO> GetCustomLabels(CustomLabelsDTO request)
        {
            var customLabelsResponse = new List<KeyValuePairDTO>();
            var validationMessages = new List<string>();

            // Both null checks report through ValidationException rather than
            // ArgumentNullException, and the exception is thrown before anything is expanded.
            if (request == null)
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(CustomLabelsDTO)));
            }
            else if (request.CodePhrases == null)
            {
                validationMessages.Add(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, nameof(request.CodePhrases)));
            }

            if (validationMessages.Any())
            {
                throw new ValidationException(string.Join("\r\n", validationMessages));
            }

            // Each phrase is expanded independently and kept in request order. Duplicate phrases
            // produce duplicate entries.
            foreach (var codePhrase in request.CodePhrases)
            {
                customLabelsResponse.Add(new KeyValuePairDTO(codePhrase, GetCustomDescription(codePhrase)));
            }
            return customLabelsResponse;
        }

        /// <summary>
        /// Retrieves a custom list and default based on the field passed
        /// </summary>
        /// <param name="fieldCode">The field code for the field the custom list should represent</param>
        /// <returns>Null if a list is not defined for this field; else a list containing options and a default list option</returns>
        public Tuple<string, List<string>> GetCustomListWithDefault(int fieldCode)
        {

            var ctlCustomList = _ctlCustomListRepository.Get((ushort) fieldCode);
            // A list from the custom list repository wins over the one in the field data. A list
            // that is null or empty counts as not defined, so the next source is tried. Null is
            // returned when neither source has items.
            if (ctlCustomList?.List != null && ctlCustomList.List.Any())
            {
                return new Tuple<string, List<string>>(ctlCustomList.Default, ctlCustomList.List.ToList());
            }

            ctlCustomList = _tsFieldDataRepository.GetFieldData(fieldCode)?.CustomList;
            if (ctlCustomList?.List != null && ctlCustomList.List.Any())
            {
                return new Tuple<string, List<string>>(ctlCustomList.Default, ctlCustomList.List.ToList());
            }

            return null;
        }

        /// <summary>
        /// GetFieldDefinition
        /// </summary>
        public FieldDef GetFieldDefinition(string fileNameExtension,
                                                    string fieldName,
                                                    Func<string, FieldDef> alternateDataAccessFunc = null,
                                                    string propertyName = null)
        {
            if (alternateDataAccessFunc != null)
            {
                // Only the delegate decides the result. Without one, default(FieldDef) is
                // returned.
                var field = alternateDataAccessFunc(propertyName);
                return field;
            }
            return default(FieldDef);
        }

        /// <summary>
        /// Gets the unformatted max number of characters in the field
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <returns>0 = unknown,  else maximum number of characters based on the format and field length</returns>
        public int GetFieldLength(int fieldCode)
        {
            // Section 0's length wins. Without it, the field data's default length is used, and 0
            // means the field is unknown.
            IEnumerable<CtlSections> sections = _ctlSectionsRepository.GetSections(new CtlSectionsKey { Field_Code = (ushort) fieldCode});
            var firstOrDefault = sections?.FirstOrDefault(x => Equals(x.Section, (ushort) 0));
            if (null != firstOrDefault)
            {
                var firstSection = firstOrDefault;
                AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetFieldLength), $"Found sections for Field Code: '{fieldCode}' - Length: '{firstSection.Length}'");
                return firstSection.Length;
            }

            var tsField = _tsFieldDataRepository.GetFieldData(fieldCode);
            if (null == tsField)
            {
                AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetFieldLength), $"Unable to find field data for Field Code: '{fieldCode}'");
                return 0;
            }

            AccountingServiceEventSource.Log.Informational(nameof(CustomDescriptionService), nameof(GetFieldLength), $"Found field data for Field Code: '{fieldCode}' - Length: '{tsField.DefaultLength}'");
            return tsField.DefaultLength;
        }

        /// <summary>
        /// Asynchronously calculates the maximum allowable number of unformatted characters for the specified field code under the current
        /// system's format settings.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <returns>0 = unknown, Else maximum number of characters based on the format and field length</returns>
        public async Task<int> GetFieldLengthAsync(int fieldCode)
        {
            return await Task.Run(() => GetFieldLength(fieldCode));
        }

        /// <summary>
        /// Get the KeyFieldInfo for the given parameters.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="sectionCode">Section code</param>
        /// <returns>Return a KeyFieldInfo with requested data</returns>
        public KeyFieldInfo GetKeyFieldInfo(int fieldCode, int sectionCode)
        {
            // Monitor locks are re-entrant, so the nested lock taken in
            // GetExampleFormatWithSectionNames on the same object does not deadlock.
            lock (descriptionServiceLockObject)
            {
                var keyFieldInfo = new KeyFieldInfo();
                // Fetch formatted field format with section names
                try
                {
                    // This must run first, because the length it returns sizes the 'x' sample that
                    // FormatText formats below.
                    var exampleFormatWithSectionNames = GetExampleFormatWithSectionNames(
                        fieldCode,
                        sectionCode);
                    keyFieldInfo.ExampleFormatWithSectionNames = exampleFormatWithSectionNames.Item1;
                    keyFieldInfo.UnformattedMaxLength = exampleFormatWithSectionNames.Item2;

                    // Fetch example format based on unformatted max length
                    keyFieldInfo.ExampleFormat = this.FormatText(
                        fieldCode,
                        sectionCode,
                        new string('x', keyFieldInfo.UnformattedMaxLength));

                    keyFieldInfo.IsAllCaps = this.GetAllCapsForField(fieldCode);

                    keyFieldInfo.FormattedMaxLength = this.GetFieldLength(fieldCode);
                }
                catch
                {
                    // Nothing to do. This occurs when there is insufficient data for the field and or cursor position.
                }

                keyFieldInfo.ExampleFormat = keyFieldInfo.ExampleFormat ?? string.Empty;
                keyFieldInfo.ExampleFormatWithSectionNames = keyFieldInfo.ExampleFormatWithSectionNames ?? string.Empty;
                return keyFieldInfo;
            }
        }

        /// <summary>
        /// Asynchronously get the KeyFieldInfo for the given parameters.
        /// </summary>
        /// <param name="fieldCode">>Field Code</param>
        /// <param name="sectionCode">Section Code</param>
        /// <returns>Returns a Task that contains a KeyFieldInfo with requested data</returns>
        public async Task<KeyFieldInfo> GetKeyFieldInfoAsync(int fieldCode, int sectionCode)
        {
            return await Task.Run(() => GetKeyFieldInfo(fieldCode, sectionCode));
        }

        /// <summary>
        /// Gets the key field meta data info.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="custDistFormatFlags">The cust dist format flags.</param>
        /// <returns></returns>
        public KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int fieldCode, string custDistFormatFlags = null)
        {
            var keyFieldMetaData = new KeyFieldMetaDataInfo();
            // Section 0 is passed, so the example format is built from every positive section of
            // the field.
            var keyFieldInfo = GetKeyFieldInfo(fieldCode, 0);
            // The flags are placed directly after the code inside the brackets, so they are parsed
            // as description modifiers. For example, flags "IP" make "[1110IP]".
            var customDescription = GetCustomDescription(string.Format("[{0}{1}]", fieldCode, custDistFormatFlags));
            var rightJustify = GetRightJustify(fieldCode);

            keyFieldMetaData.ExampleFormat = keyFieldInfo?.ExampleFormat ?? string.Empty;
            keyFieldMetaData.ExampleFormatWithSectionNames = keyFieldInfo?.ExampleFormatWithSectionNames ?? string.Empty;
            keyFieldMetaData.IsAllCaps = keyFieldInfo?.IsAllCaps ?? false;
            keyFieldMetaData.FormattedMaxLength = keyFieldInfo?.FormattedMaxLength ?? 0;
            keyFieldMetaData.UnformattedMaxLength = keyFieldInfo?.UnformattedMaxLength ?? 0;
            keyFieldMetaData.CustomDescription = customDescription;
            keyFieldMetaData.RightJustify = rightJustify;

            return keyFieldMetaData;
        }

        /// <summary>
        /// Determines if the field is right justified
        /// </summary>
        /// <param name="fieldCode">The field code</param>
        /// <returns>true if the field is right justified; false otherwise.</returns>
        public bool GetRightJustify(int fieldCode)
        {
            var sections = _ctlSectionsRepository.GetSections(new CtlSectionsKey() { Field_Code = (ushort) fieldCode});

            if (null != sections)
            {
                // Section 0 decides the justification. Without it, the field data's flag is used,
                // and false when no field data exists.
                var firstOrDefault = sections.FirstOrDefault(x => Equals(x.Section, (ushort) 0));

                if (null != firstOrDefault)
                {
                    CtlSections sectionInfo = firstOrDefault;
                    return sectionInfo.Right_Justify;
                }
            }

            // No section for this field.
            var fieldData = _tsFieldDataRepository.GetFieldData(fieldCode);
            if (null == fieldData)
            {
                return false;
            }

            return fieldData.RightJustify;
        }

        /// <summary>
        /// Determines if the field is right justified
        /// </summary>
        /// <param name="fieldCode">The field code</param>
        /// <returns>true if the field is right justified; false otherwise.</returns>
        public async Task<bool> GetRightJustifyAsync(int fieldCode)
        {
            return await Task.Run(() => GetRightJustify(fieldCode));
        }

        /// <summary>
        /// Gets the section description.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="sectionNumber">Section number</param>
        /// <returns></returns>
        public async Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber)
        {
            return await GetSectionDescriptionAsync(fieldCode, sectionNumber, string.Empty);
        }

        /// <summary>
        /// Gets the section description.
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="sectionNumber">Section number</param>
        /// <param name="inModifierTokens">Modifier tokens</param>
        /// <returns></returns>
        public async Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber, string inModifierTokens)
        {
            return await Task.Run(() =>
            {
                // Repository calls share the same lock as GetKeyFieldInfo, so only one runs at a
                // time in this instance.
                lock (descriptionServiceLockObject)
                {
                    return _customDescriptionsRepository.GetSectionDescription(fieldCode, sectionNumber, inModifierTokens);
                }
            });
        }

        /// <summary>
        /// Determines whether entered value is valid for the specified field code with the specified section code
        /// This sets up the value so that the required and length entry flags are enacted properly
        /// Calculates the number of characters inInput by unformatting then re-formatting input and
        /// compare the result to the original input. If it is exactly the same
        /// then if <c>input</c> is in range populate <c>errorMessage</c>
        /// </summary>
        /// <param name="fieldCode">Field Code</param>
        /// <param name="sectionNumber">Section number</param>
        /// <param name="input">Value to test</param>
        /// <param name="maxCharsAllowedForError">Maximum chars allowed to show in error message</param>
        /// <returns>true, then <c>input</c> is valid else false and <c>errorMessages</c></returns>
        public async Task<Tuple<bool, string>> IsValidEntryAsync(
                int fieldCode,
                int sectionNumber,
                string input,
                int maxCharsAllowedForError)
        {
            return await Task.Run(() =>
            {
                lock (descriptionServiceLockObject)
                {
                    // The repository fills the message through the ref argument. It stays empty
                    // when nothing is reported.
                    var errorMessage = string.Empty;
                    return new Tuple<bool, string>(
                        _customDescriptionsRepository.IsValidEntry(
                            fieldCode,
                            sectionNumber,
                            input,
                            ref errorMessage,
                            maxCharsAllowedForError),
                        errorMessage);
                }
            });
        }

        /// <summary>
        /// Converts the text(any format) to database data format(unformatted), for example 789456-123-1 => 7894561231
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="sectionCode">Section code</param>
        /// <param name="text">Text to format</param>
        public string UnformatText(int fieldCode, int sectionCode, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // determine the max non-highlight length of this field
            var sectionInfo = _ctlSectionsRepository.Get(new CtlSectionsKey() { Field_Code = (ushort)fieldCode, Section = 0 });

            if (sectionInfo == null)
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(UnformatText), $"Unable to retrieve sections for Field Code: '{fieldCode}' with text: '{text}'");
                return text;
            }

            ushort length = sectionInfo.Length;
            // Text longer than the section 0 length is returned unchanged and not passed to the
            // formatter. The same holds when no section 0 exists and for null or empty text.
            if (text.Length > length)
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(UnformatText), $"Input text over max length {length}");
                return text;
            }

            return _formatter.UnformatField(fieldCode, sectionCode, text);
        }

        /// <summary>
        /// Converts the text to the field's display format, for example "7894561231" => "789456-123-1".
        /// </summary>
        /// <param name="fieldCode">Field code</param>
        /// <param name="sectionCode">Section code</param>
        /// <param name="text">Text to format</param>
        /// <returns>Returns the formatted key field with proper mask as it should be.</returns>
        public string FormatText(int fieldCode, int sectionCode, string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // determine the max non-highlight length of this field
            var sectionInfo = _ctlSectionsRepository.Get(new CtlSectionsKey() { Field_Code = (ushort)fieldCode, Section = 0 });

            if (sectionInfo == null)
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(FormatText), $"Unable to retrieve sections for Field Code: '{fieldCode}' with text: '{text}'");
                return text;
            }

            ushort length = sectionInfo.Length;
            if (text.Length > length)
            {
                AccountingServiceEventSource.Log.Warning(nameof(CustomDescriptionService), nameof(FormatText), $"Input text over max length {length}");
                return text;
            }

            return _formatter.FormatField(fieldCode, sectionCode, text);
        }
        #endregion Implementation of ICustomDescriptionService

        #region Private Methods

        /// <summary>
        /// Gets the example format with the section names.
        /// </summary>
        /// <param name="fieldCode">The field code</param>
        /// <param name="sectionCode">The section code</param>
        /// <returns>A tuple type having the example format and the expected length of the fields masked characters</returns>
        private Tuple<string, int> GetExampleFormatWithSectionNames(int fieldCode, int sectionCode)
        {
            var firstFormat = new StringBuilder();
            var secondFormat = new StringBuilder();
            var formatDetails = new Tuple<string, int>(string.Empty, 0);
            var unformattedMaxLength = 0;

            lock (descriptionServiceLockObject)
            {
                try
                {
                    var sections = _ctlSectionsRepository.GetSections(
                        new CtlSectionsKey()
                        {
                            Field_Code = (ushort)fieldCode,
                            Section = (ushort)sectionCode
                        });

                    if (sections == null)
                    {
                        return formatDetails;
                    }

                    // Only sections numbered above 0 contribute; section 0 holds whole-field
                    // settings. Each section adds its length to the unformatted total and appends
                    // its number's first digit repeated that many times. For example, sections 1
                    // (length 6, "-"), 2 (length 3, "-") and 3 (length 1) give "111111-222-3
                    // (Desc1-Desc2-Desc3)" and a length of 10. Sections numbered 10 or higher also
                    // use the digit '1'.
                    for (var i = 0; i < sections.Count(); i++)
                    {
                        var sectionInfo = sections.ElementAt(i);

                        var currSection = sectionInfo.Section;
                        if (currSection > 0)
                        {
                            int sectionLength = Convert.ToInt32((int)sectionInfo.Length, CultureInfo.InvariantCulture);
                            unformattedMaxLength += sectionLength;
                            firstFormat.Append(new string(currSection.ToString(CultureInfo.InvariantCulture)[0], sectionLength));
                            secondFormat.Append(sectionInfo.Description);
                            // Punctuation is written after every element except the last one
                            // enumerated, so there is no trailing separator.
                            if (i < sections.Count() - 1)
                            {
                                firstFormat.Append(sectionInfo.Punctuation);
                                secondFormat.Append(sectionInfo.Punctuation);
                            }
                        }
                    }

                    var results = string.Empty;
                    // If no positive section produced text, the result stays empty instead of
                    // becoming " ()".
                    if (!string.IsNullOrEmpty(firstFormat.ToString()) || !string.IsNullOrEmpty(secondFormat.ToString()))
                    {
                        results = string.Format(CultureInfo.InvariantCulture, "{0} ({1})", firstFormat, secondFormat);
                    }

                    return new Tuple<string, int>(results, unformattedMaxLength);
                }
                catch
                {
                    // Nothing to do. This occurs when there is insufficient data for the field and or cursor position.
                }
            }
            return formatDetails;
        }
        #endregion // Private Methods
    }
}
