/*
 * Reads and writes a per-module style string through a data-source adaptor. Saving first looks the
 * module up, then formats either the update or the insert SQL template with quote-doubled values.
 */
using MelsaLor.DataAdaptor;
using System;
using System.Linq;
using System.Web;
using App.Reporting;

namespace MelsaLor.Logic.Style
{
	public class StyleLogic : IStyleLogic
	{
		private readonly IDataSourceAdaptor dataAdaptor;
		private readonly string selectStyleSql = ResourceLoader.GetSqlText(11066);
		private readonly string insertStyleSql = ResourceLoader.GetSqlText(11191);
		private readonly string updateStyleSql = ResourceLoader.GetSqlText(11325);

		public StyleLogic(IDataSourceAdaptor dataAdaptor)
		{
			this.dataAdaptor = dataAdaptor;
			
		}

		public string GetStyleOfModule(string moduleKey)
		{
			// Yields null when the query returns no row.
			string style = dataAdaptor.Query<string>("", string.Format(selectStyleSql, EscapeSqlLiteral(moduleKey)), null, ResourceBundle.GetDataSourceName(7841)).FirstOrDefault();
			return style;
		}

		public void SetStyleForModule(Framework.Models.ModuleStyle moduleStyle)
		{
			string style = this.GetStyleOfModule(moduleStyle.ModuleKey);
			string moduleKey = EscapeSqlLiteral(moduleStyle.ModuleKey);
			string styleContent = EscapeSqlLiteral(moduleStyle.StyleContent);
			// The two templates take their arguments in opposite order: update gets content then
			// key, insert gets key then content.
			dataAdaptor.Execute("", style != null ? string.Format(updateStyleSql, styleContent, moduleKey) : string.Format(insertStyleSql, moduleKey, styleContent), ObjectListHolder.CurrentObjects);
		}

		private static string EscapeSqlLiteral(string value)
		{
			// Doubles single quotes, so "O'Neil" becomes "O''Neil"; null stays null.
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
