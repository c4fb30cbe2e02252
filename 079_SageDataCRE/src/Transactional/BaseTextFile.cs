using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Sage.Configuration;

namespace Sage.Data.CRE.Transactional
{
   /// <summary>
   /// Base class for one text file mapped to one DataTable; subclasses define the columns and the
   /// parsing.
   /// </summary>
   public abstract class BaseTextFile : ITextFile
   {
      #region private fields...
      private DataTable table;
      private string path;
      #endregion

      #region constructors...

      /// <summary>
      /// Have to have this.
      /// </summary>
      /// <param name="tableName"></param>
      /// <param name="textFilePath"></param>
      public BaseTextFile(string tableName, string textFilePath)
      {
         table = new DataTable(tableName);
         // The tsPath URL is resolved once, when the object is constructed.
         path = PathRegistrar.ResolveUrl(textFilePath);
      }
      #endregion

      #region methods for child classes to use to build the corresponding DataTable...

      protected void SetTableSchema(DataColumn[] columns)
      {
         table.Columns.AddRange(columns);
      }

      protected void SetPrimaryKey(DataColumn[] key)
      {
         table.PrimaryKey = key;
      }
      #endregion

      #region ITextFile public Members

      /// <summary>
      /// Path
      /// </summary>
      public string Path
      {
         get { return path; }
      }

      /// <summary>
      /// TableName - should be in all-caps and of the form "[XX\d]{3}_TS_[A-Z_]+"
      /// </summary>
      public string TableName
      {
         get { return table.TableName; }
      }

      /// <summary>
      /// Table
      /// </summary>
      public DataTable Table
      {
         get { return table; }
      }

      /// <summary>
      /// Load (populate the datatable from the file)
      /// </summary>
      public void Load()
      {
         // A missing file leaves the table unchanged rather than throwing.
         if (!File.Exists(path))
            return;
         try
         {
            // Clears any earlier rows so Load can be called again; BeginLoadData suspends
            // constraint checks until EndLoadData in the finally.
            table.Clear();
            table.BeginLoadData();
            using (StreamReader reader = new StreamReader(path))
            {
               LoadFromStream(reader, table);
            }
         }
         finally
         {
            table.EndLoadData();
         }
      }

      protected abstract void LoadFromStream(TextReader reader, DataTable table);

      /// <summary>
      /// Save - this needs to remove the readonly attribute and write out the datatable contents to the text file
      /// </summary>
      public void Save()
      {
         // remove the readonly attribute if applicable
         FileAttributes attr = File.GetAttributes(path);
         // Clears the read-only attribute so the truncating open below does not fail.
         if ((attr & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
         {
            attr &= ~FileAttributes.ReadOnly;
            File.SetAttributes(path, attr);
         }

         // after changing file attributes, write out the table to file
         using( StreamWriter writer = new StreamWriter( new FileStream(path, FileMode.Truncate, FileAccess.Write, FileShare.None) ) )             
         {
            SaveToStream(writer, table);
         }
      }

      protected abstract void SaveToStream(TextWriter writer, DataTable table);

      #endregion

      #region public static helper methods
      /// <summary>
      /// Skips null and empty tokens and returns the next one, advancing index past it.
      /// </summary>
      protected static string NextNonEmpty(String[] tokens, ref Int32 index)
      {
         while (index < tokens.Length && ( tokens[index] == null || tokens[index] == String.Empty ) )
            index++;
         // If only empty tokens remain, index equals the length here and the access throws
         // IndexOutOfRangeException.
         return tokens[index++];
      }
      #endregion
   }
}
