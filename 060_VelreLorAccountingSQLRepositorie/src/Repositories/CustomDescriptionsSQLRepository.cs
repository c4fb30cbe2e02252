using Sage.BISQL.Entities;
using Sage.SQL;
using Sage.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Sage.BISQL;
using Sage.BISQL.StoredProcedureDTOs;
using Sage.BISQL.StoredProcedureExecutors;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums;
using VelreLor.AccountingCore.Interfaces.DataConnection;
using VelreLor.AccountingSQLRepositories.Helpers;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using VelreLor.AccountingSQLRepositories.Properties;
using Sage.PersistentStorage.Interfaces;
using System.Diagnostics;

namespace VelreLor.AccountingSQLRepositories.Repositories
{
    /// <summary>
    /// Looks up custom field descriptions, field sections, formatting and pick lists. Every method
    /// that reaches the database needs the server to be a Server, and throws
    /// InvalidOperationException otherwise.
    /// </summary>
    public class CustomDescriptionsSQLRepository : ICustomDescriptionsSQLRepository
    {
        private readonly ISQLConnection _connection;
        private readonly IServer _server;

        /// <summary>
        /// Section numbers for general ledger field 9. Values 1 to 5 are single sections, and 6 to
        /// 11 are combinations that SectionsTable expands into those single sections.
        /// </summary>
        private class GL
        {
            public const int GL_Field = 9;
            public const int GL_FIRST = 1;
            public const int GL9_ENTIRE = 0;
            public const int GL9_PREFIX_A = 1;
            public const int GL9_PREFIX_B = 2;
            public const int GL9_PREFIX_C = 3;
            public const int GL9_BASE = 4;
            public const int GL9_SUFFIX = 5;
            public const int GL9_FULL_PREFIX = 6;
            public const int GL9_BASE_SUFFIX = 7;
            public const int GL9_ENTIRE_BASE = 8;
            public const int GL9_PREFIX_AB = 9;
            public const int GL9_PREFIX_ABC = 10;
            public const int GL9_PREFIX_BC = 11;
            public const int GL_LAST = 11;
        }

        /// <summary>
        /// Constructor for CustomDescriptionsSqlRepository
        /// </summary>
        /// <param name="connection">A connection to the database</param>
        /// <param name="server">A server that contains the database</param>
        public CustomDescriptionsSQLRepository(ISQLConnection connection, IServer server)
        {
            _connection = connection ?? throw new ArgumentNullException(nameof(connection));
            _server = server ?? throw new ArgumentNullException(nameof(server));
        }
        
        private static readonly Regex TokenRegex = new Regex(
            @"\[(?<Field>\d+)\.?(?<Section>\d*)(?<Modifiers>[PAULIF]*)\]",
            RegexOptions.ExplicitCapture | RegexOptions.Compiled);
        
        /// <summary>
        /// Returns a string from a string and a formatting string. Useful for formatting custom descriptions correctly.
        /// </summary>
        /// <param name="stringToFormat">The string to format</param>
        /// <param name="formattingFlags">The format filter string</param>
        /// <returns>A formatted string</returns>
        public string FormatStringWithTSFormat(string stringToFormat, string formattingFlags)
        {
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    return database.FormatStringUsingTSFormat(stringToFormat, formattingFlags);
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }
        }
        
        /// <summary>
        /// Checks to see if the entire description should be capitalized by default.
        /// </summary>
        /// <param name="fieldCode">The field code to lookup</param>
        /// <param name="sectionNumber">Section to describe</param>
        /// <returns>True if formatted as capital. False otherwise</returns>
        public bool GetCapitals(int fieldCode, int sectionNumber)
        {
            var section = GetFieldSection(fieldCode, sectionNumber);
            
            return section?.Capitals ?? false;
        }

        /// <summary>
        /// Get the customization list for the specified field
        /// </summary>
        /// <param name="fileNameExtension">The table</param>
        /// <param name="fieldName">The field to get the list for</param>
        /// <returns>Tuple with the Default (index of default) and the list</returns>
        public Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName)
        {
            Tuple<int, TSCustomList> result = null;
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    var comboList = database.GetComboItemsByFilenameExtensionAndFieldName(fileNameExtension, fieldName);
                    if (comboList != null && comboList.Count > 0)
                    {
                        // The item index is 1-based, so the default is read from position
                        // defaultIndex - 1. With no item flagged as default, the first item is
                        // used.
                        int defaultIndex = 1;
                        var defaultItem = comboList.FirstOrDefault(i => i.IsDefaultValue);
                        if (defaultItem != null)
                            defaultIndex = defaultItem.ItemIndex;

                        // The list is projected lazily from comboList, so it is enumerated after
                        // the database has been disposed. An item index above the count makes
                        // ElementAt throw.
                        result = new Tuple<int, TSCustomList>(defaultIndex, new TSCustomList
                        {
                            Default = comboList.ElementAt(defaultIndex - 1).FullDescription,
                            List = comboList.Select(a => a.FullDescription)
                        });
                    }
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            // Stays null when the lookup returns no items.
            return result;
        }

        /// <summary>
        /// Returns the number of combo items for the specified file name
        /// </summary>
        /// <param name="fileNameExtension">File name to look for in combo items</param>
        /// <returns>A count of that items contained in the combo file</returns>
        public int GetComboListItemsCount(string fileNameExtension)
        {
            int result = 0;
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    var comboList = database.GetComboItemsCountByFilenameExtension(fileNameExtension);
                    result = comboList;
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            return result;
        }

        /// <summary>
        /// Get the default custom list
        /// </summary>
        /// <param name="fieldCode">The field to get the list for</param>
        /// <returns>Tuple with possible lists</returns>
        public Tuple<string, List<string>> GetCustomListWithDefault(int fieldCode)
        {
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    return database.GetCustomListWithDefault(fieldCode);
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }
        }

        /// <summary>
        /// Returns a FieldDefinition from the database for the specified table and field
        /// </summary>
        /// <param name="fileNameExtension">The table/file name to search for the field in</param>
        /// <param name="fieldName">The field name to search for</param>
        /// <returns>A FieldDefinition object from the database</returns>
        public FieldDefinition GetFieldDefinition(string fileNameExtension, string fieldName)
        {
            FieldDefinition result = null;
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    result = database.GetFieldDefinition(fileNameExtension, fieldName);
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            return result;
        }

        /// <summary>
        /// Returns all field definition meta data for a field and table
        /// </summary>
        /// <param name="tableName">The table</param>
        /// <param name="columnName">The column</param>
        /// <returns>FieldDefinition object that contains all the field definition meta data in it</returns>
        public TsFieldMetaData GetFieldDefinitionForTableAndColumn(string tableName, string columnName)
        {
            // The type check comes before the database is opened, so a wrong server type throws
            // before any work is done.
            if (!(_server is Server sageServer))
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            TsFieldMetaData result;
            using (var database = sageServer.GetDatabase(_connection.Database))
            {
                result = TsMetaDataStoredProcedures.GetFieldDefinitionsAllMetaDataByTableAndColumn(database, tableName, columnName, null);
            }

            return result;
        }

        /// <summary>
        /// Gets the field definitions for tables specified by the passed in table names
        /// </summary>
        /// <param name="tableNames">The table names to gather field definitions for</param>
        /// <returns>Returns all field definitions from the passed in table names</returns>
        public IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> tableNames)
        {
            if (!(_server is Server sageServer))
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            IEnumerable<TsTableMetaDataPair> result;
            using (var database = sageServer.GetDatabase(_connection.Database))
            {
                result = TsMetaDataStoredProcedures.GetFieldDefinitionsAllMetaDataByTableNames(database, tableNames, null);
            }

            return result;
        }
        
        /// <summary>
        /// Get the field width for the specified section
        /// </summary>
        /// <param name="fieldCode">Field to look at</param>
        /// <param name="sectionNumber">The section number in that field</param>
        /// <returns>Length of the width for the segment being changed</returns>
        public int GetFieldWidth(int fieldCode, int sectionNumber)
        {
            var section = GetFieldSection(fieldCode, sectionNumber);
            // A missing section gives 0, not an exception.
            return section?.Length ?? 0;
        }
        
        /// <summary>
        /// Checks to see if the entire description should be right justified by default.
        /// </summary>
        /// <param name="fieldCode">The field code to lookup</param>
        /// <param name="sectionNumber">Section to describe</param>
        /// <returns>True if formatted as right justified. False otherwise</returns>
        public bool GetRightJustify(int fieldCode, int sectionNumber)
        {
            var section = GetFieldSection(fieldCode, sectionNumber);
            return section?.RightJustify ?? false;
        }

        /// <summary>
        /// Return a description of the provided field segment
        /// </summary>
        /// <param name="fieldCode">Unique Field ID found in Row ID in the forms table</param>
        /// <param name="sectionNumber">Section ID to describe</param>
        /// <param name="inModifierTokens">String field of characters used to describe the field</param>
        /// <returns>Returns a string describing the requested Field Segment</returns>
        public string GetSectionDescription(int fieldCode, int sectionNumber, string inModifierTokens)
        {
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    return database.GetFieldSectionDescriptionInternal(fieldCode, sectionNumber, inModifierTokens);
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }
        }

        /// <summary>
        /// Returns a List of Sections for a specific field name
        /// </summary>
        /// <param name="tableName">The table that contains the field and section</param>
        /// <param name="fieldName"> The field name to look up</param>
        /// <returns>List of sections</returns>
        public IEnumerable<SectionInformation> GetSectionsForField(string tableName, string fieldName)
        {
            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    return database.GetFieldSectionByTableInternal(tableName, fieldName).ToSectionInformationList();
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }
        }

        /// <summary>
        /// Returns the sections of the provided field
        /// </summary>
        /// <param name="fieldCode">Unique Field ID found in Row ID in the forms table</param>
        /// <returns>Returns the sections of the requested field</returns>
        public IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode) => GetSectionsForFieldCode(fieldCode, 0);
        /// <summary>
        /// Returns the sections of the provided field segment
        /// </summary>
        /// <param name="fieldCode">Unique Field ID found in Row ID in the forms table.</param>
        /// <param name="section">Section ID to describe</param>
        /// <returns>Returns the sections of the requested Field Segment</returns>
        public IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode, int section) =>
            SectionsTable(fieldCode, section)
                .ToSectionInformationList();

        /// <summary>
        /// Takes a message containing description tokens and replaces them with their equivalent description.
        /// </summary>
        public string ReplaceDescriptions(string input)
        {
            // A null input throws here. When nothing matches, the same instance is returned
            // unchanged.
            var matches = TokenRegex.Matches(input);
            if (matches.Count == 0)
            {
                return input;
            }

            // The buffer starts at twice the input length because descriptions are usually longer
            // than their tokens. This is only a starting size.
            StringBuilder resultBuilder = new StringBuilder(input.Length * 2);
            int lastMarkupEndPos = 0;
            foreach (Match match in matches)
            {
                // Copies the literal text between the end of the previous token and the start of
                // this one.
                resultBuilder.Append(input, lastMarkupEndPos, match.Index - lastMarkupEndPos);

                try
                {
                    // A null description keeps the token text as written, so unknown tokens stay
                    // visible in the output.
                    resultBuilder.Append(DescriptionForTokenMatch(match) ?? match.Value);
                }
                catch (ArgumentException e)
                {
                    Trace.Write("exception replacing description: ");
                    Trace.WriteLine(e.Message);
                    resultBuilder.Append(input, match.Index, match.Length);
                }

                lastMarkupEndPos = match.Index + match.Length;
            }

            // Copies the text after the last token.
            resultBuilder.Append(input, lastMarkupEndPos, input.Length - lastMarkupEndPos);
            return resultBuilder.ToString();
        }

        /// <summary>
        /// This pulls out the field, section and modifiers from a regex match, and retrieves the description for that segment,
        /// including any modifiers.
        /// </summary>
        /// <param name="match">Regex Match to retrieve the description tokens from</param>
        /// <returns>Returns the description for the requested section in the form.</returns>
        private string DescriptionForTokenMatch(Match match)
        {
            int field = ParseInt(match.Groups["Field"].Value);
            // An empty Section group, as in "[9]", parses to 0.
            int section = ParseInt(match.Groups["Section"].Value);
            string modifiers = match.Groups["Modifiers"].Value;
            return GetSectionDescription(field, section, modifiers);
        }

        /// <summary>
        /// Gets the first field from the FieldSections list if it is available.
        /// If the field section requested cannot be found, returns null
        /// </summary>
        /// <param name="fieldCode">Unique Field code for the section</param>
        /// <param name="sectionNumber">Section number for the section</param>
        /// <returns>The matching section, or null.</returns>
        private FieldSection GetFieldSection(int fieldCode, int sectionNumber)
        {
            // Only one section is requested, so the first element is the match, or null when
            // nothing is returned.
            return GetFieldSections(fieldCode, new List<int> {sectionNumber}).ElementAtOrDefault(0);
        }

        /// <summary>
        /// Returns an array of Fields for the provided fieldnumber and section numbers
        /// </summary>
        /// <param name="fieldCode">Unique ID associated with Fields (Commonly referred to as Row ID)</param>
        /// <param name="sectionNumbers">A collection of section numbers. The section number is the sequence of the section.</param>
        /// <returns>Returns the fields requested by the section</returns>
        private ICollection<FieldSection> GetFieldSections(int fieldCode, IReadOnlyCollection<int> sectionNumbers)
        {

            if (_server is Server sageServer)
            {
                using (var database = sageServer.GetDatabase(_connection.Database))
                {
                    // The section numbers are sent as one comma-separated string, for example
                    // {1,2} becomes "1,2".
                    return database.GetFieldSectionInternal(fieldCode, string.Join(",", sectionNumbers));
                }
            }
            else
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }
        }

        /// <summary>
        /// A simple method for parsing a string into an integer
        /// </summary>
        private int ParseInt(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return 0;
            }

            return Int32.Parse(input, System.Globalization.CultureInfo.CurrentCulture);
        }

        private ICollection<FieldSection> SectionsTable(int fieldCode, int section)
        {
            if (!(_server is Server sageServer))
            {
                throw new InvalidOperationException(ValidationMessages.DatabaseConnectionNotEstablished);
            }

            // Field code 0 is not supported and always throws.
            if (fieldCode == 0)
                throw new NotImplementedException();

            // List of Sections
            var sections = new List<int>();

            // Only GL field 9 with a non-zero section expands combined sections. Section 0, and
            // every other field, passes the section through unchanged.
            if (fieldCode == GL.GL_Field && section != 0)
            {
                switch (section)
                {
                    case GL.GL9_PREFIX_A: // A
                    case GL.GL9_PREFIX_B: // B
                    case GL.GL9_PREFIX_C: // C
                    case GL.GL9_BASE: // Base
                    case GL.GL9_SUFFIX: // Suffix
                        sections.Add(section);
                        break;
                    // Full Prefix and A-B-C both resolve to sections 1, 2 and 3.
                    case GL.GL9_FULL_PREFIX: // Full Prefix
                    case GL.GL9_PREFIX_ABC: // A-B-C
                        sections.Add(GL.GL9_PREFIX_A);
                        sections.Add(GL.GL9_PREFIX_B);
                        sections.Add(GL.GL9_PREFIX_C);
                        break;
                    case GL.GL9_PREFIX_AB: // A-B
                        sections.Add(GL.GL9_PREFIX_A);
                        sections.Add(GL.GL9_PREFIX_B);
                        break;
                    case GL.GL9_PREFIX_BC: // B-C
                        sections.Add(GL.GL9_PREFIX_B);
                        sections.Add(GL.GL9_PREFIX_C);
                        break;
                    case GL.GL9_BASE_SUFFIX: // Base Suffix
                        sections.Add(GL.GL9_BASE);
                        sections.Add(GL.GL9_SUFFIX);
                        break;
                    // Entire Base spans the whole account, as the entire field does, so it resolves
                    // to all five sections.
                    case GL.GL9_ENTIRE_BASE: // Entire Base
                        sections.Add(GL.GL9_PREFIX_A);
                        sections.Add(GL.GL9_PREFIX_B);
                        sections.Add(GL.GL9_PREFIX_C);
                        sections.Add(GL.GL9_BASE);
                        sections.Add(GL.GL9_SUFFIX);
                        break;
                    // An unknown GL section adds nothing, so an empty string is sent as the
                    // section list.
                    default:
                        break;
                }
            }
            else
            {
                sections.Add(section);
            }

            using (var database = sageServer.GetDatabase(_connection.Database))
            {
                return database.GetFieldSectionInternal(fieldCode, string.Join(",", sections));
            }
        }
    }
}
