using System;
using System.Collections.Generic;
using MelsaLor.Framework.Models.Exporting;

namespace MelsaLor.Exporting.Csv
{
	public partial class CsvExportProvider
	{
		/// <summary>
		/// The CSV text of every exported part: its header row, then one row per record.
		/// </summary>
		private string GetCsvText(List<ExportData> data)
		{
			var lines = new List<string>();
			foreach (var exportData in data)
			{
				FieldsData = ExportHelper.CreateFieldData(exportData);
				lines.Add(GetHeaderRow());
				lines.AddRange(GetDataRows(exportData));
			}
			return string.Join(Environment.NewLine, lines);
		}
	}
}
