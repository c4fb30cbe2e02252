/*
 * Reads a whitespace-separated text file of application entries into a DataTable keyed by
 * abbreviation. It keeps only the entries whose abbreviation the loaded accessor reports as
 * installed. The constructors chain down to a default table name and path, give the flag columns
 * their defaults, and then register the schema and key through the base class. The base Load
 * clears the table and puts it in load mode before it calls LoadFromStream. For each line, that
 * method takes the abbreviation first. It rebuilds the name from the remaining tokens, and
 * recognised keywords set boolean columns instead.
 */
using System;
using System.IO;
using System.Text;
using System.Data;
using Sage.MINOVIO.ApplicationAccessor;
using System.Reflection;
using Sage.Configuration;

namespace Sage.Data.CRE.Transactional
{
   class AplFile : BaseTextFile
   {
      #region private fields...
      public const string APPL_ABBR = "APPL_ABBR";
      public const string APPL_NAME = "APPL_NAME";
      public const string SHOW = "SHOW";
      public const string BATCH_TOTALS = "BATCH_TOTALS";
      public const string UPDATES = "UPDATES";
      public const string EIS = "EIS";
      public const string USING_RLS = "USING_RLS";
      public const string IN_PARTIAL_WSI = "IN_PARTIAL_WSI";
      /// <summary>
      /// Column order matters: the constructor sets defaults by index, where 2 to 7 are the flag
      /// columns, and index 0 becomes the primary key.
      /// </summary>
      DataColumn[] columns = new DataColumn[] 
      {	
         new DataColumn(APPL_ABBR, typeof(string)),
         new DataColumn(APPL_NAME, typeof(string)),
         new DataColumn(SHOW, typeof(Boolean)),
         new DataColumn(BATCH_TOTALS, typeof(Boolean)),
         new DataColumn(UPDATES, typeof(Boolean)),
         new DataColumn(EIS, typeof(Boolean)),
         new DataColumn(USING_RLS, typeof(Boolean)),
         new DataColumn(IN_PARTIAL_WSI, typeof(Boolean))
      };
      #endregion 

      #region constructors...

      /// <summary>
      /// Default ctor.
      /// </summary>
      public AplFile() : this("APL_TS_APPLICATIONS")
      {
      }

      /// <summary>
      /// User-specified table name.
      /// </summary>
      /// <param name="tableName"></param>
      public AplFile(String tableName) : this(tableName, @"tsPath://Accounting.Miscellaneous/TS.APL")
      {
      }

      /// <summary>
      /// User-specified table name and path.
      /// </summary>
      /// <param name="tableName"></param>
      /// <param name="path"></param>
      public AplFile(string tableName, string path) : base(tableName, path)
      {
         // These defaults let an absent keyword mean SHOW and EIS true and the other flags false.
         // The parser writes a flag only when the opposite keyword appears, so NO_SHOW sets SHOW
         // to false.
         columns[2].DefaultValue = true;
         columns[3].DefaultValue = false;
         columns[4].DefaultValue = false;
         columns[5].DefaultValue = true;
         columns[6].DefaultValue = false;
         columns[7].DefaultValue = false;
         // The schema must be added before the key, because DataTable rejects primary key columns
         // that do not belong to the table.
         SetTableSchema(columns);
         SetPrimaryKey(new DataColumn[] { columns[0] });
      }

      #endregion

      #region BaseTextFile Members

      /// <summary>
      /// LoadFromStream. Only applications that are installed are loaded.
      /// </summary>
      protected override void LoadFromStream(TextReader reader, DataTable table)
      {
         try
         {
            // The accessor is loaded by name at run time. If the created object does not implement
            // IApplicationAccessor, the as-cast yields null, and the first IsApplicationInstalled
            // call fails through the catch below.
            Assembly accessorAssembly = Assembly.Load("Sage.STO.ApplicationAccessor");
            IApplicationAccessor appAccessor = accessorAssembly.CreateInstance("Sage.STO.ApplicationAccessor.ComCallableWrappers.ApplicationAccessorWrapper") as IApplicationAccessor;

            DataRow row = null;
            string line;
            // Splitting on a single blank or tab leaves empty tokens for runs of blanks: "AP
            // Payables" becomes ["AP", "", "Payables"]. NextNonEmpty skips those empty tokens.
            Char[] seps = new Char[] { ' ', '\t' };
            while ((line = reader.ReadLine()) != null)
            {
               row = table.NewRow();
               // Trim makes the last token non-empty, so the NextNonEmpty calls in the moniker
               // loop never step past the end. A blank line gives [""], however, and reading the
               // abbreviation then indexes past the array; that exception ends the load through
               // the catch.
               string[] fields = line.Trim().Split(seps);
               Int32 index = 0;
               String abbrev = NextNonEmpty(fields, ref index);  // two-letter abbreviation
               // When the application is not installed, the row created above is never added, so
               // the line is dropped.
               if (appAccessor.IsApplicationInstalled(abbrev))
               {
                  row[APPL_ABBR] = abbrev;
                  // Worst case - an application name with one or more embedded blanks can be split into
                  // multiple monikers... and we need to rebuild. Best case - this is the only moniker.
                  System.Text.StringBuilder name = new System.Text.StringBuilder(index < fields.Length ? NextNonEmpty(fields, ref index) : String.Empty);
                  while (index < fields.Length)
                  {
                     String moniker = NextNonEmpty(fields, ref index);
                     // Keywords match regardless of case. Any other token is appended after one
                     // blank, so "AP Accounts Payable updates" gives the name "Accounts Payable"
                     // with UPDATES set to true.
                     switch (moniker.ToUpper())
                     {
                        case "NO_SHOW":
                           row[SHOW] = false;
                           break;
                        case "BATCH_TOTALS":
                           row[BATCH_TOTALS] = true;
                           break;
                        case "UPDATES":
                           row[UPDATES] = true;
                           break;
                        case "NO_EIS":
                           row[EIS] = false;
                           break;
                        case "USE_RLS":
                           row[USING_RLS] = true;
                           break;
                        case "IN_PARTIAL_WSI":
                           row[IN_PARTIAL_WSI] = true;
                           break;
                        // FULL_SCREEN is recognised only so that it stays out of the name; no
                        // column records it.
                        case "FULL_SCREEN":
                           break;
                        default:
                           name.Append(' ');
                           name.Append(moniker);
                           break;
                     }
                  }
                  row[APPL_NAME] = name.ToString();
                  // The base Load runs this inside BeginLoadData, so a duplicate abbreviation is
                  // not rejected here. The key constraint is checked at EndLoadData instead.
                  table.Rows.Add(row);
               }
            }
         }
         catch (Exception ex)
         {
            // Only the message is carried over, so the original exception type and its stack trace
            // are lost to callers.
            throw new ApplicationException(ex.Message);
         }
      }

      /// <summary>
      /// SaveToStream
      /// </summary>
      protected override void SaveToStream(TextWriter writer, DataTable table)
      {
         throw new NotImplementedException("APL File Save To Stream");
      }

      #endregion
   }
}
