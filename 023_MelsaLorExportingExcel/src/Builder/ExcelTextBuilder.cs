/*
 * Turns a text report part's JSON content into a table element for Excel export. A non-blank name
 * and subname become styled cells on consecutive rows, and the definition, stripped of HTML,
 * becomes one word-wrapped cell in a nested table on the next row.
 */
using MelsaLor.Exporting.Excel.Model;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelsaLor.Exporting.Excel.Builder
{
	public class ExcelTextBuilder : ExcelReportPartBuilder
	{
		public ExcelTextBuilder() : base()
		{
		}

		public override ExportElement CreateElement(Framework.Models.Exporting.ExportData exportData, Framework.Models.Exporting.ExportSetting exportSetting, int subReportLevel = 0)
		{
			var content = JsonConvert.DeserializeObject<dynamic>(exportData.Definition.PartContent);

			if (content == null)
			{
				return null;
			}

			var element = new TableElement();
			// Counts the rows used so far, so a blank name moves the subname up to row 0.
			var i = 0;
			if (!string.IsNullOrWhiteSpace(content.name.value.text))
			{
				element.AddChild(new CellElement
				{
					Value = content.name.value.text,
					Style = JsonConvert.DeserializeObject<Framework.Models.Exporting.StyleAttributes>(content.name.style),
					RowIndex = i++
				});
			}
			if (!string.IsNullOrWhiteSpace(content.subname.value.text))
			{
				element.AddChild(new CellElement
				{
					Value = content.subname.value.text,
					Style = JsonConvert.DeserializeObject<Framework.Models.Exporting.StyleAttributes>(content.subname.style),
					RowIndex = i++
				});
			}
			if (!string.IsNullOrWhiteSpace(content.definition.text))
			{

				Framework.Models.Exporting.StyleAttributes styleAttributes = new Framework.Models.Exporting.StyleAttributes { WordWrap = true } ;
				TableElement te = new TableElement();
				string strDefinition = StripHTML(content.definition.text);
				te.AddChild(new CellElement
				{
					Value = strDefinition,
					Style = styleAttributes,
					ColumnSpan = strDefinition.Split('\n').Max(x => x.Split('\r').Count()),
					RowSpan = strDefinition.Split('\n').Count()
				});
				// i is not incremented here, so the nested table sits directly below the last cell
				// added.
				te.RowIndex = i;
				element.AddChild(te);
			}

			return element;
		}

		protected string StripHTML(string input)
		{

			// Turns "<br>" into CRLF first so those breaks survive; the lazy pattern then removes
			// each remaining tag on its own.
			return Regex.Replace(input.Replace("<br>", "\r\n"), "<.*?>", String.Empty);
		}
	}
}
