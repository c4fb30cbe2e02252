/*
 * Reads an interface descriptor file into a DataTable keyed by the source and destination
 * application pair. A single regex scans the whole text, and each matching line becomes one row.
 * Each line holds a two-character source code, then three Y/N flags, a one-letter A/M/E update
 * type, one more Y/N flag, a two-character destination code and a free-text name. The parsing
 * helpers turn the flags into booleans and the update type into 1 to 3. Lines that do not match
 * the pattern produce no row.
 */
using System;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;
using Sage.Configuration;

namespace Sage.Data.CRE.Transactional
{
   class DstFile : BaseTextFile
   {
      #region private fields...
      public const string SOURCE_APPL = "SOURCE_APPL";
      public const string DESTINATION_APPL = "DESTINATION_APPL";
      public const string DESTINATION_NAME = "DESTINATION_NAME";
      public const string INSTALLATION_REQUIRED = "INSTALLATION_REQUIRED";
      public const string ACTIVATION_REQUIRED = "ACTIVATION_REQUIRED";
      public const string CREATE_ENTRIES = "CREATE_ENTRIES";
      public const string UPDATE_TYPE = "UPDATE_TYPE";
      public const string SHOW_INTERFACE = "SHOW_INTERFACE";
      /// <summary>
      /// Worked line: "AP Y N Y M N GL General Ledger" gives source AP, installation true,
      /// activation false, create true, update type 2, show false, destination GL and name "General
      /// Ledger".
      /// </summary>
      private const string pattern =
         @"^(?<src_app>\w{2})\s+" +
         @"(?<install_req>Y|N)\s+" +
         @"(?<activate_req>Y|N)\s+" +
         @"(?<create_req>Y|N)\s+" +
         @"(?<update_type>A|M|E)\s+" +
         @"(?<show>Y|N)\s+" +
         @"(?<dest_app>\w{2})\s+" +
         @"(?<dest_name>.*)$";
      /// <summary>
      /// Multiline lets ^ and $ anchor at every line, so one pass over the full text yields one
      /// match per line. IgnoreCase admits lowercase letters, which the helpers upper-case. One
      /// compiled instance is shared by all DstFile objects.
      /// </summary>
      private static Regex s_regex = new Regex(pattern,
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

      /// <summary>
      /// The constructor refers to these columns by index, and indexes 0 and 1 form the key.
      /// </summary>
      DataColumn[] columns = new DataColumn[] 
        {	
            new DataColumn(SOURCE_APPL, typeof(string)),
            new DataColumn(DESTINATION_APPL, typeof(string)),
            new DataColumn(DESTINATION_NAME, typeof(string)),
            new DataColumn(INSTALLATION_REQUIRED, typeof(Boolean)),
            new DataColumn(ACTIVATION_REQUIRED, typeof(Boolean)),
            new DataColumn(CREATE_ENTRIES, typeof(Boolean)),
            new DataColumn(UPDATE_TYPE, typeof(Int32)),
            new DataColumn(SHOW_INTERFACE, typeof(Boolean))
        };
      #endregion 

      #region constructors...

      /// <summary>
      /// Default ctor.
      /// </summary>
      public DstFile()
         : this("DST_TS_INTERFACES")
      {
      }

      /// <summary>
      /// User-specified table name.
      /// </summary>
      /// <param name="tableName"></param>
      public DstFile(string tableName)
         : this(tableName, @"tsPath://Accounting.Miscellaneous/TS.DST")
      {
      }

      /// <summary>
      /// User-specified table name and path.
      /// </summary>
      /// <param name="tableName"></param>
      /// <param name="namPath"></param>
      public DstFile(string tableName, string namPath)
         : base(tableName, namPath)
      {
         // Indexes 6, 0, 1 and 2 get no default. Each loaded row sets every column, so the
         // defaults only matter for rows built elsewhere.
         columns[3].DefaultValue = false;
         columns[4].DefaultValue = false;
         columns[5].DefaultValue = false;
         columns[7].DefaultValue = false;
         SetTableSchema(columns);
         // One source may list several destinations, but a repeated source/destination pair fails
         // at EndLoadData in the base Load.
         SetPrimaryKey(new DataColumn[] { columns[0], columns[1] });
      }

      #endregion

      #region Parsing Helpers
      private Boolean ParseYN(String value)
      {
         // Any value other than Y, in either case, yields false.
         return value.ToUpper() == "Y";
      }
      private Int32 ParseAME(String value)
      {
         value = value.ToUpper();
         if (value == "A") return 1;
         if (value == "M") return 2;
         if (value == "E") return 3;
         // Any unrecognised value maps to 1, the same as A.
         return 1;
      }
      #endregion

      #region BaseTextFile Members

      protected override void LoadFromStream(TextReader reader, DataTable table)
      {
         // The whole file is read into memory before matching.
         MatchCollection matches = s_regex.Matches(reader.ReadToEnd());
         foreach (Match match in matches)
         {
            DataRow row = table.NewRow();
            row[SOURCE_APPL] = match.Groups["src_app"].Value;
            row[DESTINATION_APPL] = match.Groups["dest_app"].Value;
            // An empty array makes TrimEnd strip trailing white space, including the carriage
            // return that .* keeps on lines ending in CRLF.
            row[DESTINATION_NAME] = match.Groups["dest_name"].Value.TrimEnd(Array.Empty<char>());
            row[INSTALLATION_REQUIRED] = ParseYN(match.Groups["install_req"].Value);
            row[ACTIVATION_REQUIRED] = ParseYN(match.Groups["activate_req"].Value);
            row[CREATE_ENTRIES] = ParseYN(match.Groups["create_req"].Value);
            row[UPDATE_TYPE] = ParseAME(match.Groups["update_type"].Value);
            row[SHOW_INTERFACE] = ParseYN(match.Groups["show"].Value);
            table.Rows.Add(row);
         }
      }

      /// <summary>
      /// SaveToStream
      /// </summary>
      protected override void SaveToStream(TextWriter writer, DataTable table)
      {
         throw new NotImplementedException("DST File Save To Stream");
      }

      #endregion
   }
}
