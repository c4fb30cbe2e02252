using System.IO;

namespace Sage.SQL
{
	/// <summary>
	/// A string parameter value whose text is held in a file.
	/// </summary>
	public class FileSQLString
	{
		public FileSQLString()
		{
		}

		/// <param name="path">The full path to the file containing string data.</param>
		public FileSQLString(string path)
		{
			this.Path = path;
			this.Value = File.ReadAllText(path);
		}

		public string Path { get; set; }

		public string Value { get; set; }
	}
}
