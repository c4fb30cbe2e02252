/*
 * Turns export data into UTF-8 CSV text returned in a memory stream. The header and the data rows
 * both come from only the visible entries of FieldsData, kept in the same order, so the columns
 * line up. FieldsData must be set before any rows are built. Data rows are built column by column:
 * GetRowsValues asks GetColumnValues for one column's values across all records, then appends each
 * value to that record's row. Every header and data cell passes through QuoteValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.Exporting;
using Microsoft.CSharp.RuntimeBinder;

namespace MelsaLor.Exporting.Csv
{
	[InheritedExport(typeof(IExportProvider))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	[ExportMetadata("Type", ExportType.Csv)]
	public partial class CsvExportProvider : BaseExportProvider
	{
		private const string EmptyValue = "";

		private List<Tuple<string, string, FieldStyle, string>> fieldsData;

		private List<Tuple<string, string, FieldStyle, string>> FieldsData
		{
			get
			{
				return fieldsData;
			}
			set
			{
				fieldsData = value;
			}
		}

		public override string MIMEType
		{
			get
			{
				return "text/csv";
			}
		}

		public CsvExportProvider()
		{
		}

		public override string GetFileExtension(bool isExportDashboard = false)
		{
			return ".csv";
		}

		public override Stream Export(ExportContext context)
		{
			if (context.Data == null || context.Data.Count == 0)
			{
				// Empty or missing data gives null rather than an empty stream, so callers must
				// handle null.
				return null;
			}
			string text = GetCsvText(context.Data);
			return new MemoryStream(Encoding.UTF8.GetBytes(text))
			{
				Position = 0L
			};
		}

		private string GetHeaderRow()
		{
			List<string> list = (from x in FieldsData
				where x.Item3.Visible
				select x into x
				select GetHeaderCell(x)).ToList();
			string header = string.Join(",", list);
			return header;
		}

		private IList<string> GetDataRows(ExportData x)
		{
			List<object> records = x.Data.Records.Cast<object>().ToList();
			// Maps each ColumnName to its FieldName. If a column name appears twice, the first
			// mapping is kept.
			Dictionary<string, string> percentageFields = new Dictionary<string, string>();
			x.Data.FieldsMapping.ForEach((dynamic field) =>
			{
				if (!percentageFields.ContainsKey(field.ColumnName))
				{
					percentageFields.Add(field.ColumnName, $"{field.FieldName}");
				}
			});
			IList<string>[] array = GetRowsValues(records, percentageFields);
			return (from y in array
				select string.Join(",", y)).ToList();
		}

		private IList<string>[] GetRowsValues(IList<object> records, Dictionary<string, string> percentageFields)
		{
			IEnumerable<int> source = Enumerable.Range(0, records.Count);
			// Creates one empty row list per record. Zero records gives an empty array.
			IList<string>[] array = source.Select((int _) => new List<string>()).ToArray().ToArray();
			foreach (var item in FieldsData.Where(x => x.Item3.Visible))
			{
				IList<string> columnValues = GetColumnValues(records, item, percentageFields);
				// columnValues has exactly one entry per record, because GetColumnValues selects
				// over the same records list.
				for (int i = 0; i < records.Count; i += 1)
				{
					array[i].Add(columnValues[i]);
				}
			}
			return array;
		}

		private IList<string> GetColumnValues(IList<object> records, Tuple<string, string, FieldStyle, string> fieldData, Dictionary<string, string> percentageFields)
		{
			List<string> list = records.Select((dynamic record) =>
			{
				// Item2, which is also the header text, is the key for the percentage lookup.
				// Item1 is the key for the cell's own value.
				var percentageValue = ExportHelper.GetValue(fieldData.Item2, record, percentageFields, false);
				return QuoteValue((string)ExportHelper.FormatValue(ExportHelper.GetValue(record, fieldData.Item1), fieldData.Item3, percentageValue));
			}).ToList();
			return list;
		}

		private string QuoteValue(object x)
		{
			// A null value becomes an empty quoted cell. Embedded quotes are doubled, so He said
			// "hi" becomes "He said ""hi""".
			string text = ((x != null) ? x.ToString() : string.Empty);
			if (text.Contains("\""))
			{
				text = text.Replace("\"", "\"\"");
			}
			return $"\"{text}\"";
		}

		private string GetHeaderCell(Tuple<string, string, FieldStyle, string> x)
		{
			return QuoteValue(x.Item2);
		}
	}
}
