// Written from its callers (SystemConnectionImpl's NAM_TS_FILE_TYPES table, read by AccountingDataConnection's file scan and DataSchemaBuilder's table naming); no source of it was in the first commit.
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace Sage.Data.CRE.Transactional
{
   /// <summary>
   /// Loads TS.NAM, the data file types, into a table keyed by file type. One line per type, e.g.
   /// "apx N vendor vendor_history": the file type (the data file extension, application abbreviation
   /// first), Y when files of the type have no dictionary, then the table names the type's files go by.
   /// </summary>
   class NamFile : BaseTextFile
   {
      public const string FILE_TYPE = "FILE_TYPE";
      public const string NO_DICTIONARY = "NO_DICTIONARY";
      public const string NUM_NAMES = "NUM_NAMES";
      /// <summary>Format of the name columns NAME_0, NAME_1 ...</summary>
      public const string NAME = "NAME_{0}";

      private static Regex s_regex = new Regex(@"^(?<type>\w+)[ \t]+(?<no_dict>Y|N)(?<names>[ \t\w]*)\r?$",
               RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

      DataColumn[] columns = new DataColumn[]
      {
         new DataColumn(FILE_TYPE, typeof(string)),
         new DataColumn(NO_DICTIONARY, typeof(Boolean)),
         new DataColumn(NUM_NAMES, typeof(Int32))
      };

      public NamFile() : this("NAM_TS_FILE_TYPES")
      {
      }

      public NamFile(string tableName) : this(tableName, @"tsPath://Accounting.Miscellaneous/TS.NAM")
      {
      }

      public NamFile(string tableName, string path) : base(tableName, path)
      {
         columns[1].DefaultValue = false;
         columns[2].DefaultValue = 0;
         SetTableSchema(columns);
         SetPrimaryKey(new DataColumn[] { columns[0] });
      }

      protected override void LoadFromStream(TextReader reader, DataTable table)
      {
         foreach (Match match in s_regex.Matches(reader.ReadToEnd()))
         {
            string[] names = match.Groups["names"].Value.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // Name columns are added as far as the longest line needs them.
            for (int i = 0; i < names.Length; i++)
            {
               string column = string.Format(NAME, i);
               if (!table.Columns.Contains(column))
                  table.Columns.Add(column, typeof(string));
            }
            DataRow row = table.NewRow();
            // Types are looked up in lower case (DataSchemaBuilder.GetNameRow).
            row[FILE_TYPE] = match.Groups["type"].Value.ToLower();
            row[NO_DICTIONARY] = match.Groups["no_dict"].Value.ToUpper() == "Y";
            row[NUM_NAMES] = names.Length;
            for (int i = 0; i < names.Length; i++)
               row[string.Format(NAME, i)] = names[i];
            table.Rows.Add(row);
         }
      }

      protected override void SaveToStream(TextWriter writer, DataTable table)
      {
         foreach (DataRow row in table.Rows)
         {
            writer.Write("{0} {1}", row[FILE_TYPE], (bool)row[NO_DICTIONARY] ? "Y" : "N");
            for (int i = 0; i < (int)row[NUM_NAMES]; i++)
               writer.Write(" {0}", row[string.Format(NAME, i)]);
            writer.WriteLine();
         }
      }
   }
}
