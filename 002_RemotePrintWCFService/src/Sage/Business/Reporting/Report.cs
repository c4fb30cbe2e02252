using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Sage.Diagnostics;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// A report design loaded into the report engine: its parameters, its tables and the files it asks for, and its export.
    /// </summary>
    public class Report : IDisposable
    {
        public Report()
        {
            Document = new ReportDocument();
        }

        public ReportDocument Document { get; private set; }

        public Parameters Parameters
        {
            get { return new Parameters(Document.ReportClientDocument.DataDefinition.ParameterFields); }
        }

        /// <summary>
        /// Loads a design; false when the file is missing or the engine can't read it.
        /// </summary>
        public bool Load(string designFilePath)
        {
            if (!File.Exists(designFilePath))
            {
                return false;
            }
            try
            {
                Document.Load(designFilePath);
                return true;
            }
            catch (Exception exception)
            {
                EventLogger.LogException(exception);
                return false;
            }
        }

        public void Configure(string dataFolder, string userId, string password)
        {
            Configure(dataFolder, userId, password, false, false);
        }

        /// <summary>
        /// Points the report's tables at the company data folder; a SQL report with integrated security logs on as the service's own account.
        /// </summary>
        public void Configure(string dataFolder, string userId, string password, bool sqlReport, bool integratedSecurity)
        {
            if (sqlReport && integratedSecurity)
            {
                userId = Environment.UserName;
                password = string.Empty;
            }
            Document.SetDatabaseLogon(userId, password, dataFolder);
        }

        /// <summary>
        /// Moves the tables named <paramref name="tableName"/>, or of that file type, to <paramref name="location"/>.
        /// </summary>
        public void SetTableLocation(string tableName, string location, string userId, string password)
        {
            foreach (var table in Document.Tables.Where(t => string.Equals(t.Name, tableName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(t.FileType, tableName, StringComparison.OrdinalIgnoreCase)))
            {
                table.Location = location;
            }
        }

        public IList<string> GetTableNames(bool distinct)
        {
            var names = Document.Tables.Select(t => t.Name);
            return (distinct ? names.Distinct(StringComparer.OrdinalIgnoreCase) : names).ToList();
        }

        public string GetFileType(string tableName)
        {
            var table = Document.Tables.FirstOrDefault(t => string.Equals(t.Name, tableName, StringComparison.OrdinalIgnoreCase));
            return table == null ? string.Empty : table.FileType;
        }

        /// <summary>
        /// The files the report asks for, each "FILETYPE=.EXT".
        /// </summary>
        public void GetAskFileList(out Array askFiles)
        {
            askFiles = Document.AskFiles.ToArray();
        }

        /// <summary>
        /// The extensions that <paramref name="fileType"/> has in an ask-file list; null when it has none.
        /// </summary>
        public static List<string> GetFileTypesInReportFromExtension(Array askFiles, string fileType)
        {
            var prefix = fileType + "=";
            var extensions = askFiles.Cast<string>()
                .Where(a => a.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                .Select(a => a.Substring(prefix.Length))
                .ToList();
            return extensions.Count > 0 ? extensions : null;
        }

        /// <summary>
        /// The tables in the data folder that a report can be asked to read for <paramref name="fileType"/>:
        /// the files with one of <paramref name="extensions"/>, named without extension.
        /// </summary>
        public List<string> GetAskFileTableList(string dataFolder, string fileType, string[] extensions)
        {
            if (!Directory.Exists(dataFolder))
            {
                return null;
            }
            return Directory.GetFiles(dataFolder)
                .Where(f => extensions.Any(e => string.Equals(Path.GetExtension(f), e, StringComparison.OrdinalIgnoreCase)))
                .Select(Path.GetFileNameWithoutExtension)
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        public void Export(ReportPrintOptions.ExportFormat format, string outputPath)
        {
            switch (format)
            {
                case ReportPrintOptions.ExportFormat.Pdf:
                    Document.ExportToDisk(ExportFormatType.PortableDocFormat, outputPath);
                    break;
                case ReportPrintOptions.ExportFormat.Excel_2007_Data:
                    Document.ExportToDisk(ExportFormatType.ExcelWorkbook, outputPath);
                    break;
                case ReportPrintOptions.ExportFormat.Text:
                    Document.ExportToDisk(ExportFormatType.Text, outputPath);
                    break;
                default:
                    throw new NotSupportedException("The report engine exports PDF, XLSX and text: " + format);
            }
        }

        public void Dispose()
        {
            if (Document != null)
            {
                Document.Dispose();
                Document = null;
            }
        }
    }
}
