// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine): loads a plain XML design
// (<Report Title><Parameter/><Table/><AskFile/><Line/></Report>) instead of a .rpt, reads no database, and
// exports the design's lines with the parameter values and table locations filled in (PDF, XLSX or text).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using CrystalDecisions.ReportAppServer.ClientDoc;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace CrystalDecisions.Shared
{
    /// <summary>
    /// Only three formats, numbered from zero; the library's enum has many more, with other
    /// numbers, and ExportToDisk writes plain text for any value but the first two.
    /// </summary>
    public enum ExportFormatType
    {
        PortableDocFormat,
        ExcelWorkbook,
        Text
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class Table
    {
        public string Name { get; set; }
        public string FileType { get; set; }
        public string Location { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        string title;
        List<string> lines = new List<string>();

        public ISCDReportClientDocument ReportClientDocument { get; private set; }

        public List<Table> Tables { get; } = new List<Table>();

        /// <summary>
        /// The files the report asks for, each "FILETYPE=.EXT".
        /// </summary>
        public List<string> AskFiles { get; } = new List<string>();

        public string DataSource { get; private set; }
        public string UserId { get; private set; }

        /// <summary>
        /// Reads a design; a missing file or one that is no design throws.
        /// </summary>
        public void Load(string fileName)
        {
            XElement root = XDocument.Load(fileName).Root;
            if (root == null || root.Name.LocalName != "Report")
            {
                throw new InvalidDataException("Not a report design: " + fileName);
            }
            var document = new ReportClientDocument();
            foreach (var p in root.Elements("Parameter"))
            {
                var field = new ParameterField
                {
                    Name = (string)p.Attribute("Name"),
                    Prompt = (string)p.Attribute("Prompt") ?? string.Empty,
                    Type = (CrFieldValueTypeEnum)Enum.Parse(typeof(CrFieldValueTypeEnum), "crFieldValueType" + ((string)p.Attribute("ValueType") ?? "String") + "Field", true),
                    IsOptionalPrompt = (bool?)p.Attribute("Optional") ?? false,
                    IsRange = (bool?)p.Attribute("Range") ?? false,
                    IsInUse = (bool?)p.Attribute("InUse") ?? true
                };
                foreach (var value in Split((string)p.Attribute("Default")))
                {
                    field.DefaultValues.Add(value);
                }
                if (p.Attribute("Current") != null)
                {
                    field.CurrentValues.Add(ParameterFieldController.ConvertValue(field.Type, (string)p.Attribute("Current")));
                }
                document.DataDefinition.ParameterFields.Add(field);
            }
            Tables.Clear();
            Tables.AddRange(root.Elements("Table").Select(t => new Table
            {
                Name = (string)t.Attribute("Name"),
                FileType = (string)t.Attribute("FileType") ?? string.Empty,
                Location = (string)t.Attribute("Location") ?? (string)t.Attribute("Name")
            }));
            AskFiles.Clear();
            foreach (var a in root.Elements("AskFile"))
            {
                AskFiles.AddRange(Split((string)a.Attribute("Extensions")).Select(e => (string)a.Attribute("FileType") + "=" + e));
            }
            title = (string)root.Attribute("Title") ?? Path.GetFileNameWithoutExtension(fileName);
            lines = root.Elements("Line").Select(l => l.Value).ToList();
            ReportClientDocument = document;
        }

        static IEnumerable<string> Split(string list)
        {
            return (list ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The password is ignored and no connection is made; the user and data source are only
        /// stored, and Render prints the data source as the report's last line.
        /// </summary>
        public void SetDatabaseLogon(string userId, string password, string dataSource)
        {
            UserId = userId;
            DataSource = dataSource;
        }

        public void ExportToDisk(ExportFormatType format, string fileName)
        {
            var text = Render();
            switch (format)
            {
                case ExportFormatType.PortableDocFormat:
                    WritePdf(text, fileName);
                    break;
                case ExportFormatType.ExcelWorkbook:
                    WriteXlsx(text, fileName);
                    break;
                default:
                    File.WriteAllLines(fileName, text);
                    break;
            }
        }

        /// <summary>
        /// The design's lines with each {?Parameter} replaced by its current value, then the tables and data source.
        /// </summary>
        List<string> Render()
        {
            var fields = ReportClientDocument.DataDefinition.ParameterFields;
            var result = new List<string> { title };
            foreach (var line in lines)
            {
                result.Add(Regex.Replace(line, @"\{\?([^}]+)\}", m =>
                {
                    var field = fields.FirstOrDefault(f => string.Equals(f.Name, m.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
                    return field == null ? m.Value : string.Join(", ", field.CurrentValues.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
                }));
            }
            result.AddRange(Tables.Select(t => "Table " + t.Name + ": " + t.Location));
            result.Add("Data: " + DataSource);
            return result;
        }

        /// <summary>
        /// The PDF is one page holding every line in Helvetica from the top down, with no page
        /// breaks, so a long report runs off the page; characters outside ASCII become question
        /// marks.
        /// </summary>
        static void WritePdf(List<string> lines, string fileName)
        {
            var content = new StringBuilder("BT /F1 11 Tf 50 800 Td 14 TL\n");
            foreach (var line in lines)
            {
                content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            }
            content.Append("ET");
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                "<< /Length " + Encoding.ASCII.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Encoding.ASCII.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            }
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(fileName, Encoding.ASCII.GetBytes(pdf.ToString()));
        }

        static void WriteXlsx(List<string> lines, string fileName)
        {
            using (var document = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
            {
                var workbook = document.AddWorkbookPart();
                workbook.Workbook = new Workbook();
                var sheet = workbook.AddNewPart<WorksheetPart>();
                var data = new SheetData();
                foreach (var line in lines)
                {
                    data.AppendChild(new Row(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(line)) }));
                }
                sheet.Worksheet = new Worksheet(data);
                workbook.Workbook.AppendChild(new Sheets(new Sheet { Id = workbook.GetIdOfPart(sheet), SheetId = 1, Name = "Report" }));
            }
        }

        /// <summary>
        /// Close only drops the client document, so ReportClientDocument is null afterwards and a
        /// further export throws until Load runs again.
        /// </summary>
        public void Close()
        {
            ReportClientDocument = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
