/*
 * Keeps a DataTable of corrupt Pervasive data files, one row per full path, with an auto-numbered
 * key, the path split into directory, file name and extension, and the corruption status as a
 * number and as text. Callers register folders with AddFolderSpec and then call
 * ScanForCorruptFiles. The scan looks in each folder's PVData subfolder for data folders that
 * match the spec, derives the gateway file each one belongs to, and records a NoGateway row when
 * that file does not exist. AddRow can also be called directly, and it ignores a path that already
 * has a row.
 */
using System;
using System.IO;
using System.Data;
using System.Collections.Generic;
using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE.Transactional
{
    /// <summary>
    /// A table that represents corrupt data files.
    /// </summary>
    internal class CorruptDataFilesTable
    {
        private DataTable _table;
        /// <summary>
        /// The constructor uses the first column as the auto-increment primary key, so
        /// CORRUPT_FILE_ID must stay first. Each column name matches one of the constants below.
        /// </summary>
        private DataColumn[] _columns = new DataColumn[] { 
      new DataColumn("CORRUPT_FILE_ID", typeof(int)),
      new DataColumn("FULLNAME",        typeof(string)),
      new DataColumn("DIRECTORY",       typeof(string)),
      new DataColumn("FILENAME",        typeof(string)),
      new DataColumn("EXTENSION",       typeof(string)),
      new DataColumn("STATUS",          typeof(int)),
      new DataColumn("STATUS_STRING",   typeof(string))};

        public const string CORRUPT_FILE_ID = "CORRUPT_FILE_ID";
        public const string FULLNAME = "FULLNAME";
        public const string DIRECTORY = "DIRECTORY";
        public const string FILENAME = "FILENAME";
        public const string EXTENSION = "EXTENSION";
        public const string STATUS = "STATUS";
        public const string STATUS_STRING = "STATUS_STRING";

        private struct FolderSpec
        {
            public string Path;
            public string Spec;

            public FolderSpec(string path, string spec)
            {
                Path = path;
                Spec = spec;
            }
        }

        public CorruptDataFilesTable(string name)
        {
            _folderSpecs = new List<FolderSpec>();
                 
      // initialize the table
            _table = new DataTable(name);

            // setup the autoincrement value for the first column (part of primary key).
            _columns[0].AutoIncrement = true;
            // With AutoIncrement on, NewRow fills CORRUPT_FILE_ID, so AddRow never sets it. By the
            // DataColumn defaults the numbering starts at 0 and steps by 1.
            _table.Columns.AddRange(_columns);

            // create primary key column.
            DataColumn[] keyCol = new DataColumn[] { _columns[0] };
            _table.PrimaryKey = keyCol;
        }

        public DataTable Table 
        { 
            get { return _table; }
        }

        /// <summary>
        /// Before adding, AddRow looks for a row whose FULLNAME equals the given path. If the
        /// Select call throws, the exception is swallowed and the row is still added.
        /// </summary>
        public void AddRow(string fullFilePath, CorruptionStatus status)
        {
            // Make sure the fti isn't cached.
            try
            {
              // Single quotes are doubled so the path stays inside the filter's string literal,
              // e.g. a ' in the path becomes ''.
              string sqlWhere = @"FULLNAME = '" + fullFilePath.Replace("'", "''") + @"'";
              DataRow[] dr = _table.Select(sqlWhere);
              if (dr.Length > 0)
              {
                return;                    // Get out of this method because we already have an entry for this currupt items.
              }
            }
            catch (Exception)
            {
            }

            FileInfo fi = new FileInfo(fullFilePath);
            DataRow row = _table.NewRow();

            row[FULLNAME]    = fi.FullName;
            row[DIRECTORY]   = fi.DirectoryName;
            // For "c:\portal\bqetrx.dat" these helpers give FILENAME "bqetrx" and EXTENSION "dat".
            row[FILENAME]    = PervasiveDataFileInfo.FileNameFromGateway(fullFilePath);
            row[EXTENSION]   = PervasiveDataFileInfo.ExtensionFromGateway(fullFilePath);
            row[STATUS]      = (int) status;
            // StatusString throws for an unmapped status, and that happens before Rows.Add, so no
            // partial row is left in the table.
            row[STATUS_STRING] = StatusString(status);
            _table.Rows.Add(row);
        }

        /// <summary>
        /// Maps the three known statuses to text. Any other value throws an ApplicationException.
        /// </summary>
        public static string StatusString(CorruptionStatus status)
        {
            switch (status)
            {
                case CorruptionStatus.NoPVData:
                    return "Data folder under PVData is missing";
                case CorruptionStatus.NoDataDictionary:
                    return "Data dictionary is missing";
                case CorruptionStatus.NoGateway:
                    return "Gateway file is missing";
                default:
                    throw new ApplicationException("Unhandled corrupt data file status");
            }
        }

        // Fairly generic method to add what folders a scanner
        // will be scanning so we can check them for corruption.
        public void AddFolderSpec(string dir, string fileSpec)
        {
            // Data folders are underneath the 'PVData' folder and the
            // dots are replaced with underscores.  So *.dbs becomes *_dbs.
            string folder = Path.Combine(dir, PervasiveDataFileInfo.DataSubfolder());
            // The folder becomes dir\PVData, and the spec is rewritten to match data folder names
            // rather than gateway file names.
            string spec = fileSpec.Replace('.', '_');
            FolderSpec fs = new FolderSpec(folder, spec);
            _folderSpecs.Add(fs);
        }


        /// <summary>
        /// Only missing gateway files are detected. With no folder specs registered, the scan does
        /// nothing.
        /// </summary>
        public void ScanForCorruptFiles()
        {
            CheckForMissingGatewayFiles();
        }

        void CheckForMissingGatewayFiles()
        {
            foreach (FolderSpec fs in _folderSpecs)
            {
                try
                {
                    // GatewayFromDataFolder turns "c:\portal\PVData\bqetrx_dat" into
                    // "c:\portal\bqetrx.dat". Any exception, such as a missing PVData folder,
                    // abandons the rest of that spec only, and the other specs are still scanned.
                    string[] folders = Directory.GetDirectories(fs.Path, fs.Spec);
                    foreach (string dataFolderPath in folders)
                    {
                        string ghostGatewayFile = PervasiveDataFileInfo.GatewayFromDataFolder(dataFolderPath);
                        if (!File.Exists(ghostGatewayFile))
                        {
                            // AddRow skips paths it already holds, so running the scan again does
                            // not duplicate rows.
                            AddRow(ghostGatewayFile, CorruptionStatus.NoGateway);
                        }
                    }
                }
                catch (Exception)
                {
                    // we'll just skip this one.
                }
            }
        }

        private List<FolderSpec> _folderSpecs;
    }
}
