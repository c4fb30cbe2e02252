using System.IO;
using System.Text;

namespace Sage.Data.CRE
{
	/// <summary>
	/// SQL table names of data file tables: FILE_EXT_RECORD, upper case, with every character that is
	/// not a letter, digit or underscore turned into an underscore.
	/// </summary>
	internal static class TableNameServices
	{
		public static string ConvertName(string name)
		{
			StringBuilder sb = new StringBuilder(name.Length);
			foreach (char c in name.ToUpperInvariant())
				sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
			return sb.ToString();
		}

		/// <summary>The table of a record type in the data file at path ("C:\Co\MASTER.APM", "VENDOR" gives MASTER_APM_VENDOR).</summary>
		public static string GetTableName(string path, string recordType)
		{
			string file = Path.GetFileNameWithoutExtension(path);
			string ext = Path.GetExtension(path).TrimStart('.');
			return ConvertName(string.Format("{0}_{1}_{2}", file, ext, recordType));
		}
	}
}
